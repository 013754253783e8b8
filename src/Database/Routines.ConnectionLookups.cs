/*
 * Read-only lookups over the local SQLite connection for custom field lookups and typed lookup
 * lists. Every query goes through Select, which loads the entire table into memory and then
 * filters it with LINQ to Objects. The cost of each call therefore grows with the table size, not
 * the match count. Each public method returns a new List, empty when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SQLite;

using TorvaVex.Database.LTables;
using TorvaVex.Database.ITables;


namespace TorvaVex.Database
{
    public static partial class Routines
    {
        #region Local SQLite

        /// <summary>
        /// The result is a deferred Where over an already loaded list. The predicate runs once per
        /// row when the caller enumerates it.
        /// </summary>
        private static IEnumerable<T> Select<T>(SQLiteConnection pConn, Func<T, bool> predicate) where T : new()
        {
            // filtered after reading: the predicates call methods that SQL has no translation for
            return pConn.Table<T>().ToList().Where(predicate);
        }

        #region MobileSheetCustomFieldLookup

        public static List<IMobileSheetCustomFieldLookup> Get_IMobileSheetCustomFieldLookup_ByMobileSheetCustomFieldID(SQLiteConnection pConn, Guid mobileSheetCustomFieldID)
        {
            // Ordered by ListingPriority ascending, with Name breaking ties.
            return Select<IMobileSheetCustomFieldLookup>(pConn, o => o.MobileSheetCustomFieldID == mobileSheetCustomFieldID).OrderBy(e => e.ListingPriority).ThenBy(e => e.Name).ToList();
        }

        public static IMobileSheetCustomFieldLookup Get_IMobileSheetCustomFieldLookup_ByMobileSheetCustomFieldLookupID(SQLiteConnection pConn, int mobileSheetCustomFieldLookupID)
        {
            // Returns the first match in table order, or null when no row has that lookup ID.
            return Select<IMobileSheetCustomFieldLookup>(pConn, o => o.MobileSheetCustomFieldLookupID == mobileSheetCustomFieldLookupID).FirstOrDefault();
        }

        #endregion

        #region SubscriberTypedLookupList

        public static List<ISubscriberTypedLookupList> Get_ISubscriberTypedLookupList(SQLiteConnection pConn)
        {
            // The always-true predicate returns every list, unordered.
            return Select<ISubscriberTypedLookupList>(pConn, o => true).ToList();
        }

        #endregion

        #region SubscriberTypedLookupListItem

        public static List<ISubscriberTypedLookupListItem> Get_ISubscriberTypedLookupListItem_BySubscriberTypedLookupListID(SQLiteConnection pConn, Guid subscriberTypedLookupListID)
        {
            return Select<ISubscriberTypedLookupListItem>(pConn, o => o.SubscriberTypedLookupListID == subscriberTypedLookupListID).ToList();
        }

        /// <summary>
        /// Returns a list, so every row sharing the item ID comes back.
        /// </summary>
        public static List<ISubscriberTypedLookupListItem> Get_ISubscriberTypedLookupListItem_BySubscriberTypedLookupListItemID(SQLiteConnection pConn, Guid subscriberTypedLookupListItemID)
        {
            return Select<ISubscriberTypedLookupListItem>(pConn, o => o.SubscriberTypedLookupListItemID == subscriberTypedLookupListItemID).ToList();
        }

        public static List<ISubscriberTypedLookupListItem> Get_ISubscriberTypedLookupListItem_BySearch(SQLiteConnection pConn, string searchValue)
        {
            // Only null or empty means "no filter"; a whitespace-only search is matched literally.
            if ((searchValue == null) || (searchValue.Length == 0))
            {
                // Null ValueText sorts before any text under the default comparer, then ties are
                // broken by ValueDecimal and then ValueInt.
                return Select<ISubscriberTypedLookupListItem>(pConn, o => true).OrderBy(o => o.ValueText).ThenBy(o => o.ValueDecimal).ThenBy(o => o.ValueInt).ToList();
            }
            else
            {
                // Contains is an ordinal, case-sensitive substring test, so ValueInt 1234 matches
                // "23" but "ABC" does not match "abc". Decimals are turned to text with the
                // current culture, so a search with a decimal separator depends on that culture.
                return Select<ISubscriberTypedLookupListItem>(pConn, o => (o.ValueText == null ? false : o.ValueText.Contains(searchValue)) || (o.ValueInt == null ? false : o.ValueInt.ToString().Contains(searchValue)) || (o.ValueDecimal == null ? false : o.ValueDecimal.ToString().Contains(searchValue))).OrderBy(o => o.ValueText).ThenBy(o => o.ValueDecimal).ThenBy(o => o.ValueInt).ToList();
            }
        }

        #endregion


        #endregion


    }
}
