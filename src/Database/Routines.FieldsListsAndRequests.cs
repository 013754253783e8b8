/*
 * Reads custom-field definitions, typed lookup lists, and mobile requests and schedules from the
 * SQLite database at Globals.DBPath. Each query method first checks the shared initialized flag
 * and calls InitializeDatabase if needed. It then opens a new connection in a using block, so the
 * connection closes as soon as the result is built. Single-row lookups use FirstOrDefault and
 * return null when nothing matches. List queries call ToList so the rows are read before the
 * connection is disposed. GetMobileRequestSchedules(int) converts an integer request ID into the
 * request's Guid and delegates to the Guid-based overload.
 */
using System.Collections.Generic;
using System.Linq;

namespace TorvaVex.Database
{
    public static partial class Routines
    {
        #region - MobileSheet Custom Fields -

        public static ITables.IMobileSheetCustomField GetMobileSheetCustomField(int ID)
        {
            // The flag takes InitializeDatabase's return value, so if initialization reports
            // failure the next call to any method here tries again.
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }
            using (var conn = new SQLite.SQLiteConnection(Globals.DBPath))
            {
                // Returns null when no row has this integer ID.
                return conn.Table<ITables.IMobileSheetCustomField>().FirstOrDefault(o => o.ID == ID);
            }
        }

        public static ITables.IMobileSheetCustomField GetMobileSheetCustomField(System.Guid mobileSheetCustomFieldID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }
            using (var conn = new SQLite.SQLiteConnection(Globals.DBPath))
            {
                // Same lookup as the integer overload, but keyed on the Guid column, with the same
                // null result on no match.
                return conn.Table<ITables.IMobileSheetCustomField>().FirstOrDefault(o => o.MobileSheetCustomFieldID == mobileSheetCustomFieldID);
            }
        }

        public static Dictionary<int, string> GetMobileSheetCustomFieldLookups(System.Guid mobileSheetCustomFieldID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }
            using (var conn = new SQLite.SQLiteConnection(Globals.DBPath))
            {
                // Rows are sorted by ListingPriority before the dictionary is built, and a field
                // with no lookups gives an empty dictionary.
                var lookups = conn.Table<ITables.IMobileSheetCustomFieldLookup>().Where(o => o.MobileSheetCustomFieldID == mobileSheetCustomFieldID)
                    .OrderBy(o => o.ListingPriority).ToList();
                // Keys are the lookup IDs and values are display names; ToDictionary throws
                // ArgumentException if two rows share a lookup ID.
                return lookups.ToDictionary(o => o.MobileSheetCustomFieldLookupID, o => o.Name);
            }
        }

        #endregion - MobileSheet Custom Fields -

        #region - SubscriberTypedLookupLists -

        public static ITables.ISubscriberTypedLookupList GetSubscriberTypedLookupList(System.Guid subscriberTypedLookupListID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }
            using (var conn = new SQLite.SQLiteConnection(Globals.DBPath))
            {
                // Returns the list definition only, with null if the Guid matches no list; its
                // items are read by GetSubscriberTypedLookupListItems.
                return conn.Table<ITables.ISubscriberTypedLookupList>().FirstOrDefault(o => o.SubscriberTypedLookupListID == subscriberTypedLookupListID);
            }
        }

        public static Dictionary<System.Guid, string> GetSubscriberTypedLookupListItems(System.Guid subscriberTypedLookupListID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }
            using (var conn = new SQLite.SQLiteConnection(Globals.DBPath))
            {
                // The list row is needed for its ValueType, so the caller must pass the Guid of an
                // existing list before ValueType is read below.
                var lookupList = conn.Table<ITables.ISubscriberTypedLookupList>().FirstOrDefault(o => o.SubscriberTypedLookupListID == subscriberTypedLookupListID);
                // Item rows are read in storage order with no sort, and each row holds its value
                // in only one of the typed columns.
                var lookupListItems = conn.Table<ITables.ISubscriberTypedLookupListItem>().Where(o => o.SubscriberTypedLookupListID == subscriberTypedLookupListID).ToList();
                // ValueType picks which column becomes the display string, and the string
                // comparisons are case-sensitive. For example, a Decimal list with an item value
                // of 3.5 yields "3.50".
                if (lookupList.ValueType == "Text")
                {
                    return lookupListItems.ToDictionary(o => o.SubscriberTypedLookupListItemID, o => o.ValueText);
                }
                if (lookupList.ValueType == "Decimal")
                {
                    // Every item in a Decimal list must have ValueDecimal set, because .Value
                    // throws InvalidOperationException on a null.
                    return lookupListItems.ToDictionary(o => o.SubscriberTypedLookupListItemID, o => o.ValueDecimal.Value.ToString("0.00"));
                }
                if (lookupList.ValueType == "Integer")
                {
                    // Integer items are formatted with the default ToString, so 42 becomes "42",
                    // and a null ValueInt throws just as a null decimal does.
                    return lookupListItems.ToDictionary(o => o.SubscriberTypedLookupListItemID, o => o.ValueInt.Value.ToString());
                }
            }
            // Reached when ValueType is none of "Text", "Decimal" or "Integer"; such callers
            // receive null instead of a dictionary.
            return null;
        }

        #endregion - SubscriberTypedLookupLists -

        public static List<ITables.IMobileRequest> GetMobileRequests()
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }
            var retval = new List<ITables.IMobileRequest>();
            using (var conn = new SQLite.SQLiteConnection(Globals.DBPath))
            {
                // Only unacknowledged requests (Acknowledged is null) are returned, oldest
                // DateCreated first.
                retval = conn.Table<ITables.IMobileRequest>().Where(o => o.Acknowledged == null).OrderBy(o => o.DateCreated).ToList();
            }
            return retval;
        }

        public static ITables.IMobileRequest GetMobileRequest(int ID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }
            using (var conn = new SQLite.SQLiteConnection(Globals.DBPath))
            {
                return conn.Table<ITables.IMobileRequest>().FirstOrDefault(o => o.ID == ID);
            }
        }

        public static ITables.IMobileRequest GetMobileRequest(System.Guid IMobileRequestID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }
            using (var conn = new SQLite.SQLiteConnection(Globals.DBPath))
            {
                return conn.Table<ITables.IMobileRequest>().FirstOrDefault(o => o.IMobileRequestID == IMobileRequestID);
            }
        }

        public static List<ITables.IMobileRequest> GetMobileRequestsByTemplate(System.Guid mobileSheetTemplateID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }
            var retval = new List<ITables.IMobileRequest>();
            using (var conn = new SQLite.SQLiteConnection(Globals.DBPath))
            {
                // Unlike GetMobileRequests, this also returns acknowledged requests; it filters
                // only on the template and orders oldest first.
                retval = conn.Table<ITables.IMobileRequest>().Where(o => o.MobileSheetTemplateID == mobileSheetTemplateID)
                            .OrderBy(o => o.DateCreated).ToList();
            }
            return retval;
        }

        public static List<ITables.IMobileRequest> GetMobileRequestsByAccount(System.Guid accountID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }
            var retval = new List<ITables.IMobileRequest>();
            using (var conn = new SQLite.SQLiteConnection(Globals.DBPath))
            {
                // Filters on the account with no Acknowledged check, in DateCreated order.
                retval = conn.Table<ITables.IMobileRequest>().Where(o => o.AccountID == accountID)
                            .OrderBy(o => o.DateCreated).ToList();
            }
            return retval;
        }

        public static ITables.IMobileRequestSchedule GetMobileRequestSchedule(int ID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }
            using (var conn = new SQLite.SQLiteConnection(Globals.DBPath))
            {
                return conn.Table<ITables.IMobileRequestSchedule>().FirstOrDefault(o => o.ID == ID);
            }
        }

        public static ITables.IMobileRequestSchedule GetMobileRequestSchedule(System.Guid IMobileRequestScheduleID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }
            using (var conn = new SQLite.SQLiteConnection(Globals.DBPath))
            {
                // Matches the parameter against the MobileRequestScheduleID column and returns
                // null if no schedule has that Guid.
                return conn.Table<ITables.IMobileRequestSchedule>().FirstOrDefault(o => o.MobileRequestScheduleID == IMobileRequestScheduleID);
            }
        }

        public static List<ITables.IMobileRequestSchedule> GetMobileRequestSchedules(int mobileRequestID)
        {
            // The request must exist, since its Guid is read on the next line. This call also
            // performs the lazy database initialization.
            var request = GetMobileRequest(mobileRequestID);
            // Schedules are linked to requests by Guid, so the integer ID is translated first.
            return GetMobileRequestSchedules(request.IMobileRequestID);
        }
    }
}
