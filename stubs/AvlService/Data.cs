// Stand-in for the tracking company's web service: the data it serves.
// The data file (data.xml) is read with XmlSerializer into the classes below; each row class
// names its attributes after the members of the program's AVL_Plus.sasService class it becomes,
// and Data.Map copies the same-named members over.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace AvlService
{
    [XmlRoot("AvlData")]
    public class Data
    {
        [XmlArray("Users"), XmlArrayItem("User")] public List<DUser> Users = new List<DUser>();
        [XmlArray("Accounts"), XmlArrayItem("Account")] public List<DAccount> Accounts = new List<DAccount>();
        [XmlArray("Fleets"), XmlArrayItem("Fleet")] public List<DFleet> Fleets = new List<DFleet>();
        [XmlArray("Mobiles"), XmlArrayItem("Mobile")] public List<DMobile> Mobiles = new List<DMobile>();
        [XmlArray("Drivers"), XmlArrayItem("Driver")] public List<DDriver> Drivers = new List<DDriver>();
        [XmlArray("Groups"), XmlArrayItem("Group")] public List<DGroup> Groups = new List<DGroup>();
        [XmlArray("Itineraries"), XmlArrayItem("Itinerary")] public List<DItinerary> Itineraries = new List<DItinerary>();
        [XmlArray("CanVariables"), XmlArrayItem("Variable")] public List<DCanVariable> CanVariables = new List<DCanVariable>();
        [XmlArray("Events"), XmlArrayItem("Event")] public List<DEvent> Events = new List<DEvent>();
        [XmlArray("Alerts"), XmlArrayItem("Alert")] public List<DAlert> Alerts = new List<DAlert>();
        [XmlArray("DriverLogs"), XmlArrayItem("Assignment")] public List<DDriverLog> DriverLogs = new List<DDriverLog>();
        [XmlArray("Counters"), XmlArrayItem("Counter")] public List<DCounter> Counters = new List<DCounter>();
        [XmlArray("Passengers"), XmlArrayItem("Count")] public List<DPassengers> Passengers = new List<DPassengers>();
        [XmlArray("ItineraryLogs"), XmlArrayItem("ItLog")] public List<DItLog> ItineraryLogs = new List<DItLog>();
        [XmlArray("CanEvents"), XmlArrayItem("CanEvent")] public List<DCanEvent> CanEvents = new List<DCanEvent>();
        [XmlArray("StatusLogs"), XmlArrayItem("Status")] public List<DStatus> StatusLogs = new List<DStatus>();
        [XmlArray("Services"), XmlArrayItem("Service")] public List<DService> Services = new List<DService>();
        [XmlArray("QuickMessages"), XmlArrayItem("Message")] public List<DQuickMessage> QuickMessages = new List<DQuickMessage>();

        public const string TimeFormat = "yyyy-MM-dd HH:mm:ss";

        public static Data Load(string path)
        {
            using (var f = File.OpenRead(path))
                return (Data)new XmlSerializer(typeof(Data)).Deserialize(f);
        }

        /// <summary>Parses a "yyyy-MM-dd HH:mm:ss" time; null for "0000-00-00 00:00:00" or a bad value.</summary>
        public static DateTime? Time(string s)
        {
            DateTime t;
            if (DateTime.TryParseExact((s ?? "").Trim(), TimeFormat, CultureInfo.InvariantCulture,
                    DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out t))
                return t;
            return null;
        }

        /// <summary>
        /// Makes a T (a class of the program's proxy) from a data row: copies every field of the row to
        /// the writable property of T with the same name and type. Strings left empty are sent as "".
        /// </summary>
        public static T Map<T>(object row) where T : new()
        {
            var r = new T();
            var fields = row.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).ToDictionary(f => f.Name);
            foreach (var p in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!p.CanWrite) continue;
                FieldInfo f;
                if (fields.TryGetValue(p.Name, out f) && p.PropertyType.IsAssignableFrom(f.FieldType))
                    p.SetValue(r, f.GetValue(row));
                if (p.PropertyType == typeof(string) && p.GetValue(r) == null)
                    p.SetValue(r, "");
            }
            return r;
        }
    }

    public class DUser
    {
        [XmlAttribute] public string name;
        [XmlAttribute] public string password;
        [XmlAttribute] public string profile;
        [XmlAttribute] public int AccountId;
        [XmlAttribute] public int FleetId;
    }

    public class DAccount
    {
        [XmlAttribute] public int AccountId;
        [XmlAttribute] public string a_name;
    }

    public class DFleet
    {
        [XmlAttribute] public int FleetId;
        [XmlAttribute] public int AccountId;
        [XmlAttribute] public string f_name;
    }

    public class DMobile
    {
        [XmlAttribute] public string mId;
        [XmlAttribute] public int mIdFleet;
        [XmlAttribute] public string mDescription;
        [XmlAttribute] public string mMake;
        [XmlAttribute] public string mPlaca;
        [XmlAttribute] public string mDevice;
        [XmlAttribute] public string mDevice_version;
        [XmlAttribute] public string mImei;
        [XmlAttribute] public string mPhoneNumber;
        [XmlAttribute] public long mDriverId;
        [XmlAttribute] public int mProfile;
        [XmlAttribute] public string mActivo;
        [XmlAttribute] public string mContactName;
        [XmlAttribute] public string mContactNit;
        [XmlAttribute] public string mContactAddress;
        [XmlAttribute] public string mContactEmail;
        [XmlAttribute] public string mContactPhoneNumber;
        [XmlAttribute] public string mComments;
    }

    public class DDriver
    {
        [XmlAttribute] public long dr_Id;
        [XmlAttribute] public string dr_cedula;
        [XmlAttribute] public int dr_IdFleet;
        [XmlAttribute] public string dr_name;
        [XmlAttribute] public string dr_address;
        [XmlAttribute] public string dr_phone;
        [XmlAttribute] public string dr_cellphone;
        [XmlAttribute] public string dr_email;
        [XmlAttribute] public string dr_mId;
        /// <summary>Mobiles the driver may drive, separated by spaces in the file.</summary>
        [XmlAttribute] public string[] dr_mIdValids;
    }

    public class DGroup
    {
        [XmlAttribute] public long gId;
        [XmlAttribute] public int FleetId;
        [XmlAttribute] public string gName;
        /// <summary>The group's mobiles (mId), separated by spaces in the file.</summary>
        [XmlAttribute] public string[] mobiles;
    }

    public class DItinerary
    {
        [XmlAttribute] public long ItId;
        [XmlAttribute] public long gId;
        [XmlAttribute] public string It_name;
        [XmlElement("Point")] public List<DItPoint> Points = new List<DItPoint>();
    }

    public class DItPoint
    {
        [XmlAttribute] public int p_index;
        [XmlAttribute] public string geofence_name;
    }

    public class DCanVariable
    {
        [XmlAttribute] public string mId;
        [XmlAttribute] public int vIndex;
        [XmlAttribute] public string vDescription;
    }

    public class DEvent
    {
        [XmlAttribute] public long regId;
        [XmlAttribute] public string mId;
        [XmlAttribute] public int eventID;
        [XmlAttribute] public string eventDescription;
        [XmlAttribute] public string system_GMT;
        [XmlAttribute] public string gps_GMT;
        [XmlAttribute] public double latitude;
        [XmlAttribute] public double longitude;
        [XmlAttribute] public int altitude;
        [XmlAttribute] public int speed;
        [XmlAttribute] public int precision;
        [XmlAttribute] public int heading;
        [XmlAttribute] public int age;
        [XmlAttribute] public string address;
        /// <summary>Speed limit that was exceeded (0: none).</summary>
        [XmlAttribute] public int limit_exceeded;
        [XmlAttribute] public long driver_id;
        [XmlAttribute] public string driver_name;
    }

    public class DAlert
    {
        [XmlAttribute] public long regId;
        [XmlAttribute] public string mId;
        [XmlAttribute] public string aType;
        [XmlAttribute] public string aDescription;
        [XmlAttribute] public string aAlert_GMT;
        [XmlAttribute] public string aDeleted;
        [XmlAttribute] public string aDeleted_GMT;
        [XmlAttribute] public string aUserDeleted;
        [XmlAttribute] public string aComments;
    }

    public class DDriverLog
    {
        [XmlAttribute] public long regId;
        [XmlAttribute] public string mId;
        [XmlAttribute] public long dr_Id;
        [XmlAttribute] public string drl_name;
        [XmlAttribute] public string drl_assign;
        [XmlAttribute] public string drl_user;
        [XmlAttribute] public string drl_UTCdatetime;
    }

    public class DCounter
    {
        [XmlAttribute] public long regId;
        [XmlAttribute] public string mId;
        [XmlAttribute] public int counterId;
        [XmlAttribute] public long value;
        [XmlAttribute] public string gps_UTC;
        [XmlAttribute] public string system_UTC;
    }

    public class DPassengers
    {
        [XmlAttribute] public long regId;
        [XmlAttribute] public string mId;
        [XmlAttribute] public string p_station;
        [XmlAttribute] public string p_total;
        [XmlAttribute] public string p_doorId;
        [XmlAttribute] public int p_ingresos;
        [XmlAttribute] public int p_salidas;
        [XmlAttribute] public int p_bloqueos;
        [XmlAttribute] public string gps_UTC;
        [XmlAttribute] public string system_UTC;
    }

    public class DItLog
    {
        [XmlAttribute] public long regId;
        [XmlAttribute] public string mId;
        [XmlAttribute] public long ItId;
        [XmlAttribute] public long driver;
        [XmlAttribute] public string auto;
        [XmlAttribute] public string timeUnit;
        [XmlAttribute] public string close;
        [XmlAttribute] public int violations;
        [XmlAttribute] public string leaveroute;
        [XmlAttribute] public string canceled;
        [XmlAttribute] public string userCanceled;
        [XmlAttribute] public string running;
        [XmlAttribute] public string comments;
        [XmlAttribute] public string regtime;
        [XmlAttribute] public string inittime;
        [XmlAttribute] public string endtime;
        [XmlAttribute] public int totalIngresos;
        [XmlAttribute] public int totalSalidas;
        [XmlAttribute] public int totalBloqueos;
        [XmlElement("Point")] public List<DItPointLog> Points = new List<DItPointLog>();
    }

    public class DItPointLog
    {
        [XmlAttribute] public int p_index;
        [XmlAttribute] public string p_violation;
        [XmlAttribute] public int p_error;
        [XmlAttribute] public string p_realtime;
        [XmlAttribute] public string p_gpstime;
        [XmlAttribute] public string p_expectedtime;
        [XmlAttribute] public int p_difference;
        [XmlAttribute] public string p_total;
        [XmlAttribute] public int p_ingresos;
        [XmlAttribute] public int p_salidas;
        [XmlAttribute] public int p_bloqueos;
    }

    public class DCanEvent
    {
        [XmlAttribute] public long regId;
        [XmlAttribute] public string mId;
        /// <summary>1: level very high, 2: level very low, 3: periodic report.</summary>
        [XmlAttribute] public int eventID;
        [XmlAttribute] public int vIndex;
        [XmlAttribute] public double vValue;
        [XmlAttribute] public string system_GMT;
        [XmlAttribute] public string gps_GMT;
        [XmlAttribute] public double latitude;
        [XmlAttribute] public double longitude;
        [XmlAttribute] public int altitude;
        [XmlAttribute] public int speed;
        [XmlAttribute] public int precision;
        [XmlAttribute] public int heading;
        [XmlAttribute] public int age;
        [XmlAttribute] public int slope;
        [XmlAttribute] public string address;
    }

    public class DStatus
    {
        [XmlAttribute] public long regId;
        [XmlAttribute] public string mId;
        [XmlAttribute] public string user;
        [XmlAttribute] public string datetime_GMT;
        [XmlAttribute] public int status;
    }

    public class DService
    {
        [XmlAttribute] public long Id;
        [XmlAttribute] public long reassignedId;
        [XmlAttribute] public string user;
        [XmlAttribute] public string mId;
        [XmlAttribute] public string destMobile;
        [XmlAttribute] public long destClientId;
        [XmlAttribute] public double destX_1;
        [XmlAttribute] public double destY_1;
        [XmlAttribute] public string destInfo_1;
        [XmlAttribute] public double destX_2;
        [XmlAttribute] public double destY_2;
        [XmlAttribute] public string destInfo_2;
        [XmlAttribute] public string contactNit;
        [XmlAttribute] public string contactName;
        [XmlAttribute] public string contactPhone;
        [XmlAttribute] public string contactAddress;
        [XmlAttribute] public string reg_datetime;
        [XmlAttribute] public string accept_datetime;
        [XmlAttribute] public string close_datetime;
        [XmlAttribute] public int status;
        [XmlAttribute] public long driver;
        [XmlElement("Status")] public List<DServiceStatus> StatusLog = new List<DServiceStatus>();
    }

    public class DServiceStatus
    {
        [XmlAttribute] public ulong regId;
        [XmlAttribute] public string user;
        [XmlAttribute] public string comments;
        [XmlAttribute] public string datetime_GMT;
        [XmlAttribute] public int status;
    }

    public class DQuickMessage
    {
        [XmlAttribute] public long Id;
        [XmlAttribute] public string mId;
        [XmlAttribute] public long mDriverId;
        [XmlAttribute] public long mServiceId;
        [XmlAttribute] public string mMessage;
        [XmlAttribute] public int mStatus;
        [XmlAttribute] public string mDateRec;
        [XmlAttribute] public string mDateResp;
    }
}
