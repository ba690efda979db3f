/*
 * Runs the booking form's two links and a small text accumulator. Clicking the cargo login link
 * builds a login address from shared app settings and opens it through the shell: each id and
 * credential is encrypted, then URL-encoded, then substituted into a configured template. Clicking
 * the bus schedule link fetches the current route's schedule and passes its map address to
 * GetLinkColor, which posts to a service and returns a detail table. The handler then packs that
 * detail into the link's Tag, relabels the link and opens an encrypted address built from the Tag.
 * GetLinkColor runs only from that handler and, as a side effect, sets the shared linkColorCode
 * field and the link colour.
 */
using CrystalDecisions.Shared;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Net;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;

namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        #region Fields
        /// <summary>
        /// Collects heading/value pairs appended by AppendCashDetail; it lives as long as the form,
        /// so each call adds to whatever earlier calls left.
        /// </summary>
        StringBuilder cashDetailBuilder = new StringBuilder();
        /// <summary>
        /// Written by GetLinkColor once a response is parsed, either from the returned table or as
        /// an empty string; an empty ColorUrl or an exception before that point leaves the previous
        /// value in place.
        /// </summary>
        string linkColorCode;
        /// <summary>
        /// Replaced on every schedule-link click with GetLinkColor's result, so it holds only the
        /// latest route's detail row.
        /// </summary>
        DataTable dtScheduleLinkColor = new DataTable();
        #endregion

        #region "Control Event"
        
        /// <summary>
        /// Order matters: encryption comes first and URL-encoding second, because cipher text can
        /// contain characters that have special meaning in a query string and would otherwise be
        /// misread when the address is parsed.
        /// </summary>
        private void CargoLogin_Click(object sender, EventArgs e)
        {
            
            // SafeString is applied to the four settings values before encryption; the user name
            // and password go to EncryptString as they are.
            string LoginURL = AppShared.SafeString(AppShared.XK_AgentCargoLoginURL);
            string PCID = AppShared.EncryptString(AppShared.SafeString(AppShared.PCRM_PCRegistrationID), AppShared.SMS_Key);
            string CmpID = AppShared.EncryptString(AppShared.SafeString(AppShared.Company_Id), AppShared.SMS_Key);
            string BranchID = AppShared.EncryptString(AppShared.SafeString(AppShared.Agent_ID), AppShared.SMS_Key);
            string CmpBranch = AppShared.EncryptString(AppShared.SafeString(AppShared.CAM_CompanyAgentID), AppShared.SMS_Key);
            string Username = AppShared.EncryptString(AppShared.CurrentUserName, AppShared.SMS_Key);
            string Password = AppShared.EncryptString(AppShared.CurrentUserPassword, AppShared.SMS_Key);

            // The id values, user name and password are all URL-encoded after encryption.
            PCID = HttpUtility.UrlEncode(PCID);
            CmpID = HttpUtility.UrlEncode(CmpID);
            BranchID = HttpUtility.UrlEncode(BranchID);
            CmpBranch = HttpUtility.UrlEncode(CmpBranch);
            Username = HttpUtility.UrlEncode(Username);
            Password = HttpUtility.UrlEncode(Password);

            // Each Replace swaps every occurrence of one substring of the template for one encoded
            // value; if the template lacks that substring, that value is simply not included and
            // no error is raised.
            LoginURL = LoginURL.Replace(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(78984), PCID);
            LoginURL = LoginURL.Replace(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(78997), CmpID);
            LoginURL = LoginURL.Replace(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(79008), BranchID);
            LoginURL = LoginURL.Replace(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(79019), CmpBranch);
            LoginURL = LoginURL.Replace(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(79032), Username);
            LoginURL = LoginURL.Replace(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(79041), Password);

            // Process.Start with a single string uses shell execution on .NET Framework, so the
            // address is opened by whatever handler is registered for it.
            Process Cargo_Login = Process.Start(LoginURL);
        }
        
        private void CargoLogin_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Hand;

            // The tooltip body is read from AppShared.CargoLabelText on each hover, so a changed
            // setting shows the next time the pointer enters.
            sharedToolTip.ToolTipTitle = A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(79052);
            sharedToolTip.SetToolTip(lnkCargoLogin, AppShared.CargoLabelText);
        }

        private void CargoLogin_MouseLeave(object sender, EventArgs e)
        {
            // Only the cursor is restored here; unlike BusScheduleLink_MouseLeave, the tooltip
            // text is left set.
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        #endregion "Control Event"
        
        #region "Local Function"

        /// <summary>
        /// Returns the table the service sends back for ColorUrl, or an empty table when ColorUrl
        /// is empty or the table-count check fails. If a step throws after the table is copied,
        /// that copied table is still returned, because exceptions are logged and not rethrown.
        /// </summary>
        private DataTable GetLinkColor(string ColorUrl, int CmpID, string Journey_Date)
        {
            DataTable DT_LinkColor = new DataTable();

            try
            {
                if (ColorUrl != "")
                {
                    // The URL is encrypted, then seven Replace calls rewrite parts of the cipher
                    // text. BusScheduleLink_LinkClicked applies the same seven pairs to its own
                    // address, so a change to one list should be mirrored in the other to keep
                    // both encodings alike.
                    string ColorUrl_Encrypted = AppShared.EncryptString(ColorUrl, A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(6135));
                    ColorUrl_Encrypted = ColorUrl_Encrypted.Replace(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5468), A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5471));
                    ColorUrl_Encrypted = ColorUrl_Encrypted.Replace(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5452), A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5478));
                    ColorUrl_Encrypted = ColorUrl_Encrypted.Replace(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5485), A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5488));
                    ColorUrl_Encrypted = ColorUrl_Encrypted.Replace(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5495), A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5498));
                    ColorUrl_Encrypted = ColorUrl_Encrypted.Replace(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5465), A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5505));
                    ColorUrl_Encrypted = ColorUrl_Encrypted.Replace(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5512), A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5515));
                    ColorUrl_Encrypted = ColorUrl_Encrypted.Replace(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5522), A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5525));

                    // Company id and journey date are appended after the rewrites, so they stay in
                    // plain text and are never touched by the substitutions above.
                    ColorUrl_Encrypted = ColorUrl_Encrypted + A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(79073) + CmpID;
                    ColorUrl_Encrypted = ColorUrl_Encrypted + A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(79086) + Journey_Date;

                    // The last parameter is one of two suffixes, chosen by whether
                    // AppShared.OnDatabase cast to int equals a fixed value.
                    ColorUrl_Encrypted = ColorUrl_Encrypted + A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5532) + ((int)AppShared.OnDatabase == A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(47736) ? A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5548) : A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5545));

                    // The request goes to DomainName_SMS, while the address opened on click is
                    // built on DomainName.
                    ColorUrl_Encrypted = AppShared.DomainName_SMS + A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(79095) + ColorUrl_Encrypted;

                    WebClient wsclient = new WebClient();

                    wsclient.Headers.Add(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(79164), A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(3496));
                    // UploadString posts an empty body and blocks the UI thread until the server
                    // answers; a network or HTTP failure throws and lands in the catch below.
                    string test = wsclient.UploadString(ColorUrl_Encrypted, A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5125), "");

                    StringReader sr = new StringReader(test);
                    DataSet ds = new DataSet();

                    // DTDs are ignored and no resolver is set, so references in the response are
                    // not fetched; the DataSet infers its tables from the XML structure.
                    ds.ReadXml(XmlReader.Create(sr, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }));

                    // Copy detaches the chosen table from the DataSet, so the result can be
                    // returned and stored independently of ds.
                    DT_LinkColor = ds.Tables.Count > A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(47740) ? ds.Tables[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(47744)].Copy() : new DataTable();

                    // Both fallbacks set linkColorCode to empty, and the colour is changed only
                    // for a non-empty value; otherwise LinkColor keeps whatever it had from an
                    // earlier click.
                    if (DT_LinkColor.Rows.Count > A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(47748))
                    {
                        if (DT_LinkColor.Columns.Contains(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(79185)) == true)
                        {
                            linkColorCode = DT_LinkColor.Rows[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(47752)][A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(79185)].ToString();
                        }
                        else
                        {
                            linkColorCode = "";
                        }
                    }
                    else
                    {
                        linkColorCode = "";
                    }
                    if (linkColorCode != "")
                    {
                        // A prefix string is put in front of the stored code before
                        // AppShared.Hexa_ColorCode converts it, so linkColorCode itself holds the
                        // code without that prefix.
                        BusScheduleLink.LinkColor = AppShared.Hexa_ColorCode(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5495) + linkColorCode);
                    }
                }
            }
            catch (Exception ex)
            {
                // The log holds the plain ColorUrl, not the encrypted request address, alongside
                // the full exception text.
                AppShared.ErrorLog(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(79208) + ColorUrl + A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(79245) + ex.ToString());
            }
            return DT_LinkColor;
        }

        /// <summary>
        /// Steps run in this order: fetch schedule rows for the current route, take the map address
        /// into CurBookingVars.BusMapUrl, call GetLinkColor, rebuild Tag and the link text from the
        /// returned row, then encrypt Tag and open the result. Any exception along the way, such as
        /// indexing a row that does not exist, ends in a message box and nothing is opened.
        /// </summary>
        private void BusScheduleLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                DataTable dtBusScheduleSpan =new DataTable();
                PROP_CurBookingVars CurBookingVars = GetCurrentRouteDetails();

                int CmpID = CurBookingVars.CM_CompanyID; int RouteID = CurBookingVars.RM_RouteID;
                int RouteTimeID = CurBookingVars.RT_RouteTimeID; int CityID = CurBookingVars.RTM_FromCityID;

                // The journey date is formatted twice with two different format strings: this one
                // for FetchBusSchedule, the other for GetLinkColor further down.
                string Journey_Date = CurBookingVars.JM_JourneyStartDate.ToString(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(27479));

                dtBusScheduleSpan = ITSBGW.FetchBusSchedule(CmpID, RouteID, RouteTimeID, CityID, Journey_Date, CurBookingVars.RTM_ISSameDay);

                // If the schedule table has too few rows for this index, the handler throws here
                // and stops before any web request.
                CurBookingVars.BusMapUrl = AppShared.SafeString(dtBusScheduleSpan.Rows[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(47756)][A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(52098)]);

                dtScheduleLinkColor = GetLinkColor(CurBookingVars.BusMapUrl, CurBookingVars.CM_CompanyID, CurBookingVars.JM_JourneyStartDate.ToString(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5362)));

                // The new link text is rebuilt from this one piece of the old text plus fresh
                // detail, rather than added to the old text. If the split yields fewer pieces than
                // the index, this throws.
                string BusStartTime = AppShared.SafeString(BusScheduleLink.Text.Split((char)A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(47768))[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(47772)]);
                // Tag is cleared first, so when the colour table has no rows the address is built
                // from an empty string rather than from a previous click's details.
                BusScheduleLink.Tag = "";

                if (dtScheduleLinkColor.Rows.Count > A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(47776))
                {
                    DataRow dr = dtScheduleLinkColor.Rows[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(47780)];

                    // Fields are joined with one shared separator and read by position. Eleven row
                    // fields plus four trailing values give 15 fields and 14 separators, so
                    // inserting or reordering a field shifts every later position.
                    BusScheduleLink.Tag = AppShared.SafeString(dr[A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(52132)]) + A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(24898)
                   + AppShared.SafeString(dr[A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(52145)]) + A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(24898)
                   + AppShared.SafeString(dr[A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(52164)]) + A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(24898);

                    BusScheduleLink.Tag = BusScheduleLink.Tag
                   + AppShared.SafeString(dr[A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(52187)]) + A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(24898)
                   + AppShared.SafeString(dr[A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(52212)]) + A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(24898)
                   + AppShared.SafeString(dr[A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(52221)]) + A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(24898);

                    BusScheduleLink.Tag = BusScheduleLink.Tag
                   + AppShared.SafeString(dr[A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(52238)]) + A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(24898)
                   + AppShared.SafeString(dr[A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(52257)]) + A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(24898)
                   + AppShared.SafeString(dr[A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(52268)]) + A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(24898);

                    BusScheduleLink.Tag = BusScheduleLink.Tag
                   + AppShared.SafeString(dr[A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(52285)]) + A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(24898)
                   + AppShared.SafeString(dr[A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(52117)]) + A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(24898);

                    // One field comes from the schedule table and the last three from AppShared
                    // session values; Branch_User_Id is the only field with no separator after it.
                    BusScheduleLink.Tag = BusScheduleLink.Tag
                   + AppShared.SafeString(dtBusScheduleSpan.Rows[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(47912)][A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(79302)]) + A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(24898)
                   + AppShared.Company_Id + A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(24898)
                   + AppShared.Branch_Id + A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(24898) + AppShared.Branch_User_Id;

                    // The column that closes the row fields in Tag is also shown after the start
                    // time in the link text.
                    BusScheduleLink.Text = BusStartTime + A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(52321) + AppShared.SafeString(dr[A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(52117)]);

                }
                
                WebClient wsclient = new WebClient();

                wsclient.Headers.Add(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(79164), A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(3496));

                // Tag is encrypted with SMS_Key, while GetLinkColor uses a different key argument,
                // and then the same seven rewrites follow. An empty Tag still produces an address
                // that gets opened.
                string Url = AppShared.EncryptString(AppShared.SafeString(BusScheduleLink.Tag), AppShared.SMS_Key);

                Url = Url.Replace(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5468), A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5471));
                Url = Url.Replace(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5452), A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5478));
                Url = Url.Replace(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5485), A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5488));
                Url = Url.Replace(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5495), A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5498));
                Url = Url.Replace(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5465), A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5505));
                Url = Url.Replace(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5512), A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5515));
                Url = Url.Replace(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5522), A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(5525));

                Url = AppShared.DomainName + A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(79333) + Url;

                // With UseShellExecute true, the address in FileName is handed to its registered
                // handler; with false, Start would try to run it as an executable file.
                Process Cargo_URL = new Process { StartInfo = { UseShellExecute = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(47940) != 0, FileName = Url } };
                Cargo_URL.Start();

            }
            catch (Exception ex)
            {
                // Only the message is shown; unlike GetLinkColor, nothing is written to the error
                // log.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
       
        private void BusScheduleLink_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Hand;

            sharedToolTip.ToolTipTitle = A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(79372);
            // The tooltip body is the link's current text, so after a click it shows the start
            // time with the fetched detail.
            sharedToolTip.SetToolTip(BusScheduleLink, BusScheduleLink.Text);
        }

        private void BusScheduleLink_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
            // Clearing the tooltip keeps stale text from showing if the link text changes before
            // the next hover.
            sharedToolTip.SetToolTip(BusScheduleLink, "");
        }
        
        #endregion "Local Function"
        
        #region "Color Arrange"
        
        private void BusScheduleLink_MouseHover(object sender, EventArgs e)
        {
            // The hand cursor set on entry is replaced by the default once the pointer rests over
            // the link.
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void BusScheduleLink_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The legend panel's visibility is set from a comparison with a constant, not flipped,
            // so repeated clicks give the same result.
            pnlColorLegend.Visible = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(47944) != 0;
        }

        /// <summary>
        /// Appends heading, a fixed separator and value to cashDetailBuilder. When the builder's
        /// length is already above a threshold, it first adds the same separator that joins the Tag
        /// fields, giving heading1·value1 | heading2·value2 in that shape.
        /// </summary>
        private void AppendCashDetail(string strHeading, string strValue)
        {
            try
            {
                if (cashDetailBuilder.Length > A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(47948)) 
                {
                    cashDetailBuilder.Append(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(24898));
                }

                StringBuilder sbCashDetails;

                // StringBuilder.Append returns the same builder instance, so sbCashDetails is just
                // another reference to cashDetailBuilder.
                sbCashDetails = cashDetailBuilder.Append(strHeading + A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(3578) + strValue);
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so a caller cannot tell whether the pair was
                // added.
                AppShared.ErrorLog(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(79395) + ex.ToString());
            }
        }

        #endregion "Color Arrange"
    }
}
