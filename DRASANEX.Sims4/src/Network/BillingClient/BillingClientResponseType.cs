/*
 * Gives a billing client response as Success at 0 or Failure at 1.
 */
namespace DRASANEX.Sims4.Network.BillingClient
{
	public enum BillingClientResponseType
	{
		Success,
		Failure,
	}
}
