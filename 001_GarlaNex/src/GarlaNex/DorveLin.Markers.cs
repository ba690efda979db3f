using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GarlaNex
{
	public partial class DorveLin : Form
	{
        #region Fields
        int c95f296818b570c4bcb648bd6cf993d0f;
        #endregion

		/// <summary>
		/// Shows each booking-kind marker button with a "[n]" count of this tour's seats and places
		/// the buttons by which kinds the tour allows; any exception is logged and the screen is
		/// left as far as it got.
		/// </summary>
		private void SetReturnInMarkers(int MasterTourCode, DataTable dtbl_MasterTour)
		{
			c801eafa3c61961d37d2baa199745ff51.Visible = AppShared.ConvertToInt32(false) != 0;
			c9d06d63bb4ecaa175d216d00f7435c5d.Text = Translation.translate(66);
			ca920e637569a486ba474bb0dd3a60c29.Text = Translation.translate(66);
			c4ba9a39fba6ccc7df1554eccb79d0583.Text = Translation.translate(85);
			cfef012f58c54f91a95a530dc11b195c9.Text = Translation.translate(104);
			c889435c2010ec9c8a2444065677a5ed6.ForeColor = Color.Turquoise;
			c29d02828babfbec7844281aacf30550e.ForeColor = Color.Turquoise;
			ce206eca5df11b8e6359c87059e74e37d.ForeColor = Color.Turquoise;
			int Num = 1;
			int Num1 = 1;
			int Num2 = 1;
			int Num3 = 1;
			try
			{
				DataTable dataTable = new DataTable();
				DataTable dataTable1 = new DataTable();
				// With no tables in the pickup/drop cache, an empty table stands in so the code
				// below never indexes a missing table.
				if (ITSCache.ds_RTPickUpDrop.Tables.Count <= AppShared.ConvertToInt32(false))
				{
					dataTable1 = new DataTable();
				}
				else
				{
					dataTable1 = ITSCache.ds_RTPickUpDrop.Tables[AppShared.ConvertToInt32(true)].Copy();
				}
				// The booking-type table is read only when the cache holds enough tables;
				// otherwise it stays empty and the layout block is skipped.
				if (ITSCache.ds_BookingType.Tables.Count > AppShared.ConvertToInt32(2))
				{
					dataTable = ITSCache.ds_BookingType.Tables[3].Copy();
				}
				c4ba9a39fba6ccc7df1554eccb79d0583.Visible = AppShared.ConvertToInt32(4) != 0;
				if (dataTable.Rows.Count > AppShared.ConvertToInt32(5))
				{
					DataView defaultView = dataTable.DefaultView;
					object[] strArray = new object[] { "C_ID=", MasterTourCode, " " };
					// The filter text is built by concatenation, so MasterTourCode is inserted
					// straight into the RowFilter expression.
					defaultView.RowFilter = string.Concat(strArray);
					// ToTable gives a new table holding only the rows that pass the filter, so the
					// row reads below see just this tour's settings.
					dataTable = dataTable.DefaultView.ToTable();
					if (dataTable.Rows.Count > AppShared.ConvertToInt32(6))
					{
						// These two flags decide which optional markers appear; the branches below
						// then lay out the buttons for each of the four combinations.
						c4ba9a39fba6ccc7df1554eccb79d0583.Visible = AppShared.ConvertToBoolean(dataTable.Rows[AppShared.ConvertToInt32(7)][Translation.translate(102)]);
						cfef012f58c54f91a95a530dc11b195c9.Visible = AppShared.ConvertToBoolean(dataTable.Rows[AppShared.ConvertToInt32(8)][Translation.translate(115)]);
						if (c4ba9a39fba6ccc7df1554eccb79d0583.Visible && cfef012f58c54f91a95a530dc11b195c9.Visible)
						{
							c9d06d63bb4ecaa175d216d00f7435c5d.Location = new Point(AppShared.ConvertToInt32(9), AppShared.ConvertToInt32(10));
							ca920e637569a486ba474bb0dd3a60c29.Location = new Point(AppShared.ConvertToInt32(11), AppShared.ConvertToInt32(12));
							c4ba9a39fba6ccc7df1554eccb79d0583.Location = new Point(AppShared.ConvertToInt32(13), AppShared.ConvertToInt32(14));
							cfef012f58c54f91a95a530dc11b195c9.Location = new Point(AppShared.ConvertToInt32(15), AppShared.ConvertToInt32(16));
						}
						else
						{
							if (cfef012f58c54f91a95a530dc11b195c9.Visible)
							{
								c9d06d63bb4ecaa175d216d00f7435c5d.Location = new Point(AppShared.ConvertToInt32(17), AppShared.ConvertToInt32(18));
								ca920e637569a486ba474bb0dd3a60c29.Location = new Point(AppShared.ConvertToInt32(19), AppShared.ConvertToInt32(20));
								cfef012f58c54f91a95a530dc11b195c9.Location = new Point(AppShared.ConvertToInt32(21), AppShared.ConvertToInt32(22));
							}
							else
							{
								if (c4ba9a39fba6ccc7df1554eccb79d0583.Visible)
								{
									c9d06d63bb4ecaa175d216d00f7435c5d.Location = new Point(AppShared.ConvertToInt32(23), AppShared.ConvertToInt32(24));
									ca920e637569a486ba474bb0dd3a60c29.Location = new Point(AppShared.ConvertToInt32(25), AppShared.ConvertToInt32(26));
									c4ba9a39fba6ccc7df1554eccb79d0583.Location = new Point(AppShared.ConvertToInt32(27), AppShared.ConvertToInt32(28));
								}
								else
								{
									c9d06d63bb4ecaa175d216d00f7435c5d.Location = new Point(AppShared.ConvertToInt32(29), AppShared.ConvertToInt32(30));
									ca920e637569a486ba474bb0dd3a60c29.Location = new Point(AppShared.ConvertToInt32(31), AppShared.ConvertToInt32(32));
								}
							}
						}
					}
					else
					{
						c9d06d63bb4ecaa175d216d00f7435c5d.Location = new Point(AppShared.ConvertToInt32(33), AppShared.ConvertToInt32(34));
						ca920e637569a486ba474bb0dd3a60c29.Location = new Point(AppShared.ConvertToInt32(35), AppShared.ConvertToInt32(36));
					}
				}
				// The counts and marker colours are set only when the tour has seats; otherwise a
				// message text goes on a separate label and the buttons keep their turquoise
				// colour.
				if (dtbl_MasterTour.Rows.Count > AppShared.ConvertToInt32(37))
				{
					for (int i = AppShared.ConvertToInt32(false); i < dtbl_MasterTour.Rows.Count; i++)
					{
						string str = dtbl_MasterTour.Rows[i]["ft_cancel_flag"].ToString();
						// These flag values are all counted together in the first counter,
						// whatever agent booked them.
						if (str == "P" || str == "Y" || str == "J" || str == "I" || str == "W" || str == "T" || str == "1" || str == "2")
						{
							Num += AppShared.ConvertToInt32(38);
						}
						else
						{
							if (AppShared.SafeString(ca920e637569a486ba474bb0dd3a60c29.Tag) == str)
							{
								// A seat of a marker's kind counts toward that marker only when it
								// was booked by the signed-in agent; within the first kind the
								// contact type also has to match.
								if (AppShared.Agent_ID == AppShared.ConvertToInt32(dtbl_MasterTour.Rows[i]["C_Agent_ID"]))
								{
									if (AppShared.ConvertToInt32(dtbl_MasterTour.Rows[i]["ct_ContactType"]) == AppShared.ConvertToInt32(21))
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
								if (AppShared.SafeString(c4ba9a39fba6ccc7df1554eccb79d0583.Tag) == str)
								{
									if (AppShared.Agent_ID == AppShared.ConvertToInt32(dtbl_MasterTour.Rows[i]["C_Agent_ID"]))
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
									// Flags that match no marker tag and are not in the list above
									// fall through without being counted.
									if (AppShared.SafeString(cfef012f58c54f91a95a530dc11b195c9.Tag) == str)
									{
										if (AppShared.Agent_ID == AppShared.ConvertToInt32(dtbl_MasterTour.Rows[i]["C_Agent_ID"]))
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
					c9d06d63bb4ecaa175d216d00f7435c5d.Text = string.Concat("[", Num, "]");
					ca920e637569a486ba474bb0dd3a60c29.Text = string.Concat("[", Num1, "]");
					c4ba9a39fba6ccc7df1554eccb79d0583.Text = string.Concat("[", Num2, "]");
					cfef012f58c54f91a95a530dc11b195c9.Text = string.Concat("[", Num3, "]");
					c9d06d63bb4ecaa175d216d00f7435c5d.ForeColor = AppShared.ConfirmForeColor;
					ca920e637569a486ba474bb0dd3a60c29.ForeColor = AppShared.AgentConfirmForeColor;
					c4ba9a39fba6ccc7df1554eccb79d0583.ForeColor = AppShared.AgentPhoneForeColor;
					cfef012f58c54f91a95a530dc11b195c9.ForeColor = AppShared.AgentCompanyCardForeColor;
				}
				else
				{
					c29d02828babfbec7844281aacf30550e.Text = Translation.translate(117);
				}
			}
			catch (Exception exception)
			{
				AppShared.ErrorLog(string.Concat(Translation.translate(118), exception.ToString()));
			}
		}

		/// <summary>
		/// Works out the booking kind of a clicked seat from its background colour, opens the
		/// marker panel next to the seat when that kind is allowed, and otherwise warns and hides
		/// both panels.
		/// </summary>
		private void expandMarkerPanel(Button BtnA, out bool MarkerPanel_State)
		{
			int Height = BtnA.Height;
			int Width = BtnA.Width;
			// The out flag starts false and is set false again on the warning path; this method
			// never sets it true.
			MarkerPanel_State = AppShared.ConvertToInt32(false) != 0;
			try
			{
				int bookingType = AppShared.ConvertToInt32(36);
				DataSet dataSet = new DataSet();
				// The booking types come either from the memory cache or from a decrypted XML
				// file, depending on the app setting.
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
						// The colour column is stored without the leading "#", so it is added
						// before parsing; a value that cannot be parsed throws and lands in the
						// catch.
						Color color = (Color)(new ColorConverter()).ConvertFromString(string.Concat("#", dataSet.Tables[AppShared.ConvertToInt32(35)].Rows[num][Translation.translate(120)].ToString()));
						if (BtnA.BackColor == color)
						{
							bookingType = AppShared.ConvertToInt32(dataSet.Tables[AppShared.ConvertToInt32(38)].Rows[num]["ct_ContactType"]);
							// The first row whose colour equals the button's wins, so two types
							// sharing a colour resolve to the one listed earlier.
							break;
						}
						else
						{
							num += AppShared.ConvertToInt32(42);
						}
					}
				}
				// A colour with no match leaves the starting value in bookingType, which sends the
				// click to the warning branch unless that value is one of the accepted kinds.
				if (bookingType == AppShared.ConvertToInt32(37) || bookingType == AppShared.ConvertToInt32(39) || bookingType == AppShared.ConvertToInt32(40))
				{
					if (expandRightUpMarkerPanel(bookingType))
					{
						int y = AppShared.ConvertToInt32(43);
						// This flag chooses which side of the seat the panel opens on, left or
						// right of the button's X.
						if (!c338108008e3e3bcf6bd9a623f735ffb0)
						{
							y = BtnA.Location.Y + (Height + AppShared.ConvertToInt32(45));
							// Near the bottom, when the other field passes its threshold, the
							// panel is moved up so it stays on the form.
							if (y > AppShared.ConvertToInt32(46) && c95f296818b570c4bcb648bd6cf993d0f > AppShared.ConvertToInt32(47))
							{
								y -= AppShared.ConvertToInt32(48);
							}
							c3b3520a42047a08888e5c49bc878ff19.Location = new Point(BtnA.Location.X - AppShared.ConvertToInt32(49), y);
						}
						else
						{
							y = BtnA.Location.Y + (Height + AppShared.ConvertToInt32(50));
							if (y > AppShared.ConvertToInt32(51) && c95f296818b570c4bcb648bd6cf993d0f > AppShared.ConvertToInt32(52))
							{
								y -= AppShared.ConvertToInt32(53);
							}
							c3b3520a42047a08888e5c49bc878ff19.Location = new Point(BtnA.Location.X + AppShared.ConvertToInt32(54), y);
						}
						// BringToFront keeps the panel above the seat buttons it overlaps.
						c3b3520a42047a08888e5c49bc878ff19.BringToFront();
					}
				}
				else
				{
					ITSMessageBox.Show(Translation.translate(122), AppShared.MessageTitle, ITSMessageBox.MessageIcon.fmtCustomerIcon);
					c3b3520a42047a08888e5c49bc878ff19.Visible = AppShared.ConvertToInt32(false) != 0;
					c6b90cb8a673995b237930beb98f5f6c2.Visible = AppShared.ConvertToInt32(false) != 0;
					cmb_tocity.Focus();
					c9d9d24613b1efb5e187dd041ba00e8ca = AppShared.ConvertToInt32(false) != 0;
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
			c6b90cb8a673995b237930beb98f5f6c2.Visible = false;
			c3b3520a42047a08888e5c49bc878ff19.Tag = bookingType;
			c3b3520a42047a08888e5c49bc878ff19.Visible = true;
			return c3b3520a42047a08888e5c49bc878ff19.Visible;
		}
	}
}
