using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SQLite;
using TorvaVex.Database.ITables;

using static TorvaVex.Globals;

namespace TorvaVex.Database
{
    public static partial class Routines
    {
        /// <summary>
        /// Counts mobile requests whose Acknowledged is null, so every row already acknowledged is
        /// left out of the count. Like the other methods here, it runs InitializeDatabase on first
        /// use and stores its result in the shared flag, so a false result makes the next call try
        /// again.
        /// </summary>
        public static int CountMobileRequests()
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }

            int iCount;
            // A new connection is opened and disposed on each call, so no state or transaction
            // carries over between methods.
            using (var conn = new SQLiteConnection(DBPath))
            {
                iCount = conn.Table<IMobileRequest>().Count(o => o.Acknowledged == null);
            }

            return iCount;
        }

        public static int CountAccounts()
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }

            int iCount;
            using (var conn = new SQLiteConnection(DBPath))
            {
                iCount = conn.Table<IAccount>().Count();
            }

            return iCount;
        }

        /// <summary>
        /// Only the exception's message and the local time are stored; a null exception throws when
        /// its Message is read.
        /// </summary>
        public static void SaveExceptionLog(Exception exception)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }

            using (var conn = new SQLiteConnection(DBPath))
            {
                var log = new LTables.LExceptionLog()
                {
                    Message1 = exception.Message,
                    EventDate = DateTime.Now,
                };

                conn.Insert(log);
            }
        }

        /// <summary>
        /// The ID &gt; 0 filter and the ascending EventDate order give the oldest logs first; the
        /// empty list made first is replaced by the query result.
        /// </summary>
        public static List<LTables.LExceptionLog> GetExceptionLogs()
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }

            List<LTables.LExceptionLog> logs = new List<LTables.LExceptionLog>();
            using (var conn = new SQLiteConnection(DBPath))
            {
                logs = conn.Table<LTables.LExceptionLog>().Where(o => o.ID > 0).OrderBy(p => p.EventDate).ToList();
            }

            return logs;
        }


        /// <summary>
        /// Builds a local sheet from a template and seeds one value row per input slot. With no
        /// account the sheet shows "n/a" as its account name. The sheet starts with Valid false.
        /// </summary>
        public static int CreateMobileSheet(Guid? iAccountID, Guid iMobileSheetTemplateID, Guid? iMobileRequestID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }

            var template = GetTemplate(iMobileSheetTemplateID);
            using (var conn = new SQLiteConnection(DBPath))
            {
                var sheet = new LTables.LMobileSheet()
                {
                    Valid = false,
                    CreatedDateTime = DateTime.Now,
                    IAccountID = iAccountID,
                    IMobileSheetTemplateID = iMobileSheetTemplateID,
                    AccountName = iAccountID.HasValue ? GetAccount(iAccountID.Value).Name : "n/a",
                    MobileSheetID = System.Guid.NewGuid(),
                    Uploading = false,
                    MobileRequestID=iMobileRequestID,
                };

                // The sheet is inserted first because its ID, read after Insert, is the
                // LMobileSheetID of every value row made below.
                conn.Insert(sheet);

                //create sheet custom values
                var customFields = GetMobileSheetCustomFields(iMobileSheetTemplateID);

                // Heading fields get no value rows. Each other field gets exactly one row, except
                // CheckBox fields, which get one row per lookup.
                foreach (var customField in customFields.Where(p => p.ValueType != "Heading"))
                {
                    if (customField.ValueType != "CheckBox")
                    {
                        var customValue = new LTables.LMobileSheetCustomFieldValue()
                        {
                            FieldName = customField.Name,
                            IMobileSheetCustomFieldID = customField.MobileSheetCustomFieldID,
                            IsRequired = customField.IsRequired,
                            LMobileSheetID = sheet.ID,
                            MobileSheetCustomFieldValueID = System.Guid.NewGuid(),
                            OrderSequence = customField.OrderSequence,
                            ValueType = customField.ValueType,
                            MobileSheetTabRowID = Guid.Empty,
                        };

                        conn.Insert(customValue);
                    }
                    else
                    {
                        // Each lookup becomes its own unchecked value row, keeping the lookup's
                        // key in ValueInt and its text in ValueText. For example, a CheckBox field
                        // with three lookups yields three rows that share the field ID and order
                        // sequence.
                        var lookups = GetMobileSheetCustomFieldLookups(customField.MobileSheetCustomFieldID);
                        foreach (var lookup in lookups)
                        {
                            var customValue = new LTables.LMobileSheetCustomFieldValue()
                            {
                                FieldName = customField.Name,
                                IMobileSheetCustomFieldID = customField.MobileSheetCustomFieldID,
                                IsRequired = customField.IsRequired,
                                LMobileSheetID = sheet.ID,
                                MobileSheetCustomFieldValueID = System.Guid.NewGuid(),
                                OrderSequence = customField.OrderSequence,
                                ValueType = customField.ValueType,
                                ValueBool = false,
                                ValueInt = lookup.Key,
                                ValueText = lookup.Value,
                            };

                            conn.Insert(customValue);
                        }
                    }
                }

                // Returns the local integer ID, not the generated MobileSheetID.
                return sheet.ID;
            }
        }

        /// <summary>
        /// Adds a row to a tab of an existing sheet, given by its Guid, and seeds one empty value
        /// per tab field. Every value carries the new row's MobileSheetTabRowID so the row's values
        /// can later be found and deleted together.
        /// </summary>
        public static int CreateMobileSheetTabRow(Guid MobileSheetID, Guid MobileSheetTemplateTabID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }
            var tabTemplate = GetMobileSheetTemplateTab(MobileSheetTemplateTabID);
            var sheet = GetMobileSheet(MobileSheetID);
            using (var conn = new SQLiteConnection(DBPath))
            {
                var row = new LTables.LMobileSheetTabRow()
                {
                    LMobileSheetID = sheet.ID,
                    MobileSheetTabRowID = System.Guid.NewGuid(),
                    MobileSheetID = sheet.MobileSheetID,
                    MobileSheetTemplateTabID = tabTemplate.MobileSheetTemplateTabID,
                    RowNumber = Convert.ToByte(GetNextTabRowNumber(MobileSheetID, MobileSheetTemplateTabID)),
                    Valid = false,
                };

                conn.Insert(row);

                //create sheet custom values
                var customFields = GetMobileSheetTabCustomFields(MobileSheetTemplateTabID);

                foreach (var customField in customFields)
                {
                    var customValue = new LTables.LMobileSheetCustomFieldValue()
                    {
                        FieldName = customField.Name,
                        IMobileSheetCustomFieldID = customField.MobileSheetCustomFieldID,
                        IsRequired = customField.IsRequired,
                        LMobileSheetID = sheet.ID,
                        MobileSheetCustomFieldValueID = System.Guid.NewGuid(),
                        OrderSequence = customField.OrderSequence,
                        ValueType = customField.ValueType,
                        MobileSheetTabRowID = row.MobileSheetTabRowID,
                    };

                    // Tab values share the sheet's local ID, so the sheet-wide validation below
                    // takes them into account.
                    conn.Insert(customValue);
                }

                // Re-evaluates the sheet's Valid flag now that the new row's values exist. It
                // opens its own connection while this one is still open.
                Routines.ValidateMobileSheet(sheet.ID);
                return row.ID;
            }
        }

        /// <summary>
        /// Inserts one value row for a field, filled straight from the arguments. Name, required
        /// flag, order and value type are copied from the field definition looked up by its Guid.
        /// MobileSheetTabRowID is not set here.
        /// </summary>
        public static int CreateCustomFieldValue(Guid mobileSheetCustomFieldID, int mobileSheetID, bool? valueBool, DateTime? valueDate, DateTime? valueDate2, DateTime? valueDateTime, DateTime? valueDateTime2, decimal? valueDecimal, double? valueGeographyLat, double? valueGeographyLon, Guid? valueGuid, byte[] valueImage, int? valueInt, string valueText, string valueText2)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }

            var customField = GetMobileSheetCustomField(mobileSheetCustomFieldID);

            using (var conn = new SQLiteConnection(DBPath))
            {
                var customValue = new LTables.LMobileSheetCustomFieldValue()
                {
                    FieldName = customField.Name,
                    IMobileSheetCustomFieldID = mobileSheetCustomFieldID,
                    IsRequired = customField.IsRequired,
                    LMobileSheetID = mobileSheetID,
                    MobileSheetCustomFieldValueID = System.Guid.NewGuid(),
                    OrderSequence = customField.OrderSequence,
                    ValueBool = valueBool,
                    ValueDate = valueDate,
                    ValueDate2 = valueDate2,
                    ValueDateTime = valueDateTime,
                    ValueDateTime2 = valueDateTime2,
                    ValueDecimal = valueDecimal,
                    ValueGeographyLat = valueGeographyLat,
                    ValueGeographyLon = valueGeographyLon,
                    ValueGUID = valueGuid,
                    ValueImage = valueImage,
                    ValueInt = valueInt,
                    ValueText = valueText,
                    ValueText2 = valueText2,
                    ValueType = customField.ValueType,
                };

                conn.Insert(customValue);
                return customValue.ID;
            }
        }

        /// <summary>
        /// Removes a sheet and its dependent rows, children before parent. All lookups are done
        /// before the connection opens, and this method has no initialization check of its own.
        /// </summary>
        public static void DeleteMobileSheet(int mobileSheetID)
        {
            var customValues = GetMobileSheetCustomFieldValues(mobileSheetID);
            var tabRows = GetMobileSheetTabRows(mobileSheetID);
            using (var conn = new SQLiteConnection(DBPath))
            {
                foreach (var customValue in customValues)
                {
                    conn.Delete(customValue);
                }

                // Each tab row's values are deleted before the row itself, matched by the row's
                // own sheet ID and row Guid.
                foreach (var tabRow in tabRows)
                {
                    var tabCustomValues = GetMobileSheetTabRowCustomFieldValues(tabRow.LMobileSheetID, tabRow.MobileSheetTabRowID);
                    foreach (var customValue in tabCustomValues)
                    {
                        conn.Delete(customValue);
                    }
                    conn.Delete(tabRow);
                }

                // The sheet is fetched again by its local ID because Delete needs the mapped
                // object. A missing sheet gives null here.
                var sheet = GetMobileSheet(mobileSheetID);
                conn.Delete(sheet);
            }
        }

        /// <summary>
        /// Clears the Uploading flag on every sheet that has it set, writing each one back
        /// separately.
        /// </summary>
        public static void ResetUploadingSheets()
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }

            using (var conn = new SQLiteConnection(DBPath))
            {
                foreach (var item in conn.Table<LTables.LMobileSheet>().Where(o => o.Uploading))
                {
                    item.Uploading = false;
                    conn.Update(item);
                }
            }
        }

        public static void DeleteMobileRequests()
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }

            using (var conn = new SQLiteConnection(DBPath))
            {
                // Empties the whole mobile request table, whatever the acknowledgement state.
                conn.DeleteAll<IMobileRequest>();

            }
        }

        /// <summary>
        /// Looks the request up by its Guid, then deletes that object by its primary key.
        /// </summary>
        public static void DeleteMobileRequest(Guid mobileRequestID)
        {
            var request = GetMobileRequest(mobileRequestID);
            using (var conn = new SQLiteConnection(DBPath))
            {
                conn.Delete(request);
            }
        }

        /// <summary>
        /// Deletes a tab row's values and then the row. The sheet is then revalidated after the
        /// connection closes, so its Valid flag no longer counts the removed values.
        /// </summary>
        public static void DeleteTabRow(int mobileSheetID, Guid tabRowID)
        {
            var tabRow = GetMobileSheetTabRow(tabRowID);
            var customValues = GetMobileSheetTabRowCustomFieldValues(mobileSheetID, tabRowID);
            using (var conn = new SQLiteConnection(DBPath))
            {
                foreach (var customValue in customValues)
                {
                    conn.Delete(customValue);
                }

                conn.Delete(tabRow);
            }

            // Uses the sheet ID stored on the tab row, not the mobileSheetID argument.
            Routines.ValidateMobileSheet(tabRow.LMobileSheetID);
        }

        /// <summary>
        /// A sheet is valid when no value is both required and incomplete, so a sheet with no
        /// values is valid. For example, with three values where the second is required and
        /// incomplete, the loop stops at the second and the sheet becomes invalid. The result is
        /// saved on the sheet and returned.
        /// </summary>
        public static bool ValidateMobileSheet(int mobileSheetID)
        {
            var customValues = GetMobileSheetAllCustomFieldValues(mobileSheetID);

            //start with a true
            bool validSheet = true;
            foreach (var customValue in customValues)
            {
                if (customValue.IsRequired && !customValue.IsCompleted)
                {
                    //trip to false
                    validSheet = false;
                    break;
                }
            }

            var sheet = GetMobileSheet(mobileSheetID);
            sheet.Valid = validSheet;

            UpdateItem(sheet);
            return validSheet;
        }

        /// <summary>
        /// Applies the same required-and-incomplete rule to the values of one tab row only, then
        /// saves the result on that row's Valid flag and returns it.
        /// </summary>
        public static bool ValidateRow(int mobileSheetID, Guid mobileSheetTabRowID)
        {
            var customValues = GetMobileSheetTabRowCustomFieldValues(mobileSheetID, mobileSheetTabRowID);

            //start with a true
            bool validSheet = true;
            foreach (var customValue in customValues)
            {
                if (customValue.IsRequired && !customValue.IsCompleted)
                {
                    //trip to false
                    validSheet = false;
                    break;
                }
            }

            var tabRow = GetMobileSheetTabRow(mobileSheetTabRowID);
            tabRow.Valid = validSheet;

            UpdateItem(tabRow);
            return validSheet;
        }

        #region Mobile Methods

        /// <summary>
        /// Writes back any mapped object by its primary key, using the table mapping of its runtime
        /// type.
        /// </summary>
        public static void UpdateItem(object item)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }

            using (var conn = new SQLiteConnection(DBPath))
            {
                conn.Update(item);
            }
        }

        /// <summary>
        /// Finds a sheet by its local integer ID and returns null when there is no match.
        /// </summary>
        public static LTables.LMobileSheet GetMobileSheet(int ID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }

            using (var conn = new SQLiteConnection(DBPath))
            {
                var item = conn.Table<LTables.LMobileSheet>().FirstOrDefault(o => o.ID == ID);
                return item;
            }
        }

        /// <summary>
        /// Finds a sheet by its MobileSheetID Guid instead of the local ID, and returns null when
        /// there is no match.
        /// </summary>
        public static LTables.LMobileSheet GetMobileSheet(Guid MobileSheetID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }

            using (var conn = new SQLiteConnection(DBPath))
            {
                var item = conn.Table<LTables.LMobileSheet>().FirstOrDefault(o => o.MobileSheetID == MobileSheetID);
                return item;
            }
        }

        public static List<LTables.LMobileSheet> GetAccountMobileSheets(Guid IAccountID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }

            using (var conn = new SQLiteConnection(DBPath))
            {
                // Descending local ID puts the most recently inserted sheets first.
                var items = conn.Table<LTables.LMobileSheet>().Where(o => o.IAccountID == IAccountID).OrderByDescending(o => o.ID).ToList();

                return items;

            }
        }

        public static List<LTables.LMobileSheet> GetAccountTemplateMobileSheets(Guid IAccountID, Guid IMobileSheetTemplateID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }

            using (var conn = new SQLiteConnection(DBPath))
            {
                // Same ordering as above, narrowed to one account and one template.
                var items = conn.Table<LTables.LMobileSheet>().Where(o => o.IAccountID == IAccountID && o.IMobileSheetTemplateID == IMobileSheetTemplateID).OrderByDescending(o => o.ID).ToList();

                return items;

            }
        }

        public static List<IMobileRequestSchedule> GetMobileRequestSchedules(Guid IMobileRequestID)
        {
            if (!initialized)
            {
                initialized = InitializeDatabase();
            }

            List<IMobileRequestSchedule> items = new List<IMobileRequestSchedule>();
            using (var conn = new SQLiteConnection(DBPath))
            {
                // Schedules for one request, in ascending order of their start time.
                items = conn.Table<IMobileRequestSchedule>().Where(o => o.MobileRequestID == IMobileRequestID).OrderBy(o => o.DateTimeStart).ToList();

                return items;

            }


        }

        #endregion

    }
}
