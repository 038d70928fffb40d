/*
 * Lists gallery sort filters starting with TopFavorites at 0; FilterMax is 7, one past
 * RandomItems.
 */
namespace DRASANEX.Sims4.Network.Consts
{
	public enum ExchangeGalleryFilter
	{
		TopFavorites,
		TopDownloads,
		SevenDayFavorites,
		SevenDayDownloads,
		RecentItems,
		FlaggedItems,
		RandomItems,
		FilterMax
	}
}
