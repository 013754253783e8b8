namespace INControl.Service.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WCFUser", Namespace="http://schemas.datacontract.org/2004/07/INControl.Service.Models")]
    public partial class WCFUser : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string NameField;
        
        private int SubscriberIDField;
        
        private string SubscriberNameField;
        
        private int UpdateAccountsIntervalField;
        
        private int UpdateDroidAccountsIntervalField;
        
        private int UpdateRequestIntervalField;
        
        private int UpdateTemplatesIntervalField;
        
        private bool UsePublicDroidAccountsField;
        
        private bool UseRequestToFetchAccountField;
        
        private int UserIDField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SubscriberID {
            get {
                return this.SubscriberIDField;
            }
            set {
                this.SubscriberIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubscriberName {
            get {
                return this.SubscriberNameField;
            }
            set {
                this.SubscriberNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UpdateAccountsInterval {
            get {
                return this.UpdateAccountsIntervalField;
            }
            set {
                this.UpdateAccountsIntervalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UpdateDroidAccountsInterval {
            get {
                return this.UpdateDroidAccountsIntervalField;
            }
            set {
                this.UpdateDroidAccountsIntervalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UpdateRequestInterval {
            get {
                return this.UpdateRequestIntervalField;
            }
            set {
                this.UpdateRequestIntervalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UpdateTemplatesInterval {
            get {
                return this.UpdateTemplatesIntervalField;
            }
            set {
                this.UpdateTemplatesIntervalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UsePublicDroidAccounts {
            get {
                return this.UsePublicDroidAccountsField;
            }
            set {
                this.UsePublicDroidAccountsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseRequestToFetchAccount {
            get {
                return this.UseRequestToFetchAccountField;
            }
            set {
                this.UseRequestToFetchAccountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UserID {
            get {
                return this.UserIDField;
            }
            set {
                this.UserIDField = value;
            }
        }
    }
}
