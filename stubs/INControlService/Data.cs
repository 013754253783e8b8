// Stands in for the INControl service's database: what the service is started with, and what it keeps.
using System;
using System.Collections.Generic;
using INControl.Service.Models;

namespace INControlService
{
    public class Data
    {
        public List<Subscriber> Subscribers { get; set; } = new List<Subscriber>();
        public List<User> Users { get; set; } = new List<User>();
        public List<Account> Accounts { get; set; } = new List<Account>();
        public List<Template> Templates { get; set; } = new List<Template>();
        public List<Request> Requests { get; set; } = new List<Request>();
        public List<UploadedSheet> Sheets { get; set; } = new List<UploadedSheet>();
    }

    public class Subscriber
    {
        public int SubscriberID { get; set; }
        public string Name { get; set; }
        public string Logo { get; set; }   // base64
    }

    public class User
    {
        public int UserID { get; set; }
        public int SubscriberID { get; set; }
        public string Username { get; set; }
        public string Pin { get; set; }
        public string Name { get; set; }
        public bool UsePublicDroidAccounts { get; set; }
        public bool UseRequestToFetchAccount { get; set; }
        public int UpdateTemplatesInterval { get; set; }
        public int UpdateAccountsInterval { get; set; }
        public int UpdateDroidAccountsInterval { get; set; }
        public int UpdateRequestInterval { get; set; }
    }

    public class Account
    {
        public Guid AccountID { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public int SubscriberID { get; set; }
        public List<int> UserIDs { get; set; } = new List<int>();
        public bool PublicDroid { get; set; }
        public DateTime Changed { get; set; }   // added or last changed
    }

    public class Template
    {
        public List<int> UserIDs { get; set; } = new List<int>();
        public WCFMobileSheetTemplate Sheet { get; set; }
    }

    public class Request
    {
        public string State { get; set; } = "Open";   // Open, Acknowledged, Rejected
        public DateTime? AsOf { get; set; }
        public string Note { get; set; }
        public WCFMobileRequest Sent { get; set; }
        public List<WCFMobileRequestSchedule> Schedules { get; set; } = new List<WCFMobileRequestSchedule>();
    }

    public class UploadedSheet
    {
        public string SerialNumber { get; set; }
        public string TorvaVexVersion { get; set; }
        public int UserID { get; set; }
        public Guid MobileSheetID { get; set; }
        public Guid MobileSheetTemplateID { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public Guid? AccountID { get; set; }
        public Guid? MobileRequestID { get; set; }
        public List<UploadedRow> Rows { get; set; } = new List<UploadedRow>();
        public List<UploadedValue> Values { get; set; } = new List<UploadedValue>();
    }

    public class UploadedRow
    {
        public Guid MobileSheetTabRowID { get; set; }
        public Guid MobileSheetTemplateTabID { get; set; }
        public byte RowNumber { get; set; }
    }

    public class UploadedValue
    {
        public Guid MobileSheetCustomFieldID { get; set; }
        public Guid MobileSheetCustomFieldValueID { get; set; }
        public Guid MobileSheetTabRowID { get; set; }
        public bool? ValueBool { get; set; }
        public DateTime? ValueDate { get; set; }
        public DateTime? ValueDate2 { get; set; }
        public DateTime? ValueDateTime { get; set; }
        public DateTime? ValueDateTime2 { get; set; }
        public decimal? ValueDecimal { get; set; }
        public double? ValueGeoLat { get; set; }
        public double? ValueGeoLon { get; set; }
        public Guid? ValueGuid { get; set; }
        public byte[] ValueImage { get; set; }
        public int? ValueInt { get; set; }
        public string ValueText { get; set; }
        public string ValueText2 { get; set; }
    }
}
