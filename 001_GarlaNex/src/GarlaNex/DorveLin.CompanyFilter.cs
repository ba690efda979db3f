/*
 * Refreshes the booking screen's data. One method replaces the main table with an unfiltered copy
 * of a given table. The other reloads booking data for the selected route time, gives each company
 * row its booking figure and colour, sorts the company list by that figure and then starts or
 * cancels background workers. Company rows are matched to booking rows by the text of their
 * "Company ID" column.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Web;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace GarlaNex
{
    public partial class DorveLin : System.Windows.Forms.Form
    {
        /// <summary>
        /// Filter Data Only Display For Selected Company
        /// </summary>
        private void FilterOnlyCurrentCompanyData(DataTable pDTable)
        {
            try
            {
                _dtMainDataTable.Rows.Clear();

                // Working on a copy means clearing the view filter below leaves the caller's table
                // untouched.
                DataTable dtBkg = pDTable.Copy();

                if (dtBkg.Columns.Count > IntDef.c_Zero)
                {
                    dtBkg.DefaultView.RowFilter = string.Empty;
                }

                // ToTable turns the view's rows into a new table, and a further copy then replaces
                // _dtMainDataTable. If anything fails, the error is only logged and the main table
                // stays cleared.
                dtBkg = dtBkg.DefaultView.ToTable();
                _dtMainDataTable = dtBkg.Copy();
            }
            catch (Exception ev)
            {
                AppShared.ErrorLog("BMain.FilterOnlyCurrentCompanyData --> " + ev.ToString());
            }
        }

        /// <summary>
        /// Applies Proper Color Code
        /// </summary>
        protected void ApplyColorCode()
        {
            try
            {
                _RouteTimeID = AppShared.ConvertToInt32(cmb_RouteTimeCount.SelectedValue);

                PROP_CurBookingVars ls = GetSelectedRouteDetails();                

                // The result is kept in _dtBookingDTable, which both the overload called next and
                // the matching loop below read.
                _dtBookingDTable = ITSBGW.FetchBookingData(ls.CM_CompanyID, ls.RTM_FromCityID, ls.RTM_ToCityID, ls.JM_JourneyStartDate.ToString(AppShared.DATE_FORMAT_BY_CODE), ls.JM_JourneyStartTime, ls.RM_RouteID, ls.RT_RouteTimeID, ls.MainArragementID, AppShared.propBkgDisplaySameDayDepature, ls.RTM_ISSameDay, ls.JM_BookedBy_CM_CompanyID);

                ApplyColorCode(_dtBookingDTable);

                try
                {
                    // Every company row is reset first, so companies with no matching booking row
                    // end at zero and White.
                    if (_dtCompanyWiseDataTable.Rows.Count > IntDef.c_Zero)
                    {
                        for (int I = IntDef.c_Zero; I < _dtCompanyWiseDataTable.Rows.Count; I++)
                        {
                            _dtCompanyWiseDataTable.Rows[I]["Bkg. Data"] = IntDef.c_Zero;
                            _dtCompanyWiseDataTable.Rows[I]["Comp. Color"] = "White";
                        }
                    }

                    for (int I = IntDef.c_Zero; I < _dtBookingDTable.Rows.Count; I++)
                    {
                        for (int J = IntDef.c_Zero; J < _dtCompanyWiseDataTable.Rows.Count; J++)
                        {
                            // The first company row with the same ID wins, and the break ends the
                            // inner search. A company with several booking rows takes the Bkg.
                            // Data of the last one, but its colour stays Booked once any of them
                            // is Booked, e.g. a Booked row followed by an unbooked one still
                            // leaves Booked.
                            if (AppShared.SafeString(_dtBookingDTable.Rows[I]["Company ID"]) == AppShared.SafeString(_dtCompanyWiseDataTable.Rows[J]["Company ID"]))
                            {
                                if (AppShared.SafeString(_dtBookingDTable.Rows[I]["VIEW_BACKCOLOR"]) == BOOK.STATUS_BOOKED)
                                {
                                    _dtCompanyWiseDataTable.Rows[J]["Comp. Color"] = BOOK.STATUS_BOOKED;
                                }
                                _dtCompanyWiseDataTable.Rows[J]["Bkg. Data"] = _dtBookingDTable.Rows[I]["Bkg. Data"];
                                break;
                            }
                        }
                    }
                    // Sorting the view alone does not reorder Rows, so ToTable makes the sorted
                    // order the table's own, e.g. figures 5, 0, 5 become 5, 5, 0, with ties
                    // ordered by Full Name.
                    _dtCompanyWiseDataTable.DefaultView.Sort = "[Bkg. Data] DESC,[Full Name]";
                    _dtCompanyWiseDataTable = _dtCompanyWiseDataTable.DefaultView.ToTable();
                }
                catch { }

                try
                {
                    // When worker 1 is running it is asked to cancel and worker 2 is used instead:
                    // started if idle, or cancelled if it is also busy. Otherwise worker 1 starts.
                    if (backgroundWorker1.IsBusy)
                    {
                        backgroundWorker1.CancelAsync();
                        if (backgroundWorker2.IsBusy)
                        {
                            backgroundWorker2.CancelAsync();
                        }
                        else
                        {
                            backgroundWorker2.RunWorkerAsync();
                        }
                       
                    }
                    else
                    {
                        backgroundWorker1.RunWorkerAsync();
                    }
                }
                catch { }
            }
            catch (Exception ev)
            {
                AppShared.ErrorLog(@"BMain.Apply Color Code --> " + ev.ToString());
            }
        }

    }

    /// <summary>
    /// Integer zero used as the start index and empty-count bound in the loops above.
    /// </summary>
    public static class IntDef
    {
        public const int c_Zero = 0;
    }

    /// <summary>
    /// Booking status colour of the company list.
    /// </summary>
    public static class BOOK
    {
        /// <summary>
        /// The text compared with each booking row's VIEW_BACKCOLOR and written as the company's
        /// colour on a match.
        /// </summary>
        public const string STATUS_BOOKED = "Booked";
    }
}
