/*
 * Fetches account, fleet, mobile, driver, group, itinerary and per-mobile history data from a
 * remote service through one shared sasService.Service proxy, using the endpoint and credentials
 * stored by setLogin. The first group of methods leaves each raw reply in a public response field
 * and reports success through a retValues object, a bool, or nothing at all; callers then read the
 * field. The _v2, list and GetMobiles2-style methods instead copy every reply item into new su*
 * objects and return them, either directly or through a ref array. Most methods run the same retry
 * loop: up to maxRetries attempts per round, then an OK/Cancel dialog where OK starts another
 * round and Cancel throws an exception with an empty message. GetItineraries is the exception and
 * returns false on Cancel. Time ranges are converted to UTC and widened to whole minutes before
 * they are sent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

namespace AVL_Plus
{
    /// <summary>
    /// Holds the connection settings, the proxy and the latest reply of each query for one user. An
    /// instance is configured with setLogin and then reused, because every query reads url, user
    /// and pass from the fields at call time. All methods touch the same proxy and response fields,
    /// so two overlapping calls on one instance would overwrite each other's state.
    /// </summary>
    public class service_utiles
    {
        #region web service
        /// <summary>
        /// Endpoint address that every method copies into avlService.Url just before its request.
        /// It stays empty until setLogin runs, so setLogin has to be called before any Get method.
        /// </summary>
        public string url = "";
        /// <summary>
        /// user and pass go out as plain arguments on every service call. This class keeps no
        /// session or token, so a change made through setLogin applies to the very next request.
        /// </summary>
        public string user = "";
        public string pass = "";
        /// <summary>
        /// Attempts per round in every retry loop below. The dialog opens when the loop index
        /// equals maxRetries - 1, so with 3 the user is asked only after the third consecutive
        /// failure of a round.
        /// </summary>
        int maxRetries = 3;
        /// <summary>
        /// Read only in the constructor and copied to the proxy there. Changing this field
        /// afterwards does not alter the Timeout of the proxy that already exists.
        /// </summary>
        int timeout = 600000;//10minutos
        #endregion

        #region variables para uso general
        public int maxQDays = 5;
        public int maxEvQDays = 3; // tiene que ser menor al del web service (actualmente max 3 dias)
        public int maxEvHisHours = 1;
        public DateTime minDT = new DateTime(2000, 01, 01);


        #endregion


        #region Objetos web service
        /// <summary>
        /// Single proxy shared by every method of this instance. The constructor sets its Timeout,
        /// and each method re-points its Url from the url field before calling it.
        /// </summary>
        sasService.Service avlService = new sasService.Service();
        #endregion

        #region Variables para guardar respuesta del server

        /// <summary>
        /// Each ...Resp field holds the whole reply of the most recent call that fills it, even a
        /// reply whose status was ERROR. If the call threw, the field keeps the reply from an
        /// earlier call, so check the method's result before reading the field.
        /// </summary>
        public sasService.UserProfileResponse avlUserProfileResp = null;
        public sasService.UserProfile avlUserProfile = null;

        public sasService.AccountListResponse avlAccountLsResp = null;
        public sasService.AccountInfo avlAccountInfo = null;

        public sasService.FleetListResponse avlFleetLsResp = null;
        public sasService.FleetInfo avlFleetInfo = null;

        public sasService.MobileListResponse avlMblLsResp = null;
        public sasService.Mobile avlMbl = null;

        public sasService.DriverListResponse avlDriverLsResp = null;
        public sasService.Driver avlDriver = null;

        public sasService.FilteredGroupResponse avlMblGrpResp = null;
        public sasService.FilteredGroup avlMblGrp = null;

        public sasService.ItLogResponse avlItLogResp = null;
        public sasService.ItLog avlItLog = null;
        public sasService.ItPointLog avlItPointLog = null;

        public sasService.ItineraryResponse avlItResp = null;
        public sasService.Itinerary avlIt = null;
        public sasService.ItPoint avlItPoint = null;


        public sasService.EventListResponse avlEvLsResp = null;
        public sasService.EventLocation avlEvent = null;

        public sasService.AlertListResponse avlAlertResp = null;
        public sasService.Alert avlAlert = null;

        public sasService.DriversLogResponse avlDriverLogResp = null;
        public sasService.DriversLog avlDriverLog = null;

        public sasService.CounterLogResponse avlCounterLogResp = null;
        public sasService.CounterLog avlCounterLog = null;

        public sasService.PassengersLogResponse avlPassengerLogResp = null;
        public sasService.PassengersLog avlPassengerLog = null;

        public sasService.CANVariablesListResponse avlCANVarsLsResp = null;
        public sasService.CANVariables avlCANVars = null;

        public sasService.CANEventListResponse avlCANEventLsResp = null;
        public sasService.CANEventLocation avlCANEventLocation = null;

        public sasService.QuickMessageLogResponse avlQuickMessageLogResp = null;
        public sasService.QuickMessageLog avlQuickMessageLog = null;
        #endregion

        public sasService.CommandResponse avlCmdResp = null;

        /// <summary>
        /// Copies timeout onto the shared proxy. Nowhere else in the class is the proxy's timeout
        /// set.
        /// </summary>
        public service_utiles()
        {
            avlService.Timeout = timeout;
        }

        /// <summary>
        /// Only stores the three values and does not contact the service or validate them. A wrong
        /// address or password therefore shows up later, as an exception or an ERROR status from
        /// the next Get call. The parameter order is user, pass, url, which differs from the field
        /// order above.
        /// </summary>
        public void setLogin(string _user, string _pass, string _url)
        {
            url = _url;
            user = _user;
            pass = _pass;
        }

        /// <summary>
        /// Carga perfil de usuario a program
        /// </summary>
        /// <returns>perfil de usuario</returns>
        public retValues GetUserProfile()
        {
            // Success requires status to equal exactly "OK", which is stricter than the list
            // methods below: they accept any status other than "ERROR". On success strValue
            // carries the profile string; otherwise it carries the service's description.
            retValues rVal = new retValues();
            rVal.boolValue = false;
            try
            {
                avlService.Url = url;
                // The reply is kept in avlUserProfileResp because matchUserProfile reads the
                // profile from this field later instead of calling the service again.
                avlUserProfileResp = avlService.GET_UserProfile(user, pass);
                
                if (avlUserProfileResp.status == "OK")
                {
                    rVal.strValue = avlUserProfileResp.up.profile;
                    rVal.boolValue = true;
                }
                else
                {
                    rVal.strValue = avlUserProfileResp.description;
                }
            }
            catch (Exception e)
            {
                // Unlike the other retValues methods, this one does not turn exceptions into
                // strValue text. Connection failures reach the caller, which has to catch them
                // itself.
                throw e;
            }
            return rVal;
        }

        /// <summary>
        /// Tells whether _up occurs anywhere inside the profile string stored by the last
        /// GetUserProfile call, without contacting the service. It is a substring test: with a
        /// stored profile of "ADMIN,REPORTS", both "REPORTS" and "PORT" give true, while "USERS"
        /// gives false.
        /// </summary>
        public retValues matchUserProfile(string _up)
        {
            retValues rVal = new retValues();
            rVal.boolValue = false;
            try
            {
                // A null or empty _up gives false before the profile is touched. If GetUserProfile
                // never stored a reply, avlUserProfileResp is null, and the resulting exception is
                // caught below, giving false plus an "Error: " message instead of a throw.
                if (!string.IsNullOrEmpty(_up) && avlUserProfileResp.up.profile.IndexOf(_up) > -1)
                {
                    rVal.boolValue = true;
                }
            }
            catch (Exception e)
            {
                rVal.strValue = "Error: " + e.Message ;
            }
            return rVal;
        }


        /// <summary>
        /// Stores the account list in avlAccountLsResp and counts any status other than "ERROR" as
        /// success. Exceptions from the call are caught and their message returned in strValue with
        /// boolValue false. No retry and no dialog happen here; the caller decides what to do.
        /// </summary>
        public retValues GetAccounts()
        {
            retValues rVal = new retValues();
            rVal.boolValue = false;
            try
            {
                avlService.Url = url;
                avlAccountLsResp = avlService.GET_AccountList(user, pass);
                if (avlAccountLsResp.status == "ERROR")
                {
                    rVal.strValue = avlAccountLsResp.description;
                }
                else
                {
                    rVal.boolValue = true;
                }
            }
            catch (Exception e)
            {
                rVal.strValue = e.Message;
            }
            return rVal;
        }

        /// <summary>
        /// Same single-attempt pattern as GetAccounts, for the fleets of the account AccountId,
        /// which is passed through unchanged. A reply with status ERROR is still stored in
        /// avlFleetLsResp, and its description is returned in strValue.
        /// </summary>
        public retValues GetFleets(string AccountId)
        {
            retValues rVal = new retValues();
            rVal.boolValue = false;
            try
            {
                avlService.Url = url;
                avlFleetLsResp = avlService.GET_FleetList(user, pass, AccountId);

                if (avlFleetLsResp.status == "ERROR")
                {
                    rVal.strValue = avlFleetLsResp.description;
                }
                else
                {
                    rVal.boolValue = true;
                }
            }
            catch (Exception e)
            {
                rVal.strValue = e.Message;
            }

            return rVal;

        }

        /// <summary>
        /// Single-attempt version of the mobile-list request, leaving the raw reply in
        /// avlMblLsResp. GetMobiles2 sends the same request with retries and returns mapped
        /// suMobile objects instead.
        /// </summary>
        public retValues GetMobiles(string FleetId)
        {
            retValues rVal = new retValues();
            rVal.boolValue = false;
            try
            {
                avlService.Url = url;
                avlMblLsResp = avlService.GET_MobileList(user, pass, FleetId);


                if (avlMblLsResp.status == "ERROR")
                {
                    rVal.strValue = avlMblLsResp.description;
                }
                else
                {
                    rVal.boolValue = true;
                }
            }
            catch (Exception e)
            {
                rVal.strValue = e.Message;
            }

            return rVal;
        }

        /// <summary>
        /// Stores the drivers of FleetId in avlDriverLsResp with a single attempt. GetDriversList
        /// sends the same request with the same arguments, but retries and returns suDriver
        /// objects.
        /// </summary>
        public retValues GetDrivers(string FleetId)
        {
            retValues rVal = new retValues();
            rVal.boolValue = false;
            try
            {
                avlService.Url = url;
                avlDriverLsResp = avlService.GET_Drivers(user, pass, FleetId, "");

                if (avlDriverLsResp.status == "ERROR")
                {
                    rVal.strValue = avlDriverLsResp.description;
                }
                else
                {
                    rVal.boolValue = true;
                }
            }
            catch (Exception e)
            {
                rVal.strValue = e.Message;
            }

            return rVal;
        }

        /// <summary>
        /// Unlike its siblings, this method always copies the reply's description into strValue,
        /// whether or not the status was ERROR. A caller can therefore show that text in both cases
        /// and must use boolValue to tell success from failure.
        /// </summary>
        public retValues GetGroups(string FleetId)
        {
            retValues rVal = new retValues();
            rVal.boolValue = false;
            try
            {
                avlService.Url = url;
                avlMblGrpResp = avlService.GET_FilteredGroups(user, pass, FleetId);

                if (avlMblGrpResp.status != "ERROR")
                {
                    rVal.boolValue = true;
                }

                rVal.strValue = avlMblGrpResp.description;

            }
            catch (Exception e)
            {
                rVal.boolValue = false;
                rVal.strValue = e.Message;
            }

            return rVal;
        }

        /// <summary>
        /// Carga todos los itinerarios ASIGNADOS a un grupo
        /// </summary>
        /// <param name="gId">id de grupo</param>
        /// <returns>true si no hubo ningun problema</returns>
        public bool GetItineraries(string gId)
        {
            // Fetches the itineraries of group gId into avlItResp using the retry loop shared by
            // the history methods. Only this retry method returns false when the user cancels
            // instead of throwing, so a true result means a reply without status ERROR was stored.
            string errStr = "";
            int cRetries = 0;
            // Trace with maxRetries 3: failures at i = 0 and i = 1 just move on to the next
            // attempt, and a failure at i = 2 reaches the dialog. A success at any i sets i to 3,
            // so the dialog test fails and the increment to 4 ends the loop.
            for (int i = 0; i < maxRetries; i++)
            {
                // Counts attempts across all rounds and is never reset. As the user keeps choosing
                // OK, the dialog reports 3, then 6, then 9.
                cRetries += 1;
                try
                {
                    avlService.Url = url;
                    avlItResp = avlService.GET_Itineraries(user, pass, gId);
                    if (avlItResp.status == "ERROR")
                    {
                        // The message is assigned rather than appended, so only the latest
                        // failure's text reaches the dialog. This also drops the question text
                        // appended at the end of the previous round.
                        errStr = "Error consultando el web service.\r\n" + avlItResp.description;
                    }
                    else
                    {
                        // Pushing the index past the limit is how the loop exits on success. The
                        // dialog check below then sees maxRetries, not maxRetries - 1, and is
                        // skipped.
                        i = maxRetries;
                    }
                }
                catch (Exception e)
                {
                    errStr = "Error consultando el web service.\r\n" + e.Message;
                }

                #region procesa errores
                // Only the last attempt of a round gets past this test. Earlier failures retry
                // immediately, with no pause between attempts in this method.
                if (i == maxRetries - 1)
                {
                    errStr += "\nIntentos: " + cRetries.ToString() + ".\n¿Desea seguir intentando?";
                    DialogResult theAnswer = MessageBox.Show(errStr, "AVL Plus - Error", MessageBoxButtons.OKCancel);
                    if (theAnswer != DialogResult.OK)
                    {
                        return false;
                    }
                    else
                    {
                        // Setting -1 lets the for loop's increment bring the index back to 0,
                        // which starts a fresh round of maxRetries attempts.
                        i = -1;
                    }
                }
                #endregion
            }
            return true;
        }

        /// <summary>
        /// consulta el registro de los pasajeros que pasan por cierta puerta en cierto rango de tiempo
        /// </summary>
        public void GetPassengerHistory(string mId, DateTime dtInit, DateTime dtEnd)
        {
            // Both bounds are converted to UTC before formatting, so the service receives UTC
            // text. ToUniversalTime leaves a DateTime whose Kind is Utc unchanged, and shifts
            // Local or Unspecified values by the machine's offset.
            DateTime dtUtcInit = dtInit.ToUniversalTime();
            DateTime dtUtcEnd = dtEnd.ToUniversalTime();
            // Seconds are dropped from the start and the end is stretched to the last second of
            // its minute, so the query covers whole minutes. For example, a UTC range from
            // 08:15:42 to 09:30:05 is sent as ending in 08:15:00 and 09:30:59.
            string dti = dtUtcInit.ToString("yyyy-MM-dd HH:mm:") + "00";
            string dte = dtUtcEnd.ToString("yyyy-MM-dd HH:mm:") + "59";
            string errStr = "";
            int cRetries = 0;
            for (int i = 0; i < maxRetries; i++)
            {

                cRetries += 1;
                try
                {
                    avlService.Url = url;
                    // The reply lands in avlPassengerLogResp, and the method returns nothing.
                    // Callers read that field after the call, and learn about a Cancel only
                    // through the exception thrown below.
                    avlPassengerLogResp = avlService.GET_PassengersCounter(user, pass, mId, dti, dte);
                    if (avlPassengerLogResp.status == "ERROR")
                    {
                        errStr = "Error consultando el web service.\r\n" + avlPassengerLogResp.description;
                    }
                    else
                    {
                        i = maxRetries;
                    }

                }
                catch (Exception e)
                {
                    errStr = "Error consultando el web service.\r\n" + e.Message;
                }

                #region procesa errores
                if (i == maxRetries - 1)
                {
                    errStr += "\nIntentos: " + cRetries.ToString() + ".\n¿Desea seguir intentando?";
                    DialogResult theAnswer = MessageBox.Show(errStr, "AVL Plus - Error", MessageBoxButtons.OKCancel);
                    if (theAnswer != DialogResult.OK)
                    {
                        // The exception carries an empty message. The failure text has already
                        // been shown in the dialog, so a caller catching this exception cannot
                        // recover that text from it.
                        throw new Exception("");
                    }
                    else
                    {
                        i = -1;
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Carga el historial de conductores
        /// </summary>
        /// <param name="mId">vehicle id</param>
        /// <param name="dtInit">date init</param>
        /// <param name="dtEnd">date end</param>
        public void GetDriverHistory(string mId, DateTime dtInit, DateTime dtEnd)
        {
            // Driver history for mobile mId over the given range, left in avlDriverLogResp.
            // GetDriverHistory_v2 sends the same request but returns mapped objects and pauses
            // after exceptions.
            DateTime dtUtcInit = dtInit.ToUniversalTime();
            DateTime dtUtcEnd = dtEnd.ToUniversalTime();
            string dti = dtUtcInit.ToString("yyyy-MM-dd HH:mm:") + "00";
            string dte = dtUtcEnd.ToString("yyyy-MM-dd HH:mm:") + "59";
            string errStr = "";
            int cRetries = 0;
            for (int i = 0; i < maxRetries; i++)
            {

                cRetries += 1;
                try
                {
                    avlService.Url = url;
                    // mId is sent unchanged, together with the minute-aligned UTC strings built
                    // above.
                    avlDriverLogResp = avlService.GET_DriversHistory(user, pass, mId, dti, dte);
                    if (avlDriverLogResp.status == "ERROR")
                    {
                        errStr = "Error consultando el web service.\r\n" + avlDriverLogResp.description;
                    }
                    else
                    {
                        i = maxRetries;
                    }

                }
                catch (Exception e)
                {
                    errStr = "Error consultando el web service.\r\n" + e.Message;
                }

                #region procesa errores
                if (i == maxRetries - 1)
                {
                    errStr += "\nIntentos: " + cRetries.ToString() + ".\n¿Desea seguir intentando?";
                    DialogResult theAnswer = MessageBox.Show(errStr, "AVL Plus - Error", MessageBoxButtons.OKCancel);
                    if (theAnswer != DialogResult.OK)
                    {
                        throw new Exception("");
                    }
                    else
                    {
                        i = -1;
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// consulta el log de contadores de la unidad elegida
        /// </summary>
        /// <param name="mId">vehicle id</param>
        /// <param name="dtInit">date init</param>
        public void GetCounterHistory(string mId, string counterId, DateTime dtInit, DateTime dtEnd)
        {
            // counterId is forwarded as given, and the reply goes to avlCounterLogResp. Unlike
            // GetCounterHistory_v2, failed attempts here are retried at once, with no pause.
            DateTime dtUtcInit = dtInit.ToUniversalTime();
            DateTime dtUtcEnd = dtEnd.ToUniversalTime();
            string dti = dtUtcInit.ToString("yyyy-MM-dd HH:mm:") + "00";
            string dte = dtUtcEnd.ToString("yyyy-MM-dd HH:mm:") + "59";
            string errStr = "";
            int cRetries = 0;
            for (int i = 0; i < maxRetries; i++)
            {

                cRetries += 1;
                try
                {
                    avlService.Url = url;
                    // The counter id sits between the mobile id and the time range in this call's
                    // argument order.
                    avlCounterLogResp = avlService.GET_CounterHistory(user, pass, mId, counterId, dti, dte);
                    if (avlCounterLogResp.status == "ERROR")
                    {
                        errStr = "Error consultando el web service.\r\n" + avlCounterLogResp.description;
                    }
                    else
                    {
                        i = maxRetries;
                    }

                }
                catch (Exception e)
                {
                    errStr = "Error consultando el web service.\r\n" + e.Message;
                }

                #region procesa errores
                if (i == maxRetries - 1)
                {
                    errStr += "\nIntentos: " + cRetries.ToString() + ".\n¿Desea seguir intentando?";
                    DialogResult theAnswer = MessageBox.Show(errStr, "AVL Plus - Error", MessageBoxButtons.OKCancel);
                    if (theAnswer != DialogResult.OK)
                    {
                        throw new Exception("");
                    }
                    else
                    {
                        i = -1;
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Carga el historial de alertas
        /// </summary>
        /// <param name="mId">vehicle Id</param>
        /// <param name="dtInit">start date</param>
        /// <param name="dtEnd">end date </param>
        public void GetAlertHistory(string mId, DateTime dtInit, DateTime dtEnd)
        {
            // Alert history for mobile mId, stored in avlAlertResp. The dialog loop is the same as
            // in the other void history methods, and Cancel throws.
            DateTime dtUtcInit = dtInit.ToUniversalTime();
            DateTime dtUtcEnd = dtEnd.ToUniversalTime();
            string dti = dtUtcInit.ToString("yyyy-MM-dd HH:mm:") + "00";
            string dte = dtUtcEnd.ToString("yyyy-MM-dd HH:mm:") + "59";
            string errStr = "";
            int cRetries = 0;
            for (int i = 0; i < maxRetries; i++)
            {

                cRetries += 1;
                try
                {
                    avlService.Url = url;
                    avlAlertResp = avlService.GET_AlertsHistory(user, pass, mId, dti, dte);
                    if (avlAlertResp.status == "ERROR")
                    {
                        errStr = "Error consultando el web service.\r\n" + avlAlertResp.description;
                    }
                    else
                    {
                        i = maxRetries;
                    }

                }
                catch (Exception e)
                {
                    errStr = "Error consultando el web service.\r\n" + e.Message;
                }

                #region procesa errores
                if (i == maxRetries - 1)
                {
                    errStr += "\nIntentos: " + cRetries.ToString() + ".\n¿Desea seguir intentando?";
                    DialogResult theAnswer = MessageBox.Show(errStr, "AVL Plus - Error", MessageBoxButtons.OKCancel);
                    if (theAnswer != DialogResult.OK)
                    {
                        throw new Exception("");
                    }
                    else
                    {
                        i = -1;
                    }
                }
                #endregion
            }

        }

        /// <summary>
        /// Carga el historial de eventos (problemas tiene mucha variedad de parametros por ejemplo: velocidad en exceso profile: velocidad en exceso)
        /// Lo bueno que entrega zona, cerca a que lugar y un cod que corresponde a la suma de todos los estados.
        /// </summary>
        public void GetEventHistory(string mId, string evId, DateTime dtInit, DateTime dtEnd)
        {
            // evId is passed through unchanged, and the reply is stored in avlEvLsResp.
            // GetEventHistory_v2 sends the same request and adds a computed road_over_speed to
            // each event.
            DateTime dtUtcInit = dtInit.ToUniversalTime();
            DateTime dtUtcEnd = dtEnd.ToUniversalTime();
            string dti = dtUtcInit.ToString("yyyy-MM-dd HH:mm:") + "00";
            string dte = dtUtcEnd.ToString("yyyy-MM-dd HH:mm:") + "59";
            string errStr = "";
            int cRetries = 0;
            for (int i = 0; i < maxRetries; i++)
            {
                cRetries += 1;
                try
                {
                    avlService.Url = url;
                    avlEvLsResp = avlService.GET_EventsHistory(user, pass, mId, evId, dti, dte);
                    if (avlEvLsResp.status == "ERROR")
                    {
                        errStr = "Error consultando el web service.\r\n" + avlEvLsResp.description;
                    }
                    else
                    {
                        i = maxRetries;
                    }

                }
                catch (Exception e)
                {
                    errStr = "Error consultando el web service.\r\n" + e.Message;
                }

                #region procesa errores
                if (i == maxRetries - 1)
                {
                    errStr += "\nIntentos: " + cRetries.ToString() + ".\n¿Desea seguir intentando?";
                    DialogResult theAnswer = MessageBox.Show(errStr, "AVL Plus - Error", MessageBoxButtons.OKCancel);

                    if (theAnswer != DialogResult.OK)
                    {
                        throw new Exception("");
                    }
                    else
                    {
                        // Same restart as the other loops: -1 plus the loop increment gives 0.
                        i = -1; // para repetir el ciclo
                    }
                }
                #endregion

            }
        }

        /// <summary>
        /// Carga los mensajes rapidos
        /// </summary>
        public void GetQuickMsgHistory(string mId, DateTime dtInit, DateTime dtEnd)
        {
            // Quick-message log for mobile mId over the range, stored in avlQuickMessageLogResp.
            // GetQuickMessageLogHistory_v2 returns the same data as objects through a ref array.
            DateTime dtUtcInit = dtInit.ToUniversalTime();
            DateTime dtUtcEnd = dtEnd.ToUniversalTime();
            string dti = dtUtcInit.ToString("yyyy-MM-dd HH:mm:") + "00";
            string dte = dtUtcEnd.ToString("yyyy-MM-dd HH:mm:") + "59";
            string errStr = "";
            int cRetries = 0;
            for (int i = 0; i < maxRetries; i++)
            {

                cRetries += 1;
                try
                {
                    avlService.Url = url;
                    avlQuickMessageLogResp = avlService.GET_QuickMessageLog(user, pass, mId, dti, dte);
                    if (avlQuickMessageLogResp.status == "ERROR")
                    {
                        errStr = "Error consultando el web service.\r\n" + avlQuickMessageLogResp.description;
                    }
                    else
                    {
                        i = maxRetries;
                    }

                }
                catch (Exception e)
                {
                    errStr = "Error consultando el web service.\r\n" + e.Message;
                }

                #region procesa errores
                if (i == maxRetries - 1)
                {
                    errStr += "\nIntentos: " + cRetries.ToString() + ".\n¿Desea seguir intentando?";
                    DialogResult theAnswer = MessageBox.Show(errStr, "AVL Plus - Error", MessageBoxButtons.OKCancel);
                    if (theAnswer != DialogResult.OK)
                    {
                        throw new Exception("");
                    }
                    else
                    {
                        i = -1;
                    }
                }
                #endregion
            }

        }

        /// <summary>
        /// Carga el registro de itinerarios para un movil en un rango de tiempo
        /// suItLog(registro) --> suItPointsLog(registro de bloqueos pasados en ese itinerario) -->suItPoint(punto de bloqueo )
        /// </summary>
        public void GetItHistory(string mId,string Itinerary,DateTime dtInit, DateTime dtEnd)
        {
            // Itinerary history of mobile mId for the itinerary value Itinerary, stored in
            // avlItLogResp with the nested records exactly as the service sent them.
            DateTime dtUtcInit = dtInit.ToUniversalTime();
            DateTime dtUtcEnd = dtEnd.ToUniversalTime();
            string dti = dtUtcInit.ToString("yyyy-MM-dd HH:mm:") + "00";
            string dte = dtUtcEnd.ToString("yyyy-MM-dd HH:mm:") + "59";
            string errStr = "";
            int cRetries = 0;
            for (int i = 0; i < maxRetries; i++)
            {

                cRetries += 1;
                try
                {
                    avlService.Url = url;
                    avlItLogResp = avlService.GET_ItinerariesHistory(user, pass, mId, Itinerary, dti, dte);
                    if (avlItLogResp.status == "ERROR")
                    {
                        errStr = "Error consultando el web service.\r\n" + avlItLogResp.description;
                    }
                    else
                    {
                        i = maxRetries;
                    }

                }
                catch (Exception e)
                {
                    errStr = "Error consultando el web service.\r\n" + e.Message;
                }

                #region procesa errores
                if (i == maxRetries - 1)
                {
                    errStr += "\nIntentos: " + cRetries.ToString() + ".\n¿Desea seguir intentando?";
                    DialogResult theAnswer = MessageBox.Show(errStr, "AVL Plus - Error", MessageBoxButtons.OKCancel);
                    if (theAnswer != DialogResult.OK)
                    {
                        throw new Exception("");
                    }
                    else
                    {
                        i = -1;
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Takes no time range: only mId is sent, and the reply is stored in avlCANVarsLsResp.
        /// Because there are no dates, the UTC conversion step found in the history methods is
        /// absent here.
        /// </summary>
        public void GetCANVariables(string mId)
        {
            string errStr = "";
            int cRetries = 0;
            for (int i = 0; i < maxRetries; i++)
            {

                cRetries += 1;
                try
                {
                    avlService.Url = url;
                    avlCANVarsLsResp = avlService.GET_CAN_variables(user, pass, mId);
                    if (avlCANVarsLsResp.status == "ERROR")
                    {
                        errStr = "Error consultando el web service.\r\n" + avlCANVarsLsResp.description;
                    }
                    else
                    {
                        i = maxRetries;
                    }

                }
                catch (Exception e)
                {
                    errStr = "Error consultando el web service.\r\n" + e.Message;
                }

                #region procesa errores
                if (i == maxRetries - 1)
                {
                    errStr += "\nIntentos: " + cRetries.ToString() + ".\n¿Desea seguir intentando?";
                    DialogResult theAnswer = MessageBox.Show(errStr, "AVL Plus - Error", MessageBoxButtons.OKCancel);
                    if (theAnswer != DialogResult.OK)
                    {
                        throw new Exception("");
                    }
                    else
                    {
                        i = -1;
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Carga los eventos de estados CAN en el rango de tiempo indicado
        /// </summary>
        /// <param name="mId">id del movil a consultar</param>
        /// <param name="dtInit">fecha inicio de consulta</param>
        /// <param name="dtEnd">fecha de fin </param>
        public void GetCANEventHistory(string mId, string vIndex, DateTime dtInit, DateTime dtEnd)
        {
            // CAN event history for mobile mId and variable index vIndex, stored in
            // avlCANEventLsResp. vIndex travels as a string exactly as supplied.
            DateTime dtUtcInit = dtInit.ToUniversalTime();
            DateTime dtUtcEnd = dtEnd.ToUniversalTime();
            string dti = dtUtcInit.ToString("yyyy-MM-dd HH:mm:") + "00";
            string dte = dtUtcEnd.ToString("yyyy-MM-dd HH:mm:") + "59";

            string errStr = "";
            int cRetries = 0;
            for (int i = 0; i < maxRetries; i++)
            {
                cRetries += 1;
                try
                {
                    avlService.Url = url;
                    avlCANEventLsResp = avlService.GET_CANEventsHistory(user, pass, mId, vIndex, dti, dte);
                    if (avlCANEventLsResp.status == "ERROR")
                    {
                        errStr = "Error consultando el web service.\r\n" + avlCANEventLsResp.description;
                    }
                    else
                    {
                        i = maxRetries;
                    }

                }
                catch (Exception e)
                {
                    errStr = "Error consultando el web service.\r\n" + e.Message;
                }

                #region procesa errores
                if (i == maxRetries - 1)
                {
                    errStr += "\nIntentos: " + cRetries.ToString() + ".\n¿Desea seguir intentando?";
                    DialogResult theAnswer = MessageBox.Show(errStr, "AVL Plus - Error", MessageBoxButtons.OKCancel);

                    if (theAnswer != DialogResult.OK)
                    {
                        throw new Exception("");
                    }
                    else
                    {
                        i = -1; // para repetir el ciclo
                    }
                }
                #endregion

            }
        }


        /// <summary>
        /// Same request as GetMobiles, but retried and copied into new suMobile objects that are
        /// returned. The local avlMblLsResp hides the field of the same name, so this method does
        /// not update the public field. It returns null, not an empty array, when the reply has no
        /// mList.
        /// </summary>
        public suMobile[] GetMobiles2(string FleetId)
        {
            suMobile[] rVal = null;
            sasService.MobileListResponse avlMblLsResp = null;
            string errStr = "";
            int cRetries = 0;
            for (int i = 0; i < maxRetries; i++)
            {
                
                cRetries += 1;
                try
                {
                    avlService.Url = url;
                    avlMblLsResp = avlService.GET_MobileList(user, pass, FleetId);

                    if (avlMblLsResp.status == "ERROR")
                    {
                        errStr = "Error consultando el web service.\r\n" + avlMblLsResp.description;
                    }
                    else
                    {
                        i = maxRetries;
                        // A successful reply with a null list leaves rVal null. The loop still
                        // ends, because i was already forced past the limit on the line above.
                        if (avlMblLsResp.mList != null)
                        {
                            // The result array has the same length and order as the reply's list,
                            // and each entry receives the service values property by property.
                            rVal = new suMobile[avlMblLsResp.mList.Length];
                            for (int j = 0; j < avlMblLsResp.mList.Length; j++)
                            {
                                rVal[j] = new suMobile();
                                rVal[j].mActivo = avlMblLsResp.mList[j].mActivo;
                                rVal[j].mContactAddress = avlMblLsResp.mList[j].mContactAddress;
                                rVal[j].mContactEmail = avlMblLsResp.mList[j].mContactEmail;
                                rVal[j].mContactName = avlMblLsResp.mList[j].mContactName;
                                rVal[j].mContactNit = avlMblLsResp.mList[j].mContactNit;
                                rVal[j].mContactPhoneNumber = avlMblLsResp.mList[j].mContactPhoneNumber;
                                rVal[j].mDescription = avlMblLsResp.mList[j].mDescription;
                                rVal[j].mDevice = avlMblLsResp.mList[j].mDevice;
                                rVal[j].mDevice_version = avlMblLsResp.mList[j].mDevice_version;
                                rVal[j].mDriverId = avlMblLsResp.mList[j].mDriverId;
                                rVal[j].mId = avlMblLsResp.mList[j].mId;
                                rVal[j].mIdFleet = avlMblLsResp.mList[j].mIdFleet;
                                rVal[j].mImei = avlMblLsResp.mList[j].mImei;
                                rVal[j].mPhoneNumber = avlMblLsResp.mList[j].mPhoneNumber;
                                rVal[j].mPlaca = avlMblLsResp.mList[j].mPlaca;
                                rVal[j].mProfile = avlMblLsResp.mList[j].mProfile;
                            }
                        }
                    }

                }
                catch (Exception e)
                {
                    errStr = "Error consultando el web service.\r\n" + e.Message;
                    // Only an exception pauses here, for 10000 ms, blocking the calling thread; an
                    // ERROR status retries at once. Three exceptions in a row therefore cost at
                    // least 30 seconds of sleeping before the dialog appears.
                    System.Threading.Thread.Sleep(10000);
                }

                if (i == maxRetries - 1)
                {
                    // This dialog asks the question without the attempt count that the other loops
                    // add.
                    errStr += "\n¿Desea seguir intentando?";
                    DialogResult theAnswer = MessageBox.Show(errStr, "AVL Plus - Error", MessageBoxButtons.OKCancel);
                    if (theAnswer != DialogResult.OK)
                    {
                        throw new Exception("");
                    }
                    else
                    {
                        i = -1;
                    }
                }

            }
            return rVal;
        }

        /// <summary>
        /// Returns the mobiles the service reports as offline for FleetId, with minutes forwarded
        /// as a string exactly as given. Mapping and the null-on-missing-list rule match
        /// GetMobiles2, but failures retry without a pause and the dialog shows the attempt count.
        /// </summary>
        public suMobile[] GetOfflineMobiles(string FleetId, string minutes)
        {
            suMobile[] rVal = null;
            // A local reply variable, so the public avlMblLsResp field is left as it was.
            sasService.MobileListResponse avlMblLsResp = null;
            string errStr = "";
            int cRetries = 0;
            for (int i = 0; i < maxRetries; i++)
            {              

                cRetries += 1;
                try
                {
                    avlService.Url = url;
                    avlMblLsResp = avlService.GET_OffLineMobiles(user, pass, FleetId, minutes);
                    if (avlMblLsResp.status == "ERROR")
                    {
                        errStr = "Error consultando el web service.\r\n" + avlMblLsResp.description;
                    }
                    else
                    {
                        i = maxRetries;
                        if (avlMblLsResp.mList != null)
                        {
                            rVal = new suMobile[avlMblLsResp.mList.Length];
                            for (int j = 0; j < avlMblLsResp.mList.Length; j++)
                            {
                                rVal[j] = new suMobile();
                                rVal[j].mActivo = avlMblLsResp.mList[j].mActivo;
                                rVal[j].mContactAddress = avlMblLsResp.mList[j].mContactAddress;
                                rVal[j].mContactEmail = avlMblLsResp.mList[j].mContactEmail;
                                rVal[j].mContactName = avlMblLsResp.mList[j].mContactName;
                                rVal[j].mContactNit = avlMblLsResp.mList[j].mContactNit;
                                rVal[j].mContactPhoneNumber = avlMblLsResp.mList[j].mContactPhoneNumber;
                                rVal[j].mDescription = avlMblLsResp.mList[j].mDescription;
                                rVal[j].mDevice = avlMblLsResp.mList[j].mDevice;
                                rVal[j].mDevice_version = avlMblLsResp.mList[j].mDevice_version;
                                rVal[j].mDriverId = avlMblLsResp.mList[j].mDriverId;
                                rVal[j].mId = avlMblLsResp.mList[j].mId;
                                rVal[j].mIdFleet = avlMblLsResp.mList[j].mIdFleet;
                                rVal[j].mImei = avlMblLsResp.mList[j].mImei;
                                rVal[j].mPhoneNumber = avlMblLsResp.mList[j].mPhoneNumber;
                                rVal[j].mPlaca = avlMblLsResp.mList[j].mPlaca;
                                rVal[j].mProfile = avlMblLsResp.mList[j].mProfile;
                            }
                        }
                    }

                }
                catch (Exception e)
                {
                    errStr = "Error consultando el web service.\r\n" + e.Message;
                }

                #region procesa errores
                if (i == maxRetries - 1)
                {
                    errStr += "\nIntentos: " + cRetries.ToString() + ".\n¿Desea seguir intentando?";
                    DialogResult theAnswer = MessageBox.Show(errStr, "AVL Plus - Error", MessageBoxButtons.OKCancel);
                    if (theAnswer != DialogResult.OK)
                    {
                        throw new Exception("");
                    }
                    else
                    {
                        i = -1;
                    }
                }
                #endregion

            }
            return rVal;
        }

        /// <summary>
        /// Carga el historial de eventos (problemas tiene mucha variedad de parametros por ejemplo: velocidad en exceso profile: velocidad en exceso)
        /// Lo bueno que entrega zona, cerca a que lugar y un cod que corresponde a la suma de todos los estados.
        /// </summary>
        public suEventLocation[] GetEventHistory_v2(string mId, string evId, DateTime dtInit, DateTime dtEnd)
        {
            // Returns the events for mId and evId as new suEventLocation objects, or null when the
            // reply had no evtList. The local evLsResp leaves the avlEvLsResp field untouched, so
            // this method and GetEventHistory can be used without disturbing each other's stored
            // reply.
            suEventLocation[] evLog = null;
            sasService.EventListResponse evLsResp = null;

            DateTime dtUtcInit = dtInit.ToUniversalTime();
            DateTime dtUtcEnd = dtEnd.ToUniversalTime();
            string dti = dtUtcInit.ToString("yyyy-MM-dd HH:mm:") + "00";
            string dte = dtUtcEnd.ToString("yyyy-MM-dd HH:mm:") + "59";
            string errStr = "";
            int cRetries = 0;
            for (int i = 0; i < maxRetries; i++)
            {
                cRetries += 1;
                try
                {
                    avlService.Url = url;
                    evLsResp = avlService.GET_EventsHistory(user, pass, mId, evId, dti, dte);
                    if (evLsResp.status == "ERROR")
                    {
                        errStr = "Error consultando el web service.\r\n" + evLsResp.description;
                    }
                    else
                    {
                        i = maxRetries;
                        if (evLsResp.evtList != null)
                        {
                            // One suEventLocation per returned event, in reply order.
                            evLog = new suEventLocation[evLsResp.evtList.Length];
                            for (int j = 0; j < evLsResp.evtList.Length; j++)
                            {
                                evLog[j] = new suEventLocation();
                                evLog[j].address = evLsResp.evtList[j].address;
                                evLog[j].age = evLsResp.evtList[j].age;
                                evLog[j].altitude = evLsResp.evtList[j].altitude;
                                evLog[j].eventDescription = evLsResp.evtList[j].eventDescription;
                                evLog[j].eventID = evLsResp.evtList[j].eventID;
                                evLog[j].gps_GMT = evLsResp.evtList[j].gps_GMT;
                                evLog[j].heading = evLsResp.evtList[j].heading;
                                evLog[j].latitude = evLsResp.evtList[j].latitude;
                                evLog[j].longitude = evLsResp.evtList[j].longitude;
                                evLog[j].mId = evLsResp.evtList[j].mId;
                                evLog[j].precision = evLsResp.evtList[j].precision;
                                evLog[j].regId = evLsResp.evtList[j].regId;
                                evLog[j].speed = evLsResp.evtList[j].speed;
                                evLog[j].system_GMT = evLsResp.evtList[j].system_GMT;
                                evLog[j].limit_exceeded = evLsResp.evtList[j].limit_exceeded;
                                evLog[j].driver_id = evLsResp.evtList[j].driver_id;
                                evLog[j].driver_name = evLsResp.evtList[j].driver_name;
                                // The amount by which speed exceeds limit_exceeded, or 0 when the
                                // recorded limit is 0. For example, speed 92 with limit 80 gives
                                // 12, and limit 0 gives 0 at any speed. With a nonzero limit above
                                // the speed, the difference is negative.
                                evLog[j].road_over_speed = evLsResp.evtList[j].limit_exceeded != 0 ? evLsResp.evtList[j].speed - evLsResp.evtList[j].limit_exceeded : 0;
                            }
                        }
                    }

                }
                catch (Exception e)
                {
                    errStr = "Error consultando el web service.\r\n" + e.Message;
                    // Pauses 10 seconds after each exception; an ERROR status retries immediately.
                    System.Threading.Thread.Sleep(10000);
                }
                if (i == maxRetries - 1)
                {
                    errStr += "\n¿Desea seguir intentando?";
                    DialogResult theAnswer = MessageBox.Show(errStr, "AVL Plus - Error", MessageBoxButtons.OKCancel);

                    if (theAnswer != DialogResult.OK)
                    {
                        throw new Exception("");
                    }
                    else
                    {
                        i = -1; // para repetir el ciclo
                    }
                }

            }
            return evLog;
        }

        /// <summary>
        /// Carga el historial de alertas
        /// </summary>
        /// <param name="mId">vehicle Id</param>
        /// <param name="dtInit">start date</param>
        /// <param name="dtEnd">end date </param>
        /// <returns>alertas cargadas</returns>
        public suAlert[] GetAlertHistory_v2(string mId, DateTime dtInit, DateTime dtEnd)
        {
            // Returns alerts for mobile mId as new suAlert objects, or null if the reply had no
            // alertList. The local avlAlertResp declared next hides the field, so the stored reply
            // used by GetAlertHistory is not replaced.
            suAlert[] aLog = null;
            sasService.AlertListResponse avlAlertResp = null ;

            DateTime dtUtcInit = dtInit.ToUniversalTime();
            DateTime dtUtcEnd = dtEnd.ToUniversalTime();
            string dti = dtUtcInit.ToString("yyyy-MM-dd HH:mm:") + "00";
            string dte = dtUtcEnd.ToString("yyyy-MM-dd HH:mm:") + "59";
            string errStr = "";
            int cRetries = 0;
            for (int i = 0; i < maxRetries; i++)
            {
                cRetries += 1;
                try
                {
                    avlService.Url = url;
                    avlAlertResp = avlService.GET_AlertsHistory(user, pass, mId, dti, dte);
                    if (avlAlertResp.status == "ERROR")
                    {
                        errStr = "Error consultando el web service.\r\n" + avlAlertResp.description;
                    }
                    else
                    {
                        i = maxRetries;
                        if (avlAlertResp.alertList != null)
                        {
                            // Each alert's fields are copied into a fresh suAlert, keeping the
                            // reply order.
                            aLog = new suAlert[avlAlertResp.alertList.Length];
                            for (int j = 0; j < avlAlertResp.alertList.Length; j++)
                            {
                                aLog[j] = new suAlert();
                                aLog[j].aAlert_GMT = avlAlertResp.alertList[j].aAlert_GMT;
                                aLog[j].aComments = avlAlertResp.alertList[j].aComments;
                                aLog[j].aDeleted = avlAlertResp.alertList[j].aDeleted;
                                aLog[j].aDeleted_GMT = avlAlertResp.alertList[j].aDeleted_GMT;
                                aLog[j].aDescription = avlAlertResp.alertList[j].aDescription;
                                aLog[j].aType = avlAlertResp.alertList[j].aType;
                                aLog[j].aUserDeleted = avlAlertResp.alertList[j].aUserDeleted;
                                aLog[j].mDescription = avlAlertResp.alertList[j].mDescription;
                                aLog[j].mId = avlAlertResp.alertList[j].mId;
                                aLog[j].regId = avlAlertResp.alertList[j].regId;
                            }
                        }
                    }

                }
                catch (Exception e)
                {
                    errStr = "Error consultando el web service.\r\n" + e.Message;
                    // Exceptions cost a 10-second pause before the next attempt, while ERROR
                    // replies do not.
                    System.Threading.Thread.Sleep(10000);
                }

                #region procesa errores
                if (i == maxRetries - 1)
                {
                    errStr += "\n¿Desea seguir intentando?";
                    DialogResult theAnswer = MessageBox.Show(errStr, "AVL Plus - Error", MessageBoxButtons.OKCancel);
                    if (theAnswer != DialogResult.OK)
                    {
                        throw new Exception("");
                    }
                    else
                    {
                        i = -1;
                    }
                }
                #endregion

            }
            return aLog;

        }

        /// <summary>
        /// consulta el log de contadores de la unidad elegida
        /// </summary>
        /// <param name="mId">vehicle id</param>
        /// <param name="dtInit">date init</param>
        public suCounterLog[] GetCounterHistory_v2(string mId, string counterId, DateTime dtInit, DateTime dtEnd)
        {
            // Returns counter records for mobile mId and counter counterId, or null when no list
            // came back. Unlike most loops here, it pauses 10 seconds after an ERROR status as
            // well as after an exception, so three ERROR replies in a row keep the caller waiting
            // at least 30 seconds before the dialog.
            suCounterLog[] cLog = null;
            sasService.CounterLogResponse avlCounterLogResp = null;

            DateTime dtUtcInit = dtInit.ToUniversalTime();
            DateTime dtUtcEnd = dtEnd.ToUniversalTime();
            string dti = dtUtcInit.ToString("yyyy-MM-dd HH:mm:") + "00";
            string dte = dtUtcEnd.ToString("yyyy-MM-dd HH:mm:") + "59";
            string errStr = "";
            int cRetries = 0;
            for (int i = 0; i < maxRetries; i++)
            {

                cRetries += 1;
                try
                {
                    avlService.Url = url;
                    avlCounterLogResp = avlService.GET_CounterHistory(user, pass, mId, counterId, dti, dte);
                    if (avlCounterLogResp.status == "ERROR")
                    {
                        errStr = "Error consultando el web service.\r\n" + avlCounterLogResp.description;
                        // This pause on an ERROR status is what sets this method apart from
                        // GetCounterHistory and from most other loops.
                        System.Threading.Thread.Sleep(10000);
                    }
                    else
                    {
                        i = maxRetries;
                        if (avlCounterLogResp.counterlogList != null)
                        {
                            cLog = new suCounterLog[avlCounterLogResp.counterlogList.Length];
                            // The bound is cLog.Length, which equals the reply list's length by
                            // construction on the line above.
                            for (int j = 0; j < cLog.Length; j++)
                            {
                                cLog[j] = new suCounterLog();
                                cLog[j].counterId = avlCounterLogResp.counterlogList[j].counterId;
                                cLog[j].gps_UTC = avlCounterLogResp.counterlogList[j].gps_UTC;
                                cLog[j].mId = avlCounterLogResp.counterlogList[j].mId;
                                cLog[j].regId = avlCounterLogResp.counterlogList[j].regId;
                                cLog[j].system_UTC = avlCounterLogResp.counterlogList[j].system_UTC;
                                cLog[j].value = avlCounterLogResp.counterlogList[j].value;
                            }
                        }
                    }

                }
                catch (Exception e)
                {
                    errStr = "Error consultando el web service.\r\n" + e.Message;
                    System.Threading.Thread.Sleep(10000);
                }
                #region procesa errores
                if (i == maxRetries - 1)
                {
                    errStr += "\n¿Desea seguir intentando?";
                    DialogResult theAnswer = MessageBox.Show(errStr, "AVL Plus - Error", MessageBoxButtons.OKCancel);
                    if (theAnswer != DialogResult.OK)
                    {
                        throw new Exception("");
                    }
                    else
                    {
                        i = -1;
                    }
                }
                #endregion

            }
            return cLog;
        }

        /// <summary>
        /// Returns the status history of mobile mId as new suMobileStatusLog objects, or null if
        /// the reply had no statusLog. The reply is held only in the local msl, so it is available
        /// to callers only through the return value. Failures retry without any pause.
        /// </summary>
        public suMobileStatusLog[] GetMobileStatusLog(string mId, DateTime dtInit, DateTime dtEnd)
        {
            suMobileStatusLog[] msLog = null;
            sasService.MobileStatusLogResponse msl = null;
            DateTime dtUtcInit = dtInit.ToUniversalTime();
            DateTime dtUtcEnd = dtEnd.ToUniversalTime();
            string dti = dtUtcInit.ToString("yyyy-MM-dd HH:mm:") + "00";
            string dte = dtUtcEnd.ToString("yyyy-MM-dd HH:mm:") + "59";
            string errStr = "";
            int cRetries = 0;
            for (int i = 0; i < maxRetries; i++)
            {
                cRetries += 1;
                try
                {
                    avlService.Url = url;
                    msl = avlService.GET_MobileStatusHistory(user, pass, mId, dti, dte);
                    if (msl.status == "ERROR")
                    {
                        errStr = "Error consultando el web service.\r\n" + msl.description;
                    }
                    else
                    {
                        i = maxRetries;
                        if (msl.statusLog != null)
                        {
                            // One entry per status record, in the order the service returned them.
                            msLog = new suMobileStatusLog[msl.statusLog.Length];
                            for (int j = 0; j < msl.statusLog.Length; j++)
                            {
                                msLog[j] = new suMobileStatusLog();
                                msLog[j].regId = msl.statusLog[j].regId;
                                msLog[j].mId = msl.statusLog[j].mId;
                                msLog[j].user = msl.statusLog[j].user;
                                msLog[j].datetime_GMT = msl.statusLog[j].datetime_GMT;
                                msLog[j].status = msl.statusLog[j].status;

                            }

                        }
                    }
                }
                catch (Exception e)
                {
                    errStr = "Error consultando el web service.\r\n" + e.Message;
                }
                #region procesa errores
                if (i == maxRetries - 1)
                {
                    errStr += "\nIntentos: " + cRetries.ToString() + ".\n¿Desea seguir intentando?";
                    DialogResult theAnswer = MessageBox.Show(errStr, "AVL Plus - Error", MessageBoxButtons.OKCancel);
                    if (theAnswer != DialogResult.OK)
                    {
                        throw new Exception("");
                    }
                    else
                    {
                        i = -1;
                    }
                }
                #endregion
            }
            return msLog;
        }

        /// <summary>
        /// Carga el historial de conductores
        /// </summary>
        /// <param name="mId">vehicle id</param>
        /// <param name="dtInit">date init</param>
        /// <param name="dtEnd">date end</param>
        /// <returns>true if everything was OK</returns>
        public bool GetDriverHistory_v2(ref suDriverLog[] drvLog, string mId, DateTime dtInit, DateTime dtEnd)
        {
            // Hands the driver history back through drvLog and returns whether a list arrived.
            // true comes only from a reply without ERROR that carried a non-null driverslogList. A
            // successful reply with no list returns false and leaves drvLog as the caller passed
            // it. Cancel at the dialog throws instead of returning.
            bool retValue = false;
            sasService.DriversLogResponse avlDriverLogResp = null;
            DateTime dtUtcInit = dtInit.ToUniversalTime();
            DateTime dtUtcEnd = dtEnd.ToUniversalTime();
            string dti = dtUtcInit.ToString("yyyy-MM-dd HH:mm:") + "00";
            string dte = dtUtcEnd.ToString("yyyy-MM-dd HH:mm:") + "59";
            string errStr = "";
            int cRetries = 0;
            for (int i = 0; i < maxRetries; i++)
            {

                cRetries += 1;
                try
                {
                    avlService.Url = url;
                    avlDriverLogResp = avlService.GET_DriversHistory(user, pass, mId, dti, dte);
                    if (avlDriverLogResp.status == "ERROR")
                    {
                        errStr = "Error consultando el web service.\r\n" + avlDriverLogResp.description;
                    }
                    else
                    {
                        i = maxRetries;
                        if (avlDriverLogResp.driverslogList != null)
                        {
                            // Replaces the caller's array outright, because drvLog is a ref
                            // parameter; the caller's variable points to the new array as soon as
                            // this line runs.
                            drvLog = new suDriverLog[avlDriverLogResp.driverslogList.Length];
                            for (int j = 0; j < drvLog.Length; j++)
                            {
                                drvLog[j] = new suDriverLog();
                                drvLog[j].dr_Id = avlDriverLogResp.driverslogList[j].dr_Id;
                                drvLog[j].drl_assign = avlDriverLogResp.driverslogList[j].drl_assign;
                                drvLog[j].drl_name = avlDriverLogResp.driverslogList[j].drl_name;
                                drvLog[j].drl_user = avlDriverLogResp.driverslogList[j].drl_user;
                                drvLog[j].drl_UTCdatetime = avlDriverLogResp.driverslogList[j].drl_UTCdatetime;
                                drvLog[j].mId = avlDriverLogResp.driverslogList[j].mId;
                                drvLog[j].regId = avlDriverLogResp.driverslogList[j].regId;

                            }
                            // retValue is never reset inside the loop, but it can only become true
                            // on the attempt that also ends the loop.
                            retValue = true;
                        }
                    }

                }
                catch (Exception e)
                {
                    // Because drvLog is a ref parameter, the caller's variable becomes null at
                    // once and stays null if the user then cancels and the exception escapes.
                    drvLog = null;
                    errStr = "Error consultando el web service.\r\n" + e.Message;
                    System.Threading.Thread.Sleep(10000);
                }
                #region procesa errores
                if (i == maxRetries - 1)
                {
                    errStr += "\n¿Desea seguir intentando?";
                    DialogResult theAnswer = MessageBox.Show(errStr, "AVL Plus - Error", MessageBoxButtons.OKCancel);
                    if (theAnswer != DialogResult.OK)
                    {
                        throw new Exception("");
                    }
                    else
                    {
                        i = -1;
                    }
                }
                #endregion

            }

            return retValue;
        }

        /// <summary>
        /// Carga los eventos de estados CAN en el rango de tiempo indicado
        /// </summary>
        /// <param name="mId">id del movil a consultar</param>
        /// <param name="dtInit">fecha inicio de consulta</param>
        /// <param name="dtEnd">fecha de fin </param>
        public bool GetCANEventHistory_v2(ref suCANEventLocation[] CANLog,string mId, string vIndex, DateTime dtInit, DateTime dtEnd)
        {
            // Same ref-and-bool contract as GetDriverHistory_v2, for CAN events of mobile mId and
            // variable vIndex. CANLog is replaced only when a non-null evtList arrives and is set
            // to null after an exception; an ERROR status leaves it untouched.
            bool retValue = false;
            sasService.CANEventListResponse avlCANEventLsResp = null;
            DateTime dtUtcInit = dtInit.ToUniversalTime();
            DateTime dtUtcEnd = dtEnd.ToUniversalTime();
            string dti = dtUtcInit.ToString("yyyy-MM-dd HH:mm:") + "00";
            string dte = dtUtcEnd.ToString("yyyy-MM-dd HH:mm:") + "59";
            string errStr = "";
            int cRetries = 0;
            for (int i = 0; i < maxRetries; i++)
            {

                cRetries += 1;
                try
                {
                    avlService.Url = url;
                    avlCANEventLsResp = avlService.GET_CANEventsHistory(user, pass, mId, vIndex, dti, dte);
                    if (avlCANEventLsResp.status == "ERROR")
                    {
                        errStr = "Error consultando el web service.\r\n" + avlCANEventLsResp.description;
                    }
                    else
                    {
                        i = maxRetries;
                        if (avlCANEventLsResp.evtList != null)
                        {
                            // Each record gets its own suCANEventLocation, including slope and the
                            // variable's index and value.
                            CANLog = new suCANEventLocation[avlCANEventLsResp.evtList.Length];
                            for (int j = 0; j < CANLog.Length; j++)
                            {
                                CANLog[j] = new suCANEventLocation();
                                CANLog[j].address = avlCANEventLsResp.evtList[j].address;
                                CANLog[j].age = avlCANEventLsResp.evtList[j].age;
                                CANLog[j].altitude = avlCANEventLsResp.evtList[j].altitude;
                                CANLog[j].eventID = avlCANEventLsResp.evtList[j].eventID;
                                CANLog[j].gps_GMT = avlCANEventLsResp.evtList[j].gps_GMT;
                                CANLog[j].heading = avlCANEventLsResp.evtList[j].heading;
                                CANLog[j].latitude = avlCANEventLsResp.evtList[j].latitude;
                                CANLog[j].longitude = avlCANEventLsResp.evtList[j].longitude;
                                CANLog[j].mId = avlCANEventLsResp.evtList[j].mId;
                                CANLog[j].precision = avlCANEventLsResp.evtList[j].precision;
                                CANLog[j].regId = avlCANEventLsResp.evtList[j].regId;
                                CANLog[j].slope = avlCANEventLsResp.evtList[j].slope;
                                CANLog[j].speed = avlCANEventLsResp.evtList[j].speed;
                                CANLog[j].system_GMT = avlCANEventLsResp.evtList[j].system_GMT;
                                CANLog[j].vIndex = avlCANEventLsResp.evtList[j].vIndex;
                                CANLog[j].vValue = avlCANEventLsResp.evtList[j].vValue;
                            }
                            retValue = true;
                        }
                    }

                }
                catch (Exception e)
                {
                    // The caller sees null in CANLog from this point, even if a later attempt in
                    // the same call succeeds and fills it again.
                    CANLog = null;
                    errStr = "Error consultando el web service.\r\n" + e.Message;
                    System.Threading.Thread.Sleep(10000);
                }
                #region procesa errores
                if (i == maxRetries - 1)
                {
                    errStr += "\n¿Desea seguir intentando?";
                    DialogResult theAnswer = MessageBox.Show(errStr, "AVL Plus - Error", MessageBoxButtons.OKCancel);
                    if (theAnswer != DialogResult.OK)
                    {
                        throw new Exception("");
                    }
                    else
                    {
                        i = -1;
                    }
                }
                #endregion

            }
            return retValue;
        }

        /// <summary>
        /// Same ref-and-bool contract, without a time range: only mId is sent. true means CANVars
        /// now holds one suCANVariable per variable in reply order; false after a successful reply
        /// means the service sent no vList and CANVars is unchanged.
        /// </summary>
        public bool GetCANVariables_v2(ref suCANVariable[] CANVars, string mId)
        {
            bool rVal = false;
            sasService.CANVariablesListResponse avlCANVarsLsResp = null;
            string errStr = "";
            int cRetries = 0;
            for (int i = 0; i < maxRetries; i++)
            {

                cRetries += 1;
                try
                {
                    avlService.Url = url;
                    avlCANVarsLsResp = avlService.GET_CAN_variables(user, pass, mId);
                    if (avlCANVarsLsResp.status == "ERROR")
                    {
                        errStr = "Error consultando el web service.\r\n" + avlCANVarsLsResp.description;
                    }
                    else
                    {
                        i = maxRetries;
                        if (avlCANVarsLsResp.vList != null)
                        {
                            // Only mId, vDescription and vIndex are carried over from each service
                            // variable.
                            CANVars = new suCANVariable[avlCANVarsLsResp.vList.Length];
                            for (int j = 0; j < CANVars.Length; j++)
                            {
                                CANVars[j] = new suCANVariable();
                                CANVars[j].mId = avlCANVarsLsResp.vList[j].mId;
                                CANVars[j].vDescription = avlCANVarsLsResp.vList[j].vDescription;
                                CANVars[j].vIndex = avlCANVarsLsResp.vList[j].vIndex;
                            }
                            rVal = true;
                        }                        
                    }

                }
                catch (Exception e)
                {
                    // Cleared after an exception, so the caller's array is null while the pause
                    // and any further attempts run.
                    CANVars = null;
                    errStr = "Error consultando el web service.\r\n" + e.Message;
                    System.Threading.Thread.Sleep(10000);
                }

                #region procesa errores
                if (i == maxRetries - 1)
                {
                    errStr += "\n¿Desea seguir intentando?";
                    DialogResult theAnswer = MessageBox.Show(errStr, "AVL Plus - Error", MessageBoxButtons.OKCancel);
                    if (theAnswer != DialogResult.OK)
                    {
                        throw new Exception("");
                    }
                    else
                    {
                        i = -1;
                    }
                }
                #endregion

            }
            return rVal;
        }

        /// <summary>
        /// Carga el registro de itinerarios para un movil en un rango de tiempo
        /// suItLog(registro) --> suItPointsLog(registro de bloqueos pasados en ese itinerario) -->suItPoint(punto de bloqueo )
        /// </summary>
        public bool GetItHistory_v2(ref suItLog[] itLog, string mId, string Itinerary, DateTime dtInit, DateTime dtEnd)
        {
            // Returns itinerary records for mobile mId and itinerary Itinerary through itLog, with
            // true only when the reply carried an ItsLog list. The outer records are copied into
            // new suItLog objects.
            bool rVal = false;
            sasService.ItLogResponse avlItLogResp = null;
            DateTime dtUtcInit = dtInit.ToUniversalTime();
            DateTime dtUtcEnd = dtEnd.ToUniversalTime();
            string dti = dtUtcInit.ToString("yyyy-MM-dd HH:mm:") + "00";
            string dte = dtUtcEnd.ToString("yyyy-MM-dd HH:mm:") + "59";
            string errStr = "";
            int cRetries = 0;
            for (int i = 0; i < maxRetries; i++)
            {

                cRetries += 1;
                try
                {
                    avlService.Url = url;
                    avlItLogResp = avlService.GET_ItinerariesHistory(user, pass, mId, Itinerary, dti, dte);
                    if (avlItLogResp.status == "ERROR")
                    {
                        errStr = "Error consultando el web service.\r\n" + avlItLogResp.description;
                    }
                    else
                    {
                        i = maxRetries;
                        if (avlItLogResp.ItsLog != null)
                        {
                            itLog = new suItLog[avlItLogResp.ItsLog.Length];
                            for (int j = 0; j < itLog.Length; j++)
                            {
                                itLog[j] = new suItLog();
                                itLog[j].auto = avlItLogResp.ItsLog[j].auto;
                                itLog[j].canceled = avlItLogResp.ItsLog[j].canceled;
                                itLog[j].close = avlItLogResp.ItsLog[j].close;
                                itLog[j].comments = avlItLogResp.ItsLog[j].comments;
                                itLog[j].driver = avlItLogResp.ItsLog[j].driver;
                                itLog[j].endtime = avlItLogResp.ItsLog[j].endtime;
                                itLog[j].inittime = avlItLogResp.ItsLog[j].inittime;
                                itLog[j].ItId = avlItLogResp.ItsLog[j].ItId;
                                // The nested points log is assigned as is, not mapped element by
                                // element like the outer records.
                                itLog[j].ItPointsLog = avlItLogResp.ItsLog[j].ItPointsLog;
                                itLog[j].leaveroute = avlItLogResp.ItsLog[j].leaveroute;
                                itLog[j].mId = avlItLogResp.ItsLog[j].mId;
                                itLog[j].regId = avlItLogResp.ItsLog[j].regId;
                                itLog[j].regtime = avlItLogResp.ItsLog[j].regtime;
                                itLog[j].running = avlItLogResp.ItsLog[j].running;
                                itLog[j].timeUnit = avlItLogResp.ItsLog[j].timeUnit;
                                itLog[j].totalBloqueos = avlItLogResp.ItsLog[j].totalBloqueos;
                                itLog[j].totalIngresos = avlItLogResp.ItsLog[j].totalIngresos;
                                itLog[j].totalSalidas = avlItLogResp.ItsLog[j].totalSalidas;
                                itLog[j].userCanceled = avlItLogResp.ItsLog[j].userCanceled;
                                itLog[j].violations = avlItLogResp.ItsLog[j].violations;
                            }
                            rVal = true;
                        }
                        
                    }

                }
                catch (Exception e)
                {
                    // The caller's itLog is set to null at once, because it is passed by ref.
                    itLog = null;
                    errStr = "Error consultando el web service.\r\n" + e.Message;
                    System.Threading.Thread.Sleep(10000);
                }
                #region procesa errores
                if (i == maxRetries - 1)
                {
                    errStr += "\n¿Desea seguir intentando?";
                    DialogResult theAnswer = MessageBox.Show(errStr, "AVL Plus - Error", MessageBoxButtons.OKCancel);
                    if (theAnswer != DialogResult.OK)
                    {
                        throw new Exception("");
                    }
                    else
                    {
                        i = -1;
                    }
                }
                #endregion
            }
            return rVal;
        }

        /// <summary>
        /// consulta el registro de los pasajeros que pasan por cierta puerta en cierto rango de tiempo
        /// </summary>
        public bool GetPassengerHistory_v2(ref suPassengerLog[] passengerLog, string mId, DateTime dtInit, DateTime dtEnd)
        {
            // Passenger counts for mobile mId over the range, returned through passengerLog. true
            // means a list arrived; each suPassengerLog keeps the station, door, entry, exit and
            // block counts and the total from the service.
            bool rVal = false;
            sasService.PassengersLogResponse avlPassengerLogResp = null;
            DateTime dtUtcInit = dtInit.ToUniversalTime();
            DateTime dtUtcEnd = dtEnd.ToUniversalTime();
            string dti = dtUtcInit.ToString("yyyy-MM-dd HH:mm:") + "00";
            string dte = dtUtcEnd.ToString("yyyy-MM-dd HH:mm:") + "59";
            string errStr = "";
            int cRetries = 0;
            for (int i = 0; i < maxRetries; i++)
            {

                cRetries += 1;
                try
                {
                    avlService.Url = url;
                    avlPassengerLogResp = avlService.GET_PassengersCounter(user, pass, mId, dti, dte);
                    if (avlPassengerLogResp.status == "ERROR")
                    {
                        errStr = "Error consultando el web service.\r\n" + avlPassengerLogResp.description;
                    }
                    else
                    {
                        i = maxRetries;
                        if (avlPassengerLogResp.passengerslogList != null)
                        {
                            // The result array is sized to the reply's list and filled in the same
                            // order.
                            passengerLog = new suPassengerLog[avlPassengerLogResp.passengerslogList.Length];
                            for (int j = 0; j < passengerLog.Length; j++)
                            {
                                passengerLog[j] = new suPassengerLog();
                                passengerLog[j].gps_UTC = avlPassengerLogResp.passengerslogList[j].gps_UTC;
                                passengerLog[j].mId = avlPassengerLogResp.passengerslogList[j].mId;
                                passengerLog[j].p_bloqueos = avlPassengerLogResp.passengerslogList[j].p_bloqueos;
                                passengerLog[j].p_doorId = avlPassengerLogResp.passengerslogList[j].p_doorId;
                                passengerLog[j].p_ingresos = avlPassengerLogResp.passengerslogList[j].p_ingresos;
                                passengerLog[j].p_salidas = avlPassengerLogResp.passengerslogList[j].p_salidas;
                                passengerLog[j].p_station = avlPassengerLogResp.passengerslogList[j].p_station;
                                passengerLog[j].p_total = avlPassengerLogResp.passengerslogList[j].p_total;
                                passengerLog[j].regId = avlPassengerLogResp.passengerslogList[j].regId;
                                passengerLog[j].system_UTC = avlPassengerLogResp.passengerslogList[j].system_UTC;
                            }
                            rVal = true;
                        }                        
                    }

                }
                catch (Exception e)
                {
                    // Set to null after an exception, before the 10-second pause.
                    passengerLog = null;
                    errStr = "Error consultando el web service.\r\n" + e.Message;
                    System.Threading.Thread.Sleep(10000);
                }
                #region procesa errores
                if (i == maxRetries - 1)
                {
                    errStr += "\n¿Desea seguir intentando?";
                    DialogResult theAnswer = MessageBox.Show(errStr, "AVL Plus - Error", MessageBoxButtons.OKCancel);
                    if (theAnswer != DialogResult.OK)
                    {
                        throw new Exception("");
                    }
                    else
                    {
                        i = -1;
                    }
                }
                #endregion

            }
            return rVal;
        }

        /// <summary>
        /// ref version of GetMobileStatusLog with the same record mapping. Unlike that method, it
        /// pauses 10 seconds after both exceptions and ERROR replies, and it reports success
        /// through the bool.
        /// </summary>
        public bool GetMobileStatusLog_v2(ref suMobileStatusLog[] mStatusLog, string mId, DateTime dtInit, DateTime dtEnd)
        {
            bool rVal = false;
            sasService.MobileStatusLogResponse msl = null;
            DateTime dtUtcInit = dtInit.ToUniversalTime();
            DateTime dtUtcEnd = dtEnd.ToUniversalTime();
            string dti = dtUtcInit.ToString("yyyy-MM-dd HH:mm:") + "00";
            string dte = dtUtcEnd.ToString("yyyy-MM-dd HH:mm:") + "59";
            string errStr = "";
            int cRetries = 0;
            for (int i = 0; i < maxRetries; i++)
            {
                cRetries += 1;
                try
                {
                    avlService.Url = url;
                    msl = avlService.GET_MobileStatusHistory(user, pass, mId, dti, dte);
                    if (msl.status == "ERROR")
                    {
                        errStr = "Error consultando el web service.\r\n" + msl.description;
                        // This pause also applies to ERROR replies, so a service that keeps
                        // answering ERROR slows each round to at least 30 seconds.
                        System.Threading.Thread.Sleep(10000);
                    }
                    else
                    {
                        i = maxRetries;
                        
                        if (msl.statusLog != null)
                        {
                            // Replaces mStatusLog only when statusLog is non-null; a successful
                            // empty reply without a list leaves the caller's array as it was and
                            // returns false.
                            mStatusLog = new suMobileStatusLog[msl.statusLog.Length];
                            for (int j = 0; j < msl.statusLog.Length; j++)
                            {
                                mStatusLog[j] = new suMobileStatusLog();
                                mStatusLog[j].regId = msl.statusLog[j].regId;
                                mStatusLog[j].mId = msl.statusLog[j].mId;
                                mStatusLog[j].user = msl.statusLog[j].user;
                                mStatusLog[j].datetime_GMT = msl.statusLog[j].datetime_GMT;
                                mStatusLog[j].status = msl.statusLog[j].status;
                            }
                            rVal = true;
                        }
                    }
                }
                catch (Exception e)
                {
                    mStatusLog = null;
                    errStr = "Error consultando el web service.\r\n" + e.Message;
                    System.Threading.Thread.Sleep(10000);
                }
                #region procesa errores
                if (i == maxRetries - 1)
                {
                    errStr += "\n¿Desea seguir intentando?";
                    DialogResult theAnswer = MessageBox.Show(errStr, "AVL Plus - Error", MessageBoxButtons.OKCancel);
                    if (theAnswer != DialogResult.OK)
                    {
                        throw new Exception("");
                    }
                    else
                    {
                        i = -1;
                    }
                }
                #endregion

            }
            return rVal;
        }

        /// <summary>
        /// Service records for mobile mId over the range, returned through serviceLog with true
        /// when a servicesLog list arrived. The reply is kept only in the local sl.
        /// </summary>
        public bool GetServiceHistory_v2(ref suServicesLog[] serviceLog, string mId, DateTime dtInit, DateTime dtEnd)
        {
            bool rVal = false;
            sasService.ServicesLogResponse sl = null;
            DateTime dtUtcInit = dtInit.ToUniversalTime();
            DateTime dtUtcEnd = dtEnd.ToUniversalTime();
            string dti = dtUtcInit.ToString("yyyy-MM-dd HH:mm:") + "00";
            string dte = dtUtcEnd.ToString("yyyy-MM-dd HH:mm:") + "59";
            string errStr = "";
            int cRetries = 0;
            for (int i = 0; i < maxRetries; i++)
            {
                cRetries += 1;
                try
                {
                    avlService.Url = url;
                    sl = avlService.GET_ServicesHistory(user, pass, mId, dti, dte);
                    if (sl.status == "ERROR")
                    {
                        errStr = "Error consultando el web service.\r\n" + sl.description;
                    }
                    else
                    {
                        i = maxRetries;
                        if (sl.servicesLog != null)
                        {
                            // Each service record is copied into a new suServicesLog, keeping the
                            // reply order.
                            serviceLog = new suServicesLog[sl.servicesLog.Length];
                            for (int j = 0; j < sl.servicesLog.Length; j++)
                            {
                                serviceLog[j] = new suServicesLog();
                                serviceLog[j].accept_datetime = sl.servicesLog[j].accept_datetime;
                                serviceLog[j].close_datetime = sl.servicesLog[j].close_datetime;
                                serviceLog[j].contactAddress = sl.servicesLog[j].contactAddress;
                                serviceLog[j].contactName = sl.servicesLog[j].contactName;
                                serviceLog[j].contactNit = sl.servicesLog[j].contactNit;
                                serviceLog[j].contactPhone = sl.servicesLog[j].contactPhone;
                                serviceLog[j].destClientId = sl.servicesLog[j].destClientId;
                                serviceLog[j].destInfo_1 = sl.servicesLog[j].destInfo_1;
                                serviceLog[j].destInfo_2 = sl.servicesLog[j].destInfo_2;
                                serviceLog[j].destMobile = sl.servicesLog[j].destMobile;
                                serviceLog[j].destX_1 = sl.servicesLog[j].destX_1;
                                serviceLog[j].destX_2 = sl.servicesLog[j].destX_2;
                                serviceLog[j].destY_1 = sl.servicesLog[j].destY_1;
                                serviceLog[j].destY_2 = sl.servicesLog[j].destY_2;
                                serviceLog[j].driver = sl.servicesLog[j].driver;
                                serviceLog[j].Id = sl.servicesLog[j].Id;
                                serviceLog[j].mId = sl.servicesLog[j].mId;
                                serviceLog[j].reassignedId = sl.servicesLog[j].reassignedId;
                                serviceLog[j].reg_datetime = sl.servicesLog[j].reg_datetime;
                                serviceLog[j].status = sl.servicesLog[j].status;
                                // The nested status log is passed along as is, like ItPointsLog in
                                // GetItHistory_v2.
                                serviceLog[j].statusLog = sl.servicesLog[j].statusLog;
                                serviceLog[j].user = sl.servicesLog[j].user;
                            }
                            rVal = true;
                        }
                    }
                }
                catch (Exception e)
                {
                    // The caller's array is nulled at once through the ref parameter.
                    serviceLog = null;
                    errStr = "Error consultando el web service.\r\n" + e.Message;
                    System.Threading.Thread.Sleep(10000);
                }
                #region procesa errores
                if (i == maxRetries - 1)
                {
                    errStr += "\n¿Desea seguir intentando?";
                    DialogResult theAnswer = MessageBox.Show(errStr, "AVL Plus - Error", MessageBoxButtons.OKCancel);
                    if (theAnswer != DialogResult.OK)
                    {
                        throw new Exception("");
                    }
                    else
                    {
                        i = -1;
                    }
                }
                #endregion

            }
            return rVal;
        }

        /// <summary>
        /// Quick messages for mobile mId over the range, returned through QuickMessage with true
        /// when a QuickMessageList arrived. The local reply variable leaves the
        /// avlQuickMessageLogResp field, which GetQuickMsgHistory fills, untouched.
        /// </summary>
        public bool GetQuickMessageLogHistory_v2(ref suQuickMessageLog[] QuickMessage, string mId, DateTime dtInit, DateTime dtEnd)
        {
            bool rVal = false;
            sasService.QuickMessageLogResponse avlQuickMessageLogResp = null;
            DateTime dtUtcInit = dtInit.ToUniversalTime();
            DateTime dtUtcEnd = dtEnd.ToUniversalTime();
            string dti = dtUtcInit.ToString("yyyy-MM-dd HH:mm:") + "00";
            string dte = dtUtcEnd.ToString("yyyy-MM-dd HH:mm:") + "59";
            string errStr = "";
            int cRetries = 0;
            for (int i = 0; i < maxRetries; i++)
            {

                cRetries += 1;
                try
                {
                    avlService.Url = url;
                    avlQuickMessageLogResp = avlService.GET_QuickMessageLog(user, pass, mId, dti, dte);
                    if (avlQuickMessageLogResp.status == "ERROR")
                    {
                        errStr = "Error consultando el web service.\r\n" + avlQuickMessageLogResp.description;
                    }
                    else
                    {
                        i = maxRetries;
                        if (avlQuickMessageLogResp.QuickMessageList != null)
                        {
                            // The array length follows the reply's list length, and entries are
                            // filled in reply order.
                            QuickMessage = new suQuickMessageLog[avlQuickMessageLogResp.QuickMessageList.Length];
                            for (int j = 0; j < QuickMessage.Length; j++)
                            {
                                QuickMessage[j] = new suQuickMessageLog();
                                QuickMessage[j].Id = avlQuickMessageLogResp.QuickMessageList[j].Id;
                                QuickMessage[j].mId = avlQuickMessageLogResp.QuickMessageList[j].mId;
                                QuickMessage[j].mDateRec = avlQuickMessageLogResp.QuickMessageList[j].mDateRec;
                                QuickMessage[j].mDateResp = avlQuickMessageLogResp.QuickMessageList[j].mDateResp;
                                QuickMessage[j].mDriverId = avlQuickMessageLogResp.QuickMessageList[j].mDriverId;
                                QuickMessage[j].mMessage = avlQuickMessageLogResp.QuickMessageList[j].mMessage;
                                QuickMessage[j].mServiceId = avlQuickMessageLogResp.QuickMessageList[j].mServiceId;
                                QuickMessage[j].mStatus = avlQuickMessageLogResp.QuickMessageList[j].mStatus;
                            }
                            rVal = true;
                        }
                    }

                }
                catch (Exception e)
                {
                    // After an exception the caller's array is null until a later attempt succeeds
                    // with a list.
                    QuickMessage = null;
                    errStr = "Error consultando el web service.\r\n" + e.Message;
                    System.Threading.Thread.Sleep(10000);
                }
                #region procesa errores
                if (i == maxRetries - 1)
                {
                    errStr += "\n¿Desea seguir intentando?";
                    DialogResult theAnswer = MessageBox.Show(errStr, "AVL Plus - Error", MessageBoxButtons.OKCancel);
                    if (theAnswer != DialogResult.OK)
                    {
                        throw new Exception("");
                    }
                    else
                    {
                        i = -1;
                    }
                }
                #endregion

            }
            return rVal;

        }

        /// <summary>
        /// Returns the drivers of FleetId as a List. The list is empty, never null, when the reply
        /// has no drList, because it is created before the loop. It uses the same GET_Drivers
        /// arguments as GetDrivers, but the local reply variable leaves avlDriverLsResp unchanged.
        /// </summary>
        public List<suDriver> GetDriversList(string FleetId)
        {
            List<suDriver> rVal = new List<suDriver>();
            sasService.DriverListResponse avlDriverLsResp = null;
            string errStr = "";
            int cRetries = 0;
            for (int i = 0; i < maxRetries; i++)
            {
                cRetries += 1;
                try
                {
                    avlService.Url = url;
                    // The fourth argument is sent as an empty string, exactly as in GetDrivers.
                    avlDriverLsResp = avlService.GET_Drivers(user, pass, FleetId, "");
                    if (avlDriverLsResp.status == "ERROR")
                    {
                        errStr = "Error consultando el web service.\r\n" + avlDriverLsResp.description;
                    }
                    else
                    {
                        i = maxRetries;
                        if (avlDriverLsResp.drList != null)
                        {
                            for (int j = 0; j < avlDriverLsResp.drList.Length; j++)
                            {
                                // Drivers are appended in reply order, each as a new suDriver
                                // built from the service driver's fields.
                                suDriver drTmp = new suDriver();
                                drTmp.dr_address = avlDriverLsResp.drList[j].dr_address;
                                drTmp.dr_cedula = avlDriverLsResp.drList[j].dr_cedula;
                                drTmp.dr_cellphone = avlDriverLsResp.drList[j].dr_cellphone;
                                drTmp.dr_email = avlDriverLsResp.drList[j].dr_email;
                                drTmp.dr_Id = avlDriverLsResp.drList[j].dr_Id;
                                drTmp.dr_IdFleet = avlDriverLsResp.drList[j].dr_IdFleet;
                                drTmp.dr_mId = avlDriverLsResp.drList[j].dr_mId;
                                drTmp.dr_mIdValids = avlDriverLsResp.drList[j].dr_mIdValids;
                                drTmp.dr_name = avlDriverLsResp.drList[j].dr_name;
                                drTmp.dr_phone = avlDriverLsResp.drList[j].dr_phone;
                                rVal.Add(drTmp);

                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // No pause here: after an exception the next attempt starts immediately, and
                    // the dialog follows after three failures.
                    errStr = "Error consultando el web service.\r\n" + e.Message;
                }

                #region procesa errores
                if (i == maxRetries - 1)
                {
                    errStr += "\nIntentos: " + cRetries.ToString() + ".\n¿Desea seguir intentando?";
                    DialogResult theAnswer = MessageBox.Show(errStr, "AVL Plus - Error", MessageBoxButtons.OKCancel);
                    if (theAnswer != DialogResult.OK)
                    {
                        throw new Exception("");
                    }
                    else
                    {
                        i = -1;
                    }
                }
                #endregion

            }
            return rVal;
        }
    }
}
