#pragma warning disable 1591

namespace INControl.Service.Models {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WCFAccount", Namespace="http://schemas.datacontract.org/2004/07/INControl.Service.Models")]
    public class WCFAccount : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private INControl.Service.Models.WCFAccountGroup AccountGroupField;
        
        private System.Guid AccountIDField;
        
        private string CodeField;
        
        private string NameField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public INControl.Service.Models.WCFAccountGroup AccountGroup {
            get {
                return this.AccountGroupField;
            }
            set {
                this.AccountGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AccountID {
            get {
                return this.AccountIDField;
            }
            set {
                this.AccountIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Code {
            get {
                return this.CodeField;
            }
            set {
                this.CodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WCFAccountFolder", Namespace="http://schemas.datacontract.org/2004/07/INControl.Service.Models")]
    public class WCFAccountFolder : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Guid AccountFolderIDField;
        
        private INControl.Service.Models.EAccountFolderType AccountFolderTypeField;
        
        private string DescriptionField;
        
        private string HexColorField;
        
        private string NameField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AccountFolderID {
            get {
                return this.AccountFolderIDField;
            }
            set {
                this.AccountFolderIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public INControl.Service.Models.EAccountFolderType AccountFolderType {
            get {
                return this.AccountFolderTypeField;
            }
            set {
                this.AccountFolderTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HexColor {
            get {
                return this.HexColorField;
            }
            set {
                this.HexColorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
    }
}

#pragma warning restore 1591


[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public class INControlWCFClient : System.ServiceModel.ClientBase<IINControlWCF>, IINControlWCF {
    
    public INControlWCFClient() {
    }
    
#if NETFRAMEWORK
    public INControlWCFClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public INControlWCFClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public INControlWCFClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
#endif
    public INControlWCFClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public void Siemens_GenerateCallCentreSheetA(string fromMailAddress, string subject, string body) {
        base.Channel.Siemens_GenerateCallCentreSheetA(fromMailAddress, subject, body);
    }
    
    public System.Threading.Tasks.Task Siemens_GenerateCallCentreSheetAAsync(string fromMailAddress, string subject, string body) {
        return base.Channel.Siemens_GenerateCallCentreSheetAAsync(fromMailAddress, subject, body);
    }
    
    public System.Version GetServiceVersion() {
        return base.Channel.GetServiceVersion();
    }
    
    public System.Threading.Tasks.Task<System.Version> GetServiceVersionAsync() {
        return base.Channel.GetServiceVersionAsync();
    }
    
    public bool TestConnection() {
        return base.Channel.TestConnection();
    }
    
    public System.Threading.Tasks.Task<bool> TestConnectionAsync() {
        return base.Channel.TestConnectionAsync();
    }
    
    public byte[] GetSubscriberLogo(int subscriberID) {
        return base.Channel.GetSubscriberLogo(subscriberID);
    }
    
    public System.Threading.Tasks.Task<byte[]> GetSubscriberLogoAsync(int subscriberID) {
        return base.Channel.GetSubscriberLogoAsync(subscriberID);
    }
    
    public INControl.Service.Models.AuthResult AuthenticateUser(string username, string password) {
        return base.Channel.AuthenticateUser(username, password);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.AuthResult> AuthenticateUserAsync(string username, string password) {
        return base.Channel.AuthenticateUserAsync(username, password);
    }
    
    public INControl.Service.Models.AuthResult AuthenticateUserPin(string username, string pin) {
        return base.Channel.AuthenticateUserPin(username, pin);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.AuthResult> AuthenticateUserPinAsync(string username, string pin) {
        return base.Channel.AuthenticateUserPinAsync(username, pin);
    }
    
    public INControl.Service.Models.WCFAccount GetAccount(System.Guid accountID) {
        return base.Channel.GetAccount(accountID);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFAccount> GetAccountAsync(System.Guid accountID) {
        return base.Channel.GetAccountAsync(accountID);
    }
    
    public INControl.Service.Models.WCFAccount[] GetAccountsByAccountGroup(int accountGroupID) {
        return base.Channel.GetAccountsByAccountGroup(accountGroupID);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFAccount[]> GetAccountsByAccountGroupAsync(int accountGroupID) {
        return base.Channel.GetAccountsByAccountGroupAsync(accountGroupID);
    }
    
    public INControl.Service.Models.WCFAccount[] GetAccountsByAccountFolder(System.Guid accountFolderID) {
        return base.Channel.GetAccountsByAccountFolder(accountFolderID);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFAccount[]> GetAccountsByAccountFolderAsync(System.Guid accountFolderID) {
        return base.Channel.GetAccountsByAccountFolderAsync(accountFolderID);
    }
    
    public INControl.Service.Models.WCFAccount[] GetAccountsBySubscriber(int subscriberID) {
        return base.Channel.GetAccountsBySubscriber(subscriberID);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFAccount[]> GetAccountsBySubscriberAsync(int subscriberID) {
        return base.Channel.GetAccountsBySubscriberAsync(subscriberID);
    }
    
    public INControl.Service.Models.WCFAccount[] GetAccountsByUser(int userID) {
        return base.Channel.GetAccountsByUser(userID);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFAccount[]> GetAccountsByUserAsync(int userID) {
        return base.Channel.GetAccountsByUserAsync(userID);
    }
    
    public INControl.Service.Models.WCFAccount[] GetNewAccountsByUser(int userID, System.DateTime lastRequest) {
        return base.Channel.GetNewAccountsByUser(userID, lastRequest);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFAccount[]> GetNewAccountsByUserAsync(int userID, System.DateTime lastRequest) {
        return base.Channel.GetNewAccountsByUserAsync(userID, lastRequest);
    }
    
    public INControl.Service.Models.WCFAccount[] GetPublicDroidAccounts(int subscriberID) {
        return base.Channel.GetPublicDroidAccounts(subscriberID);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFAccount[]> GetPublicDroidAccountsAsync(int subscriberID) {
        return base.Channel.GetPublicDroidAccountsAsync(subscriberID);
    }
    
    public INControl.Service.Models.WCFAccount[] GetLatestPublicDroidAccounts(int subscriberID, System.DateTime lastRequest) {
        return base.Channel.GetLatestPublicDroidAccounts(subscriberID, lastRequest);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFAccount[]> GetLatestPublicDroidAccountsAsync(int subscriberID, System.DateTime lastRequest) {
        return base.Channel.GetLatestPublicDroidAccountsAsync(subscriberID, lastRequest);
    }
    
    public INControl.Service.Models.WCFAccountGroup GetAccountGroup(int accountGroupID) {
        return base.Channel.GetAccountGroup(accountGroupID);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFAccountGroup> GetAccountGroupAsync(int accountGroupID) {
        return base.Channel.GetAccountGroupAsync(accountGroupID);
    }
    
    public INControl.Service.Models.WCFAccountGroup[] GetAccountGroups(int subscriberID) {
        return base.Channel.GetAccountGroups(subscriberID);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFAccountGroup[]> GetAccountGroupsAsync(int subscriberID) {
        return base.Channel.GetAccountGroupsAsync(subscriberID);
    }
    
    public INControl.Service.Models.WCFAccountGroup[] GetAccountGroupsByAccountFolder(System.Guid accountFolderID) {
        return base.Channel.GetAccountGroupsByAccountFolder(accountFolderID);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFAccountGroup[]> GetAccountGroupsByAccountFolderAsync(System.Guid accountFolderID) {
        return base.Channel.GetAccountGroupsByAccountFolderAsync(accountFolderID);
    }
    
    public INControl.Service.Models.WCFAccountFolder GetAccountFolder(System.Guid accountFolderID) {
        return base.Channel.GetAccountFolder(accountFolderID);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFAccountFolder> GetAccountFolderAsync(System.Guid accountFolderID) {
        return base.Channel.GetAccountFolderAsync(accountFolderID);
    }
    
    public INControl.Service.Models.WCFAccountFolder[] GetAccountFoldersBySubscriber(int subscriberID) {
        return base.Channel.GetAccountFoldersBySubscriber(subscriberID);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFAccountFolder[]> GetAccountFoldersBySubscriberAsync(int subscriberID) {
        return base.Channel.GetAccountFoldersBySubscriberAsync(subscriberID);
    }
    
    public INControl.Service.Models.WCFDynamicObject GetDynamicObject(System.Guid dynamicObjectID) {
        return base.Channel.GetDynamicObject(dynamicObjectID);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFDynamicObject> GetDynamicObjectAsync(System.Guid dynamicObjectID) {
        return base.Channel.GetDynamicObjectAsync(dynamicObjectID);
    }
    
    public INControl.Service.Models.WCFDynamicObject[] GetDynamicObjects(System.Guid dynamicObjectTemplateID) {
        return base.Channel.GetDynamicObjects(dynamicObjectTemplateID);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFDynamicObject[]> GetDynamicObjectsAsync(System.Guid dynamicObjectTemplateID) {
        return base.Channel.GetDynamicObjectsAsync(dynamicObjectTemplateID);
    }
    
    public INControl.Service.Models.WCFDynamicObjectTemplate GetDynamicObjectTemplate(System.Guid dynamicObjectTemplateID) {
        return base.Channel.GetDynamicObjectTemplate(dynamicObjectTemplateID);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFDynamicObjectTemplate> GetDynamicObjectTemplateAsync(System.Guid dynamicObjectTemplateID) {
        return base.Channel.GetDynamicObjectTemplateAsync(dynamicObjectTemplateID);
    }
    
    public INControl.Service.Models.WCFDynamicObjectTemplate[] GetDynamicObjectTemplates(int subscriberID) {
        return base.Channel.GetDynamicObjectTemplates(subscriberID);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFDynamicObjectTemplate[]> GetDynamicObjectTemplatesAsync(int subscriberID) {
        return base.Channel.GetDynamicObjectTemplatesAsync(subscriberID);
    }
    
    public INControl.Service.Models.WCFUser GetUser(int userID) {
        return base.Channel.GetUser(userID);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFUser> GetUserAsync(int userID) {
        return base.Channel.GetUserAsync(userID);
    }
    
    public INControl.Service.Models.WCFUserNotification[] GetUserNotifications(int userID, bool includeRead) {
        return base.Channel.GetUserNotifications(userID, includeRead);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFUserNotification[]> GetUserNotificationsAsync(int userID, bool includeRead) {
        return base.Channel.GetUserNotificationsAsync(userID, includeRead);
    }
    
    public bool ReadUserNotification(System.Guid userNotificationID) {
        return base.Channel.ReadUserNotification(userNotificationID);
    }
    
    public System.Threading.Tasks.Task<bool> ReadUserNotificationAsync(System.Guid userNotificationID) {
        return base.Channel.ReadUserNotificationAsync(userNotificationID);
    }
    
    public bool ArchiveUserNotification(System.Guid userNotificationID) {
        return base.Channel.ArchiveUserNotification(userNotificationID);
    }
    
    public System.Threading.Tasks.Task<bool> ArchiveUserNotificationAsync(System.Guid userNotificationID) {
        return base.Channel.ArchiveUserNotificationAsync(userNotificationID);
    }
    
    public INControl.Service.Models.WCFPerson[] GetAccountPeople(System.Guid accountID, bool onlyCorrespondenceEnabled) {
        return base.Channel.GetAccountPeople(accountID, onlyCorrespondenceEnabled);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFPerson[]> GetAccountPeopleAsync(System.Guid accountID, bool onlyCorrespondenceEnabled) {
        return base.Channel.GetAccountPeopleAsync(accountID, onlyCorrespondenceEnabled);
    }
    
    public INControl.Service.Models.WCFPerson[] GetAccountGroupPeople(int accountGroupID, bool onlyCorrespondenceEnabled) {
        return base.Channel.GetAccountGroupPeople(accountGroupID, onlyCorrespondenceEnabled);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFPerson[]> GetAccountGroupPeopleAsync(int accountGroupID, bool onlyCorrespondenceEnabled) {
        return base.Channel.GetAccountGroupPeopleAsync(accountGroupID, onlyCorrespondenceEnabled);
    }
    
    public INControl.Service.Models.WCFPerson[] GetAccountFolderPeople(System.Guid accountFolderID, bool onlyCorrespondenceEnabled) {
        return base.Channel.GetAccountFolderPeople(accountFolderID, onlyCorrespondenceEnabled);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFPerson[]> GetAccountFolderPeopleAsync(System.Guid accountFolderID, bool onlyCorrespondenceEnabled) {
        return base.Channel.GetAccountFolderPeopleAsync(accountFolderID, onlyCorrespondenceEnabled);
    }
    
    public INControl.Service.Models.WCFPerson GetPerson(System.Guid personID) {
        return base.Channel.GetPerson(personID);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFPerson> GetPersonAsync(System.Guid personID) {
        return base.Channel.GetPersonAsync(personID);
    }
    
    public INControl.Service.Models.WCFSubscriberSMTP GetSubscriberSMTP(int subscriberID) {
        return base.Channel.GetSubscriberSMTP(subscriberID);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFSubscriberSMTP> GetSubscriberSMTPAsync(int subscriberID) {
        return base.Channel.GetSubscriberSMTPAsync(subscriberID);
    }
    
    public INControl.Service.Models.WCFEmailTemplate GetEmailTemplate(System.Guid emailTemplateID) {
        return base.Channel.GetEmailTemplate(emailTemplateID);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFEmailTemplate> GetEmailTemplateAsync(System.Guid emailTemplateID) {
        return base.Channel.GetEmailTemplateAsync(emailTemplateID);
    }
    
    public INControl.Service.Models.ItemGuidName[] GetSubscriberEmailTemplates(int subscriberID) {
        return base.Channel.GetSubscriberEmailTemplates(subscriberID);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.ItemGuidName[]> GetSubscriberEmailTemplatesAsync(int subscriberID) {
        return base.Channel.GetSubscriberEmailTemplatesAsync(subscriberID);
    }
    
    public INControl.Service.Models.WCFMobileSheetTemplate[] GetMobileSheetTemplatesBySubscriber(int subscriberID) {
        return base.Channel.GetMobileSheetTemplatesBySubscriber(subscriberID);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFMobileSheetTemplate[]> GetMobileSheetTemplatesBySubscriberAsync(int subscriberID) {
        return base.Channel.GetMobileSheetTemplatesBySubscriberAsync(subscriberID);
    }
    
    public INControl.Service.Models.WCFMobileSheetTemplate[] GetMobileSheetTemplatesByUser(int userID) {
        return base.Channel.GetMobileSheetTemplatesByUser(userID);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFMobileSheetTemplate[]> GetMobileSheetTemplatesByUserAsync(int userID) {
        return base.Channel.GetMobileSheetTemplatesByUserAsync(userID);
    }
    
    public INControl.Service.Models.WCFMobileSheetCustomField[] GetMobileSheetCustomFieldsByTemplateID(System.Guid mobileSheetTemplateID) {
        return base.Channel.GetMobileSheetCustomFieldsByTemplateID(mobileSheetTemplateID);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFMobileSheetCustomField[]> GetMobileSheetCustomFieldsByTemplateIDAsync(System.Guid mobileSheetTemplateID) {
        return base.Channel.GetMobileSheetCustomFieldsByTemplateIDAsync(mobileSheetTemplateID);
    }
    
    public INControl.Service.Models.WCFMobileSheetTemplateTab[] GetMobileSheetTemplateTabsByTemplateID(System.Guid mobileSheetTemplateID) {
        return base.Channel.GetMobileSheetTemplateTabsByTemplateID(mobileSheetTemplateID);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFMobileSheetTemplateTab[]> GetMobileSheetTemplateTabsByTemplateIDAsync(System.Guid mobileSheetTemplateID) {
        return base.Channel.GetMobileSheetTemplateTabsByTemplateIDAsync(mobileSheetTemplateID);
    }
    
    public INControl.Service.Models.WCFMobileSheetCustomFieldLookup[] GetMobileSheetCustomFieldLookupsByCustomFieldID(System.Guid mobileSheetCustomFieldID) {
        return base.Channel.GetMobileSheetCustomFieldLookupsByCustomFieldID(mobileSheetCustomFieldID);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFMobileSheetCustomFieldLookup[]> GetMobileSheetCustomFieldLookupsByCustomFieldIDAsync(System.Guid mobileSheetCustomFieldID) {
        return base.Channel.GetMobileSheetCustomFieldLookupsByCustomFieldIDAsync(mobileSheetCustomFieldID);
    }
    
    public INControl.Service.Models.WCFSubscriberTypedLookupList[] GetSubscriberTypedLookupLists(int subscriberID) {
        return base.Channel.GetSubscriberTypedLookupLists(subscriberID);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFSubscriberTypedLookupList[]> GetSubscriberTypedLookupListsAsync(int subscriberID) {
        return base.Channel.GetSubscriberTypedLookupListsAsync(subscriberID);
    }
    
    public INControl.Service.Models.WCFSubscriberTypedLookupListItem[] GetSubscriberTypedLookupListItems(System.Guid subscriberTypedLookupListID) {
        return base.Channel.GetSubscriberTypedLookupListItems(subscriberTypedLookupListID);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFSubscriberTypedLookupListItem[]> GetSubscriberTypedLookupListItemsAsync(System.Guid subscriberTypedLookupListID) {
        return base.Channel.GetSubscriberTypedLookupListItemsAsync(subscriberTypedLookupListID);
    }
    
    public bool UploadMobileSheet(string torvaVexVersion, int userID, System.Guid mobileSheetID, System.Guid mobileSheetTemplateID, System.DateTime createdDateTime, System.Nullable<System.Guid> accountID, System.Nullable<System.Guid> mobileRequestID) {
        return base.Channel.UploadMobileSheet(torvaVexVersion, userID, mobileSheetID, mobileSheetTemplateID, createdDateTime, accountID, mobileRequestID);
    }
    
    public System.Threading.Tasks.Task<bool> UploadMobileSheetAsync(string torvaVexVersion, int userID, System.Guid mobileSheetID, System.Guid mobileSheetTemplateID, System.DateTime createdDateTime, System.Nullable<System.Guid> accountID, System.Nullable<System.Guid> mobileRequestID) {
        return base.Channel.UploadMobileSheetAsync(torvaVexVersion, userID, mobileSheetID, mobileSheetTemplateID, createdDateTime, accountID, mobileRequestID);
    }
    
    public bool UploadMobileSheetTabRow(System.Guid mobileSheetTabRowID, System.Guid mobileSheetTemplateTabID, System.Guid mobileSheetID, byte rowNumber) {
        return base.Channel.UploadMobileSheetTabRow(mobileSheetTabRowID, mobileSheetTemplateTabID, mobileSheetID, rowNumber);
    }
    
    public System.Threading.Tasks.Task<bool> UploadMobileSheetTabRowAsync(System.Guid mobileSheetTabRowID, System.Guid mobileSheetTemplateTabID, System.Guid mobileSheetID, byte rowNumber) {
        return base.Channel.UploadMobileSheetTabRowAsync(mobileSheetTabRowID, mobileSheetTemplateTabID, mobileSheetID, rowNumber);
    }
    
    public bool UploadMobileSheetCustomFieldValue(System.Guid mobileSheetID, System.Guid mobileSheetCustomFieldID, System.Guid mobileSheetCustomFieldValueID, System.Guid mobileSheetTabRowID, System.Nullable<bool> valueBool, System.Nullable<System.DateTime> valueDate, System.Nullable<System.DateTime> valueDate2, System.Nullable<System.DateTime> valueDateTime, System.Nullable<System.DateTime> valueDateTime2, System.Nullable<decimal> valueDecimal, System.Nullable<double> valueGeoLat, System.Nullable<double> valueGeoLon, System.Nullable<System.Guid> valueGuid, byte[] valueImage, System.Nullable<int> valueInt, string valueText, string valueText2) {
        return base.Channel.UploadMobileSheetCustomFieldValue(mobileSheetID, mobileSheetCustomFieldID, mobileSheetCustomFieldValueID, mobileSheetTabRowID, valueBool, valueDate, valueDate2, valueDateTime, valueDateTime2, valueDecimal, valueGeoLat, valueGeoLon, valueGuid, valueImage, valueInt, valueText, valueText2);
    }
    
    public System.Threading.Tasks.Task<bool> UploadMobileSheetCustomFieldValueAsync(System.Guid mobileSheetID, System.Guid mobileSheetCustomFieldID, System.Guid mobileSheetCustomFieldValueID, System.Guid mobileSheetTabRowID, System.Nullable<bool> valueBool, System.Nullable<System.DateTime> valueDate, System.Nullable<System.DateTime> valueDate2, System.Nullable<System.DateTime> valueDateTime, System.Nullable<System.DateTime> valueDateTime2, System.Nullable<decimal> valueDecimal, System.Nullable<double> valueGeoLat, System.Nullable<double> valueGeoLon, System.Nullable<System.Guid> valueGuid, byte[] valueImage, System.Nullable<int> valueInt, string valueText, string valueText2) {
        return base.Channel.UploadMobileSheetCustomFieldValueAsync(mobileSheetID, mobileSheetCustomFieldID, mobileSheetCustomFieldValueID, mobileSheetTabRowID, valueBool, valueDate, valueDate2, valueDateTime, valueDateTime2, valueDecimal, valueGeoLat, valueGeoLon, valueGuid, valueImage, valueInt, valueText, valueText2);
    }
    
    public string GetMobileSheetSerial(System.Guid mobileSheetID) {
        return base.Channel.GetMobileSheetSerial(mobileSheetID);
    }
    
    public System.Threading.Tasks.Task<string> GetMobileSheetSerialAsync(System.Guid mobileSheetID) {
        return base.Channel.GetMobileSheetSerialAsync(mobileSheetID);
    }
    
    public INControl.Service.Models.WCFMobileRequest[] GetMobileRequestByToUser(int toUserID) {
        return base.Channel.GetMobileRequestByToUser(toUserID);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFMobileRequest[]> GetMobileRequestByToUserAsync(int toUserID) {
        return base.Channel.GetMobileRequestByToUserAsync(toUserID);
    }
    
    public bool MobileRequestAcknowledged(System.Guid mobileRequestID, System.DateTime asOfDate) {
        return base.Channel.MobileRequestAcknowledged(mobileRequestID, asOfDate);
    }
    
    public System.Threading.Tasks.Task<bool> MobileRequestAcknowledgedAsync(System.Guid mobileRequestID, System.DateTime asOfDate) {
        return base.Channel.MobileRequestAcknowledgedAsync(mobileRequestID, asOfDate);
    }
    
    public bool MobileRequestRejected(System.Guid mobileRequestID, System.DateTime asOfDate, string note) {
        return base.Channel.MobileRequestRejected(mobileRequestID, asOfDate, note);
    }
    
    public System.Threading.Tasks.Task<bool> MobileRequestRejectedAsync(System.Guid mobileRequestID, System.DateTime asOfDate, string note) {
        return base.Channel.MobileRequestRejectedAsync(mobileRequestID, asOfDate, note);
    }
    
    public INControl.Service.Models.WCFMobileRequestSchedule[] GetMobileRequestSchedules(System.Guid mobileRequestID) {
        return base.Channel.GetMobileRequestSchedules(mobileRequestID);
    }
    
    public System.Threading.Tasks.Task<INControl.Service.Models.WCFMobileRequestSchedule[]> GetMobileRequestSchedulesAsync(System.Guid mobileRequestID) {
        return base.Channel.GetMobileRequestSchedulesAsync(mobileRequestID);
    }
}
