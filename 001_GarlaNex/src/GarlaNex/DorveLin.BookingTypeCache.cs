/*
 * Releases the dataset fields held on ITSCache and picks the form's starting selection in a combo
 * control, logging or swallowing any failure instead of letting it escape.
 */
using System;

using System.Windows.Forms;

using System.Data.SqlClient;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

namespace GarlaNex {
	public partial class DorveLin : Form {
		/// <summary>
		/// Each field is disposed first and then nulled; if one is already null, the exception is
		/// swallowed and every later step, including the nulling, is skipped.
		/// </summary>
		private void FreeBookingTypeResources() {
			try {
				ITSCache.ds_BookingType.Dispose();
				ITSCache.ds_BusArrangement.Dispose();
				ITSCache.ds_CompanyMarquee.Dispose();
				ITSCache.ds_ITSMarquee.Dispose();
				ITSCache.ds_RTPickUpDrop.Dispose();
				ITSCache.ds_CompanyMarquee.Dispose();
				ITSCache.ds_ITSMarquee.Dispose();

				ITSCache.ds_BookingType = null;
				ITSCache.ds_BusArrangement = null;
				ITSCache.ds_CompanyMarquee = null;
				ITSCache.ds_ITSMarquee = null;
				ITSCache.ds_RTPickUpDrop = null;
				ITSCache.ds_CompanyMarquee = null;
				ITSCache.ds_ITSMarquee = null;
			} catch {
			}
		}

		private void InitBookingTypeSelection() {
			try {
				// With fewer than three items this throws ArgumentOutOfRangeException, which is
				// logged here, leaving the selection unchanged.
				this.cc8323e3807397e82a864ff83da945dc5.SelectedIndex = 2;
			} catch (System.Exception exception) {
				AppShared.ErrorLog("Error: Booking_Load() - " + exception.ToString());
			}
		}
	}
}
