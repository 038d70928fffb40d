/*
 * SKU values are 1, 2 and 4, so no member has 0 or 3, and the default value matches no name.
 */
namespace DRASANEX.Sims4.Network.Consts
{
	public enum ExchangeSKUTypes
	{
		CasDemo = 1,
		BaseGame,
		Test = 4
	}
}
