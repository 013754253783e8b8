namespace INControl.Service.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WCFMobileSheetCustomField", Namespace="http://schemas.datacontract.org/2004/07/INControl.Service.Models")]
    public partial class WCFMobileSheetCustomField : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string DescriptionField;
        
        private string FormControlIDField;
        
        private bool IsRequiredField;
        
        private System.Guid MobileSheetCustomFieldIDField;
        
        private INControl.Service.Models.WCFMobileSheetCustomFieldLookup[] MobileSheetCustomFieldLookupsField;
        
        private System.Guid MobileSheetTemplateIDField;
        
        private System.Nullable<System.Guid> MobileSheetTemplateTabIDField;
        
        private string NameField;
        
        private short OrderSequenceField;
        
        private INControl.Service.Models.WCFSubscriberTypedLookupList SubscriberTypedLookupListField;
        
        private System.Nullable<long> ValueMaximumField;
        
        private System.Nullable<long> ValueMinimumField;
        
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
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FormControlID {
            get {
                return this.FormControlIDField;
            }
            set {
                this.FormControlIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRequired {
            get {
                return this.IsRequiredField;
            }
            set {
                this.IsRequiredField = value;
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
        public INControl.Service.Models.WCFMobileSheetCustomFieldLookup[] MobileSheetCustomFieldLookups {
            get {
                return this.MobileSheetCustomFieldLookupsField;
            }
            set {
                this.MobileSheetCustomFieldLookupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid MobileSheetTemplateID {
            get {
                return this.MobileSheetTemplateIDField;
            }
            set {
                this.MobileSheetTemplateIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> MobileSheetTemplateTabID {
            get {
                return this.MobileSheetTemplateTabIDField;
            }
            set {
                this.MobileSheetTemplateTabIDField = value;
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
        public short OrderSequence {
            get {
                return this.OrderSequenceField;
            }
            set {
                this.OrderSequenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public INControl.Service.Models.WCFSubscriberTypedLookupList SubscriberTypedLookupList {
            get {
                return this.SubscriberTypedLookupListField;
            }
            set {
                this.SubscriberTypedLookupListField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> ValueMaximum {
            get {
                return this.ValueMaximumField;
            }
            set {
                this.ValueMaximumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> ValueMinimum {
            get {
                return this.ValueMinimumField;
            }
            set {
                this.ValueMinimumField = value;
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
