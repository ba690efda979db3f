/*
 * Fills the booking form's six fare and tax boxes for the selected route from a fare query. It
 * then locks or unlocks those boxes by agent rights and can write each free seat's rate onto that
 * seat's label in the chart. PendingAmountGbsTax builds the "fare/tax/total" text that the labels
 * are cut from, and it reads the fare and GBS tax boxes, so FareDetail fills those boxes first.
 * IsSeatOccupied and FindNextAvailableSeat step through seat numbers, sharing CSS_LastSeatPos as
 * the upper bound and searchSeatBackward as a direction flag kept across calls. FindBlankPaxName
 * returns the first empty passenger-name box.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
namespace GarlaNex
{
	public partial class DorveLin : Form
	{
        #region Fields
        /// <summary>
        /// Highest seat number FindNextAvailableSeat steps to before it turns back or stops.
        /// </summary>
        int CSS_LastSeatPos;
        #endregion

		/// <summary>
		/// The dr argument is not read. Any exception is logged and swallowed, so the boxes can be
		/// left partly updated.
		/// </summary>
		private void FareDetail(DataRow dr)
		{
			try
			{
				PROP_CurBookingVars curBookingVars = this.GetSelectedRouteDetails();
				DataSet ds = new DataSet();
				DataTable dt = new DataTable();
				// A company ID of 0 skips the query, leaving ds with no tables so every box falls
				// through to "0.00".
				if (curBookingVars.CM_CompanyID != 0)
				{
					ds = ITSBGW.FetchCurrentRouteTimeFare(curBookingVars.CM_CompanyID, curBookingVars.JM_JourneyStartDate.ToString(""), curBookingVars.RTM_FromCityID, curBookingVars.RTM_ToCityID, curBookingVars.RM_RouteID, curBookingVars.RT_RouteTimeID, curBookingVars.CompanyAgentID, AppShared.Agent_ID, curBookingVars.RTM_ISSameDay);
				}
				if (ds.Tables.Count > 0)
				{
					dt = ds.Tables["FareDetail"].Copy();
				}
				else
				{
					dt = new DataTable();
				}
				if (dt.Rows.Count > 0 & dt != null)
				{
					if (dt.Columns.Contains("RI_ItemID"))
					{
						// fareItemID is taken from the first row only when the column exists;
						// otherwise it keeps its earlier value.
						this.fareItemID = dt.Rows[0]["RI_ItemID"].ToString();
					}
				}
				if (dt == null)
				{
					this.txtSTax.Text = "0.00";
					this.txtGBSTax.Text = "0.00";
					this.txtTempleTax.Text = "0.00";
					this.txtFareAmount.Text = "0.00";
					this.txtTCAmount.Text = "0.00";
					this.txtServiceCharges.Text = "0.00";
				}
				if (dt.Rows.Count > 0)
				{
					// DBNull and empty cells both give "" from ToString and show as "0.00"; other
					// values are copied as text without formatting.
					this.txtSTax.Text = dt.Rows[0]["SRTM_STax"].ToString() == "" ? "0.00" : dt.Rows[0]["SRTM_STax"].ToString();
					this.txtGBSTax.Text = dt.Rows[0]["SRTM_GBSTax"].ToString() == "" ? "0.00" : dt.Rows[0]["SRTM_GBSTax"].ToString();
					this.txtTempleTax.Text = dt.Rows[0]["SRTM_TempleTax"].ToString() == "" ? "0.00" : dt.Rows[0]["SRTM_TempleTax"].ToString();
					this.txtFareAmount.Text = dt.Rows[0]["SRTM_Amount"].ToString() == "" ? "0.00" : dt.Rows[0]["SRTM_Amount"].ToString();
					this.txtTCAmount.Text = dt.Rows[0]["TC_AMOUNT"].ToString() == "" ? "0.00" : dt.Rows[0]["TC_AMOUNT"].ToString();
					this.txtServiceCharges.Text = dt.Rows[0]["SRTM_ServiceCharges"].ToString() == "" ? "0.00" : dt.Rows[0]["SRTM_ServiceCharges"].ToString();
					PictureBox pictureBox = this.picAgentCommission;
					int visible;
					// The commission icon shows only when agent TC credit and agent commission are
					// both allowed and the commission is above zero; its Tag always gets the
					// commission as text.
					if (!AppShared.ConvertToBoolean(dt.Rows[0]["ST_AllowToCreditInAgentTC"]) || !AppShared.ConvertToBoolean(dt.Rows[0]["ST_AllowAgentCommission"]) || !(AppShared.ConvertToDouble(dt.Rows[0]["SRTM_AgentComm"]) > 0.0))
					{
						visible = 0;
					}
					else
					{
						visible = -1;
					}
					pictureBox.Visible = visible != 0;
					this.picAgentCommission.Tag = AppShared.ConvertToDouble(dt.Rows[0]["SRTM_AgentComm"]).ToString();
				}
				else
				{
					this.txtSTax.Text = "0.00";
					this.txtGBSTax.Text = "0.00";
					this.txtTempleTax.Text = "0.00";
					this.txtFareAmount.Text = "0.00";
					this.txtTCAmount.Text = "0.00";
					this.txtServiceCharges.Text = "0.00";
				}
				var currentAgentRIGHTS = curBookingVars.CurrentAgentRIGHTS;
				// With no agent rights object the fare boxes stay editable.
				if (currentAgentRIGHTS != null)
				{
					this.EnableDisableFareDetails(currentAgentRIGHTS.AllowFareChange);
				}
				else
				{
					this.EnableDisableFareDetails(true);
				}
				if (currentAgentRIGHTS != null && currentAgentRIGHTS.OS_ShowRateOnSeat)
				{
					IEnumerator enumerator = this.pnlCurrentSeatChart.Controls.GetEnumerator();
					try
					{
						while (enumerator.MoveNext())
						{
							Control control = (Control)enumerator.Current;
							// Only visible, enabled, numbered buttons in the free-seat color get a
							// rate label, found by the name "lbl" plus the seat text and used only
							// if exactly one control matches.
							if (control is Button && control.BackColor == AppShared.ChartSeatBackColor && control.Visible && control.Enabled && control.Text != "")
							{
								Control[] control2 = ((Panel)control.Parent).Controls.Find("lbl" + control.Text, true);
								if (control2.Length == 1)
								{
									string s = "";
									string temp = "";
									var srcText = control2[0] as Label;
									s = this.PendingAmountGbsTax((Button)control);
									// Trace: s "450.00/22.50/472.50" gives temp "450.00"; with the
									// total option the first Replace leaves "22.50/472.50", temp
									// becomes "22.50", and the label shows "472.50".
									temp = s.Remove(s.IndexOf("/"), s.Length - s.IndexOf("/"));
									if (curBookingVars.CurrentAgentRIGHTS.OS_DisplayTotalFareOnChart)
									{
										s = s.Replace(temp + "/", "");
										temp = s.Remove(s.IndexOf("/"), s.Length - s.IndexOf("/"));
										s = s.Replace(temp + "/", "");
                                        srcText.Text = s;
                                    }
                                    else
                                    {
                                        srcText.Text = temp;
                                    }
									srcText.Visible = true;
								}
							}
						}
					}
					finally
					{
						// Disposes the enumerator the way a foreach would.
						IDisposable disposable = enumerator as IDisposable;
						if (disposable != null)
						{
							disposable.Dispose();
						}
					}
				}
			}
			catch (Exception ex)
			{
				AppShared.ErrorLog("Problem In GetFareDetails : " + ex.ToString());
			}
		}
		/// <summary>
		/// True only when input parses as a double and is short: under 6 characters, or up to 6 if
		/// it starts with "0.00". output is always input. Examples: "12.5" true, "123456" false,
		/// "0.0012" true.
		/// </summary>
		private bool IsNumericCode(string input, out string output)
		{
			bool flag = false;
			output = input;
			if (!input.StartsWith("0.00"))
			{
				if (input.Length < 6)
				{
					flag = true;
				}
				else if (input.Length == 6)
				{
					output = input;
				}
			}
			else
			{
				if (input.Length <= 6)
				{
					flag = true;
				}
			}
			if (flag)
			{
				double num = 0.0;
				flag = double.TryParse(input, out num);
			}
			return flag;
		}
		/// <summary>
		/// Searches the multi-seat panel when fetching all passenger details is ticked or allowed
		/// by company rights, else the current-booking panel. Returns the first empty TextBox
		/// tagged "PaxName" in control order, or null if none is found or on error.
		/// </summary>
		private TextBox FindBlankPaxName()
		{
			TextBox result = null;
			TextBox srcSender;
			try
			{
				Panel panel;
				if (!this.chkFetchAllPaxDetail.Checked && !this.SelectedCompanyRights.OS_AllowToFetchAllPaxDetail)
				{
					panel = this.pnl_currentBookingSeats;
				}
				else
				{
					panel = this.pnl_multiSeat;
				}
				Panel srcParent = panel;
				IEnumerator enumerator = srcParent.Controls.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						var srcCntrl = (Control)enumerator.Current;
						if (srcCntrl is TextBox)
						{
							srcSender = srcCntrl as TextBox;
							if (AppShared.SafeString(srcSender.Tag) == ("PaxName"))
							{
								if (srcSender.Text == "")
								{
									result = srcSender;
									break;
								}
							}
						}
					}
				}
				finally
				{
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
			catch (Exception ex)
			{
				AppShared.ErrorLog("Problem in FindBlankPaxName : " + ex.ToString());
			}
			return result;
		}
		/// <summary>
		/// Source "A" checks seatSlotNos at every 26th index from 17 (17, 43, 69…) for seatNo, and
		/// a null array counts as free. Any other source checks the chart: a non-blank button with
		/// that text whose color differs from the free-seat color is occupied.
		/// </summary>
		private bool IsSeatOccupied(string seatNo, string source)
		{
			bool flag = false;
			if (source == "A")
			{
				if (this.seatSlotNos != null)
				{
					for (int i = 17; i < this.seatSlotNos.Length; i += 26)
					{
						if (AppShared.SafeString(this.seatSlotNos[i]) == seatNo.ToString())
						{
							flag = true;
							break;
						}
					}
				}
			}
			else
			{
				foreach (Control control in this.pnlCurrentSeatChart.Controls)
				{
					if (control is Button)
					{
						if (control.Text.ToString() == seatNo)
						{
							if (control.Text.Trim() != "")
							{
								if (control.BackColor != AppShared.ChartSeatBackColor)
								{
									flag = true;
									break;
								}
							}
						}
					}
				}
			}
			return flag;
		}
		/// <summary>
		/// Starts one seat above or below seatNo and steps by 2 until a number absent from
		/// seatSlotNos has a free-colored chart button that the chart check also finds free.
		/// Returns that seat's text, or "" when the search passes zero or the bound; any exception
		/// also yields "".
		/// </summary>
		private string FindNextAvailableSeat(string currentSeat, string seatNo, string direction)
		{
			string result = "";
			int num = 0;
			int num2 = 0;
			bool found = false;
			try
			{
				int.TryParse(currentSeat, out num2);
				int.TryParse(seatNo, out num);
				if (direction == "UP")
				{
					num++;
				}
				else
				{
					num--;
				}
				while (true)
				{
					bool occupied = this.IsSeatOccupied(num.ToString(), "A");
					if (!occupied)
					{
						foreach (Control control in this.pnlCurrentSeatChart.Controls)
						{
							if (control is Button)
							{
								if (control.Text.ToString() == num.ToString())
								{
									if (control.Text.Trim() != "")
									{
										if (control.BackColor == AppShared.ChartSeatBackColor)
										{
											result = control.Text.Trim();
											found = true;
											break;
										}
									}
								}
							}
						}
						if (!found)
						{
							// Trace with seatNo "5", UP, bound 10: tries 6, 8, 10; 12 exceeds 10,
							// so the flag flips and 3 back gives 9, then 7, 5, 3, 1, and -1 ends
							// the loop.
							if (direction == "UP" && !this.searchSeatBackward)
							{
								num += 2;
								if (num > this.CSS_LastSeatPos)
								{
									// This method never clears the flag, so later UP calls in this
									// form also step downward once it is set.
									this.searchSeatBackward = true;
									num -= 3;
									if (num <= 0)
									{
										break;
									}
								}
							}
							else
							{
								this.searchSeatBackward = true;
								num -= 2;
								if (num <= 0)
								{
									break;
								}
							}
						}
						else
						{
							// A seat found in the chart is rechecked with source "C"; if it is
							// taken, stepping continues, and in this branch UP ignores the flag
							// and stops at the bound instead of turning back.
							bool taken = this.IsSeatOccupied(result, "C");
							if (!taken)
							{
								break;
							}
							if (direction == "UP")
							{
								num += 2;
								if (num > this.CSS_LastSeatPos)
								{
									break;
								}
							}
							else
							{
								this.searchSeatBackward = true;
								num -= 2;
								if (num <= 0)
								{
									break;
								}
							}
						}
					}
					else if (direction == "UP" && !this.searchSeatBackward)
					{
						// A number marked occupied in seatSlotNos never turns the search back;
						// going up past the bound simply ends it.
						num += 2;
						if (num > this.CSS_LastSeatPos)
						{
							break;
						}
					}
					else
					{
						this.searchSeatBackward = true;
						num -= 2;
						if (num <= 0)
						{
							break;
						}
					}
				}
			}
			catch
			{
			}
			return result;
		}

		#region Fare Helpers
		/// <summary>
		/// Lets the agent edit the service's fare and tax boxes only when allowed.
		/// </summary>
		private void EnableDisableFareDetails(bool allowFareChange)
		{
			this.txtSTax.ReadOnly = !allowFareChange;
			this.txtGBSTax.ReadOnly = !allowFareChange;
			this.txtTempleTax.ReadOnly = !allowFareChange;
			this.txtFareAmount.ReadOnly = !allowFareChange;
			this.txtTCAmount.ReadOnly = !allowFareChange;
			this.txtServiceCharges.ReadOnly = !allowFareChange;
		}

		/// <summary>
		/// Returns "fare/GBS tax/fare plus tax" for the seat: the seat-wise tariff when the seat has
		/// one, else the service fare, with the service's GBS tax.
		/// </summary>
		private string PendingAmountGbsTax(Button seat)
		{
			double fare = AppShared.ConvertToDouble(this.txtFareAmount.Text);
			// Filtering a copy leaves the cached table's view untouched. When several rows match,
			// the first CE_TotalTariff replaces the fare box value; e.g. fare 450 and tax 22.5
			// give "450.00/22.50/472.50".
			DataTable seatFare = ITSCache.dtSeatWiseFare.Copy();
			if (seatFare.Rows.Count > 0)
			{
				seatFare.DefaultView.RowFilter = "CE_SeatNo = '" + seat.Text + "'";
				seatFare = seatFare.DefaultView.ToTable();
				if (seatFare.Rows.Count > 0)
				{
					fare = AppShared.ConvertToDouble(seatFare.Rows[0]["CE_TotalTariff"]);
				}
			}
			double gbsTax = AppShared.ConvertToDouble(this.txtGBSTax.Text);
			return fare.ToString("0.00") + "/" + gbsTax.ToString("0.00") + "/" + (fare + gbsTax).ToString("0.00");
		}
		#endregion Fare Helpers
	}
}
