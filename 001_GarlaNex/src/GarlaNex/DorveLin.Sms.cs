/*
 * Builds one PROP_SMS record for each non-empty PNR on a saved ticket and hands the batch to the
 * bgwSendSms background worker. While the worker is busy, new batches wait in a first-in,
 * first-out queue. SendPendingSms starts the next waiting batch once a run completes. SetEnabling
 * separately locks or unlocks the from-city and to-city lists according to the booking type of a
 * new booking.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using TelsaRio.Class;
using TelsaRio.Class.PROP;
using System.IO.Ports;
using System.ComponentModel;

namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        #region Fields
        /// <summary>
        /// Holds batches that SaveSMS could not start because the worker was running. Batches leave
        /// in arrival order, one per completed run.
        /// </summary>
        private readonly Queue<List<PROP_SMS>> pendingSmsBatches = new Queue<List<PROP_SMS>>();
        #endregion

        /// <summary>
        /// Starts the next queued batch of notices once the worker has finished the last one.
        /// </summary>
        private void SendPendingSms(object sender, RunWorkerCompletedEventArgs e)
        {
            // The IsBusy check matters because RunWorkerAsync throws InvalidOperationException on
            // a running worker. Only one batch starts per completion, and later completions start
            // the rest.
            if (pendingSmsBatches.Count > 0 && !bgwSendSms.IsBusy)
            {
                bgwSendSms.RunWorkerAsync(pendingSmsBatches.Dequeue());
            }
        }

        /// <summary>
        /// Sets the city enabling.
        /// </summary>
        /// <param name="Enabling">if set to <c>true</c> [enabling].</param>
        void SetEnabling(bool Enabling)
        {
            // Other transaction types return without changing either list.
            if (currentTransactionType == AppShared.TransactionType.AddNew)
            {
                if (EditedBooking.BTM_BookingTypeID == 2 || EditedBooking.BTM_BookingTypeID == 3)
                {
                    cmb_fcity.Enabled = Enabling;
                    cmb_tocity.Enabled = Enabling;
                }
                else if (EditedBooking.BTM_BookingTypeID == 4)
                {
                    // Type 4 ignores the Enabling argument and always locks the from-city while
                    // enabling the to-city. Booking types other than 2, 3 and 4 change nothing.
                    cmb_fcity.Enabled = (false);
                    cmb_tocity.Enabled = (true);
                }
            }
        }

        void SaveSMS(PROP_SaveTicket opropSaveTicket)
        {
            try
            {
                PROP_SMS opropSms = new PROP_SMS();
                List<PROP_SMS> lstPropSms = new List<PROP_SMS>();
                // PassengerPhoneAry is read with the same index, so it must be at least as long as
                // PNRNoAry. For PNRs ["101","","103"], two records are built, taking phones 0 and
                // 2.
                for (int i = 0; i < opropSaveTicket.PNRNoAry.Length; i++)
                {
                    if (opropSaveTicket.PNRNoAry[i] != "")
                    {
                        opropSms = new PROP_SMS();
                        int PNRNo = AppShared.ConvertToInt32(opropSaveTicket.PNRNoAry[i]);
                        string MobileNo = opropSaveTicket.PassengerPhoneAry[i];
                        AppShared.AgentRights _RetAryRights = new AppShared.AgentRights();
                        opropSms.RIGHTS = selectedRouteVars.CurrentAgentRIGHTS;
                        opropSms.PNRNO = PNRNo;
                        opropSms.MobileNo = MobileNo;
                        opropSms.CM_CompanyID = opropSaveTicket.CM_CompanyID;
                        opropSms.CM_CompanyName = opropSaveTicket.CM_CompanyName;
                        opropSms.PrintStatus = opropSaveTicket.PrintStatus;
                        opropSms.CustomerEmail = opropSaveTicket.JM_EmailID;
                        opropSms.TranType = opropSaveTicket.TranType;
                        opropSms.BookingTypeID_Cur = opropSaveTicket.BTM_BookingTypeID;
                        opropSms.PickUpID_Cur = opropSaveTicket.PM_PickupID;
                        // For a modification, the earlier booking type and pickup come from
                        // EditedBooking and travel alongside the current values.
                        if (opropSms.TranType == AppShared.TransactionType.Modify)
                        {
                            opropSms.BookingTypeID_Prev = EditedBooking.BTM_BookingTypeID;
                            opropSms.PickUpID_Prev = EditedBooking.PM_PickupID;
                        }

                        lstPropSms.Add(opropSms);
                    }
                }
                // If the worker is still busy, this batch is queued and sent once the worker
                // completes.
                if (!bgwSendSms.IsBusy)
                {
                    // A batch is sent even when every PNR was empty and the list has no records.
                    bgwSendSms.RunWorkerAsync(lstPropSms);
                }
                else
                {
                    pendingSmsBatches.Enqueue(lstPropSms);
                }

            }
            catch (Exception Ex)
            {
                // Failures are only logged, and that batch is neither sent nor queued.
                AppShared.ErrorLog(Ex.ToString());
            }
        }
    }
}
