// The agent's own jobs of the booking screen (recharge request, password change, balance, feedback, settings)
// through the gateway calls and the forms they open, against the SQL Server stand-in.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using GarlaNex;
using Xunit;
using static Tests.BookingJobTests;
using static Tests.GatewayTests;
using ITSBGW = GalveVex.BusAgentGateway;

namespace Tests
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel, which matters because these tests
    /// change AppShared statics and shared database rows.
    /// </summary>
    [Collection("database")]
    public class AgentJobTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so Session runs before every test in this
        /// class.
        /// </summary>
        public AgentJobTests() { Session(); }

        /// <summary>Sends every request to the test's listener, as http_proxy would (Mono's WebProxy never proxies 127.0.0.1).</summary>
        private class ToListener : IWebProxy
        {
            public Uri Address;
            public ICredentials Credentials { get; set; }
            /// <summary>
            /// Every destination maps to the listener, and IsBypassed returning false keeps
            /// loopback addresses from skipping the proxy.
            /// </summary>
            public Uri GetProxy(Uri destination) { return Address; }
            public bool IsBypassed(Uri host) { return false; }
        }

        /// <summary>Fills the recharge form's amount and presses Save; returns the messages it showed.</summary>
        private static System.Collections.Generic.List<string> RequestRecharge(string amount)
        {
            return Ui.RunStaClosingMessages(() =>
            {
                using (frmRechargeRequst form = new frmRechargeRequst(null))
                {
                    form.Show();
                    // The amount goes in as text, so the form's own parsing and validation are
                    // what get exercised.
                    Field<TextBox>(form, "txtAmount").Text = amount;
                    Field<Button>(form, "btnSave").PerformClick();
                }
            });
        }

        [Fact]
        public void RechargeRequest_PostsTheAgentsUrlAndSaysSoWhileOneIsPending()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint when
            // the proxy address is built, so parallel runs never clash on a fixed port.
            TcpListener web = new TcpListener(IPAddress.Loopback, 0);
            web.Start();
            // The proxy and agent name are process-wide statics, so both are saved here and
            // restored in finally, or later tests would keep posting to a stopped listener.
            IWebProxy savedProxy = WebRequest.DefaultWebProxy;
            string savedName = AppShared.Agent_Name;
            WebRequest.DefaultWebProxy = new ToListener { Address = new Uri("http://127.0.0.1:" + ((IPEndPoint)web.LocalEndpoint).Port) };
            AppShared.Agent_Name = "DesaiTours";
            // Only the request line is read. Because the request goes through a proxy, that line
            // carries the absolute destination URI, which is why the assertion below compares a
            // full URL rather than just a path.
            Task<string> posted = Task.Run(() => { using (TcpClient client = web.AcceptTcpClient()) return new StreamReader(client.GetStream()).ReadLine(); });   // no answer: the form ignores it
            try
            {
                Assert.Contains(RequestRecharge("0500"), m => m.Contains("You have successfully raised new recharge request."));
                // The five-second bound turns a form that never posts into a failure instead of a
                // hung test; web.Stop in finally ends the blocked AcceptTcpClient.
                Assert.True(posted.Wait(5000), "no request was posted");
                // The amount was typed as "0500" but must arrive as amt=500. The number is
                // reformatted on the way, not passed through as the raw text.
                Assert.Equal("POST http://127.0.0.1/recharge?c=DesaiTours&a=" + CompanyAgent + "&amt=500 HTTP/1.1", posted.Result);

                // Relies on the request saved by the first call still being pending; no second
                // post is awaited here.
                Assert.Contains(RequestRecharge("100"), m => m.Contains("You have recharge request pending."));
            }
            finally { web.Stop(); WebRequest.DefaultWebProxy = savedProxy; AppShared.Agent_Name = savedName; }
        }

        /// <summary>Fills the change-password form (F12) and presses Save; returns its DialogResult.</summary>
        private static DialogResult ChangePassword(string oldPassword, string newPassword)
        {
            // Stays None if the form never sets a result, and None also satisfies the NotEqual-OK
            // check for a refused change.
            DialogResult result = DialogResult.None;
            Ui.RunStaClosingMessages(() =>
            {
                using (ITSChangePassword form = new ITSChangePassword())
                {
                    form.Show();
                    Field<TextBox>(form, "txtOldPassword").Text = oldPassword;
                    // New and confirm get the same value, so a refusal can come only from the old
                    // password, not from a mismatch.
                    Field<TextBox>(form, "txtNewPassword").Text = Field<TextBox>(form, "txtConfirmPassword").Text = newPassword;
                    Field<Button>(form, "btnSave").PerformClick();
                    // Read inside the using block, before the form is disposed.
                    result = form.DialogResult;
                }
            });
            return result;
        }

        [Fact]
        public void PasswordChange_RefusesAWrongOldPasswordAndIsTakenByTheNextLogin()
        {
            AppShared.CurrentUserName = "agent1";
            // Counts the rows the gateway returns: 1 means the password is accepted and 0 means it
            // is refused.
            Func<string, int> login = password => ITSBGW.VerifyAgentLogin(Company, AgentBranch, "agent1", password).Rows.Count;
            try
            {
                Assert.NotEqual(DialogResult.OK, ChangePassword("wrong", "newPass77"));
                Assert.Equal(0, login("newPass77"));

                Assert.Equal(DialogResult.OK, ChangePassword("pass123", "newPass77"));
                Assert.Equal(1, login("newPass77"));
                Assert.Equal(0, login("pass123"));
                // The same user name exists under company 2 and branch 22 with its own password,
                // and that login must still work.
                Assert.Equal(1, ITSBGW.VerifyAgentLogin(2, 22, "agent1", "pass456").Rows.Count);   // the other company's login is untouched
            }
            finally { ITSBGW.ChangePassword(Company, Agent, CompanyAgent, "pass123"); }
        }

        [Fact]
        public void BalanceForm_ShowsTheBalanceAndCollectionTheBookingsLeave()
        {
            Func<decimal[]> shown = () =>
            {
                // as btn_CheckBalance_Click (DorveLin.Buttons.cs) fetches and names the two tables
                bool enough;
                // The threshold is 0 and the out flag is not checked; only the balance table is
                // used.
                System.Data.DataTable balance = ITSBGW.CheckAgentBalance(AppShared.Company_Id, AppShared.Agent_ID, 0, out enough);
                System.Data.DataTable collection = ITSBGW.FetchCollectionByUser(AppShared.Agent_ID, AppShared.Branch_Id, AppShared.Branch_User_Id, AppShared.AgentBranchID, AppShared.AgentBranchUserID);
                balance.TableName = "PROC_ITSAPP_CalcBranchOSBalance";
                collection.TableName = "PROC_ITSAPP_FetchCollectionByUer";
                System.Data.DataSet data = new System.Data.DataSet();
                data.Tables.Add(balance);
                data.Tables.Add(collection);
                decimal[] values = null;
                Ui.RunSta(() =>
                {
                    using (ITSAgentBALInfo form = new ITSAgentBALInfo(data))
                    {
                        form.Show();
                        DataGridView balanceGrid = Field<DataGridView>(form, "dgvBalance"), collectionGrid = Field<DataGridView>(form, "dgvCollection");
                        // Only the first row of each grid is read: the Balance cell of the balance
                        // grid and the TotalTickets cell of the collection grid.
                        values = new[] { Convert.ToDecimal(balanceGrid.Rows[0].Cells["Balance"].Value), Convert.ToDecimal(collectionGrid.Rows[0].Cells["TotalTickets"].Value) };
                    }
                });
                return values;
            };
            decimal[] before = shown();
            Book(DateTime.Today.AddDays(49), "5");
            decimal[] after = shown();
            // One booking must lower the balance by exactly one seat fare. For example, a balance
            // of 10000 and a SeatFare of 450 must show 9550 afterwards, while TotalTickets rises
            // by one.
            Assert.Equal(before[0] - (decimal)SeatFare, after[0]);
            Assert.Equal(before[1] + 1, after[1]);
        }

        [Fact]
        public void Feedback_IsStored()
        {
            // as ITSFeedBack.cs:73 sends it (the branch-user parameter gets the branch city)
            Assert.True(ITSBGW.InsertFeedBack(Company, Branch, AgentCity, "agent1", "Seat 4 reading light does not work", 7972, Agent, AgentBranch, AgentBranchUser));
            // Single requires exactly one feedback row for this agent whose Subject is "agent1",
            // the value the call passed in that position.
            System.Data.DataRow stored = Stored("Feedback", "AM_AgentID", Agent).Single(r => AppShared.SafeString(r["Subject"]) == "agent1");
            Assert.Equal("Seat 4 reading light does not work", stored["Details"]);
            Assert.Equal(Company, AppShared.ConvertToInt32(stored["CM_CompanyID"]));
        }

        [Fact]
        public void Settings_ApplyForTheSessionAndTheColoursAreReadBackFromTheirFile()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory + AppShared.ITSObjectFolder;
            int theme = AppShared.Theme_Id, print = AppShared.PrintReportID;
            bool currentDate = AppShared.IsSetCurrentDate;
            // None of these four colours equals a booking colour handed to the constructor, so the
            // reopened form can get them only from the saved file.
            Color[] chosen = { Color.FromArgb(0x12, 0x34, 0x56), Color.FromArgb(0xAB, 0x00, 0x10), Color.FromArgb(0x00, 0x80, 0x40), Color.FromArgb(0xFF, 0xEE, 0x01) };
            string[] labels = { "lblConfirm", "lblAgentConfirm", "lblAgentPhone", "lblAgentCompanyCard" };
            Color[] reopened = null;
            Color themedLabel = Color.Empty;
            try
            {
                // A known starting state: theme 1, date flag off, print mode 0.
                AppShared.Theme_Id = 1; AppShared.IsSetCurrentDate = false; AppShared.PrintReportID = 0;
                var messages = Ui.RunStaClosingMessages(() =>
                {
                    Color[] bookingColours = { Color.Red, Color.Blue, Color.Yellow, Color.Green };
                    using (ITSChangeSetting form = new ITSChangeSetting(bookingColours))
                    {
                        form.Show();
                        // Index choices map to stored values. Theme index 1 becomes Theme_Id 2,
                        // date index 1 turns IsSetCurrentDate on, and print index 2 becomes
                        // PrintReportID 2, as the assertions below expect.
                        Field<ComboBox>(form, "cboTheme").SelectedIndex = 1;
                        Field<ComboBox>(form, "cboDate").SelectedIndex = 1;
                        Field<ComboBox>(form, "cboPrint").SelectedIndex = 2;
                        for (int i = 0; i < 4; i++) Field<Label>(form, labels[i]).ForeColor = chosen[i];   // as the colour picker sets them
                        Field<Button>(form, "btnSave").PerformClick();
                    }
                    using (ITSChangeSetting form = new ITSChangeSetting(bookingColours))   // reads the colours back from BookingSelectColor.dat
                    {
                        // The colours are read before Show, because showing the form applies the
                        // theme's text colour to its labels and would hide what was loaded.
                        reopened = labels.Select(l => Field<Label>(form, l).ForeColor).ToArray();
                        form.Show();   // its labels take the saved theme's text colour
                        themedLabel = Field<Label>(form, "lblChange").ForeColor;
                    }
                });
                // Any message containing the saved text is reduced to that text, so exactly one
                // message is allowed and any extra wording around it is ignored.
                Assert.Equal(new[] { "Setting has been saved!" }, messages.Select(m => m.Contains("Setting has been saved!") ? "Setting has been saved!" : m));
                Assert.Equal(new[] { 2, 1, 2 }, new[] { AppShared.Theme_Id, AppShared.IsSetCurrentDate ? 1 : 0, AppShared.PrintReportID });
                string[] general = File.ReadAllLines(folder + "GeneralSetting.dat");   // theme, date flag (hidden-value bound), print mode
                Assert.Equal(new[] { "2", "2" }, new[] { general[0], general[2] });
                // ToArgb is compared rather than Color itself, because Color equality also weighs
                // named-colour state, and that can differ for the same ARGB value.
                Assert.Equal(chosen.Select(c => c.ToArgb()), reopened.Select(c => c.ToArgb()));
                Assert.Equal(Color.White, themedLabel);   // Dark
            }
            finally
            {
                // The statics are restored and both settings files are deleted, so later tests
                // start without this test's saved theme, print mode or colours.
                AppShared.Theme_Id = theme; AppShared.PrintReportID = print; AppShared.IsSetCurrentDate = currentDate;
                File.Delete(folder + "BookingSelectColor.dat");
                File.Delete(folder + "GeneralSetting.dat");
            }
        }
    }
}
