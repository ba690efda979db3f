// The database jobs of GalveVex.exe through its gateway (GalveVex.BusAgentGateway, called ITSBGW)
// and its cache (GarlaNex.ITSCache), as the program calls them, against the SQL Server stand-in:
// login, cache build, service search, seat layout, booking, cancellation, SMS, GST
// and the error log. Each test sells its own seats on its own journey date.
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GarlaNex;
using TelsaRio.Class.PROP;
using Xunit;
using ITSBGW = GalveVex.BusAgentGateway;

namespace Tests
{
    /// <summary>
    /// The collection attaches DatabaseFixture, which starts one SQL process and sets
    /// AppShared.CurrentDatabase once for all tests here. xUnit runs the tests of one collection
    /// one at a time, so they share that process without running in parallel.
    /// </summary>
    [Collection("database")]
    public class GatewayTests
    {
        #region Data of the stand-in (stubs/SqlServerStandIn/data.txt)
        /// <summary>
        /// These ids must match the rows of the data file the SQL process loads. Changing one here
        /// needs the same change there, or lookups and bookings fail.
        /// </summary>
        internal const int Company = 1, Branch = 11, Agent = 501, CompanyAgent = 7001, AgentCity = 1;
        internal const int AgentBranch = 21, AgentBranchUser = 41, BranchUser = 31;
        internal const int Route = 201, RouteTime = 401, Arrangement = 301, Mumbai = 1, Panaji = 3;
        internal const double SeatFare = 902.5;   // SRTM_Amount + SRTM_STax + SRTM_ServiceCharges
        #endregion

        /// <summary>The session values that a login of agent1 into company 1 leaves behind.</summary>
        public GatewayTests() { Session(); }

        /// <summary>
        /// The AppShared fields are static and shared by every test, so the constructor resets them
        /// before each test. Session is internal static so other test classes can set up the same
        /// login.
        /// </summary>
        internal static void Session()
        {
            AppShared.Company_Id = Company;
            AppShared.Branch_Id = Branch;
            AppShared.Agent_ID = Agent;
            AppShared.CAM_CompanyAgentID = CompanyAgent;
            AppShared.Agent_CityID = AgentCity;
            AppShared.AgentBranchID = AgentBranch;
            AppShared.AgentBranchUserID = AgentBranchUser;
            AppShared.Branch_User_Id = BranchUser;
        }

        #region Helpers
        /// <summary>
        /// Service search and fares take the date as text in this year-month-day form.
        /// </summary>
        internal static string Day(DateTime date) { return date.ToString("yyyy-MM-dd"); }

        /// <summary>A sale of the seats on the 21:30 Mumbai - Panaji service of that date as the booking
        /// screen builds it (DorveLin.Reissue.cs builds Parameters the same way).</summary>
        internal static PROP_SaveTicket NewTicket(DateTime date, params string[] seats)
        {
            // Pickup 601 and drop 603 are used as given; only Mumbai and Panaji are named above.
            PROP_SaveTicket ticket = new PROP_SaveTicket(Agent, AgentCity, AgentBranch, AgentBranchUser);
            ticket.TranType = AppShared.TransactionType.Insert;
            ticket.CM_CompanyID = Company; ticket.JM_BookedBy_CM_CompanyID = Company;
            ticket.BM_BranchID = Branch; ticket.UM_UserID = BranchUser;
            ticket.RM_RouteID = Route; ticket.RT_RouteTimeID = RouteTime; ticket.MainArragementID = Arrangement;
            ticket.RTM_FromCityID = Mumbai; ticket.RTM_ToCityID = Panaji; ticket.PM_PickupID = 601; ticket.DM_DropID = 603;
            ticket.BTM_BookingTypeID = 1; ticket.PSI_IsSameDay = 1;
            ticket.JM_JourneyStartDate = date; ticket.JM_JourneyStartTime = "21:30"; ticket.JM_JourneyCityTime = "21:30";
            ticket.JM_PassengerName = "Anil Desai"; ticket.JM_Phone1 = "9811111111";
            // The chained assignment sets both the passenger count and the seat count to the
            // number of seats.
            ticket.JM_TotalPassengers = ticket.ABI_TotalSeat = seats.Length;
            ticket.JM_PayableAmount = SeatFare * seats.Length;
            // Each seat becomes one "Mumbai|seat|fare|||C|" entry, and the entries are joined with
            // commas. For seats "1","2" this gives "Mumbai|1|902.5|||C|,Mumbai|2|902.5|||C|" with
            // a payable amount of 1805. The invariant culture keeps the decimal point a dot; a
            // comma there would clash with the separator.
            ticket.Parameters = string.Join(",", seats.Select(s => "Mumbai|" + s + "|" + SeatFare.ToString(System.Globalization.CultureInfo.InvariantCulture) + "|||C|"));
            return ticket;
        }

        /// <summary>Saves the ticket (by default: agent1 sells the seats on the 21:30 service) and returns the PNR.</summary>
        internal static int Book(DateTime date, params string[] seats) { return Book(NewTicket(date, seats)); }

        internal static int Book(PROP_SaveTicket ticket)
        {
            // InsertBooking returns text. The booking counts as saved only if that text parses as
            // an integer, the PNR; otherwise the text becomes the failure message.
            string message = ITSBGW.InsertBooking(ticket);
            int pnr;
            Assert.True(int.TryParse(message, out pnr), "the booking was not saved: " + message);
            return pnr;
        }

        internal static string[] Column(DataTable table, string column)
        {
            // Values are passed through SafeString and sorted, so comparisons do not depend on row
            // order. The sort is by string, so "10" would come before "9".
            return table.Rows.Cast<DataRow>().Select(r => AppShared.SafeString(r[column])).OrderBy(s => s).ToArray();
        }
        #endregion

        [Fact]
        public void Login_ShowsHomePageTextChecksTheAgentAndTheVersion()
        {
            DataSet home = ITSBGW.FetchHomePageText();
            Assert.Equal(6, home.Tables.Count);
            Assert.Equal("Konkan Coastline Travels", home.Tables[0].Rows[0]["CM_CompanyName"]);
            Assert.Equal("TXT", home.Tables[5].Rows[0]["PM_TypeCode"]);

            DataTable login = ITSBGW.VerifyAgentLogin(Company, AgentBranch, "agent1", "pass123");
            Assert.Equal(1, login.Rows.Count);
            Assert.Equal(Agent, AppShared.ConvertToInt32(login.Rows[0]["Agent_ID"]));
            Assert.Equal(CompanyAgent, AppShared.ConvertToInt32(login.Rows[0]["CAM_CompanyAgntID"]));
            Assert.Equal(AgentBranchUser, AppShared.ConvertToInt32(login.Rows[0]["AgentBranchUserID"]));
            // A wrong password gives an empty table, not an exception.
            Assert.Equal(0, ITSBGW.VerifyAgentLogin(Company, AgentBranch, "agent1", "wrong").Rows.Count);

            Assert.True(ITSBGW.ITSVersionStatus(1, 0, 0));
        }

        [Fact]
        public void CacheBuild_FillsRoutesLayoutsAndCompaniesOfTheAgent()
        {
            // The static cache sets are replaced with empty ones, and SMS is switched off. The
            // assertions below can then only pass if this build filled them and turned SMS on.
            ITSCache.ds_RTPickUpDrop = new DataSet(); ITSCache.ds_BusArrangement = new DataSet(); ITSCache.ds_AgentUserRights = new DataSet();
            AppShared.CompanySMSActive = false;
            // CacheAllXMLData is handed a ProgressBar and a Label, so it runs on an STA thread
            // like the program's UI thread.
            Ui.RunSta(() =>
            {
                using (ProgressBar bar = new ProgressBar())
                using (Label label = new Label())
                    ITSCache.CacheAllXMLData(true, bar, label);
            });

            // the booking screen's sets: RoutePickupDrop by index (DorveLin.RouteData/.SelectionChanged), App_BusArrangement by name (DorveLinDetails, DorveLin.SeatColors)
            DataTableCollection route = ITSCache.ds_RTPickUpDrop.Tables;
            // The first three tables are read by index and the company table by the index in
            // Constants.ds_CompanyTable.
            Assert.Equal(5, route.Count);
            Assert.Equal("Mumbai", route[0].Select("SourceFromAvlRouteID=" + Mumbai)[0]["FromCityName"]);
            Assert.Equal(new[] { "Panaji" }, Column(new DataView(route[1], "FromCity_ID=" + Mumbai, "", DataViewRowState.CurrentRows).ToTable(), "ToCityName"));
            Assert.Equal(new[] { "401", "402" }, Column(new DataView(route[2], "RTM_FromCityID=" + Mumbai + " AND RTM_ToCityID=" + Panaji, "", DataViewRowState.CurrentRows).ToTable(), "RT_RouteTimeID"));
            Assert.Equal(new[] { "Deccan Star Bus", "Konkan Coastline Travels" }, Column(route[Constants.ds_CompanyTable], "CM_CompanyName"));
            Assert.Equal(2, ITSCache.ds_AgentUserRights.Tables["tblAgentUsers"].Rows.Count);
            Assert.Equal("BusArrangements", ITSCache.ds_BusArrangement.Tables[0].TableName);
            // The filter BAM_IsBlank=0 keeps only the non-blank cells of arrangement 301.
            Assert.Equal(6, ITSCache.ds_BusArrangement.Tables["BusArrangements"].Select("BAM_IsBlank=0 AND BAM_ArrangementID=" + Arrangement).Length);
            Assert.Equal(8, ITSCache.ds_BusArrangement.Tables["Seats"].Select("BAM_ArrangementID=" + Arrangement).Length);
            Assert.Equal(2, ITSCache.ds_BusArrangement.Tables["Color_Master"].Select("Seat_Type='Empty' AND Main_Chart_ID=" + Arrangement).Length);
            DataRow company = AppShared.dtAllCompany.Select("CM_CompanyID=" + Company)[0];
            Assert.Equal("KCT", company["AMCA_Code"]);
            Assert.Equal(CompanyAgent, AppShared.ConvertToInt32(company["AM_CompanyAgentID"]));
            Assert.True(AppShared.CompanySMSActive);

            // the background refresh of the route times and extra-route rules
            Assert.Equal(new[] { "401", "402", "403" }, Column(ITSCache.GenerateRouteTimePickupDrop_Log(Agent), "RT_RouteTimeID"));
            Assert.Equal("tblExtraRouteRuleForAll", ITSCache.GetExtraRoute_Log(Agent).TableName);
        }

        [Fact]
        public void ServiceSearch_FindsTheArrangementAndTheBoardingAndDropPoints()
        {
            DateTime date = DateTime.Today.AddDays(30);
            // Each test uses a different day offset (30 to 35), so the seats it sells do not
            // collide with another test's bookings.
            DataTable arrangement = ITSBGW.FetchNewArrangementData(Company, Mumbai, Day(date), "21:30", Route, RouteTime, 1);
            Assert.Equal(Arrangement, AppShared.ConvertToInt32(arrangement.Rows[0]["ArrangementId"]));

            DataTable points = ITSBGW.FetchPickUpDrop(Company, Mumbai, Panaji, Route, RouteTime, Day(date), 1);
            // Pickup and drop points come back in one table and are split by PointType.
            Assert.Equal(new[] { "Borivali", "Dadar East" }, Column(new DataView(points, "PointType='PICKUP'", "", DataViewRowState.CurrentRows).ToTable(), "PointName"));
            Assert.Equal(new[] { "Panaji Bus Stand" }, Column(new DataView(points, "PointType='DROP'", "", DataViewRowState.CurrentRows).ToTable(), "PointName"));
        }

        [Fact]
        public void SeatLayout_GivesFareSeatWiseFaresAndBusType()
        {
            DateTime date = DateTime.Today.AddDays(31);
            DataSet fares = ITSBGW.FetchCurrentRouteTimeFare(Company, Day(date), Mumbai, Panaji, Route, RouteTime, CompanyAgent, Agent, 1);
            // SRTM_Amount is the base fare, 850. Each seat's CE_TotalTariff is the full 902.5,
            // which includes tax and charges.
            Assert.Equal(850.0, AppShared.ConvertToDouble(fares.Tables["FareDetail"].Rows[0]["SRTM_Amount"]));
            // dtSeatWiseFare is filled as a side effect of FetchCurrentRouteTimeFare, so it is
            // read only after that call.
            Assert.Equal(new[] { "1", "2", "3", "4", "5", "6" }, Column(ITSCache.dtSeatWiseFare, "CE_SeatNo"));
            Assert.All(ITSCache.dtSeatWiseFare.Rows.Cast<DataRow>(), r => Assert.Equal(SeatFare, AppShared.ConvertToDouble(r["CE_TotalTariff"])));

            // This call takes the date as "dd-MMM-yyyy", not in the Day format.
            DataTable bus = ITSBGW.FetchBusSchedule(Company, Route, RouteTime, Mumbai, date.ToString("dd-MMM-yyyy"), 1);
            Assert.Equal("AC Sleeper", bus.Rows[0]["BTM_BusTypeName"]);
        }

        [Fact]
        public void Booking_IsFoundByItsPnr()
        {
            DateTime date = DateTime.Today.AddDays(32);
            int pnr = Book(date, "1", "2");
            // Saving the booking also sets AppShared.PrintTicket, checked here.
            Assert.True(AppShared.PrintTicket);

            DataTable seats = ITSBGW.FetchAllBookingDataByPNRNO(pnr, Agent);
            Assert.Equal(new[] { "1", "2" }, Column(seats, "SM_SeatName"));
            Assert.All(seats.Rows.Cast<DataRow>(), r =>
            {
                Assert.Equal("Anil Desai", r["JM_PassengerName"]);
                Assert.Equal("BOOKED", r["PNRSTATUS"]);
                Assert.Equal(date, Convert.ToDateTime(r["JM_JourneyStartDate"]).Date);
                Assert.Equal("Mumbai", r["FromCityName"]);
                Assert.Equal("Panaji", r["ToCityName"]);
            });
        }

        [Fact]
        public void Cancellation_FreesTheSeatOnTheSeatChart()
        {
            DateTime date = DateTime.Today.AddDays(33);
            int pnr = Book(date, "3");
            // The lambda queries again on every call, so after the cancellation it sees the
            // updated chart. Single fails unless seat 3 has exactly one row.
            Func<DataRow[]> chartRows = () => ITSBGW.FetchBookingData(Company, Mumbai, Panaji, date.ToString(AppShared.DATE_FORMAT_BY_CODE), "21:30",
                Route, RouteTime, Arrangement, false, 1, Company).Select("seat_no='3'");
            Assert.Equal(pnr, AppShared.ConvertToInt32(chartRows().Single()["JM_PNRNO"]));

            int diffMinutes; double refund, deductPercent, cancelMinutes; string status;
            // status is passed as the assertion message, so a refusal shows the reason it
            // returned.
            Assert.True(ITSBGW.HaveRightForCANCELBFMin(Company, pnr, Agent, CompanyAgent, SeatFare, out diffMinutes, out refund, out deductPercent, out cancelMinutes, out status), status);
            Assert.Equal(10.0, deductPercent);
            // The expected value is 902.5 / 10 = 90.25. xUnit rounds both values to two decimals
            // before comparing.
            Assert.Equal(SeatFare / 10, refund, 2);

            int cancelStatus; string modifyBranchUser;
            Assert.True(ITSBGW.BookingCancel(Company, pnr, 1, BranchUser, Branch, AgentBranch, AgentBranchUser, 0, out cancelStatus, out modifyBranchUser));
            Assert.Equal(1, cancelStatus);
            // Once cancelled, seat 3 has no row left on the chart.
            Assert.Empty(chartRows());
            Assert.Equal("CANCELLED", ITSBGW.FetchAllBookingDataByPNRNO(pnr, Agent).Rows[0]["PNRSTATUS"]);
        }

        [Fact]
        public void Sms_FetchesGatewayAndMessageOfTheBooking()
        {
            int pnr = Book(DateTime.Today.AddDays(34), "4");
            // This test does not run the cache build, so the flag the SMS fetch needs is set by
            // hand.
            AppShared.CompanySMSActive = true;   // the cache build sets it from AM_SMSActive

            PROP_SMS sms;
            ITSBGW.FetchBookingSMS(Company, 1, BranchUser, 1, pnr, out sms);
            Assert.Equal("http://127.0.0.1/sms", sms.URL);
            Assert.Equal("kctsms", sms.UserName);
            Assert.Equal("KCTBUS", sms.GSM);
            Assert.Equal("msg", sms.Message_QS);
            Assert.Contains("PNR " + pnr + " Mumbai-Panaji", sms.Message);
            // The message is built from the booking: it names the PNR and the route and ends with
            // the seat list.
            Assert.EndsWith("Seats 4", sms.Message);

            Assert.Equal("http://127.0.0.1/sms", ITSBGW.FetchPickUpManSMS(pnr).Rows[0]["URL"]);
        }

        [Fact]
        public void Gst_DetailsAreStoredOnTheBooking()
        {
            int pnr = Book(DateTime.Today.AddDays(35), "5");
            DataTable booking = ITSBGW.FetchAllBookingDataByPNRNO(pnr, Agent);
            // The table is renamed to BusBooking before it goes to UpdateGSTDetailByPNR together
            // with the GST values.
            booking.TableName = "BusBooking";
            PROP_GST gst = new PROP_GST { GST_StateID = 2, GST_RegName = "Sunrise Tours", GST_RegNo = "30ABCDE1234F1Z5" };

            // An empty string means the update succeeded. The values are then checked through a
            // fresh fetch of the same PNR.
            Assert.Equal("", ITSBGW.UpdateGSTDetailByPNR(booking, gst));
            DataRow row = ITSBGW.FetchAllBookingDataByPNRNO(pnr, Agent).Rows[0];
            Assert.Equal("Sunrise Tours", row["AM_GSTRegName"]);
            Assert.Equal("30ABCDE1234F1Z5", row["AM_GSTNo"]);
            Assert.Equal(2, AppShared.ConvertToInt32(row["AM_GSTStateID"]));
        }

        [Fact]
        public void ErrorLog_IsAcceptedByTheDatabase()
        {
            // SetErrorLog returns true when the database accepts the log row.
            Assert.True(ITSBGW.SetErrorLog("GatewayTests: error log", DateTime.Now, Company, Branch, BranchUser, Environment.MachineName));
        }
    }
}
