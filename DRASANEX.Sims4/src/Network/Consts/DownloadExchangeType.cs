/*
 * Names downloadable exchange parts from 0 to 4; Max is 5, one past the last.
 */
namespace DRASANEX.Sims4.Network.Consts
{
	public enum DownloadExchangeType
	{
		SmallThumb,
		LargeThumb,
		Payloaddata,
		ExtraThumbs,
		Webmetadata,
		Max
	}
}
