/*
 * Mouse hover handlers for this form that swap borders and cursors on picture-box buttons and fill
 * one shared ToolTip with contact and zone text. Because ToolTipTitle is a single property of that
 * ToolTip, each handler resets the title before setting its own text, and the last title written
 * applies to every control it serves. The zone handlers copy a lookup table, filter it by the
 * selected city and add the first matching row's collection and sales names to the zone text.
 * Lookup failures are logged, and the tooltip is still set with the plain zone text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Hosting;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Windows.Forms;
using System.Windows.Forms;

namespace GarlaNex
{
    public partial class DorveLin : System.Windows.Forms.Form
    {
        /// <summary>
        /// The cast throws if sender is not a PictureBox, so this handler fits only picture-box
        /// senders.
        /// </summary>
        private void linkPayment_MouseEnter(object sender, EventArgs e)
        {
            ((PictureBox)sender).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }


        private void linkPayment_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void linkCollection_MouseEnter(object sender, EventArgs e)
        {
            // Replace removes every " Sales" in the name, not just the ending one, so "North
            // Sales" gives "North".
            string AgentName = AppShared.Agent_Name.EndsWith(" Sales") ? AppShared.Agent_Name.Replace(" Sales", "") : AppShared.Agent_Name;
            sharedToolTip.ToolTipTitle = AgentName + " Collection Contact Name";
            // The link text minus its label becomes the ID, so "Coll Name: 12345" shows "SAP ID:
            // 12345".
            sharedToolTip.SetToolTip(linkCollection, "SAP ID: " + this.linkCollection.Text.Replace("Coll Name: ", ""));
        }

        private void linkCollection_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            sharedToolTip.ToolTipTitle = "Collection/Sales Zone";
            // The combo's display text is the fallback, and it is shown as it stands if the lookup
            // finds nothing or throws.
            string ZoneName = cc8323e3807397e82a864ff83da945dc5.Text;
            try
            {
                // Filtering a copy leaves the source table's DefaultView unfiltered for other
                // users.
                DataTable dt = ccd15cb533960dc0a3195d880dcad1458.Copy();
                dt.DefaultView.RowFilter = "cityId=" + AppShared.ConvertToInt32(cc8323e3807397e82a864ff83da945dc5.SelectedValue);
                dt = dt.DefaultView.ToTable();

                // Only the first matching row counts, and a table with a single column is skipped
                // so the name columns are never read from it.
                if (dt.Rows.Count > 0)
                {
                    if (dt.Columns.Count > 1)
                    {
                        if (AppShared.SafeString(dt.Rows[0]["CollName"]) != "")
                        {
                            // Each non-empty name adds ": " plus the name, so zone "East",
                            // collection "A" and sales "B" give "East: A: B".
                            ZoneName = ZoneName + ": " + AppShared.SafeString(dt.Rows[0]["CollName"]);
                        }
                        if (AppShared.SafeString(dt.Rows[0]["SalesName"]) != "")
                        {
                            ZoneName = ZoneName + ": " + AppShared.SafeString(dt.Rows[0]["SalesName"]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("Get A6_Contact error: " + ex.ToString());
            }

            // The text is attached to the zone combo, not to the link, so it appears when that
            // combo is hovered.
            sharedToolTip.SetToolTip(this.cc8323e3807397e82a864ff83da945dc5, ZoneName);
        }

        /// <summary>
        /// Same lookup as the collection handler, but it uses the second combo and its own table.
        /// </summary>
        private void linkSales_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            sharedToolTip.ToolTipTitle = "Collection/Sales Zone";
            string ZoneName = cd4668989b35360c5f461236dbe0842ed.Text;
            try
            {
                DataTable dt = c3f79ed632a93167a54d3a29c6eadc1fd.Copy();
                dt.DefaultView.RowFilter = "cityId=" + AppShared.ConvertToInt32(cd4668989b35360c5f461236dbe0842ed.SelectedValue);
                dt = dt.DefaultView.ToTable();

                if (dt.Rows.Count > 0)
                {
                    if (dt.Columns.Count > 1)
                    {
                        if (AppShared.SafeString(dt.Rows[0]["CollName"]) != "")
                        {
                            ZoneName = ZoneName + ": " + AppShared.SafeString(dt.Rows[0]["CollName"]);
                        }
                        if (AppShared.SafeString(dt.Rows[0]["SalesName"]) != "")
                        {
                            ZoneName = ZoneName + ": " + AppShared.SafeString(dt.Rows[0]["SalesName"]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("Get A6_Contact error: " + ex.ToString());
            }

            sharedToolTip.SetToolTip(this.cd4668989b35360c5f461236dbe0842ed, ZoneName);
        }


        #region DorveLin Event Handlers
        private void picbAdd_MouseEnter(object sender, EventArgs e)
        {
            picbAdd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        private void picbAdd_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            // The MouseEventArgs cast makes the compiler pick the overload below, so this is not a
            // recursive call, and a null result is harmless because that overload ignores e.
            picbAdd_MouseLeave(sender, e as MouseEventArgs);
        }

        /// <summary>
        /// The hand cursor set here lasts until the EventArgs leave handler restores the default.
        /// </summary>
        private void picbAdd_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            sharedToolTip.ToolTipTitle = "Add to Bookings!";
            sharedToolTip.SetToolTip(picbAdd, "Click here to Add another Place to Book for your Organised Tour!");
        }

        /// <summary>
        /// This overload only clears the border that MouseEnter set.
        /// </summary>
        private void picbAdd_MouseLeave(object sender, MouseEventArgs e)
        {
            picbAdd.BorderStyle = System.Windows.Forms.BorderStyle.None;
        }

        

        private void picbRemove_MouseEnter(object sender, EventArgs e)
        {
            picbRemove.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        private void picbRemove_MouseLeave(object sender, MouseEventArgs e)
        {
            picbRemove.BorderStyle = System.Windows.Forms.BorderStyle.None;
        }

        private void picbRemove_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            sharedToolTip.ToolTipTitle = "Remove from Bookings!";
            sharedToolTip.SetToolTip(picbRemove, "Click here to Remove the last Place to Book for your Organised Tour!");
        }

        private void picbRemove_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            // Same forwarding as for picbAdd, which clears the border through the MouseEventArgs
            // overload.
            picbRemove_MouseLeave(sender, e as MouseEventArgs);
        }


        /// <summary>
        /// The tooltip is shown only for transaction type R, and it is set on a different control
        /// than the hovered text box.
        /// </summary>
        private void txtFromPlace_MouseHover(object sender, EventArgs e)
        {
            if (currentTransactionType == AppShared.TransactionType.R)
            {
                sharedToolTip.ToolTipTitle = "From Place";
                sharedToolTip.SetToolTip(c6b483dbccd419e754c175ebe8deb00ac, "From place");
            }
        }


        #endregion
    }
}
