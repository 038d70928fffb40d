/*
 * Groups secondary gallery filters by thousands: sim counts at 1001 to 1004, lot sizes at 2001 to
 * 2009, and room sizes at 3000 to 3003, with SizeMax at 3004.
 */
namespace DRASANEX.Sims4.Network.Consts
{
	public enum ExchangeGallerySecondaryFilter
	{
		OneSim = 1001,
		TwoToThreeSims,
		FourToSixSims,
		SeventoeightSims,
		SmallLot = 2001,
		MediumLot,
		LargeLot,
		ExtraLargeLot,
		_50x40Lot,
		_40x20Lot,
		_30x30Lot,
		_20x20Lot,
		_64x64Lot,
		SmallRoom = 3000,
		MediumRoom,
		LargeRoom,
		ExtraLargeRoom,
		SizeMax
	}
}
