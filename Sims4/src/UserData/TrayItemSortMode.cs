using System;

namespace Sims4.UserData
{
	/// <summary>
	/// Represents the possible modes rows are being sorted
	/// </summary>
	public enum TrayItemSortMode
	{
		/// <summary>
		/// Sorts in Database order (Id Ascending)
		/// </summary>
		Default = 0,
		/// <summary>
		/// Sorts by Id
		/// </summary>
		Id = 0,
		/// <summary>
		/// Sorts by Filename
		/// </summary>
		FileName = 1,
		/// <summary>
		/// Sorts by Name.
		/// </summary>
		Name,
		/// <summary>
		/// Sorts by Creation Date
		/// </summary>
		Date,
		/// <summary>
		/// Sorts by Owner Name
		/// </summary>
		Owner,
		/// <summary>
		/// Sorts by Type
		/// </summary>
		Type,
		/// <summary>
		/// Sorts by Source
		/// </summary>
		Source,
		/// <summary>
		/// Sorts by Downloads
		/// </summary>
		Downloads,
		/// <summary>
		/// Sorts by Likes
		/// </summary>
		Favorites,
		/// <summary>
		/// Sorts by Payload
		/// </summary>
		Payload,
		/// <summary>
		/// Sorts by Descripiton
		/// </summary>
		Description,
		/// <summary>
		/// Sorts by Hash Tags
		/// </summary>
		HashTags
	}
}
