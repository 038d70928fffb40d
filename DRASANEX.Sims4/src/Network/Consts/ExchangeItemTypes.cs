/*
 * Lists exchange item types from InvalidType at 0 to AllTypes at 4; ItemTypeMax is 5.
 */
namespace DRASANEX.Sims4.Network.Consts
{
	public enum ExchangeItemTypes
	{
		InvalidType,
		Household,
		Blueprint,
		Room,
		AllTypes,
		ItemTypeMax
	}
}
