/*
 * Row of the IMobileRequest table: a request for a sheet template against an account. It stores
 * the names of the account, template and user alongside their Guids, plus the request's location,
 * note, creation time, optional acknowledgement time and a priority byte.
 */
using System;

using SQLite;


namespace TorvaVex.Database.ITables
{
    [Table("IMobileRequest")]
    public class IMobileRequest
    {
        [PrimaryKey, AutoIncrement, Column("ID")]
        public int ID { get; set; }

        public Guid IMobileRequestID { get; set; }
        public Guid MobileSheetTemplateID { get; set; }
        public Guid AccountID { get; set; }

        public string AccountName { get; set; }
        public string MobileSheetTemplateName { get; set; }
        public string ByUserName { get; set; }

        public DateTime DateCreated { get; set; }
        /// <summary>
        /// Null until the request has been acknowledged.
        /// </summary>
        public DateTime? Acknowledged { get; set; }

        public string RequestAddress { get; set; }
        public double RequestLocationLat { get; set; }
        public double RequestLocationLon { get; set; }

        public string RequestNote { get; set; }
        public byte RequestPriority { get; set; }

        [Ignore]
        public string RequestPriorityString
        {
            get
            {
                // 0 maps to "Low" and 1 to "Normal"; every other value from 2 to 255 falls through
                // to "High".
                if (RequestPriority == 0)
                {
                    return "Low";
                }
                else if (RequestPriority == 1)
                {
                    return "Normal";
                }
                else
                {
                    return "High";
                }
            }
        }
    }
}
