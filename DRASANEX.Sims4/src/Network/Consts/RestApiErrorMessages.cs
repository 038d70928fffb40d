/*
 * An enum with no members, so it names no values; only the type exists.
 */
namespace DRASANEX.Sims4.Network.Consts
{
  public enum RestApiErrorMessages
  {
  }
}
