namespace INControl.Service.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WCFSubscriberTypedLookupList", Namespace="http://schemas.datacontract.org/2004/07/INControl.Service.Models")]
    public partial class WCFSubscriberTypedLookupList : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string NameField;
        
        private System.Guid SubscriberTypedLookupListIDField;
        
        private INControl.Service.Models.WCFSubscriberTypedLookupListItem[] SubscriberTypedLookupListItemsField;
        
        private string ValueTypeField;
        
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
        public System.Guid SubscriberTypedLookupListID {
            get {
                return this.SubscriberTypedLookupListIDField;
            }
            set {
                this.SubscriberTypedLookupListIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public INControl.Service.Models.WCFSubscriberTypedLookupListItem[] SubscriberTypedLookupListItems {
            get {
                return this.SubscriberTypedLookupListItemsField;
            }
            set {
                this.SubscriberTypedLookupListItemsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValueType {
            get {
                return this.ValueTypeField;
            }
            set {
                this.ValueTypeField = value;
            }
        }
    }
}
