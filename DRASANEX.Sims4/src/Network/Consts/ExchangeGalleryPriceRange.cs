/*
 * PriceRangeAll is 0 and PriceRangeOne to PriceRangeSeven are 1 to 7, so PriceMax is 8.
 */
namespace DRASANEX.Sims4.Network.Consts
{
	public enum ExchangeGalleryPriceRange
	{
		PriceRangeAll,
		PriceRangeOne,
		PriceRangeTwo,
		PriceRangeThree,
		PriceRangeFour,
		PriceRangeFive,
		PriceRangeSix,
		PriceRangeSeven,
		PriceMax
	}
}
