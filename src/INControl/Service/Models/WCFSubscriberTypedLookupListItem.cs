namespace INControl.Service.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WCFSubscriberTypedLookupListItem", Namespace="http://schemas.datacontract.org/2004/07/INControl.Service.Models")]
    public partial class WCFSubscriberTypedLookupListItem : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Guid SubscriberTypedLookupListIDField;
        
        private System.Guid SubscriberTypedLookupListItemIDField;
        
        private System.Nullable<decimal> ValueDecimalField;
        
        private System.Nullable<int> ValueIntField;
        
        private string ValueTextField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
        public System.Guid SubscriberTypedLookupListItemID {
            get {
                return this.SubscriberTypedLookupListItemIDField;
            }
            set {
                this.SubscriberTypedLookupListItemIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> ValueDecimal {
            get {
                return this.ValueDecimalField;
            }
            set {
                this.ValueDecimalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ValueInt {
            get {
                return this.ValueIntField;
            }
            set {
                this.ValueIntField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValueText {
            get {
                return this.ValueTextField;
            }
            set {
                this.ValueTextField = value;
            }
        }
    }
}
