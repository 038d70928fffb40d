/*
 * Numbers exchange operations in blocks. Gallery and sharing calls run from GetShared at 0 to
 * BatchSetModFlag at 34, friends and moderation start at 200, Wwce requests at 400 and statistics
 * at 500. Test operations start at 1000, conditional trace is 2000, and the ReGet pair starts at
 * 3000.
 */
namespace DRASANEX.Sims4.Network.Consts
{
	public enum ExchangeOpTypes
	{
		GetShared,
		AddShared,
		RemoveShared,
		GetFavorites,
		AddFavorite,
		RemoveFavorite,
		GetShowcased,
		AddShowcased,
		RemoveShowcased,
		AddDownload,
		GetServerUrl,
		RefreshStats,
		GetTopFavorites,
		GetTopDownloads,
		GetSevenDayFavorites,
		GetSevenDayDownloads,
		GetSharedByOriginid,
		GetFavoritesByOriginid,
		GetShowcasedByOriginid,
		GetByRemoteId,
		GetByMostRecent,
		GetAutocompletePrefix,
		SendLorroliaNotification,
		GetGallery,
		GetGalleryNextpage,
		GetPersonaNameByOriginid,
		GetTrendingHashtags,
		GetUserBlockedList,
		AddSaveforlaterList,
		GetSaveforlaterList,
		RemoveSaveforlaterList,
		GetDownloadhistory,
		FlagGallery,
		SetModdedCheat,
		BatchSetModFlag,
		/// <summary>
		/// Members after an explicit value count up from it, so UpdateSubscribedStatus is 201 and
		/// Moderate is 202.
		/// </summary>
		FriendsAndSubscribers = 200,
		UpdateSubscribedStatus,
		Moderate,
		WwceSendRequest = 400,
		WwceRequestResponse,
		WwceHideRequest,
		WwceKickRequest,
		GetProfileStatistics = 500,
		GetSubscribersStats,
		GetStatTickerStats,
		GetEventStatistics,
		UpdateEventStatistics,
		TestPrepopulate = 1000,
		TestServerindex,
		ServerSendClientMsg,
		EnableConditionalTrace = 2000,
		ReGetSegment = 3000,
		ReGetRecommendations
	}
}
