/*
 * An enum whose only member, HardTransition, takes the implicit value zero.
 */
namespace DRASANEX.Sims4.Network.VFX
{
  public enum VFXTransitionType
  {
    HardTransition,
  }
}
