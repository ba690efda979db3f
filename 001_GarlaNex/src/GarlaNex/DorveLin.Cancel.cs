/*
 * Cancels a whole PNR from the booking form in two ways. The interactive path fetches the booking
 * by PNR number and asks the rule check whether this agent may cancel. It then requires the form's
 * from and to cities to match the booking, asks the user to confirm, calls the cancel service and
 * refreshes the seat chart. The direct path takes rows already fetched and cancels them with no
 * checks or prompt. Both paths build a LastBooking summary from row 0, with the seat numbers
 * joined across all rows, and reset the shared form flags once the try block ends without an early
 * return.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace GarlaNex
{
	public partial class DorveLin : Form
	{
		/// <summary>
		/// Transaction mode of the form; both cancel paths set it back to ReservedSeatFreeSeat at
		/// their end.
		/// </summary>
		private AppShared.TransactionType IntTransactionType;
		/// <summary>
		/// Cleared by both cancel paths at their end; the to-city mismatch branch also clears it
		/// before returning.
		/// </summary>
		private bool blnUserSeatSelection = false;
		/// <summary>
		/// Save-in-progress flag; ActiveBookingstate sets it to the opposite of its argument, and
		/// both cancel paths clear it at their end.
		/// </summary>
		private bool blnbusbook_onSave = false;

		/// <summary>
		/// IsPackage only changes the refresh order. Non-package runs User_Collection and redraws
		/// the seats before raising the form, then applies color codes; package redraws after
		/// raising the form. The refusal and city-mismatch returns exit inside try, so the flag
		/// resets after the catch do not run for them.
		/// </summary>
		private void xbtn_Cancel_Click(int pnr_no, bool IsPackage)
		{
			// Filled from row 0 and shown only after a confirmed cancel.
			LastBooking lastBooking = new LastBooking();
			try
			{
				// One row per seat of the PNR; every header value below is read from row 0.
				DataTable dtCancelTickInfo = ITSBGW.FetchAllBookingDataByPNRNO(pnr_no, AppShared.Agent_ID);
				if (dtCancelTickInfo.Rows.Count > 0)
				{
					int intWebBookingId = AppShared.ConvertToInt32(dtCancelTickInfo.Rows[0]["BookingId"]);
					int intFromCity = AppShared.ConvertToInt32(dtCancelTickInfo.Rows[0]["FromCity"]);
					string strPNRSTATUS = AppShared.SafeString(dtCancelTickInfo.Rows[0]["PNRSTATUS"]);
					string strjourdate = AppShared.SafeString(dtCancelTickInfo.Rows[0]["ddate"]);
					int intBusTypeId = AppShared.ConvertToInt32(dtCancelTickInfo.Rows[0]["BTypeID"]);
					int intRouteId = AppShared.ConvertToInt32(dtCancelTickInfo.Rows[0]["RouteID"]);

					double dbBookingCost = AppShared.ConvertToDouble(dtCancelTickInfo.Rows[0]["BookingAmount"]);

					int intCancelType = 0;
					double dblCancelPercentage = 0.0d, dblCancelRequirehrs = 0.0d, dbCancelCharges = 0.0d;
					string mstrMsg = "";
					// Of the out values only the cancel type, required hours and message are used
					// below; the message goes into the confirm prompt and is shown again after the
					// cancel.
					bool blRetVal = ITSBGW.HaveRightForCANCELBFMin(
													  AppShared.ConvertToInt32(dtCancelTickInfo.Rows[0]["CM_CompanyID"]),
													  pnr_no,
													  AppShared.Agent_ID,
													  AppShared.ConvertToInt32(dtCancelTickInfo.Rows[0]["CAM_CompanyAgentID"]),
													  dbBookingCost,
													  out intCancelType,
													  out dblCancelPercentage,
													  out dblCancelRequirehrs,
													  out dbCancelCharges,
													  out mstrMsg);

					if (blRetVal == false)
					{
						//checking the cancel type for cannot be cancelled messages.
						//2 - cancel type "Before X minutes" - (Hours) are  less than X hours before the schedule departure time - show this message...

						string strRemarks = "";
						// Only type 2 adds the window text, e.g. 2.5 hours gives "2 Hrs 30 Mins
						// \n"; for other types the remarks stay empty.
						if (intCancelType == 2)
							strRemarks = BuildDepTime(dblCancelRequirehrs) + " \n";

						// The text carries <BR> and <CENTER> tags and is passed to ITSMessageBox
						// as written.
						string msg = ErrorMessage(intCancelType) +
							" <BR><CENTER>Cancellation is allowed only " + strRemarks + " before the Departure from " + AppShared.CityName(intFromCity).ToUpper() +
							"<BR>OR" +
							"<BR>Please contact " + AppShared.CityName(intFromCity).ToUpper() + " for further assistance/clarification.</center>";

						ITSMessageBox.Show(msg, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
						xbtn_Cancel.Focus();
						return;
					}


					double dbNetAmount = AppShared.ConvertToDouble(dtCancelTickInfo.Rows[0]["BookingAmount"]);

					//'Get the fcity and tcity of current booking.
					int intFromCityID = 0, intToCityID = 0, intCurFromCityID = 0, intCurToCityID = 0;

					intFromCityID = AppShared.ConvertToInt32(dtCancelTickInfo.Rows[0]["FromCity"]);
					intToCityID = AppShared.ConvertToInt32(dtCancelTickInfo.Rows[0]["TOCity"]);

					//'Get the fcity and tcity of selected search view
					intCurFromCityID = AppShared.ConvertToInt32(cmb_fcity.SelectedValue);
					intCurToCityID = AppShared.ConvertToInt32(cmb_tocity.SelectedValue);

					//'Checking whether booking city pairs match with current searching city pair
					//'If not matching displays a message box and returns
					if ((intFromCityID != intCurFromCityID) || (intToCityID != intCurToCityID))
					{
						string strbToCity = AppShared.SafeString(dtCancelTickInfo.Rows[0]["BookingToCity"]);
						string strbFromCity = AppShared.SafeString(dtCancelTickInfo.Rows[0]["BookingFrmCity"]);

						ITSMessageBox.Show(
								   "Cannot cancel the ticket now. Please change the OfficeList, and Goto viewbus " +
								   strbFromCity.ToUpper() + " To " + strbToCity.ToUpper() + ".", AppShared.MessageTitle,
								   ITSMessageBox.MessageIcon.Warning);

						// Every branch focuses the from-city box; only the to-city mismatch also
						// clears blnUserSeatSelection.
						if (intFromCityID != intCurFromCityID)
							cmb_fcity.Focus();
						else if (intToCityID != intCurToCityID)
						{
							blnUserSeatSelection = false;
							cmb_fcity.Focus();
						}
						else
							cmb_fcity.Focus();

						// Blocks the booking inputs and sets blnbusbook_onSave to true; the resets
						// at the end of the method are skipped by this return.
						ActiveBookingstate(false);

						return;
					}

					string strPNRSEATNO = "";
					double dbFare = AppShared.ConvertToDouble(0.00);
					// Joins seats with a trailing comma, e.g. rows "3" and "4" give "3,4,", which
					// the Remove below trims to "3,4".
					for (int i = 0; i < dtCancelTickInfo.Rows.Count; i++)
					{
						strPNRSEATNO = strPNRSEATNO + AppShared.SafeString(dtCancelTickInfo.Rows[i]["SEATNO"]) + ",";
					}

					// The fare is the booking amount of row 0, not a sum over seats; it goes to
					// BookingCancel and replaces the PNRAmount set below with the same value.
					dbFare = AppShared.ConvertToDouble(dtCancelTickInfo.Rows[0]["BookingAmount"]);

					// With at least one row the string always ends in a comma, so this only guards
					// Remove against an empty string.
					if (strPNRSEATNO.Length > 0)
					{
						strPNRSEATNO = strPNRSEATNO.Remove(strPNRSEATNO.Length - 1);
					}

					string strPNRCITYNAME = AppShared.SafeString(dtCancelTickInfo.Rows[0]["BookingFrmCity"]);
					string strPNRDESTINATION = AppShared.SafeString(dtCancelTickInfo.Rows[0]["BookingToCity"]);
					string strBusName = AppShared.SafeString(dtCancelTickInfo.Rows[0]["BusName"]);

					string strDate = AppShared.SafeString(dtCancelTickInfo.Rows[0]["ddate"]);
					lastBooking.MainRouteName = AppShared.SafeString(dtCancelTickInfo.Rows[0]["FromServicepoint"]);
					lastBooking.SubRouteName = strBusName.ToUpper();
					// Each comma in the pattern only turns on the culture's group separators, e.g.
					// 1234.5 gives "1,234.50" under the invariant culture.
					lastBooking.PNRAmount = AppShared.ConvertToDouble(dtCancelTickInfo.Rows[0]["BookingAmount"]).ToString("##,##,##0.00");
					lastBooking.PNRNo = pnr_no.ToString();
					lastBooking.JDate = AppShared.ConvertToDateTime(dtCancelTickInfo.Rows[0]["ddate"]).ToString("dd-MMM-yyyy");
					lastBooking.JTime = AppShared.SafeString(dtCancelTickInfo.Rows[0]["JTIME"]);
					lastBooking.BTypeID = AppShared.ConvertToInt32(dtCancelTickInfo.Rows[0]["BTypeID"]);
					lastBooking.TranStatus = "CANCELED";
					lastBooking.SeatNames = strPNRSEATNO;

					lastBooking.PNRAmount = dbFare.ToString("##,##,##0.00");


					// The seat line is left out when no seat text was built.
					var message = String.Concat(
									  "Cancelling Entire PNR ",
									  pnr_no,
									  (!string.IsNullOrEmpty(strPNRSEATNO) ? "\nSeats - " + strPNRSEATNO + "" : ""),
									  "\nAlerts: " + mstrMsg);


					// Yes runs the cancel; No only refocuses the cancel button. Both answers then
					// free the inputs through ActiveBookingstate(true).
					if (ITSMessageBox.Show(message,
							AppShared.MessageTitle, ITSMessageBox.MessageButtons.YesNo,
							ITSMessageBox.MessageDefaultButton.Button1,
							ITSMessageBox.MessageIcon.Warning) == ITSMessageBox.DialogResult.Yes)
					{
						int intcancelSummaryID = 0;
						string dbcancelSummaryMsg = "";
						// Uses the company id of row 0 and the branch ids in AppShared; the out
						// values and the returned flag are not read afterwards.
						bool blnResult = ITSBGW.BookingCancel(AppShared.ConvertToInt32(dtCancelTickInfo.Rows[0]["CM_CompanyID"]),
										pnr_no,
										intBusTypeId,
										AppShared.Branch_User_Id,
										AppShared.Branch_Id,
										AppShared.AgentBranchID,
										AppShared.AgentBranchUserID,
										dbFare,
										out intcancelSummaryID,
										out dbcancelSummaryMsg);

						int intAgentCityId = AppShared.Agent_CityID;
						int intCurFCityID = AppShared.ConvertToInt32(cmb_fcity.SelectedValue);

						// Repeats the rule message from the check as information once the cancel
						// call returns.
						ITSMessageBox.Show(mstrMsg, AppShared.MessageTitle, ITSMessageBox.MessageIcon.Information);

						if (!IsPackage)
						{
							User_Collection();
							MapBookedSeatMatrix();
						}

						// Raises the form between the two refresh steps, so the order of the calls
						// around it differs with IsPackage.
						MakingExitBtnTopFormOccludeFormAdnOnTopOfTheOccludeForm();

						if (IsPackage)
						{
							MapBookedSeatMatrix();
						}
						else
						{
							ApplyColorCode();
						}

						ShowLastBooking(lastBooking);
					}
					else
					{
						xbtn_Cancel.Focus();
					}
					ActiveBookingstate(true);
				}
				else
				{
					// An empty fetch only shows this message; the flag resets below still run.
					ITSMessageBox.Show("No Records Found for the Pnr No:" + pnr_no, AppShared.MessageTitle,
						   ITSMessageBox.MessageIcon.Information);
				}
			}

			catch (Exception ex)
			{
				// Any exception, the fetch included, gives a generic message, and only ex.Message
				// is logged.
				ITSMessageBox.Show("Cancel procedure is Failed.", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
				AppShared.ErrorLog(ex.Message);
			}

			// Reached after a confirm or a decline, after no records, or after an exception.
			IntTransactionType = AppShared.TransactionType.ReservedSeatFreeSeat;
			blnbusbook_onSave = false;
			cmb_tocity.Focus();
			blnUserSeatSelection = false;
		}

		/// <summary>
		/// Cancels at once from a ready table, with no rule check, no city check and no
		/// confirmation. The PNR number comes from PNRNO of row 0, and the refresh always takes the
		/// non-package order without raising the form.
		/// </summary>
		private void xbtn_Cancel_Click(DataTable PNRDT)
		{
			LastBooking lastBooking = new LastBooking();
			try
			{
				int pnr_no = 0;
				if (PNRDT.Rows.Count > 0)
				{
					int intWebBookingId = AppShared.ConvertToInt32(PNRDT.Rows[0]["BookingId"]);
					int intFromCity = AppShared.ConvertToInt32(PNRDT.Rows[0]["FromCity"]);
					pnr_no = AppShared.ConvertToInt32(PNRDT.Rows[0]["PNRNO"]);
					string strPNRSTATUS = AppShared.SafeString(PNRDT.Rows[0]["PNRSTATUS"]);
					string strjourdate = AppShared.SafeString(PNRDT.Rows[0]["ddate"]);
					int intBusTypeId = AppShared.ConvertToInt32(PNRDT.Rows[0]["BTypeID"]);
					int intRouteId = AppShared.ConvertToInt32(PNRDT.Rows[0]["RouteID"]);

					double dbBookingCost = AppShared.ConvertToDouble(PNRDT.Rows[0]["BookingAmount"]);

					string strPNRSEATNO = "";
					double dbFare = AppShared.ConvertToDouble(0.00);

					for (int i = 0; i < PNRDT.Rows.Count; i++)
					{
						// Calls ToString directly, so a DBNull seat adds an empty entry between
						// commas.
						strPNRSEATNO = strPNRSEATNO + PNRDT.Rows[i]["SEATNO"].ToString() + ",";
					}

					dbFare = AppShared.ConvertToDouble(PNRDT.Rows[0]["BookingAmount"]);

					if (strPNRSEATNO.Length > 0)
					{
						strPNRSEATNO = strPNRSEATNO.Remove(strPNRSEATNO.Length - 1);
					}

					string strPNRCITYNAME = AppShared.SafeString(PNRDT.Rows[0]["BookingFrmCity"]);
					string strPNRDESTINATION = AppShared.SafeString(PNRDT.Rows[0]["BookingToCity"]);
					string strBusName = AppShared.SafeString(PNRDT.Rows[0]["BusName"]);

					string strDate = AppShared.SafeString(PNRDT.Rows[0]["ddate"]);
					lastBooking.MainRouteName = AppShared.SafeString(PNRDT.Rows[0]["FromServicepoint"]);
					lastBooking.SubRouteName = strBusName.ToUpper();
					lastBooking.PNRAmount = AppShared.ConvertToDouble(PNRDT.Rows[0]["BookingAmount"]).ToString("##,##,##0.00");
					lastBooking.PNRNo = pnr_no.ToString();
					lastBooking.JDate = AppShared.ConvertToDateTime(PNRDT.Rows[0]["ddate"]).ToString("dd-MMM-yyyy");
					lastBooking.JTime = AppShared.SafeString(PNRDT.Rows[0]["JTIME"]);
					lastBooking.BTypeID = AppShared.ConvertToInt32(PNRDT.Rows[0]["BTypeID"]);
					lastBooking.TranStatus = "CANCELED";
					lastBooking.SeatNames = strPNRSEATNO;

					lastBooking.PNRAmount = dbFare.ToString("##,##,##0.00");

					int intcancelSummaryID = 0;
					string dbcancelSummaryMsg = "";
					// The same cancel call as the interactive path, with the fare taken from row
					// 0.
					bool blnResult = ITSBGW.BookingCancel(AppShared.ConvertToInt32(PNRDT.Rows[0]["CM_CompanyID"]),
					                                      pnr_no,
										 intBusTypeId,
										 AppShared.Branch_User_Id,
										 AppShared.Branch_Id,
										 AppShared.AgentBranchID,
										 AppShared.AgentBranchUserID,
										 dbFare,
										 out intcancelSummaryID,
										 out dbcancelSummaryMsg);

					int intAgentCityId = AppShared.Agent_CityID;
					int intCurFCityID = AppShared.ConvertToInt32(cmb_fcity.SelectedValue);

					User_Collection();
					MapBookedSeatMatrix();
					ApplyColorCode();

					ShowLastBooking(lastBooking);
				}
				else
				{
					// pnr_no is still 0 here, so the message always names PNR 0.
					ITSMessageBox.Show("No Records Found for the Pnr No:" + pnr_no, AppShared.MessageTitle,
						   ITSMessageBox.MessageIcon.Information);
				}
			}

			catch (Exception ex)
			{
				ITSMessageBox.Show("Cancel procedure is Failed.", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
				AppShared.ErrorLog(ex.Message);
			}

			IntTransactionType = AppShared.TransactionType.ReservedSeatFreeSeat;
			blnbusbook_onSave = false;
			cmb_tocity.Focus();
			blnUserSeatSelection = false;
		}

		#region Cancel helpers
		/// <summary>
		/// The departure window of a cancel rule as text, e.g. 2.5 gives "2 Hrs 30 Mins".
		/// </summary>
		private string BuildDepTime(double p_Hours)
		{
			// Whole hours come from truncated TotalHours and minutes from the Minutes part, so
			// 26.25 gives "26 Hrs 15 Mins", and any seconds are dropped.
			TimeSpan tsWindow = TimeSpan.FromHours(p_Hours);
			return (int)tsWindow.TotalHours + " Hrs " + tsWindow.Minutes + " Mins";
		}

		/// <summary>
		/// Reason shown when the rule check refuses a cancel or change: 0 means no right at all,
		/// any other code that the time allowed for it is over.
		/// </summary>
		private string ErrorMessage(int p_ErrorID)
		{
			// A non-zero code is shown in brackets, e.g. 2 gives "...is over (2).".
			return p_ErrorID == 0 ? "Sorry, you have no right for this ticket." : "Sorry, the time allowed for this ticket is over (" + p_ErrorID + ").";
		}

		/// <summary>
		/// Frees (true) or blocks the booking inputs after a cancel.
		/// </summary>
		private void ActiveBookingstate(bool p_Active)
		{
			ToogleControlsHabilty(p_Active);
			// The save flag is always the inverse of the active state, so blocking the inputs
			// marks a save in progress.
			blnbusbook_onSave = !p_Active;
		}

		/// <summary>
		/// Redraws the seat chart of the current service so freed or booked seats show.
		/// </summary>
		private void MapBookedSeatMatrix()
		{
			// Passes false to AssignArrangementFromLayout to rebuild the chart from the current
			// layout.
			AssignArrangementFromLayout(false);
		}

		/// <summary>
		/// Brings the booking screen back in front of the closed dialogs, with its close button on
		/// top.
		/// </summary>
		private void MakingExitBtnTopFormOccludeFormAdnOnTopOfTheOccludeForm()
		{
			// Activates and raises the form first, then lifts the close picture box above the
			// form's other controls.
			this.Activate();
			this.BringToFront();
			picBoxClose.BringToFront();
		}
		#endregion
	}
}
