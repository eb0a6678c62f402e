// Stand-in for the tracking company's web service: the GET_ operations the program calls.
// Each answer is computed from the request and the data file, and built from the program's own
// AVL_Plus.sasService classes. Parameter names follow src/sasService/Service.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using AVL_Plus.sasService;

namespace AvlService
{
    /// <summary>A request the service answers with status "ERROR" and this (Spanish) description.</summary>
    public class StubError : Exception
    {
        public StubError(string message) : base(message) { }
    }

    public class Operations
    {
        readonly Data data;

        public Operations(Data data)
        {
            this.data = data;
        }

        /// <summary>
        /// Answers operation <paramref name="op"/>; <paramref name="arg"/> gives a request parameter by
        /// name ("" when absent). Returns null for an operation this service does not offer.
        /// </summary>
        public object Call(string op, Func<string, string> arg)
        {
            switch (op)
            {
                case "GET_UserProfile":
                    return Run<UserProfileResponse>(arg, (u, r) =>
                        r.up = new UserProfile { profile = u.profile ?? "", AccountId = u.AccountId, FleetId = u.FleetId });

                case "GET_AccountList":
                    return Run<AccountListResponse>(arg, (u, r) =>
                        r.accList = data.Accounts.Where(a => Privileged(u) || a.AccountId == u.AccountId)
                            .Select(Data.Map<AccountInfo>).ToArray());

                case "GET_FleetList":
                    return Run<FleetListResponse>(arg, (u, r) =>
                    {
                        int accountId = Account(u, arg("AccountId"));
                        r.fleetList = data.Fleets.Where(f => f.AccountId == accountId && Visible(u, f))
                            .Select(Data.Map<FleetInfo>).ToArray();
                    });

                case "GET_MobileList":
                    return Run<MobileListResponse>(arg, (u, r) =>
                    {
                        DFleet f = Fleet(u, arg("FleetId"));
                        r.mList = data.Mobiles.Where(m => m.mIdFleet == f.FleetId).Select(Data.Map<Mobile>).ToArray();
                    });

                case "GET_OffLineMobiles":
                    return Run<MobileListResponse>(arg, (u, r) =>
                    {
                        DFleet f = Fleet(u, arg("FleetId"));
                        double minutes = Number(arg("MinOfflineTime"), "MinOfflineTime");
                        DateTime limit = DateTime.UtcNow.AddMinutes(-minutes);
                        r.mList = data.Mobiles.Where(m => m.mIdFleet == f.FleetId)
                            .Where(m => !(LastReport(m.mId) >= limit))     // never reported counts as off line
                            .Select(Data.Map<Mobile>).ToArray();
                    });

                case "GET_Drivers":
                    return Run<DriverListResponse>(arg, (u, r) =>
                    {
                        DFleet f = Fleet(u, arg("FleetId"));
                        HashSet<long> ids = Ids(arg("DrvId"), "DrvId");
                        r.drList = data.Drivers.Where(d => d.dr_IdFleet == f.FleetId && (ids == null || ids.Contains(d.dr_Id)))
                            .Select(Data.Map<Driver>).ToArray();
                    });

                case "GET_FilteredGroups":
                    return Run<FilteredGroupResponse>(arg, (u, r) =>
                    {
                        DFleet f = Fleet(u, arg("FleetId"));
                        r.gList = data.Groups.Where(g => g.FleetId == f.FleetId).Select(g => new MobileGroup
                        {
                            gId = g.gId,
                            gName = g.gName ?? "",
                            mList = data.Mobiles.Where(m => g.mobiles != null && g.mobiles.Contains(m.mId))
                                .Select(Data.Map<Mobile>).ToArray()
                        }).ToArray();
                    });

                case "GET_Itineraries":
                    return Run<ItineraryResponse>(arg, (u, r) =>
                    {
                        DGroup g = Group(u, arg("GroupId"));
                        r.ItList = data.Itineraries.Where(i => i.gId == g.gId).Select(i =>
                        {
                            Itinerary it = Data.Map<Itinerary>(i);
                            it.ItPoints = i.Points.OrderBy(p => p.p_index).Select(Data.Map<ItPoint>).ToArray();
                            return it;
                        }).ToArray();
                    });

                case "GET_ItinerariesHistory":
                    return Run<ItLogResponse>(arg, (u, r) =>
                    {
                        DMobile m = Mobile(u, arg("mId"));
                        Range range = Range(arg);
                        HashSet<long> ids = Ids(arg("Itinerary"), "Itinerary");
                        r.ItsLog = data.ItineraryLogs
                            .Where(l => l.mId == m.mId && range.Has(l.inittime) && (ids == null || ids.Contains(l.ItId)))
                            .OrderBy(l => l.inittime).Select(l =>
                            {
                                ItLog it = Data.Map<ItLog>(l);
                                it.ItPointsLog = l.Points.OrderBy(p => p.p_index).Select(Data.Map<ItPointLog>).ToArray();
                                return it;
                            }).ToArray();
                    });

                case "GET_EventsHistory":
                    return Run<EventListResponse>(arg, (u, r) =>
                    {
                        DMobile m = Mobile(u, arg("mId"));
                        Range range = Range(arg);
                        HashSet<long> ids = Ids(arg("eventID"), "eventID");
                        r.evtList = data.Events
                            .Where(e => e.mId == m.mId && range.Has(e.gps_GMT) && (ids == null || ids.Contains(e.eventID)))
                            .OrderBy(e => e.gps_GMT).Select(e =>
                            {
                                EventLocation ev = Data.Map<EventLocation>(e);
                                ev.road_over_speed = e.limit_exceeded != 0 ? e.speed - e.limit_exceeded : 0;
                                return ev;
                            }).ToArray();
                    });

                case "GET_AlertsHistory":
                    return Run<AlertListResponse>(arg, (u, r) =>
                    {
                        DMobile m = Mobile(u, arg("mId"));
                        Range range = Range(arg);
                        r.alertList = data.Alerts.Where(a => a.mId == m.mId && range.Has(a.aAlert_GMT))
                            .OrderBy(a => a.aAlert_GMT).Select(a =>
                            {
                                Alert al = Data.Map<Alert>(a);
                                al.mDescription = m.mDescription ?? "";
                                return al;
                            }).ToArray();
                    });

                case "GET_DriversHistory":
                    return Run<DriversLogResponse>(arg, (u, r) =>
                    {
                        DMobile m = Mobile(u, arg("mId"));
                        Range range = Range(arg);
                        r.driverslogList = data.DriverLogs.Where(d => d.mId == m.mId && range.Has(d.drl_UTCdatetime))
                            .OrderBy(d => d.drl_UTCdatetime).Select(Data.Map<DriversLog>).ToArray();
                    });

                case "GET_CounterHistory":
                    return Run<CounterLogResponse>(arg, (u, r) =>
                    {
                        DMobile m = Mobile(u, arg("mId"));
                        Range range = Range(arg);
                        HashSet<long> ids = Ids(arg("CounterID"), "CounterID");
                        r.counterlogList = data.Counters
                            .Where(c => c.mId == m.mId && range.Has(c.gps_UTC) && (ids == null || ids.Contains(c.counterId)))
                            .OrderBy(c => c.gps_UTC).ThenBy(c => c.counterId).Select(Data.Map<CounterLog>).ToArray();
                    });

                case "GET_PassengersCounter":
                    return Run<PassengersLogResponse>(arg, (u, r) =>
                    {
                        DMobile m = Mobile(u, arg("mId"));
                        Range range = Range(arg);
                        r.passengerslogList = data.Passengers.Where(p => p.mId == m.mId && range.Has(p.gps_UTC))
                            .OrderBy(p => p.gps_UTC).ThenBy(p => p.p_doorId).Select(Data.Map<PassengersLog>).ToArray();
                    });

                case "GET_CAN_variables":
                    return Run<CANVariablesListResponse>(arg, (u, r) =>
                    {
                        if (arg("mId").Trim() == "0")
                        {
                            // the generic list: every variable any mobile has, once
                            r.vList = data.CanVariables.GroupBy(v => v.vIndex).OrderBy(g => g.Key)
                                .Select(g => new CANVariables { mId = "0", vIndex = g.Key, vDescription = g.First().vDescription ?? "" })
                                .ToArray();
                        }
                        else
                        {
                            DMobile m = Mobile(u, arg("mId"));
                            r.vList = data.CanVariables.Where(v => v.mId == m.mId).OrderBy(v => v.vIndex)
                                .Select(Data.Map<CANVariables>).ToArray();
                        }
                    });

                case "GET_CANEventsHistory":
                    return Run<CANEventListResponse>(arg, (u, r) =>
                    {
                        DMobile m = Mobile(u, arg("mId"));
                        Range range = Range(arg);
                        HashSet<long> ids = Ids(arg("vIndex"), "vIndex");
                        r.evtList = data.CanEvents
                            .Where(e => e.mId == m.mId && range.Has(e.gps_GMT) && (ids == null || ids.Contains(e.vIndex)))
                            .OrderBy(e => e.gps_GMT).Select(Data.Map<CANEventLocation>).ToArray();
                    });

                case "GET_MobileStatusHistory":
                    return Run<MobileStatusLogResponse>(arg, (u, r) =>
                    {
                        DMobile m = Mobile(u, arg("mId"));
                        Range range = Range(arg);
                        r.statusLog = data.StatusLogs.Where(s => s.mId == m.mId && range.Has(s.datetime_GMT))
                            .OrderBy(s => s.datetime_GMT).Select(Data.Map<MobileStatusLog>).ToArray();
                    });

                case "GET_ServicesHistory":
                    return Run<ServicesLogResponse>(arg, (u, r) =>
                    {
                        DMobile m = Mobile(u, arg("mId"));
                        Range range = Range(arg);
                        r.servicesLog = data.Services.Where(s => s.mId == m.mId && range.Has(s.reg_datetime))
                            .OrderBy(s => s.reg_datetime).Select(s =>
                            {
                                ServicesLog sl = Data.Map<ServicesLog>(s);
                                sl.statusLog = s.StatusLog.OrderBy(x => x.datetime_GMT).Select(Data.Map<ServiceStatusLog>).ToArray();
                                return sl;
                            }).ToArray();
                    });

                case "GET_QuickMessageLog":
                    return Run<QuickMessageLogResponse>(arg, (u, r) =>
                    {
                        DMobile m = Mobile(u, arg("mId"));
                        Range range = Range(arg);
                        r.QuickMessageList = data.QuickMessages.Where(q => q.mId == m.mId && range.Has(q.mDateRec))
                            .OrderBy(q => q.mDateRec).Select(Data.Map<QuickMessageLog>).ToArray();
                    });

                default:
                    return null;
            }
        }

        /// <summary>
        /// Checks User and Password, then lets <paramref name="fill"/> set the payload. Sets status
        /// "OK", or "ERROR" with a description for a bad login or a StubError.
        /// </summary>
        T Run<T>(Func<string, string> arg, Action<DUser, T> fill) where T : new()
        {
            T r = new T();
            string status = "OK", description = "";
            DUser u = data.Users.FirstOrDefault(x =>
                string.Equals(x.name, arg("User").Trim(), StringComparison.OrdinalIgnoreCase) && x.password == arg("Password"));
            if (u == null)
            {
                status = "ERROR";
                description = "Usuario o contraseña incorrectos";
            }
            else
            {
                try
                {
                    fill(u, r);
                }
                catch (StubError e)
                {
                    r = new T();
                    status = "ERROR";
                    description = e.Message;
                }
            }
            typeof(T).GetProperty("status").SetValue(r, status);
            typeof(T).GetProperty("description").SetValue(r, description);
            return r;
        }

        // ---- who sees what: profiles P and S see every account; A and M the fleets of their
        // ---- account; any other profile its own fleet only.

        static bool Privileged(DUser u)
        {
            string p = u.profile ?? "";
            return p.IndexOf('P') >= 0 || p.IndexOf('S') >= 0;
        }

        static bool MultiFleet(DUser u)
        {
            string p = u.profile ?? "";
            return p.IndexOf('A') >= 0 || p.IndexOf('M') >= 0;
        }

        static bool Visible(DUser u, DFleet f)
        {
            if (Privileged(u)) return true;
            if (MultiFleet(u)) return f.AccountId == u.AccountId;
            return f.FleetId == u.FleetId;
        }

        int Account(DUser u, string id)
        {
            if (id.Trim() == "") return u.AccountId;
            int n = (int)Number(id, "AccountId");
            if (!data.Accounts.Any(a => a.AccountId == n))
                throw new StubError("La cuenta " + id.Trim() + " no existe");
            if (!Privileged(u) && n != u.AccountId)
                throw new StubError("El usuario no tiene acceso a la cuenta " + id.Trim());
            return n;
        }

        DFleet Fleet(DUser u, string id)
        {
            DFleet f = data.Fleets.FirstOrDefault(x => x.FleetId.ToString(CultureInfo.InvariantCulture) == id.Trim());
            if (f == null)
                throw new StubError("La flota " + id.Trim() + " no existe");
            if (!Visible(u, f))
                throw new StubError("El usuario no tiene acceso a la flota " + id.Trim());
            return f;
        }

        DMobile Mobile(DUser u, string mId)
        {
            DMobile m = data.Mobiles.FirstOrDefault(x => x.mId == mId.Trim());
            if (m == null)
                throw new StubError("El móvil " + mId.Trim() + " no existe");
            DFleet f = data.Fleets.FirstOrDefault(x => x.FleetId == m.mIdFleet);
            if (f == null || !Visible(u, f))
                throw new StubError("El usuario no tiene acceso al móvil " + mId.Trim());
            return m;
        }

        DGroup Group(DUser u, string gId)
        {
            DGroup g = data.Groups.FirstOrDefault(x => x.gId.ToString(CultureInfo.InvariantCulture) == gId.Trim());
            if (g == null)
                throw new StubError("El grupo " + gId.Trim() + " no existe");
            DFleet f = data.Fleets.FirstOrDefault(x => x.FleetId == g.FleetId);
            if (f == null || !Visible(u, f))
                throw new StubError("El usuario no tiene acceso al grupo " + gId.Trim());
            return g;
        }

        /// <summary>Time of the latest event of a mobile (null: it never reported).</summary>
        DateTime? LastReport(string mId)
        {
            return data.Events.Where(e => e.mId == mId).Select(e => Data.Time(e.gps_GMT)).Max();
        }

        // ---- parameters

        static double Number(string s, string name)
        {
            double d;
            if (!double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                throw new StubError("Valor inválido para " + name + ": \"" + s + "\"");
            return d;
        }

        /// <summary>An optional id filter: "" gives null (no filter); else ids separated by commas.</summary>
        static HashSet<long> Ids(string s, string name)
        {
            if (s.Trim() == "") return null;
            var ids = new HashSet<long>();
            foreach (string part in s.Split(','))
            {
                long n;
                if (!long.TryParse(part.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out n))
                    throw new StubError("Valor inválido para " + name + ": \"" + s + "\"");
                ids.Add(n);
            }
            return ids;
        }

        static Range Range(Func<string, string> arg)
        {
            return new Range(Time(arg("UTC_datetime_init"), "UTC_datetime_init"), Time(arg("UTC_datetime_end"), "UTC_datetime_end"));
        }

        static DateTime Time(string s, string name)
        {
            DateTime? t = Data.Time(s);
            if (t == null)
                throw new StubError("Fecha inválida en " + name + ": \"" + s + "\" (formato yyyy-MM-dd HH:mm:ss)");
            return t.Value;
        }
    }

    /// <summary>A closed UTC time range.</summary>
    public class Range
    {
        readonly DateTime from, to;

        public Range(DateTime from, DateTime to)
        {
            this.from = from;
            this.to = to;
        }

        public bool Has(string time)
        {
            DateTime? t = Data.Time(time);
            return t.HasValue && t.Value >= from && t.Value <= to;
        }
    }
}
