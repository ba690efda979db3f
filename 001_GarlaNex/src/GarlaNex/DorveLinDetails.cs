/*
 * Builds a bus seat chart out of Windows Forms controls from a stored layout, and handles clicks,
 * drags, hover text and Prev/Next stepping on that chart. BusArrangement picks a target container:
 * for the main chart, one of the two panels passed in, chosen by FLastUpDownValue; otherwise a
 * group box. It empties that container, loads the layout and seat tables from a copy of the
 * in-memory cache or from a decrypted XML file, filters them to one arrangement, and turns each
 * non-blank layout row into a positioned Button. For the main chart it also shows pnlUp or pnlDn,
 * fetches the bus type for the selected route and adds border lines and arrows whose visibility
 * follows the position in cmb_RouteTimeCount. The arrow handlers move that combo's selection and
 * call LoadArrangement.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Linq;

namespace GarlaNex
{
    public partial class DorveLin : System.Windows.Forms.Form
    {
        #region Fields
        /// <summary>
        /// Bus type name taken from the first row of the fetched bus schedule in main mode and
        /// shown in lblBusNo.
        /// </summary>
        string BUSTYPE;
        /// <summary>
        /// Chooses which of the two passed panels takes the next main chart. After the choice it
        /// becomes false if the chosen panel is named "panel2" and true otherwise, and a non-main
        /// call resets it to true. After drawing it also decides whether pnlUp or pnlDn is shown.
        /// </summary>
        bool FLastUpDownValue;
        /// <summary>
        /// Only read here: "1" gives the seat caption "Win" and the Down image, and any other value
        /// gives "Aisle" and the Up image.
        /// </summary>
        string LcbSleepr;
        /// <summary>
        /// Reset to 0 on each call and raised once for each drawn row whose BAM_IsBlank text is
        /// "0".
        /// </summary>
        int SeatCount;
        /// <summary>
        /// BAM_LeftCount of the first layout row of the last drawn arrangement. A value of 5
        /// selects the larger 27/28 cell size and any other value selects 21/30.
        /// </summary>
        int _LeftCoun;
        /// <summary>
        /// Seat rows for the current arrangement that are not deleted and whose seat number is not
        /// '0', with the SeatColor, SeatColumnSpan and BAM_LegFlag columns added.
        /// </summary>
        DataTable seats = new DataTable();
        /// <summary>
        /// Suffix appended to every seat button's Name.
        /// </summary>
        string strsProperty;
        /// <summary>
        /// Cleared at the end of each BusArrangement call, including after a caught error, but not
        /// when the method returns early because the layout is empty.
        /// </summary>
        bool tmr_EnableTimer;
        #endregion


        /// <summary>
        /// ParaPanel1 and ParaPanel2 must be Panels when isMain is true. Otherwise ParaPanel1 must
        /// be a GroupBox and ParaPanel2 is ignored. bam_ArrangementID filters both the layout table
        /// and the seat table. Any exception is caught and logged with the prefix "Bus Design ",
        /// and the chart is left partly drawn.
        /// </summary>
        public void BusArrangement(object ParaPanel1, object ParaPanel2, int bam_ArrangementID, bool isMain)
        {
            // The container that receives every seat button and label created below.
            Control LControl = null;
            try
            {
                if (isMain)
                {
                    ParaPanel1 = ParaPanel1 as Panel;
                    ParaPanel2 = ParaPanel2 as Panel;
                    if (FLastUpDownValue)
                    {
                        LControl = ParaPanel1 as Panel;
                        FLastUpDownValue = (LControl.Name == "panel2" ? false : true);
                    }
                    else
                    {
                        LControl = ParaPanel2 as Panel;
                        FLastUpDownValue = (LControl.Name == "panel2" ? false : true);
                    }

                    // Disposing a child control removes it from its parent's Controls collection,
                    // so Count drops and the loop ends. Each button's font is created with its own
                    // new Font below. A child that has no font of its own returns the panel's
                    // font, and the ReferenceEquals check keeps that shared font from being
                    // disposed.
                    while ((LControl as Panel).Controls.Count > 0)
                    {
                        Control LOld = (LControl as Panel).Controls[0];
                        Font LOldFont = LOld.Font;
                        LOld.Dispose();
                        if (!ReferenceEquals(LOldFont, LControl.Font))
                        {
                            LOldFont.Dispose();
                        }
                    }
                    pnlActiveChart = LControl as Panel;
                }
                else
                {
                    // The group box is emptied with Clear, which removes its controls without
                    // disposing them. Both chart panels are hidden and emptied, and
                    // FLastUpDownValue is reset to true so the next main call uses ParaPanel1.
                    LControl = ParaPanel1 as GroupBox;
                    (LControl as GroupBox).Controls.Clear();
                    pnlDn.Visible = false;
                    pnlUp.Visible = false;

                    pnlDn.Controls.Clear();
                    pnlUp.Controls.Clear();
                    FLastUpDownValue = true;
                }

                // Lets the UI repaint the emptied container before the layout data is loaded.
                Application.DoEvents();
                string LSeatNo = string.Empty;
                string LXPos = string.Empty;
                string LYPos = string.Empty;
                string LleftCount = string.Empty;
                string LrightCount = string.Empty;
                string LreqHorizontalSpace = string.Empty;
                string LreqVerticalSpace = string.Empty;
                string LLegFlag = string.Empty;
                string LMinBand = string.Empty;
                string LColSpan = string.Empty;
                DataSet objDataSet = new DataSet();
                // The cache is copied so that the RowFilter settings below change only the copy
                // and leave the shared cache tables untouched.
                if (AppShared.XmlSourceMemory)
                {
                    objDataSet = ITSCache.ds_BusArrangement.Copy();
                }
                else
                {
                    objDataSet = AppShared.Decrypt_ReadXml(AppPath.BusArrangement);
                }
                DataTable ldt = new DataTable();
                if (objDataSet.Tables.Count > 0)
                {
                    // The filter is set through Tables[0] but read back through the name
                    // "BusArrangements", so that table must be at index 0 for the filter to apply.
                    // With no rows, the filter is skipped and ToTable returns an empty copy.
                    if (objDataSet.Tables["BusArrangements"].Rows.Count > 0)
                    {
                        objDataSet.Tables[0].DefaultView.RowFilter = "BAM_ArrangementID=" + bam_ArrangementID + "";
                    }
                    // ToTable turns the filtered view into a new table, and the filter on the
                    // source is then cleared.
                    ldt = objDataSet.Tables["BusArrangements"].DefaultView.ToTable();
                    objDataSet.Tables[0].DefaultView.RowFilter = "";
                }

                seats = new DataTable();
                if (objDataSet.Tables.Count > 1)
                {
                    if (objDataSet.Tables["Seats"].Rows.Count > 0)
                    {
                        // The same indexing rule applies here: "Seats" must be at index 1.
                        objDataSet.Tables[1].DefaultView.RowFilter = "BAM_ArrangementID=" + bam_ArrangementID + "";
                    }
                    seats = objDataSet.Tables["Seats"].DefaultView.ToTable();
                    objDataSet.Tables[1].DefaultView.RowFilter = "";
                }
                // Two filtering passes: drop deleted seats, then drop seat number '0'. Each pass
                // turns the view into a new table before the next filter is set.
                if (seats.Rows.Count > 0)
                {
                    seats.DefaultView.RowFilter = "BAM_IsDeleted=0";
                    seats = seats.DefaultView.ToTable();
                    seats.DefaultView.RowFilter = "BAM_SeatNumber <>'0'";
                    seats = seats.DefaultView.ToTable();
                }
                // The three new columns are filled with defaults for each row. A row whose
                // BAM_SeatCategory is 3 gets SeatColumnSpan 2 instead of 1.
                DataColumn _SeatColor = seats.Columns.Add("SeatColor", typeof(int));
                DataColumn _SeatColumnSpan = seats.Columns.Add("SeatColumnSpan", typeof(int));
                seats.Columns.Add("BAM_LegFlag", typeof(string));

                for (int i = 0; i < seats.Rows.Count; i++)
                {
                    seats.Rows[i]["SeatColor"] = 1;
                    seats.Rows[i]["BAM_LegFlag"] = "1";
                    seats.Rows[i]["SeatColumnSpan"] = 1;
                    if (AppShared.ConvertToInt32(seats.Rows[i]["BAM_SeatCategory"]) == 3)
                    {
                        seats.Rows[i]["SeatColumnSpan"] = 2;
                    }

                }
                int HorSpaceBtwSeats = 0;
                // Left margin in pixels: 10 for the main chart and 0 for the group box.
                int AdditionalWidth = isMain ? 10 : 0;
                // Keeps only rows that are not deleted and not blank. Every later read of ldt,
                // including the copy taken into dGet, works on this reduced set.
                ldt.DefaultView.RowFilter = "BAM_IsDeleted=0";
                ldt = ldt.DefaultView.ToTable();
                ldt.DefaultView.RowFilter = "BAM_IsBlank=0";
                ldt = ldt.DefaultView.ToTable();
                int LCount = ldt.Rows.Count;
                if (ldt.Rows.Count > 0)
                {
                    // Despite its name, LrightCount holds BAM_LeftCount of the first row as text.
                    // It is compared with "3" and used as the X multiplier.
                    LrightCount = ldt.Rows[0]["BAM_LeftCount"].ToString();
                }
                else
                {
                    // When no layout row is left, the user is warned, focus goes back to the
                    // service list and the method returns without drawing anything.
                    ITSMessageBox.Show("Bus layout not avialble in CSV", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Warning);
                    cmb_RouteTimeCount.Focus();
                    return;
                }

                int LLeftCount = AppShared.ConvertToInt32(ldt.Rows[0]["BAM_LeftCount"]);
                _LeftCoun = LLeftCount;
                // Top offset of the chart in pixels, chosen by the left count, with the main value
                // first and the group box value second. For example, a left count of 3 gives 85 or
                // 310. Counts outside 2 to 6 leave it at 0.
                if (LLeftCount == 2)
                {
                    HorSpaceBtwSeats = isMain ? 65 : 190;
                }
                if (LLeftCount == 3)
                {
                    HorSpaceBtwSeats = isMain ? 85 : 310;
                }
                if (LLeftCount == 4)
                {
                    HorSpaceBtwSeats = isMain ? 75 : 500;
                }
                if (LLeftCount == 5)
                {
                    HorSpaceBtwSeats = isMain ? (LrightCount == "3" ? 65 : 55) : 710;
                }
                if (LLeftCount == 6)
                {
                    HorSpaceBtwSeats = isMain ? (LrightCount == "3" ? 60 : 60) : 920;
                }
                DataTable dGet = ldt.Copy();
                dGet.DefaultView.RowFilter = "BAM_IsBlank=1";
                dGet = dGet.DefaultView.ToTable();
                // _MaxBr becomes the largest BAM_YPosition among the rows of ldt that have
                // BAM_IsBlank=1, and 0 when there are none.
                int _MaxBr = 0;
                for (int J = 0; J < dGet.Rows.Count; J++)
                {
                    if (AppShared.ConvertToInt32(dGet.Rows[J]["BAM_YPosition"]) > _MaxBr)
                    {
                        _MaxBr = AppShared.ConvertToInt32(dGet.Rows[J]["BAM_YPosition"]);
                    }
                }

                // For a left count of 5, a _MaxBr between 6 and 10 replaces the offset chosen
                // above. For example, a _MaxBr of 8 gives 60 for the main chart and 55 for the
                // group box, and any other _MaxBr keeps the earlier value.
                if (LLeftCount == 5)
                {
                    if (_MaxBr == 6)
                    {
                        HorSpaceBtwSeats = isMain ? 38 : 35;
                    }
                    if (_MaxBr == 7)
                    {
                        HorSpaceBtwSeats = isMain ? 35 : 35;
                    }
                    if (_MaxBr == 8)
                    {
                        HorSpaceBtwSeats = isMain ? 60 : 55;
                    }
                    if (_MaxBr == 9)
                    {
                        HorSpaceBtwSeats = isMain ? 55 : 55;
                    }
                    if (_MaxBr == 10)
                    {
                        HorSpaceBtwSeats = isMain ? 50 : 55;
                    }
                }

                SeatCount = 0;
                // Builds one button for each remaining layout row, in table order.
                for (int i = 0; i < LCount; i++)
                {
                    LMinBand = "";
                    if (ldt.Rows.Count > 0)
                    {
                        DataTable Cpy = ldt.Copy();
                        Cpy.DefaultView.RowFilter = "BAM_IsBlank=0";
                        Cpy = Cpy.DefaultView.ToTable();

                        
                        // The position names are crossed: LYPos takes BAM_XPosition and later sets
                        // the X pixel coordinate, while LXPos takes BAM_YPosition and sets Y.
                        LSeatNo = ldt.Rows[i]["BAM_SeatNumber"].ToString();
                        LYPos = ldt.Rows[i]["BAM_XPosition"].ToString();
                        LXPos = ldt.Rows[i]["BAM_YPosition"].ToString();
                        LreqHorizontalSpace = ldt.Rows[i]["BAM_ReqHorizontalSpace"].ToString();
                        LreqVerticalSpace = ldt.Rows[i]["BAM_ReqVerticalSpace"].ToString();
                        // LLegFlag holds BAM_IsBlank. It chooses the size, the offset and the
                        // style branch below.
                        LLegFlag = ldt.Rows[i]["BAM_IsBlank"].ToString();
                        LColSpan = ldt.Rows[i]["BAM_ColSpan"].ToString();
                        LMinBand = ldt.Rows[i]["BAM_SeatNumber"].ToString();
                    }
                    Button lObj = new Button();
                    lObj.TextAlign = ContentAlignment.MiddleCenter;

                    // Looks up the seat in the first table of ds_Minutes4Route by MSM_SeatNo and
                    // reads MSM_IsODBMinute from the first match. Without a matching row, Rows[0]
                    // throws, and the catch below logs it and stops the rest of the chart.
                    DataTable _ClosedSeats = ITSCache.ds_Minutes4Route.Tables[0].Copy();
                    _ClosedSeats.DefaultView.RowFilter = "MSM_SeatNo='" + ldt.Rows[i]["BAM_SeatNumber"].ToString() + "'";
                    _ClosedSeats = _ClosedSeats.DefaultView.ToTable();

                    bool IsODBClosed = AppShared.ConvertToBoolean(_ClosedSeats.Rows[0]["MSM_IsODBMinute"].ToString());
                    if (IsODBClosed)
                    {
                        // This uses the seat number of the current layout row.
                        lObj.Name = AppShared.SafeString(ldt.Rows[i]["BAM_SeatNumber"]) + strsProperty;
                    }
                    else
                    {
                        // Name is the seat number, then the blank flag, then the suffix. For
                        // example, seat "12", flag "0" and suffix "_A" give "120_A".
                        lObj.Name = String.Concat(LMinBand, LLegFlag, strsProperty);
                    }
                    // A row whose seat number is "0" gets a flat 4-pixel red border.
                    if (LMinBand == "0")
                    {
                        lObj.FlatAppearance.BorderColor = Color.Red;
                        lObj.FlatStyle = FlatStyle.Flat;
                        lObj.FlatAppearance.BorderSize = 4;
                    }

                    // Positions of 0 are raised to 1, so (pos - 1) in the location formula is
                    // never negative.
                    if (LYPos == "0")
                    {
                        LYPos = "1";
                    }
                    if (LXPos == "0")
                    {
                        LXPos = "1";
                    }

                    // Cell pitch in pixels. lYSpace multiplies the column span to give the width,
                    // and lXSpace multiplies the vertical span to give the height.
                    int lXSpace = 26;
                    int lYSpace = 26;
                    int TopCounter = 5;
                    if (_LeftCoun == 5)
                    {
                        TopCounter = 5;
                        lXSpace = 27;
                        lYSpace = 28;
                    }
                    else
                    {
                        lXSpace = 21;
                        lYSpace = 30;
                    }
                    // Worked example with _LeftCoun 5, LrightCount "5", ColSpan 1,
                    // ReqVerticalSpace 2 and flag "0": the width is 28*1+5 = 33 and the height is
                    // 27*2+15 = 69. The adjustment below then makes the button 43 wide and 59 high
                    // and moves it 5 pixels down.
                    if (LLegFlag == "1")
                    {
                        lObj.Size = new Size((lYSpace * AppShared.ConvertToInt32(LColSpan)) + TopCounter, (lXSpace * AppShared.ConvertToInt32(LreqVerticalSpace)) + TopCounter);
                    }
                    else if (LLegFlag == "0")
                    {
                        lObj.Size = new Size((lYSpace * AppShared.ConvertToInt32(LColSpan)) + TopCounter, (lXSpace * AppShared.ConvertToInt32(LreqVerticalSpace)) + (LrightCount == "3" ? 20 : 15));
                    }
                    else
                    {
                        lObj.Size = new Size((lYSpace * AppShared.ConvertToInt32(LColSpan)) + TopCounter, (lXSpace * AppShared.ConvertToInt32(LreqVerticalSpace)));
                    }
                    if (LLegFlag == "0")
                    {

                        // Seats that span more than two vertical cells get another 5 pixels of
                        // height.
                        if (LColSpan != "0")
                        {
                            if (AppShared.ConvertToInt32(LreqVerticalSpace) > 2)
                            {
                                lObj.Size = new Size(lObj.Width, lObj.Height + 5);
                            }
                        }
                    }
                    // X is AdditionalWidth + LrightCount*(pos-1)*29. With LrightCount 2, pos 3 and
                    // isMain this is 10 + 2*2*29 = 126. Y adds (pos-1)*30 to HorSpaceBtwSeats.
                    lObj.Location = new Point(AdditionalWidth + (AppShared.ConvertToInt32(LrightCount) * (AppShared.ConvertToInt32(LYPos) - 1)) * 29, HorSpaceBtwSeats + ((AppShared.ConvertToInt32(LXPos) - 1) * 30));
                    // For non-blank rows with a column span that is not zero, the button moves 5
                    // pixels down, grows 10 pixels wider and becomes 10 pixels shorter.
                    if (LLegFlag == "0")
                    {

                        if (LColSpan != "0")
                        {
                            lObj.Location = new Point(lObj.Location.X, lObj.Location.Y + 5);
                            lObj.Size = new Size(lObj.Width + 10, lObj.Height - 10);
                        }
                    }

                    lObj.Text = LSeatNo;
                    // A new Font for each button. This is what lets the clearing loop at the top
                    // dispose each button's font without touching the panel's font.
                    lObj.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                    // For seats with a real number and a column span that is not zero, a caption
                    // label is placed 12 pixels above the button. A small arrow image is placed 18
                    // pixels above it and 6 pixels to the right. The label is named by its row
                    // position, for example "ToolTipSeat3" for the third row.
                    if (LColSpan != "0" && LMinBand != "0")
                    {
                        Label ToolSeat = new Label();
                        ToolSeat.Name = "ToolTipSeat" + (i + 1);
                        ToolSeat.Location = new Point(lObj.Location.X, lObj.Location.Y - 12);
                        ToolSeat.Text = (LcbSleepr == "1" ? "Win" : "Aisle");
                        ToolSeat.Height = 12;
                        ToolSeat.AutoSize = true;
                        ToolSeat.TextAlign = ContentAlignment.TopCenter;
                        ToolSeat.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
                        // Theme 1 uses white caption text and every other theme uses black.
                        if (AppShared.Theme_Id == 1)
                        {
                            ToolSeat.ForeColor = Color.White;
                        }
                        else
                        {
                            ToolSeat.ForeColor = Color.Black;
                        }
                        ToolSeat.BringToFront();
                        LControl.Controls.Add(ToolSeat);

                        PictureBox PbGang = new PictureBox();
                        PbGang.Size = new Size(8, LcbSleepr == "1" ? 12 : 8);
                        PbGang.Image = LcbSleepr == "1" ? RptGalveVex.Down : RptGalveVex.Up;
                        PbGang.SizeMode = PictureBoxSizeMode.Normal;
                        PbGang.Location = new Point(lObj.Location.X + 6, lObj.Location.Y - 18);
                        LControl.Controls.Add(PbGang);
                    }
                    // Interaction handlers are wired only on the main chart, so seats drawn into
                    // the group box do not respond to mouse or keys.
                    if (isMain)
                    {
                        lObj.MouseHover += new System.EventHandler(lObj_MouseHover);
                        lObj.Click += new EventHandler(lObj_Click);
                        lObj.KeyDown += new KeyEventHandler(lObj_KeyDown);
                        lObj.MouseDown += new MouseEventHandler(lObj_MouseDown);
                        lObj.MouseUp += new MouseEventHandler(seatName_MouseUp);
                        lObj.MouseMove += new MouseEventHandler(lObj_MouseMove);
                    }

                    // Styling by blank flag: "1" is hidden and disabled, "2" is disabled and blue,
                    // "3" is hidden, and "0" is a normal seat that is counted and given a hidden
                    // label under it.
                    if (LLegFlag == "1")
                    {
                        lObj.Enabled = false;
                        lObj.Visible = false;
                        lObj.BackColor = Color.White;
                        lObj.Text = "";
                    }
                    if (LLegFlag == "2")
                    {
                        lObj.Enabled = false;
                        lObj.BackColor = Color.Blue;
                    }
                    if (LLegFlag == "3")
                    {
                        lObj.Visible = false;
                        lObj.BackColor = AppShared.ChartSeatBackColor;
                    }
                    if (LLegFlag == "0")
                    {
                        lObj.BackColor = AppShared.ChartSeatBackColor;
                        lObj.ForeColor = Color.Black;
                        SeatCount = SeatCount + 1;
                        // The hidden label is named "lblCLUB" plus the seat text. It sits just
                        // under the button and is 10 pixels narrower. Its colours are copied once
                        // at creation, so later colour changes on the button do not reach it.
                        Label LblClub = new Label();
                        LblClub.Name = "lblCLUB" + lObj.Text;
                        LblClub.Visible = false;
                        LblClub.Text = lObj.Text;
                        LblClub.AutoSize = false;
                        LblClub.Size = new Size(lObj.Width - 10, 10);
                        LblClub.TextAlign = ContentAlignment.TopCenter;
                        LblClub.Font = new Font("Tahoma", 6.75f, FontStyle.Bold);
                        LblClub.BackColor = lObj.BackColor;
                        LblClub.ForeColor = lObj.ForeColor;
                        LblClub.Location = new Point(lObj.Location.X + 5, lObj.Location.Y + lObj.Height - 1);
                        LControl.Controls.Add(LblClub);
                        LblClub.BringToFront();
                    }
                    // Controls.Add puts the button behind the labels added before it in z-order.
                    LControl.Controls.Add(lObj);
                }
                // Hides the button panel and raises the main panel once every seat is placed.
                pnlButton.Visible = false;
                pnlMain.BringToFront();
                Application.DoEvents();

                // pnlActiveChart is set to the panel the seats were drawn into. The borders and
                // arrows below are added to that panel.
                if (isMain)
                {
                    // Uses the value already flipped at the top of the method. True shows and
                    // empties pnlUp and hides pnlDn, and false does the reverse.
                    if (FLastUpDownValue)
                    {
                        pnlDn.Visible = false;
                        pnlUp.Visible = true;
                        pnlUp.Controls.Clear();
                        pnlActiveChart = LControl as Panel;
                    }
                    else
                    {
                        pnlUp.Visible = false;
                        pnlDn.Visible = true;
                        pnlDn.Controls.Clear();
                        pnlActiveChart = LControl as Panel;
                    }
                    // The route, time, city and journey date of the current selection feed the
                    // schedule fetch. The date is passed as text in day, short month name and
                    // four-digit year form.
                    PROP_CurBookingVars pRows = GetSelectedRouteDetails();

                    int p_MainCompanyID = pRows.CM_CompanyID;
                    int p_RouteID = pRows.RM_RouteID;
                    int p_RouteTimeID = pRows.RT_RouteTimeID;
                    int p_CityID = pRows.RTM_FromCityID;
                    DateTime p_JourneyDate = (pRows.JM_JourneyStartDate);
                    DataTable tbl_BusSchDetails;
                    tbl_BusSchDetails = ITSBGW.FetchBusSchedule(p_MainCompanyID, p_RouteID, p_RouteTimeID, p_CityID, p_JourneyDate.ToString("dd-MMM-yyyy"), pRows.RTM_ISSameDay);

                    // The label is cleared first, so no bus type from a previous chart stays
                    // visible when the schedule comes back empty.
                    lblBusNo.Text = "";
                    if (tbl_BusSchDetails.Rows.Count > 0)
                    {
                        BUSTYPE = tbl_BusSchDetails.Rows[0]["BTM_BusTypeName"].ToString().Trim();
                        lblBusNo.Text = BUSTYPE;

                    }
                }
                // In non-main calls pnlActiveChart keeps whatever value an earlier main call gave
                // it, so the border, lines and arrows go to that panel.
                pnlActiveChart.BorderStyle = BorderStyle.FixedSingle;

                tmrLeft.Stop();

                Label lblOpenLeft = new Label();
                lblOpenLeft.Name = "lblOpenLeft";
                lblOpenLeft.Width = pnlDn.Width;
                lblOpenLeft.Height = 1;
                lblOpenLeft.BackColor = pnlUp.BackColor;
                lblOpenLeft.Location = new Point(1, pnlDn.Height - 2);
                pnlActiveChart.Controls.Add(lblOpenLeft);

                Label lblOpenTop = new Label();
                lblOpenTop.Name = "lblOpenTop";
                lblOpenTop.Width = pnlDn.Width;
                lblOpenTop.Height = 1;
                lblOpenTop.BackColor = pnlUp.BackColor;
                lblOpenTop.Location = new Point(1, 1);
                pnlActiveChart.Controls.Add(lblOpenTop);

                Label lblOpenClose = new Label();
                lblOpenClose.Name = "lblOpenClose";
                lblOpenClose.Width = 1;
                lblOpenClose.Height = pnlDn.Height;
                lblOpenClose.BackColor = pnlUp.BackColor;
                lblOpenClose.Location = new Point(1, 1);
                pnlActiveChart.Controls.Add(lblOpenClose);

                Label lblOpenRight = new Label();
                lblOpenRight.Name = "lblOpenRight";
                lblOpenRight.Width = 1;
                lblOpenRight.Height = pnlDn.Height;
                lblOpenRight.BackColor = pnlUp.BackColor;
                lblOpenRight.Location = new Point(pnlDn.Width - 20, 1);
                pnlActiveChart.Controls.Add(lblOpenRight);

                // The Prev arrow sits at the top-left corner.
                PictureBox pbxPnlDn = new PictureBox();
                pbxPnlDn.Size = new Size(20, 23);
                pbxPnlDn.Image = RptGalveVex.PrevChart4;
                pbxPnlDn.Tag = "pbxPnlDn";
                pbxPnlDn.Name = "pbxPnlDn";
                pbxPnlDn.SizeMode = PictureBoxSizeMode.Zoom;
                pbxPnlDn.Location = new Point(1, 1);
                pbxPnlDn.MouseHover += new System.EventHandler(CHANGECURSORTYPE);
                pbxPnlDn.MouseLeave += new System.EventHandler(CHANGEBACKTOOLTIP);
                pbxPnlDn.Click += new EventHandler(pbxPnlDn_Click);
                pbxPnlDn.MouseDown += new MouseEventHandler(panel_MouseDown);
                pbxPnlDn.MouseUp += new MouseEventHandler(panel_MouseUp);
                pnlActiveChart.Controls.Add(pbxPnlDn);

                PictureBox pbxPnlUp = new PictureBox();
                pbxPnlUp.Size = new Size(20, 23);
                pbxPnlUp.Tag = "pbxPnlUp";
                pbxPnlUp.Name = "pbxPnlUp";
                pbxPnlUp.Image = RptGalveVex.NextChart4;
                pbxPnlUp.SizeMode = PictureBoxSizeMode.Zoom;
                // The Next arrow sits at the bottom-right corner. For example, a 300 x 200 panel
                // puts its 20 x 23 image at (279, 176).
                pbxPnlUp.Location = new Point(pnlActiveChart.Width - pbxPnlUp.Width - 1, pnlActiveChart.Height - pbxPnlUp.Height - 1);
                pbxPnlUp.MouseHover += new System.EventHandler(CHANGECURSORTYPE);
                pbxPnlUp.MouseLeave += new System.EventHandler(CHANGEBACKTOOLTIP);
                // Both arrows share one click handler, which picks the direction from the sender's
                // Name.
                pbxPnlUp.Click += new EventHandler(pbxPnlDn_Click);
                pbxPnlUp.MouseDown += new MouseEventHandler(panel_MouseDown);
                pbxPnlUp.MouseUp += new MouseEventHandler(panel_MouseUp);

                pnlActiveChart.Controls.Add(pbxPnlUp);

                // With a single service both arrows are hidden. Otherwise Prev is hidden on the
                // first item and Next on the last, and with one item both checks also apply at
                // index 0.
                if (cmb_RouteTimeCount.Items.Count == 1)
                {
                    pbxPnlDn.Visible = false;
                    pbxPnlUp.Visible = false;
                }
                else
                {
                    pbxPnlDn.Visible = true;
                    pbxPnlUp.Visible = true;
                }

                if (cmb_RouteTimeCount.SelectedIndex == cmb_RouteTimeCount.Items.Count - 1)
                {
                    pbxPnlUp.Visible = false;
                }
                if (cmb_RouteTimeCount.SelectedIndex == 0)
                {
                    pbxPnlDn.Visible = false;
                }

                pnlActiveChart.BringToFront();


                // Lets the finished chart paint before control returns.
                Application.DoEvents();
            }
            catch (System.Exception Err)
            {
                // The error is only logged. No message is shown and whatever was drawn before the
                // failure stays in place.
                AppShared.ErrorLog("Bus Design " + Err.ToString());
            }
            // Reached after a normal finish or a caught exception, but not after the early return
            // for an empty layout.
            tmr_EnableTimer = false;
        }

        #region Seat And Arrow Handlers
        /// <summary>
        /// A click on a seat selects or releases it.
        /// </summary>
        private void lObj_Click(object sender, EventArgs e)
        {
            Seatfill_Click_New(sender as Button);
        }

        /// <summary>
        /// Escape leaves the seat chart for the service list.
        /// </summary>
        private void lObj_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                cmb_RouteTimeCount.Focus();
            }
        }

        /// <summary>
        /// Shows the company codes of the seat's bookings, which ApplyColorCode keeps in its Tag
        /// as "|A|,|B|".
        /// </summary>
        private void lObj_MouseHover(object sender, EventArgs e)
        {
            Button seat = sender as Button;
            // For example, a Tag of "|A|,|B|" shows as "A,B".
            ToolTipMouseHover.SetToolTip(seat, AppShared.SafeString(seat.Tag).Replace("|", ""));
        }

        /// <summary>
        /// A right click books the seat picked up by a drag (SeatButton_MouseRightClick); a left
        /// press on a held or unsold seat starts its drag (seatName_MouseDown); free and booked
        /// seats are left to lObj_Click.
        /// </summary>
        private void lObj_MouseDown(object sender, MouseEventArgs e)
        {
            // The right-click handler runs on every press first. The seat's back colour is then
            // mapped to a status code, and only Reserved or NotAvailable seats start a drag.
            SeatButton_MouseRightClick(sender, e);
            int code = GetSeatStatusCode((sender as Button).BackColor);
            if (code == (int)seatColor.Reserved || code == (int)seatColor.NotAvailable)
            {
                seatName_MouseDown(sender, e);
            }
        }

        /// <summary>
        /// Sets the hand cursor on every mouse move over a seat button.
        /// </summary>
        private void lObj_MouseMove(object sender, MouseEventArgs e)
        {
            (sender as Button).Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Prev (pbxPnlDn) and Next (pbxPnlUp) step the service list one departure and load its
        /// seat chart.
        /// </summary>
        private void pbxPnlDn_Click(object sender, EventArgs e)
        {
            // Prev subtracts 1 from the selected index and Next adds 1. For example, index 2 with
            // Prev gives 1. An index outside the list returns without any change.
            int index = cmb_RouteTimeCount.SelectedIndex + ((sender as PictureBox).Name == "pbxPnlDn" ? -1 : 1);
            if (index < 0 || index >= cmb_RouteTimeCount.Items.Count)
            {
                return;
            }
            // The flag is set before SelectedIndex changes, so it is already true when the combo's
            // change handling runs.
            isChartLoadPending = true;
            cmb_RouteTimeCount.SelectedIndex = index;
            LoadArrangement();
        }

        /// <summary>
        /// The chart arrows look pressed while the mouse button is down, as the toolbar buttons do.
        /// </summary>
        private void panel_MouseDown(object sender, MouseEventArgs e)
        {
            (sender as PictureBox).BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        /// Release restores a Fixed3D border, not None, so after the first press an arrow keeps a
        /// 3D border.
        /// </summary>
        private void panel_MouseUp(object sender, MouseEventArgs e)
        {
            (sender as PictureBox).BorderStyle = BorderStyle.Fixed3D;
        }
        #endregion Seat And Arrow Handlers
    }


}
