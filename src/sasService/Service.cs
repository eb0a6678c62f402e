namespace AVL_Plus.sasService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://lanvovan.com/webservices/")]
    public class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GET_TrackerOdometerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_ReferencePointsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_GeoFenceLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_GeofenceWithPointsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_UserProfileOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_AccountListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_FleetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_MobileListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_EventsHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_LastLocationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_NearestEventWhenOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_LastLocation_FleetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_ItinerariesHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_ItinerariesHistory_v2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_AlertsHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_PendingAlertsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SET_DeletedAlertOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_MobileGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_FilteredGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_ItinerariesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_GroupGeofencesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_MobileGeofencesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_DriversOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_Drivers_v2OperationCompleted;
        
        private System.Threading.SendOrPostCallback SET_ItAssignOperationCompleted;
        
        private System.Threading.SendOrPostCallback SET_ItAssign_v2OperationCompleted;
        
        private System.Threading.SendOrPostCallback SET_ItCancelOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_CmdStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback SET_CmdCancelOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_GeoCodingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_GeoCodingPOIOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_GeoCodingUSERPOIOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_NearestMobilesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_MobileInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback SET_ServiceAssignOperationCompleted;
        
        private System.Threading.SendOrPostCallback SEND_QuickMessageCfgOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_ServiceInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_ServicesHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_DriversHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_CounterHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_GeolocatedPassengerHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_PassengersCounterOperationCompleted;
        
        private System.Threading.SendOrPostCallback SET_DriverOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_CAN_variablesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_CANEventsHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_OffLineMobilesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_MobileStatusHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_ZonesListOperationCompleted;
        
        private System.Threading.SendOrPostCallback SET_ZoneAssignOperationCompleted;
        
        private System.Threading.SendOrPostCallback SET_ZoneUnAssignOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_AssignedZonesListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_CommandListOperationCompleted;
        
        private System.Threading.SendOrPostCallback SEND_CommandToMobileOperationCompleted;
        
        private System.Threading.SendOrPostCallback SEND_MsgToMobileOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_QuickMessageLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_SATMobileStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback SET_SATMobileStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_LastLocationByPlateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_ItPointHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_NextItPointArrivalOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_MobileOperationInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback SET_InsertDriverOperationCompleted;
        
        private System.Threading.SendOrPostCallback SET_UpdateDriverOperationCompleted;
        
        private System.Threading.SendOrPostCallback SET_DeleteDriverOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        public Service() {
            this.Url = global::AVL_Plus.Properties.Settings.Default.AVL_Plus_sasService_Service;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event GET_TrackerOdometerCompletedEventHandler GET_TrackerOdometerCompleted;
        
        public event GET_ReferencePointsCompletedEventHandler GET_ReferencePointsCompleted;
        
        public event GET_GeoFenceLogCompletedEventHandler GET_GeoFenceLogCompleted;
        
        public event GET_GeofenceWithPointsCompletedEventHandler GET_GeofenceWithPointsCompleted;
        
        public event GET_UserProfileCompletedEventHandler GET_UserProfileCompleted;
        
        public event GET_AccountListCompletedEventHandler GET_AccountListCompleted;
        
        public event GET_FleetListCompletedEventHandler GET_FleetListCompleted;
        
        public event GET_MobileListCompletedEventHandler GET_MobileListCompleted;
        
        public event GET_EventsHistoryCompletedEventHandler GET_EventsHistoryCompleted;
        
        public event GET_LastLocationCompletedEventHandler GET_LastLocationCompleted;
        
        public event GET_NearestEventWhenCompletedEventHandler GET_NearestEventWhenCompleted;
        
        public event GET_LastLocation_FleetCompletedEventHandler GET_LastLocation_FleetCompleted;
        
        public event GET_ItinerariesHistoryCompletedEventHandler GET_ItinerariesHistoryCompleted;
        
        public event GET_ItinerariesHistory_v2CompletedEventHandler GET_ItinerariesHistory_v2Completed;
        
        public event GET_AlertsHistoryCompletedEventHandler GET_AlertsHistoryCompleted;
        
        public event GET_PendingAlertsCompletedEventHandler GET_PendingAlertsCompleted;
        
        public event SET_DeletedAlertCompletedEventHandler SET_DeletedAlertCompleted;
        
        public event GET_MobileGroupsCompletedEventHandler GET_MobileGroupsCompleted;
        
        public event GET_FilteredGroupsCompletedEventHandler GET_FilteredGroupsCompleted;
        
        public event GET_ItinerariesCompletedEventHandler GET_ItinerariesCompleted;
        
        public event GET_GroupGeofencesCompletedEventHandler GET_GroupGeofencesCompleted;
        
        public event GET_MobileGeofencesCompletedEventHandler GET_MobileGeofencesCompleted;
        
        public event GET_DriversCompletedEventHandler GET_DriversCompleted;
        
        public event GET_Drivers_v2CompletedEventHandler GET_Drivers_v2Completed;
        
        public event SET_ItAssignCompletedEventHandler SET_ItAssignCompleted;
        
        public event SET_ItAssign_v2CompletedEventHandler SET_ItAssign_v2Completed;
        
        public event SET_ItCancelCompletedEventHandler SET_ItCancelCompleted;
        
        public event GET_CmdStatusCompletedEventHandler GET_CmdStatusCompleted;
        
        public event SET_CmdCancelCompletedEventHandler SET_CmdCancelCompleted;
        
        public event GET_GeoCodingCompletedEventHandler GET_GeoCodingCompleted;
        
        public event GET_GeoCodingPOICompletedEventHandler GET_GeoCodingPOICompleted;
        
        public event GET_GeoCodingUSERPOICompletedEventHandler GET_GeoCodingUSERPOICompleted;
        
        public event GET_NearestMobilesCompletedEventHandler GET_NearestMobilesCompleted;
        
        public event GET_MobileInfoCompletedEventHandler GET_MobileInfoCompleted;
        
        public event SET_ServiceAssignCompletedEventHandler SET_ServiceAssignCompleted;
        
        public event SEND_QuickMessageCfgCompletedEventHandler SEND_QuickMessageCfgCompleted;
        
        public event GET_ServiceInfoCompletedEventHandler GET_ServiceInfoCompleted;
        
        public event GET_ServicesHistoryCompletedEventHandler GET_ServicesHistoryCompleted;
        
        public event GET_DriversHistoryCompletedEventHandler GET_DriversHistoryCompleted;
        
        public event GET_CounterHistoryCompletedEventHandler GET_CounterHistoryCompleted;
        
        public event GET_GeolocatedPassengerHistoryCompletedEventHandler GET_GeolocatedPassengerHistoryCompleted;
        
        public event GET_PassengersCounterCompletedEventHandler GET_PassengersCounterCompleted;
        
        public event SET_DriverCompletedEventHandler SET_DriverCompleted;
        
        public event GET_CAN_variablesCompletedEventHandler GET_CAN_variablesCompleted;
        
        public event GET_CANEventsHistoryCompletedEventHandler GET_CANEventsHistoryCompleted;
        
        public event GET_OffLineMobilesCompletedEventHandler GET_OffLineMobilesCompleted;
        
        public event GET_MobileStatusHistoryCompletedEventHandler GET_MobileStatusHistoryCompleted;
        
        public event GET_ZonesListCompletedEventHandler GET_ZonesListCompleted;
        
        public event SET_ZoneAssignCompletedEventHandler SET_ZoneAssignCompleted;
        
        public event SET_ZoneUnAssignCompletedEventHandler SET_ZoneUnAssignCompleted;
        
        public event GET_AssignedZonesListCompletedEventHandler GET_AssignedZonesListCompleted;
        
        public event GET_CommandListCompletedEventHandler GET_CommandListCompleted;
        
        public event SEND_CommandToMobileCompletedEventHandler SEND_CommandToMobileCompleted;
        
        public event SEND_MsgToMobileCompletedEventHandler SEND_MsgToMobileCompleted;
        
        public event GET_QuickMessageLogCompletedEventHandler GET_QuickMessageLogCompleted;
        
        public event GET_SATMobileStatusCompletedEventHandler GET_SATMobileStatusCompleted;
        
        public event SET_SATMobileStatusCompletedEventHandler SET_SATMobileStatusCompleted;
        
        public event GET_LastLocationByPlateCompletedEventHandler GET_LastLocationByPlateCompleted;
        
        public event GET_ItPointHistoryCompletedEventHandler GET_ItPointHistoryCompleted;
        
        public event GET_NextItPointArrivalCompletedEventHandler GET_NextItPointArrivalCompleted;
        
        public event GET_MobileOperationInfoCompletedEventHandler GET_MobileOperationInfoCompleted;
        
        public event SET_InsertDriverCompletedEventHandler SET_InsertDriverCompleted;
        
        public event SET_UpdateDriverCompletedEventHandler SET_UpdateDriverCompleted;
        
        public event SET_DeleteDriverCompletedEventHandler SET_DeleteDriverCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_TrackerOdometer", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OdometerResponse GET_TrackerOdometer(string User, string Password, string TrackerId) {
            object[] results = this.Invoke("GET_TrackerOdometer", new object[] {
                        User,
                        Password,
                        TrackerId});
            return ((OdometerResponse)(results[0]));
        }
        
        public void GET_TrackerOdometerAsync(string User, string Password, string TrackerId) {
            this.GET_TrackerOdometerAsync(User, Password, TrackerId, null);
        }
        
        public void GET_TrackerOdometerAsync(string User, string Password, string TrackerId, object userState) {
            if ((this.GET_TrackerOdometerOperationCompleted == null)) {
                this.GET_TrackerOdometerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_TrackerOdometerOperationCompleted);
            }
            this.InvokeAsync("GET_TrackerOdometer", new object[] {
                        User,
                        Password,
                        TrackerId}, this.GET_TrackerOdometerOperationCompleted, userState);
        }
        
        private void OnGET_TrackerOdometerOperationCompleted(object arg) {
            if ((this.GET_TrackerOdometerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_TrackerOdometerCompleted(this, new GET_TrackerOdometerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_ReferencePoints", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReferencePointResponse GET_ReferencePoints(string User, string Password, string fleetId, string pointId) {
            object[] results = this.Invoke("GET_ReferencePoints", new object[] {
                        User,
                        Password,
                        fleetId,
                        pointId});
            return ((ReferencePointResponse)(results[0]));
        }
        
        public void GET_ReferencePointsAsync(string User, string Password, string fleetId, string pointId) {
            this.GET_ReferencePointsAsync(User, Password, fleetId, pointId, null);
        }
        
        public void GET_ReferencePointsAsync(string User, string Password, string fleetId, string pointId, object userState) {
            if ((this.GET_ReferencePointsOperationCompleted == null)) {
                this.GET_ReferencePointsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_ReferencePointsOperationCompleted);
            }
            this.InvokeAsync("GET_ReferencePoints", new object[] {
                        User,
                        Password,
                        fleetId,
                        pointId}, this.GET_ReferencePointsOperationCompleted, userState);
        }
        
        private void OnGET_ReferencePointsOperationCompleted(object arg) {
            if ((this.GET_ReferencePointsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_ReferencePointsCompleted(this, new GET_ReferencePointsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_GeoFenceLog", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GeoFenceLogResponse GET_GeoFenceLog(string User, string Password, string movilId, string dateTimeInit, string dateTimeEnd) {
            object[] results = this.Invoke("GET_GeoFenceLog", new object[] {
                        User,
                        Password,
                        movilId,
                        dateTimeInit,
                        dateTimeEnd});
            return ((GeoFenceLogResponse)(results[0]));
        }
        
        public void GET_GeoFenceLogAsync(string User, string Password, string movilId, string dateTimeInit, string dateTimeEnd) {
            this.GET_GeoFenceLogAsync(User, Password, movilId, dateTimeInit, dateTimeEnd, null);
        }
        
        public void GET_GeoFenceLogAsync(string User, string Password, string movilId, string dateTimeInit, string dateTimeEnd, object userState) {
            if ((this.GET_GeoFenceLogOperationCompleted == null)) {
                this.GET_GeoFenceLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_GeoFenceLogOperationCompleted);
            }
            this.InvokeAsync("GET_GeoFenceLog", new object[] {
                        User,
                        Password,
                        movilId,
                        dateTimeInit,
                        dateTimeEnd}, this.GET_GeoFenceLogOperationCompleted, userState);
        }
        
        private void OnGET_GeoFenceLogOperationCompleted(object arg) {
            if ((this.GET_GeoFenceLogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_GeoFenceLogCompleted(this, new GET_GeoFenceLogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_GeofenceWithPoints", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GroupGeoFencePointsResponse GET_GeofenceWithPoints(string User, string Password, string GroupId) {
            object[] results = this.Invoke("GET_GeofenceWithPoints", new object[] {
                        User,
                        Password,
                        GroupId});
            return ((GroupGeoFencePointsResponse)(results[0]));
        }
        
        public void GET_GeofenceWithPointsAsync(string User, string Password, string GroupId) {
            this.GET_GeofenceWithPointsAsync(User, Password, GroupId, null);
        }
        
        public void GET_GeofenceWithPointsAsync(string User, string Password, string GroupId, object userState) {
            if ((this.GET_GeofenceWithPointsOperationCompleted == null)) {
                this.GET_GeofenceWithPointsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_GeofenceWithPointsOperationCompleted);
            }
            this.InvokeAsync("GET_GeofenceWithPoints", new object[] {
                        User,
                        Password,
                        GroupId}, this.GET_GeofenceWithPointsOperationCompleted, userState);
        }
        
        private void OnGET_GeofenceWithPointsOperationCompleted(object arg) {
            if ((this.GET_GeofenceWithPointsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_GeofenceWithPointsCompleted(this, new GET_GeofenceWithPointsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_UserProfile", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserProfileResponse GET_UserProfile(string User, string Password) {
            object[] results = this.Invoke("GET_UserProfile", new object[] {
                        User,
                        Password});
            return ((UserProfileResponse)(results[0]));
        }
        
        public void GET_UserProfileAsync(string User, string Password) {
            this.GET_UserProfileAsync(User, Password, null);
        }
        
        public void GET_UserProfileAsync(string User, string Password, object userState) {
            if ((this.GET_UserProfileOperationCompleted == null)) {
                this.GET_UserProfileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_UserProfileOperationCompleted);
            }
            this.InvokeAsync("GET_UserProfile", new object[] {
                        User,
                        Password}, this.GET_UserProfileOperationCompleted, userState);
        }
        
        private void OnGET_UserProfileOperationCompleted(object arg) {
            if ((this.GET_UserProfileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_UserProfileCompleted(this, new GET_UserProfileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_AccountList", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AccountListResponse GET_AccountList(string User, string Password) {
            object[] results = this.Invoke("GET_AccountList", new object[] {
                        User,
                        Password});
            return ((AccountListResponse)(results[0]));
        }
        
        public void GET_AccountListAsync(string User, string Password) {
            this.GET_AccountListAsync(User, Password, null);
        }
        
        public void GET_AccountListAsync(string User, string Password, object userState) {
            if ((this.GET_AccountListOperationCompleted == null)) {
                this.GET_AccountListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_AccountListOperationCompleted);
            }
            this.InvokeAsync("GET_AccountList", new object[] {
                        User,
                        Password}, this.GET_AccountListOperationCompleted, userState);
        }
        
        private void OnGET_AccountListOperationCompleted(object arg) {
            if ((this.GET_AccountListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_AccountListCompleted(this, new GET_AccountListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_FleetList", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FleetListResponse GET_FleetList(string User, string Password, string AccountId) {
            object[] results = this.Invoke("GET_FleetList", new object[] {
                        User,
                        Password,
                        AccountId});
            return ((FleetListResponse)(results[0]));
        }
        
        public void GET_FleetListAsync(string User, string Password, string AccountId) {
            this.GET_FleetListAsync(User, Password, AccountId, null);
        }
        
        public void GET_FleetListAsync(string User, string Password, string AccountId, object userState) {
            if ((this.GET_FleetListOperationCompleted == null)) {
                this.GET_FleetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_FleetListOperationCompleted);
            }
            this.InvokeAsync("GET_FleetList", new object[] {
                        User,
                        Password,
                        AccountId}, this.GET_FleetListOperationCompleted, userState);
        }
        
        private void OnGET_FleetListOperationCompleted(object arg) {
            if ((this.GET_FleetListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_FleetListCompleted(this, new GET_FleetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_MobileList", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MobileListResponse GET_MobileList(string User, string Password, string FleetId) {
            object[] results = this.Invoke("GET_MobileList", new object[] {
                        User,
                        Password,
                        FleetId});
            return ((MobileListResponse)(results[0]));
        }
        
        public void GET_MobileListAsync(string User, string Password, string FleetId) {
            this.GET_MobileListAsync(User, Password, FleetId, null);
        }
        
        public void GET_MobileListAsync(string User, string Password, string FleetId, object userState) {
            if ((this.GET_MobileListOperationCompleted == null)) {
                this.GET_MobileListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_MobileListOperationCompleted);
            }
            this.InvokeAsync("GET_MobileList", new object[] {
                        User,
                        Password,
                        FleetId}, this.GET_MobileListOperationCompleted, userState);
        }
        
        private void OnGET_MobileListOperationCompleted(object arg) {
            if ((this.GET_MobileListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_MobileListCompleted(this, new GET_MobileListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_EventsHistory", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EventListResponse GET_EventsHistory(string User, string Password, string mId, string eventID, string UTC_datetime_init, string UTC_datetime_end) {
            object[] results = this.Invoke("GET_EventsHistory", new object[] {
                        User,
                        Password,
                        mId,
                        eventID,
                        UTC_datetime_init,
                        UTC_datetime_end});
            return ((EventListResponse)(results[0]));
        }
        
        public void GET_EventsHistoryAsync(string User, string Password, string mId, string eventID, string UTC_datetime_init, string UTC_datetime_end) {
            this.GET_EventsHistoryAsync(User, Password, mId, eventID, UTC_datetime_init, UTC_datetime_end, null);
        }
        
        public void GET_EventsHistoryAsync(string User, string Password, string mId, string eventID, string UTC_datetime_init, string UTC_datetime_end, object userState) {
            if ((this.GET_EventsHistoryOperationCompleted == null)) {
                this.GET_EventsHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_EventsHistoryOperationCompleted);
            }
            this.InvokeAsync("GET_EventsHistory", new object[] {
                        User,
                        Password,
                        mId,
                        eventID,
                        UTC_datetime_init,
                        UTC_datetime_end}, this.GET_EventsHistoryOperationCompleted, userState);
        }
        
        private void OnGET_EventsHistoryOperationCompleted(object arg) {
            if ((this.GET_EventsHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_EventsHistoryCompleted(this, new GET_EventsHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_LastLocation", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EventListResponse GET_LastLocation(string User, string Password, string mId) {
            object[] results = this.Invoke("GET_LastLocation", new object[] {
                        User,
                        Password,
                        mId});
            return ((EventListResponse)(results[0]));
        }
        
        public void GET_LastLocationAsync(string User, string Password, string mId) {
            this.GET_LastLocationAsync(User, Password, mId, null);
        }
        
        public void GET_LastLocationAsync(string User, string Password, string mId, object userState) {
            if ((this.GET_LastLocationOperationCompleted == null)) {
                this.GET_LastLocationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_LastLocationOperationCompleted);
            }
            this.InvokeAsync("GET_LastLocation", new object[] {
                        User,
                        Password,
                        mId}, this.GET_LastLocationOperationCompleted, userState);
        }
        
        private void OnGET_LastLocationOperationCompleted(object arg) {
            if ((this.GET_LastLocationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_LastLocationCompleted(this, new GET_LastLocationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_NearestEventWhen", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EventListResponse GET_NearestEventWhen(string User, string Password, string mId, string UTC_datetime) {
            object[] results = this.Invoke("GET_NearestEventWhen", new object[] {
                        User,
                        Password,
                        mId,
                        UTC_datetime});
            return ((EventListResponse)(results[0]));
        }
        
        public void GET_NearestEventWhenAsync(string User, string Password, string mId, string UTC_datetime) {
            this.GET_NearestEventWhenAsync(User, Password, mId, UTC_datetime, null);
        }
        
        public void GET_NearestEventWhenAsync(string User, string Password, string mId, string UTC_datetime, object userState) {
            if ((this.GET_NearestEventWhenOperationCompleted == null)) {
                this.GET_NearestEventWhenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_NearestEventWhenOperationCompleted);
            }
            this.InvokeAsync("GET_NearestEventWhen", new object[] {
                        User,
                        Password,
                        mId,
                        UTC_datetime}, this.GET_NearestEventWhenOperationCompleted, userState);
        }
        
        private void OnGET_NearestEventWhenOperationCompleted(object arg) {
            if ((this.GET_NearestEventWhenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_NearestEventWhenCompleted(this, new GET_NearestEventWhenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_LastLocation_Fleet", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EventListResponse GET_LastLocation_Fleet(string User, string Password, string FleetId) {
            object[] results = this.Invoke("GET_LastLocation_Fleet", new object[] {
                        User,
                        Password,
                        FleetId});
            return ((EventListResponse)(results[0]));
        }
        
        public void GET_LastLocation_FleetAsync(string User, string Password, string FleetId) {
            this.GET_LastLocation_FleetAsync(User, Password, FleetId, null);
        }
        
        public void GET_LastLocation_FleetAsync(string User, string Password, string FleetId, object userState) {
            if ((this.GET_LastLocation_FleetOperationCompleted == null)) {
                this.GET_LastLocation_FleetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_LastLocation_FleetOperationCompleted);
            }
            this.InvokeAsync("GET_LastLocation_Fleet", new object[] {
                        User,
                        Password,
                        FleetId}, this.GET_LastLocation_FleetOperationCompleted, userState);
        }
        
        private void OnGET_LastLocation_FleetOperationCompleted(object arg) {
            if ((this.GET_LastLocation_FleetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_LastLocation_FleetCompleted(this, new GET_LastLocation_FleetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_ItinerariesHistory", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ItLogResponse GET_ItinerariesHistory(string User, string Password, string mId, string Itinerary, string UTC_datetime_init, string UTC_datetime_end) {
            object[] results = this.Invoke("GET_ItinerariesHistory", new object[] {
                        User,
                        Password,
                        mId,
                        Itinerary,
                        UTC_datetime_init,
                        UTC_datetime_end});
            return ((ItLogResponse)(results[0]));
        }
        
        public void GET_ItinerariesHistoryAsync(string User, string Password, string mId, string Itinerary, string UTC_datetime_init, string UTC_datetime_end) {
            this.GET_ItinerariesHistoryAsync(User, Password, mId, Itinerary, UTC_datetime_init, UTC_datetime_end, null);
        }
        
        public void GET_ItinerariesHistoryAsync(string User, string Password, string mId, string Itinerary, string UTC_datetime_init, string UTC_datetime_end, object userState) {
            if ((this.GET_ItinerariesHistoryOperationCompleted == null)) {
                this.GET_ItinerariesHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_ItinerariesHistoryOperationCompleted);
            }
            this.InvokeAsync("GET_ItinerariesHistory", new object[] {
                        User,
                        Password,
                        mId,
                        Itinerary,
                        UTC_datetime_init,
                        UTC_datetime_end}, this.GET_ItinerariesHistoryOperationCompleted, userState);
        }
        
        private void OnGET_ItinerariesHistoryOperationCompleted(object arg) {
            if ((this.GET_ItinerariesHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_ItinerariesHistoryCompleted(this, new GET_ItinerariesHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_ItinerariesHistory_v2", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ItLogResponse GET_ItinerariesHistory_v2(string User, string Password, string mId, string Itinerary, string UTC_datetime_init, string UTC_datetime_end) {
            object[] results = this.Invoke("GET_ItinerariesHistory_v2", new object[] {
                        User,
                        Password,
                        mId,
                        Itinerary,
                        UTC_datetime_init,
                        UTC_datetime_end});
            return ((ItLogResponse)(results[0]));
        }
        
        public void GET_ItinerariesHistory_v2Async(string User, string Password, string mId, string Itinerary, string UTC_datetime_init, string UTC_datetime_end) {
            this.GET_ItinerariesHistory_v2Async(User, Password, mId, Itinerary, UTC_datetime_init, UTC_datetime_end, null);
        }
        
        public void GET_ItinerariesHistory_v2Async(string User, string Password, string mId, string Itinerary, string UTC_datetime_init, string UTC_datetime_end, object userState) {
            if ((this.GET_ItinerariesHistory_v2OperationCompleted == null)) {
                this.GET_ItinerariesHistory_v2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_ItinerariesHistory_v2OperationCompleted);
            }
            this.InvokeAsync("GET_ItinerariesHistory_v2", new object[] {
                        User,
                        Password,
                        mId,
                        Itinerary,
                        UTC_datetime_init,
                        UTC_datetime_end}, this.GET_ItinerariesHistory_v2OperationCompleted, userState);
        }
        
        private void OnGET_ItinerariesHistory_v2OperationCompleted(object arg) {
            if ((this.GET_ItinerariesHistory_v2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_ItinerariesHistory_v2Completed(this, new GET_ItinerariesHistory_v2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_AlertsHistory", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AlertListResponse GET_AlertsHistory(string User, string Password, string mId, string UTC_datetime_init, string UTC_datetime_end) {
            object[] results = this.Invoke("GET_AlertsHistory", new object[] {
                        User,
                        Password,
                        mId,
                        UTC_datetime_init,
                        UTC_datetime_end});
            return ((AlertListResponse)(results[0]));
        }
        
        public void GET_AlertsHistoryAsync(string User, string Password, string mId, string UTC_datetime_init, string UTC_datetime_end) {
            this.GET_AlertsHistoryAsync(User, Password, mId, UTC_datetime_init, UTC_datetime_end, null);
        }
        
        public void GET_AlertsHistoryAsync(string User, string Password, string mId, string UTC_datetime_init, string UTC_datetime_end, object userState) {
            if ((this.GET_AlertsHistoryOperationCompleted == null)) {
                this.GET_AlertsHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_AlertsHistoryOperationCompleted);
            }
            this.InvokeAsync("GET_AlertsHistory", new object[] {
                        User,
                        Password,
                        mId,
                        UTC_datetime_init,
                        UTC_datetime_end}, this.GET_AlertsHistoryOperationCompleted, userState);
        }
        
        private void OnGET_AlertsHistoryOperationCompleted(object arg) {
            if ((this.GET_AlertsHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_AlertsHistoryCompleted(this, new GET_AlertsHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_PendingAlerts", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AlertListResponse GET_PendingAlerts(string User, string Password, string FleetId, string alertTypes) {
            object[] results = this.Invoke("GET_PendingAlerts", new object[] {
                        User,
                        Password,
                        FleetId,
                        alertTypes});
            return ((AlertListResponse)(results[0]));
        }
        
        public void GET_PendingAlertsAsync(string User, string Password, string FleetId, string alertTypes) {
            this.GET_PendingAlertsAsync(User, Password, FleetId, alertTypes, null);
        }
        
        public void GET_PendingAlertsAsync(string User, string Password, string FleetId, string alertTypes, object userState) {
            if ((this.GET_PendingAlertsOperationCompleted == null)) {
                this.GET_PendingAlertsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_PendingAlertsOperationCompleted);
            }
            this.InvokeAsync("GET_PendingAlerts", new object[] {
                        User,
                        Password,
                        FleetId,
                        alertTypes}, this.GET_PendingAlertsOperationCompleted, userState);
        }
        
        private void OnGET_PendingAlertsOperationCompleted(object arg) {
            if ((this.GET_PendingAlertsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_PendingAlertsCompleted(this, new GET_PendingAlertsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/SET_DeletedAlert", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CommandResponse SET_DeletedAlert(string User, string Password, string regId, string comments) {
            object[] results = this.Invoke("SET_DeletedAlert", new object[] {
                        User,
                        Password,
                        regId,
                        comments});
            return ((CommandResponse)(results[0]));
        }
        
        public void SET_DeletedAlertAsync(string User, string Password, string regId, string comments) {
            this.SET_DeletedAlertAsync(User, Password, regId, comments, null);
        }
        
        public void SET_DeletedAlertAsync(string User, string Password, string regId, string comments, object userState) {
            if ((this.SET_DeletedAlertOperationCompleted == null)) {
                this.SET_DeletedAlertOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSET_DeletedAlertOperationCompleted);
            }
            this.InvokeAsync("SET_DeletedAlert", new object[] {
                        User,
                        Password,
                        regId,
                        comments}, this.SET_DeletedAlertOperationCompleted, userState);
        }
        
        private void OnSET_DeletedAlertOperationCompleted(object arg) {
            if ((this.SET_DeletedAlertCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SET_DeletedAlertCompleted(this, new SET_DeletedAlertCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_MobileGroups", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MobileGroupResponse GET_MobileGroups(string User, string Password, string FleetId) {
            object[] results = this.Invoke("GET_MobileGroups", new object[] {
                        User,
                        Password,
                        FleetId});
            return ((MobileGroupResponse)(results[0]));
        }
        
        public void GET_MobileGroupsAsync(string User, string Password, string FleetId) {
            this.GET_MobileGroupsAsync(User, Password, FleetId, null);
        }
        
        public void GET_MobileGroupsAsync(string User, string Password, string FleetId, object userState) {
            if ((this.GET_MobileGroupsOperationCompleted == null)) {
                this.GET_MobileGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_MobileGroupsOperationCompleted);
            }
            this.InvokeAsync("GET_MobileGroups", new object[] {
                        User,
                        Password,
                        FleetId}, this.GET_MobileGroupsOperationCompleted, userState);
        }
        
        private void OnGET_MobileGroupsOperationCompleted(object arg) {
            if ((this.GET_MobileGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_MobileGroupsCompleted(this, new GET_MobileGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_FilteredGroups", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FilteredGroupResponse GET_FilteredGroups(string User, string Password, string FleetId) {
            object[] results = this.Invoke("GET_FilteredGroups", new object[] {
                        User,
                        Password,
                        FleetId});
            return ((FilteredGroupResponse)(results[0]));
        }
        
        public void GET_FilteredGroupsAsync(string User, string Password, string FleetId) {
            this.GET_FilteredGroupsAsync(User, Password, FleetId, null);
        }
        
        public void GET_FilteredGroupsAsync(string User, string Password, string FleetId, object userState) {
            if ((this.GET_FilteredGroupsOperationCompleted == null)) {
                this.GET_FilteredGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_FilteredGroupsOperationCompleted);
            }
            this.InvokeAsync("GET_FilteredGroups", new object[] {
                        User,
                        Password,
                        FleetId}, this.GET_FilteredGroupsOperationCompleted, userState);
        }
        
        private void OnGET_FilteredGroupsOperationCompleted(object arg) {
            if ((this.GET_FilteredGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_FilteredGroupsCompleted(this, new GET_FilteredGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_Itineraries", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ItineraryResponse GET_Itineraries(string User, string Password, string GroupId) {
            object[] results = this.Invoke("GET_Itineraries", new object[] {
                        User,
                        Password,
                        GroupId});
            return ((ItineraryResponse)(results[0]));
        }
        
        public void GET_ItinerariesAsync(string User, string Password, string GroupId) {
            this.GET_ItinerariesAsync(User, Password, GroupId, null);
        }
        
        public void GET_ItinerariesAsync(string User, string Password, string GroupId, object userState) {
            if ((this.GET_ItinerariesOperationCompleted == null)) {
                this.GET_ItinerariesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_ItinerariesOperationCompleted);
            }
            this.InvokeAsync("GET_Itineraries", new object[] {
                        User,
                        Password,
                        GroupId}, this.GET_ItinerariesOperationCompleted, userState);
        }
        
        private void OnGET_ItinerariesOperationCompleted(object arg) {
            if ((this.GET_ItinerariesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_ItinerariesCompleted(this, new GET_ItinerariesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_GroupGeofences", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GroupGeofenceResponse GET_GroupGeofences(string User, string Password, string GroupId) {
            object[] results = this.Invoke("GET_GroupGeofences", new object[] {
                        User,
                        Password,
                        GroupId});
            return ((GroupGeofenceResponse)(results[0]));
        }
        
        public void GET_GroupGeofencesAsync(string User, string Password, string GroupId) {
            this.GET_GroupGeofencesAsync(User, Password, GroupId, null);
        }
        
        public void GET_GroupGeofencesAsync(string User, string Password, string GroupId, object userState) {
            if ((this.GET_GroupGeofencesOperationCompleted == null)) {
                this.GET_GroupGeofencesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_GroupGeofencesOperationCompleted);
            }
            this.InvokeAsync("GET_GroupGeofences", new object[] {
                        User,
                        Password,
                        GroupId}, this.GET_GroupGeofencesOperationCompleted, userState);
        }
        
        private void OnGET_GroupGeofencesOperationCompleted(object arg) {
            if ((this.GET_GroupGeofencesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_GroupGeofencesCompleted(this, new GET_GroupGeofencesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_MobileGeofences", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MobileGeofenceResponse GET_MobileGeofences(string User, string Password, string mId) {
            object[] results = this.Invoke("GET_MobileGeofences", new object[] {
                        User,
                        Password,
                        mId});
            return ((MobileGeofenceResponse)(results[0]));
        }
        
        public void GET_MobileGeofencesAsync(string User, string Password, string mId) {
            this.GET_MobileGeofencesAsync(User, Password, mId, null);
        }
        
        public void GET_MobileGeofencesAsync(string User, string Password, string mId, object userState) {
            if ((this.GET_MobileGeofencesOperationCompleted == null)) {
                this.GET_MobileGeofencesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_MobileGeofencesOperationCompleted);
            }
            this.InvokeAsync("GET_MobileGeofences", new object[] {
                        User,
                        Password,
                        mId}, this.GET_MobileGeofencesOperationCompleted, userState);
        }
        
        private void OnGET_MobileGeofencesOperationCompleted(object arg) {
            if ((this.GET_MobileGeofencesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_MobileGeofencesCompleted(this, new GET_MobileGeofencesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_Drivers", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DriverListResponse GET_Drivers(string User, string Password, string FleetId, string DrvId) {
            object[] results = this.Invoke("GET_Drivers", new object[] {
                        User,
                        Password,
                        FleetId,
                        DrvId});
            return ((DriverListResponse)(results[0]));
        }
        
        public void GET_DriversAsync(string User, string Password, string FleetId, string DrvId) {
            this.GET_DriversAsync(User, Password, FleetId, DrvId, null);
        }
        
        public void GET_DriversAsync(string User, string Password, string FleetId, string DrvId, object userState) {
            if ((this.GET_DriversOperationCompleted == null)) {
                this.GET_DriversOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_DriversOperationCompleted);
            }
            this.InvokeAsync("GET_Drivers", new object[] {
                        User,
                        Password,
                        FleetId,
                        DrvId}, this.GET_DriversOperationCompleted, userState);
        }
        
        private void OnGET_DriversOperationCompleted(object arg) {
            if ((this.GET_DriversCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_DriversCompleted(this, new GET_DriversCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_Drivers_v2", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DriverListResponse GET_Drivers_v2(string User, string Password, string FleetId, string DrvId, string DrvDoc) {
            object[] results = this.Invoke("GET_Drivers_v2", new object[] {
                        User,
                        Password,
                        FleetId,
                        DrvId,
                        DrvDoc});
            return ((DriverListResponse)(results[0]));
        }
        
        public void GET_Drivers_v2Async(string User, string Password, string FleetId, string DrvId, string DrvDoc) {
            this.GET_Drivers_v2Async(User, Password, FleetId, DrvId, DrvDoc, null);
        }
        
        public void GET_Drivers_v2Async(string User, string Password, string FleetId, string DrvId, string DrvDoc, object userState) {
            if ((this.GET_Drivers_v2OperationCompleted == null)) {
                this.GET_Drivers_v2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_Drivers_v2OperationCompleted);
            }
            this.InvokeAsync("GET_Drivers_v2", new object[] {
                        User,
                        Password,
                        FleetId,
                        DrvId,
                        DrvDoc}, this.GET_Drivers_v2OperationCompleted, userState);
        }
        
        private void OnGET_Drivers_v2OperationCompleted(object arg) {
            if ((this.GET_Drivers_v2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_Drivers_v2Completed(this, new GET_Drivers_v2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/SET_ItAssign", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CommandResponse SET_ItAssign(string User, string Password, string mId, string Itinerary, string DrvId, string UTC_datetime) {
            object[] results = this.Invoke("SET_ItAssign", new object[] {
                        User,
                        Password,
                        mId,
                        Itinerary,
                        DrvId,
                        UTC_datetime});
            return ((CommandResponse)(results[0]));
        }
        
        public void SET_ItAssignAsync(string User, string Password, string mId, string Itinerary, string DrvId, string UTC_datetime) {
            this.SET_ItAssignAsync(User, Password, mId, Itinerary, DrvId, UTC_datetime, null);
        }
        
        public void SET_ItAssignAsync(string User, string Password, string mId, string Itinerary, string DrvId, string UTC_datetime, object userState) {
            if ((this.SET_ItAssignOperationCompleted == null)) {
                this.SET_ItAssignOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSET_ItAssignOperationCompleted);
            }
            this.InvokeAsync("SET_ItAssign", new object[] {
                        User,
                        Password,
                        mId,
                        Itinerary,
                        DrvId,
                        UTC_datetime}, this.SET_ItAssignOperationCompleted, userState);
        }
        
        private void OnSET_ItAssignOperationCompleted(object arg) {
            if ((this.SET_ItAssignCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SET_ItAssignCompleted(this, new SET_ItAssignCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/SET_ItAssign_v2", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ItAssignResponse SET_ItAssign_v2(string User, string Password, string mId, string Itinerary, string DrvId, string UTC_datetime, string comments) {
            object[] results = this.Invoke("SET_ItAssign_v2", new object[] {
                        User,
                        Password,
                        mId,
                        Itinerary,
                        DrvId,
                        UTC_datetime,
                        comments});
            return ((ItAssignResponse)(results[0]));
        }
        
        public void SET_ItAssign_v2Async(string User, string Password, string mId, string Itinerary, string DrvId, string UTC_datetime, string comments) {
            this.SET_ItAssign_v2Async(User, Password, mId, Itinerary, DrvId, UTC_datetime, comments, null);
        }
        
        public void SET_ItAssign_v2Async(string User, string Password, string mId, string Itinerary, string DrvId, string UTC_datetime, string comments, object userState) {
            if ((this.SET_ItAssign_v2OperationCompleted == null)) {
                this.SET_ItAssign_v2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSET_ItAssign_v2OperationCompleted);
            }
            this.InvokeAsync("SET_ItAssign_v2", new object[] {
                        User,
                        Password,
                        mId,
                        Itinerary,
                        DrvId,
                        UTC_datetime,
                        comments}, this.SET_ItAssign_v2OperationCompleted, userState);
        }
        
        private void OnSET_ItAssign_v2OperationCompleted(object arg) {
            if ((this.SET_ItAssign_v2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SET_ItAssign_v2Completed(this, new SET_ItAssign_v2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/SET_ItCancel", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CommandResponse SET_ItCancel(string User, string Password, string mId, string regId, string comments) {
            object[] results = this.Invoke("SET_ItCancel", new object[] {
                        User,
                        Password,
                        mId,
                        regId,
                        comments});
            return ((CommandResponse)(results[0]));
        }
        
        public void SET_ItCancelAsync(string User, string Password, string mId, string regId, string comments) {
            this.SET_ItCancelAsync(User, Password, mId, regId, comments, null);
        }
        
        public void SET_ItCancelAsync(string User, string Password, string mId, string regId, string comments, object userState) {
            if ((this.SET_ItCancelOperationCompleted == null)) {
                this.SET_ItCancelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSET_ItCancelOperationCompleted);
            }
            this.InvokeAsync("SET_ItCancel", new object[] {
                        User,
                        Password,
                        mId,
                        regId,
                        comments}, this.SET_ItCancelOperationCompleted, userState);
        }
        
        private void OnSET_ItCancelOperationCompleted(object arg) {
            if ((this.SET_ItCancelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SET_ItCancelCompleted(this, new SET_ItCancelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_CmdStatus", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CmdStatusResponse GET_CmdStatus(string User, string Password, string mId, string cmdId) {
            object[] results = this.Invoke("GET_CmdStatus", new object[] {
                        User,
                        Password,
                        mId,
                        cmdId});
            return ((CmdStatusResponse)(results[0]));
        }
        
        public void GET_CmdStatusAsync(string User, string Password, string mId, string cmdId) {
            this.GET_CmdStatusAsync(User, Password, mId, cmdId, null);
        }
        
        public void GET_CmdStatusAsync(string User, string Password, string mId, string cmdId, object userState) {
            if ((this.GET_CmdStatusOperationCompleted == null)) {
                this.GET_CmdStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_CmdStatusOperationCompleted);
            }
            this.InvokeAsync("GET_CmdStatus", new object[] {
                        User,
                        Password,
                        mId,
                        cmdId}, this.GET_CmdStatusOperationCompleted, userState);
        }
        
        private void OnGET_CmdStatusOperationCompleted(object arg) {
            if ((this.GET_CmdStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_CmdStatusCompleted(this, new GET_CmdStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/SET_CmdCancel", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CommandResponse SET_CmdCancel(string User, string Password, string mId, string cmdId) {
            object[] results = this.Invoke("SET_CmdCancel", new object[] {
                        User,
                        Password,
                        mId,
                        cmdId});
            return ((CommandResponse)(results[0]));
        }
        
        public void SET_CmdCancelAsync(string User, string Password, string mId, string cmdId) {
            this.SET_CmdCancelAsync(User, Password, mId, cmdId, null);
        }
        
        public void SET_CmdCancelAsync(string User, string Password, string mId, string cmdId, object userState) {
            if ((this.SET_CmdCancelOperationCompleted == null)) {
                this.SET_CmdCancelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSET_CmdCancelOperationCompleted);
            }
            this.InvokeAsync("SET_CmdCancel", new object[] {
                        User,
                        Password,
                        mId,
                        cmdId}, this.SET_CmdCancelOperationCompleted, userState);
        }
        
        private void OnSET_CmdCancelOperationCompleted(object arg) {
            if ((this.SET_CmdCancelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SET_CmdCancelCompleted(this, new SET_CmdCancelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_GeoCoding", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GeoCodingResponse GET_GeoCoding(string User, string Password, string address, string countryISO) {
            object[] results = this.Invoke("GET_GeoCoding", new object[] {
                        User,
                        Password,
                        address,
                        countryISO});
            return ((GeoCodingResponse)(results[0]));
        }
        
        public void GET_GeoCodingAsync(string User, string Password, string address, string countryISO) {
            this.GET_GeoCodingAsync(User, Password, address, countryISO, null);
        }
        
        public void GET_GeoCodingAsync(string User, string Password, string address, string countryISO, object userState) {
            if ((this.GET_GeoCodingOperationCompleted == null)) {
                this.GET_GeoCodingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_GeoCodingOperationCompleted);
            }
            this.InvokeAsync("GET_GeoCoding", new object[] {
                        User,
                        Password,
                        address,
                        countryISO}, this.GET_GeoCodingOperationCompleted, userState);
        }
        
        private void OnGET_GeoCodingOperationCompleted(object arg) {
            if ((this.GET_GeoCodingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_GeoCodingCompleted(this, new GET_GeoCodingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_GeoCodingPOI", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GeoCodingResponse GET_GeoCodingPOI(string User, string Password, string POI_name, string countryISO, string region) {
            object[] results = this.Invoke("GET_GeoCodingPOI", new object[] {
                        User,
                        Password,
                        POI_name,
                        countryISO,
                        region});
            return ((GeoCodingResponse)(results[0]));
        }
        
        public void GET_GeoCodingPOIAsync(string User, string Password, string POI_name, string countryISO, string region) {
            this.GET_GeoCodingPOIAsync(User, Password, POI_name, countryISO, region, null);
        }
        
        public void GET_GeoCodingPOIAsync(string User, string Password, string POI_name, string countryISO, string region, object userState) {
            if ((this.GET_GeoCodingPOIOperationCompleted == null)) {
                this.GET_GeoCodingPOIOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_GeoCodingPOIOperationCompleted);
            }
            this.InvokeAsync("GET_GeoCodingPOI", new object[] {
                        User,
                        Password,
                        POI_name,
                        countryISO,
                        region}, this.GET_GeoCodingPOIOperationCompleted, userState);
        }
        
        private void OnGET_GeoCodingPOIOperationCompleted(object arg) {
            if ((this.GET_GeoCodingPOICompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_GeoCodingPOICompleted(this, new GET_GeoCodingPOICompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_GeoCodingUSERPOI", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GeoCodingResponse GET_GeoCodingUSERPOI(string User, string Password, string POI_name) {
            object[] results = this.Invoke("GET_GeoCodingUSERPOI", new object[] {
                        User,
                        Password,
                        POI_name});
            return ((GeoCodingResponse)(results[0]));
        }
        
        public void GET_GeoCodingUSERPOIAsync(string User, string Password, string POI_name) {
            this.GET_GeoCodingUSERPOIAsync(User, Password, POI_name, null);
        }
        
        public void GET_GeoCodingUSERPOIAsync(string User, string Password, string POI_name, object userState) {
            if ((this.GET_GeoCodingUSERPOIOperationCompleted == null)) {
                this.GET_GeoCodingUSERPOIOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_GeoCodingUSERPOIOperationCompleted);
            }
            this.InvokeAsync("GET_GeoCodingUSERPOI", new object[] {
                        User,
                        Password,
                        POI_name}, this.GET_GeoCodingUSERPOIOperationCompleted, userState);
        }
        
        private void OnGET_GeoCodingUSERPOIOperationCompleted(object arg) {
            if ((this.GET_GeoCodingUSERPOICompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_GeoCodingUSERPOICompleted(this, new GET_GeoCodingUSERPOICompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_NearestMobiles", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public NearestResponse GET_NearestMobiles(string User, string Password, string FleetId, string GroupId, string ProfileId, string x, string y) {
            object[] results = this.Invoke("GET_NearestMobiles", new object[] {
                        User,
                        Password,
                        FleetId,
                        GroupId,
                        ProfileId,
                        x,
                        y});
            return ((NearestResponse)(results[0]));
        }
        
        public void GET_NearestMobilesAsync(string User, string Password, string FleetId, string GroupId, string ProfileId, string x, string y) {
            this.GET_NearestMobilesAsync(User, Password, FleetId, GroupId, ProfileId, x, y, null);
        }
        
        public void GET_NearestMobilesAsync(string User, string Password, string FleetId, string GroupId, string ProfileId, string x, string y, object userState) {
            if ((this.GET_NearestMobilesOperationCompleted == null)) {
                this.GET_NearestMobilesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_NearestMobilesOperationCompleted);
            }
            this.InvokeAsync("GET_NearestMobiles", new object[] {
                        User,
                        Password,
                        FleetId,
                        GroupId,
                        ProfileId,
                        x,
                        y}, this.GET_NearestMobilesOperationCompleted, userState);
        }
        
        private void OnGET_NearestMobilesOperationCompleted(object arg) {
            if ((this.GET_NearestMobilesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_NearestMobilesCompleted(this, new GET_NearestMobilesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_MobileInfo", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MobileInfoResponse GET_MobileInfo(string User, string Password, string mId) {
            object[] results = this.Invoke("GET_MobileInfo", new object[] {
                        User,
                        Password,
                        mId});
            return ((MobileInfoResponse)(results[0]));
        }
        
        public void GET_MobileInfoAsync(string User, string Password, string mId) {
            this.GET_MobileInfoAsync(User, Password, mId, null);
        }
        
        public void GET_MobileInfoAsync(string User, string Password, string mId, object userState) {
            if ((this.GET_MobileInfoOperationCompleted == null)) {
                this.GET_MobileInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_MobileInfoOperationCompleted);
            }
            this.InvokeAsync("GET_MobileInfo", new object[] {
                        User,
                        Password,
                        mId}, this.GET_MobileInfoOperationCompleted, userState);
        }
        
        private void OnGET_MobileInfoOperationCompleted(object arg) {
            if ((this.GET_MobileInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_MobileInfoCompleted(this, new GET_MobileInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/SET_ServiceAssign", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceAssignResponse SET_ServiceAssign(string User, string Password, string mId, string destClientId, string destMobileId, string destX_1, string destY_1, string destInfo_1, string destX_2, string destY_2, string destInfo_2, string contactNit, string contactName, string contactPhone, string contactAddress) {
            object[] results = this.Invoke("SET_ServiceAssign", new object[] {
                        User,
                        Password,
                        mId,
                        destClientId,
                        destMobileId,
                        destX_1,
                        destY_1,
                        destInfo_1,
                        destX_2,
                        destY_2,
                        destInfo_2,
                        contactNit,
                        contactName,
                        contactPhone,
                        contactAddress});
            return ((ServiceAssignResponse)(results[0]));
        }
        
        public void SET_ServiceAssignAsync(string User, string Password, string mId, string destClientId, string destMobileId, string destX_1, string destY_1, string destInfo_1, string destX_2, string destY_2, string destInfo_2, string contactNit, string contactName, string contactPhone, string contactAddress) {
            this.SET_ServiceAssignAsync(User, Password, mId, destClientId, destMobileId, destX_1, destY_1, destInfo_1, destX_2, destY_2, destInfo_2, contactNit, contactName, contactPhone, contactAddress, null);
        }
        
        public void SET_ServiceAssignAsync(string User, string Password, string mId, string destClientId, string destMobileId, string destX_1, string destY_1, string destInfo_1, string destX_2, string destY_2, string destInfo_2, string contactNit, string contactName, string contactPhone, string contactAddress, object userState) {
            if ((this.SET_ServiceAssignOperationCompleted == null)) {
                this.SET_ServiceAssignOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSET_ServiceAssignOperationCompleted);
            }
            this.InvokeAsync("SET_ServiceAssign", new object[] {
                        User,
                        Password,
                        mId,
                        destClientId,
                        destMobileId,
                        destX_1,
                        destY_1,
                        destInfo_1,
                        destX_2,
                        destY_2,
                        destInfo_2,
                        contactNit,
                        contactName,
                        contactPhone,
                        contactAddress}, this.SET_ServiceAssignOperationCompleted, userState);
        }
        
        private void OnSET_ServiceAssignOperationCompleted(object arg) {
            if ((this.SET_ServiceAssignCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SET_ServiceAssignCompleted(this, new SET_ServiceAssignCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/SEND_QuickMessageCfg", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CommandResponse SEND_QuickMessageCfg(string User, string Password, string mId, string QMsgId, string QMsgText) {
            object[] results = this.Invoke("SEND_QuickMessageCfg", new object[] {
                        User,
                        Password,
                        mId,
                        QMsgId,
                        QMsgText});
            return ((CommandResponse)(results[0]));
        }
        
        public void SEND_QuickMessageCfgAsync(string User, string Password, string mId, string QMsgId, string QMsgText) {
            this.SEND_QuickMessageCfgAsync(User, Password, mId, QMsgId, QMsgText, null);
        }
        
        public void SEND_QuickMessageCfgAsync(string User, string Password, string mId, string QMsgId, string QMsgText, object userState) {
            if ((this.SEND_QuickMessageCfgOperationCompleted == null)) {
                this.SEND_QuickMessageCfgOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSEND_QuickMessageCfgOperationCompleted);
            }
            this.InvokeAsync("SEND_QuickMessageCfg", new object[] {
                        User,
                        Password,
                        mId,
                        QMsgId,
                        QMsgText}, this.SEND_QuickMessageCfgOperationCompleted, userState);
        }
        
        private void OnSEND_QuickMessageCfgOperationCompleted(object arg) {
            if ((this.SEND_QuickMessageCfgCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SEND_QuickMessageCfgCompleted(this, new SEND_QuickMessageCfgCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_ServiceInfo", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceInfoResponse GET_ServiceInfo(string User, string Password, string serviceId) {
            object[] results = this.Invoke("GET_ServiceInfo", new object[] {
                        User,
                        Password,
                        serviceId});
            return ((ServiceInfoResponse)(results[0]));
        }
        
        public void GET_ServiceInfoAsync(string User, string Password, string serviceId) {
            this.GET_ServiceInfoAsync(User, Password, serviceId, null);
        }
        
        public void GET_ServiceInfoAsync(string User, string Password, string serviceId, object userState) {
            if ((this.GET_ServiceInfoOperationCompleted == null)) {
                this.GET_ServiceInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_ServiceInfoOperationCompleted);
            }
            this.InvokeAsync("GET_ServiceInfo", new object[] {
                        User,
                        Password,
                        serviceId}, this.GET_ServiceInfoOperationCompleted, userState);
        }
        
        private void OnGET_ServiceInfoOperationCompleted(object arg) {
            if ((this.GET_ServiceInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_ServiceInfoCompleted(this, new GET_ServiceInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_ServicesHistory", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServicesLogResponse GET_ServicesHistory(string User, string Password, string mId, string UTC_datetime_init, string UTC_datetime_end) {
            object[] results = this.Invoke("GET_ServicesHistory", new object[] {
                        User,
                        Password,
                        mId,
                        UTC_datetime_init,
                        UTC_datetime_end});
            return ((ServicesLogResponse)(results[0]));
        }
        
        public void GET_ServicesHistoryAsync(string User, string Password, string mId, string UTC_datetime_init, string UTC_datetime_end) {
            this.GET_ServicesHistoryAsync(User, Password, mId, UTC_datetime_init, UTC_datetime_end, null);
        }
        
        public void GET_ServicesHistoryAsync(string User, string Password, string mId, string UTC_datetime_init, string UTC_datetime_end, object userState) {
            if ((this.GET_ServicesHistoryOperationCompleted == null)) {
                this.GET_ServicesHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_ServicesHistoryOperationCompleted);
            }
            this.InvokeAsync("GET_ServicesHistory", new object[] {
                        User,
                        Password,
                        mId,
                        UTC_datetime_init,
                        UTC_datetime_end}, this.GET_ServicesHistoryOperationCompleted, userState);
        }
        
        private void OnGET_ServicesHistoryOperationCompleted(object arg) {
            if ((this.GET_ServicesHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_ServicesHistoryCompleted(this, new GET_ServicesHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_DriversHistory", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DriversLogResponse GET_DriversHistory(string User, string Password, string mId, string UTC_datetime_init, string UTC_datetime_end) {
            object[] results = this.Invoke("GET_DriversHistory", new object[] {
                        User,
                        Password,
                        mId,
                        UTC_datetime_init,
                        UTC_datetime_end});
            return ((DriversLogResponse)(results[0]));
        }
        
        public void GET_DriversHistoryAsync(string User, string Password, string mId, string UTC_datetime_init, string UTC_datetime_end) {
            this.GET_DriversHistoryAsync(User, Password, mId, UTC_datetime_init, UTC_datetime_end, null);
        }
        
        public void GET_DriversHistoryAsync(string User, string Password, string mId, string UTC_datetime_init, string UTC_datetime_end, object userState) {
            if ((this.GET_DriversHistoryOperationCompleted == null)) {
                this.GET_DriversHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_DriversHistoryOperationCompleted);
            }
            this.InvokeAsync("GET_DriversHistory", new object[] {
                        User,
                        Password,
                        mId,
                        UTC_datetime_init,
                        UTC_datetime_end}, this.GET_DriversHistoryOperationCompleted, userState);
        }
        
        private void OnGET_DriversHistoryOperationCompleted(object arg) {
            if ((this.GET_DriversHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_DriversHistoryCompleted(this, new GET_DriversHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_CounterHistory", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CounterLogResponse GET_CounterHistory(string User, string Password, string mId, string CounterID, string UTC_datetime_init, string UTC_datetime_end) {
            object[] results = this.Invoke("GET_CounterHistory", new object[] {
                        User,
                        Password,
                        mId,
                        CounterID,
                        UTC_datetime_init,
                        UTC_datetime_end});
            return ((CounterLogResponse)(results[0]));
        }
        
        public void GET_CounterHistoryAsync(string User, string Password, string mId, string CounterID, string UTC_datetime_init, string UTC_datetime_end) {
            this.GET_CounterHistoryAsync(User, Password, mId, CounterID, UTC_datetime_init, UTC_datetime_end, null);
        }
        
        public void GET_CounterHistoryAsync(string User, string Password, string mId, string CounterID, string UTC_datetime_init, string UTC_datetime_end, object userState) {
            if ((this.GET_CounterHistoryOperationCompleted == null)) {
                this.GET_CounterHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_CounterHistoryOperationCompleted);
            }
            this.InvokeAsync("GET_CounterHistory", new object[] {
                        User,
                        Password,
                        mId,
                        CounterID,
                        UTC_datetime_init,
                        UTC_datetime_end}, this.GET_CounterHistoryOperationCompleted, userState);
        }
        
        private void OnGET_CounterHistoryOperationCompleted(object arg) {
            if ((this.GET_CounterHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_CounterHistoryCompleted(this, new GET_CounterHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_GeolocatedPassengerHistory", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GeolocatedPassengerLogResponse GET_GeolocatedPassengerHistory(string User, string Password, string mId, string datetime_init, string datetime_end) {
            object[] results = this.Invoke("GET_GeolocatedPassengerHistory", new object[] {
                        User,
                        Password,
                        mId,
                        datetime_init,
                        datetime_end});
            return ((GeolocatedPassengerLogResponse)(results[0]));
        }
        
        public void GET_GeolocatedPassengerHistoryAsync(string User, string Password, string mId, string datetime_init, string datetime_end) {
            this.GET_GeolocatedPassengerHistoryAsync(User, Password, mId, datetime_init, datetime_end, null);
        }
        
        public void GET_GeolocatedPassengerHistoryAsync(string User, string Password, string mId, string datetime_init, string datetime_end, object userState) {
            if ((this.GET_GeolocatedPassengerHistoryOperationCompleted == null)) {
                this.GET_GeolocatedPassengerHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_GeolocatedPassengerHistoryOperationCompleted);
            }
            this.InvokeAsync("GET_GeolocatedPassengerHistory", new object[] {
                        User,
                        Password,
                        mId,
                        datetime_init,
                        datetime_end}, this.GET_GeolocatedPassengerHistoryOperationCompleted, userState);
        }
        
        private void OnGET_GeolocatedPassengerHistoryOperationCompleted(object arg) {
            if ((this.GET_GeolocatedPassengerHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_GeolocatedPassengerHistoryCompleted(this, new GET_GeolocatedPassengerHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_PassengersCounter", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PassengersLogResponse GET_PassengersCounter(string User, string Password, string mId, string UTC_datetime_init, string UTC_datetime_end) {
            object[] results = this.Invoke("GET_PassengersCounter", new object[] {
                        User,
                        Password,
                        mId,
                        UTC_datetime_init,
                        UTC_datetime_end});
            return ((PassengersLogResponse)(results[0]));
        }
        
        public void GET_PassengersCounterAsync(string User, string Password, string mId, string UTC_datetime_init, string UTC_datetime_end) {
            this.GET_PassengersCounterAsync(User, Password, mId, UTC_datetime_init, UTC_datetime_end, null);
        }
        
        public void GET_PassengersCounterAsync(string User, string Password, string mId, string UTC_datetime_init, string UTC_datetime_end, object userState) {
            if ((this.GET_PassengersCounterOperationCompleted == null)) {
                this.GET_PassengersCounterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_PassengersCounterOperationCompleted);
            }
            this.InvokeAsync("GET_PassengersCounter", new object[] {
                        User,
                        Password,
                        mId,
                        UTC_datetime_init,
                        UTC_datetime_end}, this.GET_PassengersCounterOperationCompleted, userState);
        }
        
        private void OnGET_PassengersCounterOperationCompleted(object arg) {
            if ((this.GET_PassengersCounterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_PassengersCounterCompleted(this, new GET_PassengersCounterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/SET_Driver", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CommandResponse SET_Driver(string User, string Password, string mId, string DrvId) {
            object[] results = this.Invoke("SET_Driver", new object[] {
                        User,
                        Password,
                        mId,
                        DrvId});
            return ((CommandResponse)(results[0]));
        }
        
        public void SET_DriverAsync(string User, string Password, string mId, string DrvId) {
            this.SET_DriverAsync(User, Password, mId, DrvId, null);
        }
        
        public void SET_DriverAsync(string User, string Password, string mId, string DrvId, object userState) {
            if ((this.SET_DriverOperationCompleted == null)) {
                this.SET_DriverOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSET_DriverOperationCompleted);
            }
            this.InvokeAsync("SET_Driver", new object[] {
                        User,
                        Password,
                        mId,
                        DrvId}, this.SET_DriverOperationCompleted, userState);
        }
        
        private void OnSET_DriverOperationCompleted(object arg) {
            if ((this.SET_DriverCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SET_DriverCompleted(this, new SET_DriverCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_CAN_variables", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CANVariablesListResponse GET_CAN_variables(string User, string Password, string mId) {
            object[] results = this.Invoke("GET_CAN_variables", new object[] {
                        User,
                        Password,
                        mId});
            return ((CANVariablesListResponse)(results[0]));
        }
        
        public void GET_CAN_variablesAsync(string User, string Password, string mId) {
            this.GET_CAN_variablesAsync(User, Password, mId, null);
        }
        
        public void GET_CAN_variablesAsync(string User, string Password, string mId, object userState) {
            if ((this.GET_CAN_variablesOperationCompleted == null)) {
                this.GET_CAN_variablesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_CAN_variablesOperationCompleted);
            }
            this.InvokeAsync("GET_CAN_variables", new object[] {
                        User,
                        Password,
                        mId}, this.GET_CAN_variablesOperationCompleted, userState);
        }
        
        private void OnGET_CAN_variablesOperationCompleted(object arg) {
            if ((this.GET_CAN_variablesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_CAN_variablesCompleted(this, new GET_CAN_variablesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_CANEventsHistory", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CANEventListResponse GET_CANEventsHistory(string User, string Password, string mId, string vIndex, string UTC_datetime_init, string UTC_datetime_end) {
            object[] results = this.Invoke("GET_CANEventsHistory", new object[] {
                        User,
                        Password,
                        mId,
                        vIndex,
                        UTC_datetime_init,
                        UTC_datetime_end});
            return ((CANEventListResponse)(results[0]));
        }
        
        public void GET_CANEventsHistoryAsync(string User, string Password, string mId, string vIndex, string UTC_datetime_init, string UTC_datetime_end) {
            this.GET_CANEventsHistoryAsync(User, Password, mId, vIndex, UTC_datetime_init, UTC_datetime_end, null);
        }
        
        public void GET_CANEventsHistoryAsync(string User, string Password, string mId, string vIndex, string UTC_datetime_init, string UTC_datetime_end, object userState) {
            if ((this.GET_CANEventsHistoryOperationCompleted == null)) {
                this.GET_CANEventsHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_CANEventsHistoryOperationCompleted);
            }
            this.InvokeAsync("GET_CANEventsHistory", new object[] {
                        User,
                        Password,
                        mId,
                        vIndex,
                        UTC_datetime_init,
                        UTC_datetime_end}, this.GET_CANEventsHistoryOperationCompleted, userState);
        }
        
        private void OnGET_CANEventsHistoryOperationCompleted(object arg) {
            if ((this.GET_CANEventsHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_CANEventsHistoryCompleted(this, new GET_CANEventsHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_OffLineMobiles", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MobileListResponse GET_OffLineMobiles(string User, string Password, string FleetId, string MinOfflineTime) {
            object[] results = this.Invoke("GET_OffLineMobiles", new object[] {
                        User,
                        Password,
                        FleetId,
                        MinOfflineTime});
            return ((MobileListResponse)(results[0]));
        }
        
        public void GET_OffLineMobilesAsync(string User, string Password, string FleetId, string MinOfflineTime) {
            this.GET_OffLineMobilesAsync(User, Password, FleetId, MinOfflineTime, null);
        }
        
        public void GET_OffLineMobilesAsync(string User, string Password, string FleetId, string MinOfflineTime, object userState) {
            if ((this.GET_OffLineMobilesOperationCompleted == null)) {
                this.GET_OffLineMobilesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_OffLineMobilesOperationCompleted);
            }
            this.InvokeAsync("GET_OffLineMobiles", new object[] {
                        User,
                        Password,
                        FleetId,
                        MinOfflineTime}, this.GET_OffLineMobilesOperationCompleted, userState);
        }
        
        private void OnGET_OffLineMobilesOperationCompleted(object arg) {
            if ((this.GET_OffLineMobilesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_OffLineMobilesCompleted(this, new GET_OffLineMobilesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_MobileStatusHistory", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MobileStatusLogResponse GET_MobileStatusHistory(string User, string Password, string mId, string UTC_datetime_init, string UTC_datetime_end) {
            object[] results = this.Invoke("GET_MobileStatusHistory", new object[] {
                        User,
                        Password,
                        mId,
                        UTC_datetime_init,
                        UTC_datetime_end});
            return ((MobileStatusLogResponse)(results[0]));
        }
        
        public void GET_MobileStatusHistoryAsync(string User, string Password, string mId, string UTC_datetime_init, string UTC_datetime_end) {
            this.GET_MobileStatusHistoryAsync(User, Password, mId, UTC_datetime_init, UTC_datetime_end, null);
        }
        
        public void GET_MobileStatusHistoryAsync(string User, string Password, string mId, string UTC_datetime_init, string UTC_datetime_end, object userState) {
            if ((this.GET_MobileStatusHistoryOperationCompleted == null)) {
                this.GET_MobileStatusHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_MobileStatusHistoryOperationCompleted);
            }
            this.InvokeAsync("GET_MobileStatusHistory", new object[] {
                        User,
                        Password,
                        mId,
                        UTC_datetime_init,
                        UTC_datetime_end}, this.GET_MobileStatusHistoryOperationCompleted, userState);
        }
        
        private void OnGET_MobileStatusHistoryOperationCompleted(object arg) {
            if ((this.GET_MobileStatusHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_MobileStatusHistoryCompleted(this, new GET_MobileStatusHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_ZonesList", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetZonesResponse GET_ZonesList(string User, string Password, string FleetId, string getPoints) {
            object[] results = this.Invoke("GET_ZonesList", new object[] {
                        User,
                        Password,
                        FleetId,
                        getPoints});
            return ((GetZonesResponse)(results[0]));
        }
        
        public void GET_ZonesListAsync(string User, string Password, string FleetId, string getPoints) {
            this.GET_ZonesListAsync(User, Password, FleetId, getPoints, null);
        }
        
        public void GET_ZonesListAsync(string User, string Password, string FleetId, string getPoints, object userState) {
            if ((this.GET_ZonesListOperationCompleted == null)) {
                this.GET_ZonesListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_ZonesListOperationCompleted);
            }
            this.InvokeAsync("GET_ZonesList", new object[] {
                        User,
                        Password,
                        FleetId,
                        getPoints}, this.GET_ZonesListOperationCompleted, userState);
        }
        
        private void OnGET_ZonesListOperationCompleted(object arg) {
            if ((this.GET_ZonesListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_ZonesListCompleted(this, new GET_ZonesListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/SET_ZoneAssign", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response SET_ZoneAssign(string User, string Password, string mId, string zoneId, string input_Notify, string output_Notify, string input_SMSList, string input_EMAILList, string input_FleetAlert, string output_SMSList, string output_EMAILList, string output_FleetAlert, string sun_schedule, string sun_from, string sun_to, string mon_schedule, string mon_from, string mon_to, string tue_schedule, string tue_from, string tue_to, string wed_schedule, string wed_from, string wed_to, string thu_schedule, string thu_from, string thu_to, string fri_schedule, string fri_from, string fri_to, string sat_schedule, string sat_from, string sat_to) {
            object[] results = this.Invoke("SET_ZoneAssign", new object[] {
                        User,
                        Password,
                        mId,
                        zoneId,
                        input_Notify,
                        output_Notify,
                        input_SMSList,
                        input_EMAILList,
                        input_FleetAlert,
                        output_SMSList,
                        output_EMAILList,
                        output_FleetAlert,
                        sun_schedule,
                        sun_from,
                        sun_to,
                        mon_schedule,
                        mon_from,
                        mon_to,
                        tue_schedule,
                        tue_from,
                        tue_to,
                        wed_schedule,
                        wed_from,
                        wed_to,
                        thu_schedule,
                        thu_from,
                        thu_to,
                        fri_schedule,
                        fri_from,
                        fri_to,
                        sat_schedule,
                        sat_from,
                        sat_to});
            return ((Response)(results[0]));
        }
        
        public void SET_ZoneAssignAsync(string User, string Password, string mId, string zoneId, string input_Notify, string output_Notify, string input_SMSList, string input_EMAILList, string input_FleetAlert, string output_SMSList, string output_EMAILList, string output_FleetAlert, string sun_schedule, string sun_from, string sun_to, string mon_schedule, string mon_from, string mon_to, string tue_schedule, string tue_from, string tue_to, string wed_schedule, string wed_from, string wed_to, string thu_schedule, string thu_from, string thu_to, string fri_schedule, string fri_from, string fri_to, string sat_schedule, string sat_from, string sat_to) {
            this.SET_ZoneAssignAsync(User, Password, mId, zoneId, input_Notify, output_Notify, input_SMSList, input_EMAILList, input_FleetAlert, output_SMSList, output_EMAILList, output_FleetAlert, sun_schedule, sun_from, sun_to, mon_schedule, mon_from, mon_to, tue_schedule, tue_from, tue_to, wed_schedule, wed_from, wed_to, thu_schedule, thu_from, thu_to, fri_schedule, fri_from, fri_to, sat_schedule, sat_from, sat_to, null);
        }
        
        public void SET_ZoneAssignAsync(string User, string Password, string mId, string zoneId, string input_Notify, string output_Notify, string input_SMSList, string input_EMAILList, string input_FleetAlert, string output_SMSList, string output_EMAILList, string output_FleetAlert, string sun_schedule, string sun_from, string sun_to, string mon_schedule, string mon_from, string mon_to, string tue_schedule, string tue_from, string tue_to, string wed_schedule, string wed_from, string wed_to, string thu_schedule, string thu_from, string thu_to, string fri_schedule, string fri_from, string fri_to, string sat_schedule, string sat_from, string sat_to, object userState) {
            if ((this.SET_ZoneAssignOperationCompleted == null)) {
                this.SET_ZoneAssignOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSET_ZoneAssignOperationCompleted);
            }
            this.InvokeAsync("SET_ZoneAssign", new object[] {
                        User,
                        Password,
                        mId,
                        zoneId,
                        input_Notify,
                        output_Notify,
                        input_SMSList,
                        input_EMAILList,
                        input_FleetAlert,
                        output_SMSList,
                        output_EMAILList,
                        output_FleetAlert,
                        sun_schedule,
                        sun_from,
                        sun_to,
                        mon_schedule,
                        mon_from,
                        mon_to,
                        tue_schedule,
                        tue_from,
                        tue_to,
                        wed_schedule,
                        wed_from,
                        wed_to,
                        thu_schedule,
                        thu_from,
                        thu_to,
                        fri_schedule,
                        fri_from,
                        fri_to,
                        sat_schedule,
                        sat_from,
                        sat_to}, this.SET_ZoneAssignOperationCompleted, userState);
        }
        
        private void OnSET_ZoneAssignOperationCompleted(object arg) {
            if ((this.SET_ZoneAssignCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SET_ZoneAssignCompleted(this, new SET_ZoneAssignCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/SET_ZoneUnAssign", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response SET_ZoneUnAssign(string User, string Password, string mId, string zoneId) {
            object[] results = this.Invoke("SET_ZoneUnAssign", new object[] {
                        User,
                        Password,
                        mId,
                        zoneId});
            return ((Response)(results[0]));
        }
        
        public void SET_ZoneUnAssignAsync(string User, string Password, string mId, string zoneId) {
            this.SET_ZoneUnAssignAsync(User, Password, mId, zoneId, null);
        }
        
        public void SET_ZoneUnAssignAsync(string User, string Password, string mId, string zoneId, object userState) {
            if ((this.SET_ZoneUnAssignOperationCompleted == null)) {
                this.SET_ZoneUnAssignOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSET_ZoneUnAssignOperationCompleted);
            }
            this.InvokeAsync("SET_ZoneUnAssign", new object[] {
                        User,
                        Password,
                        mId,
                        zoneId}, this.SET_ZoneUnAssignOperationCompleted, userState);
        }
        
        private void OnSET_ZoneUnAssignOperationCompleted(object arg) {
            if ((this.SET_ZoneUnAssignCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SET_ZoneUnAssignCompleted(this, new SET_ZoneUnAssignCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_AssignedZonesList", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetZonesResponse GET_AssignedZonesList(string User, string Password, string mId) {
            object[] results = this.Invoke("GET_AssignedZonesList", new object[] {
                        User,
                        Password,
                        mId});
            return ((GetZonesResponse)(results[0]));
        }
        
        public void GET_AssignedZonesListAsync(string User, string Password, string mId) {
            this.GET_AssignedZonesListAsync(User, Password, mId, null);
        }
        
        public void GET_AssignedZonesListAsync(string User, string Password, string mId, object userState) {
            if ((this.GET_AssignedZonesListOperationCompleted == null)) {
                this.GET_AssignedZonesListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_AssignedZonesListOperationCompleted);
            }
            this.InvokeAsync("GET_AssignedZonesList", new object[] {
                        User,
                        Password,
                        mId}, this.GET_AssignedZonesListOperationCompleted, userState);
        }
        
        private void OnGET_AssignedZonesListOperationCompleted(object arg) {
            if ((this.GET_AssignedZonesListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_AssignedZonesListCompleted(this, new GET_AssignedZonesListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_CommandList", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MobileCommandResponse GET_CommandList(string User, string Password, string mId) {
            object[] results = this.Invoke("GET_CommandList", new object[] {
                        User,
                        Password,
                        mId});
            return ((MobileCommandResponse)(results[0]));
        }
        
        public void GET_CommandListAsync(string User, string Password, string mId) {
            this.GET_CommandListAsync(User, Password, mId, null);
        }
        
        public void GET_CommandListAsync(string User, string Password, string mId, object userState) {
            if ((this.GET_CommandListOperationCompleted == null)) {
                this.GET_CommandListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_CommandListOperationCompleted);
            }
            this.InvokeAsync("GET_CommandList", new object[] {
                        User,
                        Password,
                        mId}, this.GET_CommandListOperationCompleted, userState);
        }
        
        private void OnGET_CommandListOperationCompleted(object arg) {
            if ((this.GET_CommandListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_CommandListCompleted(this, new GET_CommandListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/SEND_CommandToMobile", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SendCmdResponse SEND_CommandToMobile(string User, string Password, string mId, string cId) {
            object[] results = this.Invoke("SEND_CommandToMobile", new object[] {
                        User,
                        Password,
                        mId,
                        cId});
            return ((SendCmdResponse)(results[0]));
        }
        
        public void SEND_CommandToMobileAsync(string User, string Password, string mId, string cId) {
            this.SEND_CommandToMobileAsync(User, Password, mId, cId, null);
        }
        
        public void SEND_CommandToMobileAsync(string User, string Password, string mId, string cId, object userState) {
            if ((this.SEND_CommandToMobileOperationCompleted == null)) {
                this.SEND_CommandToMobileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSEND_CommandToMobileOperationCompleted);
            }
            this.InvokeAsync("SEND_CommandToMobile", new object[] {
                        User,
                        Password,
                        mId,
                        cId}, this.SEND_CommandToMobileOperationCompleted, userState);
        }
        
        private void OnSEND_CommandToMobileOperationCompleted(object arg) {
            if ((this.SEND_CommandToMobileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SEND_CommandToMobileCompleted(this, new SEND_CommandToMobileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/SEND_MsgToMobile", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SendCmdResponse SEND_MsgToMobile(string User, string Password, string mId, string MsgText) {
            object[] results = this.Invoke("SEND_MsgToMobile", new object[] {
                        User,
                        Password,
                        mId,
                        MsgText});
            return ((SendCmdResponse)(results[0]));
        }
        
        public void SEND_MsgToMobileAsync(string User, string Password, string mId, string MsgText) {
            this.SEND_MsgToMobileAsync(User, Password, mId, MsgText, null);
        }
        
        public void SEND_MsgToMobileAsync(string User, string Password, string mId, string MsgText, object userState) {
            if ((this.SEND_MsgToMobileOperationCompleted == null)) {
                this.SEND_MsgToMobileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSEND_MsgToMobileOperationCompleted);
            }
            this.InvokeAsync("SEND_MsgToMobile", new object[] {
                        User,
                        Password,
                        mId,
                        MsgText}, this.SEND_MsgToMobileOperationCompleted, userState);
        }
        
        private void OnSEND_MsgToMobileOperationCompleted(object arg) {
            if ((this.SEND_MsgToMobileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SEND_MsgToMobileCompleted(this, new SEND_MsgToMobileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_QuickMessageLog", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QuickMessageLogResponse GET_QuickMessageLog(string User, string Password, string mId, string UTC_datetime_init, string UTC_datetime_end) {
            object[] results = this.Invoke("GET_QuickMessageLog", new object[] {
                        User,
                        Password,
                        mId,
                        UTC_datetime_init,
                        UTC_datetime_end});
            return ((QuickMessageLogResponse)(results[0]));
        }
        
        public void GET_QuickMessageLogAsync(string User, string Password, string mId, string UTC_datetime_init, string UTC_datetime_end) {
            this.GET_QuickMessageLogAsync(User, Password, mId, UTC_datetime_init, UTC_datetime_end, null);
        }
        
        public void GET_QuickMessageLogAsync(string User, string Password, string mId, string UTC_datetime_init, string UTC_datetime_end, object userState) {
            if ((this.GET_QuickMessageLogOperationCompleted == null)) {
                this.GET_QuickMessageLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_QuickMessageLogOperationCompleted);
            }
            this.InvokeAsync("GET_QuickMessageLog", new object[] {
                        User,
                        Password,
                        mId,
                        UTC_datetime_init,
                        UTC_datetime_end}, this.GET_QuickMessageLogOperationCompleted, userState);
        }
        
        private void OnGET_QuickMessageLogOperationCompleted(object arg) {
            if ((this.GET_QuickMessageLogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_QuickMessageLogCompleted(this, new GET_QuickMessageLogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_SATMobileStatus", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetSATStatusResponse GET_SATMobileStatus(string User, string Password, string FleetId) {
            object[] results = this.Invoke("GET_SATMobileStatus", new object[] {
                        User,
                        Password,
                        FleetId});
            return ((GetSATStatusResponse)(results[0]));
        }
        
        public void GET_SATMobileStatusAsync(string User, string Password, string FleetId) {
            this.GET_SATMobileStatusAsync(User, Password, FleetId, null);
        }
        
        public void GET_SATMobileStatusAsync(string User, string Password, string FleetId, object userState) {
            if ((this.GET_SATMobileStatusOperationCompleted == null)) {
                this.GET_SATMobileStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_SATMobileStatusOperationCompleted);
            }
            this.InvokeAsync("GET_SATMobileStatus", new object[] {
                        User,
                        Password,
                        FleetId}, this.GET_SATMobileStatusOperationCompleted, userState);
        }
        
        private void OnGET_SATMobileStatusOperationCompleted(object arg) {
            if ((this.GET_SATMobileStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_SATMobileStatusCompleted(this, new GET_SATMobileStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/SET_SATMobileStatus", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CommandResponse SET_SATMobileStatus(string User, string Password, string mId, string mStatus) {
            object[] results = this.Invoke("SET_SATMobileStatus", new object[] {
                        User,
                        Password,
                        mId,
                        mStatus});
            return ((CommandResponse)(results[0]));
        }
        
        public void SET_SATMobileStatusAsync(string User, string Password, string mId, string mStatus) {
            this.SET_SATMobileStatusAsync(User, Password, mId, mStatus, null);
        }
        
        public void SET_SATMobileStatusAsync(string User, string Password, string mId, string mStatus, object userState) {
            if ((this.SET_SATMobileStatusOperationCompleted == null)) {
                this.SET_SATMobileStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSET_SATMobileStatusOperationCompleted);
            }
            this.InvokeAsync("SET_SATMobileStatus", new object[] {
                        User,
                        Password,
                        mId,
                        mStatus}, this.SET_SATMobileStatusOperationCompleted, userState);
        }
        
        private void OnSET_SATMobileStatusOperationCompleted(object arg) {
            if ((this.SET_SATMobileStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SET_SATMobileStatusCompleted(this, new SET_SATMobileStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_LastLocationByPlate", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EventListResponse GET_LastLocationByPlate(string User, string Password, string mPlaca) {
            object[] results = this.Invoke("GET_LastLocationByPlate", new object[] {
                        User,
                        Password,
                        mPlaca});
            return ((EventListResponse)(results[0]));
        }
        
        public void GET_LastLocationByPlateAsync(string User, string Password, string mPlaca) {
            this.GET_LastLocationByPlateAsync(User, Password, mPlaca, null);
        }
        
        public void GET_LastLocationByPlateAsync(string User, string Password, string mPlaca, object userState) {
            if ((this.GET_LastLocationByPlateOperationCompleted == null)) {
                this.GET_LastLocationByPlateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_LastLocationByPlateOperationCompleted);
            }
            this.InvokeAsync("GET_LastLocationByPlate", new object[] {
                        User,
                        Password,
                        mPlaca}, this.GET_LastLocationByPlateOperationCompleted, userState);
        }
        
        private void OnGET_LastLocationByPlateOperationCompleted(object arg) {
            if ((this.GET_LastLocationByPlateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_LastLocationByPlateCompleted(this, new GET_LastLocationByPlateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_ItPointHistory", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ItLogResponse GET_ItPointHistory(string User, string Password, string GroupId, string Itinerary, string GroupGeofenceIndex, string UTC_datetime_init, string UTC_datetime_end) {
            object[] results = this.Invoke("GET_ItPointHistory", new object[] {
                        User,
                        Password,
                        GroupId,
                        Itinerary,
                        GroupGeofenceIndex,
                        UTC_datetime_init,
                        UTC_datetime_end});
            return ((ItLogResponse)(results[0]));
        }
        
        public void GET_ItPointHistoryAsync(string User, string Password, string GroupId, string Itinerary, string GroupGeofenceIndex, string UTC_datetime_init, string UTC_datetime_end) {
            this.GET_ItPointHistoryAsync(User, Password, GroupId, Itinerary, GroupGeofenceIndex, UTC_datetime_init, UTC_datetime_end, null);
        }
        
        public void GET_ItPointHistoryAsync(string User, string Password, string GroupId, string Itinerary, string GroupGeofenceIndex, string UTC_datetime_init, string UTC_datetime_end, object userState) {
            if ((this.GET_ItPointHistoryOperationCompleted == null)) {
                this.GET_ItPointHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_ItPointHistoryOperationCompleted);
            }
            this.InvokeAsync("GET_ItPointHistory", new object[] {
                        User,
                        Password,
                        GroupId,
                        Itinerary,
                        GroupGeofenceIndex,
                        UTC_datetime_init,
                        UTC_datetime_end}, this.GET_ItPointHistoryOperationCompleted, userState);
        }
        
        private void OnGET_ItPointHistoryOperationCompleted(object arg) {
            if ((this.GET_ItPointHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_ItPointHistoryCompleted(this, new GET_ItPointHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_NextItPointArrival", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ItPointArrivalResponse GET_NextItPointArrival(string User, string Password, string mId) {
            object[] results = this.Invoke("GET_NextItPointArrival", new object[] {
                        User,
                        Password,
                        mId});
            return ((ItPointArrivalResponse)(results[0]));
        }
        
        public void GET_NextItPointArrivalAsync(string User, string Password, string mId) {
            this.GET_NextItPointArrivalAsync(User, Password, mId, null);
        }
        
        public void GET_NextItPointArrivalAsync(string User, string Password, string mId, object userState) {
            if ((this.GET_NextItPointArrivalOperationCompleted == null)) {
                this.GET_NextItPointArrivalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_NextItPointArrivalOperationCompleted);
            }
            this.InvokeAsync("GET_NextItPointArrival", new object[] {
                        User,
                        Password,
                        mId}, this.GET_NextItPointArrivalOperationCompleted, userState);
        }
        
        private void OnGET_NextItPointArrivalOperationCompleted(object arg) {
            if ((this.GET_NextItPointArrivalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_NextItPointArrivalCompleted(this, new GET_NextItPointArrivalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/GET_MobileOperationInfo", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MobileOperationInfoResponse GET_MobileOperationInfo(string User, string Password) {
            object[] results = this.Invoke("GET_MobileOperationInfo", new object[] {
                        User,
                        Password});
            return ((MobileOperationInfoResponse)(results[0]));
        }
        
        public void GET_MobileOperationInfoAsync(string User, string Password) {
            this.GET_MobileOperationInfoAsync(User, Password, null);
        }
        
        public void GET_MobileOperationInfoAsync(string User, string Password, object userState) {
            if ((this.GET_MobileOperationInfoOperationCompleted == null)) {
                this.GET_MobileOperationInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_MobileOperationInfoOperationCompleted);
            }
            this.InvokeAsync("GET_MobileOperationInfo", new object[] {
                        User,
                        Password}, this.GET_MobileOperationInfoOperationCompleted, userState);
        }
        
        private void OnGET_MobileOperationInfoOperationCompleted(object arg) {
            if ((this.GET_MobileOperationInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_MobileOperationInfoCompleted(this, new GET_MobileOperationInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/SET_InsertDriver", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InsertResponse SET_InsertDriver(string User, string Password, Driver Driver) {
            object[] results = this.Invoke("SET_InsertDriver", new object[] {
                        User,
                        Password,
                        Driver});
            return ((InsertResponse)(results[0]));
        }
        
        public void SET_InsertDriverAsync(string User, string Password, Driver Driver) {
            this.SET_InsertDriverAsync(User, Password, Driver, null);
        }
        
        public void SET_InsertDriverAsync(string User, string Password, Driver Driver, object userState) {
            if ((this.SET_InsertDriverOperationCompleted == null)) {
                this.SET_InsertDriverOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSET_InsertDriverOperationCompleted);
            }
            this.InvokeAsync("SET_InsertDriver", new object[] {
                        User,
                        Password,
                        Driver}, this.SET_InsertDriverOperationCompleted, userState);
        }
        
        private void OnSET_InsertDriverOperationCompleted(object arg) {
            if ((this.SET_InsertDriverCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SET_InsertDriverCompleted(this, new SET_InsertDriverCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/SET_UpdateDriver", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CommandResponse SET_UpdateDriver(string User, string Password, Driver Driver) {
            object[] results = this.Invoke("SET_UpdateDriver", new object[] {
                        User,
                        Password,
                        Driver});
            return ((CommandResponse)(results[0]));
        }
        
        public void SET_UpdateDriverAsync(string User, string Password, Driver Driver) {
            this.SET_UpdateDriverAsync(User, Password, Driver, null);
        }
        
        public void SET_UpdateDriverAsync(string User, string Password, Driver Driver, object userState) {
            if ((this.SET_UpdateDriverOperationCompleted == null)) {
                this.SET_UpdateDriverOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSET_UpdateDriverOperationCompleted);
            }
            this.InvokeAsync("SET_UpdateDriver", new object[] {
                        User,
                        Password,
                        Driver}, this.SET_UpdateDriverOperationCompleted, userState);
        }
        
        private void OnSET_UpdateDriverOperationCompleted(object arg) {
            if ((this.SET_UpdateDriverCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SET_UpdateDriverCompleted(this, new SET_UpdateDriverCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lanvovan.com/webservices/SET_DeleteDriver", RequestNamespace="http://lanvovan.com/webservices/", ResponseNamespace="http://lanvovan.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CommandResponse SET_DeleteDriver(string User, string Password, ulong idDriver) {
            object[] results = this.Invoke("SET_DeleteDriver", new object[] {
                        User,
                        Password,
                        idDriver});
            return ((CommandResponse)(results[0]));
        }
        
        public void SET_DeleteDriverAsync(string User, string Password, ulong idDriver) {
            this.SET_DeleteDriverAsync(User, Password, idDriver, null);
        }
        
        public void SET_DeleteDriverAsync(string User, string Password, ulong idDriver, object userState) {
            if ((this.SET_DeleteDriverOperationCompleted == null)) {
                this.SET_DeleteDriverOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSET_DeleteDriverOperationCompleted);
            }
            this.InvokeAsync("SET_DeleteDriver", new object[] {
                        User,
                        Password,
                        idDriver}, this.SET_DeleteDriverOperationCompleted, userState);
        }
        
        private void OnSET_DeleteDriverOperationCompleted(object arg) {
            if ((this.SET_DeleteDriverCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SET_DeleteDriverCompleted(this, new SET_DeleteDriverCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
