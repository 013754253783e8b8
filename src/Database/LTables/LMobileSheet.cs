/*
 * Row of the LMobileSheet table: a sheet filled in locally from a template, optionally tied to an
 * account and a request. Its upload time, validity and serial number drive the unstored display
 * properties.
 */
using System;

using SQLite;


namespace TorvaVex.Database.LTables
{
    [Table("LMobileSheet")]
    public class LMobileSheet
    {
        [PrimaryKey, AutoIncrement, Column("ID")]
        public int ID { get; set; }

        public Guid? IAccountID { get; set; }
        public Guid MobileSheetID { get; set; }
        public Guid? MobileRequestID { get; set; }
        public string AccountName { get; set; }
        public Guid IMobileSheetTemplateID { get; set; }

        public DateTime CreatedDateTime { get; set; }
        public DateTime? UploadedDateTime { get; set; }
        public bool Valid { get; set; }
        public bool Uploading { get; set; }
        public string SerialNumber { get; set; }

        [Ignore]
        public string Status
        {
            get
            {
                // Upload wins over validity: an uploaded sheet shows "Uploaded: " plus its time
                // even if Valid is false. An unuploaded sheet shows "Ready" or "Incomplete".
                if (UploadedDateTime != null)
                {
                    return "Uploaded: " + UploadedDateTime.Value.ToString("dd MMM yyyy HH:mm");
                }
                else if (Valid == true)
                {
                    return "Ready";
                }
                else
                {
                    return "Incomplete";
                }
            }
        }

        [Ignore]
        public bool Uploaded
        {
            get
            {
                // True exactly when UploadedDateTime has a value, the same test Status uses.
                return UploadedDateTime == null ? false : true;
            }
        }

        [Ignore]
        public string DisplayName
        {
            get
            {
                // Falls back to the local ID padded to five digits, so ID 42 shows "00042". IDs
                // above 99999 print in full.
                if (!string.IsNullOrWhiteSpace(SerialNumber))
                {
                    return SerialNumber;
                }
                else
                {
                    return ID.ToString("00000");
                }
            }
        }
    }
}
