namespace INControl.Service.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WCFMobileSheetCustomFieldLookup", Namespace="http://schemas.datacontract.org/2004/07/INControl.Service.Models")]
    public partial class WCFMobileSheetCustomFieldLookup : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int ListingPriorityField;
        
        private System.Guid MobileSheetCustomFieldIDField;
        
        private int MobileSheetCustomFieldLookupIDField;
        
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
        public int ListingPriority {
            get {
                return this.ListingPriorityField;
            }
            set {
                this.ListingPriorityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid MobileSheetCustomFieldID {
            get {
                return this.MobileSheetCustomFieldIDField;
            }
            set {
                this.MobileSheetCustomFieldIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MobileSheetCustomFieldLookupID {
            get {
                return this.MobileSheetCustomFieldLookupIDField;
            }
            set {
                this.MobileSheetCustomFieldLookupIDField = value;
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
