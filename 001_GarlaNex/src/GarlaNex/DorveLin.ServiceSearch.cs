/*
 * Finds bookable services and departures for the form's route search, reading in-memory tables
 * that are already loaded. g_GetTicketAvailability filters the shared route table
 * dsRoutePickupDrop to rows for an origin and a destination (or an SMS city), builds them into a
 * new table through CopyFrom_dtToDt2, and returns the first service id. The
 * inTicketAvailabilityCheck flag, set while that search runs, tells CopyFrom_dtToDt2 to fill two
 * extra bus columns. p_ServieTimeIds turns the unsold departures with free seats on the picked
 * date into a SELECT statement over dbo.ServiceTime.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net.Mail;
using System.Web;
using CrystalDecisions.CrystalReports.Engine;
using System.ServiceModel;
using System.Web.Services;
using CrystalDecisions.Shared;
using System.Xml.Serialization;
namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        #region Fields
        /// <summary>
        /// Set to true by g_GetTicketAvailability and cleared at the end of its try block;
        /// CopyFrom_dtToDt2 reads it to decide whether to fill the icon and bus-name columns.
        /// </summary>
        bool inTicketAvailabilityCheck;
        #endregion

        /// <summary>
        /// Returns an empty string when no row matches, so callers must check for that before they
        /// run the query.
        /// </summary>
        private string p_ServieTimeIds(int p_ServieId, DataTable dtm)
        {
            string p_date = dtp_date.Value.ToString("yyyy-MM-dd");

            // Filtering works on a copy, so the row filter does not change the default view of the
            // caller's table dtm.
            DataTable dtservicetime = dtm.Copy();
            // An empty table skips the filter; the loop below then adds nothing and the result is
            // empty.
            if (dtservicetime.Rows.Count > 0)
            {
                DataView dv = dtservicetime.DefaultView;
                // The date comes from the date picker as yyyy-MM-dd, so only departures on the
                // picked day that are not sold out and have a free seat pass.
                dv.RowFilter = "Date='" + p_date + "' " + "and Sold=0" + " " + "and available_seat>0" + " " + "and ServiceID=" + p_ServieId;
                dtservicetime = dtservicetime.DefaultView.ToTable();
            }
            string servicetimeid = "";
            for (int i = 0; i < dtservicetime.Rows.Count; i++)
            {
                string service_id = AppShared.SafeString(dtservicetime.Rows[i]["ServiceTimeID"]);
                // Builds a comma list of ids. For example, ids 5 and 9 give "5,9," and the
                // trailing comma is then trimmed to "5,9".
                servicetimeid = servicetimeid + service_id + ",";
            }
            if (servicetimeid.Length > 0)
            {
                if (servicetimeid.EndsWith(","))
                {
                    servicetimeid = servicetimeid.Remove(servicetimeid.Length - 1);
                }
            }
            string Returnservicetimeid = "";
            if (servicetimeid != "")
            {
                // Repeats the Sold and seat conditions, so the database also checks them, and puts
                // the id list into an IN clause such as IN(5,9).
                Returnservicetimeid = "SELECT ServiceTimeID, Type, departure_time, arrival_time, ClassID, ServiceID, Date, available_seat " + "FROM dbo.ServiceTime" + " " + "WHERE (ServiceTimeId IN(" + servicetimeid + ")) AND (Sold = 0) AND (available_seat > 0) and ServiceID=" + p_ServieId + " " + "and ServiceID=" + p_ServieId;
            }

            return Returnservicetimeid;
        }

        /// <summary>
        /// Returns the ServiceID of the first matching route row, or 0 when the dataset has no
        /// tables, nothing matches, or an exception is logged.
        /// </summary>
        private int g_GetTicketAvailability(int origin_id, int destination_id, int g_stoptype, string SMS_city)
        {
            int iret = 0;
            DataTable dt1, dt2;
            DataTable dttemp;
            int _Service;
            bool _chk;
            int _service_id, _FromID, _ToID;

            try
            {
                inTicketAvailabilityCheck = true;
                dt1 = new DataTable();
                // dt1 gets a ServiceId column here but is not read again in this method.
                DataColumn c1 = dt1.Columns.Add(CommonString.g_columnNameServiceId, typeof(System.Int32));

                if (dsRoutePickupDrop.Tables.Count == 0)
                {
                    return 0;
                }
                dt2 = new DataTable();
                // Clone copies only the schema, so dt2 starts empty and gets the same columns as
                // the source table that CopyFrom_dtToDt2 writes to.
                dt2 = dsRoutePickupDrop.Tables[0].Clone();

                // Single quotes in the city are doubled so that the value stays one string literal
                // in the RowFilter expression, and a null city becomes an empty string.
                string SC = " FromID=" + origin_id + " " + "and (ToID=" + destination_id + " " + "or SMS_SC='" + (SMS_city ?? "").Replace("'", "''") + "')";

                // The filter is set on the shared table's default view and stays on it after this
                // method returns.
                dsRoutePickupDrop.Tables[0].DefaultView.RowFilter = (SC);
                dttemp = dsRoutePickupDrop.Tables[0].DefaultView.ToTable();

                for (int i = 0; i < dttemp.Rows.Count; i++)
                {
                    _Service = 0;
                    _Service = AppShared.ConvertToInt32(dttemp.Rows[i][CommonString.g_columnNameServiceId].ToString());
                    _chk = false;
                    for (int j = 0; j < dt2.Rows.Count; j++)
                    {
                        _service_id = AppShared.ConvertToInt32(dt2.Rows[j][CommonString.g_columnNameServiceId].ToString());
                        _FromID = AppShared.ConvertToInt32(dt2.Rows[j][CommonString.g_columnNameFromId].ToString());
                        _ToID = AppShared.ConvertToInt32(dt2.Rows[j][CommonString.g_columnNameToId].ToString());
                        // A filtered row is skipped when dt2 already has a row whose ServiceId,
                        // FromID and ToID equal origin_id, destination_id and that row's service
                        // id.
                        if (_service_id == origin_id && _FromID == destination_id && _ToID == _Service)
                        {
                            _chk = true;
                            break;
                        }
                    }
                    if (!_chk)
                    {
                        CopyFrom_dtToDt2(dt2, dttemp, i);
                    }
                }

                if (dt2.Rows.Count > 0)
                {
                    // Only the first collected row decides the result. The other rows are kept in
                    // dt2, which is local to this method.
                    iret = AppShared.ConvertToInt32(dt2.Rows[0][CommonString.g_columnNameServiceId]);
                }

                inTicketAvailabilityCheck = false;
            }
            catch (Exception exp)
            {
                // The log entry records the source row count and all the inputs so that the
                // failing search can be repeated.
                AppShared.ErrorLog("Error g_GetTicketAvailability = " + dsRoutePickupDrop.Tables[0].Rows.Count.ToString() + ", " + origin_id + ", " + destination_id + ", " + g_stoptype + ", " + SMS_city + ", " + exp.ToString());
            }

            return iret;
        }

        /// <summary>
        /// Copies row iRow of dt into a new row of dt2, column by column. A missing column or a
        /// failed assignment is logged, and then no row is added.
        /// </summary>
        private void CopyFrom_dtToDt2(DataTable dt2, DataTable dt, int iRow)
        {
            try
            {
                DataRow tRow = dt2.NewRow();
                tRow[CommonString.g_columnNameFromId] = dt.Rows[iRow][CommonString.g_columnNameFromId];
                tRow[CommonString.g_columnNameToId] = dt.Rows[iRow][CommonString.g_columnNameToId];
                tRow[CommonString.g_columnNameServiceId] = dt.Rows[iRow][CommonString.g_columnNameServiceId];
                tRow[CommonString.g_columnNameContinentId] = dt.Rows[iRow][CommonString.g_columnNameContinentId];
                tRow[CommonString.g_columnNameContinentName] = dt.Rows[iRow][CommonString.g_columnNameContinentName];
                tRow[CommonString.g_columnNameCountryId] = dt.Rows[iRow][CommonString.g_columnNameCountryId];
                tRow[CommonString.g_columnNameBusName] = dt.Rows[iRow][CommonString.g_columnNameBusName];
                tRow[CommonString.g_columnNameDepartureTime] = dt.Rows[iRow][CommonString.g_columnNameDepartureTime];
                tRow[CommonString.g_columnNameArrivalTime] = dt.Rows[iRow][CommonString.g_columnNameArrivalTime];
                tRow[CommonString.g_columnNameClassId] = dt.Rows[iRow][CommonString.g_columnNameClassId];
                tRow[CommonString.g_columnNameClassName] = dt.Rows[iRow][CommonString.g_columnNameClassName];
                tRow[CommonString.g_columnNameSubscriberId] = dt.Rows[iRow][CommonString.g_columnNameSubscriberId];
                tRow[CommonString.g_columnNameSubscriberName] = dt.Rows[iRow][CommonString.g_columnNameSubscriberName];
                tRow[CommonString.g_columnNameFromName] = dt.Rows[iRow][CommonString.g_columnNameFromName];
                tRow[CommonString.g_columnNameToName] = dt.Rows[iRow][CommonString.g_columnNameToName];


                tRow[CommonString.g_columnNameDepartureEn] = dt.Rows[iRow][CommonString.g_columnNameDepartureEn];

                tRow[CommonString.g_columnNameType] = dt.Rows[iRow][CommonString.g_columnNameType];
                tRow[CommonString.g_columnNameService_ServiceType] = dt.Rows[iRow][CommonString.g_columnNameService_ServiceType];
                tRow[CommonString.g_columnNameService_Day] = dt.Rows[iRow][CommonString.g_columnNameService_Day];
                tRow[CommonString.g_columnNameBusname] = dt.Rows[iRow][CommonString.g_columnNameBusname];
                tRow[CommonString.g_columnNameServiceDuration] = dt.Rows[iRow][CommonString.g_columnNameServiceDuration];

                tRow[CommonString.g_columnNameAvailableSeats] = dt.Rows[iRow][CommonString.g_columnNameAvailableSeats];

                // The icon value is read from the source's ICon3 column, not from a column of the
                // same name.
                tRow[CommonString.g_columnNameIcon] = dt.Rows[iRow][CommonString.g_columnName_ICon3];
                tRow[CommonString.g_columnNameCancelationTime] = dt.Rows[iRow][CommonString.g_columnNameCancelationTime];
                tRow[CommonString.g_columnNameCancelationText] = dt.Rows[iRow][CommonString.g_columnNameCancelationText];
                tRow[CommonString.g_columnNameCancelationText2] = dt.Rows[iRow][CommonString.g_columnNameCancelationText2];
                tRow[CommonString.g_columnNameMinPrice] = dt.Rows[iRow][CommonString.g_columnNameMinPrice];

                try
                {
                    // Only during g_GetTicketAvailability: the upper-cased bus name picks one of
                    // two constants for ICon2, depending on whether it contains
                    // g_const_busssearch.
                    if (inTicketAvailabilityCheck)
                    {
                        tRow[CommonString.g_columnName_ICon2] = dt.Rows[iRow][CommonString.g_columnNameBusname].ToString().ToUpper().Contains(CommonString.g_const_busssearch) ? CommonString.g_const_busssearch : CommonString.g_const_busssearch1;
                        tRow[CommonString.g_columnNameService_BusName] = dt.Rows[iRow][CommonString.g_columnNameBusname].ToString();
                    }
                }
                catch
                {

                }


                dt2.Rows.Add(tRow);
            }
            catch (Exception exp)
            {
                AppShared.ErrorLog("Copy_Table_Row = " + exp.ToString());
            }

        }
    }
}
