/*
 * Names two test codes, CloseSocket at 0 and DelayMsgProcessing at 1.
 */
namespace DRASANEX.Sims4.Network.Consts
{
	public enum CassandraTestCode
	{
		CloseSocket,
		DelayMsgProcessing
	}
}
