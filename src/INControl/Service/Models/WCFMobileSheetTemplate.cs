namespace INControl.Service.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WCFMobileSheetTemplate", Namespace="http://schemas.datacontract.org/2004/07/INControl.Service.Models")]
    public partial class WCFMobileSheetTemplate : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Guid LinkToDynamicObjectTemplateIDField;
        
        private INControl.Service.Models.WCFMobileSheetCustomField[] MobileSheetCustomFieldsField;
        
        private System.Guid MobileSheetTemplateIDField;
        
        private INControl.Service.Models.WCFMobileSheetTemplateTab[] MobileSheetTemplateTabsField;
        
        private string NameField;
        
        private bool NoLinkField;
        
        private int TemplateVersionField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LinkToDynamicObjectTemplateID {
            get {
                return this.LinkToDynamicObjectTemplateIDField;
            }
            set {
                this.LinkToDynamicObjectTemplateIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public INControl.Service.Models.WCFMobileSheetCustomField[] MobileSheetCustomFields {
            get {
                return this.MobileSheetCustomFieldsField;
            }
            set {
                this.MobileSheetCustomFieldsField = value;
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
        public INControl.Service.Models.WCFMobileSheetTemplateTab[] MobileSheetTemplateTabs {
            get {
                return this.MobileSheetTemplateTabsField;
            }
            set {
                this.MobileSheetTemplateTabsField = value;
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
        public bool NoLink {
            get {
                return this.NoLinkField;
            }
            set {
                this.NoLinkField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TemplateVersion {
            get {
                return this.TemplateVersionField;
            }
            set {
                this.TemplateVersionField = value;
            }
        }
    }
}
