// Stands in for the INControl service: answers the SOAP 1.1 calls of TorvaVex's generated client
// (http://tempuri.org/, the data contracts through DataContractSerializer) from its data file, keeps what
// it is sent, and writes its whole state to a file after each change.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using INControl.Service.Models;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace INControlService
{
    public sealed class Service
    {
        private const string Tempuri = "http://tempuri.org/";
        private static readonly XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly JsonSerializerOptions json = new JsonSerializerOptions { PropertyNameCaseInsensitive = true, WriteIndented = true };

        private readonly string stateFile;
        private readonly object gate = new object();

        public Data Data { get; }

        public Service(string dataFile, string stateFile)
        {
            Data = JsonSerializer.Deserialize<Data>(File.ReadAllText(dataFile), json);
            this.stateFile = stateFile;
            // children carry their parents' ids, so the data file need not repeat them
            foreach (WCFMobileSheetTemplate t in Data.Templates.Select(o => o.Sheet))
            {
                t.MobileSheetTemplateTabs ??= new WCFMobileSheetTemplateTab[0];
                t.MobileSheetCustomFields ??= new WCFMobileSheetCustomField[0];
                foreach (WCFMobileSheetTemplateTab tab in t.MobileSheetTemplateTabs)
                    tab.MobileSheetTemplateID = t.MobileSheetTemplateID;
                foreach (WCFMobileSheetCustomField f in t.MobileSheetCustomFields)
                {
                    f.MobileSheetTemplateID = t.MobileSheetTemplateID;
                    f.MobileSheetCustomFieldLookups ??= new WCFMobileSheetCustomFieldLookup[0];
                    foreach (WCFMobileSheetCustomFieldLookup l in f.MobileSheetCustomFieldLookups)
                        l.MobileSheetCustomFieldID = f.MobileSheetCustomFieldID;
                    if (f.SubscriberTypedLookupList is WCFSubscriberTypedLookupList list)
                        foreach (WCFSubscriberTypedLookupListItem item in list.SubscriberTypedLookupListItems ??= new WCFSubscriberTypedLookupListItem[0])
                            item.SubscriberTypedLookupListID = list.SubscriberTypedLookupListID;
                }
            }
            foreach (Request r in Data.Requests)
                foreach (WCFMobileRequestSchedule s in r.Schedules)
                    s.MobileRequestID = r.Sent.MobileRequestID;
        }

        // Serves handle on url (https://127.0.0.1:port; port 0 takes a free one) with the certificate in certsDir.
        public static (WebApplication App, string Url) Start(RequestDelegate handle, string url, string certsDir)
        {
            var uri = new Uri(url);
            X509Certificate2 certificate = X509Certificate2.CreateFromPemFile(Path.Combine(certsDir, "service.crt"), Path.Combine(certsDir, "service.key"));
            WebApplicationBuilder builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Parse(uri.Host), uri.Port, o => o.UseHttps(certificate)));
            WebApplication app = builder.Build();
            app.MapPost("/{**path}", handle);
            app.Start();
            string bound = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
            return (app, bound.Replace("127.0.0.1", "localhost") + uri.AbsolutePath);
        }

        public async Task Handle(HttpContext context)
        {
            XDocument request = await XDocument.LoadAsync(context.Request.Body, LoadOptions.None, context.RequestAborted);
            // The operation is chosen by the local name of the first element in the SOAP body, and
            // the SOAPAction header is not read, whereas a WCF service chooses the operation by
            // that action.
            XElement call = request.Root.Element(soap + "Body").Elements().First();
            string name = call.Name.LocalName;
            MethodInfo contract = typeof(IINControlWCF).GetMethod(name);
            MethodInfo operation = GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);

            var body = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(body, new XmlWriterSettings { Encoding = new System.Text.UTF8Encoding(false) }))
            {
                writer.WriteStartElement("s", "Envelope", soap.NamespaceName);
                writer.WriteStartElement("s", "Body", soap.NamespaceName);
                if (contract == null || operation == null)
                {
                    context.Response.StatusCode = 500;
                    writer.WriteStartElement("s", "Fault", soap.NamespaceName);
                    writer.WriteElementString("faultcode", "s:Client");
                    writer.WriteElementString("faultstring", "The service does not offer " + name);
                    writer.WriteEndElement();
                }
                else
                {
                    object[] args = contract.GetParameters().Select(p => Read(call.Element(XName.Get(p.Name, Tempuri)), p.Name, p.ParameterType)).ToArray();
                    object result;
                    lock (gate)
                        result = operation.Invoke(this, args);
                    writer.WriteStartElement(name + "Response", Tempuri);
                    new DataContractSerializer(contract.ReturnType, name + "Result", Tempuri).WriteObject(writer, result);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            context.Response.ContentType = "text/xml; charset=utf-8";
            await context.Response.Body.WriteAsync(body.ToArray());
        }

        private static object Read(XElement element, string name, Type type)
        {
            if (element == null)
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            return new DataContractSerializer(type, name, Tempuri).ReadObject(element.CreateReader());
        }

        private void Save()
        {
            if (stateFile != null)
                File.WriteAllText(stateFile, JsonSerializer.Serialize(Data, json));
        }

        // ---- the operations TorvaVex calls ----

        public AuthResult AuthenticateUserPin(string username, string pin)
        {
            User user = Data.Users.FirstOrDefault(u => string.Equals(u.Username, username, StringComparison.OrdinalIgnoreCase) && u.Pin == pin);
            return new AuthResult { UserID = user?.UserID ?? 0 };
        }

        public WCFUser GetUser(int userID)
        {
            User u = Data.Users.FirstOrDefault(o => o.UserID == userID);
            if (u == null)
                return null;
            return new WCFUser
            {
                UserID = u.UserID,
                Name = u.Name,
                SubscriberID = u.SubscriberID,
                SubscriberName = Data.Subscribers.FirstOrDefault(s => s.SubscriberID == u.SubscriberID)?.Name,
                UsePublicDroidAccounts = u.UsePublicDroidAccounts,
                UseRequestToFetchAccount = u.UseRequestToFetchAccount,
                UpdateTemplatesInterval = u.UpdateTemplatesInterval,
                UpdateAccountsInterval = u.UpdateAccountsInterval,
                UpdateDroidAccountsInterval = u.UpdateDroidAccountsInterval,
                UpdateRequestInterval = u.UpdateRequestInterval,
            };
        }

        public byte[] GetSubscriberLogo(int subscriberID)
        {
            string logo = Data.Subscribers.FirstOrDefault(s => s.SubscriberID == subscriberID)?.Logo;
            return logo == null ? null : Convert.FromBase64String(logo);
        }

        public WCFMobileSheetTemplate[] GetMobileSheetTemplatesByUser(int userID) =>
            Data.Templates.Where(t => t.UserIDs.Contains(userID)).Select(t => t.Sheet).ToArray();

        public WCFMobileRequest[] GetMobileRequestByToUser(int toUserID) =>
            Data.Requests.Where(r => r.Sent.ToUserID == toUserID && r.State == "Open").Select(r => r.Sent).ToArray();

        public WCFMobileRequestSchedule[] GetMobileRequestSchedules(Guid mobileRequestID) =>
            Data.Requests.Where(r => r.Sent.MobileRequestID == mobileRequestID).SelectMany(r => r.Schedules).ToArray();

        public WCFAccount[] GetAccountsByUser(int userID) => Accounts(a => a.UserIDs.Contains(userID));

        public WCFAccount[] GetNewAccountsByUser(int userID, DateTime lastRequest) => Accounts(a => a.UserIDs.Contains(userID) && a.Changed > lastRequest);

        public WCFAccount[] GetPublicDroidAccounts(int subscriberID) => Accounts(a => a.SubscriberID == subscriberID && a.PublicDroid);

        public WCFAccount[] GetLatestPublicDroidAccounts(int subscriberID, DateTime lastRequest) => Accounts(a => a.SubscriberID == subscriberID && a.PublicDroid && a.Changed > lastRequest);

        public WCFAccount GetAccount(Guid accountID) => Accounts(a => a.AccountID == accountID).FirstOrDefault();

        private WCFAccount[] Accounts(Func<Account, bool> match) =>
            Data.Accounts.Where(match).Select(a => new WCFAccount { AccountID = a.AccountID, Name = a.Name, Code = a.Code }).ToArray();

        public bool MobileRequestAcknowledged(Guid mobileRequestID, DateTime asOfDate) => Answer(mobileRequestID, "Acknowledged", asOfDate, null);

        public bool MobileRequestRejected(Guid mobileRequestID, DateTime asOfDate, string note) => Answer(mobileRequestID, "Rejected", asOfDate, note);

        private bool Answer(Guid mobileRequestID, string state, DateTime asOf, string note)
        {
            Request request = Data.Requests.FirstOrDefault(r => r.Sent.MobileRequestID == mobileRequestID);
            if (request == null)
                return false;
            request.State = state;
            request.AsOf = asOf;
            request.Note = note;
            Save();
            return true;
        }

        public bool UploadMobileSheet(string torvaVexVersion, int userID, Guid mobileSheetID, Guid mobileSheetTemplateID, DateTime createdDateTime, Guid? accountID, Guid? mobileRequestID)
        {
            Data.Sheets.RemoveAll(s => s.MobileSheetID == mobileSheetID);
            Data.Sheets.Add(new UploadedSheet
            {
                SerialNumber = "MS" + (Data.Sheets.Count + 1).ToString("00000"),
                TorvaVexVersion = torvaVexVersion,
                UserID = userID,
                MobileSheetID = mobileSheetID,
                MobileSheetTemplateID = mobileSheetTemplateID,
                CreatedDateTime = createdDateTime,
                AccountID = accountID,
                MobileRequestID = mobileRequestID,
            });
            Save();
            return true;
        }

        public bool UploadMobileSheetTabRow(Guid mobileSheetTabRowID, Guid mobileSheetTemplateTabID, Guid mobileSheetID, byte rowNumber)
        {
            UploadedSheet sheet = Data.Sheets.FirstOrDefault(s => s.MobileSheetID == mobileSheetID);
            if (sheet == null)
                return false;
            sheet.Rows.Add(new UploadedRow { MobileSheetTabRowID = mobileSheetTabRowID, MobileSheetTemplateTabID = mobileSheetTemplateTabID, RowNumber = rowNumber });
            Save();
            return true;
        }

        public bool UploadMobileSheetCustomFieldValue(Guid mobileSheetID, Guid mobileSheetCustomFieldID, Guid mobileSheetCustomFieldValueID, Guid mobileSheetTabRowID,
            bool? valueBool, DateTime? valueDate, DateTime? valueDate2, DateTime? valueDateTime, DateTime? valueDateTime2, decimal? valueDecimal,
            double? valueGeoLat, double? valueGeoLon, Guid? valueGuid, byte[] valueImage, int? valueInt, string valueText, string valueText2)
        {
            UploadedSheet sheet = Data.Sheets.FirstOrDefault(s => s.MobileSheetID == mobileSheetID);
            if (sheet == null)
                return false;
            sheet.Values.Add(new UploadedValue
            {
                MobileSheetCustomFieldID = mobileSheetCustomFieldID,
                MobileSheetCustomFieldValueID = mobileSheetCustomFieldValueID,
                MobileSheetTabRowID = mobileSheetTabRowID,
                ValueBool = valueBool,
                ValueDate = valueDate,
                ValueDate2 = valueDate2,
                ValueDateTime = valueDateTime,
                ValueDateTime2 = valueDateTime2,
                ValueDecimal = valueDecimal,
                ValueGeoLat = valueGeoLat,
                ValueGeoLon = valueGeoLon,
                ValueGuid = valueGuid,
                ValueImage = valueImage,
                ValueInt = valueInt,
                ValueText = valueText,
                ValueText2 = valueText2,
            });
            Save();
            return true;
        }

        public string GetMobileSheetSerial(Guid mobileSheetID) => Data.Sheets.FirstOrDefault(s => s.MobileSheetID == mobileSheetID)?.SerialNumber;
    }
}
