// Stand-in for Microsoft SQL Server used by this project's tests and tries (not part of the product).
// Handlers.cs: one handler per stored procedure or SQL text that the client sends (database.md 2.0),
// each working on the in-memory tables of Tables.cs. Names that are hidden in the client are not served.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using static SqlServerStandIn.Tables;

namespace SqlServerStandIn
{
    public class Call
    {
        public readonly Dictionary<string, object> P = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        public readonly Reply R = new Reply();
        public object V(string name) { object v; return P.TryGetValue(name, out v) ? v : null; }
        public int I(string name) { return ToInt(V(name)); }
        public decimal M(string name) { return ToDec(V(name)); }
        public string S(string name) { return ToStr(V(name)); }
        public void Out(string name, object value) { R.Outputs[name] = value; }
        public void Set(DataTable t) { R.Sets.Add(t); }
    }

    public static class Handlers
    {
        #region Dispatch
        static readonly object Gate = new object();
        static readonly Dictionary<string, Action<Call>> Procs = new Dictionary<string, Action<Call>>(StringComparer.OrdinalIgnoreCase);

        public static Reply Dispatch(string name, List<RpcParam> ps, bool rpc)
        {
            string text = Regex.Replace(name.Trim(), @"\s+", " ");
            Console.Error.WriteLine((rpc ? "rpc " : "sql ") + text + (ps.Count > 0 ? " (" + string.Join(", ", ps.Select(p => p.Name + "=" + ToStr(p.Value))) + ")" : ""));
            var call = new Call();
            foreach (var p in ps) call.P[p.Name.TrimStart('@')] = p.Value;
            Action<Call> handler;
            // Each call runs its handler under this one lock, so no two calls ever overlap and
            // every handler works on the shared tables alone, unlike SQL Server, which runs
            // separate sessions at the same time.
            lock (Gate)
            {
                if (rpc && Procs.TryGetValue(text, out handler)) { handler(call); return call.R; }
                // A text batch is understood only when it starts with select or is a served
                // procedure name followed by literal arguments. Any other statement, such as an
                // UPDATE, an INSERT or an EXEC of a name not served, is answered with error 102
                // below. SQL Server would run such a statement.
                if (Regex.IsMatch(text, "^select ", RegexOptions.IgnoreCase)) { SqlSelect(text, call); return call.R; }
                // "P_InsertUsageData 'a','b','c',5": a procedure name followed by literal arguments 1..n
                Match m = Regex.Match(text, @"^(\w+) (.*)$");
                if (m.Success && Procs.TryGetValue(m.Groups[1].Value, out handler))
                {
                    int n = 0;
                    // Arguments are bound only by position, under the keys 1 to n. A named
                    // argument such as @x = 5 is not matched to its parameter but kept whole as
                    // the text "@x = 5". NULL arrives as the text NULL, and N'abc' keeps its N and
                    // its quotes. SQL Server would pass a null and a Unicode string instead.
                    foreach (Match a in Regex.Matches(m.Groups[2].Value, @"\s*('(?:[^']|'')*'|[^,]*)\s*(,|$)"))
                    {
                        if (a.Length == 0) continue;
                        string v = a.Groups[1].Value.Trim();
                        call.P[(++n).ToString()] = v.StartsWith("'") ? v.Substring(1, v.Length - 2).Replace("''", "'") : v;
                    }
                    handler(call);
                    return call.R;
                }
            }
            Console.Error.WriteLine("unknown: " + text);
            return new Reply { Error = rpc ? "Could not find stored procedure '" + text + "'." : "Incorrect syntax or unknown statement: " + text, ErrorNumber = rpc ? 2812 : 102 };
        }

        /// <summary>The plain SQL texts: "Select getdate() as LogDate", "Select * From T Where C=v", "SELECT C FROM T".</summary>
        static void SqlSelect(string text, Call c)
        {
            Match m = Regex.Match(text, @"^select getdate\(\) as (\w+)$", RegexOptions.IgnoreCase);
            if (m.Success)
            {
                DataTable t = Make("", m.Groups[1].Value + ":date");
                t.Rows.Add(DateTime.Now);
                c.Set(t);
                return;
            }
            // Only a SELECT of * or of a plain column list from one table, with at most one
            // equality condition, is understood. Anything more, such as joins, AND or OR, ORDER
            // BY, TOP, column aliases, a schema prefix or several statements in one batch, throws
            // this exception out of Dispatch instead of being answered as SQL Server would answer
            // it.
            m = Regex.Match(text, @"^select (\*|[\w, ]+) from (\w+)(?: where (\w+) ?= ?'?([^']*)'?)?$", RegexOptions.IgnoreCase);
            if (!m.Success) throw new InvalidOperationException("Incorrect syntax near '" + text + "'.");
            DataRow[] rows = m.Groups[3].Success ? Where(m.Groups[2].Value, m.Groups[3].Value, m.Groups[4].Value) : T(m.Groups[2].Value).Select();
            DataTable r = Copy(m.Groups[2].Value, rows);
            if (m.Groups[1].Value != "*")
                r = r.DefaultView.ToTable(false, m.Groups[1].Value.Split(',').Select(s => s.Trim()).ToArray());
            c.Set(r);
        }

        static void Add(string name, Action<Call> h) { Procs[name] = h; }
        #endregion

        static Handlers()
        {
            #region A. Start-up, key and version
            Add("cmpdtl", c => c.Set(T("cmpdtl").Copy()));
            Add("SP_Update_MAC_Add_To_Registration", c =>
            {
                foreach (DataRow r in Where("Registration", "ID", c.I("pcrmRegID")))
                {
                    r["MachineKey"] = c.S("pcrmMACAddress");
                    r["MachineKeyNew"] = c.S("pcrmGuid");
                }
            });
            Add("ITSBA_P_VN_ITSUpdatecheck", c =>
            {
                DataRow v = T("VersionRule").Rows[0];
                int build = c.I("build"), rev = c.I("revision"), minB = ToInt(v["MinBuild"]), minR = ToInt(v["MinRevision"]);
                c.Out("retVal", build > minB || (build == minB && rev >= minR) ? 1 : 0);
            });
            Add("usp_FetchDateByCompanyDayHour", c =>
            {
                DataRow co = Where("Company", "CM_CompanyID", c.I("cm_CompanyID")).FirstOrDefault();
                int hours = co == null ? 0 : ToInt(co["CM_DayChangeHour"]);
                c.Out("dtDate", DateTime.Now.AddHours(-hours).ToString("dd:MM:yyyy", CultureInfo.InvariantCulture));
            });
            #endregion

            #region B. Registration of the PC
            Add("ITSBA_P_CMR_selectBranchANDCompany", c =>
            {
                string key = c.S("pcrm_MacAddress");
                DataTable t = Make("", "ID:int", "RegistrationID:int", "RegCount:int", "IsActive:int", "LastBranchName", "DataMigrationDone:int",
                    "CompanyName", "CompanyCode:int", "BranchName", "BranchCode:int", "CityID:int", "UserID:int", "CM_CompanyID:int", "CM_BranchID:int", "CM_UserID:int");
                DataRow[] regs = T("Registration").Select().Where(r => Same(r["MachineKey"], key) || Same(r["MachineKeyNew"], key)).ToArray();
                int active = regs.Count(r => ToInt(r["IsActive"]) == 1);
                foreach (DataRow r in regs)
                {
                    DataRow co = Where("Company", "CM_CompanyID", ToInt(r["CM_CompanyID"])).FirstOrDefault();
                    DataRow br = Where("Branch", "BM_BranchID", ToInt(r["BM_BranchID"])).FirstOrDefault();
                    t.Rows.Add(r["ID"], r["ID"], active, ToInt(r["IsActive"]), br?["BranchName"] ?? "", 1,
                        co?["CM_CompanyName"] ?? "", ToInt(co?["CM_CompanyCode"]), br?["BranchName"] ?? "", ToInt(r["BM_BranchID"]), ToInt(br?["CityID"]),
                        ToInt(r["UserID"]), ToInt(r["CM_CompanyID"]), ToInt(r["BM_BranchID"]), ToInt(r["UserID"]));
                }
                c.Set(t);
            });
            Add("SP_Insert_PC_Register_Master", c =>
            {
                string key = c.S("pcrmMACAddress");
                DataRow r = Where("Registration", "MachineKey", key).FirstOrDefault();
                if (r == null)
                {
                    r = T("Registration").NewRow();
                    r["ID"] = Next("Registration", "ID", 1);
                    r["IsActive"] = 0;   // activation is an administrator's act outside the client; never done here
                    T("Registration").Rows.Add(r);
                }
                r["MachineKey"] = key;
                r["MachineKeyNew"] = c.S("pcrmMACAddress_New");
                r["SystemName"] = c.S("pcrmSystemName");
                r["RequestUserName"] = c.S("pcrmCompanyName");
                r["RequestPassword"] = c.S("pcrmBranchName");
                r["RequestMailID"] = c.S("pcrmUserName");
                r["AppVersion"] = c.S("pcrmAppVersion");
                r["IsChild"] = c.I("pcrmIsChild");
                r["RequestedOn"] = DateTime.Now;
            });
            Add("SP_Update_Application_Version_in_PC_registration", c =>
            {
                foreach (DataRow r in Where("Registration", "ID", c.I("pcrmRegID"))) r["AppVersion"] = c.S("pcrmAppVersion");
            });
            Add("P_InsertUsageData", c => T("UsageData").Rows.Add(c.S("1"), c.S("2"), c.S("3"), c.I("4"), DateTime.Now));
            #endregion

            #region C. Login
            Add("SP_Sel_HomePageText", c =>
            {
                int company = c.I("CM_CompanyID"), branch = c.I("BM_BranchID");
                c.Set(Copy("Company", Where("Company", "CM_CompanyID", company)));
                c.Set(Copy("Branch", Where("Branch", "BM_BranchID", branch)));
                c.Set(Copy("tblCompanyMarquee", Where("tblCompanyMarquee", "CM_CompanyID", company)));
                c.Set(Copy("tblITSMarquee", T("tblITSMarquee").Select()));
                c.Set(Copy("tblState", T("tblState").Select()));
                c.Set(Copy("HomePageText", Where("HomePageText", "CM_CompanyID", company)));
            });
            Add("ITSBA_P_ABUM_selectAgentMasterByUserNamePassword", c =>
            {
                DataRow[] rows = Where("AgentUser", "CM_CompanyID", c.I("cm_CompanyID"), "UserName", c.S("userName").Trim())
                    .Where(r => ToStr(r["Password"]) == c.S("password").Trim() && ToInt(r["IsActive"]) == 1).ToArray();
                DataTable t = Copy("AgentUser", rows);
                t.Columns.Remove("Password");
                c.Set(t);
            });
            Add("ITSBA_P_ABC_FetchDeskAppUserNamePwd", c => c.Set(Copy("DeskAppUser", Where("DeskAppUser", "CM_CompanyID", c.I("cm_CompanyID")))));
            Add("SP_ChangePassword", c =>
            {
                foreach (DataRow r in Where("AgentUser", "CM_CompanyID", c.I("cm_CompanyID"), "Agent_ID", c.I("am_AgentID"), "CAM_CompanyAgntID", c.I("cam_CompanyAgentID")))
                {
                    r["Password"] = c.S("new_Password");
                    r["Agent_PasswordChangeDate"] = DateTime.Now.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                }
            });
            #endregion

            #region D. Cache build
            Add("spGenerateAgent_AllXML", c =>
            {
                int agent = c.I("AM_AgentID"), company = c.I("CM_CompanyID");
                // order = the names the gateway's GetDataSet gives them (database.md 2.4)
                c.Set(Copy("tblAgentUsers", Where("tblAgentUsers", "AM_AgentID", agent)));
                c.Set(RouteTimes(agent));
                c.Set(Copy("tblCompanyMarquee", Where("tblCompanyMarquee", "CM_CompanyID", company)));
                c.Set(Copy("tblITSMarquee", T("tblITSMarquee").Select()));
                c.Set(BusArrangement(agent));
                c.Set(Copy("tblBooingType", T("tblBooingType").Select()));
                c.Set(Copy("tblStopBooking", Where("tblStopBooking", "AM_AgentID", agent)));
                c.Set(Copy("tblMinutes4Route", Where("tblMinutes4Route", "AM_AgentID", agent)));
                c.Set(Copy("tblExtraRouteRuleForAll", Where("tblExtraRouteRuleForAll", "AM_AgentID", agent)));
                c.Set(Copy("tblState", T("tblState").Select()));
                c.Set(Copy("tblExtraSubRouteRuleForAll", Where("tblExtraSubRouteRuleForAll", "AM_AgentID", agent)));
                c.Set(Copy("tblIDProof", T("tblIDProof").Select()));
                c.Set(Copy("tblOtherStateTax", T("tblOtherStateTax").Select()));
                // the booking screen's RoutePickupDrop sets 1-4 and App_BusArrangement's Seats and Color_Master
                c.Set(ToCities(agent));
                c.Set(Services(agent));
                c.Set(Copy("Route", T("Route").Select().Where(r => Where("AgentUser", "Agent_ID", agent, "CM_CompanyID", r["CM_CompanyID"]).Length > 0)));
                c.Set(Companies(agent));
                DataTable layout = BusArrangement(agent);
                c.Set(layout.DefaultView.ToTable("Seats", false, "BAM_ArrangementID", "BAM_IsDeleted", "BAM_SeatNumber", "BAM_SeatCategory", "SM_SeatID"));
                c.Set(layout.DefaultView.ToTable("Color_Master", false, "Main_Chart_ID", "seat_no", "Seat_Type"));
            });
            Add("spGenerateRouteTimePickupDropOffline", c => c.Set(RouteTimes(c.I("AM_AgentID"))));
            Add("spGetExtraRouteCond1_Log", c => c.Set(Copy("tblExtraRouteRuleForAll", Where("tblExtraRouteRuleForAll", "AM_AgentID", c.I("AM_AgentID")))));
            #endregion

            #region E. Route / service search and seat layout
            Add("BSP_FetchNewArrangementData", c =>
            {
                DataTable t = Make("", "ArrangementId:int");
                foreach (DataRow r in Where("Route", "RM_RouteID", c.I("rm_RouteID"), "CM_CompanyID", c.I("cm_CompanyID"))) t.Rows.Add(r["MainArrangementID"]);
                c.Set(t);
            });
            Add("SPITSBAGT_ActiveCityByJourneyTime_Select", c =>
            {
                DataTable t = Make("", "PointID:int", "PointName", "PointTime", "PointType", "CityID:int", "PhoneNo");
                foreach (DataRow r in Where("PickupPoint", "RM_RouteID", c.I("PM_RouteID")))
                {
                    int city = ToInt(r["CityID"]);
                    bool pick = ToStr(r["PointType"]) == "PICKUP";
                    if ((pick && city == c.I("PM_FromCityID")) || (!pick && city == c.I("PM_ToCityID")))
                        t.Rows.Add(r["PM_PickupID"], r["PointName"], r["PointTime"], r["PointType"], city, r["PhoneNo"]);
                }
                c.Set(t);
            });
            Add("BSP_Validate_Re_Arrange_Seat_CountNew", c =>
            {
                DataRow[] fares = Where("Fare", "RM_RouteID", c.I("rm_RouteID"), "FromCityID", c.I("JM_JourneyFrom"), "ToCityID", c.I("JM_JourneyTo"));
                DataTable fare = Copy("Fare", fares);
                fare.TableName = "FareDetail";
                DateTime date = ToDate(c.V("jm_JourneyStartDate"));
                DataRow route = Where("Route", "RM_RouteID", c.I("rm_RouteID")).FirstOrDefault();
                DataTable seats = Make("SeatDetails", "CE_SeatNo", "CE_TotalTariff:dec", "Comm_Code", "Comm_Rate:dbl", "IsBooked:int");
                var booked = new HashSet<string>(ActiveSeats(c.I("CM_CompanyID"), c.I("rm_RouteID"), c.I("rt_RouteTimeID"), date).Select(r => ToStr(r["SM_SeatName"])), StringComparer.OrdinalIgnoreCase);
                DataRow f = fares.FirstOrDefault();
                if (route != null && f != null)
                    foreach (DataRow s in Where("Seat", "BAM_ArrangementID", route["MainArrangementID"]))
                        if (ToStr(s["Seat_Type"]) == "Seat")
                            seats.Rows.Add(s["SM_SeatName"], ToDec(f["SRTM_Amount"]) + ToDec(f["SRTM_STax"]) + ToDec(f["SRTM_ServiceCharges"]), f["Comm_Code"], f["SRTM_AgentComm"], booked.Contains(ToStr(s["SM_SeatName"])) ? 1 : 0);
                DataTable count = Make("SeatCount", "TotalSeats:int", "BookedSeats:int", "AvailableSeats:int");
                count.Rows.Add(seats.Rows.Count, booked.Count, seats.Rows.Count - booked.Count);
                c.Set(fare); c.Set(count); c.Set(seats);
            });
            Action<Call> seatChart = c =>
            {
                DataTable t = Make("", "Company ID:int", "Bkg. Data", "VIEW_BACKCOLOR", "CM_Char_Code", "CM_Back_Color", "CM_ForeColor", "CM_IsBold:int",
                    "seat_no", "ID:int", "IsBlank", "BI_AgentID:int", "IsConfirmed:int", "BI_CardType:int", "CM_Comp_Code", "JM_PNRNO:int", "JM_PassengerName");
                DateTime date = ToDate(c.V("PM_JourneyStartDate"));
                foreach (DataRow b in ActiveSeats(c.I("PM_CompanyID"), c.I("PM_RouteID"), c.I("PM_RouteTimeID"), date))
                {
                    DataRow col = Where("SeatColor", "BTM_BookingTypeID", b["BTM_BookingTypeID"], "JM_PhoneOnHold", b["JM_PhoneOnHold"]).FirstOrDefault()
                                  ?? Where("SeatColor", "BTM_BookingTypeID", b["BTM_BookingTypeID"]).FirstOrDefault();
                    DataRow co = Where("Company", "CM_CompanyID", b["CM_CompanyID"]).FirstOrDefault();
                    t.Rows.Add(b["CM_CompanyID"], ToStr(b["JM_PNRNO"]) + " " + ToStr(b["JM_PassengerName"]), col?["CM_Back_Color"] ?? "", col?["CM_Char_Code"] ?? "", col?["CM_Back_Color"] ?? "",
                        col?["CM_ForeColor"] ?? "", ToInt(col?["CM_IsBold"]), b["SM_SeatName"], b["JM_PNRNO"], "0", b["AM_AgentID"],
                        ToInt(b["JM_PhoneOnHold"]) == 1 ? 0 : 1, ToInt(col?["BI_CardType"]), co?["AMCA_Code"] ?? "", b["JM_PNRNO"], b["JM_PassengerName"]);
                }
                c.Set(t);
            };
            Add("SPITSBAGT_JourneyBooking_Select", seatChart);
            Add("SPITSBAGT_BookingPrintReport_Select", seatChart);
            Add("SPITSBAGT_CityScheduleInfo_Select", c =>
            {
                DataTable t = Make("", "RTM_RouteTimeMapID:int", "RouteTimeCounter", "CurrentRegistered", "MainRegistered", "MemberName", "FromCityName", "ToCityName",
                    "BoardingPointName", "CompanyCoulmn_31", "LicenceNo", "PS_SeatNo", "RTM_Time", "TicketNo", "WaitingList", "CurrentArrangedSeatTotalAmount:dbl");
                DateTime date = ToDate(c.V("PM_JourneyStartDate"), true);
                DataRow[] seats = ActiveSeats(c.I("PM_CompanyID"), c.I("PM_RouteID"), c.I("PM_JourneyTime"), date);
                DataRow rt = Where("RouteTime", "RT_RouteTimeID", c.I("PM_JourneyTime"), "RM_RouteID", c.I("PM_RouteID"), "RT_IsActive", 1).FirstOrDefault();
                if (rt != null)
                    t.Rows.Add(rt["RT_RouteTimeID"], "1", seats.Length.ToString(), seats.Length.ToString(), "", CityName(c.I("PM_CityID")), CityName(c.I("PM_ToCityID")), "", "", "",
                        string.Join(",", seats.Select(s => ToStr(s["SM_SeatName"]))), rt["RT_Time"], string.Join(",", seats.Select(s => ToStr(s["JM_PNRNO"])).Distinct()), "0",
                        (double)seats.Sum(s => ToDec(s["SeatFare"])));
                c.Set(t);
            });
            Add("ITSBA_P_CSM_SelectSTOPDETAILSAmmendJourneyDetails", c =>
                c.Set(Copy("RouteStop", Where("RouteStop", "CM_CompanyID", c.I("cm_CompanyID"), "RM_RouteID", c.I("rm_RouteID")).OrderBy(r => ToInt(r["StopOrder"])))));
            Add("SPITSBAGT_CheckArrangement_Update", c =>
            {
                DateTime date = ToDate(c.V("PM_JourneyStartDate"));
                c.Set(Copy("ArrangementTransfer", Where("ArrangementTransfer", "CM_CompanyID", c.I("PM_CompanyID"), "RM_RouteID", c.I("PM_RouteID"), "RT_RouteTimeID", c.I("PM_RouteTimeId"))
                    .Where(r => ToDate(r["JourneyDate"]) == date)));
            });
            Add("SPITSBAGT_ScheduleDetails_Select", c =>
            {
                DataTable t = Make("", "BTM_BusTypeName");
                foreach (DataRow r in Where("Route", "RM_RouteID", c.I("PM_RouteID"), "CM_CompanyID", c.I("PM_CompanyID"))) t.Rows.Add(r["BTM_BusTypeName"]);
                c.Set(t);
            });
            Add("ITSBGW_CheckIsMagicBoxAvailable", c =>
                c.Set(Copy("MagicBox", Where("MagicBox", "CM_CompanyID", c.I("CM_CompanyID"), "RM_RouteID", c.I("RM_RouteID"), "RT_RouteTimeID", c.I("RT_RouteTimeID")))));
            Add("ITSBA_P_PSM_fetchPassengerName", c =>
            {
                DataTable t = Make("", "JD_PassengerName", "JM_Phone1");
                foreach (var name in Where("Booking", "JM_Phone1", c.S("jm_Phone1"), "CM_CompanyID", c.I("cm_CompanyID")).Select(r => ToStr(r["JM_PassengerName"])).Distinct())
                    t.Rows.Add(name, c.S("jm_Phone1"));
                c.Set(t);
            });
            Add("PROC_FetchCompanyCardDetailData", c =>
            {
                DataTable t = Copy("CompanyCard", Where("CompanyCard", "CM_CompanyID", c.I("CM_CompanyID"), "CCM_CardNo", c.S("CCM_CardNo")));
                c.Set(t);
                c.Out("Status", "");
            });
            #endregion

            #region F/G. Booking, cancellation, hold
            Add("spSaveTicket", c => SaveTicket(c, false));
            Add("spModifyTicket", c => SaveTicket(c, true));
            Add("SP_HaveRightForBOOKINGAFMin", c =>
            {
                DataRow right = Where("AgentRight", "CM_CompanyID", c.I("CM_CompanyID"), "AM_AgentID", c.I("AM_AgentID")).FirstOrDefault();
                DataRow rt = Where("RouteTime", "RT_RouteTimeID", c.I("RT_RouteTimeID")).FirstOrDefault();
                DateTime dep = ToDate(c.V("JM_JourneyStartDate")) + ParseTime(c.S("JM_JourneyStartTime") != "" ? c.S("JM_JourneyStartTime") : ToStr(rt?["RT_Time"]));
                int allowed = ToInt(right?["BookAfterDepartureMin"]);
                bool ok = right != null && DateTime.Now <= dep.AddMinutes(allowed);
                c.Out("Status", ok ? 1 : 0);
                c.Out("DiffHourBook", allowed);
            });
            Add("SP_HaveRightForCANCELBFMin", c =>
            {
                DataRow[] seats = Where("Booking", "JM_PNRNO", c.I("JM_PNRNO"));
                DataRow right = Where("AgentRight", "CM_CompanyID", c.I("CM_CompanyID"), "AM_AgentID", c.I("AM_AgentID")).FirstOrDefault();
                int before = ToInt(right?["CancelBeforeMin"]);
                decimal pct = ToDec(right?["CancelChargePercent"]);
                DataRow b = seats.FirstOrDefault(s => ToInt(s["JM_JourneyStatus"]) != 2);
                bool ok = b != null && right != null && DateTime.Now <= Departure(b).AddMinutes(-before);
                c.Out("JM_RefundCharges", (double)(c.M("JM_CancelAmount") * pct / 100m));
                c.Out("DeductPercentage", (double)pct);
                c.Out("DiffMinuteCancel", (double)before);
                c.Out("Status", ok ? 1 : 0);
                c.Out("DiffMinuteModify", before);
                c.Out("StatusMSG", ok ? "" : b == null ? "PNR not found or already cancelled" : "Cancellation closed " + before + " minutes before departure");
            });
            Add("SP_HaveRightForMODIFYBFMin", c =>
            {
                DataRow right = Where("AgentRight", "CM_CompanyID", c.I("CM_CompanyID"), "AM_AgentID", c.I("AM_AgentID")).FirstOrDefault();
                DataRow b = Where("Booking", "JM_PNRNO", c.I("JM_PNRNO")).FirstOrDefault(s => ToInt(s["JM_JourneyStatus"]) != 2);
                int before = ToInt(right?["ModifyBeforeMin"]);
                c.Out("Status", b != null && right != null && DateTime.Now <= Departure(b).AddMinutes(-before) ? 1 : 0);
                c.Out("DiffMinuteModify", before);
            });
            Add("SP_Booking_Cancel_Selected_Seat", c =>
            {
                DataRow[] seats = Where("Booking", "JM_PNRNO", c.I("jm_PNRNO")).Where(s => ToInt(s["JM_JourneyStatus"]) != 2).ToArray();
                foreach (DataRow s in seats)
                {
                    s["JM_JourneyStatus"] = 2;
                    s["JM_BookingStatus"] = "CANCELLED";
                    s["CancelledOn"] = DateTime.Now;
                    s["CancelAmount"] = ToDec(s["SeatFare"]);
                    s["CancelBy"] = c.I("cancelBy_ABUM_UserID");
                }
                c.Out("CanceststusResult", seats.Length > 0 ? 1 : 0);
                c.Out("ModifyBranchUser", "");
            });
            Add("SP_Cancel_And_Insert", c =>
            {
                DataRow[] old = Where("Booking", "JM_PNRNO", c.I("jm_PNRNO")).Where(s => ToInt(s["JM_JourneyStatus"]) != 2).ToArray();
                string[] seatNos = c.S("paraSeatNos").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToArray();
                string msg = old.Length == 0 ? "PNR not found" : seatNos.Length == 0 ? "No seat given" : null;
                if (msg == null)
                {
                    DataRow b = old[0];
                    var taken = ActiveSeats(ToInt(b["CM_CompanyID"]), ToInt(b["RM_RouteID"]), ToInt(b["RT_RouteTimeID"]), ToDate(b["JM_JourneyStartDate"]))
                        .Where(s => !old.Contains(s)).Select(s => ToStr(s["SM_SeatName"])).Intersect(seatNos, StringComparer.OrdinalIgnoreCase).ToArray();
                    if (taken.Length > 0) msg = "Seat(s) " + string.Join(",", taken) + " already booked";
                    else
                    {
                        int pnr = Next("Booking", "JM_PNRNO", 100001);
                        decimal fare = ToDec(b["SeatFare"]);
                        foreach (DataRow s in old) { s["JM_JourneyStatus"] = 2; s["JM_BookingStatus"] = "CANCELLED"; s["CancelledOn"] = DateTime.Now; s["CancelAmount"] = s["SeatFare"]; }
                        foreach (string seat in seatNos)
                        {
                            DataRow n = T("Booking").NewRow();
                            n.ItemArray = b.ItemArray;
                            n["JM_PNRNO"] = pnr; n["ABI_TicketNo"] = pnr.ToString(); n["SM_SeatName"] = seat; n["SeatFare"] = fare;
                            n["JM_TotalPassengers"] = seatNos.Length; n["JM_PayableAmount"] = fare * seatNos.Length;
                            n["JM_JourneyStatus"] = 0; n["JM_BookingStatus"] = "OPEN"; n["CancelledOn"] = DBNull.Value; n["CancelAmount"] = DBNull.Value;
                            n["BookedOn"] = DateTime.Now; n["MainArragementID"] = c.I("arrangementID"); n["JM_JourneyStartTime"] = c.S("JM_JourneyStartTime");
                            T("Booking").Rows.Add(n);
                        }
                        msg = pnr.ToString();
                    }
                }
                c.Out("messageOutput", msg);
                c.Out("isRouteTimeInActive_Output", "0");
                c.Out("IsArrangementChanged_Output", "0");
                c.Out("IsTimeChanged_Output", "0");
            });
            Add("SP_PutPhoneTicketOnHold_N", c =>
            {
                foreach (DataRow s in Where("Booking", "JM_PNRNO", c.I("JM_PNRNO")).Where(s => ToInt(s["JM_JourneyStatus"]) != 2))
                {
                    s["JM_PhoneOnHold"] = c.I("JM_PhoneOnHold") == 0 ? 0 : 1;
                    s["JM_BookingStatus"] = c.I("JM_PhoneOnHold") == 0 ? "OPEN" : "HOLD";
                    s["JM_ModifyBy"] = c.I("JM_ModifyBy");
                }
            });
            #endregion

            #region H/I/J. PNR lookup, printing, contact details
            Add("usp_FetchAllBookingDataByPNRNO", c => c.Set(PnrRows(c.I("paraJM_PNRNO"), c.I("paraAM_AgentID"))));
            Add("usp_FetchPNRTicketPrint", c =>
            {
                DataTable t = Make("", "JM_PNRNO:int", "opcode:int", "noofseat:int", "ticketfare:dbl", "MidSeats:int", "MidSeatFare:dbl", "convenience_fee:int",
                    "adultconcat", "MidProtection", "totalfare:dbl", "PassengerName", "Phone", "SeatNos", "FromCity", "ToCity", "JourneyDate:date", "JourneyTime", "RouteName", "CompanyName");
                DataRow[] seats = Where("Booking", "JM_PNRNO", c.I("jm_PNRNO")).Where(s => ToInt(s["JM_JourneyStatus"]) != 2).ToArray();
                if (seats.Length > 0)
                {
                    DataRow b = seats[0];
                    double fare = (double)seats.Sum(s => ToDec(s["SeatFare"]));
                    DataRow co = Where("Company", "CM_CompanyID", b["CM_CompanyID"]).FirstOrDefault();
                    // adultconcat: adults ° fare of one seat ° fare of all ° additional seat fare (none here).
                    string adults = string.Join("\u00b0", seats.Length, fare / seats.Length, fare, 0);
                    t.Rows.Add(b["JM_PNRNO"], ToInt(co?["CM_CompanyCode"]), seats.Length, fare, 0, 0.0, 0, adults, "", fare, b["JM_PassengerName"], b["JM_Phone1"],
                        string.Join(",", seats.Select(s => ToStr(s["SM_SeatName"]))), CityName(ToInt(b["RTM_FromCityID"])), CityName(ToInt(b["RTM_ToCityID"])),
                        b["JM_JourneyStartDate"], b["JM_JourneyStartTime"], RouteName(ToInt(b["RM_RouteID"])), co?["CM_CompanyName"] ?? "");
                }
                c.Set(t);
            });
            Add("usp_SetTicketPrintCount", c =>
            {
                foreach (DataRow s in Where("Booking", "JM_PNRNO", c.I("jm_PNRNO"))) s["PrintCount"] = ToInt(s["PrintCount"]) + 1;
            });
            Add("SP_Update_Email_SMS", c =>
            {
                foreach (DataRow s in Where("Booking", "JM_PNRNO", c.I("jm_PNRNO"))) { s["JM_EmailID"] = c.S("jm_EmailID"); s["JM_Phone1"] = c.S("jm_Phone1"); }
            });
            Add("usp_UpdatePassengerEmailID", c =>
            {
                foreach (DataRow s in Where("Booking", "JM_PNRNO", c.I("paraJM_PNRNO"))) s["JM_EmailID"] = c.S("paraJM_EmailID");
            });
            Add("PROC_FetchBookingSMS", c =>
            {
                DataRow cfg = Where("SMSConfig", "CM_CompanyID", c.I("CM_CompanyID")).FirstOrDefault();
                DataRow[] seats = Where("Booking", "JM_PNRNO", c.I("JM_PNRNO"));
                DataTable t = Copy("SMSConfig", cfg == null ? new DataRow[0] : new[] { cfg });
                c.Set(t);
                c.Out("Message_QS", seats.Length == 0 || cfg == null ? "" : string.Format("PNR {0} {1}-{2} {3:dd-MMM-yyyy} {4} Seats {5}", seats[0]["JM_PNRNO"],
                    CityName(ToInt(seats[0]["RTM_FromCityID"])), CityName(ToInt(seats[0]["RTM_ToCityID"])), seats[0]["JM_JourneyStartDate"], seats[0]["JM_JourneyStartTime"],
                    string.Join(",", seats.Select(s => ToStr(s["SM_SeatName"])))));
                c.Out("o_flgPNRType", seats.Length == 0 ? "" : ToInt(seats[0]["JM_JourneyStatus"]) == 2 ? "C" : "B");
            });
            Add("PROC_FetchPickUpManSMS", c =>
            {
                DataRow b = Where("Booking", "JM_PNRNO", c.I("JM_PNRNO")).FirstOrDefault();
                c.Set(Copy("SMSConfig", b == null ? new DataRow[0] : Where("SMSConfig", "CM_CompanyID", b["CM_CompanyID"])));
            });
            #endregion

            #region K/L/M/N. Reports, collection, feedback, GST
            Add("ITSBA_P_BCUM_FetchTicketDetailsByBookingType", c =>
            {
                DateTime date = ToDate(c.V("jm_JourneyStartDate"));
                var rows = ActiveSeats(c.I("cm_CompanyID"), c.I("rm_RouteID"), c.I("rt_Time"), date)
                    .Where(s => ToInt(s["BTM_BookingTypeID"]) == c.I("BTM_BookingTypeID") && ToInt(s["AM_AgentID"]) == c.I("am_AgentID")).ToArray();
                DataTable t = Make("", "JM_PNRNO:int", "JM_PassengerName", "JM_Phone1", "SM_SeatName", "SeatFare:dec", "JM_BookingStatus");
                foreach (DataRow s in rows) t.Rows.Add(s["JM_PNRNO"], s["JM_PassengerName"], s["JM_Phone1"], s["SM_SeatName"], s["SeatFare"], s["JM_BookingStatus"]);
                c.Set(t);
            });
            Add("ITSBA_P_BAT_SelectBookingDetailsByJourneyDateAndFromTo", c =>
            {
                DateTime date = ToDate(c.V("jm_JourneyStartDate"));
                c.Set(Copy("Booking", Where("Booking", "CM_CompanyID", c.I("cm_companyID"), "RTM_FromCityID", c.I("jm_JourneyFrom"), "RTM_ToCityID", c.I("jm_JourneyTo"))
                    .Where(s => ToDate(s["JM_JourneyStartDate"]) == date && ToInt(s["JM_JourneyStatus"]) != 2)));
            });
            Add("ITSBA_P_ABC_FetchCompanyNotes", c => c.Set(Copy("CompanyNote", Where("CompanyNote", "CM_CompanyID", c.I("cm_CompanyID")))));
            Add("ITSBA_P_ABC_FetchCollectionByUser", c =>
            {
                DataRow[] seats = Where("Booking", "AM_AgentID", c.I("paraAM_agentID"), "ABUM_UserID", c.I("paraABUM_UserID"));
                decimal booked = seats.Sum(s => ToDec(s["SeatFare"])), cancelled = seats.Where(s => ToInt(s["JM_JourneyStatus"]) == 2).Sum(s => ToDec(s["CancelAmount"]));
                DataTable t = Make("", "TotalTickets:int", "BookedAmount:dec", "CancelledAmount:dec", "NetCollection:dec");
                t.Rows.Add(seats.Select(s => s["JM_PNRNO"]).Distinct().Count(), booked, cancelled, booked - cancelled);
                c.Set(t);
            });
            Add("ITSBA_P_CBA_CheckAgentBalance", c =>
            {
                DataRow a = Where("AgentBalance", "CM_CompanyID", c.I("cm_CompanyID"), "AM_AgentID", c.I("am_AgentID")).FirstOrDefault();
                decimal used = Where("Booking", "CM_CompanyID", c.I("cm_CompanyID"), "AM_AgentID", c.I("am_AgentID")).Where(s => ToInt(s["JM_JourneyStatus"]) != 2).Sum(s => ToDec(s["SeatFare"]));
                DataTable t = Make("", "CreditLimit:dec", "UsedAmount:dec", "Balance:dec");
                if (a != null) t.Rows.Add(a["CreditLimit"], used, ToDec(a["CreditLimit"]) - used);
                c.Set(t);
                c.Out("paraSuccess", a != null && ToDec(a["CreditLimit"]) - used >= c.M("bookingAmount") ? 1 : 0);
            });
            Add("PROC_InsertAgentRechargeRequest", c =>
            {
                DataTable t = Make("", "URL");
                if (!Where("RechargeRequest", "CM_CompanyID", c.I("CM_CompanyID"), "AM_AgentID", c.I("AM_AgentID"), "Status", "PENDING").Any())
                {
                    T("RechargeRequest").Rows.Add(Next("RechargeRequest", "ARR_ID", 1), c.I("CM_CompanyID"), c.I("AM_AgentID"), c.I("CAM_CompanyAgentID"), c.M("ARR_Amount"), c.S("ARR_Remarks"), "PENDING", DateTime.Now);
                    DataRow co = Where("Company", "CM_CompanyID", c.I("CM_CompanyID")).FirstOrDefault();
                    t.Rows.Add(ToStr(co?["CM_RechargeURL"]));
                }
                c.Set(t);
            });
            Add("SP_InsertNewFeedBackInBookingAgent", c => T("Feedback").Rows.Add(Next("Feedback", "FBM_ID", 1), c.I("cm_CompanyID"), c.I("am_AgentID"), c.S("fbm_Subject"), c.S("fbm_FeedbackDetails"), c.I("fbm_FeedbackType"), DateTime.Now));
            Add("PROC_UpdateGSTDetailByPNR", c =>
            {
                DataRow[] seats = Where("Booking", "JM_PNRNO", c.I("JM_PNRNO"));
                foreach (DataRow s in seats) { s["GST_StateID"] = c.I("GST_StateID"); s["GST_RegName"] = c.S("GST_RegName"); s["GST_RegNo"] = c.S("GST_RegNo"); }
                c.Out("Status", seats.Length == 0 ? "PNR not found" : "");
            });
            #endregion

            #region O. Logs
            Add("BSP_SetErrorLog", c =>
            {
                try { T("ErrorLog").Rows.Add(Next("ErrorLog", "EL_ID", 1), c.S("el_ErrorMsg"), c.V("el_DateTime") as DateTime? ?? DateTime.Now, c.I("cm_CompanyID"), c.I("bm_BranchID"), c.I("um_UserID"), c.S("el_PCName")); }
                catch (Exception ex) { Console.Error.WriteLine("error log not stored: " + ex.Message); }
                Console.Error.WriteLine("client error: " + c.S("el_ErrorMsg"));
            });
            Add("SP_InsertIntoLogError", c => T("ConnectLog").Rows.Add(c.I("RegID"), c.S("Host"), c.S("LogDateTime"), c.S("Message")));
            Add("SP_InsertTracertLog", c => T("ConnectLog").Rows.Add(c.I("RegID"), c.S("Host"), c.S("IPAddress"), c.S("Message")));
            Add("ITS_UPDATE_DBCONNECT_SUCCESS_LOG", c => T("ConnectLog").Rows.Add(c.I("RegID"), c.S("Host"), c.S("LogDateTime"), c.S("Message")));
            #endregion
        }

        #region Shared work
        static string CityName(int id) { return ToStr(Where("City", "CityID", id).FirstOrDefault()?["CityName"]); }
        static string RouteName(int id) { return ToStr(Where("Route", "RM_RouteID", id).FirstOrDefault()?["RM_RouteName"]); }

        static TimeSpan ParseTime(string s)
        {
            DateTime t;
            return DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out t) ? t.TimeOfDay : TimeSpan.Zero;
        }

        static DateTime Departure(DataRow b) { return ToDate(b["JM_JourneyStartDate"]) + ParseTime(ToStr(b["JM_JourneyStartTime"])); }

        /// <summary>Seats booked (not cancelled) on one service and date.</summary>
        static DataRow[] ActiveSeats(int company, int route, int routeTime, DateTime date)
        {
            return Where("Booking", "RM_RouteID", route, "RT_RouteTimeID", routeTime)
                .Where(s => (company == 0 || ToInt(s["CM_CompanyID"]) == company) && ToDate(s["JM_JourneyStartDate"]) == date && ToInt(s["JM_JourneyStatus"]) != 2).ToArray();
        }

        /// <summary>Route times the agent may sell (agent's company), one row per route time and boarding point;
        /// SourceFromAvlRouteID/FromCityName (the from-city) make it the booking screen's from-city list (RoutePickupDrop set 0).</summary>
        static DataTable RouteTimes(int agent)
        {
            DataTable t = Make("tblRTPickUpDrop", "CM_CompanyID:int", "AM_CompanyAgentID:int", "CompanyAgentID:int", "CompanyCode", "RouteID:int", "Route_ID:int", "RouteName", "Route_Name",
                "RT_RouteTimeID:int", "JM_JourneyStartTime", "JM_JourneyCityTime", "RTM_ISSameDay:int", "FromCityId:int", "ToCityId:int", "MainArrangementID:int", "MinutesView:int",
                "PickUp_Place", "PickUp_Time", "DropOff_Place", "DropOff_Time", "PhoneNos", "PhoneNos2", "SourceFromAvlRouteID:int", "FromCityName");
            foreach (DataRow a in Where("AgentUser", "Agent_ID", agent).GroupBy(r => ToInt(r["CM_CompanyID"])).Select(g => g.First()))
            {
                DataRow co = Where("Company", "CM_CompanyID", a["CM_CompanyID"]).FirstOrDefault();
                foreach (DataRow r in Where("Route", "CM_CompanyID", a["CM_CompanyID"]))
                    foreach (DataRow rt in Where("RouteTime", "RM_RouteID", r["RM_RouteID"], "RT_IsActive", 1))
                    {
                        DataRow pick = Where("PickupPoint", "RM_RouteID", r["RM_RouteID"], "PointType", "PICKUP").FirstOrDefault();
                        DataRow drop = Where("PickupPoint", "RM_RouteID", r["RM_RouteID"], "PointType", "DROP").FirstOrDefault();
                        t.Rows.Add(a["CM_CompanyID"], a["CAM_CompanyAgntID"], a["CAM_CompanyAgntID"], co?["CM_CompanyCode"] ?? "", r["RM_RouteID"], r["RM_RouteID"], r["RM_RouteName"], r["RM_RouteName"],
                            rt["RT_RouteTimeID"], rt["RT_Time"], rt["RT_Time"], rt["RTM_ISSameDay"], r["FromCityID"], r["ToCityID"], r["MainArrangementID"], 0,
                            pick?["PointName"] ?? "", pick?["PointTime"] ?? "", drop?["PointName"] ?? "", drop?["PointTime"] ?? "", pick?["PhoneNo"] ?? "", drop?["PhoneNo"] ?? "", r["FromCityID"], CityName(ToInt(r["FromCityID"])));
                    }
            }
            return t;
        }

        /// <summary>RoutePickupDrop set 1: the to-cities of each from-city (FromCity_ID) the agent sells.</summary>
        static DataTable ToCities(int agent)
        {
            DataTable t = RouteTimes(agent).DefaultView.ToTable("tblRTToCity", true, "FromCityId", "ToCityId");
            t.Columns["FromCityId"].ColumnName = "FromCity_ID";
            t.Columns["ToCityId"].ColumnName = "SourceToAvlRouteID";
            t.Columns.Add("ToCityName");
            foreach (DataRow r in t.Rows) r["ToCityName"] = CityName(ToInt(r["SourceToAvlRouteID"]));
            return t;
        }

        /// <summary>RoutePickupDrop set 2: the services (route times) with the columns the booking screen reads of the selected one.</summary>
        static DataTable Services(int agent)
        {
            DataTable t = RouteTimes(agent);
            t.TableName = "tblRTService";
            foreach (string e in new[] { "RM_RouteID:RouteID", "RTM_FromCityID:FromCityId", "RTM_ToCityID:ToCityId", "TimingID:RT_RouteTimeID",
                "CM_CompanyCode:CompanyCode", "JM_BookedBy_CM_CompanyID:CM_CompanyID", "RouteNameDisplay:RouteName", "TimeDesc:JM_JourneyStartTime", "RTC_JourneyCityTime:JM_JourneyCityTime",
                "departureTime:JM_JourneyStartTime" })
                t.Columns.Add(e.Split(':')[0], t.Columns[e.Split(':')[1]].DataType, e.Split(':')[1]);
            t.Columns.Add("Stype", typeof(string), "JM_JourneyStartTime + ' ' + RouteName");
            t.Columns.Add("DepartureNightBoolean", typeof(string), "IIF(JM_JourneyStartTime >= '18:00', 'True', 'False')");
            t.Columns.Add("arrivalNightBoolean", typeof(string), "'False'");
            foreach (string c in new[] { "CM_CompanyName", "CM_CompanyType:int", "ReservationUserID:int", "FromCityStateID:int", "RT_BusCategoryID:int", "RT_IsServiceTax:int", "RT_RouteType:int", "ServiceType:int" })
                t.Columns.Add(c.Split(':')[0], c.EndsWith(":int") ? typeof(int) : typeof(string));
            foreach (DataRow r in t.Rows)
            {
                r["CM_CompanyName"] = Where("Company", "CM_CompanyID", r["CM_CompanyID"]).First()["CM_CompanyName"];
                r["CM_CompanyType"] = Where("Company", "CM_CompanyID", r["CM_CompanyID"]).First()["CM_CompanyType"];
                r["ReservationUserID"] = Where("AgentUser", "Agent_ID", agent, "CM_CompanyID", r["CM_CompanyID"]).First()["Branch_UserId"];
                r["FromCityStateID"] = Where("City", "CityID", r["FromCityId"]).First()["StateID"];
                r["RT_BusCategoryID"] = 0; r["RT_IsServiceTax"] = 1; r["RT_RouteType"] = 0; r["ServiceType"] = 0;
            }
            return t;
        }

        /// <summary>RoutePickupDrop set 4: the agent's companies.</summary>
        static DataTable Companies(int agent)
        {
            DataTable t = Make("tblRTCompany", "CM_CompanyID:int", "CM_CompanyName", "AMCA_Code", "AM_CompanyAgentID:int");
            foreach (DataRow a in Where("AgentUser", "Agent_ID", agent))
            {
                DataRow co = Where("Company", "CM_CompanyID", a["CM_CompanyID"]).First();
                t.Rows.Add(co["CM_CompanyID"], co["CM_CompanyName"], co["AMCA_Code"], a["CAM_CompanyAgntID"]);
            }
            return t;
        }

        /// <summary>The seat layouts of the agent's companies, one row per seat, with the company columns the cache reads.</summary>
        static DataTable BusArrangement(int agent)
        {
            DataTable t = Make("tblBusArrangement", "AMCA_Code", "CM_CompanyID:int", "CM_CompanyName", "CM_ID:int", "BAM_ArrangementID:int", "BAM_SeatNumber", "seat_no",
                "Seat_Type", "SM_SeatID:int", "SM_SeatCategory:int", "RowNo:int", "ColNo:int", "BAM_IsDeleted:int",
                "BAM_IsBlank:int", "BAM_LeftCount:int", "BAM_XPosition:int", "BAM_YPosition:int", "BAM_ReqHorizontalSpace:int", "BAM_ReqVerticalSpace:int", "BAM_ColSpan:int");
            foreach (int company in Where("AgentUser", "Agent_ID", agent).Select(r => ToInt(r["CM_CompanyID"])).Distinct())
            {
                DataRow co = Where("Company", "CM_CompanyID", company).First();
                foreach (int arr in Where("Route", "CM_CompanyID", company).Select(r => ToInt(r["MainArrangementID"])).Distinct())
                {
                    int cols = Where("Seat", "BAM_ArrangementID", arr).Max(s => ToInt(s["ColNo"]));
                    // seats in a row of BAM_LeftCount places; the chart places them by BAM_XPosition in the row
                    // and BAM_YPosition (the row)
                    foreach (DataRow s in Where("Seat", "BAM_ArrangementID", arr))
                        t.Rows.Add(co["AMCA_Code"], company, co["CM_CompanyName"], company, arr, s["SM_SeatName"], s["SM_SeatName"], s["Seat_Type"], s["SM_SeatID"], s["SM_SeatCategory"], s["RowNo"], s["ColNo"], 0,
                            Same(s["Seat_Type"], "Empty") ? 1 : 0, cols, s["ColNo"], s["RowNo"], 1, 1, 1);
                }
            }
            t.Columns.Add("BAM_SeatCategory", typeof(int), "SM_SeatCategory");
            t.Columns.Add("Main_Chart_ID", typeof(int), "BAM_ArrangementID");
            return t;
        }

        /// <summary>spSaveTicket / spModifyTicket. Seats come from @Parameters (records "," fields "|", DorveLin.Reissue.cs):
        /// FromCityName|SeatName|SeatFare|twwsrid|twwserid|C or FromCityName||SeatName|SeatID|SeatQty|SeatFare|twwsrid|twwserid|C|SeatCategory.</summary>
        static void SaveTicket(Call c, bool modify)
        {
            c.Out("RouteTimeActive", 0); c.Out("ArrangementChanged", 0); c.Out("TimeChanged", 0); c.Out("PrintTicket", 1);
            var seats = new List<string[]>();   // name, fare, id, category, twwsrid, twwserid
            foreach (string rec in c.S("Parameters").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] f = rec.Split('|');
                if (f.Length >= 9) seats.Add(new[] { f[2], f[5], f[3], f.Length > 10 ? f[10] : "", f[6], f[7] });
                else if (f.Length >= 3) seats.Add(new[] { f[1], f[2], "", "", f.Length > 3 ? f[3] : "", f.Length > 4 ? f[4] : "" });
            }
            DataRow rt = Where("RouteTime", "RT_RouteTimeID", c.I("RT_RouteTimeID")).FirstOrDefault();
            if (rt == null || ToInt(rt["RT_IsActive"]) != 1) { c.Out("RouteTimeActive", 1); c.Out("ReturnMsg", "Route time is not active"); c.Out("PNRNO", "0"); return; }
            if (seats.Count == 0) { c.Out("ReturnMsg", "No seat in @Parameters"); c.Out("PNRNO", "0"); return; }
            DateTime date = ToDate(c.V("JM_JourneyStartDate"));
            DataRow[] old = modify ? Where("Booking", "ABI_TicketNo", c.S("ABI_TicketNo")).Where(s => ToInt(s["JM_JourneyStatus"]) != 2).ToArray() : new DataRow[0];
            if (modify && old.Length == 0) { c.Out("ReturnMsg", "Ticket " + c.S("ABI_TicketNo") + " not found"); return; }
            var taken = ActiveSeats(c.I("CM_CompanyID"), c.I("RM_RouteID"), c.I("RT_RouteTimeID"), date).Where(s => !old.Contains(s))
                .Select(s => ToStr(s["SM_SeatName"])).Intersect(seats.Select(s => s[0]), StringComparer.OrdinalIgnoreCase).ToArray();
            if (taken.Length > 0) { c.Out("ReturnMsg", "Seat(s) " + string.Join(",", taken) + " already booked"); c.Out("PNRNO", "0"); return; }
            int pnr = modify ? ToInt(old[0]["JM_PNRNO"]) : Next("Booking", "JM_PNRNO", 100001);
            foreach (DataRow s in old) T("Booking").Rows.Remove(s);
            foreach (string[] seat in seats)
            {
                DataRow r = T("Booking").NewRow();
                r["JM_PNRNO"] = pnr;
                r["ABI_TicketNo"] = c.S("ABI_TicketNo") != "" ? c.S("ABI_TicketNo") : pnr.ToString();
                foreach (string col in new[] { "CM_CompanyID", "JM_BookedBy_CM_CompanyID", "RM_RouteID", "RT_RouteTimeID", "RTM_FromCityID", "RTM_ToCityID", "PM_PickupID", "DM_DropID",
                    "BTM_BookingTypeID", "AM_AgentID", "ABI_AgentCityID", "BM_BranchID", "UM_UserID", "ABM_BranchID", "ABUM_UserID", "JM_TotalPassengers", "GST_StateID" })
                    r[col] = c.I(col);
                foreach (string col in new[] { "JM_JourneyStartTime", "JM_JourneyCityTime", "JM_PassengerName", "JM_Phone1", "JM_Phone2", "JM_EmailID", "JM_Remarks",
                    "PH_CardHolderName", "PH_CardID", "GST_RegName", "GST_RegNo", "RegistrationID", "ProofTypeString" })
                    r[col] = c.S(col);
                foreach (string col in new[] { "JM_PayableAmount", "ServiceTax", "RoundUP" })
                    r[col == "JM_PayableAmount" ? col : "JM_" + col] = c.M(col);
                r["CAM_CompanyAgentID"] = ToInt(Where("AgentUser", "Agent_ID", c.I("AM_AgentID"), "CM_CompanyID", c.I("CM_CompanyID")).FirstOrDefault()?["CAM_CompanyAgntID"]);
                r["MainArragementID"] = c.I("MainArragementID");
                r["JM_JourneyStartDate"] = date;
                r["IsSameDay"] = c.I("IsSameDayBooking");
                r["SM_SeatName"] = seat[0];
                r["SeatFare"] = ToDec(seat[1]);
                r["SM_SeatID"] = seat[2]; r["SM_SeatCategory"] = ToInt(seat[3]); r["twwsrid"] = seat[4]; r["twwserid"] = seat[5];
                r["JM_JourneyStatus"] = 0; r["JM_BookingStatus"] = "OPEN"; r["JM_PhoneOnHold"] = 0; r["PrintCount"] = 0;
                r["JM_ModifyBy"] = c.I("JM_ModifyBy"); r["BookedOn"] = DateTime.Now;
                T("Booking").Rows.Add(r);
            }
            c.Out("ReturnMsg", pnr.ToString());
            c.Out("PNRNO", "1");
        }

        /// <summary>H1: one row per seat of the PNR, with the union of the columns its callers read (database.md H1).</summary>
        static DataTable PnrRows(int pnr, int agent)
        {
            DataTable t = Copy("Booking", Where("Booking", "JM_PNRNO", pnr).Where(s => agent == 0 || ToInt(s["AM_AgentID"]) == agent));
            string[] extra = { "CAM_CompanyAgentID:int", "JM_IsAgentBooking:int", "AM_AgentCityID:int", "ABI_NetRate:dec", "PH_CardProvidorID:int", "RM_ACSeatRate:dec", "RM_ACSlumberRate:dec",
                "RM_ACSleeperRate:dec", "RM_NonACSeatRate:dec", "RM_NonACSleeperRate:dec", "RM_NonAcSlumberRate:dec", "RM_ACSeatQuantity:int", "RM_ACSleeperQuantity:int",
                "RM_ACSlumberQuantity:int", "RM_NonACSeatQuantity:int", "RM_NonACSleeperQuantity:int", "RM_NonACSlumberQuantity:int", "FC_CityName", "IDPRoofID", "CardNumber",
                "JM_SeatQty:int", "JM_FromCityAlias", "JM_ToCityAlias", "JM_RouteNameDisplay", "FromCityID:int", "ToCityID:int", "RouteID:int", "PickupID:int", "RouteTimeID:int",
                "RM_RouteName", "FromCityName", "ToCityName", "Fare:dec", "PM_ExtraServiceFare:dec", "JM_DiscountFare:dec", "BAM_DefaultArrangementID", "B_AgentID:int",
                "AM_GSTRegName", "AM_GSTNo", "AM_GSTStateID:int", "JD_BoardingDate:date", "JD_BoardingTime", "PNRNO:int", "AgentID:int", "BusID:int", "BookingId:int", "FromCity:int",
                "TOCity:int", "PNRSTATUS", "ddate:date", "BTypeID:int", "BookingAmount:dec", "BookingToCity", "BookingFrmCity", "BusName", "FromServicepoint", "JTIME", "SEATNO",
                "PM_Passengermobile", "PM_Passengeremailid", "JBM_BookingMode", "Customer_PhoneNo1", "Customer_Email", "BP_Status:int", "BP_NumberOfSeats:int", "BP_SeatNo",
                "BP_FKUsersID:int", "BP_BookingType", "CAM_IsOnline:int", "JM_ServiceTaxOrg:dec", "JM_IsTaxInclude:int", "ABI_AgentTicketNo" };
            foreach (string e in extra)
            {
                string[] nt = e.Split(':');
                if (!t.Columns.Contains(nt[0])) t.Columns.Add(nt[0], nt.Length == 1 ? typeof(string) : nt[1] == "int" ? typeof(int) : nt[1] == "dec" ? typeof(decimal) : typeof(DateTime));
            }
            int active = t.Select().Count(r => ToInt(r["JM_JourneyStatus"]) != 2);
            foreach (DataRow r in t.Rows)
            {
                bool cancelled = ToInt(r["JM_JourneyStatus"]) == 2;
                string from = CityName(ToInt(r["RTM_FromCityID"])), to = CityName(ToInt(r["RTM_ToCityID"])), route = RouteName(ToInt(r["RM_RouteID"]));
                DataRow pick = Where("PickupPoint", "PM_PickupID", r["PM_PickupID"]).FirstOrDefault();
                DataRow seat = Where("Seat", "BAM_ArrangementID", r["MainArragementID"], "SM_SeatName", r["SM_SeatName"]).FirstOrDefault();
                r["JM_IsAgentBooking"] = 1; r["AM_AgentCityID"] = r["ABI_AgentCityID"]; r["ABI_NetRate"] = r["JM_PayableAmount"];
                r["FC_CityName"] = from; r["JM_SeatQty"] = 1; r["JM_FromCityAlias"] = from; r["JM_ToCityAlias"] = to; r["JM_RouteNameDisplay"] = route;
                r["FromCityID"] = r["RTM_FromCityID"]; r["ToCityID"] = r["RTM_ToCityID"]; r["RouteID"] = r["RM_RouteID"]; r["PickupID"] = r["PM_PickupID"]; r["RouteTimeID"] = r["RT_RouteTimeID"];
                r["RM_RouteName"] = route; r["FromCityName"] = from; r["ToCityName"] = to; r["Fare"] = r["SeatFare"]; r["PM_ExtraServiceFare"] = 0m; r["JM_DiscountFare"] = 0m;
                r["BAM_DefaultArrangementID"] = ToStr(r["MainArragementID"]); r["B_AgentID"] = r["AM_AgentID"];
                r["AM_GSTRegName"] = r["GST_RegName"]; r["AM_GSTNo"] = r["GST_RegNo"]; r["AM_GSTStateID"] = r["GST_StateID"];
                r["JD_BoardingDate"] = r["JM_JourneyStartDate"]; r["JD_BoardingTime"] = ToStr(pick?["PointTime"]) != "" ? pick["PointTime"] : r["JM_JourneyStartTime"];
                r["PNRNO"] = 1; r["AgentID"] = r["AM_AgentID"]; r["BusID"] = r["MainArragementID"]; r["BookingId"] = r["CM_CompanyID"];
                r["FromCity"] = r["RTM_FromCityID"]; r["TOCity"] = r["RTM_ToCityID"]; r["PNRSTATUS"] = cancelled ? "CANCELLED" : "BOOKED"; r["ddate"] = r["JM_JourneyStartDate"];
                r["BTypeID"] = r["BTM_BookingTypeID"]; r["BookingAmount"] = r["JM_PayableAmount"]; r["BookingToCity"] = to; r["BookingFrmCity"] = from; r["BusName"] = route;
                r["FromServicepoint"] = ToStr(pick?["PointName"]); r["JTIME"] = r["JM_JourneyStartTime"]; r["SEATNO"] = r["SM_SeatName"];
                r["PM_Passengermobile"] = r["JM_Phone1"]; r["PM_Passengeremailid"] = r["JM_EmailID"]; r["JBM_BookingMode"] = ToInt(r["BTM_BookingTypeID"]) == 2 ? "AGENTPHONE" : "AGENT";
                r["Customer_PhoneNo1"] = r["JM_Phone1"]; r["Customer_Email"] = r["JM_EmailID"]; r["BP_Status"] = cancelled ? 3 : 0; r["BP_NumberOfSeats"] = t.Rows.Count;
                r["BP_SeatNo"] = r["SM_SeatName"]; r["BP_FKUsersID"] = r["ABUM_UserID"]; r["BP_BookingType"] = "TT"; r["CAM_IsOnline"] = 1;
                r["JM_ServiceTaxOrg"] = r["JM_ServiceTax"]; r["JM_IsTaxInclude"] = 0; r["ABI_AgentTicketNo"] = r["ABI_TicketNo"];
                r["JM_TotalPassengers"] = active;
                if (seat != null && ToStr(r["SM_SeatID"]) == "") r["SM_SeatID"] = ToStr(seat["SM_SeatID"]);
                // @ProofTypeString of spSaveTicket (frmFetchIdProof): "seat,typeId,number" per seat, joined by "~"
                string[] proof = ToStr(r["ProofTypeString"]).Split('~').Select(p => p.Split(',')).FirstOrDefault(p => p.Length >= 3 && Same(p[0], r["SM_SeatName"]));
                if (proof != null) { r["IDPRoofID"] = proof[1]; r["CardNumber"] = proof[2]; }
            }
            foreach (string q in new[] { "RM_ACSeatRate", "RM_ACSlumberRate", "RM_ACSleeperRate", "RM_NonACSeatRate", "RM_NonACSleeperRate", "RM_NonAcSlumberRate" })
                foreach (DataRow r in t.Rows) r[q] = 0m;
            foreach (string q in new[] { "RM_ACSeatQuantity", "RM_ACSleeperQuantity", "RM_ACSlumberQuantity", "RM_NonACSeatQuantity", "RM_NonACSleeperQuantity", "RM_NonACSlumberQuantity" })
                foreach (DataRow r in t.Rows) r[q] = q == "RM_NonACSeatQuantity" ? active : 0;
            return t;
        }
        #endregion
    }
}
