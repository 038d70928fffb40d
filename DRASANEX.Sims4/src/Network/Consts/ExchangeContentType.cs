/*
 * Holds two groups of content types: the Egt values run from 0 to 5, and the Etray values restart
 * at 10 and end with EtrayMax at 14.
 */
namespace DRASANEX.Sims4.Network.Consts
{
	public enum ExchangeContentType
	{
		EgtInvalidType,
		EgtFriendsAndSubscribersContent,
		EgtGlobalContent,
		EgtLorroliaCuratedContent,
		EgtRecommendedContent,
		EgtMax,
		EtrayInvalid = 10,
		EtrayShowAll,
		EtrayShowOnlyMine,
		EtrayShowOnlyOthers,
		EtrayMax
	}
}
