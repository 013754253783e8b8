/*
 * Reads custom field values for mobile sheets from a local SQLite database through sqlite-net, and
 * creates missing value rows on demand. Every method first runs InitializeDatabase once, guarded
 * by the shared static initialized flag, then opens its own connection to Globals.DBPath and
 * disposes it before returning. A MobileSheetTabRowID of Guid.Empty marks a value that belongs to
 * the sheet itself, while a non-empty ID ties the value to one tab row. The get-or-create
 * overloads build missing rows from the field definition returned by GetMobileSheetCustomField,
 * copying its name, required flag, order and value type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Database;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TorvaVex.Database.ITables;
using TorvaVex.Database.LTables;
using SQLite;
using TorvaVex.Database;

namespace TorvaVex.Database
{
    public static partial class Routines
    {
        /// <summary>
        /// Returns only the sheet-level values of a sheet (tab row ID is Guid.Empty), sorted by
        /// OrderSequence, and never inserts anything; with no matches the list is empty.
        /// </summary>
        public static List<LMobileSheetCustomFieldValue> GetMobileSheetCustomFieldValues(int lMobileSheetID)
        {
            // Table creation runs on the first call only; after that the flag skips it for the
            // rest of the process.
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }
            // The true argument makes sqlite-net store DateTime values as ticks, and the using
            // block closes the connection even when the query throws.
            using (SQLiteConnection conn = new SQLiteConnection(Globals.DBPath, true))
            {
                List<LMobileSheetCustomFieldValue> vals = conn.Table<LMobileSheetCustomFieldValue>().Where(o => o.LMobileSheetID == lMobileSheetID && o.MobileSheetTabRowID == Guid.Empty).OrderBy(o => o.OrderSequence).ToList();
                return vals;
            }
        }

        /// <summary>
        /// Gets the sheet-level values of one field on one sheet, and seeds them when none exist
        /// yet; unlike the overload above, the result is not sorted.
        /// </summary>
        public static List<LMobileSheetCustomFieldValue> GetMobileSheetCustomFieldValues(int lMobileSheetID, Guid lMobileSheetCustomFieldID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }
            using (SQLiteConnection conn = new SQLiteConnection(Globals.DBPath, true))
            {
                List<LMobileSheetCustomFieldValue> vals = conn.Table<LMobileSheetCustomFieldValue>().Where(o => o.IMobileSheetCustomFieldID == lMobileSheetCustomFieldID && o.LMobileSheetID == lMobileSheetID && o.MobileSheetTabRowID == Guid.Empty).ToList();
                // Seeding happens only for CheckBox fields, which hold one row per lookup option;
                // for any other value type an empty list is returned and nothing is written.
                if (vals == null || vals.Count == 0)
                {
                    ITables.IMobileSheetCustomField cf = GetMobileSheetCustomField(lMobileSheetCustomFieldID);
                    if (cf.ValueType == "CheckBox")
                    { // add one row per lookup value
                        // For example, lookups {1: "Red", 2: "Blue"} produce two rows with
                        // ValueInt 1 and 2, ValueText "Red" and "Blue", and ValueBool false, so
                        // every option starts unchecked.
                        Dictionary<int, string> valueLookups = GetMobileSheetCustomFieldLookups(lMobileSheetCustomFieldID);
                        foreach (var valueLookup in valueLookups)
                        {
                            LMobileSheetCustomFieldValue newVal = new LMobileSheetCustomFieldValue()
                            {
                                FieldName = cf.Name,
                                IMobileSheetCustomFieldID = cf.MobileSheetCustomFieldID,
                                IsRequired = cf.IsRequired,
                                LMobileSheetID = lMobileSheetID,
                                MobileSheetCustomFieldValueID = Guid.NewGuid(),
                                OrderSequence = cf.OrderSequence,
                                ValueType = cf.ValueType,
                                ValueBool = false,
                                ValueInt = valueLookup.Key,
                                ValueText = valueLookup.Value,
                                MobileSheetTabRowID = Guid.Empty
                            };
                            // Each row is inserted on the same connection and also added to the
                            // returned list, so callers see the new rows without querying again.
                            conn.Insert(newVal);
                            vals.Add(newVal);
                        }
                    }
                }
                return vals;
            }
        }

        /// <summary>
        /// Same query as the sheet-level list, but restricted to the values of one tab row rather
        /// than to Guid.Empty.
        /// </summary>
        public static List<LMobileSheetCustomFieldValue> GetMobileSheetTabRowCustomFieldValues(int lMobileSheetID, Guid lMobileSheetTabRowID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }
            using (SQLiteConnection conn = new SQLiteConnection(Globals.DBPath, true))
            {
                List<LMobileSheetCustomFieldValue> vals = conn.Table<LMobileSheetCustomFieldValue>().Where(o => o.LMobileSheetID == lMobileSheetID && o.MobileSheetTabRowID == lMobileSheetTabRowID).OrderBy(o => o.OrderSequence).ToList();
                return vals;
            }
        }

        /// <summary>
        /// Narrows the tab row query to a single field; it never creates rows, so a missing
        /// CheckBox set comes back empty here.
        /// </summary>
        public static List<LMobileSheetCustomFieldValue> GetMobileSheetTabRowCustomFieldValues(int lMobileSheetID, Guid lMobileSheetCustomFieldID, Guid lMobileSheetTabRowID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }
            using (SQLiteConnection conn = new SQLiteConnection(Globals.DBPath, true))
            {
                List<LMobileSheetCustomFieldValue> vals = conn.Table<LMobileSheetCustomFieldValue>().Where(o => o.LMobileSheetID == lMobileSheetID && o.IMobileSheetCustomFieldID == lMobileSheetCustomFieldID && o.MobileSheetTabRowID == lMobileSheetTabRowID).OrderBy(o => o.OrderSequence).ToList();
                return vals;
            }
        }

        /// <summary>
        /// Looks a value up by its integer ID column, not by MobileSheetCustomFieldValueID; the
        /// result is null when no row matches.
        /// </summary>
        public static LMobileSheetCustomFieldValue GetMobileSheetCustomFieldValue(int lMobileSheetCustomFieldValueID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }
            using (SQLiteConnection conn = new SQLiteConnection(Globals.DBPath, true))
            {
                LMobileSheetCustomFieldValue val = conn.Table<LMobileSheetCustomFieldValue>().FirstOrDefault(o => o.ID == lMobileSheetCustomFieldValueID);
                return val;
            }
        }


        /// <summary>
        /// Get-or-create for a single value keyed by sheet and field; a missing row is inserted and
        /// returned, so callers do not get null back.
        /// </summary>
        public static LMobileSheetCustomFieldValue GetMobileSheetCustomFieldValue(int lMobileSheetID, Guid lMobileSheetCustomFieldID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }
            using (SQLiteConnection conn = new SQLiteConnection(Globals.DBPath, true))
            {
                // The filter does not check MobileSheetTabRowID, so an existing tab row value of
                // this field can be returned, while a newly created value is always sheet-level
                // (Guid.Empty).
                LMobileSheetCustomFieldValue val = conn.Table<LMobileSheetCustomFieldValue>().FirstOrDefault(o => o.IMobileSheetCustomFieldID == lMobileSheetCustomFieldID && o.LMobileSheetID == lMobileSheetID);
                if (val == null)
                {
                    ITables.IMobileSheetCustomField cf = GetMobileSheetCustomField(lMobileSheetCustomFieldID);
                    val = new LMobileSheetCustomFieldValue() { FieldName = cf.Name, IMobileSheetCustomFieldID = cf.MobileSheetCustomFieldID, IsRequired = cf.IsRequired, LMobileSheetID = lMobileSheetID, OrderSequence = cf.OrderSequence, MobileSheetCustomFieldValueID = Guid.NewGuid(), ValueType = cf.ValueType, MobileSheetTabRowID = Guid.Empty };
                    conn.Insert(val);
                }
                return val;
            }
        }

        /// <summary>
        /// Tab row version of the get-or-create lookup: it matches on the tab row as well, and
        /// gives a newly created value the tab row ID that was passed in.
        /// </summary>
        public static LMobileSheetCustomFieldValue GetMobileSheetCustomFieldValue(int lMobileSheetID, Guid lMobileSheetCustomFieldID, Guid mobileSheetTabRowID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }
            using (SQLiteConnection conn = new SQLiteConnection(Globals.DBPath, true))
            {
                LMobileSheetCustomFieldValue val = conn.Table<LMobileSheetCustomFieldValue>().FirstOrDefault(o => o.IMobileSheetCustomFieldID == lMobileSheetCustomFieldID && o.LMobileSheetID == lMobileSheetID && o.MobileSheetTabRowID == mobileSheetTabRowID);
                if (val == null)
                {
                    ITables.IMobileSheetCustomField cf = GetMobileSheetCustomField(lMobileSheetCustomFieldID);
                    val = new LMobileSheetCustomFieldValue() { FieldName = cf.Name, IMobileSheetCustomFieldID = cf.MobileSheetCustomFieldID, IsRequired = cf.IsRequired, LMobileSheetID = lMobileSheetID, OrderSequence = cf.OrderSequence, MobileSheetCustomFieldValueID = Guid.NewGuid(), ValueType = cf.ValueType, MobileSheetTabRowID = mobileSheetTabRowID };
                    conn.Insert(val);
                }
                return val;
            }
        }




        public static Boolean InitializeDatabase()
        {
            using (SQLiteConnection conn = new SQLiteConnection(Globals.DBPath, true))
            {
                conn.CreateTable<ITables.IUser>();
                conn.CreateTable<ITables.IAccount>();

                conn.CreateTable<ITables.IDynamicObject>();
                conn.CreateTable<ITables.IDynamicObjectTemplate>();

                conn.CreateTable<ITables.IMobileRequest>();
                conn.CreateTable<ITables.IMobileRequestSchedule>();

                conn.CreateTable<ITables.IMobileSheetTemplate>();
                conn.CreateTable<ITables.IMobileSheetTemplateTab>();
                conn.CreateTable<ITables.IMobileSheetCustomField>();
                conn.CreateTable<ITables.IMobileSheetCustomFieldLookup>();

                conn.CreateTable<ITables.ISubscriberTypedLookupList>();
                conn.CreateTable<ITables.ISubscriberTypedLookupListItem>();

                conn.CreateTable<LMobileSheet>();
                conn.CreateTable<LMobileSheetTabRow>();
                conn.CreateTable<LMobileSheetCustomFieldValue>();


                conn.CreateTable<LExceptionLog>();


            }
            // Always returns true; the callers store this result in initialized, so setup is not
            // repeated.
            return true;
        }




    }
}
