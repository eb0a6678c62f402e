using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace AVL_Plus
{
    /// <summary>
    /// Base de datos local del programa (SQLite en el archivo dbName).
    /// Guarda los datos básicos de la flota, los historiales consultados, los catálogos de eventos y CAN
    /// y las estadísticas. Todas las ventanas abren el mismo archivo.
    /// </summary>
    public class dbPlus
    {
        #region variables
        public readonly string dbName;
        public bool stop = false;
        public service_utiles wService;

        public string wsUser = "";
        public string wsPass = "";
        public string wsUrl = "";

        string eventsFile = "events.json"; // catálogo de eventos por tipo de equipo, junto al programa
        #endregion

        #region tablas
        /// <summary>
        /// Definición de una tabla: las propiedades simples (string, int, long, double) de la clase del
        /// servicio son sus columnas, seguidas de las columnas propias (nombre y tipo)
        /// </summary>
        class tableDef
        {
            public Type rowType;
            public string[] extraCols;

            public tableDef(Type _rowType, params string[] _extraCols)
            {
                rowType = _rowType;
                extraCols = _extraCols;
            }
        }

        static Dictionary<string, tableDef> tables = new Dictionary<string, tableDef>()
        {
            // datos básicos
            { "accounts", new tableDef(typeof(sasService.AccountInfo)) },
            { "fleets", new tableDef(typeof(sasService.FleetInfo)) },
            { "mobiles", new tableDef(typeof(sasService.Mobile)) },
            { "mobile_groups", new tableDef(typeof(sasService.MobileGroup), "fId TEXT") },
            { "group_mobiles", new tableDef(null, "gId INTEGER", "mId TEXT") },
            { "drivers", new tableDef(typeof(sasService.Driver), "fId TEXT") },
            { "itineraries", new tableDef(typeof(sasService.Itinerary), "fId TEXT") },
            { "it_points", new tableDef(typeof(sasService.ItPoint), "ItId INTEGER") },

            // catálogos (no se borran con clearData desde los reportes)
            { "device_events", new tableDef(null, "device TEXT", "evId INTEGER", "evName TEXT") },
            { "can_list", new tableDef(typeof(sasService.CANVariables)) },

            // historiales
            { "it_log", new tableDef(typeof(sasService.ItLog)) },
            { "it_log_points", new tableDef(typeof(sasService.ItPointLog), "mId TEXT", "regId INTEGER") },
            { "eventos", new tableDef(typeof(sasService.EventLocation)) },
            { "alertas", new tableDef(typeof(sasService.Alert)) },
            { "counters_log", new tableDef(typeof(sasService.CounterLog), "description TEXT", "unit TEXT") },
            { "drivers_log", new tableDef(typeof(sasService.DriversLog)) },
            { "passenger_log", new tableDef(typeof(sasService.PassengersLog)) },
            { "can_events", new tableDef(typeof(sasService.CANEventLocation)) },
            { "can_variables", new tableDef(typeof(sasService.CANVariables)) },
            { "quick_msg_log", new tableDef(typeof(sasService.QuickMessageLog)) },

            // estadísticas
            { "it_stat", new tableDef(null, "mId TEXT", "mDescription TEXT", "dr_Id TEXT", "ItId TEXT", "success INTEGER", "leaveRoute INTEGER",
                "maxPointIndex INTEGER", "suspViol INTEGER", "suspError INTEGER", "retrasoViol INTEGER", "retrasoError INTEGER",
                "ingresos INTEGER", "salidas INTEGER", "bloqueos INTEGER") },
            { "passenger_stat", new tableDef(null, "mId TEXT", "mDescription TEXT", "doorId TEXT", "ingresos INTEGER", "salidas INTEGER", "bloqueos INTEGER") }
        };
        #endregion

        /// <summary>
        /// Abre (o crea) la base de datos local. No borra los datos de un archivo existente.
        /// </summary>
        /// <param name="_dbName">nombre del archivo</param>
        public dbPlus(string _dbName)
        {
            dbName = _dbName;
            wService = new service_utiles();

            foreach (string table in tables.Keys)
            {
                createTable(table);
            }
        }

        public void setLogin(string _user, string _pass, string _url)
        {
            wsUser = _user;
            wsPass = _pass;
            wsUrl = _url;
            wService.setLogin(_user, _pass, _url);
        }

        /// <summary>
        /// Elimina el archivo de la base de datos
        /// </summary>
        public void deleteDB()
        {
            if (File.Exists(dbName))
            {
                File.Delete(dbName);
            }
        }

        #region acceso a la base de datos
        SqliteConnection openDb()
        {
            SqliteConnection cn = new SqliteConnection("Data Source=" + dbName + ";Version=3;");
            cn.Open();
            return cn;
        }

        /// <summary>
        /// Crea un comando con los valores como parámetros @p0, @p1, ...
        /// </summary>
        static SqliteCommand newCommand(SqliteConnection cn, string sql, object[] args)
        {
            SqliteCommand cmd = new SqliteCommand(sql, cn);
            for (int i = 0; i < args.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i.ToString(), args[i] ?? DBNull.Value);
            }
            return cmd;
        }

        void execSql(string sql, params object[] args)
        {
            using (SqliteConnection cn = openDb())
            {
                execSql(cn, sql, args);
            }
        }

        static void execSql(SqliteConnection cn, string sql, params object[] args)
        {
            using (SqliteCommand cmd = newCommand(cn, sql, args))
            {
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Columnas de la tabla que toman su valor de la clase del servicio
        /// </summary>
        static PropertyInfo[] rowColumns(Type rowType)
        {
            if (rowType == null)
            {
                return new PropertyInfo[0];
            }
            return rowType.GetProperties().Where(p => p.PropertyType == typeof(string) || p.PropertyType == typeof(int)
                || p.PropertyType == typeof(long) || p.PropertyType == typeof(double)).ToArray();
        }

        static string sqlType(Type t)
        {
            if (t == typeof(string))
            {
                return "TEXT";
            }
            if (t == typeof(double))
            {
                return "REAL";
            }
            return "INTEGER";
        }

        /// <summary>
        /// Guarda los registros en la tabla; extraValues son los valores de las columnas propias, iguales para todos
        /// </summary>
        static void insertRows(SqliteConnection cn, string table, IEnumerable rows, params object[] extraValues)
        {
            if (rows == null)
            {
                return;
            }

            PropertyInfo[] cols = rowColumns(tables[table].rowType);
            List<string> names = cols.Select(p => "\"" + p.Name + "\"").ToList();
            names.AddRange(tables[table].extraCols.Select(c => "\"" + c.Split(' ')[0] + "\""));

            string sql = "INSERT INTO " + table + " (" + String.Join(", ", names) + ") VALUES (" +
                String.Join(", ", names.Select((n, i) => "@p" + i.ToString())) + ")";

            foreach (object row in rows)
            {
                if (row == null)
                {
                    continue;
                }
                object[] values = cols.Select(p => p.GetValue(row, null)).Concat(extraValues).ToArray();
                execSql(cn, sql, values);
            }
        }

        /// <summary>
        /// Lee los registros de la consulta como objetos T: cada columna llena la propiedad o el campo del mismo nombre.
        /// Los textos nulos se devuelven como "".
        /// </summary>
        List<T> readRows<T>(string sql, params object[] args) where T : new()
        {
            List<T> rVal = new List<T>();
            using (SqliteConnection cn = openDb())
            using (SqliteCommand cmd = newCommand(cn, sql, args))
            using (SqliteDataReader rd = cmd.ExecuteReader())
            {
                while (rd.Read())
                {
                    T item = new T();
                    for (int i = 0; i < rd.FieldCount; i++)
                    {
                        PropertyInfo p = typeof(T).GetProperty(rd.GetName(i));
                        FieldInfo f = typeof(T).GetField(rd.GetName(i));
                        Type mType = (p != null) ? p.PropertyType : (f != null) ? f.FieldType : null;
                        if (mType == null)
                        {
                            continue;
                        }

                        object value;
                        if (rd.IsDBNull(i))
                        {
                            if (mType != typeof(string))
                            {
                                continue;
                            }
                            value = "";
                        }
                        else
                        {
                            value = Convert.ChangeType(rd.GetValue(i), mType, System.Globalization.CultureInfo.InvariantCulture);
                        }

                        if (p != null)
                        {
                            p.SetValue(item, value, null);
                        }
                        else
                        {
                            f.SetValue(item, value);
                        }
                    }
                    rVal.Add(item);
                }
            }
            return rVal;
        }

        /// <summary>
        /// Lee los registros de la consulta como textos
        /// </summary>
        List<string[]> readLines(string sql, params object[] args)
        {
            List<string[]> rVal = new List<string[]>();
            using (SqliteConnection cn = openDb())
            using (SqliteCommand cmd = newCommand(cn, sql, args))
            using (SqliteDataReader rd = cmd.ExecuteReader())
            {
                while (rd.Read())
                {
                    string[] line = new string[rd.FieldCount];
                    for (int i = 0; i < rd.FieldCount; i++)
                    {
                        line[i] = rd.IsDBNull(i) ? "" : Convert.ToString(rd.GetValue(i), System.Globalization.CultureInfo.InvariantCulture);
                    }
                    rVal.Add(line);
                }
            }
            return rVal;
        }

        /// <summary>
        /// Primer valor de la consulta como texto ("" si no hay)
        /// </summary>
        string readText(string sql, params object[] args)
        {
            List<string[]> lines = readLines(sql, args);
            return (lines.Count > 0) ? lines[0][0] : "";
        }
        #endregion

        #region tablas de los reportes
        /// <summary>
        /// Borra los registros de la tabla (nunca lanza excepción)
        /// </summary>
        public void clearData(string table)
        {
            try
            {
                if (tables.ContainsKey(table))
                {
                    execSql("DELETE FROM " + table);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Crea la tabla si no existe
        /// </summary>
        public void createTable(string table)
        {
            if (!tables.ContainsKey(table))
            {
                throw new Exception("Tabla desconocida: " + table);
            }

            List<string> cols = rowColumns(tables[table].rowType).Select(p => "\"" + p.Name + "\" " + sqlType(p.PropertyType)).ToList();
            cols.AddRange(tables[table].extraCols);

            execSql("CREATE TABLE IF NOT EXISTS " + table + " (" + String.Join(", ", cols) + ")");
        }
        #endregion

        #region datos básicos: cuentas, flotas, móviles, grupos, conductores, itinerarios
        public retValues syncAccounts()
        {
            retValues rVal = wService.GetAccounts();
            if (rVal.boolValue)
            {
                using (SqliteConnection cn = openDb())
                using (SqliteTransaction tr = cn.BeginTransaction())
                {
                    execSql(cn, "DELETE FROM accounts");
                    insertRows(cn, "accounts", wService.avlAccountLsResp.accList);
                    tr.Commit();
                }
            }
            return rVal;
        }

        public suAccount[] getAccounts()
        {
            return readRows<suAccount>("SELECT * FROM accounts ORDER BY rowid").ToArray();
        }

        /// <summary>
        /// Reemplaza las flotas guardadas por las de la cuenta
        /// </summary>
        public void syncFleets(string accountId)
        {
            execSql("DELETE FROM fleets");

            retValues rVal = wService.GetFleets(accountId);
            if (!rVal.boolValue)
            {
                throw new Exception("Error al sincronizar las flotas.\r\n" + rVal.strValue);
            }

            using (SqliteConnection cn = openDb())
            using (SqliteTransaction tr = cn.BeginTransaction())
            {
                insertRows(cn, "fleets", wService.avlFleetLsResp.fleetList);
                tr.Commit();
            }
        }

        /// <summary>
        /// Flotas guardadas, null si no hay
        /// </summary>
        public suFleet[] getFleets()
        {
            List<suFleet> fleets = readRows<suFleet>("SELECT * FROM fleets ORDER BY rowid");
            return (fleets.Count > 0) ? fleets.ToArray() : null;
        }

        /// <summary>
        /// Sincroniza la información básica de la flota: móviles, grupos (con sus móviles) y conductores.
        /// Reemplaza los datos anteriores.
        /// </summary>
        public void basicSync(string fleetId)
        {
            using (SqliteConnection cn = openDb())
            using (SqliteTransaction tr = cn.BeginTransaction())
            {
                execSql(cn, "DELETE FROM mobiles");
                execSql(cn, "DELETE FROM mobile_groups");
                execSql(cn, "DELETE FROM group_mobiles");
                execSql(cn, "DELETE FROM drivers");
                tr.Commit();
            }

            retValues rVal = wService.GetMobiles(fleetId);
            if (!rVal.boolValue)
            {
                throw new Exception("Error al sincronizar los móviles.\r\n" + rVal.strValue);
            }
            using (SqliteConnection cn = openDb())
            using (SqliteTransaction tr = cn.BeginTransaction())
            {
                insertRows(cn, "mobiles", wService.avlMblLsResp.mList);
                tr.Commit();
            }

            rVal = wService.GetGroups(fleetId);
            if (!rVal.boolValue)
            {
                throw new Exception("Error al sincronizar los grupos.\r\n" + rVal.strValue);
            }
            saveGroups(fleetId);

            rVal = wService.GetDrivers(fleetId);
            if (!rVal.boolValue)
            {
                throw new Exception("Error al sincronizar los conductores.\r\n" + rVal.strValue);
            }
            saveDrivers(fleetId);
        }

        /// <summary>
        /// Reemplaza los grupos de la flota por los de la última respuesta de GetGroups
        /// </summary>
        void saveGroups(string fleetId)
        {
            using (SqliteConnection cn = openDb())
            using (SqliteTransaction tr = cn.BeginTransaction())
            {
                execSql(cn, "DELETE FROM group_mobiles WHERE gId IN (SELECT gId FROM mobile_groups WHERE fId = @p0)", fleetId);
                execSql(cn, "DELETE FROM mobile_groups WHERE fId = @p0", fleetId);

                if (wService.avlMblGrpResp.gList != null)
                {
                    foreach (sasService.MobileGroup group in wService.avlMblGrpResp.gList)
                    {
                        insertRows(cn, "mobile_groups", new object[] { group }, fleetId);
                        if (group.mList != null)
                        {
                            foreach (sasService.Mobile mobile in group.mList)
                            {
                                execSql(cn, "INSERT INTO group_mobiles (gId, mId) VALUES (@p0, @p1)", group.gId, mobile.mId);
                            }
                        }
                    }
                }
                tr.Commit();
            }
        }

        /// <summary>
        /// Reemplaza los conductores de la flota por los de la última respuesta de GetDrivers
        /// </summary>
        void saveDrivers(string fleetId)
        {
            using (SqliteConnection cn = openDb())
            using (SqliteTransaction tr = cn.BeginTransaction())
            {
                execSql(cn, "DELETE FROM drivers WHERE fId = @p0", fleetId);
                insertRows(cn, "drivers", wService.avlDriverLsResp.drList, fleetId);
                tr.Commit();
            }
        }

        public void syncGroups(string fleetId)
        {
            if (wService.GetGroups(fleetId).boolValue)
            {
                saveGroups(fleetId);
            }
        }

        public void syncDrivers(string fleetId)
        {
            if (wService.GetDrivers(fleetId).boolValue)
            {
                saveDrivers(fleetId);
            }
        }

        /// <summary>
        /// Sincroniza los itinerarios (con sus puntos) asignados a los grupos guardados de la flota
        /// </summary>
        public void syncItineraries(string fleetId)
        {
            execSql("DELETE FROM it_points WHERE ItId IN (SELECT ItId FROM itineraries WHERE fId = @p0)", fleetId);
            execSql("DELETE FROM itineraries WHERE fId = @p0", fleetId);

            List<string[]> groups = readLines("SELECT gId FROM mobile_groups WHERE fId = @p0 ORDER BY rowid", fleetId);
            foreach (string[] group in groups)
            {
                if (!wService.GetItineraries(group[0]))
                {
                    return; // cancelado por el usuario
                }

                if (wService.avlItResp.ItList == null)
                {
                    continue;
                }

                using (SqliteConnection cn = openDb())
                using (SqliteTransaction tr = cn.BeginTransaction())
                {
                    foreach (sasService.Itinerary it in wService.avlItResp.ItList)
                    {
                        // un itinerario puede estar asignado a varios grupos: se guarda una sola vez
                        execSql(cn, "DELETE FROM it_points WHERE ItId = @p0", it.ItId);
                        execSql(cn, "DELETE FROM itineraries WHERE ItId = @p0", it.ItId);

                        insertRows(cn, "itineraries", new object[] { it }, fleetId);
                        insertRows(cn, "it_points", it.ItPoints, it.ItId);
                    }
                    tr.Commit();
                }
            }
        }

        public suMobile[] getMobiles()
        {
            return readRows<suMobile>("SELECT * FROM mobiles ORDER BY rowid").ToArray();
        }

        /// <summary>
        /// Móviles del grupo
        /// </summary>
        public suMobile[] getMobiles(long gId)
        {
            return readRows<suMobile>("SELECT m.* FROM group_mobiles g JOIN mobiles m ON m.mId = g.mId WHERE g.gId = @p0 ORDER BY g.rowid", gId).ToArray();
        }

        public suGroup[] getGroups()
        {
            return readRows<suGroup>("SELECT * FROM mobile_groups ORDER BY rowid").ToArray();
        }
        #endregion

        #region nombres
        public string getFleet_name(string fleetId)
        {
            return readText("SELECT f_name FROM fleets WHERE FleetId = @p0", fleetId);
        }

        public string getAccount_name(string accountId)
        {
            return readText("SELECT a_name FROM accounts WHERE AccountId = @p0", accountId);
        }

        public string getDriver_name(long drId)
        {
            return readText("SELECT dr_name FROM drivers WHERE dr_Id = @p0", drId);
        }

        public string getIt_name(long itId)
        {
            return readText("SELECT It_name FROM itineraries WHERE ItId = @p0", itId);
        }

        public string getPoint_name(long itId, int pIndex)
        {
            return readText("SELECT geofence_name FROM it_points WHERE ItId = @p0 AND p_index = @p1", itId, pIndex);
        }

        public int getItPoints_Count(long itId)
        {
            return Convert.ToInt32(readText("SELECT COUNT(*) FROM it_points WHERE ItId = @p0", itId));
        }

        public string getCANVar_Description(string mId, int vIndex)
        {
            return readText("SELECT vDescription FROM can_variables WHERE mId = @p0 AND vIndex = @p1", mId, vIndex);
        }
        #endregion

        #region historiales
        // Las consultas sync* parten el rango en las ventanas que acepta el web service (como los reportes _v2)
        // y agregan los registros a la tabla; las get* devuelven los registros guardados del móvil (null si no hay).
        // La excepción de cancelación de service_utiles (Exception("")) pasa sin cambios.

        /// <summary>
        /// Parte el rango en ventanas de maxDays días (hasta las 23:59:59, sin pasar del fin) y hace la consulta
        /// de cada una; entre ventanas revisa si el usuario canceló
        /// </summary>
        void syncWindows(DateTime dtInit, DateTime dtEnd, int maxDays, Action<DateTime, DateTime> query)
        {
            for (DateTime pdtIni = dtInit; pdtIni < dtEnd; pdtIni = pdtIni.AddDays(maxDays))
            {
                Application.DoEvents();
                if (stop)
                {
                    return;
                }

                DateTime wEnd = pdtIni.AddDays(maxDays - 1).AddSeconds(86399); // 23 Hr 59 Min 59 seg.
                query(pdtIni, (wEnd > dtEnd) ? dtEnd : wEnd);
            }
        }

        public void syncItHistory(string mId, string itId, DateTime dtInit, DateTime dtEnd)
        {
            syncWindows(dtInit, dtEnd, wService.maxQDays, (ini, end) =>
            {
                wService.GetItHistory(mId, itId, ini, end);

                if (wService.avlItLogResp.ItsLog == null)
                {
                    return;
                }

                using (SqliteConnection cn = openDb())
                using (SqliteTransaction tr = cn.BeginTransaction())
                {
                    foreach (sasService.ItLog log in wService.avlItLogResp.ItsLog)
                    {
                        insertRows(cn, "it_log", new object[] { log });
                        insertRows(cn, "it_log_points", log.ItPointsLog, log.mId, log.regId);
                    }
                    tr.Commit();
                }
            });
        }

        /// <summary>
        /// Registros de itinerarios del móvil (itId "" = todos), con sus puntos en ItPointsLog
        /// </summary>
        public suItLog[] getItHistory(string mId, string itId, DateTime dtInit, DateTime dtEnd)
        {
            List<suItLog> logs;
            if (itId == "")
            {
                logs = readRows<suItLog>("SELECT * FROM it_log WHERE mId = @p0 ORDER BY rowid", mId);
            }
            else
            {
                logs = readRows<suItLog>("SELECT * FROM it_log WHERE mId = @p0 AND ItId = @p1 ORDER BY rowid", mId, itId);
            }

            foreach (suItLog log in logs)
            {
                List<suItPointLog> points = readRows<suItPointLog>("SELECT * FROM it_log_points WHERE mId = @p0 AND regId = @p1 ORDER BY rowid", log.mId, log.regId);
                if (points.Count > 0)
                {
                    log.addItPointLog(points.ToArray());
                }
            }
            return (logs.Count > 0) ? logs.ToArray() : null;
        }

        public void syncEventHistory(string mId, string evId, DateTime dtInit, DateTime dtEnd)
        {
            syncWindows(dtInit, dtEnd, wService.maxEvQDays, (ini, end) =>
            {
                wService.GetEventHistory(mId, evId, ini, end);
                saveRows("eventos", wService.avlEvLsResp.evtList);
            });
        }

        /// <summary>
        /// Eventos del móvil (evId "" = todos)
        /// </summary>
        public suEventLocation[] getEventHistory(string mId, string evId, DateTime dtInit, DateTime dtEnd)
        {
            List<suEventLocation> events;
            if (evId == "")
            {
                events = readRows<suEventLocation>("SELECT * FROM eventos WHERE mId = @p0 ORDER BY rowid", mId);
            }
            else
            {
                events = readRows<suEventLocation>("SELECT * FROM eventos WHERE mId = @p0 AND eventID = @p1 ORDER BY rowid", mId, evId);
            }
            return (events.Count > 0) ? events.ToArray() : null;
        }

        public void syncAlertHistory(string mId, DateTime dtInit, DateTime dtEnd)
        {
            syncWindows(dtInit, dtEnd, wService.maxQDays, (ini, end) =>
            {
                wService.GetAlertHistory(mId, ini, end);
                saveRows("alertas", wService.avlAlertResp.alertList);
            });
        }

        public suAlert[] getAlertHistory(string mId, DateTime dtInit, DateTime dtEnd)
        {
            List<suAlert> alerts = readRows<suAlert>("SELECT * FROM alertas WHERE mId = @p0 ORDER BY rowid", mId);
            return (alerts.Count > 0) ? alerts.ToArray() : null;
        }

        /// <summary>
        /// Registros del contador; se guardan con su descripción y unidad
        /// </summary>
        public void syncCounterHistory(string mId, counter myCounter, DateTime dtInit, DateTime dtEnd)
        {
            syncWindows(dtInit, dtEnd, wService.maxQDays, (ini, end) =>
            {
                wService.GetCounterHistory(mId, myCounter.id.ToString(), ini, end);
                saveRows("counters_log", wService.avlCounterLogResp.counterlogList, myCounter.description, myCounter.unit);
            });
        }

        public suCounterLog[] getCounterHistory(string mId, DateTime dtInit, DateTime dtEnd)
        {
            List<suCounterLog> counters = readRows<suCounterLog>("SELECT * FROM counters_log WHERE mId = @p0 ORDER BY rowid", mId);
            return (counters.Count > 0) ? counters.ToArray() : null;
        }

        public void syncDriverHistory(string mId, DateTime dtInit, DateTime dtEnd)
        {
            syncWindows(dtInit, dtEnd, wService.maxQDays, (ini, end) =>
            {
                wService.GetDriverHistory(mId, ini, end);
                saveRows("drivers_log", wService.avlDriverLogResp.driverslogList);
            });
        }

        public suDriverLog[] getDriverHistory(string mId, DateTime dtInit, DateTime dtEnd)
        {
            List<suDriverLog> drivers = readRows<suDriverLog>("SELECT * FROM drivers_log WHERE mId = @p0 ORDER BY rowid", mId);
            return (drivers.Count > 0) ? drivers.ToArray() : null;
        }

        public void syncPassengerHistory(string mId, DateTime dtInit, DateTime dtEnd)
        {
            syncWindows(dtInit, dtEnd, wService.maxQDays, (ini, end) =>
            {
                wService.GetPassengerHistory(mId, ini, end);
                saveRows("passenger_log", wService.avlPassengerLogResp.passengerslogList);
            });
        }

        public suPassengerLog[] getPassengerHistory(string mId, DateTime dtInit, DateTime dtEnd)
        {
            List<suPassengerLog> passengers = readRows<suPassengerLog>("SELECT * FROM passenger_log WHERE mId = @p0 ORDER BY rowid", mId);
            return (passengers.Count > 0) ? passengers.ToArray() : null;
        }

        /// <summary>
        /// Agrega los registros a la tabla en una transacción
        /// </summary>
        void saveRows(string table, IEnumerable rows, params object[] extraValues)
        {
            using (SqliteConnection cn = openDb())
            using (SqliteTransaction tr = cn.BeginTransaction())
            {
                insertRows(cn, table, rows, extraValues);
                tr.Commit();
            }
        }
        #endregion

        #region catálogo de eventos
        /// <summary>
        /// Carga en la base el catálogo de eventos de cada tipo de equipo (archivo events.json junto al programa).
        /// Los reportes muestran los nombres de los eventos y consultan con el id del equipo de cada móvil.
        /// </summary>
        public void syncDevicesEvents()
        {
            string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, eventsFile);
            if (!File.Exists(fileName))
            {
                throw new Exception("No se encontró el catálogo de eventos: " + fileName);
            }

            JavaScriptSerializer js = new JavaScriptSerializer();
            Dictionary<string, object> catalog = (Dictionary<string, object>)js.DeserializeObject(File.ReadAllText(fileName));

            using (SqliteConnection cn = openDb())
            using (SqliteTransaction tr = cn.BeginTransaction())
            {
                execSql(cn, "DELETE FROM device_events");
                foreach (Dictionary<string, object> device in (IEnumerable)catalog["devices"])
                {
                    foreach (Dictionary<string, object> ev in (IEnumerable)device["events"])
                    {
                        execSql(cn, "INSERT INTO device_events (device, evId, evName) VALUES (@p0, @p1, @p2)",
                            (string)device["device"], Convert.ToInt32(ev["id"]), (string)ev["name"]);
                    }
                }
                tr.Commit();
            }
        }

        /// <summary>
        /// Nombres de los eventos: de los equipos de los móviles de la flota, o de todos los equipos en modo multiflota
        /// </summary>
        public string[] getFleetEventsList(bool multiFleetMode)
        {
            List<string[]> lines;
            if (multiFleetMode)
            {
                lines = readLines("SELECT evName FROM device_events GROUP BY evName ORDER BY MIN(rowid)");
            }
            else
            {
                lines = readLines("SELECT evName FROM device_events WHERE device IN (SELECT mDevice FROM mobiles) GROUP BY evName ORDER BY MIN(rowid)");
            }
            return lines.Select(l => l[0]).ToArray();
        }

        /// <summary>
        /// Id del evento para el tipo de equipo, -1 si el equipo no lo tiene
        /// </summary>
        public int getDeviceEventId(string device, string eventName)
        {
            string evId = readText("SELECT evId FROM device_events WHERE device = @p0 AND evName = @p1", device, eventName);
            return (evId == "") ? -1 : Convert.ToInt32(evId);
        }
        #endregion

        #region variables CAN
        /// <summary>
        /// Carga la lista general de variables CAN (mId "0")
        /// </summary>
        public void syncCANEvents()
        {
            wService.GetCANVariables("0");
            saveCANVariables("can_list", "0");
        }

        /// <summary>
        /// Descripciones de la lista general de variables CAN
        /// </summary>
        public string[] getFleetCANEventsList()
        {
            return readLines("SELECT vDescription FROM can_list WHERE mId = '0' ORDER BY rowid").Select(l => l[0]).ToArray();
        }

        /// <summary>
        /// vIndex de la variable de la lista (key), -1 si no está
        /// </summary>
        public int getCANId(string key, string name)
        {
            string vIndex = readText("SELECT vIndex FROM can_list WHERE mId = @p0 AND vDescription = @p1", key, name);
            return (vIndex == "") ? -1 : Convert.ToInt32(vIndex);
        }

        /// <summary>
        /// Carga las variables CAN del móvil, si no están ya en la base
        /// </summary>
        public void syncCANVariables(string mId)
        {
            if (readText("SELECT COUNT(*) FROM can_variables WHERE mId = @p0", mId) != "0")
            {
                return;
            }

            wService.GetCANVariables(mId);
            saveCANVariables("can_variables", mId);
        }

        /// <summary>
        /// Reemplaza en la tabla las variables del mId por las de la última respuesta de GetCANVariables
        /// </summary>
        void saveCANVariables(string table, string mId)
        {
            using (SqliteConnection cn = openDb())
            using (SqliteTransaction tr = cn.BeginTransaction())
            {
                execSql(cn, "DELETE FROM " + table + " WHERE mId = @p0", mId);
                if (wService.avlCANVarsLsResp.vList != null)
                {
                    foreach (sasService.CANVariables v in wService.avlCANVarsLsResp.vList)
                    {
                        v.mId = mId; // se guardan bajo el mId consultado
                    }
                    insertRows(cn, table, wService.avlCANVarsLsResp.vList);
                }
                tr.Commit();
            }
        }
        #endregion

        #region estadísticas de itinerarios
        public void itStatInitData()
        {
            execSql("DELETE FROM it_stat");
        }

        /// <summary>
        /// Registra un despacho del itinerario para la estadística
        /// </summary>
        /// <returns>false si no se pudo registrar</returns>
        public bool itStatReg(string mId, string mDescription, string drId, string itId, bool success, bool leaveRoute, int maxPointIndex,
            int totalSuspViol, int suspErrorSum, int totalRetrasoViol, int retrasoErrorSum, int totalIngresos, int totalSalidas, int totalBloqueos)
        {
            try
            {
                execSql("INSERT INTO it_stat (mId, mDescription, dr_Id, ItId, success, leaveRoute, maxPointIndex, suspViol, suspError, " +
                    "retrasoViol, retrasoError, ingresos, salidas, bloqueos) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13)",
                    mId, mDescription, drId, itId, success ? 1 : 0, leaveRoute ? 1 : 0, maxPointIndex,
                    totalSuspViol, suspErrorSum, totalRetrasoViol, retrasoErrorSum, totalIngresos, totalSalidas, totalBloqueos);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Totales por móvil, conductor e itinerario: mId, mDescription, dr_Id, ItId, despachos, terminados, abandonados,
        /// suma de puntos alcanzados, adelantos, tiempo de adelantos, retrasos, tiempo de retrasos, ingresos, salidas, bloqueos
        /// </summary>
        public string[][] itStatGet()
        {
            return readLines("SELECT mId, mDescription, dr_Id, ItId, COUNT(*), SUM(success), SUM(leaveRoute), SUM(maxPointIndex), " +
                "SUM(suspViol), SUM(suspError), SUM(retrasoViol), SUM(retrasoError), SUM(ingresos), SUM(salidas), SUM(bloqueos) " +
                "FROM it_stat GROUP BY mId, mDescription, dr_Id, ItId ORDER BY MIN(rowid)").ToArray();
        }

        public void itStatDelete()
        {
            execSql("DELETE FROM it_stat");
        }
        #endregion

        #region totales de pasajeros
        public void passengerStatInitData()
        {
            execSql("DELETE FROM passenger_stat");
        }

        /// <summary>
        /// Registra los totales de una puerta (o "Total") del móvil
        /// </summary>
        /// <returns>false si no se pudo registrar</returns>
        public bool passengerStatReg(string mId, string mDescription, string doorId, int ingresos, int salidas, int bloqueos)
        {
            try
            {
                execSql("INSERT INTO passenger_stat (mId, mDescription, doorId, ingresos, salidas, bloqueos) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                    mId, mDescription, doorId, ingresos, salidas, bloqueos);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Totales por móvil y puerta: mId, mDescription, puerta (o "Total"), ingresos, salidas, bloqueos
        /// </summary>
        public string[][] passengerStatGet()
        {
            return readLines("SELECT mId, mDescription, doorId, SUM(ingresos), SUM(salidas), SUM(bloqueos) FROM passenger_stat " +
                "GROUP BY mId, mDescription, doorId " +
                "ORDER BY (SELECT MIN(s.rowid) FROM passenger_stat s WHERE s.mId = passenger_stat.mId), doorId = 'Total', MIN(rowid)").ToArray();
        }

        public void passengerStatDelete()
        {
            execSql("DELETE FROM passenger_stat");
        }
        #endregion
    }
}
