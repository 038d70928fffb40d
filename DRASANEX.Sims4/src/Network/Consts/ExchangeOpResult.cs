/*
 * Lists exchange operation results: Success is 0, and the other codes run from UploadFailed at 1
 * to Msg at 13.
 */
namespace DRASANEX.Sims4.Network.Consts
{
	public enum ExchangeOpResult
	{
		Success,
		UploadFailed,
		NotFound,
		InvalidOp,
		ReplaywriteFail,
		DeleteFailed,
		FileTooLarge,
		PersonaNotFound,
		TrendLookupFailure,
		Banned,
		Timeout,
		FailThrottle,
		IgnoreError,
		Msg
	}
}
