/*
 * Orders TrayItems by one chosen metadata field, for sort routines that take a Comparer. Compare
 * picks the argument order from the direction and passes both items to CompareCore. CompareCore
 * places nulls, compares the selected field and, except in Date mode, breaks ties by item
 * timestamp. Mode and direction are set only by the constructors; the parameterless one leaves
 * both at their zero values, which gives Ascending.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SeldaZa.IO;

namespace Sims4.UserData {
  /// <summary>
  /// Quick sorting utility for TrayItems.
  /// </summary>
  public class TrayItemSorter : Comparer<TrayItem> {
    TrayItemSortMode sortmode;
    ListSortDirection sortDirection;

    /// <summary>
    /// Create the sorter.
    /// </summary>
    public TrayItemSorter() : base() { }

    /// <summary>
    /// Creates the sorter, with the sort mode supplied.
    /// </summary>
    /// <param name="sortmode">The sortmode to use.</param>
    public TrayItemSorter(TrayItemSortMode sortmode) : this() {
      this.sortmode = sortmode;
    }

    /// <summary>
    /// Creates the sorter, with the sort mode supplied.
    /// </summary>
    /// <param name="sortmode">The sortmode to use.</param>
    /// <param name="sortDirection">Whether to sort regularly or in reverse.</param>
    public TrayItemSorter(TrayItemSortMode sortmode, ListSortDirection sortDirection) : this() {
      this.sortmode = sortmode;
      this.sortDirection = sortDirection;
    }

    #region Implementation of IComparer<TrayItem>
    /// <inheritdoc />
    public override int Compare(TrayItem x, TrayItem y) {
      // Descending swaps the arguments instead of negating the result. So nulls, which sort after
      // every item in ascending order, come first in descending order.
      if (sortDirection == ListSortDirection.Ascending) {
        return CompareCore(x, y, sortmode);
      } else {
        return CompareCore(y, x, sortmode);
      }
    }
    #endregion

    private static int CompareCore(TrayItem x, TrayItem y, TrayItemSortMode sortmode) {
      if (x == null) {
        if (y == null) {
          return 0;
        } else {
          return 1;
        }
      } else {
        if (y == null) {
          return -1;
        }
        int result;
        switch (sortmode) {
          case TrayItemSortMode.Name:
            result = SeldaZa.IO.FilenameComparer.Comparer.Compare(x.Metadata.Name, y.Metadata.Name);
            break;
          case TrayItemSortMode.Owner:
            result = SeldaZa.IO.FilenameComparer.Comparer.Compare(x.Metadata.CreatorName, y.Metadata.CreatorName);
            break;
          case TrayItemSortMode.Default:
            result = x.Metadata.Id.CompareTo(y.Metadata.Id);
            break;
          case TrayItemSortMode.Date:
            // Date returns at once, so equal timestamps give 0 with no further tie-break.
            return x.Metadata.ItemTimestamp.CompareTo(y.Metadata.ItemTimestamp);
          case TrayItemSortMode.Type:
            result = x.Metadata.Type.CompareTo(y.Metadata.Type);
            break;
          case TrayItemSortMode.Downloads:
            result = x.Metadata.Downloads.CompareTo(y.Metadata.Downloads);
            break;
          case TrayItemSortMode.Favorites:
            result = x.Metadata.Favorites.CompareTo(y.Metadata.Favorites);
            break;
          case TrayItemSortMode.Payload:
            result = x.Metadata.Metadata.Payloadsize.CompareTo(y.Metadata.Metadata.Payloadsize);
            break;
          case TrayItemSortMode.Description:
            // This uses culture-sensitive string.Compare, unlike the FilenameComparer used for
            // Name, Owner and the fallback case.
            result = string.Compare(x.Metadata.Description, y.Metadata.Description);
            break;
          case TrayItemSortMode.HashTags:
            result = string.Compare(x.Metadata.Metadata.DescriptionHashtags, y.Metadata.Metadata.DescriptionHashtags);
            break;
          default:
            // Any mode not listed compares FileName, which can be null for items opened from a
            // stream that is not a FileStream.
            result = SeldaZa.IO.FilenameComparer.Comparer.Compare(x.FileName, y.FileName);
            break;
        }
        // Ties fall back to ItemTimestamp. For example, two items with 5 downloads each are
        // ordered with the smaller timestamp first when ascending.
        if (result == 0) {
          return x.Metadata.ItemTimestamp.CompareTo(y.Metadata.ItemTimestamp);
        } else {
          return result;
        }
      }
    }
  }
}
