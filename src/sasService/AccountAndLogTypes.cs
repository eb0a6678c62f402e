namespace AVL_Plus.sasService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class UserProfile {
        
        private string profileField;
        
        private int AccountIdField;
        
        private int FleetIdField;
        
        public string profile {
            get {
                return this.profileField;
            }
            set {
                this.profileField = value;
            }
        }
        
        public int AccountId {
            get {
                return this.AccountIdField;
            }
            set {
                this.AccountIdField = value;
            }
        }
        
        public int FleetId {
            get {
                return this.FleetIdField;
            }
            set {
                this.FleetIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class AccountInfo {
        
        private int AccountIdField;
        
        private string a_nameField;
        
        public int AccountId {
            get {
                return this.AccountIdField;
            }
            set {
                this.AccountIdField = value;
            }
        }
        
        public string a_name {
            get {
                return this.a_nameField;
            }
            set {
                this.a_nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class FleetInfo {
        
        private int FleetIdField;
        
        private string f_nameField;
        
        public int FleetId {
            get {
                return this.FleetIdField;
            }
            set {
                this.FleetIdField = value;
            }
        }
        
        public string f_name {
            get {
                return this.f_nameField;
            }
            set {
                this.f_nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class FilteredGroup {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class Itinerary {
        
        private long ItIdField;
        
        private string It_nameField;
        
        private ItPoint[] ItPointsField;
        
        public long ItId {
            get {
                return this.ItIdField;
            }
            set {
                this.ItIdField = value;
            }
        }
        
        public string It_name {
            get {
                return this.It_nameField;
            }
            set {
                this.It_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ItPoint[] ItPoints {
            get {
                return this.ItPointsField;
            }
            set {
                this.ItPointsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class ItPoint {
        
        private int p_indexField;
        
        private string geofence_nameField;
        
        public int p_index {
            get {
                return this.p_indexField;
            }
            set {
                this.p_indexField = value;
            }
        }
        
        public string geofence_name {
            get {
                return this.geofence_nameField;
            }
            set {
                this.geofence_nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class ItLog {
        
        private long regIdField;
        
        private string mIdField;
        
        private long ItIdField;
        
        private long driverField;
        
        private string autoField;
        
        private string timeUnitField;
        
        private string closeField;
        
        private int violationsField;
        
        private string leaverouteField;
        
        private string canceledField;
        
        private string userCanceledField;
        
        private string runningField;
        
        private string commentsField;
        
        private string regtimeField;
        
        private string inittimeField;
        
        private string endtimeField;
        
        private int totalIngresosField;
        
        private int totalSalidasField;
        
        private int totalBloqueosField;
        
        private ItPointLog[] ItPointsLogField;
        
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
        
        public long ItId {
            get {
                return this.ItIdField;
            }
            set {
                this.ItIdField = value;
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
        
        public string auto {
            get {
                return this.autoField;
            }
            set {
                this.autoField = value;
            }
        }
        
        public string timeUnit {
            get {
                return this.timeUnitField;
            }
            set {
                this.timeUnitField = value;
            }
        }
        
        public string close {
            get {
                return this.closeField;
            }
            set {
                this.closeField = value;
            }
        }
        
        public int violations {
            get {
                return this.violationsField;
            }
            set {
                this.violationsField = value;
            }
        }
        
        public string leaveroute {
            get {
                return this.leaverouteField;
            }
            set {
                this.leaverouteField = value;
            }
        }
        
        public string canceled {
            get {
                return this.canceledField;
            }
            set {
                this.canceledField = value;
            }
        }
        
        public string userCanceled {
            get {
                return this.userCanceledField;
            }
            set {
                this.userCanceledField = value;
            }
        }
        
        public string running {
            get {
                return this.runningField;
            }
            set {
                this.runningField = value;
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
        
        public string regtime {
            get {
                return this.regtimeField;
            }
            set {
                this.regtimeField = value;
            }
        }
        
        public string inittime {
            get {
                return this.inittimeField;
            }
            set {
                this.inittimeField = value;
            }
        }
        
        public string endtime {
            get {
                return this.endtimeField;
            }
            set {
                this.endtimeField = value;
            }
        }
        
        public int totalIngresos {
            get {
                return this.totalIngresosField;
            }
            set {
                this.totalIngresosField = value;
            }
        }
        
        public int totalSalidas {
            get {
                return this.totalSalidasField;
            }
            set {
                this.totalSalidasField = value;
            }
        }
        
        public int totalBloqueos {
            get {
                return this.totalBloqueosField;
            }
            set {
                this.totalBloqueosField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ItPointLog[] ItPointsLog {
            get {
                return this.ItPointsLogField;
            }
            set {
                this.ItPointsLogField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class ItPointLog {
        
        private int p_indexField;
        
        private string p_violationField;
        
        private int p_errorField;
        
        private string p_realtimeField;
        
        private string p_gpstimeField;
        
        private string p_expectedtimeField;
        
        private int p_differenceField;
        
        private string p_totalField;
        
        private int p_ingresosField;
        
        private int p_salidasField;
        
        private int p_bloqueosField;
        
        public int p_index {
            get {
                return this.p_indexField;
            }
            set {
                this.p_indexField = value;
            }
        }
        
        public string p_violation {
            get {
                return this.p_violationField;
            }
            set {
                this.p_violationField = value;
            }
        }
        
        public int p_error {
            get {
                return this.p_errorField;
            }
            set {
                this.p_errorField = value;
            }
        }
        
        public string p_realtime {
            get {
                return this.p_realtimeField;
            }
            set {
                this.p_realtimeField = value;
            }
        }
        
        public string p_gpstime {
            get {
                return this.p_gpstimeField;
            }
            set {
                this.p_gpstimeField = value;
            }
        }
        
        public string p_expectedtime {
            get {
                return this.p_expectedtimeField;
            }
            set {
                this.p_expectedtimeField = value;
            }
        }
        
        public int p_difference {
            get {
                return this.p_differenceField;
            }
            set {
                this.p_differenceField = value;
            }
        }
        
        public string p_total {
            get {
                return this.p_totalField;
            }
            set {
                this.p_totalField = value;
            }
        }
        
        public int p_ingresos {
            get {
                return this.p_ingresosField;
            }
            set {
                this.p_ingresosField = value;
            }
        }
        
        public int p_salidas {
            get {
                return this.p_salidasField;
            }
            set {
                this.p_salidasField = value;
            }
        }
        
        public int p_bloqueos {
            get {
                return this.p_bloqueosField;
            }
            set {
                this.p_bloqueosField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class EventLocation {
        
        private long regIdField;
        
        private string mIdField;
        
        private int eventIDField;
        
        private string eventDescriptionField;
        
        private string system_GMTField;
        
        private string gps_GMTField;
        
        private double latitudeField;
        
        private double longitudeField;
        
        private int altitudeField;
        
        private int speedField;
        
        private int precisionField;
        
        private int headingField;
        
        private int ageField;
        
        private string addressField;
        
        private int limit_exceededField;
        
        private int road_over_speedField;
        
        private long driver_idField;
        
        private string driver_nameField;
        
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
        
        public int eventID {
            get {
                return this.eventIDField;
            }
            set {
                this.eventIDField = value;
            }
        }
        
        public string eventDescription {
            get {
                return this.eventDescriptionField;
            }
            set {
                this.eventDescriptionField = value;
            }
        }
        
        public string system_GMT {
            get {
                return this.system_GMTField;
            }
            set {
                this.system_GMTField = value;
            }
        }
        
        public string gps_GMT {
            get {
                return this.gps_GMTField;
            }
            set {
                this.gps_GMTField = value;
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
        
        public int altitude {
            get {
                return this.altitudeField;
            }
            set {
                this.altitudeField = value;
            }
        }
        
        public int speed {
            get {
                return this.speedField;
            }
            set {
                this.speedField = value;
            }
        }
        
        public int precision {
            get {
                return this.precisionField;
            }
            set {
                this.precisionField = value;
            }
        }
        
        public int heading {
            get {
                return this.headingField;
            }
            set {
                this.headingField = value;
            }
        }
        
        public int age {
            get {
                return this.ageField;
            }
            set {
                this.ageField = value;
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
        
        public int limit_exceeded {
            get {
                return this.limit_exceededField;
            }
            set {
                this.limit_exceededField = value;
            }
        }
        
        public int road_over_speed {
            get {
                return this.road_over_speedField;
            }
            set {
                this.road_over_speedField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class Alert {
        
        private long regIdField;
        
        private string mIdField;
        
        private string mDescriptionField;
        
        private string aTypeField;
        
        private string aDescriptionField;
        
        private string aAlert_GMTField;
        
        private string aDeletedField;
        
        private string aDeleted_GMTField;
        
        private string aUserDeletedField;
        
        private string aCommentsField;
        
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
        
        public string mDescription {
            get {
                return this.mDescriptionField;
            }
            set {
                this.mDescriptionField = value;
            }
        }
        
        public string aType {
            get {
                return this.aTypeField;
            }
            set {
                this.aTypeField = value;
            }
        }
        
        public string aDescription {
            get {
                return this.aDescriptionField;
            }
            set {
                this.aDescriptionField = value;
            }
        }
        
        public string aAlert_GMT {
            get {
                return this.aAlert_GMTField;
            }
            set {
                this.aAlert_GMTField = value;
            }
        }
        
        public string aDeleted {
            get {
                return this.aDeletedField;
            }
            set {
                this.aDeletedField = value;
            }
        }
        
        public string aDeleted_GMT {
            get {
                return this.aDeleted_GMTField;
            }
            set {
                this.aDeleted_GMTField = value;
            }
        }
        
        public string aUserDeleted {
            get {
                return this.aUserDeletedField;
            }
            set {
                this.aUserDeletedField = value;
            }
        }
        
        public string aComments {
            get {
                return this.aCommentsField;
            }
            set {
                this.aCommentsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class PassengersLog {
        
        private long regIdField;
        
        private string mIdField;
        
        private string p_stationField;
        
        private string p_totalField;
        
        private string p_doorIdField;
        
        private int p_ingresosField;
        
        private int p_salidasField;
        
        private int p_bloqueosField;
        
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
        
        public string p_station {
            get {
                return this.p_stationField;
            }
            set {
                this.p_stationField = value;
            }
        }
        
        public string p_total {
            get {
                return this.p_totalField;
            }
            set {
                this.p_totalField = value;
            }
        }
        
        public string p_doorId {
            get {
                return this.p_doorIdField;
            }
            set {
                this.p_doorIdField = value;
            }
        }
        
        public int p_ingresos {
            get {
                return this.p_ingresosField;
            }
            set {
                this.p_ingresosField = value;
            }
        }
        
        public int p_salidas {
            get {
                return this.p_salidasField;
            }
            set {
                this.p_salidasField = value;
            }
        }
        
        public int p_bloqueos {
            get {
                return this.p_bloqueosField;
            }
            set {
                this.p_bloqueosField = value;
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
    public class CANVariables {
        
        private string mIdField;
        
        private int vIndexField;
        
        private string vDescriptionField;
        
        public string mId {
            get {
                return this.mIdField;
            }
            set {
                this.mIdField = value;
            }
        }
        
        public int vIndex {
            get {
                return this.vIndexField;
            }
            set {
                this.vIndexField = value;
            }
        }
        
        public string vDescription {
            get {
                return this.vDescriptionField;
            }
            set {
                this.vDescriptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class CANEventLocation {
        
        private long regIdField;
        
        private string mIdField;
        
        private int eventIDField;
        
        private int vIndexField;
        
        private double vValueField;
        
        private string system_GMTField;
        
        private string gps_GMTField;
        
        private double latitudeField;
        
        private double longitudeField;
        
        private int altitudeField;
        
        private int speedField;
        
        private int precisionField;
        
        private int headingField;
        
        private int ageField;
        
        private int slopeField;
        
        private string addressField;
        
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
        
        public int eventID {
            get {
                return this.eventIDField;
            }
            set {
                this.eventIDField = value;
            }
        }
        
        public int vIndex {
            get {
                return this.vIndexField;
            }
            set {
                this.vIndexField = value;
            }
        }
        
        public double vValue {
            get {
                return this.vValueField;
            }
            set {
                this.vValueField = value;
            }
        }
        
        public string system_GMT {
            get {
                return this.system_GMTField;
            }
            set {
                this.system_GMTField = value;
            }
        }
        
        public string gps_GMT {
            get {
                return this.gps_GMTField;
            }
            set {
                this.gps_GMTField = value;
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
        
        public int altitude {
            get {
                return this.altitudeField;
            }
            set {
                this.altitudeField = value;
            }
        }
        
        public int speed {
            get {
                return this.speedField;
            }
            set {
                this.speedField = value;
            }
        }
        
        public int precision {
            get {
                return this.precisionField;
            }
            set {
                this.precisionField = value;
            }
        }
        
        public int heading {
            get {
                return this.headingField;
            }
            set {
                this.headingField = value;
            }
        }
        
        public int age {
            get {
                return this.ageField;
            }
            set {
                this.ageField = value;
            }
        }
        
        public int slope {
            get {
                return this.slopeField;
            }
            set {
                this.slopeField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class QuickMessageLog {
        
        private long IdField;
        
        private string mIdField;
        
        private long mDriverIdField;
        
        private long mServiceIdField;
        
        private string mMessageField;
        
        private int mStatusField;
        
        private string mDateRecField;
        
        private string mDateRespField;
        
        public long Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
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
        
        public long mDriverId {
            get {
                return this.mDriverIdField;
            }
            set {
                this.mDriverIdField = value;
            }
        }
        
        public long mServiceId {
            get {
                return this.mServiceIdField;
            }
            set {
                this.mServiceIdField = value;
            }
        }
        
        public string mMessage {
            get {
                return this.mMessageField;
            }
            set {
                this.mMessageField = value;
            }
        }
        
        public int mStatus {
            get {
                return this.mStatusField;
            }
            set {
                this.mStatusField = value;
            }
        }
        
        public string mDateRec {
            get {
                return this.mDateRecField;
            }
            set {
                this.mDateRecField = value;
            }
        }
        
        public string mDateResp {
            get {
                return this.mDateRespField;
            }
            set {
                this.mDateRespField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class MobileStatusLog {
        
        private long regIdField;
        
        private string mIdField;
        
        private string userField;
        
        private string datetime_GMTField;
        
        private int statusField;
        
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
        
        public string user {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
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
    public class Door {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class OdometerResponse {
        
        private string statusField;
        
        private string descriptionField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class ReferencePointResponse {
        
        private string statusField;
        
        private string descriptionField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class GeoFenceLogResponse {
        
        private string statusField;
        
        private string descriptionField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class GroupGeoFencePointsResponse {
        
        private string statusField;
        
        private string descriptionField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class UserProfileResponse {
        
        private string statusField;
        
        private string descriptionField;
        
        private UserProfile upField;
        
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
        
        public UserProfile up {
            get {
                return this.upField;
            }
            set {
                this.upField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class AccountListResponse {
        
        private string statusField;
        
        private string descriptionField;
        
        private AccountInfo[] accListField;
        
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public AccountInfo[] accList {
            get {
                return this.accListField;
            }
            set {
                this.accListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class FleetListResponse {
        
        private string statusField;
        
        private string descriptionField;
        
        private FleetInfo[] fleetListField;
        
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public FleetInfo[] fleetList {
            get {
                return this.fleetListField;
            }
            set {
                this.fleetListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class MobileListResponse {
        
        private string statusField;
        
        private string descriptionField;
        
        private Mobile[] mListField;
        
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
    public class EventListResponse {
        
        private string statusField;
        
        private string descriptionField;
        
        private EventLocation[] evtListField;
        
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public EventLocation[] evtList {
            get {
                return this.evtListField;
            }
            set {
                this.evtListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class ItLogResponse {
        
        private string statusField;
        
        private string descriptionField;
        
        private ItLog[] ItsLogField;
        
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ItLog[] ItsLog {
            get {
                return this.ItsLogField;
            }
            set {
                this.ItsLogField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class AlertListResponse {
        
        private string statusField;
        
        private string descriptionField;
        
        private Alert[] alertListField;
        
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Alert[] alertList {
            get {
                return this.alertListField;
            }
            set {
                this.alertListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class CommandResponse {
        
        private string statusField;
        
        private string descriptionField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class MobileGroupResponse {
        
        private string statusField;
        
        private string descriptionField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class FilteredGroupResponse {
        
        private string statusField;
        
        private string descriptionField;
        
        private MobileGroup[] gListField;
        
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public MobileGroup[] gList {
            get {
                return this.gListField;
            }
            set {
                this.gListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class ItineraryResponse {
        
        private string statusField;
        
        private string descriptionField;
        
        private Itinerary[] ItListField;
        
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Itinerary[] ItList {
            get {
                return this.ItListField;
            }
            set {
                this.ItListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class GroupGeofenceResponse {
        
        private string statusField;
        
        private string descriptionField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class MobileGeofenceResponse {
        
        private string statusField;
        
        private string descriptionField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class DriverListResponse {
        
        private string statusField;
        
        private string descriptionField;
        
        private Driver[] drListField;
        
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Driver[] drList {
            get {
                return this.drListField;
            }
            set {
                this.drListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class ItAssignResponse {
        
        private string statusField;
        
        private string descriptionField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class CmdStatusResponse {
        
        private string statusField;
        
        private string descriptionField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class GeoCodingResponse {
        
        private string statusField;
        
        private string descriptionField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class NearestResponse {
        
        private string statusField;
        
        private string descriptionField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class PassengersLogResponse {
        
        private string statusField;
        
        private string descriptionField;
        
        private PassengersLog[] passengerslogListField;
        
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public PassengersLog[] passengerslogList {
            get {
                return this.passengerslogListField;
            }
            set {
                this.passengerslogListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class CANVariablesListResponse {
        
        private string statusField;
        
        private string descriptionField;
        
        private CANVariables[] vListField;
        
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public CANVariables[] vList {
            get {
                return this.vListField;
            }
            set {
                this.vListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class CANEventListResponse {
        
        private string statusField;
        
        private string descriptionField;
        
        private CANEventLocation[] evtListField;
        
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public CANEventLocation[] evtList {
            get {
                return this.evtListField;
            }
            set {
                this.evtListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class MobileStatusLogResponse {
        
        private string statusField;
        
        private string descriptionField;
        
        private MobileStatusLog[] statusLogField;
        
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public MobileStatusLog[] statusLog {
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
    public class GetZonesResponse {
        
        private string statusField;
        
        private string descriptionField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class Response {
        
        private string statusField;
        
        private string descriptionField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class MobileCommandResponse {
        
        private string statusField;
        
        private string descriptionField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class SendCmdResponse {
        
        private string statusField;
        
        private string descriptionField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class QuickMessageLogResponse {
        
        private string statusField;
        
        private string descriptionField;
        
        private QuickMessageLog[] QuickMessageListField;
        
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public QuickMessageLog[] QuickMessageList {
            get {
                return this.QuickMessageListField;
            }
            set {
                this.QuickMessageListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class GetSATStatusResponse {
        
        private string statusField;
        
        private string descriptionField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class ItPointArrivalResponse {
        
        private string statusField;
        
        private string descriptionField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class MobileOperationInfoResponse {
        
        private string statusField;
        
        private string descriptionField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lanvovan.com/webservices/")]
    public class InsertResponse {
        
        private string statusField;
        
        private string descriptionField;
        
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
    }
}
