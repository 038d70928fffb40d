/*
 * Lists awareness channels: Proximity is 0 and AudioVolume is 1, while the gameplay channels run
 * from 1000 to 1009.
 */
namespace DRASANEX.Sims4.Network.Animation
{
	public enum AwarenessChannelName
	{
		Proximity,
		AudioVolume,
		GameplayZero = 1000,
		GameplayOne,
		GameplayTwo,
		GameplayThree,
		GameplayFour,
		GameplayFive,
		GameplaySix,
		GameplaySeven,
		GameplayEight,
		GameplayNine
	}
}
