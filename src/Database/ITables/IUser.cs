/*
 * Row of the IUser table: the signed-in user's identity, subscriber details and logo, and feature
 * flags. It also holds one last-download timestamp for templates, accounts, requests and users,
 * and integer intervals for refreshing each kind of data.
 */
using System;

using SQLite;


namespace TorvaVex.Database.ITables
{
    [Table("IUser")]
    public class IUser
    {
        [PrimaryKey, AutoIncrement, Column("ID")]
        public int ID { get; set; }

        public int UserID { get; set; }

        public int SubscriberID { get; set; }

        [MaxLength(50)]
        public string SubscriberName { get; set; }

        [MaxLength(50)]
        public string Username { get; set; }

        [MaxLength(50)]
        public string Name { get; set; }

        [MaxLength(100)]
        public string Pin { get; set; }

        public DateTime LastTemplateDownload { get; set; }

        public DateTime LastAccountDownload { get; set; }

        public DateTime LastRequestDownload { get; set; }

        public DateTime LastUserDownload { get; set; }

        /// <summary>
        /// Raw image bytes, stored as a blob column.
        /// </summary>
        public byte[] SubscriberLogo { get; set; }

        public bool UsePublicDroidAccounts { get; set; }

        public bool UseRequestToFetchAccount { get; set; }

        public int UpdateTemplatesInterval { get; set; }

        public int UpdateAccountsInterval { get; set; }

        public int UpdateDroidAccountsInterval { get; set; }

        public int UpdateRequestInterval { get; set; }
    }
}
