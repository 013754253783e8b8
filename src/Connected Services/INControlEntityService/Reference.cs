using System;


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IINControlWCF")]
public interface IINControlWCF {
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/Siemens_GenerateCallCentreSheetA", ReplyAction="http://tempuri.org/IINControlWCF/Siemens_GenerateCallCentreSheetAResponse")]
    void Siemens_GenerateCallCentreSheetA(string fromMailAddress, string subject, string body);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/Siemens_GenerateCallCentreSheetA", ReplyAction="http://tempuri.org/IINControlWCF/Siemens_GenerateCallCentreSheetAResponse")]
    System.Threading.Tasks.Task Siemens_GenerateCallCentreSheetAAsync(string fromMailAddress, string subject, string body);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetServiceVersion", ReplyAction="http://tempuri.org/IINControlWCF/GetServiceVersionResponse")]
    System.Version GetServiceVersion();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetServiceVersion", ReplyAction="http://tempuri.org/IINControlWCF/GetServiceVersionResponse")]
    System.Threading.Tasks.Task<System.Version> GetServiceVersionAsync();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/TestConnection", ReplyAction="http://tempuri.org/IINControlWCF/TestConnectionResponse")]
    bool TestConnection();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/TestConnection", ReplyAction="http://tempuri.org/IINControlWCF/TestConnectionResponse")]
    System.Threading.Tasks.Task<bool> TestConnectionAsync();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetSubscriberLogo", ReplyAction="http://tempuri.org/IINControlWCF/GetSubscriberLogoResponse")]
    byte[] GetSubscriberLogo(int subscriberID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetSubscriberLogo", ReplyAction="http://tempuri.org/IINControlWCF/GetSubscriberLogoResponse")]
    System.Threading.Tasks.Task<byte[]> GetSubscriberLogoAsync(int subscriberID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/AuthenticateUser", ReplyAction="http://tempuri.org/IINControlWCF/AuthenticateUserResponse")]
    INControl.Service.Models.AuthResult AuthenticateUser(string username, string password);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/AuthenticateUser", ReplyAction="http://tempuri.org/IINControlWCF/AuthenticateUserResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.AuthResult> AuthenticateUserAsync(string username, string password);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/AuthenticateUserPin", ReplyAction="http://tempuri.org/IINControlWCF/AuthenticateUserPinResponse")]
    INControl.Service.Models.AuthResult AuthenticateUserPin(string username, string pin);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/AuthenticateUserPin", ReplyAction="http://tempuri.org/IINControlWCF/AuthenticateUserPinResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.AuthResult> AuthenticateUserPinAsync(string username, string pin);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetAccount", ReplyAction="http://tempuri.org/IINControlWCF/GetAccountResponse")]
    INControl.Service.Models.WCFAccount GetAccount(System.Guid accountID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetAccount", ReplyAction="http://tempuri.org/IINControlWCF/GetAccountResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFAccount> GetAccountAsync(System.Guid accountID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetAccountsByAccountGroup", ReplyAction="http://tempuri.org/IINControlWCF/GetAccountsByAccountGroupResponse")]
    INControl.Service.Models.WCFAccount[] GetAccountsByAccountGroup(int accountGroupID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetAccountsByAccountGroup", ReplyAction="http://tempuri.org/IINControlWCF/GetAccountsByAccountGroupResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFAccount[]> GetAccountsByAccountGroupAsync(int accountGroupID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetAccountsByAccountFolder", ReplyAction="http://tempuri.org/IINControlWCF/GetAccountsByAccountFolderResponse")]
    INControl.Service.Models.WCFAccount[] GetAccountsByAccountFolder(System.Guid accountFolderID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetAccountsByAccountFolder", ReplyAction="http://tempuri.org/IINControlWCF/GetAccountsByAccountFolderResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFAccount[]> GetAccountsByAccountFolderAsync(System.Guid accountFolderID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetAccountsBySubscriber", ReplyAction="http://tempuri.org/IINControlWCF/GetAccountsBySubscriberResponse")]
    INControl.Service.Models.WCFAccount[] GetAccountsBySubscriber(int subscriberID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetAccountsBySubscriber", ReplyAction="http://tempuri.org/IINControlWCF/GetAccountsBySubscriberResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFAccount[]> GetAccountsBySubscriberAsync(int subscriberID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetAccountsByUser", ReplyAction="http://tempuri.org/IINControlWCF/GetAccountsByUserResponse")]
    INControl.Service.Models.WCFAccount[] GetAccountsByUser(int userID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetAccountsByUser", ReplyAction="http://tempuri.org/IINControlWCF/GetAccountsByUserResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFAccount[]> GetAccountsByUserAsync(int userID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetNewAccountsByUser", ReplyAction="http://tempuri.org/IINControlWCF/GetNewAccountsByUserResponse")]
    INControl.Service.Models.WCFAccount[] GetNewAccountsByUser(int userID, System.DateTime lastRequest);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetNewAccountsByUser", ReplyAction="http://tempuri.org/IINControlWCF/GetNewAccountsByUserResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFAccount[]> GetNewAccountsByUserAsync(int userID, System.DateTime lastRequest);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetPublicDroidAccounts", ReplyAction="http://tempuri.org/IINControlWCF/GetPublicDroidAccountsResponse")]
    INControl.Service.Models.WCFAccount[] GetPublicDroidAccounts(int subscriberID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetPublicDroidAccounts", ReplyAction="http://tempuri.org/IINControlWCF/GetPublicDroidAccountsResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFAccount[]> GetPublicDroidAccountsAsync(int subscriberID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetLatestPublicDroidAccounts", ReplyAction="http://tempuri.org/IINControlWCF/GetLatestPublicDroidAccountsResponse")]
    INControl.Service.Models.WCFAccount[] GetLatestPublicDroidAccounts(int subscriberID, System.DateTime lastRequest);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetLatestPublicDroidAccounts", ReplyAction="http://tempuri.org/IINControlWCF/GetLatestPublicDroidAccountsResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFAccount[]> GetLatestPublicDroidAccountsAsync(int subscriberID, System.DateTime lastRequest);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetAccountGroup", ReplyAction="http://tempuri.org/IINControlWCF/GetAccountGroupResponse")]
    INControl.Service.Models.WCFAccountGroup GetAccountGroup(int accountGroupID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetAccountGroup", ReplyAction="http://tempuri.org/IINControlWCF/GetAccountGroupResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFAccountGroup> GetAccountGroupAsync(int accountGroupID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetAccountGroups", ReplyAction="http://tempuri.org/IINControlWCF/GetAccountGroupsResponse")]
    INControl.Service.Models.WCFAccountGroup[] GetAccountGroups(int subscriberID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetAccountGroups", ReplyAction="http://tempuri.org/IINControlWCF/GetAccountGroupsResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFAccountGroup[]> GetAccountGroupsAsync(int subscriberID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetAccountGroupsByAccountFolder", ReplyAction="http://tempuri.org/IINControlWCF/GetAccountGroupsByAccountFolderResponse")]
    INControl.Service.Models.WCFAccountGroup[] GetAccountGroupsByAccountFolder(System.Guid accountFolderID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetAccountGroupsByAccountFolder", ReplyAction="http://tempuri.org/IINControlWCF/GetAccountGroupsByAccountFolderResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFAccountGroup[]> GetAccountGroupsByAccountFolderAsync(System.Guid accountFolderID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetAccountFolder", ReplyAction="http://tempuri.org/IINControlWCF/GetAccountFolderResponse")]
    INControl.Service.Models.WCFAccountFolder GetAccountFolder(System.Guid accountFolderID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetAccountFolder", ReplyAction="http://tempuri.org/IINControlWCF/GetAccountFolderResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFAccountFolder> GetAccountFolderAsync(System.Guid accountFolderID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetAccountFoldersBySubscriber", ReplyAction="http://tempuri.org/IINControlWCF/GetAccountFoldersBySubscriberResponse")]
    INControl.Service.Models.WCFAccountFolder[] GetAccountFoldersBySubscriber(int subscriberID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetAccountFoldersBySubscriber", ReplyAction="http://tempuri.org/IINControlWCF/GetAccountFoldersBySubscriberResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFAccountFolder[]> GetAccountFoldersBySubscriberAsync(int subscriberID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetDynamicObject", ReplyAction="http://tempuri.org/IINControlWCF/GetDynamicObjectResponse")]
    INControl.Service.Models.WCFDynamicObject GetDynamicObject(System.Guid dynamicObjectID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetDynamicObject", ReplyAction="http://tempuri.org/IINControlWCF/GetDynamicObjectResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFDynamicObject> GetDynamicObjectAsync(System.Guid dynamicObjectID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetDynamicObjects", ReplyAction="http://tempuri.org/IINControlWCF/GetDynamicObjectsResponse")]
    INControl.Service.Models.WCFDynamicObject[] GetDynamicObjects(System.Guid dynamicObjectTemplateID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetDynamicObjects", ReplyAction="http://tempuri.org/IINControlWCF/GetDynamicObjectsResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFDynamicObject[]> GetDynamicObjectsAsync(System.Guid dynamicObjectTemplateID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetDynamicObjectTemplate", ReplyAction="http://tempuri.org/IINControlWCF/GetDynamicObjectTemplateResponse")]
    INControl.Service.Models.WCFDynamicObjectTemplate GetDynamicObjectTemplate(System.Guid dynamicObjectTemplateID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetDynamicObjectTemplate", ReplyAction="http://tempuri.org/IINControlWCF/GetDynamicObjectTemplateResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFDynamicObjectTemplate> GetDynamicObjectTemplateAsync(System.Guid dynamicObjectTemplateID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetDynamicObjectTemplates", ReplyAction="http://tempuri.org/IINControlWCF/GetDynamicObjectTemplatesResponse")]
    INControl.Service.Models.WCFDynamicObjectTemplate[] GetDynamicObjectTemplates(int subscriberID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetDynamicObjectTemplates", ReplyAction="http://tempuri.org/IINControlWCF/GetDynamicObjectTemplatesResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFDynamicObjectTemplate[]> GetDynamicObjectTemplatesAsync(int subscriberID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetUser", ReplyAction="http://tempuri.org/IINControlWCF/GetUserResponse")]
    INControl.Service.Models.WCFUser GetUser(int userID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetUser", ReplyAction="http://tempuri.org/IINControlWCF/GetUserResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFUser> GetUserAsync(int userID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetUserNotifications", ReplyAction="http://tempuri.org/IINControlWCF/GetUserNotificationsResponse")]
    INControl.Service.Models.WCFUserNotification[] GetUserNotifications(int userID, bool includeRead);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetUserNotifications", ReplyAction="http://tempuri.org/IINControlWCF/GetUserNotificationsResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFUserNotification[]> GetUserNotificationsAsync(int userID, bool includeRead);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/ReadUserNotification", ReplyAction="http://tempuri.org/IINControlWCF/ReadUserNotificationResponse")]
    bool ReadUserNotification(System.Guid userNotificationID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/ReadUserNotification", ReplyAction="http://tempuri.org/IINControlWCF/ReadUserNotificationResponse")]
    System.Threading.Tasks.Task<bool> ReadUserNotificationAsync(System.Guid userNotificationID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/ArchiveUserNotification", ReplyAction="http://tempuri.org/IINControlWCF/ArchiveUserNotificationResponse")]
    bool ArchiveUserNotification(System.Guid userNotificationID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/ArchiveUserNotification", ReplyAction="http://tempuri.org/IINControlWCF/ArchiveUserNotificationResponse")]
    System.Threading.Tasks.Task<bool> ArchiveUserNotificationAsync(System.Guid userNotificationID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetAccountPeople", ReplyAction="http://tempuri.org/IINControlWCF/GetAccountPeopleResponse")]
    INControl.Service.Models.WCFPerson[] GetAccountPeople(System.Guid accountID, bool onlyCorrespondenceEnabled);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetAccountPeople", ReplyAction="http://tempuri.org/IINControlWCF/GetAccountPeopleResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFPerson[]> GetAccountPeopleAsync(System.Guid accountID, bool onlyCorrespondenceEnabled);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetAccountGroupPeople", ReplyAction="http://tempuri.org/IINControlWCF/GetAccountGroupPeopleResponse")]
    INControl.Service.Models.WCFPerson[] GetAccountGroupPeople(int accountGroupID, bool onlyCorrespondenceEnabled);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetAccountGroupPeople", ReplyAction="http://tempuri.org/IINControlWCF/GetAccountGroupPeopleResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFPerson[]> GetAccountGroupPeopleAsync(int accountGroupID, bool onlyCorrespondenceEnabled);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetAccountFolderPeople", ReplyAction="http://tempuri.org/IINControlWCF/GetAccountFolderPeopleResponse")]
    INControl.Service.Models.WCFPerson[] GetAccountFolderPeople(System.Guid accountFolderID, bool onlyCorrespondenceEnabled);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetAccountFolderPeople", ReplyAction="http://tempuri.org/IINControlWCF/GetAccountFolderPeopleResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFPerson[]> GetAccountFolderPeopleAsync(System.Guid accountFolderID, bool onlyCorrespondenceEnabled);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetPerson", ReplyAction="http://tempuri.org/IINControlWCF/GetPersonResponse")]
    INControl.Service.Models.WCFPerson GetPerson(System.Guid personID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetPerson", ReplyAction="http://tempuri.org/IINControlWCF/GetPersonResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFPerson> GetPersonAsync(System.Guid personID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetSubscriberSMTP", ReplyAction="http://tempuri.org/IINControlWCF/GetSubscriberSMTPResponse")]
    INControl.Service.Models.WCFSubscriberSMTP GetSubscriberSMTP(int subscriberID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetSubscriberSMTP", ReplyAction="http://tempuri.org/IINControlWCF/GetSubscriberSMTPResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFSubscriberSMTP> GetSubscriberSMTPAsync(int subscriberID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetEmailTemplate", ReplyAction="http://tempuri.org/IINControlWCF/GetEmailTemplateResponse")]
    INControl.Service.Models.WCFEmailTemplate GetEmailTemplate(System.Guid emailTemplateID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetEmailTemplate", ReplyAction="http://tempuri.org/IINControlWCF/GetEmailTemplateResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFEmailTemplate> GetEmailTemplateAsync(System.Guid emailTemplateID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetSubscriberEmailTemplates", ReplyAction="http://tempuri.org/IINControlWCF/GetSubscriberEmailTemplatesResponse")]
    INControl.Service.Models.ItemGuidName[] GetSubscriberEmailTemplates(int subscriberID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetSubscriberEmailTemplates", ReplyAction="http://tempuri.org/IINControlWCF/GetSubscriberEmailTemplatesResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.ItemGuidName[]> GetSubscriberEmailTemplatesAsync(int subscriberID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetMobileSheetTemplatesBySubscriber", ReplyAction="http://tempuri.org/IINControlWCF/GetMobileSheetTemplatesBySubscriberResponse")]
    INControl.Service.Models.WCFMobileSheetTemplate[] GetMobileSheetTemplatesBySubscriber(int subscriberID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetMobileSheetTemplatesBySubscriber", ReplyAction="http://tempuri.org/IINControlWCF/GetMobileSheetTemplatesBySubscriberResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFMobileSheetTemplate[]> GetMobileSheetTemplatesBySubscriberAsync(int subscriberID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetMobileSheetTemplatesByUser", ReplyAction="http://tempuri.org/IINControlWCF/GetMobileSheetTemplatesByUserResponse")]
    INControl.Service.Models.WCFMobileSheetTemplate[] GetMobileSheetTemplatesByUser(int userID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetMobileSheetTemplatesByUser", ReplyAction="http://tempuri.org/IINControlWCF/GetMobileSheetTemplatesByUserResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFMobileSheetTemplate[]> GetMobileSheetTemplatesByUserAsync(int userID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetMobileSheetCustomFieldsByTemplateID", ReplyAction="http://tempuri.org/IINControlWCF/GetMobileSheetCustomFieldsByTemplateIDResponse")]
    INControl.Service.Models.WCFMobileSheetCustomField[] GetMobileSheetCustomFieldsByTemplateID(System.Guid mobileSheetTemplateID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetMobileSheetCustomFieldsByTemplateID", ReplyAction="http://tempuri.org/IINControlWCF/GetMobileSheetCustomFieldsByTemplateIDResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFMobileSheetCustomField[]> GetMobileSheetCustomFieldsByTemplateIDAsync(System.Guid mobileSheetTemplateID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetMobileSheetTemplateTabsByTemplateID", ReplyAction="http://tempuri.org/IINControlWCF/GetMobileSheetTemplateTabsByTemplateIDResponse")]
    INControl.Service.Models.WCFMobileSheetTemplateTab[] GetMobileSheetTemplateTabsByTemplateID(System.Guid mobileSheetTemplateID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetMobileSheetTemplateTabsByTemplateID", ReplyAction="http://tempuri.org/IINControlWCF/GetMobileSheetTemplateTabsByTemplateIDResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFMobileSheetTemplateTab[]> GetMobileSheetTemplateTabsByTemplateIDAsync(System.Guid mobileSheetTemplateID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetMobileSheetCustomFieldLookupsByCustomFieldID", ReplyAction="http://tempuri.org/IINControlWCF/GetMobileSheetCustomFieldLookupsByCustomFieldIDResponse" +
        "")]
    INControl.Service.Models.WCFMobileSheetCustomFieldLookup[] GetMobileSheetCustomFieldLookupsByCustomFieldID(System.Guid mobileSheetCustomFieldID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetMobileSheetCustomFieldLookupsByCustomFieldID", ReplyAction="http://tempuri.org/IINControlWCF/GetMobileSheetCustomFieldLookupsByCustomFieldIDResponse" +
        "")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFMobileSheetCustomFieldLookup[]> GetMobileSheetCustomFieldLookupsByCustomFieldIDAsync(System.Guid mobileSheetCustomFieldID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetSubscriberTypedLookupLists", ReplyAction="http://tempuri.org/IINControlWCF/GetSubscriberTypedLookupListsResponse")]
    INControl.Service.Models.WCFSubscriberTypedLookupList[] GetSubscriberTypedLookupLists(int subscriberID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetSubscriberTypedLookupLists", ReplyAction="http://tempuri.org/IINControlWCF/GetSubscriberTypedLookupListsResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFSubscriberTypedLookupList[]> GetSubscriberTypedLookupListsAsync(int subscriberID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetSubscriberTypedLookupListItems", ReplyAction="http://tempuri.org/IINControlWCF/GetSubscriberTypedLookupListItemsResponse")]
    INControl.Service.Models.WCFSubscriberTypedLookupListItem[] GetSubscriberTypedLookupListItems(System.Guid subscriberTypedLookupListID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetSubscriberTypedLookupListItems", ReplyAction="http://tempuri.org/IINControlWCF/GetSubscriberTypedLookupListItemsResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFSubscriberTypedLookupListItem[]> GetSubscriberTypedLookupListItemsAsync(System.Guid subscriberTypedLookupListID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/UploadMobileSheet", ReplyAction="http://tempuri.org/IINControlWCF/UploadMobileSheetResponse")]
    bool UploadMobileSheet(string torvaVexVersion, int userID, System.Guid mobileSheetID, System.Guid mobileSheetTemplateID, System.DateTime createdDateTime, System.Nullable<System.Guid> accountID, System.Nullable<System.Guid> mobileRequestID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/UploadMobileSheet", ReplyAction="http://tempuri.org/IINControlWCF/UploadMobileSheetResponse")]
    System.Threading.Tasks.Task<bool> UploadMobileSheetAsync(string torvaVexVersion, int userID, System.Guid mobileSheetID, System.Guid mobileSheetTemplateID, System.DateTime createdDateTime, System.Nullable<System.Guid> accountID, System.Nullable<System.Guid> mobileRequestID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/UploadMobileSheetTabRow", ReplyAction="http://tempuri.org/IINControlWCF/UploadMobileSheetTabRowResponse")]
    bool UploadMobileSheetTabRow(System.Guid mobileSheetTabRowID, System.Guid mobileSheetTemplateTabID, System.Guid mobileSheetID, byte rowNumber);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/UploadMobileSheetTabRow", ReplyAction="http://tempuri.org/IINControlWCF/UploadMobileSheetTabRowResponse")]
    System.Threading.Tasks.Task<bool> UploadMobileSheetTabRowAsync(System.Guid mobileSheetTabRowID, System.Guid mobileSheetTemplateTabID, System.Guid mobileSheetID, byte rowNumber);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/UploadMobileSheetCustomFieldValue", ReplyAction="http://tempuri.org/IINControlWCF/UploadMobileSheetCustomFieldValueResponse")]
    bool UploadMobileSheetCustomFieldValue(System.Guid mobileSheetID, System.Guid mobileSheetCustomFieldID, System.Guid mobileSheetCustomFieldValueID, System.Guid mobileSheetTabRowID, System.Nullable<bool> valueBool, System.Nullable<System.DateTime> valueDate, System.Nullable<System.DateTime> valueDate2, System.Nullable<System.DateTime> valueDateTime, System.Nullable<System.DateTime> valueDateTime2, System.Nullable<decimal> valueDecimal, System.Nullable<double> valueGeoLat, System.Nullable<double> valueGeoLon, System.Nullable<System.Guid> valueGuid, byte[] valueImage, System.Nullable<int> valueInt, string valueText, string valueText2);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/UploadMobileSheetCustomFieldValue", ReplyAction="http://tempuri.org/IINControlWCF/UploadMobileSheetCustomFieldValueResponse")]
    System.Threading.Tasks.Task<bool> UploadMobileSheetCustomFieldValueAsync(System.Guid mobileSheetID, System.Guid mobileSheetCustomFieldID, System.Guid mobileSheetCustomFieldValueID, System.Guid mobileSheetTabRowID, System.Nullable<bool> valueBool, System.Nullable<System.DateTime> valueDate, System.Nullable<System.DateTime> valueDate2, System.Nullable<System.DateTime> valueDateTime, System.Nullable<System.DateTime> valueDateTime2, System.Nullable<decimal> valueDecimal, System.Nullable<double> valueGeoLat, System.Nullable<double> valueGeoLon, System.Nullable<System.Guid> valueGuid, byte[] valueImage, System.Nullable<int> valueInt, string valueText, string valueText2);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetMobileSheetSerial", ReplyAction="http://tempuri.org/IINControlWCF/GetMobileSheetSerialResponse")]
    string GetMobileSheetSerial(System.Guid mobileSheetID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetMobileSheetSerial", ReplyAction="http://tempuri.org/IINControlWCF/GetMobileSheetSerialResponse")]
    System.Threading.Tasks.Task<string> GetMobileSheetSerialAsync(System.Guid mobileSheetID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetMobileRequestByToUser", ReplyAction="http://tempuri.org/IINControlWCF/GetMobileRequestByToUserResponse")]
    INControl.Service.Models.WCFMobileRequest[] GetMobileRequestByToUser(int toUserID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetMobileRequestByToUser", ReplyAction="http://tempuri.org/IINControlWCF/GetMobileRequestByToUserResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFMobileRequest[]> GetMobileRequestByToUserAsync(int toUserID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/MobileRequestAcknowledged", ReplyAction="http://tempuri.org/IINControlWCF/MobileRequestAcknowledgedResponse")]
    bool MobileRequestAcknowledged(System.Guid mobileRequestID, System.DateTime asOfDate);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/MobileRequestAcknowledged", ReplyAction="http://tempuri.org/IINControlWCF/MobileRequestAcknowledgedResponse")]
    System.Threading.Tasks.Task<bool> MobileRequestAcknowledgedAsync(System.Guid mobileRequestID, System.DateTime asOfDate);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/MobileRequestRejected", ReplyAction="http://tempuri.org/IINControlWCF/MobileRequestRejectedResponse")]
    bool MobileRequestRejected(System.Guid mobileRequestID, System.DateTime asOfDate, string note);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/MobileRequestRejected", ReplyAction="http://tempuri.org/IINControlWCF/MobileRequestRejectedResponse")]
    System.Threading.Tasks.Task<bool> MobileRequestRejectedAsync(System.Guid mobileRequestID, System.DateTime asOfDate, string note);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetMobileRequestSchedules", ReplyAction="http://tempuri.org/IINControlWCF/GetMobileRequestSchedulesResponse")]
    INControl.Service.Models.WCFMobileRequestSchedule[] GetMobileRequestSchedules(System.Guid mobileRequestID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IINControlWCF/GetMobileRequestSchedules", ReplyAction="http://tempuri.org/IINControlWCF/GetMobileRequestSchedulesResponse")]
    System.Threading.Tasks.Task<INControl.Service.Models.WCFMobileRequestSchedule[]> GetMobileRequestSchedulesAsync(System.Guid mobileRequestID);
}
