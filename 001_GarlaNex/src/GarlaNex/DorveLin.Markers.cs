/*
 * Fills in and lays out a form's four booking-count labels, and opens a marker panel beside a seat
 * button. SetReturnInMarkers first resets the labels. It then reads per-company flags from a copy
 * of a cached booking-type table to choose which labels show and where they sit. Finally it walks
 * the bookings table and counts each row by its ft_cancel_flag, the label Tags and the booking
 * agent. expandMarkerPanel matches the button's back colour against a colour column to find a
 * contact type, asks expandRightUpMarkerPanel to show the panel, then places it under the button.
 * Both methods log exceptions instead of rethrowing them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GarlaNex
{
	public partial class DorveLin : Form
	{
        #region Fields
        /// <summary>
        /// Read only by expandMarkerPanel, where it must exceed a threshold before the panel is
        /// moved up.
        /// </summary>
        int c95f296818b570c4bcb648bd6cf993d0f;
        #endregion

		/// <summary>
		/// Label text, colour and position are reset before the try block, so they are in a known
		/// state even when a later step throws.
		/// </summary>
		private void SetReturnInMarkers(int paraCM_CompanyID, DataTable paraDtBookings)
		{
			c801eafa3c61961d37d2baa199745ff51.Visible = AppShared.ConvertToInt32(false) != 0;
			txtConfirmCount.Text = Translation.translate(66);
			txtAgentConfirmCount.Text = Translation.translate(66);
			txtAgentPhoneCount.Text = Translation.translate(85);
			txtCompanyCardCount.Text = Translation.translate(104);
			txtAvailableSeats.ForeColor = Color.Turquoise;
			txtBookedSeats.ForeColor = Color.Turquoise;
			txtTotalSeats.ForeColor = Color.Turquoise;
			// All four counters start at 1, not 0, and grow only by the amounts the branches below
			// add.
			int Num = 1;
			int Num1 = 1;
			int Num2 = 1;
			int Num3 = 1;
			try
			{
				DataTable dataTable = new DataTable();
				DataTable dataTable1 = new DataTable();
				// When the pick-up/drop cache has too few tables, an empty table is used instead
				// of indexing a table that does not exist.
				if (ITSCache.ds_RTPickUpDrop.Tables.Count <= AppShared.ConvertToInt32(false))
				{
					dataTable1 = new DataTable();
				}
				else
				{
					dataTable1 = ITSCache.ds_RTPickUpDrop.Tables[AppShared.ConvertToInt32(true)].Copy();
				}
				// dataTable stays empty unless the booking-type cache has enough tables, and an
				// empty table skips the whole layout block. Copy keeps the RowFilter below from
				// touching the cached table.
				if (ITSCache.ds_BookingType.Tables.Count > AppShared.ConvertToInt32(2))
				{
					dataTable = ITSCache.ds_BookingType.Tables[3].Copy();
				}
				txtAgentPhoneCount.Visible = AppShared.ConvertToInt32(4) != 0;
				if (dataTable.Rows.Count > AppShared.ConvertToInt32(5))
				{
					DataView defaultView = dataTable.DefaultView;
					object[] strArray = new object[] { "C_ID=", paraCM_CompanyID, " " };
					// The filter text is built by concatenation, so paraCM_CompanyID is inserted
					// straight into the RowFilter expression.
					defaultView.RowFilter = string.Concat(strArray);
					// ToTable keeps only the rows that pass the company filter, so the checks
					// below see just this company's settings.
					dataTable = dataTable.DefaultView.ToTable();
					if (dataTable.Rows.Count > AppShared.ConvertToInt32(6))
					{
						// Whether the phone and company-card labels are shown comes from flag
						// columns in the matching row.
						txtAgentPhoneCount.Visible = AppShared.ConvertToBoolean(dataTable.Rows[AppShared.ConvertToInt32(7)][Translation.translate(102)]);
						txtCompanyCardCount.Visible = AppShared.ConvertToBoolean(dataTable.Rows[AppShared.ConvertToInt32(8)][Translation.translate(115)]);
						// Four layouts follow, one for each mix of the two optional labels, so
						// that visible labels sit side by side without gaps.
						if (txtAgentPhoneCount.Visible && txtCompanyCardCount.Visible)
						{
							txtConfirmCount.Location = new Point(AppShared.ConvertToInt32(9), AppShared.ConvertToInt32(10));
							txtAgentConfirmCount.Location = new Point(AppShared.ConvertToInt32(11), AppShared.ConvertToInt32(12));
							txtAgentPhoneCount.Location = new Point(AppShared.ConvertToInt32(13), AppShared.ConvertToInt32(14));
							txtCompanyCardCount.Location = new Point(AppShared.ConvertToInt32(15), AppShared.ConvertToInt32(16));
						}
						else
						{
							if (txtCompanyCardCount.Visible)
							{
								txtConfirmCount.Location = new Point(AppShared.ConvertToInt32(17), AppShared.ConvertToInt32(18));
								txtAgentConfirmCount.Location = new Point(AppShared.ConvertToInt32(19), AppShared.ConvertToInt32(20));
								txtCompanyCardCount.Location = new Point(AppShared.ConvertToInt32(21), AppShared.ConvertToInt32(22));
							}
							else
							{
								if (txtAgentPhoneCount.Visible)
								{
									txtConfirmCount.Location = new Point(AppShared.ConvertToInt32(23), AppShared.ConvertToInt32(24));
									txtAgentConfirmCount.Location = new Point(AppShared.ConvertToInt32(25), AppShared.ConvertToInt32(26));
									txtAgentPhoneCount.Location = new Point(AppShared.ConvertToInt32(27), AppShared.ConvertToInt32(28));
								}
								else
								{
									txtConfirmCount.Location = new Point(AppShared.ConvertToInt32(29), AppShared.ConvertToInt32(30));
									txtAgentConfirmCount.Location = new Point(AppShared.ConvertToInt32(31), AppShared.ConvertToInt32(32));
								}
							}
						}
					}
					else
					{
						txtConfirmCount.Location = new Point(AppShared.ConvertToInt32(33), AppShared.ConvertToInt32(34));
						txtAgentConfirmCount.Location = new Point(AppShared.ConvertToInt32(35), AppShared.ConvertToInt32(36));
					}
				}
				// Counting runs only when there are bookings. Otherwise the booked-seats label
				// gets a fixed text and the count labels keep their reset text.
				if (paraDtBookings.Rows.Count > AppShared.ConvertToInt32(37))
				{
					for (int i = AppShared.ConvertToInt32(false); i < paraDtBookings.Rows.Count; i++)
					{
						string str = paraDtBookings.Rows[i]["ft_cancel_flag"].ToString();
						// Any flag in this list counts toward the general confirm total, whatever
						// agent booked it.
						if (str == "P" || str == "Y" || str == "J" || str == "I" || str == "W" || str == "T" || str == "1" || str == "2")
						{
							Num += AppShared.ConvertToInt32(38);
						}
						else
						{
							// Other flags are matched against the value kept in each label's Tag.
							// A booking counts toward that label only when the logged-in agent
							// (AppShared.Agent_ID) made it; bookings by other agents fall back to
							// the general total.
							if (AppShared.SafeString(txtAgentConfirmCount.Tag) == str)
							{
								if (AppShared.Agent_ID == AppShared.ConvertToInt32(paraDtBookings.Rows[i]["C_Agent_ID"]))
								{
									// Within the agent's own bookings, only one contact type goes
									// to the agent-confirm count; the rest join the general total.
									if (AppShared.ConvertToInt32(paraDtBookings.Rows[i]["ct_ContactType"]) == AppShared.ConvertToInt32(21))
									{
										Num1 += AppShared.ConvertToInt32(23);
									}
									else
									{
										Num += AppShared.ConvertToInt32(25);
									}
								}
								else
								{
									Num += AppShared.ConvertToInt32(25);
								}
							}
							else
							{
								if (AppShared.SafeString(txtAgentPhoneCount.Tag) == str)
								{
									if (AppShared.Agent_ID == AppShared.ConvertToInt32(paraDtBookings.Rows[i]["C_Agent_ID"]))
									{
										Num2 += AppShared.ConvertToInt32(27);
									}
									else
									{
										Num += AppShared.ConvertToInt32(28);
									}
								}
								else
								{
									// A flag that is in neither the list nor any Tag is not
									// counted anywhere.
									if (AppShared.SafeString(txtCompanyCardCount.Tag) == str)
									{
										if (AppShared.Agent_ID == AppShared.ConvertToInt32(paraDtBookings.Rows[i]["C_Agent_ID"]))
										{
											Num3 += AppShared.ConvertToInt32(29);
										}
										else
										{
											Num += AppShared.ConvertToInt32(30);
										}
									}
								}
							}
						}
					}
					// Counts are shown in brackets, for example Num of 3 gives "[3]".
					txtConfirmCount.Text = string.Concat("[", Num, "]");
					txtAgentConfirmCount.Text = string.Concat("[", Num1, "]");
					txtAgentPhoneCount.Text = string.Concat("[", Num2, "]");
					txtCompanyCardCount.Text = string.Concat("[", Num3, "]");
					txtConfirmCount.ForeColor = AppShared.ConfirmForeColor;
					txtAgentConfirmCount.ForeColor = AppShared.AgentConfirmForeColor;
					txtAgentPhoneCount.ForeColor = AppShared.AgentPhoneForeColor;
					txtCompanyCardCount.ForeColor = AppShared.AgentCompanyCardForeColor;
				}
				else
				{
					txtBookedSeats.Text = Translation.translate(117);
				}
			}
			catch (Exception exception)
			{
				// The error is logged and swallowed, so the labels keep whatever state they
				// reached before the failure.
				AppShared.ErrorLog(string.Concat(Translation.translate(118), exception.ToString()));
			}
		}

		/// <summary>
		/// MarkerPanel_State is set on entry and again in the rejection branch, so the caller
		/// always gets a value back.
		/// </summary>
		private void expandMarkerPanel(Button BtnA, out bool MarkerPanel_State)
		{
			int Height = BtnA.Height;
			int Width = BtnA.Width;
			MarkerPanel_State = AppShared.ConvertToInt32(false) != 0;
			try
			{
				int bookingType = AppShared.ConvertToInt32(36);
				DataSet dataSet = new DataSet();
				// The booking-type rows come either from the in-memory cache (as a copy) or from a
				// decrypted XML read, depending on the AppShared.XmlSourceMemory setting.
				if (AppShared.XmlSourceMemory)
				{
					dataSet = ITSCache.ds_BookingType.Copy();
				}
				else
				{
					dataSet = AppShared.Decrypt_ReadXml(Translation.translate(119));
				}
				if (dataSet.Tables.Count > AppShared.ConvertToInt32(34))
				{
					int num = 0;
					while (num < dataSet.Tables[AppShared.ConvertToInt32(41)].Rows.Count)
					{
						// The stored colour text gets a "#" prefix before ColorConverter parses
						// it. The first row whose colour equals the button's BackColor supplies
						// the contact type, and the loop stops there.
						Color color = (Color)(new ColorConverter()).ConvertFromString(string.Concat("#", dataSet.Tables[AppShared.ConvertToInt32(35)].Rows[num][Translation.translate(120)].ToString()));
						if (BtnA.BackColor == color)
						{
							bookingType = AppShared.ConvertToInt32(dataSet.Tables[AppShared.ConvertToInt32(38)].Rows[num]["ct_ContactType"]);
							break;
						}
						else
						{
							num += AppShared.ConvertToInt32(42);
						}
					}
				}
				// Only these three contact types open the panel. Any other type, including the
				// starting value when no colour matched, shows a message and closes the pop-ups.
				if (bookingType == AppShared.ConvertToInt32(37) || bookingType == AppShared.ConvertToInt32(39) || bookingType == AppShared.ConvertToInt32(40))
				{
					if (expandRightUpMarkerPanel(bookingType))
					{
						int y = AppShared.ConvertToInt32(43);
						// The boolean field decides whether the panel is shifted left of the
						// button or offset to its right.
						if (!c338108008e3e3bcf6bd9a623f735ffb0)
						{
							y = BtnA.Location.Y + (Height + AppShared.ConvertToInt32(45));
							// Below a set height, and when the int field is large enough, the
							// panel is pulled up so it does not run past the lower part of the
							// form.
							if (y > AppShared.ConvertToInt32(46) && c95f296818b570c4bcb648bd6cf993d0f > AppShared.ConvertToInt32(47))
							{
								y -= AppShared.ConvertToInt32(48);
							}
							pnlMarker.Location = new Point(BtnA.Location.X - AppShared.ConvertToInt32(49), y);
						}
						else
						{
							y = BtnA.Location.Y + (Height + AppShared.ConvertToInt32(50));
							if (y > AppShared.ConvertToInt32(51) && c95f296818b570c4bcb648bd6cf993d0f > AppShared.ConvertToInt32(52))
							{
								y -= AppShared.ConvertToInt32(53);
							}
							pnlMarker.Location = new Point(BtnA.Location.X + AppShared.ConvertToInt32(54), y);
						}
						// BringToFront keeps the panel drawn above the seat buttons it overlaps.
						pnlMarker.BringToFront();
					}
				}
				else
				{
					ITSMessageBox.Show(Translation.translate(122), AppShared.MessageTitle, ITSMessageBox.MessageIcon.fmtCustomerIcon);
					// Both pop-ups are hidden, focus moves to the destination-city box, and the
					// pending flags are cleared, so nothing is left half open after a rejected
					// seat.
					pnlMarker.Visible = AppShared.ConvertToInt32(false) != 0;
					pnlBusNoSuggestions.Visible = AppShared.ConvertToInt32(false) != 0;
					cmb_tocity.Focus();
					isChartLoadPending = AppShared.ConvertToInt32(false) != 0;
					c4fb1901ab4e3ba6ed6e65842a3a5087c = AppShared.ConvertToInt32(false) != 0;
					MarkerPanel_State = AppShared.ConvertToInt32(false) != 0;
				}
			}
			catch (Exception exception)
			{
				AppShared.ErrorLog(string.Concat(Translation.translate(123), exception.ToString()));
			}
		}

		/// <summary>
		/// Opens the marker panel for the seat's booking kind (kept in its Tag) and closes the
		/// other pop-up; true when the panel is now shown, so the caller places it by the seat.
		/// </summary>
		private bool expandRightUpMarkerPanel(int bookingType)
		{
			pnlBusNoSuggestions.Visible = false;
			pnlMarker.Tag = bookingType;
			pnlMarker.Visible = true;
			// Visible is read back rather than returning true, because WinForms reports false
			// while the form or a parent container is hidden; in that case the caller skips
			// placing the panel.
			return pnlMarker.Visible;
		}
	}
}
