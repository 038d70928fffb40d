/*
 * Classifies social notifications; values run from Chat at 0 to Exchange at 9, and
 * SocialNotification.Type carries one of them.
 */
using System.Runtime.CompilerServices;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Area
{
    public enum SocialNotificationType
    {
        Chat,
        BuddyList,
        BuddyListInvite,
        Wall,
        Gameplay,
        Mtx,
        Immediate,
        GameplayAspiration,
        System,
        Exchange,
    }
}
