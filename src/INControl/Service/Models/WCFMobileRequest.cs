namespace INControl.Service.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WCFMobileRequest", Namespace="http://schemas.datacontract.org/2004/07/INControl.Service.Models")]
    public partial class WCFMobileRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Guid AccountIDField;
        
        private int ByUserIDField;
        
        private string ByUserNameField;
        
        private System.DateTime DateCreatedField;
        
        private System.Guid MobileRequestIDField;
        
        private System.Guid MobileSheetTemplateIDField;
        
        private string RequestAddressField;
        
        private double RequestLocationLatField;
        
        private double RequestLocationLonField;
        
        private string RequestNoteField;
        
        private byte RequestPriorityField;
        
        private int ToUserIDField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
        public int ByUserID {
            get {
                return this.ByUserIDField;
            }
            set {
                this.ByUserIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ByUserName {
            get {
                return this.ByUserNameField;
            }
            set {
                this.ByUserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DateCreated {
            get {
                return this.DateCreatedField;
            }
            set {
                this.DateCreatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid MobileRequestID {
            get {
                return this.MobileRequestIDField;
            }
            set {
                this.MobileRequestIDField = value;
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
        public string RequestAddress {
            get {
                return this.RequestAddressField;
            }
            set {
                this.RequestAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double RequestLocationLat {
            get {
                return this.RequestLocationLatField;
            }
            set {
                this.RequestLocationLatField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double RequestLocationLon {
            get {
                return this.RequestLocationLonField;
            }
            set {
                this.RequestLocationLonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RequestNote {
            get {
                return this.RequestNoteField;
            }
            set {
                this.RequestNoteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte RequestPriority {
            get {
                return this.RequestPriorityField;
            }
            set {
                this.RequestPriorityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ToUserID {
            get {
                return this.ToUserIDField;
            }
            set {
                this.ToUserIDField = value;
            }
        }
    }
}
