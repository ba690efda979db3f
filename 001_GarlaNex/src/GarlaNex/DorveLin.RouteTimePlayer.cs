/*
 * Handles the departure navigator and window chrome of the DorveLin form. Clicking a navigation
 * picture box moves selectedIndex one step, clamps it to the combo's range and selects that entry
 * in cmb_RouteTimeCount. The chosen value then filters a copy of routeData, and the first matching
 * row drives the route display, seat chart, colour coding and the "n of m" counter. A progress bar
 * is stepped and DoEvents is pumped between stages so the form repaints during the work. The
 * remaining handlers give the title-bar picture boxes pressed and released borders, hand cursors
 * and tooltips, and confirm before exiting.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection.Emit;
using CrystalDecisions.Shared;
using System.Runtime.CompilerServices;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace GarlaNex
{
	public partial class DorveLin : Form
	{
        #region Fields
        /// <summary>
        /// Cleared to false on each navigation just before the seat chart is rebuilt.
        /// </summary>
        bool RouteLickkedOrNot;
        /// <summary>
        /// 0 makes the minimize tooltip use the En resource prefix; any other value uses Zh.
        /// </summary>
        int currentLanguage;
        int currentRouting;
        /// <summary>
        /// Source rows for all departures, read here only through a copy, so filtering never
        /// changes it.
        /// </summary>
        DataTable routeData = new DataTable();
        /// <summary>
        /// Stays false from the start of a navigation until modifyObjectValue runs at its end, so
        /// an exception partway leaves it false.
        /// </summary>
        bool routeNavigated;
        /// <summary>
        /// Kept in step with cmb_RouteTimeCount.SelectedIndex; the click handler moves it, and
        /// modifyObjectValue reads it back from the combo.
        /// </summary>
        int selectedIndex;
        #endregion

		/// <summary>
		/// Whichever arrow was clicked, the index moves by one and is clamped, and the matching
		/// departure is loaded. Any exception, including a null sender Tag, ends the handler with
		/// no message.
		/// </summary>
		private void picBoxRouteTime_Click(object sender, EventArgs e)
		{
			try
			{
				routeNavigated = (0 != 0);
				textBox8.Focus();
				progressBar1.Visible = (1 != 0);
				progressBar1.Refresh();
				progressBar1.Value = 0;
				// With Maximum 2, the first two of the five PerformStep calls fill the bar;
				// ProgressBar keeps Value at Maximum for the rest.
				progressBar1.Maximum = 2;
				progressBar1.Minimum = 0;
				progressBar1.Step = 1;
				progressBar1.ForeColor = Color.Red;
				progressBar1.PerformStep();
				progressBar1.Update();
				// Pumps pending messages so the bar repaints before the slower steps run.
				Application.DoEvents();
				string text = (sender as PictureBox).Tag.ToString();
				// A Tag containing the Next resource text counts as Next; any other Tag counts as
				// Previous.
				string text2 = text.Contains("OBLAVO_ITS.Properties.Resources.Next") ? "OBLAVO_ITS.Properties.Resources.Next" : "OBLAVO_ITS.Properties.Resources.Previous";
				AppShared.ConvertToInt32(cmb_RouteTimeCount.SelectedIndex);
				// These start as new, detached picture boxes, so the border and Enabled settings
				// below still run without error when a tagged button is missing from groupBox1.
				PictureBox pictureBox = new PictureBox();
				PictureBox pictureBox2 = new PictureBox();
				if (this.groupBox1 != null)
				{
					foreach (Control control in this.groupBox1.Controls)
					{
						if (control is PictureBox )
						{
							if (AppShared.SafeString(control.Tag).ToUpper() == "OBLAVO_ITS.Properties.Resources.BtnNext1".ToUpper())
							{
								pictureBox = (control as PictureBox);
							}
							if (AppShared.SafeString(control.Tag).ToUpper() == "OBLAVO_ITS.Properties.Resources.BtnBack1".ToUpper())
							{
								pictureBox2 = (control as PictureBox);
							}
						}
					}
				}
				if (text2 == "OBLAVO_ITS.Properties.Resources.Next")
				{
					// Next moves toward index 0. Reaching 0 or below clamps to 0, disables the
					// BtnNext1 box and enables the BtnBack1 box.
					selectedIndex -= 1;
					if (selectedIndex <= 0)
					{
						selectedIndex = 0;
						pictureBox.BorderStyle = BorderStyle.FixedSingle;
						pictureBox.Enabled = (0 != 0);
						pictureBox2.BorderStyle = BorderStyle.Fixed3D;
						pictureBox2.Enabled = (1 != 0);
					}
					else
					{
						pictureBox2.BorderStyle = BorderStyle.FixedSingle;
						pictureBox2.Enabled = (0 != 0);
						pictureBox.BorderStyle = BorderStyle.Fixed3D;
						pictureBox.Enabled = (1 != 0);
					}
					cmb_RouteTimeCount.SelectedIndex = selectedIndex;
				}
				if (text2 == "OBLAVO_ITS.Properties.Resources.Previous")
				{
					// Previous moves toward the last entry. For example, with 4 items and index 3,
					// index 4 clamps to 3, disabling BtnBack1 and enabling BtnNext1.
					selectedIndex += 1;
					if (selectedIndex > cmb_RouteTimeCount.Items.Count - 1)
					{
						selectedIndex = cmb_RouteTimeCount.Items.Count - 1;
						pictureBox2.BorderStyle = BorderStyle.FixedSingle;
						pictureBox2.Enabled = (0 != 0);
						pictureBox.BorderStyle = BorderStyle.Fixed3D;
						pictureBox.Enabled = (1 != 0);
					}
					else
					{
						pictureBox2.BorderStyle = BorderStyle.Fixed3D;
						pictureBox2.Enabled = (1 != 0);
						pictureBox.BorderStyle = BorderStyle.FixedSingle;
						pictureBox.Enabled = (0 != 0);
					}
					cmb_RouteTimeCount.SelectedIndex = selectedIndex;
				}
				int num = 0;
				// Read after SelectedIndex is set, so the value belongs to the newly selected
				// departure.
				int performancePeriod = AppShared.ConvertToInt32(cmb_RouteTimeCount.SelectedValue);
				DataTable dataTable = routeData.Copy();
				if (dataTable.Rows.Count > 0)
				{
					// For example, "RT_RouteTimeID=3" keeps only the rows of service 3. An
					// empty table skips the filter and passes through unchanged.
					dataTable.DefaultView.RowFilter = "RT_RouteTimeID=" + performancePeriod;
				}
				// ToTable copies only the rows visible through the filter, so dataTable now holds
				// just the matching departure.
				dataTable = dataTable.DefaultView.ToTable();
				// If no row matches, neither call runs and the previously shown route stays on
				// screen.
				if (dataTable.Rows.Count > 0)
				{
					Select_from_Route(dataTable.Rows[0]);
					SelectRouteTimeRow(dataTable.Rows[0]);
				}
				// num is never changed from 0, so currentRouting is reset to 0 on every
				// navigation.
				currentRouting = num;
				Application.DoEvents();
				progressBar1.PerformStep();
				progressBar1.Update();
				Application.DoEvents();
				RouteLickkedOrNot = false;
				// Called after the two row calls, so any change they make to
				// curRouteVars.MainArragementID is seen when the seat panels are rebuilt.
				BusArrangement(pnlSeatChart1, pnlSeatChart2, curRouteVars.MainArragementID, (1 != 0) ? true : false);
				progressBar1.PerformStep();
				progressBar1.Update();
				Application.DoEvents();
				if (this.groupBox1 != null)
				{
					foreach (Control control2 in this.groupBox1.Controls)
					{
						if (control2 is PictureBox )
						{
							if (AppShared.SafeString(control2.Tag).ToUpper() == "OBLAVO_ITS.Properties.Resources.BtnNext1".ToUpper())
							{
								// BtnNext1 is hidden at index 0 or 1 and shown from index 2
								// upward.
								if (selectedIndex <= 1)
								{
									(control2 as PictureBox).Visible = (0 != 0);
								}
								else
								{
									(control2 as PictureBox).Visible = (1 != 0);
								}
							}
							if (AppShared.SafeString(control2.Tag).ToUpper() == "OBLAVO_ITS.Properties.Resources.BtnBack1".ToUpper())
							{
								// BtnBack1 is hidden once the last combo entry is selected.
								if (selectedIndex >= cmb_RouteTimeCount.Items.Count - 1)
								{
									(control2 as PictureBox).Visible = (0 != 0);
								}
								else
								{
									(control2 as PictureBox).Visible = (1 != 0);
								}
							}
						}
					}
				}
				ApplyColorCode();
				progressBar1.PerformStep();
				progressBar1.Update();
				Application.DoEvents();
				// Runs last, after selectedIndex and the combo agree, so the counter and
				// routeNavigated reflect the finished navigation.
				modifyObjectValue();
				progressBar1.PerformStep();
				progressBar1.Update();
				Application.DoEvents();
				progressBar1.Visible = (0 != 0);
				Application.DoEvents();
			}
			catch
			{
			}
		}

		private void picBoxExit_Click(object sender, EventArgs e)
		{
			// The application closes only when OK is chosen.
			if (ITSMessageBox.Show("OBLAVO_ITS.Properties.Resources.BtnExit", AppShared.MessageTitle, ITSMessageBox.MessageButtons.OKCancel, ITSMessageBox.MessageDefaultButton.Button1, ITSMessageBox.MessageIcon.Question) == ITSMessageBox.DialogResult.Ok)
			{
				// Lets pending messages run before exit begins; Kill then ends the process even if
				// Exit leaves threads or forms running.
				Application.DoEvents();
				Application.Exit();
				Process.GetCurrentProcess().Kill();
			}
		}

		private void ITSFarmPlan_ResizeEnd(object sender, EventArgs e)
		{
			// Re-maximizes after any user move or resize, keeping the form full-screen.
			WindowState = FormWindowState.Maximized;
		}

		private void picBoxMinimize_MouseDown(object sender, MouseEventArgs e)
		{
			// Each MouseDown/MouseUp pair switches a picture box between a flat, pressed look
			// (FixedSingle) and a raised look (Fixed3D).
			this.picBoxMinimize.BorderStyle = BorderStyle.FixedSingle;
		}

		private void picBoxMinimize_MouseUp(object sender, MouseEventArgs e)
		{
			this.picBoxMinimize.BorderStyle = BorderStyle.Fixed3D;
		}

		private void picBoxMinimize_MouseEnter(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Hand;
			// All tooltips share the one ToolTip component tt, so the title and ShowAlways set
			// here carry over to later hovers.
			this.tt.ToolTipTitle = "OBLAVO_ITS.Properties.Resources.ToolTip";
			ToolTip toolTip = this.tt;
			PictureBox pictureBox = this.picBoxMinimize;
			string str;
			if (currentLanguage == 0)
			{
				str = "OBLAVO_ITS.Properties.Resources.En";
			}
			else
			{
				str = "OBLAVO_ITS.Properties.Resources.Zh";
			}
			// The tooltip text is the language prefix joined directly to the resource string, with
			// nothing between them.
			toolTip.SetToolTip(pictureBox, str + "OBLAVO_ITS.Properties.Resources.1");
		}

		private void picBoxMinimize_MouseLeave(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Default;
		}

		private void picBoxClose_MouseDown(object sender, MouseEventArgs e)
		{
			this.picBoxClose.BorderStyle = BorderStyle.FixedSingle;
		}

		private void picBoxClose_MouseUp(object sender, MouseEventArgs e)
		{
			this.picBoxClose.BorderStyle = BorderStyle.Fixed3D;
		}

		private void picBoxClose_MouseEnter(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Hand;
			this.tt.ToolTipTitle = "OBLAVO_ITS.Properties.Resources.ToolTip";
			this.tt.SetToolTip(this.picBoxClose, "OBLAVO_ITS.Properties.Resources.2");
		}

		private void picBoxClose_MouseLeave(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Default;
		}

		private void picBoxTop_MouseDown(object sender, MouseEventArgs e)
		{
			this.picBoxTop.BorderStyle = BorderStyle.FixedSingle;
		}

		private void picBoxTop_MouseUp(object sender, MouseEventArgs e)
		{
			this.picBoxTop.BorderStyle = BorderStyle.Fixed3D;
		}

		private void picBoxTop_MouseEnter(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Hand;
			this.tt.ToolTipTitle = "OBLAVO_ITS.Properties.Resources.ToolTip";
			// Once set, ShowAlways stays on for every tooltip on tt, including those set later.
			this.tt.ShowAlways = (1 != 0);
			this.tt.SetToolTip(this.picBoxTop, "OBLAVO_ITS.Properties.Resources.3");
		}

		private void picBoxTop_MouseLeave(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Default;
		}

		private void picBoxNext_MouseDown(object sender, MouseEventArgs e)
		{
			this.picBoxNext.BorderStyle = BorderStyle.FixedSingle;
		}

		private void picBoxNext_MouseUp(object sender, MouseEventArgs e)
		{
			this.picBoxNext.BorderStyle = BorderStyle.Fixed3D;
		}

		private void picBoxNext_MouseEnter(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Hand;
			this.tt.ToolTipTitle = "OBLAVO_ITS.Properties.Resources.ToolTip";
			this.tt.ShowAlways = (1 != 0);
			this.tt.SetToolTip(this.picBoxNext, "OBLAVO_ITS.Properties.Resources.4");
		}

		private void picBoxNext_MouseLeave(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Default;
		}

		private void picBoxPrevious_MouseDown(object sender, MouseEventArgs e)
		{
			this.picBoxPrevious.BorderStyle = BorderStyle.FixedSingle;
		}

		private void picBoxPrevious_MouseUp(object sender, MouseEventArgs e)
		{
			this.picBoxPrevious.BorderStyle = BorderStyle.Fixed3D;
		}

		private void picBoxPrevious_MouseEnter(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Hand;
			this.tt.ToolTipTitle = "OBLAVO_ITS.Properties.Resources.ToolTip";
			this.tt.SetToolTip(this.picBoxPrevious, "OBLAVO_ITS.Properties.Resources.5");
		}

		private void picBoxPrevious_MouseLeave(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Default;
		}

		private void picBoxPlay_MouseDown(object sender, MouseEventArgs e)
		{
			this.picBoxPlay.BorderStyle = BorderStyle.FixedSingle;
		}

		private void picBoxPlay_MouseUp(object sender, MouseEventArgs e)
		{
			this.picBoxPlay.BorderStyle = BorderStyle.Fixed3D;
		}

		private void picBoxPlay_MouseEnter(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Hand;
			this.tt.ToolTipTitle = "OBLAVO_ITS.Properties.Resources.ToolTip";
			this.tt.SetToolTip(this.picBoxPlay, "OBLAVO_ITS.Properties.Resources.6");
		}

		private void picBoxPlay_MouseLeave(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Default;
		}

		private void picBoxStop_MouseDown(object sender, MouseEventArgs e)
		{
			this.picBoxStop.BorderStyle = BorderStyle.FixedSingle;
		}

		private void picBoxStop_MouseUp(object sender, MouseEventArgs e)
		{
			this.picBoxStop.BorderStyle = BorderStyle.Fixed3D;
		}

		private void picBoxStop_MouseEnter(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Hand;
			this.tt.ToolTipTitle = "OBLAVO_ITS.Properties.Resources.ToolTip";
			this.tt.SetToolTip(this.picBoxStop, "OBLAVO_ITS.Properties.Resources.7");
		}

		private void picBoxStop_MouseLeave(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Default;
		}

		private void groupBox1_Enter(object sender, EventArgs e)
		{
			// Resets the cursor when focus enters the group box.
			this.Cursor = Cursors.Default;
		}

		private void roundLbl_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Hand;
		}

		/// <summary>
		/// Casts sender to PictureBox, so it must be attached only to picture boxes; any other
		/// sender gives null and the line throws.
		/// </summary>
		private void roundLbl_MouseEnter(object sender, EventArgs e)
		{
			(sender as PictureBox).BorderStyle = BorderStyle.FixedSingle;
		}

		/// <summary>
		/// Brings the screen's values in line with the departure just shown: the remembered index,
		/// the "n of m" count and the navigation-done flag.
		/// </summary>
		private void modifyObjectValue()
		{
			selectedIndex = cmb_RouteTimeCount.SelectedIndex;
			// The count is 1-based: index 2 of 5 items shows "3 of 5"; an empty combo (index -1)
			// shows "0 of 0".
			lbl_RouteCount.Text = (selectedIndex + 1).ToString() + " of " + cmb_RouteTimeCount.Items.Count;
			routeNavigated = true;
		}
	}
}
