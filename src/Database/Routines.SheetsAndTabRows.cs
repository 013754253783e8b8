/*
 * Runs read-only queries and counts on the local SQLite database for mobile sheets, their tab rows
 * and their custom field values. Every method first initializes the database if the shared
 * initialized flag is still false. It then opens its own SQLiteConnection on Globals.DBPath, runs
 * one query and closes the connection when it returns. Tab rows can be found by local integer key
 * or by Guid, and most lists come back newest first by descending ID. GetNextTabRowNumber works
 * out the next row number for one sheet and template tab from the rows already stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SQLite;
using TorvaVex.Database.LTables;
using TorvaVex.Helpers;

namespace TorvaVex.Database
{
    public static partial class Routines
    {
        /// <summary>
        /// Returns every sheet built from the given template, highest local ID first, or an empty
        /// list when none match.
        /// </summary>
        public static List<LMobileSheet> GetTemplateMobileSheets(Guid IMobileSheetTemplateID)
        {
            // The flag takes InitializeDatabase's return value, so a false result leaves it unset
            // and the next call of any method here tries to initialize again.
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }

            // The second argument is the sqlite-net storeDateTimeAsTicks flag. The using block
            // closes the connection even though the query returns from inside it.
            using (var database = new SQLiteConnection(Globals.DBPath, true))
            {
                return (database
                    .Table<LMobileSheet>()
                    .Where(o => o.IMobileSheetTemplateID == IMobileSheetTemplateID)
                    .OrderByDescending(o => o.ID)).ToList();
            }
        }

        /// <summary>
        /// Looks up a tab row by its local integer key and returns null when no row has that ID.
        /// </summary>
        public static LMobileSheetTabRow GetMobileSheetTabRow(int ID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }

            using (var database = new SQLiteConnection(Globals.DBPath, true))
            {
                return (database
                    .Table<LMobileSheetTabRow>()
                    .FirstOrDefault(o => o.ID == ID));
            }
        }

        /// <summary>
        /// Does the same lookup by the row's Guid identity instead. It gives null when the Guid is
        /// absent and the first match if several rows share it.
        /// </summary>
        public static LMobileSheetTabRow GetMobileSheetTabRow(Guid MobileSheetTabRowID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }

            using (var database = new SQLiteConnection(Globals.DBPath, true))
            {
                return (database
                    .Table<LMobileSheetTabRow>()
                    .FirstOrDefault(o => o.MobileSheetTabRowID == MobileSheetTabRowID));
            }
        }

        /// <summary>
        /// Returns the tab rows of one sheet across all its template tabs, highest ID first.
        /// </summary>
        public static List<LMobileSheetTabRow> GetMobileSheetTabRows(Guid MobileSheetID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }

            using (var database = new SQLiteConnection(Globals.DBPath, true))
            {
                return (database
                    .Table<LMobileSheetTabRow>()
                    .Where(o => o.MobileSheetID == MobileSheetID)
                    .OrderByDescending(o => o.ID)).ToList();
            }
        }

        /// <summary>
        /// Narrows the result to one template tab of the sheet, so both Guids must match.
        /// </summary>
        public static List<LMobileSheetTabRow> GetMobileSheetTabRows(Guid MobileSheetID, Guid mobileSheetTemplateTabID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }

            using (var database = new SQLiteConnection(Globals.DBPath, true))
            {
                return (database
                    .Table<LMobileSheetTabRow>()
                    .Where(o =>
                    o.MobileSheetID == MobileSheetID
                    &&
                    o.MobileSheetTemplateTabID == mobileSheetTemplateTabID)
                    .OrderByDescending(o => o.ID)).ToList();
            }
        }

        /// <summary>
        /// Works like the Guid overload but filters on the local integer sheet key LMobileSheetID.
        /// </summary>
        public static List<LMobileSheetTabRow> GetMobileSheetTabRows(int LMobileSheetID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }

            using (var database = new SQLiteConnection(Globals.DBPath, true))
            {
                return (database
                    .Table<LMobileSheetTabRow>()
                    .Where(o =>
                    o.LMobileSheetID == LMobileSheetID)
                    .OrderByDescending(o => o.ID)).ToList();
            }
        }

        /// <summary>
        /// Combines the local sheet key with the template tab Guid, and both must match.
        /// </summary>
        public static List<LMobileSheetTabRow> GetMobileSheetTabRows(int LMobileSheetID, Guid mobileSheetTemplateTabID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }

            using (var database = new SQLiteConnection(Globals.DBPath, true))
            {
                return (database
                    .Table<LMobileSheetTabRow>()
                    .Where(o =>
                    o.LMobileSheetID == LMobileSheetID
                    &&
                    o.MobileSheetTemplateTabID == mobileSheetTemplateTabID)
                    .OrderByDescending(o => o.ID)).ToList();
            }
        }

        /// <summary>
        /// Counts the sheets of one template that belong to one account, giving 0 when there are
        /// none.
        /// </summary>
        public static int CountAccountMobileSheets(Guid iAccountID, Guid iMobileSheetTemplateID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }

            using (var database = new SQLiteConnection(Globals.DBPath, true))
            {
                return (database
                    .Table<LMobileSheet>()
                    .Count(o =>
                    o.IAccountID == iAccountID
                    &&
                    o.IMobileSheetTemplateID == iMobileSheetTemplateID));
            }
        }

        /// <summary>
        /// Counts the sheets of a template across all accounts.
        /// </summary>
        public static int CountMobileSheets(Guid iMobileSheetTemplateID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }

            using (var database = new SQLiteConnection(Globals.DBPath, true))
            {
                return (database
                    .Table<LMobileSheet>()
                    .Count(o => o.IMobileSheetTemplateID == iMobileSheetTemplateID));
            }
        }

        /// <summary>
        /// Returns one more than the largest RowNumber among this sheet's rows for this tab. For
        /// example, existing numbers 1, 2 and 5 give 6, so gaps left by missing rows are never
        /// reused.
        /// </summary>
        public static int GetNextTabRowNumber(Guid MobileSheetID, Guid MobileSheetTemplateTabID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }

            using (var database = new SQLiteConnection(Globals.DBPath, true))
            {
                // Any is checked first because Max over an empty match has no value to return.
                if (database
                    .Table<LMobileSheetTabRow>()
                    .Any(o =>
                    o.MobileSheetID == MobileSheetID
                    &&
                    o.MobileSheetTemplateTabID == MobileSheetTemplateTabID))
                {
                    return (database
                        .Table<LMobileSheetTabRow>()
                        .Where(o => 
                        o.MobileSheetID == MobileSheetID
                        &&
                        o.MobileSheetTemplateTabID == MobileSheetTemplateTabID)
                        .Max(o => o.RowNumber) + 1);
                }

                // Numbering starts at 1 when the sheet has no rows yet for this tab.
                return 1;
            }
        }

        /// <summary>
        /// Returns all custom field values of a sheet by its local key, sorted ascending by
        /// OrderSequence rather than by ID. The list is empty when the sheet has none.
        /// </summary>
        public static List<LMobileSheetCustomFieldValue> GetMobileSheetAllCustomFieldValues(int lMobileSheetID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }

            using (var database = new SQLiteConnection(Globals.DBPath, true))
            {
                return (database
                    .Table<LMobileSheetCustomFieldValue>()
                    .Where(o => o.LMobileSheetID == lMobileSheetID)
                    .OrderBy(o => o.OrderSequence)).ToList();
            }
        }
    }
}
