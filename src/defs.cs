/*
 * Holds the application's configuration and describes each kind of history export. The cfg
 * constructor reads two INI files into public fields: avlplus.ini, one level above the current
 * directory, and default.ini, inside it. Each set* method then writes one value back with
 * AddKeyCrypt, saves the file and updates the matching field. Per-category settings are indexed by
 * the cat_* integers, which also pick the INI section name out of categories, and column settings
 * for the first two categories are cached lazily in colsCfg. historyBase and its subclasses hold
 * each export's header fields, sizes, font size, file base name and type, plus KML and CSV header
 * helpers.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace AVL_Plus
{
    /// <summary>
    /// Class for user profiles
    /// </summary>
    public class userProfiles
    {

        /// <summary>
        /// User Profile definitions. 
        /// </summary>
        public const string USER = "U";             // Normal user
        public const string DEVELOPER_ADMIN = "P";  // Administrator of AVLPlus App
        public const string SUPER_ADMIN = "S";      // Administrator of webServices Book
        public const string ACCOUNT_ADMIN = "A";    // Administrator of personal account into the Book
        public const string ACCOUNT_MONITOR = "M";  // Monitor of personal account into the Book
        public const string FLEET_ADMIN = "F";      // Fleet Administrator of fleet in fleetUNE mode
    }


    /// <summary>
    /// Counter definition and Description
    /// </summary>
    public class counter
    {
        public int id;
        public string description;
        public string unit;

        public counter(int _id, string _description, string _unit)
        {
            id = _id;
            description = _description;
            unit = _unit;
        }

        /// <summary>
        /// List and combo controls that show items through ToString display the description, while
        /// id and unit stay on the object for lookup.
        /// </summary>
        public override string ToString()
        {
            return description;
        }

    }

    /// <summary>
    /// Pairs a numeric id with a display text in the same shape as counter, without a unit;
    /// ToString again returns only the description.
    /// </summary>
    public class mobileProfile
    {
        public int id;
        public string description;

        public mobileProfile(int _id, string _description)
        {
            id = _id;
            description = _description;
        }

        public override string ToString()
        {
            return description;
        }

    }

    /// <summary>
    /// Configuration class
    /// </summary>
    public class cfg
    {

        /// <summary>
        /// Names of the itinerary history columns, filled by the constructor with 33 entries. It is
        /// null until then, and Array.Resize on a null array creates a new one of the requested
        /// size.
        /// </summary>
        public string[] itCols;

        #region config items

        /// <summary>
        /// Counter codes are not contiguous (0 to 5, then 10 and 11), so match a code by searching
        /// on id rather than using it as a position in this array.
        /// </summary>
        public counter[] counters = { new counter(0, "Distancia total recorrida", "Km")
                                    , new counter(1, "Tiempo encendido", "min") 
                                    , new counter(2, "Tiempo en movimiento", "min") 
                                    , new counter(3, "Tiempo de la unidad encendida", "min") 
                                    , new counter(4, "Tiempo de la unidad online", "min") 
                                    , new counter(5, "Tiempo con posición GPS válida", "min") 
                                    , new counter(10, "Consumo combustible por CAN", "L") 
                                    , new counter(11, "Total distancia por CAN", "Km") };


        /// <summary>
        /// Plain display strings, separate from the mobileProfile class in this file; no ids are
        /// attached to them here.
        /// </summary>
        public string[] mobileProfiles = { "General"
                                         , "Transporte público urbano"
                                         , "Transporte público intermunicipal"
                                         , "Servicio de TAXI"
                                         , "Servicio de asistencia"
                                         , "Maquinaria" };


        /// <summary>
        /// These flags and the user, pass and wsURL values come from the Connection section of
        /// avlplus.ini in the constructor. They change only through setSaveUser, setSavePass and
        /// setWsURL, which also write them back to the file.
        /// </summary>
        public bool saveUser = false;
        public bool savePass = false;
        /// <summary>
        /// wsURL is the address in use; defWsURL is the fallback read from default.ini and
        /// substituted whenever the stored address fails the prefix check in the constructor.
        /// </summary>
        public string wsURL = "";
        public string defWsURL = "";
        public string user = "";
        public string pass = "";


        /// <summary>
        /// defFleetUNE holds the raw text from default.ini and serves as the default when
        /// avlplus.ini lacks UNE_fleet/isUNEfleet; fleetUNE is true only if the final value is
        /// exactly "Y".
        /// </summary>
        public string defFleetUNE = "";
        public bool fleetUNE = false;
        public bool fleetNORRITEC = false;

        // Formatos de fecha y hora a aplicar
        public bool AmPm = false;
        /// <summary>
        /// Standard .NET custom format pieces: hh is a 12-hour hour and tt the AM/PM designator,
        /// while dateTimeDBFormat uses HH for a 24-hour hour, so 3 pm formats as 03 with hh but as
        /// 15 with HH.
        /// </summary>
        public string timeHourFormat = "hh";
        public string timeSecondFormat = ":ss";
        public string timeAmPmFormat = "tt";
        public string dateFormat = "yyyy-MM-dd";
        public string dateTimeDBFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// Array for categories
        /// </summary>
        public string[] categories = new string[11];


        /// <summary>
        /// Array for columns of each of watchable categories
        /// [number of history categories][unknown number of columns][3 (original name, alt name, included)]
        /// </summary>
        public string[][][] colsCfg = new string[2][][];

        /// <summary>
        /// Default for all columns not present in ini file
        /// </summary>
        public string colIncDef = "N";


        // indexes for values inside colsCfg
        public const int Const_OriginalName = 0;
        /// <summary>
        /// Each colsCfg entry is a three-string array read at these positions: original column
        /// name, alternate name, and "Y" or "N" for whether the column is included.
        /// </summary>
        public const int Const_AltName = 1;
        public const int Const_InclChecked = 2;
        
        #region Category: ItHistory
        ///<summary>
        /// category for ItHistory
        /// </summary>
        public int cat_ItHistory = 0;
        /// <summary>
        /// Indexed by the cat_* values 0 to 10, so every category has a slot.
        /// </summary>
        public bool[] localTimeZone = new bool[11];
        /// <summary>
        /// Length 1, so only cat_ItHistory (0) is a valid index here and in exUserCancel.
        /// </summary>
        public bool[] exNoClose = new bool[1];
        public bool[] exUserCancel = new bool[1];

        /// <summary>
        /// Length 10 covers cat_* values 0 to 9; the constructor fills only the ItHistory and
        /// PassengerHistory slots, and the others stay false.
        /// </summary>
        public bool[] statSummary = new bool[10];


        #endregion Category: ItHistory

        #region Category: EvHistory

        /// <summary>
        /// category for EvHistory
        /// </summary>
        public int cat_EvHistory = 1;

        #endregion Category: EvHistory

        /// <summary>
        /// category for AlertHistory
        /// </summary>
        public int cat_AlertHistory = 2;
        /// <summary>
        /// category for DriverHistory
        /// </summary>
        public int cat_DriverHistory = 3;
        /// <summary>
        /// category for CounterHistory
        /// </summary>
        public int cat_CounterHistory = 4;
        /// <summary>
        /// category for PassengerHistory
        /// </summary>
        public int cat_PassengerHistory = 5;
        /// <summary>
        /// category for can_readerHistory
        /// </summary>
        public int cat_CANReaderHistory = 6;

        #region Category: OfflineMobiles
        /// <summary>
        /// category for mOfflineMobiles
        /// </summary>
        public int cat_OfflineMobiles = 7;
        /// <summary>
        /// Threshold for the OfflineMobiles category. The value 120 stays in place when the INI
        /// value is missing or not an integer.
        /// </summary>
        public int minOffline = 120;
        #endregion Category: OfflineMobiles

        /// <summary>
        /// Together with the cat_* fields above, these run 0 to 10, matching the eleven slots of
        /// categories and localTimeZone. Each value also selects the INI section name through
        /// categories.
        /// </summary>
        public int cat_StatusHistory = 8;

        public int cat_ServiceHistory = 9;

        public int cat_StatusMsgHistory = 10;

        #endregion config items


        /// <summary>
        /// Static, so creating a second cfg reopens both files and replaces these references for
        /// every instance; every setter writes through myIni.
        /// </summary>
        public static IniFile.IniFile myIni;
        public static IniFile.IniFile myDefIni;

        /// <summary>
        /// Order matters here. default.ini is read first because its values are the fallbacks for
        /// avlplus.ini, and categories must be filled before any per-category key is read, since
        /// the section name comes from that array.
        /// </summary>
        public cfg()
        {
            // Paths are built from the process's current directory, not from the executable's
            // location, so a different working directory reads different files.
            myIni = new IniFile.IniFile(System.IO.Directory.GetCurrentDirectory() + @"\..\avlplus.ini", true);
            myDefIni = new IniFile.IniFile(System.IO.Directory.GetCurrentDirectory() + @"\default.ini", true);

            defWsURL = myDefIni.GetKeyCryptValue("Connection", "wsURL", "https://www.fleettrack.example/b2b/");
            defFleetUNE = myDefIni.GetKeyValue("UNE_fleet", "isUNEfleet", "N");

            wsURL = myIni.GetKeyCryptValue("Connection", "wsURL", defWsURL);
            wsURL = (!wsURL.StartsWith("http://") && wsURL.StartsWith("https://www.")) ? wsURL : defWsURL;
            user = myIni.GetKeyCryptValue("Connection", "user", "");
            pass = myIni.GetKeyCryptValue("Connection", "pass", "");
            // Only the exact text "Y" turns these flags on; a missing key reads as "" and leaves
            // them false.
            saveUser = (myIni.GetKeyCryptValue("Connection", "saveUser", "") == "Y");
            savePass = (myIni.GetKeyCryptValue("Connection", "savePass", "") == "Y");

            // These two keys are read through GetKeyValue, not through the crypt variant used for
            // the Connection and category keys.
            fleetUNE = (myIni.GetKeyValue("UNE_fleet", "isUNEfleet", defFleetUNE) == "Y");
            fleetNORRITEC = (myIni.GetKeyValue("NORRITEC_fleet", "isNORRITECfleet", "N") == "Y");

            // Set before the other category names because the column-default check below reads the
            // ItHistory section by this name.
            categories[cat_ItHistory] = "ItHistory";
            try
            {
                // If the ItHistory section already lists an mId key, columns missing from the file
                // default to excluded ("N"). If the key is absent, or reading the section throws,
                // the default becomes "Y" and every unlisted column is included.
                ArrayList myItCategories =  myIni.GetKeys(categories[cat_ItHistory]);
                if (!myItCategories.Contains("mId"))
                    colIncDef = "Y";
            }
            catch
            {
                colIncDef = "Y";
            }

            // A fixed list of 33 itinerary column names in the same order as
            // itineraryHistory.HeaderFields, but without mFleetId and mFleetName.
            Array.Resize(ref itCols, 33);
            itCols[0] = "mId";
            itCols[1] = "mDescription";
            itCols[2] = "ItId";
            itCols[3] = "It_name";
            itCols[4] = "regId";
            itCols[5] = "driver_Id";
            itCols[6] = "driver_name";
            itCols[7] = "auto";
            itCols[8] = "timeUnit";
            itCols[9] = "close";
            itCols[10] = "violations";
            itCols[11] = "leaveroute";
            itCols[12] = "canceled";
            itCols[13] = "userCanceled";
            itCols[14] = "comments";
            itCols[15] = "regtime";
            itCols[16] = "inittime";
            itCols[17] = "endtime";
            itCols[18] = "totalIngresos";
            itCols[19] = "totalSalidas";
            itCols[20] = "totalBloqueos";
            itCols[21] = "p_index";
            itCols[22] = "p_name";
            itCols[23] = "p_violation";
            itCols[24] = "p_error";
            itCols[25] = "p_realtime";
            itCols[26] = "p_gpstime";
            itCols[27] = "p_expectedtime";
            itCols[28] = "p_difference";
            itCols[29] = "p_total";
            itCols[30] = "p_ingresos";
            itCols[31] = "p_salidas";
            itCols[32] = "p_bloqueos";

            // Each cached category starts as an empty array, so getColIndex can scan it and
            // setColCfg and getColCfg can grow it with Array.Resize. colsCfg has only two slots,
            // for cat_ItHistory and cat_EvHistory.
            for (int i = 0; i < colsCfg.Length; i++)
            {
                colsCfg[i] = new string[0][];
            }

            categories[cat_EvHistory] = "EvHistory";
            categories[cat_AlertHistory] = "AlertHistory";
            categories[cat_DriverHistory] = "DriverHistory";
            categories[cat_CounterHistory] = "CouterHistory";
            categories[cat_PassengerHistory] = "PassengerHistory";
            categories[cat_CANReaderHistory] = "CANReaderHistory";
            categories[cat_OfflineMobiles] = "OfflineMobiles";
            categories[cat_StatusHistory] = "StatusHistory";
            categories[cat_ServiceHistory] = "ServiceHistory";
            categories[cat_StatusMsgHistory] = "StatusMsgHistory";

            // A flag counts as set only when its stored value is exactly "Y"; any other text, or a
            // missing key, gives false.
            localTimeZone[cat_ItHistory] = (myIni.GetKeyCryptValue(categories[cat_ItHistory], "localTimeZone", "") == "Y");
            exNoClose[cat_ItHistory] = (myIni.GetKeyCryptValue(categories[cat_ItHistory], "exNoClose", "") == "Y");
            exUserCancel[cat_ItHistory] = (myIni.GetKeyCryptValue(categories[cat_ItHistory], "exUserCancel", "") == "Y");

            statSummary[cat_ItHistory] = (myIni.GetKeyCryptValue(categories[cat_ItHistory], "statSummary", "") == "Y");

            localTimeZone[cat_EvHistory] = (myIni.GetKeyCryptValue(categories[cat_EvHistory], "localTimeZone", "") == "Y");

            localTimeZone[cat_AlertHistory] = (myIni.GetKeyCryptValue(categories[cat_AlertHistory], "localTimeZone", "") == "Y");

            localTimeZone[cat_DriverHistory] = (myIni.GetKeyCryptValue(categories[cat_DriverHistory], "localTimeZone", "") == "Y");

            localTimeZone[cat_CounterHistory] = (myIni.GetKeyCryptValue(categories[cat_CounterHistory], "localTimeZone", "") == "Y");

            localTimeZone[cat_PassengerHistory] = (myIni.GetKeyCryptValue(categories[cat_PassengerHistory], "localTimeZone", "") == "Y");
            // statSummary is read only for ItHistory and PassengerHistory; the other slots keep
            // their default false.
            statSummary[cat_PassengerHistory] = (myIni.GetKeyCryptValue(categories[cat_PassengerHistory], "statSummary", "") == "Y");

            localTimeZone[cat_CANReaderHistory] = (myIni.GetKeyCryptValue(categories[cat_CANReaderHistory], "localTimeZone", "") == "Y");

            localTimeZone[cat_OfflineMobiles] = (myIni.GetKeyCryptValue(categories[cat_OfflineMobiles], "localTimeZone", "") == "Y");
            try
            {
                // Convert.ToInt32 throws on an empty or non-numeric string, and the catch then
                // leaves minOffline at 120. The key name is minOfline, the same one setMinOffline
                // writes.
                minOffline = Convert.ToInt32(myIni.GetKeyCryptValue(categories[cat_OfflineMobiles], "minOfline", ""));
            }
            catch
            {
                // Ignorar errores
            }

            localTimeZone[cat_StatusHistory] = (myIni.GetKeyCryptValue(categories[cat_StatusHistory], "localTimeZone", "") == "Y");

            localTimeZone[cat_ServiceHistory] = (myIni.GetKeyCryptValue(categories[cat_ServiceHistory], "localTimeZone", "") == "Y");

            localTimeZone[cat_StatusMsgHistory] = (myIni.GetKeyCryptValue(categories[cat_StatusMsgHistory], "localTimeZone", "") == "Y");
        }

        /// <summary>
        /// Turning saving off through this overload also clears the stored user, since the empty
        /// string is what gets written.
        /// </summary>
        public void setSaveUser(bool save)
        {
            setSaveUser("", save);
        }
        /// <summary>
        /// The INI file is written and saved before the fields change, so if saving throws,
        /// saveUser and user keep their previous values. With save false, the user key is
        /// overwritten with an empty string and the in-memory user is cleared too, whatever was
        /// passed in.
        /// </summary>
        public void setSaveUser(string user, bool save)
        {
            myIni.AddKeyCrypt("Connection", "saveUser", (save ? "Y" : "N"));
            myIni.AddKeyCrypt("Connection", "user", (save ? user : ""));
            myIni.Save();
            saveUser = save;
            this.user = save ? user : "";
        }
        public void setSavePass(bool save)
        {
            setSavePass("", save);
        }
        /// <summary>
        /// Mirrors setSaveUser for the password: the pass key is cleared both in the file and in
        /// memory when save is false, and the file is saved before the fields change.
        /// </summary>
        public void setSavePass(string pass, bool save)
        {
            myIni.AddKeyCrypt("Connection", "savePass", (save ? "Y" : "N"));
            myIni.AddKeyCrypt("Connection", "pass", (save ? pass : ""));
            myIni.Save();
            this.pass = save ? pass : "";
            savePass = save;
        }
        public void setWsURL(string wsURL)
        {
            myIni.AddKeyCrypt("Connection", "wsURL", wsURL);
            myIni.Save();
            this.wsURL = wsURL;
        }

        /// <summary>
        /// category must be a valid index into both categories and localTimeZone (0 to 10). The
        /// value is written as "Y" or "N" under that category's own section, the form the
        /// constructor reads back, and the field is updated after the save.
        /// </summary>
        public void setLocalTimeZone(int category, bool value)
        {
            string myCategory = categories[category];

            myIni.AddKeyCrypt(myCategory, "localTimeZone", (value ? "Y" : "N"));
            myIni.Save();
            localTimeZone[category] = value;
        }

        /// <summary>
        /// Only category 0 (cat_ItHistory) is a valid index, since exNoClose has one slot; the flag
        /// is stored under that category's section as "Y" or "N".
        /// </summary>
        public void setExNoClose(int category, bool value)
        {
            string myCategory = categories[category];

            myIni.AddKeyCrypt(myCategory, "exNoClose", (value ? "Y" : "N"));
            myIni.Save();
            exNoClose[category] = value;
        }

        /// <summary>
        /// Follows the same single-slot rule as setExNoClose: only cat_ItHistory (0) is a valid
        /// category for exUserCancel.
        /// </summary>
        public void setExUserCancel(int category, bool value)
        {
            string myCategory = categories[category];

            myIni.AddKeyCrypt(myCategory, "exUserCancel", (value ? "Y" : "N"));
            myIni.Save();
            exUserCancel[category] = value;
        }

        /// <summary>
        /// Valid categories are 0 to 9, the length of statSummary; the constructor reads this flag
        /// back only for ItHistory and PassengerHistory.
        /// </summary>
        public void setStatSummary(int category, bool value)
        {
            string myCategory = categories[category];

            myIni.AddKeyCrypt(myCategory, "statSummary", (value ? "Y" : "N"));
            myIni.Save();
            statSummary[category] = value;
        }

        /// <summary>
        /// Returns false and writes nothing when getColIndex reports -2, meaning the category is
        /// outside colsCfg (not 0 or 1). Otherwise it stores the alternate name and flag joined by
        /// a pipe, keyed by the original column name in the category's section. For example,
        /// setColCfg(0, "mId", "Unidad", true) writes mId=Unidad|Y to the ItHistory section.
        /// </summary>
        public bool setColCfg(int category, string originalName, string altName, bool include)
        {
            int index = getColIndex(category, originalName);

            if (index > -2)
            {
                string cfgValue = String.Format("{0}|{1}", altName, (include ? "Y" : "N"));
                string myCategory = categories[category];

                myIni.AddKeyCrypt(myCategory, originalName, cfgValue);
                myIni.Save();

                // An index of -1 means the column was not cached yet, so the category array grows
                // by one and the new last slot is filled. An existing column reuses its index,
                // which keeps names unique in the cache.
                if (index < 0)
                {
                    index = colsCfg[category].Length;
                    Array.Resize(ref colsCfg[category], index+1);
                }

                colsCfg[category][index] = new string[] { originalName
                                                        , altName
                                                        , (include ? "Y" : "N") };
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Does a linear search by exact, case-sensitive comparison of the original name. It
        /// returns the position when found, -1 when the category is valid but the name is not
        /// cached, and -2 when the category is outside colsCfg. With colsCfg created with two
        /// slots, cat_AlertHistory (2) and higher give -2.
        /// </summary>
        public int getColIndex(int category, string originalName)
        {
            if ((category < colsCfg.Length) && (category > -1))
            {
                for (int i = 0; i < colsCfg[category].Length; i++)
                {
                    if (colsCfg[category][i][Const_OriginalName] == originalName)
                    {
                        return i;
                    }
                }

                return -1;
            }
            else
                return -2;
        }

        /// <summary>
        /// Returns a two-element array holding the alternate name and the Y/N include flag, or null
        /// when the category is outside colsCfg. A cached column is answered straight from colsCfg.
        /// An uncached column is looked up in the INI file and parsed and cached if present; if
        /// absent, setColCfg creates it with the original name as alternate name and colIncDef as
        /// flag.
        /// </summary>
        public string[] getColCfg(int category, string originalName)
        {
            int index = getColIndex(category, originalName);
            string[] column = new string[2];

            if (index == -1)
            {
                string myCategory = categories[category];
                string fieldInCategory = myIni.GetKeyCryptValue(myCategory, originalName, "");

                if (fieldInCategory != "")
                {
                    // Splits at the first pipe: for "Unidad|Y", init is 6, so the alternate name
                    // is "Unidad" and the flag is the single character after the pipe, "Y".
                    // Without a pipe, init is 0 and the alternate name comes out empty.
                    int init = (fieldInCategory.IndexOf("|") > -1) ? fieldInCategory.IndexOf("|") : 0;
                    column[0] = fieldInCategory.Substring(0, init);
                    column[1] = fieldInCategory.Substring(init + 1, 1);
                }
                else
                {
                    // Writes a default entry to both the INI file and the cache. Because setColCfg
                    // appends it, the index is fetched again, which makes the append below skip
                    // and avoids a duplicate entry.
                    if (setColCfg(category, originalName, originalName, colIncDef == "Y"))
                    {
                        index = getColIndex(category, originalName);
                        column[0] = originalName;
                        column[1] = colIncDef;
                    }
                }
                // Still -1 only on the path that parsed an existing INI value, which wrote nothing
                // to the cache; the column is added here so later calls take the cached branch.
                if (index == -1)
                {
                    index = colsCfg[category].Length;
                    Array.Resize(ref colsCfg[category], index+1);
                    colsCfg[category][index] = new string[3];
                    colsCfg[category][index][Const_OriginalName] = originalName;
                    colsCfg[category][index][Const_AltName] = column[0];
                    colsCfg[category][index][Const_InclChecked] = column[1];
                }
            }
            else if (index > -1)
            {
                column[0] = colsCfg[category][index][Const_AltName];
                column[1] = colsCfg[category][index][Const_InclChecked];
            }
            else
            {
                return null;
            }

            return column;
        }

        /// <summary>
        /// The count is written to the given category's section under the key minOfline, but there
        /// is only one minOffline field, and the constructor reads it back from the OfflineMobiles
        /// section.
        /// </summary>
        public void setMinOffline(int category, int value)
        {
            string myCategory = categories[category];

            myIni.AddKeyCrypt(myCategory, "minOfline", value.ToString());
            myIni.Save();
            minOffline = value;
        }

    }

    /// <summary>
    /// Pairs a string id with a display text. ToString returns the text, so list controls show desc
    /// while id stays available on the selected item.
    /// </summary>
    public class lstItem
    {
        public string id;
        public string desc;

        public lstItem(string pId, string pDesc)
        {
            id = pId;
            desc = pDesc;
        }

        public override string ToString()
        {
            return desc;
        }
    }

    /// <summary>
    /// Common settings for one history export: the mobiles, the time interval, the output format
    /// and splitting, and the column headers with their sizes. Subclass constructors fill in
    /// historyType, fileBaseName, fontSize and the header arrays, and the KML and CSV helpers here
    /// build text from these settings.
    /// </summary>
    public class historyBase
    {

        /// <summary>
        /// Array of unit's IDs which will be get the history.  
        /// </summary>
        public suMobile[] mobiles { get; set; }          //Array of mobiles which we make the history
        /// <summary>
        /// Column names for the export, filled by each subclass. Where HeaderSizes is set, it holds
        /// one float per field at the same position, so both arrays must keep equal length and
        /// order when a column is added or removed.
        /// </summary>
        public string[] HeaderFields { get; set; }
        public float[] HeaderSizes { get; set; }
        
        /// <summary>
        /// Set by most subclasses, ranging from 2 for serviceHistory to 8; itineraryHistory leaves
        /// it at 0.
        /// </summary>
        public float fontSize { get; set; }
        /// <summary>
        /// When true, DateTimeInit and DateTimeEnd are treated as local time and utcInit and utcEnd
        /// convert them to UTC; when false, they are returned unchanged.
        /// </summary>
        public bool isLocalDateTime { get; set; }
        public DateTime DateTimeInit { get; set; }
        public DateTime DateTimeEnd { get; set; }       //Start and End datetimes of history interval
        /// <summary>
        /// DateTime.ToUniversalTime treats a value of Unspecified kind as local and applies the
        /// machine's offset, so at UTC-5 a local 08:00 becomes 13:00.
        /// </summary>
        public DateTime utcInit
        {
            get
            {
                return isLocalDateTime ? DateTimeInit.ToUniversalTime() : DateTimeInit;
            }
        }
        public DateTime utcEnd
        {
            get
            {
                return isLocalDateTime ? DateTimeEnd.ToUniversalTime() : DateTimeEnd;
            }
        }

        public FILE_SPLITTING fileSplitting { get; set; }
        public FILE_FORMATS fileFormat { get; set; }        //file format: html, txt, xls, xlsx, csv, kml (depends of type of history)
        /// <summary>
        /// Wraps _csvSeparator so get_csvHeaderLine always joins with the current value; the
        /// default is a tab.
        /// </summary>
        public string csvSeparator
        {
            get
            {
                return _csvSeparator;
            }
            set
            {
                _csvSeparator = value;
            }
        }
        /// <summary>
        /// Every subclass constructor sets this without a file extension, for example
        /// historial_de_eventos for eventHistory.
        /// </summary>
        public string fileBaseName { get; set; }            //last part of the generatedd file name
        public HISTORY_TYPES historyType { get; set; }      //kind of history: itineraries, events, alerts, driver assignment, counter.

        private string _csvSeparator = "\t";

        



        public historyBase()
        {

        }

        /// <summary>
        /// Opens the kml and Document elements and adds the name, leaving both open. kml_footer
        /// closes them, so output must go header, then content, then footer.
        /// </summary>
        public string kml_header(string name)
        {
            String strOut = "";

            strOut = @"<?xml version=""1.0"" encoding=""utf-8""?>";
            strOut += @"<kml xmlns=""http://www.opengis.net/kml/2.2"">";
            strOut += @"<Document>";
            strOut += String.Format("<name>{0}</name>", name);

            return strOut;

        }

        public string kml_footer()
        {
            String strOut = "";

            strOut += "</Document></kml>";

            return strOut;

        }

        /// <summary>
        /// The parameter shadows the HeaderFields property, so the caller passes the array
        /// explicitly. Fields are joined with the current separator and no trailing one:
        /// {"regId","mId"} with the default tab gives regId, a tab, then mId. A null or empty array
        /// gives an empty string.
        /// </summary>
        public string get_csvHeaderLine(string[] HeaderFields)
        {
            string strOut = "";

            string strLine = "";

            if (HeaderFields != null)
            {
                for (int i = 0; i < HeaderFields.Length; i++)
                {
                    if (i > 0)
                        strLine += _csvSeparator;

                    strLine += HeaderFields[i];
                }
                strOut = strLine;
            }

            return strOut;
        }

        public string get_csvLine(int itLogIndex, int pointLogIndex)
        {
            string strOut = "";

            

            return strOut;
        }

    }

    /// <summary>
    /// Header list for itinerary exports: the 33 names of cfg.itCols with mFleetId and mFleetName
    /// inserted after mDescription, 35 in all. No HeaderSizes or fontSize is set here, so they keep
    /// their defaults of null and 0.
    /// </summary>
    public class itineraryHistory : historyBase
    {
        public itineraryHistory()
            : base()
        {
            historyType = HISTORY_TYPES.itinerary;
            fileBaseName = "historial_de_itinerarios";

            HeaderFields = new string[35] { "mId"
                                          , "mDescription"
                                          , "mFleetId"
                                          , "mFleetName"
                                          , "ItId"
                                          , "It_name"
                                          , "regId"
                                          , "driver_Id"
                                          , "driver_name"
                                          , "auto"
                                          , "timeUnit"
                                          , "close"
                                          , "violations"
                                          , "leaveroute"
                                          , "canceled"
                                          , "userCanceled"
                                          , "comments"
                                          , "regtime"
                                          , "inittime"
                                          , "endtime"
                                          , "totalIngresos"
                                          , "totalSalidas"
                                          , "totalBloqueos"
                                          , "p_index"
                                          , "p_name"
                                          , "p_violation"
                                          , "p_error"
                                          , "p_realtime"
                                          , "p_gpstime"
                                          , "p_expectedtime"
                                          , "p_difference"
                                          , "p_total"
                                          , "p_ingresos"
                                          , "p_salidas"
                                          , "p_bloqueos"
                                        };

        }
    }

    /// <summary>
    /// Privileged users get two extra columns, mFleetId and mFleetName, after mDescription (21
    /// fields against 19). Each branch sets a HeaderSizes array of matching length.
    /// </summary>
    public class eventHistory : historyBase
    {
        public eventHistory(bool privUser)
            : base()
        {
            historyType = HISTORY_TYPES.events;
            fileBaseName = "historial_de_eventos";
            fontSize = 5f;

            if (privUser)
            {
                HeaderFields = new string[21] { "regId"
                                          , "mId"
                                          , "mDescription"
                                          , "mFleetId"
                                          , "mFleetName"
                                          , "eventID"
                                          , "eventDescription"
                                          , "address"
                                          , "systemDateTime"
                                          , "gpsDateTime"
                                          , "latitude"
                                          , "longitude"
                                          , "altitude"
                                          , "speed"
                                          , "precision"
                                          , "heading"
                                          , "age"
                                          , "limitExceded"
                                          , "driverId"
                                          , "driverName"
                                          , "roadOverSpeed"
                                        };
                HeaderSizes = new float[21] { 0.5f, 0.4f, 1.0f, 0.6f, 2.0f, 0.6f, 1.0f, 2.0f, 0.9f, 0.7f, 0.7f, 0.7f, 0.45f, 0.45f, 0.6f, 0.53f, 0.3f, 0.5f, 0.6f, 0.8f, 0.6f };

            }
            else
            {
                HeaderFields = new string[19] { "regId"
                                          , "mId"
                                          , "mDescription"
                                          , "eventID"
                                          , "eventDescription"
                                          , "address"
                                          , "systemDateTime"
                                          , "gpsDateTime"
                                          , "latitude"
                                          , "longitude"
                                          , "altitude"
                                          , "speed"
                                          , "precision"
                                          , "heading"
                                          , "age"
                                          , "limitExceded"
                                          , "driverId"
                                          , "driverName"
                                          , "roadOverSpeed"
                                        };
                HeaderSizes = new float[19] { 0.5f, 0.4f, 1.0f, 0.3f, 1.0f, 2.0f, 0.9f, 0.9f, 0.7f, 0.7f, 0.4f, 0.4f, 0.5f, 0.4f, 0.3f, 0.5f, 0.6f, 0.8f, 0.6f };
            }

        }
    }

    /// <summary>
    /// Follows the same privileged pattern as eventHistory, with 12 fields against 10, each with a
    /// HeaderSizes array of the same length.
    /// </summary>
    public class alertHistory : historyBase
    {
        public alertHistory(bool privUser)
            : base()
        {
            historyType = HISTORY_TYPES.alerts;
            fileBaseName = "historial_de_alertas";
            fontSize = 5f;

            if (privUser)
            {
                HeaderFields = new string[12] { "regId"
                                          , "mId"
                                          , "mDescription"
                                          , "mFleetId"
                                          , "mFleetName"
                                          , "aType"
                                          , "aDescription"
                                          , "aAlert_GMT"
                                          , "aDeleted"
                                          , "aDeleted_GMT"
                                          , "aUserDeleted"
                                          , "aComments"
                                        };
                // The shared columns have the same sizes in both branches; the privileged array
                // only inserts 0.5f and 2.3f for the two fleet columns.
                HeaderSizes = new float[12] { 0.5f, 0.3f, 1.7f, 0.5f, 2.3f, 0.4f, 3.3f, 0.9f, 0.5f, 0.9f, 0.7f, 2.0f };

            }
            else
            {
                HeaderFields = new string[10] { "regId"
                                          , "mId"
                                          , "mDescription"
                                          , "aType"
                                          , "aDescription"
                                          , "aAlert_GMT"
                                          , "aDeleted"
                                          , "aDeleted_GMT"
                                          , "aUserDeleted"
                                          , "aComments"
                                        };
                HeaderSizes = new float[10] { 0.5f, 0.3f, 1.7f, 0.4f, 3.3f, 0.9f, 0.5f, 0.9f, 0.7f, 2.0f };
            }

        }
    }

    /// <summary>
    /// Uses 10 privileged fields against 8 ordinary ones. Unlike alertHistory, the two branches
    /// give different sizes to the shared dr_Id to drl_datetime columns, so entries can't be copied
    /// between the arrays.
    /// </summary>
    public class driverHistory : historyBase
    {
        public driverHistory(bool privUser)
            : base()
        {
            historyType = HISTORY_TYPES.driver;
            fileBaseName = "historial_de_conductores";
            fontSize = 5f;

            if (privUser)
            {
                HeaderFields = new string[10] { "regId"
                                          , "mId"
                                          , "mDescription"
                                          , "mFleetId"
                                          , "mFleetName"
                                          , "dr_Id"
                                          , "drl_name"
                                          , "drl_assign"
                                          , "drl_user"
                                          , "drl_datetime"
                                        };
                HeaderSizes = new float[10] { 0.5f, 0.3f, 1.7f, 0.5f, 2.3f, 0.4f, 3.3f, 0.9f, 0.5f, 0.9f };

            }
            else
            {
                HeaderFields = new string[8] { "regId"
                                          , "mId"
                                          , "mDescription"
                                          , "dr_Id"
                                          , "drl_name"
                                          , "drl_assign"
                                          , "drl_user"
                                          , "drl_datetime"
                                        };
                HeaderSizes = new float[8] { 0.5f, 0.3f, 1.7f, 0.9f, 2.0f, 0.5f, 0.7f, 0.9f};
            }

        }
    }

    /// <summary>
    /// Font size also depends on privUser here: 5 for the privileged 11-column output and 8 for the
    /// 9-column version.
    /// </summary>
    public class counterHistory : historyBase
    {
        public counterHistory(bool privUser)
            : base()
        {
            historyType = HISTORY_TYPES.counter;
            fileBaseName = "historial_de_contadores";

            if (privUser)
            {
                this.fontSize = 5f;
                HeaderFields = new string[11] { "regId"
                                          , "mId"
                                          , "mDescription"
                                          , "mFleetId"
                                          , "mFleetName"
                                          , "counterId"
                                          , "counterDescription"
                                          , "Value"
                                          , "Unit"
                                          , "gps_datetime"
                                          , "system_datetime"
                                        };
                HeaderSizes = new float[11] { 0.5f, 0.3f, 2.3f, 0.5f, 2.3f, 0.4f, 2.3f, 0.9f, 0.5f, 0.9f, 0.9f };
            }
            else
            {
                this.fontSize = 8f;
                HeaderFields = new string[9] { "regId"
                                          , "mId"
                                          , "mDescription"
                                          , "counterId"
                                          , "counterDescription"
                                          , "Value"
                                          , "Unit"
                                          , "gps_datetime"
                                          , "system_datetime"
                                        };
                HeaderSizes = new float[9] { 0.5f, 0.3f, 2.3f, 0.6f, 2.1f, 0.9f, 0.5f, 0.9f, 0.9f};
            }

        }
    }
    
    /// <summary>
    /// Uses 13 privileged fields against 11 ordinary ones. The shared columns keep the same sizes,
    /// and the privileged array only inserts 0.5f and 2.3f after mDescription.
    /// </summary>
    public class passengerHistory : historyBase
    {
        public passengerHistory(bool privUser)
            : base()
        {
            historyType = HISTORY_TYPES.passenger;
            fileBaseName = "historial_de_pasajeros";
            fontSize = 5f;

            if (privUser)
            {
                HeaderFields = new string[13] { "regId"
                                          , "mId"
                                          , "mDescription"
                                          , "mFleetId"
                                          , "mFleetName"
                                          , "p_station"
                                          , "p_total"
                                          , "p_doorId"
                                          , "p_ingresos"
                                          , "p_salidas"
                                          , "p_bloqueos"
                                          , "gps_datetime"
                                          , "system_datetime"
                                        };
                HeaderSizes = new float[13] { 0.5f, 0.3f, 2.3f, 0.5f, 2.3f, 2.9f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.9f, 0.9f };
            }
            else
            {
                HeaderFields = new string[11] { "regId"
                                          , "mId"
                                          , "mDescription"
                                          , "p_station"
                                          , "p_total"
                                          , "p_doorId"
                                          , "p_ingresos"
                                          , "p_salidas"
                                          , "p_bloqueos"
                                          , "gps_datetime"
                                          , "system_datetime"
                                        };
                HeaderSizes = new float[11] { 0.5f, 0.3f, 2.3f, 2.9f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.9f, 0.9f};
            }

        }
    }

    /// <summary>
    /// Has the smallest privileged font size among the subclasses, 4, for 21 columns; ordinary
    /// users get 19 columns at size 5.
    /// </summary>
    public class can_readerHistory : historyBase
    {
        public can_readerHistory(bool privUser)
            : base()
        {
            historyType = HISTORY_TYPES.can_reader;
            fileBaseName = "historial_de_can_reader";

            if (privUser)
            {
                fontSize = 4f;
                HeaderFields = new string[21] { "regId"
                                          , "mId"
                                          , "mDescription"
                                          , "mFleetId"
                                          , "mFleetName"
                                          , "eventID"
                                          , "eventDescription"
                                          , "vIndex"
                                          , "vDescription"
                                          , "vValue"
                                          , "slope"
                                          , "address"
                                          , "gps_GMT"
                                          , "system_GMT"
                                          , "latitude"
                                          , "longitude"
                                          , "speed"
                                          , "precision"
                                          , "altitude"
                                          , "heading"
                                          , "age"
                                        };
                HeaderSizes = new float[21] { 0.5f, 0.35f, 2.3f, 0.5f, 2.3f, 0.4f, 1.0f, 0.45f, 1.1f, 0.55f, 0.4f, 2.0f, 0.9f, 0.9f, 0.7f, 0.7f, 0.4f, 0.5f, 0.4f, 0.4f, 0.25f };
            }
            else
            {
                fontSize = 5f;
                HeaderFields = new string[19] { "regId"
                                          , "mId"
                                          , "mDescription"
                                          , "eventID"
                                          , "eventDescription"
                                          , "vIndex"
                                          , "vDescription"
                                          , "vValue"
                                          , "slope"
                                          , "address"
                                          , "gps_GMT"
                                          , "system_GMT"
                                          , "latitude"
                                          , "longitude"
                                          , "speed"
                                          , "precision"
                                          , "altitude"
                                          , "heading"
                                          , "age"
                                        };
                HeaderSizes = new float[19] { 0.5f, 0.35f, 2.3f, 0.4f, 1.0f, 0.45f, 1.1f, 0.55f, 0.4f, 2.0f, 0.9f, 0.9f, 0.7f, 0.7f, 0.4f, 0.5f, 0.4f, 0.4f, 0.25f };
            }

        }
    }

    /// <summary>
    /// Uses the same font size, 8, for both branches, with 8 privileged fields against 6 ordinary
    /// ones.
    /// </summary>
    public class mobile_statusHistory : historyBase
    {
        public mobile_statusHistory(bool privUser)
            : base()
        {
            historyType = HISTORY_TYPES.mobile_status;
            fileBaseName = "historial_de_estados";
            fontSize = 8f;

            if (privUser)
            {
                HeaderFields = new string[8] { "regId"
                                          , "mId"
                                          , "mDescription"
                                          , "mFleetId"
                                          , "mFleetName"
                                          , "user"
                                          , "system_datetime"
                                          , "status"
                                        };
                HeaderSizes = new float[8] { 0.5f, 0.3f, 2.3f, 0.5f, 2.3f, 1.1f, 1.3f, 0.5f };
            }
            else
            {
                HeaderFields = new string[6] { "regId"
                                          , "mId"
                                          , "mDescription"
                                          , "user"
                                          , "system_datetime"
                                          , "status"
                                        };
                HeaderSizes = new float[6] { 0.5f, 0.3f, 2.3f, 1.1f, 1.3f, 0.5f };
            }

        }
    }

    /// <summary>
    /// Has the widest column set, 30 privileged fields against 28 ordinary ones, printed at font
    /// size 2, the smallest used here.
    /// </summary>
    public class serviceHistory : historyBase
    {
        public serviceHistory(bool privUser)
            : base()
        {
            historyType = HISTORY_TYPES.services;
            fileBaseName = "historial_de_servicios";
            fontSize = 2f;

            if (privUser)
            {
                HeaderFields = new string[30] { "regId"
                                          , "reassignedId"
                                          , "user"
                                          , "mId"
                                          , "mDescription"
                                          , "mFleetId"
                                          , "mFleetName"
                                          , "destMobile"
                                          , "destClientId"
                                          , "destX_1"
                                          , "destY_1"
                                          , "destInfo_1"
                                          , "destX_2"
                                          , "destY_2"
                                          , "destInfo_2"
                                          , "contactNit"
                                          , "contactName"
                                          , "contactPhone"
                                          , "contactAddress"
                                          , "reg_datetime"
                                          , "accept_datetime"
                                          , "close_datetime"
                                          , "status"
                                          , "driver"
                                          , "driver_name"
                                          , "log_regId"
                                          , "log_datetime_GMT"
                                          , "log_status"
                                          , "log_user"
                                          , "log_comments"
                                        };
                HeaderSizes = new float[30] { 0.25f, 0.35f, 0.5f, 0.3f, 0.8f, 0.4f, 0.5f, 0.5f, 0.3f, 0.5f, 0.5f, 1.5f, 0.4f, 0.5f, 1.5f, 0.3f, 0.5f, 0.5f, 0.5f, 0.4f, 0.5f, 0.5f, 0.3f, 0.3f, 0.9f, 0.3f, 0.4f, 0.2f, 0.4f, 0.3f };
            }
            else
            {
                
                HeaderFields = new string[28] { "regId"
                                          , "reassignedId"
                                          , "user"
                                          , "mId"
                                          , "mDescription"
                                          , "destMobile"
                                          , "destClientId"
                                          , "destX_1"
                                          , "destY_1"
                                          , "destInfo_1"
                                          , "destX_2"
                                          , "destY_2"
                                          , "destInfo_2"
                                          , "contactNit"
                                          , "contactName"
                                          , "contactPhone"
                                          , "contactAddress"
                                          , "reg_datetime"
                                          , "accept_datetime"
                                          , "close_datetime"
                                          , "status"
                                          , "driver"
                                          , "driver_name"
                                          , "log_regId"
                                          , "log_datetime_GMT"
                                          , "log_status"
                                          , "log_user"
                                          , "log_comments"
                                        };
                HeaderSizes = new float[28] { 0.25f, 0.35f, 0.5f, 0.3f, 0.8f, 0.5f, 0.3f, 0.5f, 0.5f, 1.5f, 0.4f, 0.5f, 1.5f, 0.3f, 0.5f, 0.5f, 0.5f, 0.4f, 0.5f, 0.5f, 0.3f, 0.5f, 0.5f, 0.5f, 0.4f, 0.2f, 0.4f, 0.3f };
                
            }

        }
    }

    /// <summary>
    /// Like itineraryHistory, its constructor takes no privUser flag, so every user gets the same
    /// ten columns with no fleet fields.
    /// </summary>
    public class quick_msgHistory : historyBase
    {
        public quick_msgHistory()
            : base()
        {
            historyType = HISTORY_TYPES.quick_msg;
            fileBaseName = "historial_de_mensajes_rapidos";
            fontSize = 6f;

            HeaderFields = new string[10] { "Id"
                                          , "mId"
                                          , "mDescription"
                                          , "mDriverId"
                                          , "mDriver"
                                          , "mDateRec"
                                          , "mDateResp"
                                          , "mServiceId"
                                          , "mMessage"
                                          , "mStatus"
                                        };
            HeaderSizes = new float[10] { 0.5f, 0.3f, 2.3f, 0.5f, 2.3f, 0.7f, 0.7f, 0.4f, 0.7f, 0.3f };

        }
    }

    /// <summary>
    /// The values fileFormat can take; historyBase supplies header and footer text for kml and a
    /// header line for csv.
    /// </summary>
    public enum FILE_FORMATS { csv, pdf, kml }

    public enum FILE_SPLITTING { noSplit, byMonth, byDay, byFleet }

    /// <summary>
    /// Each history subclass sets exactly one of these ten values in its constructor, and no two
    /// subclasses share one.
    /// </summary>
    public enum HISTORY_TYPES { itinerary, events, alerts, driver, counter, passenger, can_reader, mobile_status, services, quick_msg }
}
