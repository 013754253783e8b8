/*
 * Static helpers that call the remote INControlWCFClient service over an HTTPS binding and copy
 * what it returns into the local store through Database.Routines. Each method opens its own client
 * in a using block, so no connection or session is shared between calls. The sync methods take the
 * current user or subscriber ID from Database.Routines.SavedUser instead of from parameters. Every
 * method logs caught exceptions with SaveExceptionLog. AuthenticateUser, GetMobileSheetTemplates,
 * GetMobileRequests, GetAccounts and UpdateUser then rethrow, while the remaining methods swallow
 * the error and return false.
 */
using System;
using System.Linq;
using System.ServiceModel;
using INControl.Service.Models;
using TorvaVex.Database;
using TorvaVex.Database.LTables;
using ITables = TorvaVex.Database.ITables;

namespace TorvaVex.Proxy
{
    public static class Routines
    {
        /// <summary>
        /// Returns false at once for a blank username or pin. Otherwise it authenticates against
        /// the service, and on a positive UserID fetches the full user record and the subscriber
        /// logo and saves them locally together with the pin as typed. Service or save errors are
        /// logged and rethrown rather than turned into false.
        /// </summary>
        public static bool AuthenticateUser(string username, string pin)
        {
            var success = false;

            try
            {
                using (var client = new INControlWCFClient(Globals.CreateBasicHttpsBinding(), Globals.Endpoint))
                {
                    AuthResult authResult;
                    // The blank check runs after the client is constructed, so even rejected input
                    // creates and disposes a client; the early return still passes through the
                    // using block's dispose.
                    if (!String.IsNullOrWhiteSpace(username) && !String.IsNullOrWhiteSpace(pin))
                        authResult = client.AuthenticateUserPin(username, pin);
                    else
                        return false;

                    // A UserID of zero or below counts as a failed login, and nothing is written
                    // locally in that case.
                    if (authResult.UserID > 0)
                    {
                        // get user from subscriber
                        var user = client.GetUser(authResult.UserID);
                        // get subscriber logo
                        var logo = client.GetSubscriberLogo(user.SubscriberID);

                        // save user
                        Database.Routines.SaveUser(username, user.Name, pin, user.UserID, user.SubscriberID, user.SubscriberName, logo,
                                                   user.UsePublicDroidAccounts,
                                                   user.UseRequestToFetchAccount,
                                                   user.UpdateTemplatesInterval, user.UpdateAccountsInterval,
                                                   user.UpdateDroidAccountsInterval, user.UpdateRequestInterval);
                        
                        // The user counts as signed in only after the user record and logo are
                        // both fetched and SaveUser has finished.
                        success = true;
                    }
                    else
                        success = false;
                }
            }
            catch (Exception ex)
            {
                Database.Routines.SaveExceptionLog(ex);
                // A bare throw rethrows the original exception with its stack, after the failure
                // has been recorded locally.
                throw;
            }  

            return success;

        } // AuthenticateUser


        /// <summary>
        /// Downloads the mobile sheet templates assigned to the saved user and stores each template
        /// with its tabs, custom fields, field lookups and typed lookup lists. It returns the
        /// number of templates. Exceptions are logged and rethrown.
        /// </summary>
        public static int GetMobileSheetTemplates()
        {
            try
            {
                using (var client = new INControlWCFClient(Globals.CreateBasicHttpsBinding(), Globals.Endpoint))
                {
                    // The template date is stored before the service call, so it has already moved
                    // forward if the fetch or any later save throws.
                    var requestTime = DateTime.Now;

                    // update the date
                    Database.Routines.UpdateTemplateDate(requestTime);

                    var templates = client.GetMobileSheetTemplatesByUser(Database.Routines.SavedUser.UserID);
                    foreach (var t in templates)
                    {                        
                        // save template                        
                        Database.Routines.SaveMobileSheetTemplate(
                            t.MobileSheetTemplateID, 
                            t.Name,
                            t.LinkToDynamicObjectTemplateID,
                            t.TemplateVersion, t.NoLink);
                        // Tabs are saved right after their template, and before the custom fields
                        // that carry a MobileSheetTemplateTabID.
                        foreach (var tab in t.MobileSheetTemplateTabs)
                        {
                            Database.Routines.SaveMobileSheetTemplateTab(tab.MobileSheetTemplateID, tab.MobileSheetTemplateTabID, tab.Name);
                        }


                        // save custom fields
                        foreach (var field in t.MobileSheetCustomFields)
                        {
                            // listID stays null for fields without a typed lookup list; otherwise
                            // it carries that list's ID into the saved field.
                            Guid? listID = null;  
                            if (field.SubscriberTypedLookupList != null)
                                listID = field.SubscriberTypedLookupList.SubscriberTypedLookupListID;
                            
                            Database.Routines.SaveMobileSheetCustomField(field.MobileSheetCustomFieldID, field.MobileSheetTemplateID,
                                                                         field.MobileSheetTemplateTabID, listID, field.Name, field.Description,
                                                                         field.ValueType, field.IsRequired, field.FormControlID,
                                                                         field.OrderSequence, field.ValueMinimum, field.ValueMaximum);

                            foreach (var lk in field.MobileSheetCustomFieldLookups)
                            {
                                Database.Routines.SaveMobileSheetCustomFieldLookup(lk.MobileSheetCustomFieldID, lk.MobileSheetCustomFieldLookupID, lk.Name, lk.ListingPriority);
                            }

                            // The typed lookup list and its items are saved after the field that
                            // points to them. A list shared by several fields is saved once per
                            // field that references it.
                            if (field.SubscriberTypedLookupList != null)
                            {
                                Database.Routines.SaveSubscriberTypedLookupList(field.SubscriberTypedLookupList.SubscriberTypedLookupListID, field.SubscriberTypedLookupList.Name, field.SubscriberTypedLookupList.ValueType);
                                foreach (var item in field.SubscriberTypedLookupList.SubscriberTypedLookupListItems)
                                {
                                    Database.Routines.SaveSubscriberTypedLookupListItem(item.SubscriberTypedLookupListItemID, item.SubscriberTypedLookupListID, item.ValueText, item.ValueInt, item.ValueDecimal);
                                }
                            }
                        }
                    }

                    // This counts templates only, so three templates with ten fields each return
                    // 3.
                    return templates.Count();
                }
            }
            catch (Exception ex)
            {
                Database.Routines.SaveExceptionLog(ex);
                throw;
            }
        } // GetMobileSheetTemplates

        /// <summary>
        /// Downloads the mobile requests addressed to the saved user and stores each one with its
        /// schedules, returning the number of requests. Schedules come from a separate service call
        /// for each request, so N requests cost 1 + N round trips.
        /// </summary>
        public static int GetMobileRequests()
        {
            try
            {
                using (var client = new INControlWCFClient(Globals.CreateBasicHttpsBinding(), Globals.Endpoint))
                {
                    // As with templates, the request date is updated before the fetch and does not
                    // depend on it succeeding.
                    var requestTime = DateTime.Now;
                    
                    // update the date
                    Database.Routines.UpdateRequestDate(requestTime);

                    var recs = client.GetMobileRequestByToUser(Database.Routines.SavedUser.UserID);
                    foreach (var r in recs)
                    {
                        // save mobile request                        
                        Database.Routines.SaveMobileRequest(r.MobileRequestID, r.MobileSheetTemplateID, r.AccountID, null, r.ByUserName, r.DateCreated,
                                                            r.RequestAddress, r.RequestLocationLat, r.RequestLocationLon, r.RequestNote,  r.RequestPriority);

                        // get schedules
                        var scheds = client.GetMobileRequestSchedules(r.MobileRequestID);
                        // Each schedule is saved with its own MobileRequestID, after the request
                        // itself has been saved.
                        foreach (var s in scheds)
                            Database.Routines.SaveMobileRequestSchedule(s.MobileRequestScheduleID, 
                                                       s.MobileRequestID, s.CompoundSheetScheduleID,
                                                       s.DateTimeStart, s.DateTimeEnd, s.Duration, s.ScheduleTitle, s.ScheduleNote,
                                                       s.ScheduleTypeName, s.LocationAddress, s.RequestScheduleLocationLat, s.RequestScheduleLocationLon);
                    }

                    // The count covers requests only, not their schedules.
                    return recs.Count();
                }
            }
            catch (Exception ex)
            {
                Database.Routines.SaveExceptionLog(ex);
                throw;
            }
        } // GetMobileRequests

        /// <summary>
        /// Picks one of four service calls from two inputs. publicDroidAccounts chooses
        /// subscriber-wide public accounts or per-user accounts, and a non-null lastRequestDateTime
        /// asks only for accounts newer than that time. Example: publicDroidAccounts false with a
        /// date set calls GetNewAccountsByUser. Every branch saves each account with SaveAccount
        /// and counts them.
        /// </summary>
        public static int GetAccounts(DateTime? lastRequestDateTime, bool publicDroidAccounts)
        {
            // count is assigned in every branch; the catch always rethrows, so the return is
            // reached only after one branch has run.
            int count;
            try
            {
                using (var client = new INControlWCFClient(Globals.CreateBasicHttpsBinding(), Globals.Endpoint))
                {
                    // requestTime is captured before the fetch, but it is stored only after every
                    // account is saved. A failed fetch or save therefore leaves the previous
                    // account date in place.
                    var requestTime = DateTime.Now;

                    // account access provider object
                    if (publicDroidAccounts)
                    {
                        // use public droid accounts
                        if (lastRequestDateTime != null)
                        {
                            // Get Latest --------------------------------------------------
                            var accounts = client.GetLatestPublicDroidAccounts(Database.Routines.SavedUser.SubscriberID, (DateTime)lastRequestDateTime);
                            foreach (var a in accounts)
                            {
                                // save the account
                                Database.Routines.SaveAccount(a.AccountID, a.Name, a.Code);
                            }
                            count = accounts.Count();
                        }
                        else
                        {
                            // Get Accounts ------------------------------------------------
                            var accounts = client.GetPublicDroidAccounts(Database.Routines.SavedUser.SubscriberID);
                            foreach (var a in accounts)
                            {
                                // save the account
                                Database.Routines.SaveAccount(a.AccountID, a.Name, a.Code);
                            }
                            count = accounts.Count();
                        }
                    }
                    else
                    {
                        // use per user accounts
                        if (lastRequestDateTime != null)
                        {
                            // Get Latest ----------------------------------
                            var accounts = client.GetNewAccountsByUser(Database.Routines.SavedUser.UserID, (DateTime)lastRequestDateTime);
                            foreach (var a in accounts)
                            {
                                // save the account
                                Database.Routines.SaveAccount(a.AccountID, a.Name, a.Code);
                            }
                            count = accounts.Count();
                        }
                        else
                        {
                            // Get All -------------------------------------
                            var accounts = client.GetAccountsByUser(Database.Routines.SavedUser.UserID);
                            foreach (var a in accounts)
                            {
                                // save the account
                                Database.Routines.SaveAccount(a.AccountID, a.Name, a.Code);
                            }
                            count = accounts.Count();
                        }                        
                    }                    

                    // update the date
                    Database.Routines.UpdateAccountDate(requestTime);
                }
            }
            catch (Exception ex)
            {
                Database.Routines.SaveExceptionLog(ex);
                throw;
            }
            return count;
        } // GetAccounts


        /// <summary>
        /// Fetches one account by ID and saves it locally. It returns false when the service
        /// returns null or when anything throws; errors are logged, not rethrown.
        /// </summary>
        public static bool GetAccount(Guid accountID)
        {
            try
            {
                using (var client = new INControlWCFClient(Globals.CreateBasicHttpsBinding(), Globals.Endpoint))
                {
                    var a = client.GetAccount(accountID);
                    if (a != null)
                    {
                        // save the account
                        Database.Routines.SaveAccount(a.AccountID, a.Name, a.Code);
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                Database.Routines.SaveExceptionLog(ex);
                return false;
            }
        }


        /// <summary>
        /// Tells the service that a request was acknowledged. The same timestamp is stored locally
        /// only when the service reports success. Errors are logged and give false.
        /// </summary>
        public static bool MobileRequestAcknowledge(ITables.IMobileRequest mobileRequest)
        {
            try
            {
                var success = false;
                // One DateTime.Now value is used for both the service call and the local
                // Acknowledged field, so the two copies agree.
                var dateTime = DateTime.Now;

                using (var client = new INControlWCFClient(Globals.CreateBasicHttpsBinding(), Globals.Endpoint))
                {
                   success = client.MobileRequestAcknowledged(mobileRequest.IMobileRequestID, dateTime);
                }

                // The client is already disposed at this point; the local update happens only
                // after a confirmed server success.
                if (success)
                {
                    mobileRequest.Acknowledged = dateTime;
                    Database.Routines.UpdateItem(mobileRequest);
                }

                return success;

            }
            catch (Exception ex)
            {
                Database.Routines.SaveExceptionLog(ex);
                return false;
            }
        } // MobileRequestAcknowledge

        /// <summary>
        /// Rejects a request on the service with the fixed reason text "n/a". The local copy is
        /// deleted only when the service reports success, so a failed call leaves it stored. Errors
        /// are logged and give false.
        /// </summary>
        public static bool MobileRequestReject(ITables.IMobileRequest mobileRequest)
        {
            try
            {
                var success = false;
                var dateTime = DateTime.Now;

                using (var client = new INControlWCFClient(Globals.CreateBasicHttpsBinding(), Globals.Endpoint))
                {
                    success = client.MobileRequestRejected(mobileRequest.IMobileRequestID, dateTime, "n/a");
                }

                if (success)
                {
                    Database.Routines.DeleteMobileRequest(mobileRequest.IMobileRequestID);
                }

                return success;

            }
            catch (Exception ex)
            {
                Database.Routines.SaveExceptionLog(ex);
                return false;
            }
        } // MobileRequestReject



        /// <summary>
        /// Uploads a locally stored sheet: first the sheet record, then its tab rows, then its
        /// custom field values. It then fetches the serial number the service assigns. An invalid
        /// sheet returns false without contacting the service. Any exception outside the inner
        /// loops is logged and returns false.
        /// </summary>
        public static bool UploadMobileSheet(LMobileSheet mobileSheet)
        {
            try
            {
                var success = false;
                if (mobileSheet.Valid)
                {
                    // Tab rows and field values are read from the local store before the client
                    // opens, using the sheet's local ID rather than MobileSheetID.
                    var mobileSheetTabRows = Database.Routines.GetMobileSheetTabRows(mobileSheet.ID);
                    var mobileSheetCustomFieldValues = Database.Routines.GetMobileSheetAllCustomFieldValues(mobileSheet.ID);

                    using (var client = new INControlWCFClient(Globals.CreateBasicHttpsBinding(), Globals.Endpoint))
                    {
                        // The service's result for the sheet record seeds success. The loops below
                        // can only clear it, so a false here stays false even when every row and
                        // value uploads.
                        success = client.UploadMobileSheet(Globals.GetVersionInfo(),
                            Database.Routines.SavedUser.UserID,
                            mobileSheet.MobileSheetID,
                            mobileSheet.IMobileSheetTemplateID,
                            mobileSheet.CreatedDateTime,
                            mobileSheet.IAccountID,
                            mobileSheet.MobileRequestID); 
                             

                        // Rows go up before values, because each value carries the
                        // MobileSheetTabRowID of the row it belongs to.
                        foreach (var tr in mobileSheetTabRows)
                        {
                            try
                            {
                                client.UploadMobileSheetTabRow(tr.MobileSheetTabRowID,
                                                               tr.MobileSheetTemplateTabID, tr.MobileSheetID,
                                                               tr.RowNumber);
                            }
                            catch (Exception ex)
                            {
                                Database.Routines.SaveExceptionLog(ex);
                                // A failed row is logged and marks the whole upload as failed, but
                                // the loop continues so the remaining rows are still sent.
                                success = false;
                            }
                        }

                        foreach (var fv in mobileSheetCustomFieldValues)
                        {
                            // Values of type "Heading" are never uploaded; every other value type
                            // is.
                            if (fv.ValueType != "Heading")
                                try
                                {
                                    client.UploadMobileSheetCustomFieldValue(mobileSheet.MobileSheetID,
                                                                             fv.IMobileSheetCustomFieldID,
                                                                             fv.MobileSheetCustomFieldValueID,
                                                                             fv.MobileSheetTabRowID, fv.ValueBool,
                                                                             fv.ValueDate, fv.ValueDate2,
                                                                             fv.ValueDateTime,
                                                                             fv.ValueDateTime2, fv.ValueDecimal,
                                                                             fv.ValueGeographyLat, fv.ValueGeographyLon,
                                                                             fv.ValueGUID,
                                                                             fv.ValueImage, fv.ValueInt, fv.ValueText,
                                                                             fv.ValueText2);
                                }
                                catch (Exception ex)
                                {
                                    Database.Routines.SaveExceptionLog(ex);
                                    // As with rows, one failed value clears success without
                                    // stopping the remaining values.
                                    success = false;
                                }
                        }

                        // The serial number is requested and set on the object even after a failed
                        // upload. It is written to the local store only in the success branch
                        // below.
                        mobileSheet.SerialNumber = client.GetMobileSheetSerial(mobileSheet.MobileSheetID);
                    }


                    // Only a fully successful upload stamps UploadedDateTime, clears Uploading and
                    // saves the sheet. After a partial failure the local record keeps its previous
                    // upload state.
                    if (success)
                    {
                        mobileSheet.UploadedDateTime = DateTime.Now;
                        mobileSheet.Uploading = false;
                        Database.Routines.UpdateItem(mobileSheet);
                    }
                }

                return success;

            }
            catch (Exception ex)
            {
                Database.Routines.SaveExceptionLog(ex);
                return false;
            }
        } // UploadMobileSheet

        /// <summary>
        /// Refreshes the saved user's name and sync settings from the service; pin, subscriber and
        /// logo are not touched. It returns false when the service returns no user. Exceptions are
        /// logged and rethrown.
        /// </summary>
        public static bool UpdateUser()
        {
            try
            {
                using (var client = new INControlWCFClient(Globals.CreateBasicHttpsBinding(), Globals.Endpoint))
                {
                    var user = client.GetUser(Database.Routines.SavedUser.UserID);
                    if (user != null)
                    {
                        // save user
                        Database.Routines.UpdateUser(user.Name, user.UsePublicDroidAccounts, user.UseRequestToFetchAccount,
                                                    user.UpdateTemplatesInterval, 
                                                    user.UpdateAccountsInterval, user.UpdateDroidAccountsInterval,
                                                    user.UpdateRequestInterval);
                        return true;
                    }

                    return false;
                }
            }
            catch (Exception ex)
            {
                Database.Routines.SaveExceptionLog(ex);
                throw;
            }
        }
    }
}
