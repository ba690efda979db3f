/*
 * Rewrites a shared list of booking entries so that every entry whose time matches a given
 * appointment time gets a new customer name, and releases the form's components when it is
 * disposed. The list is kept in one StringBuilder field and rebuilt in full on each call.
 */
using System;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Net.Mail;
using System.Text;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Windows.Forms;

namespace GarlaNex
{
    public partial class DorveLin : System.Windows.Forms.Form
    {
        #region Fields
        /// <summary>
        /// Holds comma-separated "time|name" pairs; an empty or null value makes the update method
        /// return without change.
        /// </summary>
        StringBuilder mstrLastestBooking1 = new StringBuilder();
        #endregion

        private void moAppointmentTimer_Tick(string strAppointmentTime, string strCustomerName)
        {
            try
            {
                if (mstrLastestBooking1 == null || mstrLastestBooking1.Length == 0)
                    return;

                string strBooking = mstrLastestBooking1.ToString();
                string[] aryBookings = strBooking.Split(new char[] { ',' });
                StringBuilder builder = new StringBuilder();
                foreach (string strEntry in aryBookings)
                {
                    if (!string.IsNullOrEmpty(strEntry) && strEntry.Trim().Length > 0)
                    {
                        // For example, with "09:00|Ann,10:00|Bob", time "10:00" and name "Cy", the
                        // result is "09:00|Ann,10:00|Cy".
                        string[] entry = strEntry.Split(new char[] { '|' });
                        // Entries without exactly one '|' are dropped from the rebuilt list.
                        if (entry.Length == 2)
                        {
                            var time = entry[0];
                            var name = entry[1];

                            // Every entry with a matching time is renamed, including duplicates.
                            if (time == strAppointmentTime)
                            {
                                name = strCustomerName;
                            }

                            if (builder.Length > 0)
                                builder.Append(",");

                            builder.Append(time + "|" + name);
                        }
                    }
                }
                // Clearing and refilling keeps the same StringBuilder instance in the field.
                mstrLastestBooking1.Length = 0;
                mstrLastestBooking1.Append(builder.ToString());
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog("moAppointmentTimer_Tick: " + ex.ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
