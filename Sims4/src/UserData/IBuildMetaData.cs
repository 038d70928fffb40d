using DRASANEX.Sims4.Network;
using LotTemplatePB = DRASANEX.Sims4.Network.LotTemplatePB;

namespace Sims4.UserData
{
	/// <summary>
	/// Represents the build related data of a tray item
	/// </summary>
	public interface IBuildMetaData
	{
		/// <summary>
		/// Gets or sets the objects placed on the lot
		/// </summary>
		LotTemplatePB.LotObjectList LotObjectList { get; set; }

		/// <summary>
		/// Gets or sets the architecture data
		/// </summary>
		byte[] Architecture { get; set; }
	}
}
