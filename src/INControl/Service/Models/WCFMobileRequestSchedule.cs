namespace INControl.Service.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WCFMobileRequestSchedule", Namespace="http://schemas.datacontract.org/2004/07/INControl.Service.Models")]
    public partial class WCFMobileRequestSchedule : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Guid CompoundSheetScheduleIDField;
        
        private System.DateTime DateCreatedField;
        
        private System.DateTime DateTimeEndField;
        
        private System.DateTime DateTimeStartField;
        
        private long DurationField;
        
        private string LocationAddressField;
        
        private System.Guid MobileRequestIDField;
        
        private System.Guid MobileRequestScheduleIDField;
        
        private double RequestScheduleLocationLatField;
        
        private double RequestScheduleLocationLonField;
        
        private string ScheduleNoteField;

        private string ScheduleTitleField;

        private string ScheduleTypeNameField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CompoundSheetScheduleID {
            get {
                return this.CompoundSheetScheduleIDField;
            }
            set {
                this.CompoundSheetScheduleIDField = value;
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
        public System.DateTime DateTimeEnd {
            get {
                return this.DateTimeEndField;
            }
            set {
                this.DateTimeEndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DateTimeStart {
            get {
                return this.DateTimeStartField;
            }
            set {
                this.DateTimeStartField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Duration {
            get {
                return this.DurationField;
            }
            set {
                this.DurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationAddress {
            get {
                return this.LocationAddressField;
            }
            set {
                this.LocationAddressField = value;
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
        public System.Guid MobileRequestScheduleID {
            get {
                return this.MobileRequestScheduleIDField;
            }
            set {
                this.MobileRequestScheduleIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double RequestScheduleLocationLat {
            get {
                return this.RequestScheduleLocationLatField;
            }
            set {
                this.RequestScheduleLocationLatField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double RequestScheduleLocationLon {
            get {
                return this.RequestScheduleLocationLonField;
            }
            set {
                this.RequestScheduleLocationLonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ScheduleNote {
            get {
                return this.ScheduleNoteField;
            }
            set {
                this.ScheduleNoteField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ScheduleTitle {
            get {
                return this.ScheduleTitleField;
            }
            set {
                this.ScheduleTitleField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ScheduleTypeName {
            get {
                return this.ScheduleTypeNameField;
            }
            set {
                this.ScheduleTypeNameField = value;
            }
        }
    }
}
