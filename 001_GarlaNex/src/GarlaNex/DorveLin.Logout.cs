/*
 * Code-behind for part of a form that looks up the next and previous route references for a
 * destination, shows the session-logout panel, maps a user to an operator, opens a GST lookup
 * dialog and reads seat-button tooltips. The route lookup reads a shared route-point table held in
 * a field. The seat helpers build on the tooltip reader. The logout handler relies on the
 * panel-fitting helper.
 */
using System;
using System.Data;
using System.Windows.Forms;



using System.Net.Mail;


using TelsaRio.Class;
using TelsaRio.Class.PROP;


using GarlaNex;

namespace GarlaNex
{
    public partial class DorveLin : System.Windows.Forms.Form
    {
        #region Fields
        /// <summary>
        /// Route-point rows with SOURCEID, DESTINATIONID, SEQNO, VIA and ROUTEIDS columns, shared
        /// by the route lookup.
        /// </summary>
        DataTable m_dtAllRoutePoints = new DataTable();
        #endregion

        /// <summary>
        /// Both outputs stay empty unless a forward row and a matching reverse row exist. For id 5
        /// whose first row has DESTINATIONID 9 and SEQNO 2, it needs a row with SOURCEID 9, SEQNO
        /// 2, DESTINATIONID 5 and non-null VIA and ROUTEIDS.
        /// </summary>
        private void GetRouteRefForNextPrv(string strDestinationID, out string strNext, out string strPrev)
        {
            strNext = "";
            strPrev = "";


            // Filtering a copy keeps the shared table's default view unfiltered for other readers.
            DataTable dtFiltered = m_dtAllRoutePoints.Copy();

            dtFiltered.DefaultView.RowFilter = "SOURCEID=" + strDestinationID + "";
            dtFiltered = dtFiltered.DefaultView.ToTable();

            int iSource = 0;
            int iSourceSeq = -1;
            int iNewSouce = 0;

            // Only the first matching forward row is used when several share this source.
            if (dtFiltered.Rows.Count > 0)
            {
                iSource = AppShared.ConvertToInt32(dtFiltered.Rows[0]["DESTINATIONID"].ToString());
                iSourceSeq = AppShared.ConvertToInt32(dtFiltered.Rows[0]["SEQNO"].ToString());

                AppShared.ConvertToInt32(dtFiltered.Rows[0]["VIA"].ToString());
                iNewSouce = AppShared.ConvertToInt32(dtFiltered.Rows[0]["SOURCEID"].ToString());

                dtFiltered = m_dtAllRoutePoints.Copy();

                string rowFilter = "";
                rowFilter += " SOURCEID=" + iSource;
                rowFilter += " AND  SEQNO=" + iSourceSeq;
                rowFilter += " and  DESTINATIONID=" + iNewSouce;
                rowFilter += " AND VIA IS NOT NULL";
                rowFilter += " AND ROUTEIDS IS NOT NULL";
                // This repeats the destination check against the original id, so the reverse row
                // must lead from the first row's DESTINATIONID back to the given id.
                rowFilter += " and DESTINATIONID=" + strDestinationID + "";

                dtFiltered.DefaultView.RowFilter = rowFilter;
                dtFiltered = dtFiltered.DefaultView.ToTable();

                if (dtFiltered.Rows.Count > 0)
                {

                    strNext = dtFiltered.Rows[0]["VIA"].ToString();
                    strPrev = dtFiltered.Rows[0]["ROUTEIDS"].ToString();
                }
            }


        }

        private void DispostFormData(object sender, System.EventArgs e)
        {
        }

        private void toolStripLogout_Click(object sender, System.EventArgs e)
        {
            // The panel is shown only when session logout is switched on, but the rest of the
            // handler runs either way.
            PnlSessionInfo.Visible = (MYGLOBAL.IsToIncludeSessionLogout == true);

            txtSessionTextField.Text = "";
            FitSessionTimeOutContainer(true, false);

            txtSessionTextField.Focus();
            Show();

            // The route label's text, minus its "ROUTE:" marker and surrounding spaces, is placed
            // in the box, so "ROUTE: 12" gives "12".
            txtSessionTextField.Text = labRoute.Text.Replace("ROUTE:", "").Trim();
        }

        /// <summary>
        /// Despite the name, the input is a user id; this returns the first matching OPERATORID, or
        /// -1 when none matches or the lookup throws, which is logged.
        /// </summary>
        private int GetOperatorIDByName(int UserID)
        {
            try
            {
                DataTable dtFiltered = ITSCache.ds_AgentUserRights.Tables[0].Copy();
                dtFiltered.DefaultView.RowFilter = "USERID=" + UserID;

                dtFiltered = dtFiltered.DefaultView.ToTable();
                if (dtFiltered.Rows.Count > 0)
                {
                    return AppShared.ConvertToInt32(dtFiltered.Rows[0]["OPERATORID"]);
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception e)
            {
                AppShared.ErrorLog("DorveLin.cs: GetOperatorIDByName: " + e.ToString());
            }
            return -1;
        }

        private void toolStripLabel2_Click(object sender, System.EventArgs e)
        {
            PROP_GST Obj = new PROP_GST();
            // The dialog gets a new, empty GST object by reference and runs modally.
            frmFetchGSTDetail Fecth_Gst = new frmFetchGSTDetail(ref Obj);
            Fecth_Gst.ShowDialog();
        }

        /// <summary>
        /// The tooltip text loses the "(button text)" part and every comma; for button text "12"
        /// and tooltip "A1 (12), W" the result is "A1  W".
        /// </summary>
        private string RemoveButtonText(Button btnSeat)
        {
            string strInfo = "";
            strInfo = GetButtonInfo(btnSeat).Replace("(" + btnSeat.Text + ")", "");
            strInfo = strInfo.Replace(",", "");
            return strInfo;
        }

        /// <summary>
        /// Fits the session-logout panel to the form: filling it when blnFill, otherwise centred
        /// when blnCenter; it is brought to the front either way.
        /// </summary>
        private void FitSessionTimeOutContainer(bool blnCenter, bool blnFill)
        {
            // Docking is cleared before positioning, because a filled panel would ignore a set
            // location.
            PnlSessionInfo.Dock = blnFill ? DockStyle.Fill : DockStyle.None;
            if (blnCenter && !blnFill)
            {
                // With an 800-pixel-wide client and a 400-pixel panel, the panel's left edge lands
                // at 200.
                PnlSessionInfo.Location = new System.Drawing.Point((ClientSize.Width - PnlSessionInfo.Width) / 2, (ClientSize.Height - PnlSessionInfo.Height) / 2);
            }
            PnlSessionInfo.BringToFront();
        }

        /// <summary>
        /// Details shown for a seat button (its tooltip text).
        /// </summary>
        private string GetButtonInfo(Button btnSeat)
        {
            return AppShared.SafeString(ToolTipMouseHover.GetToolTip(btnSeat));
        }
    }
}
