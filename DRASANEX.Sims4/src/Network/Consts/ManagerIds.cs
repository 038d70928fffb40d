/*
 * Identifies object managers from Unmanaged at 0 to TravelGroup at 10.
 */
namespace DRASANEX.Sims4.Network.Consts
{
	public enum ManagerIds
	{
		Unmanaged,
		Object,
		SocialGroup,
		SimInfo,
		Client,
		Situation,
		Party,
		Household,
		System,
		Inventory,
		TravelGroup
	}
}
