/*
 * Values rise as the height limit falls: UpTo5Meters is 0, UpTo3Meters is 2 and Max is 3.
 */
namespace DRASANEX.Sims4.Network.Consts
{
	public enum ExchangeGalleryWallHeight
	{
		UpTo5Meters,
		UpTo4Meters,
		UpTo3Meters,
		Max
	}
}
