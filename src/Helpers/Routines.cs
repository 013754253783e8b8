/*
 * Converts between comma-separated strings and lists of ints or Guids, and checks connectivity by
 * running a single ping. Each parse method is the inverse of its matching format method. Every
 * method reports failure by returning null (or false) rather than throwing.
 */
using Android.Content;
using Android.Net;
using System;
using System.Collections.Generic;

namespace TorvaVex.Helpers
{
    public static class Routines
    {
        public static List<int> GetIntListFromStringIntArray(string stringArray)
        {
            try
            {
                // A null input, an empty string or any bad element such as "1,2,x" makes the whole
                // call return null, never a partial or empty list.
                string[] stringArrayValues = stringArray.Split(",".ToCharArray());
                List<int> list = new List<int>();
                for(int i = 0; i < stringArrayValues.Length; i++)
                {
                    list.Add(int.Parse(stringArrayValues[i]));
                }
                return list;
            }
            catch(Exception ex)
            {
                return null;
            }
        }

        public static string GetStringFromIntList(List<int>intList)
        {
            try
            {
                if (intList == null || intList.Count == 0)
                    return null;

                string intValuesStringArray = "";
                // The comma is appended only before elements other than the last, so [3, 7]
                // becomes "3,7" with no trailing separator.
                for(int i = 0; i < intList.Count; i++)
                {
                    intValuesStringArray += intList[i].ToString();
                    if (i < intList.Count - 1)
                        intValuesStringArray += ",";
                }
                return intValuesStringArray;
            }
            catch(Exception ex)
            {
                return null;
            }
        }

        public static List<Guid> GetGuidListFromStringGuidArray(string stringArray)
        {
            try
            {
                // Guid.Parse rejects any malformed element, so one bad entry turns the whole
                // result into null.
                string[] stringArrayValues = stringArray.Split(",".ToCharArray());
                List<Guid> list = new List<Guid>();
                for (int i = 0; i < stringArrayValues.Length; i++)
                {
                    list.Add(Guid.Parse(stringArrayValues[i]));
                }
                return list;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public static string GetStringFromGuidList(List<Guid>guidList)
        {
            try
            {
                if (guidList == null || guidList.Count == 0)
                    return null;

                string guidValuesStringArray = "";
                for (int i = 0; i < guidList.Count; i++)
                {
                    // Guid.ToString() uses the hyphenated format, which Guid.Parse reads back, so
                    // the output round-trips through GetGuidListFromStringGuidArray.
                    guidValuesStringArray += guidList[i].ToString();
                    if (i < guidList.Count - 1)
                        guidValuesStringArray += ",";
                }
                return guidValuesStringArray;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public static bool IsOnline()
        {
            Java.Lang.Runtime runtime = Java.Lang.Runtime.GetRuntime();
            try
            {
                // Sends one echo to Globals.PingAddress, and WaitFor blocks the calling thread
                // until ping exits. An exit code of 0 means a reply arrived.
                Java.Lang.Process ipProcess = runtime.Exec("/system/bin/ping -c 1 " + Globals.PingAddress);
                int exitValue = ipProcess.WaitFor();
                ipProcess.Destroy();
                return (exitValue == 0);
            }
            catch (Exception)
            {
                // Any failure to start or wait on the process is treated as offline.
                return false;
            }
        }    
    }
}
