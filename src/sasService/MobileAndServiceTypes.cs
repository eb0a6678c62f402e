namespace AVL_Plus.sasService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class GeolocatedPassengerLog {
        
        private long idField;
        
        private string mIdField;
        
        private int blocking_countField;
        
        private string gps_timeField;
        
        private string system_timeField;
        
        private double latitudeField;
        
        private double longitudeField;
        
        private string addressField;
        
        private Door[] doorsField;
        
        private long driver_idField;
        
        private string driver_nameField;
        
        private string driver_documentField;
        
        public long Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string mId {
            get {
                return this.mIdField;
            }
            set {
                this.mIdField = value;
            }
        }
        
        public int blocking_count {
            get {
                return this.blocking_countField;
            }
            set {
                this.blocking_countField = value;
            }
        }
        
        public string gps_time {
            get {
                return this.gps_timeField;
            }
            set {
                this.gps_timeField = value;
            }
        }
        
        public string system_time {
            get {
                return this.system_timeField;
            }
            set {
                this.system_timeField = value;
            }
        }
        
        public double latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        public double longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Door[] doors {
            get {
                return this.doorsField;
            }
            set {
                this.doorsField = value;
            }
        }
        
        public long driver_id {
            get {
                return this.driver_idField;
            }
            set {
                this.driver_idField = value;
            }
        }
        
        public string driver_name {
            get {
                return this.driver_nameField;
            }
            set {
                this.driver_nameField = value;
            }
        }
        
        public string driver_document {
            get {
                return this.driver_documentField;
            }
            set {
                this.driver_documentField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class GeolocatedPassengerLogResponse {
        
        private string statusField;
        
        private string descriptionField;
        
        private int error_codeField;
        
        private GeolocatedPassengerLog[] geolocated_passengerField;
        
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public int error_code {
            get {
                return this.error_codeField;
            }
            set {
                this.error_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public GeolocatedPassengerLog[] geolocated_passenger {
            get {
                return this.geolocated_passengerField;
            }
            set {
                this.geolocated_passengerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class CounterLog {
        
        private long regIdField;
        
        private string mIdField;
        
        private int counterIdField;
        
        private long valueField;
        
        private string gps_UTCField;
        
        private string system_UTCField;
        
        public long regId {
            get {
                return this.regIdField;
            }
            set {
                this.regIdField = value;
            }
        }
        
        public string mId {
            get {
                return this.mIdField;
            }
            set {
                this.mIdField = value;
            }
        }
        
        public int counterId {
            get {
                return this.counterIdField;
            }
            set {
                this.counterIdField = value;
            }
        }
        
        public long value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        public string gps_UTC {
            get {
                return this.gps_UTCField;
            }
            set {
                this.gps_UTCField = value;
            }
        }
        
        public string system_UTC {
            get {
                return this.system_UTCField;
            }
            set {
                this.system_UTCField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class CounterLogResponse {
        
        private string statusField;
        
        private string descriptionField;
        
        private int error_codeField;
        
        private CounterLog[] counterlogListField;
        
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public int error_code {
            get {
                return this.error_codeField;
            }
            set {
                this.error_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public CounterLog[] counterlogList {
            get {
                return this.counterlogListField;
            }
            set {
                this.counterlogListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class DriversLog {
        
        private long regIdField;
        
        private string mIdField;
        
        private long dr_IdField;
        
        private string drl_nameField;
        
        private string drl_assignField;
        
        private string drl_userField;
        
        private string drl_UTCdatetimeField;
        
        public long regId {
            get {
                return this.regIdField;
            }
            set {
                this.regIdField = value;
            }
        }
        
        public string mId {
            get {
                return this.mIdField;
            }
            set {
                this.mIdField = value;
            }
        }
        
        public long dr_Id {
            get {
                return this.dr_IdField;
            }
            set {
                this.dr_IdField = value;
            }
        }
        
        public string drl_name {
            get {
                return this.drl_nameField;
            }
            set {
                this.drl_nameField = value;
            }
        }
        
        public string drl_assign {
            get {
                return this.drl_assignField;
            }
            set {
                this.drl_assignField = value;
            }
        }
        
        public string drl_user {
            get {
                return this.drl_userField;
            }
            set {
                this.drl_userField = value;
            }
        }
        
        public string drl_UTCdatetime {
            get {
                return this.drl_UTCdatetimeField;
            }
            set {
                this.drl_UTCdatetimeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class DriversLogResponse {
        
        private string statusField;
        
        private string descriptionField;
        
        private int error_codeField;
        
        private DriversLog[] driverslogListField;
        
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public int error_code {
            get {
                return this.error_codeField;
            }
            set {
                this.error_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DriversLog[] driverslogList {
            get {
                return this.driverslogListField;
            }
            set {
                this.driverslogListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class ServiceStatusLog {
        
        private ulong regIdField;
        
        private string userField;
        
        private string commentsField;
        
        private string datetime_GMTField;
        
        private int statusField;
        
        public ulong regId {
            get {
                return this.regIdField;
            }
            set {
                this.regIdField = value;
            }
        }
        
        public string user {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
            }
        }
        
        public string comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
        
        public string datetime_GMT {
            get {
                return this.datetime_GMTField;
            }
            set {
                this.datetime_GMTField = value;
            }
        }
        
        public int status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class ServicesLog {
        
        private long idField;
        
        private long reassignedIdField;
        
        private string userField;
        
        private string mIdField;
        
        private string destMobileField;
        
        private long destClientIdField;
        
        private double destX_1Field;
        
        private double destY_1Field;
        
        private string destInfo_1Field;
        
        private double destX_2Field;
        
        private double destY_2Field;
        
        private string destInfo_2Field;
        
        private string contactNitField;
        
        private string contactNameField;
        
        private string contactPhoneField;
        
        private string contactAddressField;
        
        private string reg_datetimeField;
        
        private string accept_datetimeField;
        
        private string close_datetimeField;
        
        private int statusField;
        
        private long driverField;
        
        private ServiceStatusLog[] statusLogField;
        
        public long Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public long reassignedId {
            get {
                return this.reassignedIdField;
            }
            set {
                this.reassignedIdField = value;
            }
        }
        
        public string user {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
            }
        }
        
        public string mId {
            get {
                return this.mIdField;
            }
            set {
                this.mIdField = value;
            }
        }
        
        public string destMobile {
            get {
                return this.destMobileField;
            }
            set {
                this.destMobileField = value;
            }
        }
        
        public long destClientId {
            get {
                return this.destClientIdField;
            }
            set {
                this.destClientIdField = value;
            }
        }
        
        public double destX_1 {
            get {
                return this.destX_1Field;
            }
            set {
                this.destX_1Field = value;
            }
        }
        
        public double destY_1 {
            get {
                return this.destY_1Field;
            }
            set {
                this.destY_1Field = value;
            }
        }
        
        public string destInfo_1 {
            get {
                return this.destInfo_1Field;
            }
            set {
                this.destInfo_1Field = value;
            }
        }
        
        public double destX_2 {
            get {
                return this.destX_2Field;
            }
            set {
                this.destX_2Field = value;
            }
        }
        
        public double destY_2 {
            get {
                return this.destY_2Field;
            }
            set {
                this.destY_2Field = value;
            }
        }
        
        public string destInfo_2 {
            get {
                return this.destInfo_2Field;
            }
            set {
                this.destInfo_2Field = value;
            }
        }
        
        public string contactNit {
            get {
                return this.contactNitField;
            }
            set {
                this.contactNitField = value;
            }
        }
        
        public string contactName {
            get {
                return this.contactNameField;
            }
            set {
                this.contactNameField = value;
            }
        }
        
        public string contactPhone {
            get {
                return this.contactPhoneField;
            }
            set {
                this.contactPhoneField = value;
            }
        }
        
        public string contactAddress {
            get {
                return this.contactAddressField;
            }
            set {
                this.contactAddressField = value;
            }
        }
        
        public string reg_datetime {
            get {
                return this.reg_datetimeField;
            }
            set {
                this.reg_datetimeField = value;
            }
        }
        
        public string accept_datetime {
            get {
                return this.accept_datetimeField;
            }
            set {
                this.accept_datetimeField = value;
            }
        }
        
        public string close_datetime {
            get {
                return this.close_datetimeField;
            }
            set {
                this.close_datetimeField = value;
            }
        }
        
        public int status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public long driver {
            get {
                return this.driverField;
            }
            set {
                this.driverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ServiceStatusLog[] statusLog {
            get {
                return this.statusLogField;
            }
            set {
                this.statusLogField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class ServicesLogResponse {
        
        private string statusField;
        
        private string descriptionField;
        
        private int error_codeField;
        
        private ServicesLog[] servicesLogField;
        
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public int error_code {
            get {
                return this.error_codeField;
            }
            set {
                this.error_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ServicesLog[] servicesLog {
            get {
                return this.servicesLogField;
            }
            set {
                this.servicesLogField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class ServiceInfo {
        
        private long s_IdField;
        
        private long s_reassignedIdField;
        
        private string s_userField;
        
        private Mobile s_mIdField;
        
        private Mobile s_destMobileField;
        
        private long s_destClientIdField;
        
        private Address s_destAddress_1Field;
        
        private string s_destInfo_1Field;
        
        private Address s_destAddress_2Field;
        
        private string s_destInfo_2Field;
        
        private string s_contactNitField;
        
        private string s_contactNameField;
        
        private string s_contactPhoneField;
        
        private string s_contactAddressField;
        
        private int s_statusField;
        
        private string s_regDatetimeField;
        
        private string s_acceptDatetimeField;
        
        private string s_closeDatetimeField;
        
        private Driver s_driverField;
        
        public long s_Id {
            get {
                return this.s_IdField;
            }
            set {
                this.s_IdField = value;
            }
        }
        
        public long s_reassignedId {
            get {
                return this.s_reassignedIdField;
            }
            set {
                this.s_reassignedIdField = value;
            }
        }
        
        public string s_user {
            get {
                return this.s_userField;
            }
            set {
                this.s_userField = value;
            }
        }
        
        public Mobile s_mId {
            get {
                return this.s_mIdField;
            }
            set {
                this.s_mIdField = value;
            }
        }
        
        public Mobile s_destMobile {
            get {
                return this.s_destMobileField;
            }
            set {
                this.s_destMobileField = value;
            }
        }
        
        public long s_destClientId {
            get {
                return this.s_destClientIdField;
            }
            set {
                this.s_destClientIdField = value;
            }
        }
        
        public Address s_destAddress_1 {
            get {
                return this.s_destAddress_1Field;
            }
            set {
                this.s_destAddress_1Field = value;
            }
        }
        
        public string s_destInfo_1 {
            get {
                return this.s_destInfo_1Field;
            }
            set {
                this.s_destInfo_1Field = value;
            }
        }
        
        public Address s_destAddress_2 {
            get {
                return this.s_destAddress_2Field;
            }
            set {
                this.s_destAddress_2Field = value;
            }
        }
        
        public string s_destInfo_2 {
            get {
                return this.s_destInfo_2Field;
            }
            set {
                this.s_destInfo_2Field = value;
            }
        }
        
        public string s_contactNit {
            get {
                return this.s_contactNitField;
            }
            set {
                this.s_contactNitField = value;
            }
        }
        
        public string s_contactName {
            get {
                return this.s_contactNameField;
            }
            set {
                this.s_contactNameField = value;
            }
        }
        
        public string s_contactPhone {
            get {
                return this.s_contactPhoneField;
            }
            set {
                this.s_contactPhoneField = value;
            }
        }
        
        public string s_contactAddress {
            get {
                return this.s_contactAddressField;
            }
            set {
                this.s_contactAddressField = value;
            }
        }
        
        public int s_status {
            get {
                return this.s_statusField;
            }
            set {
                this.s_statusField = value;
            }
        }
        
        public string s_regDatetime {
            get {
                return this.s_regDatetimeField;
            }
            set {
                this.s_regDatetimeField = value;
            }
        }
        
        public string s_acceptDatetime {
            get {
                return this.s_acceptDatetimeField;
            }
            set {
                this.s_acceptDatetimeField = value;
            }
        }
        
        public string s_closeDatetime {
            get {
                return this.s_closeDatetimeField;
            }
            set {
                this.s_closeDatetimeField = value;
            }
        }
        
        public Driver s_driver {
            get {
                return this.s_driverField;
            }
            set {
                this.s_driverField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class Mobile {
        
        private string mIdField;
        
        private int mIdFleetField;
        
        private string mDescriptionField;
        
        private string mMakeField;
        
        private string mPlacaField;
        
        private string mDeviceField;
        
        private string mDevice_versionField;
        
        private string mImeiField;
        
        private string mPhoneNumberField;
        
        private long mDriverIdField;
        
        private int mProfileField;
        
        private string mActivoField;
        
        private string mContactNameField;
        
        private string mContactNitField;
        
        private string mContactAddressField;
        
        private string mContactEmailField;
        
        private string mContactPhoneNumberField;
        
        private string mCommentsField;
        
        private Mobile_addons[] mAddonsField;
        
        public string mId {
            get {
                return this.mIdField;
            }
            set {
                this.mIdField = value;
            }
        }
        
        public int mIdFleet {
            get {
                return this.mIdFleetField;
            }
            set {
                this.mIdFleetField = value;
            }
        }
        
        public string mDescription {
            get {
                return this.mDescriptionField;
            }
            set {
                this.mDescriptionField = value;
            }
        }
        
        public string mMake {
            get {
                return this.mMakeField;
            }
            set {
                this.mMakeField = value;
            }
        }
        
        public string mPlaca {
            get {
                return this.mPlacaField;
            }
            set {
                this.mPlacaField = value;
            }
        }
        
        public string mDevice {
            get {
                return this.mDeviceField;
            }
            set {
                this.mDeviceField = value;
            }
        }
        
        public string mDevice_version {
            get {
                return this.mDevice_versionField;
            }
            set {
                this.mDevice_versionField = value;
            }
        }
        
        public string mImei {
            get {
                return this.mImeiField;
            }
            set {
                this.mImeiField = value;
            }
        }
        
        public string mPhoneNumber {
            get {
                return this.mPhoneNumberField;
            }
            set {
                this.mPhoneNumberField = value;
            }
        }
        
        public long mDriverId {
            get {
                return this.mDriverIdField;
            }
            set {
                this.mDriverIdField = value;
            }
        }
        
        public int mProfile {
            get {
                return this.mProfileField;
            }
            set {
                this.mProfileField = value;
            }
        }
        
        public string mActivo {
            get {
                return this.mActivoField;
            }
            set {
                this.mActivoField = value;
            }
        }
        
        public string mContactName {
            get {
                return this.mContactNameField;
            }
            set {
                this.mContactNameField = value;
            }
        }
        
        public string mContactNit {
            get {
                return this.mContactNitField;
            }
            set {
                this.mContactNitField = value;
            }
        }
        
        public string mContactAddress {
            get {
                return this.mContactAddressField;
            }
            set {
                this.mContactAddressField = value;
            }
        }
        
        public string mContactEmail {
            get {
                return this.mContactEmailField;
            }
            set {
                this.mContactEmailField = value;
            }
        }
        
        public string mContactPhoneNumber {
            get {
                return this.mContactPhoneNumberField;
            }
            set {
                this.mContactPhoneNumberField = value;
            }
        }
        
        public string mComments {
            get {
                return this.mCommentsField;
            }
            set {
                this.mCommentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Mobile_addons[] mAddons {
            get {
                return this.mAddonsField;
            }
            set {
                this.mAddonsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class Mobile_addons {
        
        private string ad_typeField;
        
        private string ad_descriptionField;
        
        private string ad_deviceIdField;
        
        public string ad_type {
            get {
                return this.ad_typeField;
            }
            set {
                this.ad_typeField = value;
            }
        }
        
        public string ad_description {
            get {
                return this.ad_descriptionField;
            }
            set {
                this.ad_descriptionField = value;
            }
        }
        
        public string ad_deviceId {
            get {
                return this.ad_deviceIdField;
            }
            set {
                this.ad_deviceIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class Address {
        
        private string aLabelField;
        
        private string aSettlementField;
        
        private string aSettlementCodeField;
        
        private string aMunicipalityField;
        
        private string aMunicipalityCodeField;
        
        private string aStateField;
        
        private string aStateCodeField;
        
        private string aCountryISOField;
        
        private bool aBuildingFoundField;
        
        private Point aPointField;
        
        public string aLabel {
            get {
                return this.aLabelField;
            }
            set {
                this.aLabelField = value;
            }
        }
        
        public string aSettlement {
            get {
                return this.aSettlementField;
            }
            set {
                this.aSettlementField = value;
            }
        }
        
        public string aSettlementCode {
            get {
                return this.aSettlementCodeField;
            }
            set {
                this.aSettlementCodeField = value;
            }
        }
        
        public string aMunicipality {
            get {
                return this.aMunicipalityField;
            }
            set {
                this.aMunicipalityField = value;
            }
        }
        
        public string aMunicipalityCode {
            get {
                return this.aMunicipalityCodeField;
            }
            set {
                this.aMunicipalityCodeField = value;
            }
        }
        
        public string aState {
            get {
                return this.aStateField;
            }
            set {
                this.aStateField = value;
            }
        }
        
        public string aStateCode {
            get {
                return this.aStateCodeField;
            }
            set {
                this.aStateCodeField = value;
            }
        }
        
        public string aCountryISO {
            get {
                return this.aCountryISOField;
            }
            set {
                this.aCountryISOField = value;
            }
        }
        
        public bool aBuildingFound {
            get {
                return this.aBuildingFoundField;
            }
            set {
                this.aBuildingFoundField = value;
            }
        }
        
        public Point aPoint {
            get {
                return this.aPointField;
            }
            set {
                this.aPointField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class Point {
        
        private double xField;
        
        private double yField;
        
        private double zField;
        
        public double x {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
            }
        }
        
        public double y {
            get {
                return this.yField;
            }
            set {
                this.yField = value;
            }
        }
        
        public double z {
            get {
                return this.zField;
            }
            set {
                this.zField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class Driver {
        
        private long dr_IdField;
        
        private string dr_cedulaField;
        
        private int dr_IdFleetField;
        
        private string dr_nameField;
        
        private string dr_addressField;
        
        private string dr_phoneField;
        
        private string dr_cellphoneField;
        
        private string dr_emailField;
        
        private string dr_mIdField;
        
        private string[] dr_mIdValidsField;
        
        public long dr_Id {
            get {
                return this.dr_IdField;
            }
            set {
                this.dr_IdField = value;
            }
        }
        
        public string dr_cedula {
            get {
                return this.dr_cedulaField;
            }
            set {
                this.dr_cedulaField = value;
            }
        }
        
        public int dr_IdFleet {
            get {
                return this.dr_IdFleetField;
            }
            set {
                this.dr_IdFleetField = value;
            }
        }
        
        public string dr_name {
            get {
                return this.dr_nameField;
            }
            set {
                this.dr_nameField = value;
            }
        }
        
        public string dr_address {
            get {
                return this.dr_addressField;
            }
            set {
                this.dr_addressField = value;
            }
        }
        
        public string dr_phone {
            get {
                return this.dr_phoneField;
            }
            set {
                this.dr_phoneField = value;
            }
        }
        
        public string dr_cellphone {
            get {
                return this.dr_cellphoneField;
            }
            set {
                this.dr_cellphoneField = value;
            }
        }
        
        public string dr_email {
            get {
                return this.dr_emailField;
            }
            set {
                this.dr_emailField = value;
            }
        }
        
        public string dr_mId {
            get {
                return this.dr_mIdField;
            }
            set {
                this.dr_mIdField = value;
            }
        }
        
        public string[] dr_mIdValids {
            get {
                return this.dr_mIdValidsField;
            }
            set {
                this.dr_mIdValidsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class ServiceInfoResponse {
        
        private string statusField;
        
        private string descriptionField;
        
        private int error_codeField;
        
        private ServiceInfo serviceInfoField;
        
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public int error_code {
            get {
                return this.error_codeField;
            }
            set {
                this.error_codeField = value;
            }
        }
        
        public ServiceInfo serviceInfo {
            get {
                return this.serviceInfoField;
            }
            set {
                this.serviceInfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class ServiceAssignResponse {
        
        private string statusField;
        
        private string descriptionField;
        
        private int error_codeField;
        
        private long serviceIdField;
        
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public int error_code {
            get {
                return this.error_codeField;
            }
            set {
                this.error_codeField = value;
            }
        }
        
        public long serviceId {
            get {
                return this.serviceIdField;
            }
            set {
                this.serviceIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class MobileInfo {
        
        private Mobile mMobileField;
        
        private Address mLastAddressField;
        
        private Driver mDriverField;
        
        private MobileGroup[] mGroupsField;
        
        public Mobile mMobile {
            get {
                return this.mMobileField;
            }
            set {
                this.mMobileField = value;
            }
        }
        
        public Address mLastAddress {
            get {
                return this.mLastAddressField;
            }
            set {
                this.mLastAddressField = value;
            }
        }
        
        public Driver mDriver {
            get {
                return this.mDriverField;
            }
            set {
                this.mDriverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public MobileGroup[] mGroups {
            get {
                return this.mGroupsField;
            }
            set {
                this.mGroupsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class MobileGroup {
        
        private long gIdField;
        
        private string gNameField;
        
        private Mobile[] mListField;
        
        public long gId {
            get {
                return this.gIdField;
            }
            set {
                this.gIdField = value;
            }
        }
        
        public string gName {
            get {
                return this.gNameField;
            }
            set {
                this.gNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Mobile[] mList {
            get {
                return this.mListField;
            }
            set {
                this.mListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class MobileInfoResponse {
        
        private string statusField;
        
        private string descriptionField;
        
        private int error_codeField;
        
        private MobileInfo mInfoField;
        
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public int error_code {
            get {
                return this.error_codeField;
            }
            set {
                this.error_codeField = value;
            }
        }
        
        public MobileInfo mInfo {
            get {
                return this.mInfoField;
            }
            set {
                this.mInfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class MobileDistance {
        
        private string mIdField;
        
        private string mDescriptionField;
        
        private int mProfileField;
        
        private double mDistanceField;
        
        private EventLocation[] mLocationField;
        
        public string mId {
            get {
                return this.mIdField;
            }
            set {
                this.mIdField = value;
            }
        }
        
        public string mDescription {
            get {
                return this.mDescriptionField;
            }
            set {
                this.mDescriptionField = value;
            }
        }
        
        public int mProfile {
            get {
                return this.mProfileField;
            }
            set {
                this.mProfileField = value;
            }
        }
        
        public double mDistance {
            get {
                return this.mDistanceField;
            }
            set {
                this.mDistanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public EventLocation[] mLocation {
            get {
                return this.mLocationField;
            }
            set {
                this.mLocationField = value;
            }
        }
    }
}
