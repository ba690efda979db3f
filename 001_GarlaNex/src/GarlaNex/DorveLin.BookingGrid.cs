/*
 * Responds to clicks on the RowDataCur booking grid. One handler recolours selection so that three
 * action columns keep crimson text on the grid's background colour while the rest of the grid
 * follows the theme. The other handler reads a PNR number from the clicked row and branches on the
 * clicked column's header text into one of three flows. Each flow fetches the booking rows for
 * that PNR and agent, checks status, agent and rights, asks for confirmation, and then calls
 * DoBooking, xbtn_Cancel_Click (followed by a grid reload) or PrintTickets. Header texts,
 * constants and messages all come from integer-keyed calls instead of literals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GarlaNex
{
    public partial class DorveLin : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs for a clicked cell and compares the cell's value, not its column header, with the
        /// three action header texts. It restyles only when the value matches none of them. The
        /// cell, row and column lookups below have no index guard, so e.RowIndex must be a valid
        /// row.
        /// </summary>
        private void BookingGrid_CellHighlight(object sender, DataGridViewCellEventArgs e)
        {
            string headerText = AppShared.SafeString(this.RowDataCur.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
            if (headerText != A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(24467) && headerText != A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(54320) && headerText != A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(54335))
            {
                // Column-level DefaultCellStyle overrides the grid-level DefaultCellStyle in
                // DataGridView's style inheritance. The three action columns therefore keep
                // Crimson text even though the grid-wide selection colour is overwritten below.
                foreach (DataGridViewColumn current in this.RowDataCur.Columns)
                {
                    if (current.HeaderText == A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(54320) || current.HeaderText == A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(24467) || current.HeaderText == A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(54335))
                    {
                        current.DefaultCellStyle.SelectionForeColor = global::System.Drawing.Color.Crimson;
                        // Setting the selection background to the grid's own background colour
                        // hides the usual selection band on these columns, so only the text colour
                        // marks the selection.
                        current.DefaultCellStyle.SelectionBackColor = this.RowDataCur.BackgroundColor;
                    }
                }
                // Cells[string] looks up by column Name, not HeaderText, and throws if no column
                // has that name. The .DataGridView property leads back to the grid itself, so each
                // of these lines writes the same grid-wide DefaultCellStyle, not a per-cell or
                // per-column style.
                this.RowDataCur.Rows[e.RowIndex].Cells[A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(54320)].DataGridView.DefaultCellStyle.SelectionForeColor = global::System.Drawing.Color.Red;
                this.RowDataCur.Rows[e.RowIndex].Cells[A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(24467)].DataGridView.DefaultCellStyle.SelectionForeColor = global::System.Drawing.Color.Red;
                this.RowDataCur.Rows[e.RowIndex].Cells[A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(54335)].DataGridView.DefaultCellStyle.SelectionForeColor = global::System.Drawing.Color.Red;
                // Black is the starting value, and every branch of the chain below replaces it:
                // three theme ids choose White, Black or White, and any other Theme_Id falls
                // through to Maroon.
                global::System.Drawing.Color selectionForeColor = global::System.Drawing.Color.Black;
                if (AppShared.Theme_Id == A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36156))
                {
                    selectionForeColor = global::System.Drawing.Color.White;
                }
                else if (AppShared.Theme_Id == A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36160))
                {
                    selectionForeColor = global::System.Drawing.Color.Black;
                }
                else if (AppShared.Theme_Id == A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36164))
                {
                    selectionForeColor = global::System.Drawing.Color.White;
                }
                else
                {
                    selectionForeColor = global::System.Drawing.Color.Maroon;
                }
                // These seven writes all reach the same grid-wide style as the Red writes above.
                // After them the grid's selection text colour is selectionForeColor, and the
                // action columns are still overridden by their column styles.
                this.RowDataCur.Rows[e.RowIndex].Cells[A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(28182)].DataGridView.DefaultCellStyle.SelectionForeColor = selectionForeColor;
                this.RowDataCur.Rows[e.RowIndex].Cells[A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(12662)].DataGridView.DefaultCellStyle.SelectionForeColor = selectionForeColor;
                this.RowDataCur.Rows[e.RowIndex].Cells[A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(9798)].DataGridView.DefaultCellStyle.SelectionForeColor = selectionForeColor;
                this.RowDataCur.Rows[e.RowIndex].Cells[A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(54348)].DataGridView.DefaultCellStyle.SelectionForeColor = selectionForeColor;
                this.RowDataCur.Rows[e.RowIndex].Cells[A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(9831)].DataGridView.DefaultCellStyle.SelectionForeColor = selectionForeColor;
                this.RowDataCur.Rows[e.RowIndex].Cells[A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(54367)].DataGridView.DefaultCellStyle.SelectionForeColor = selectionForeColor;
                this.RowDataCur.Rows[e.RowIndex].Cells[A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(9270)].DataGridView.DefaultCellStyle.SelectionForeColor = selectionForeColor;
            }
        }
        /// <summary>
        /// Dispatches a click on RowDataCur by the clicked column's header text, compared
        /// case-insensitively through ToUpper on both sides. The outer catch discards any exception
        /// from any branch, so a failed fetch or a bad cell reference ends the handler with no
        /// message.
        /// </summary>
        private void BookingGrid_CellAction(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string text = "";
                // Returns before any cell of the row is read when the row index is below the
                // fetched bound.
                if (e.RowIndex < A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36168))
                {
                    return;
                }
                // num is the PNR passed to every fetch and to PrintTickets. If the read below
                // fails, it keeps this starting value.
                int num = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36172);
                // Set before the PNR is read. Only a path that reaches the end of the outer try
                // resets it; every return in the branches leaves it as set here.
                this.suppressSelectionEvents = (A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36176) != 0);
                try
                {
                    // pnrSearchText is assigned before the conversion. If ConvertToInt32 throws,
                    // the field holds the new cell text while num keeps its starting value,
                    // because the empty catch swallows the error.
                    this.pnrSearchText = AppShared.SafeString(this.RowDataCur.Rows[e.RowIndex].Cells[A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(12662)].Value);
                    num = AppShared.ConvertToInt32(this.pnrSearchText);
                }
                catch
                {
                }
                // First flow: fetch the PNR's booking rows and, after checks and a Yes answer,
                // hand them to DoBooking.
                if (this.RowDataCur.Columns[e.ColumnIndex].HeaderText.ToUpper() == A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(54335).ToUpper())
                {
                    DataTable dataTable = new DataTable();
                    dataTable = ITSBGW.FetchAllBookingDataByPNRNO(num, AppShared.Agent_ID);
                    // When the fetch returns no qualifying rows, the else branch below shows a
                    // message and returns. Only the row at the fetched index is inspected for
                    // status and owner.
                    if (dataTable.Rows.Count > A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36180))
                    {
                        int num2 = AppShared.ConvertToInt32(dataTable.Rows[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36184)][A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(43251)]);
                        // Any value in the status column other than the expected constant stops
                        // the flow with a message.
                        if (num2 != A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36188))
                        {
                            ITSMessageBox.Show(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(43807), AppShared.MessageTitle, (ITSMessageBox.MessageIcon)A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36192));
                            return;
                        }
                        else
                        {
                            // The booking's agent column must equal the logged-in
                            // AppShared.Agent_ID. Another agent's booking gets the same message as
                            // the status check.
                            if (AppShared.ConvertToInt32(dataTable.Rows[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36196)][A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(10135)]) != AppShared.Agent_ID)
                            {
                                ITSMessageBox.Show(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(43807), AppShared.MessageTitle, (ITSMessageBox.MessageIcon)A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36200));
                                return;
                            }
                            else
                            {
                                // If the answer is anything but Yes, no branch returns, so control
                                // drops to the final suppressSelectionEvents reset.
                                if (ITSMessageBox.Show(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(65230), AppShared.MessageTitle, (ITSMessageBox.MessageButtons)A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36204), (ITSMessageBox.MessageDefaultButton)A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36208), (ITSMessageBox.MessageIcon)A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36212)) == ITSMessageBox.DialogResult.Yes)
                                {
                                    this.grpTicketDetails.Visible = (A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36216) != 0);
                                    // The grid is unbound and DoEvents lets it repaint empty
                                    // before the menu and controls change state and DoBooking
                                    // receives the fetched table.
                                    this.RowDataCur.DataSource = null;
                                    global::System.Windows.Forms.Application.DoEvents();
                                    this.SetMenuAndDragSeat(A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36220) != 0, A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36224) != 0);
                                    this.ToogleControlsHabilty(A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36228) != 0);
                                    this.DoBooking(dataTable);
                                    global::System.Windows.Forms.Application.DoEvents();
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        text = A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(65323);
                        ITSMessageBox.Show(text, AppShared.MessageTitle, (ITSMessageBox.MessageIcon)A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36232));
                        return;
                    }
                }
                else
                {
                    // Second flow: checks rights and a time window, confirms, calls
                    // xbtn_Cancel_Click with the fetched rows, then reloads the grid for the
                    // current route.
                    if (this.RowDataCur.Columns[e.ColumnIndex].HeaderText.ToUpper() == A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(24467).ToUpper())
                    {
                        DataTable dataTable = ITSBGW.FetchAllBookingDataByPNRNO(num, AppShared.Agent_ID);
                        string text2 = "";
                        // Builds a list from one column of every row, appending the separator
                        // after each value. For values "A" and "B" with separator s this gives "A"
                        // + s + "B" + s.
                        for (int i = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36236); i < dataTable.Rows.Count; i += A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36240))
                        {
                            text2 = text2 + dataTable.Rows[i][A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(14920)].ToString() + A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(3578);
                        }
                        // Trims the fetched number of trailing characters only when the text is
                        // longer than the bound, so an empty list from zero rows stays "".
                        if (text2.Length > A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36244))
                        {
                            text2 = text2.Remove(text2.Length - A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36248));
                        }
                        if (dataTable.Rows.Count > A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36252))
                        {
                            int num2 = AppShared.ConvertToInt32(dataTable.Rows[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36256)][A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(43251)]);
                            if (num2 != A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36260))
                            {
                                ITSMessageBox.Show(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(65410), AppShared.MessageTitle, (ITSMessageBox.MessageIcon)A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36264));
                                return;
                            }
                            else
                            {
                                if (AppShared.ConvertToInt32(dataTable.Rows[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36268)][A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(10135)]) != AppShared.Agent_ID)
                                {
                                    ITSMessageBox.Show(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(65550), AppShared.MessageTitle, (ITSMessageBox.MessageIcon)A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36272));
                                    // Besides the owner message, this path also sets
                                    // isChartLoadPending from a fetched flag before returning.
                                    this.isChartLoadPending = (A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36276) != 0);
                                    return;
                                }
                                else
                                {
                                    // All values below come from the single row at the fetched
                                    // index. num3 selects which right applies, num5 is passed to
                                    // SetUserRights and to the rights check, and num4 and num6 go
                                    // only to that check.
                                    int cr = AppShared.ConvertToInt32(dataTable.Rows[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36280)][A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(9125)]);
                                    int num3 = AppShared.ConvertToInt32(dataTable.Rows[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36284)][A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(9067)]);
                                    string text3 = AppShared.SafeString(dataTable.Rows[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36288)][A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(61167)].ToString());
                                    string text4 = AppShared.SafeString(dataTable.Rows[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36292)][A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(8679)].ToString());
                                    int num4 = AppShared.ConvertToInt32(dataTable.Rows[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36296)][A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(12262)]);
                                    int num5 = AppShared.ConvertToInt32(dataTable.Rows[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36300)][A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(8716)]);
                                    double num6 = AppShared.ConvertToDouble(dataTable.Rows[A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36304)][A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(9237)]);
                                    int num7 = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36308);
                                    double d = A.c4c472a5c518edaee2572c5a977de17ac.c3623ddfc0ba43f8f112b2365bd39d178(36312);
                                    double d2 = A.c4c472a5c518edaee2572c5a977de17ac.c3623ddfc0ba43f8f112b2365bd39d178(36320);
                                    double d3 = A.c4c472a5c518edaee2572c5a977de17ac.c3623ddfc0ba43f8f112b2365bd39d178(36328);
                                    string text5 = "";
                                    AppShared.AgentRights agentRights = new AppShared.AgentRights();
                                    agentRights = AppShared.SetUserRights(num5);
                                    // flag starts from a fetched default. It keeps that default
                                    // when num3 matches none of the three cases, and text6 then
                                    // stays empty in the refusal message.
                                    bool flag = (byte)(A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36336)) != 0;
                                    string text6 = "";
                                    // One num3 value is governed by CancelAgentTKT, one by a fixed
                                    // fetched flag with no label, and one by
                                    // AllowCardBookingCancel.
                                    if (num3 == A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36340))
                                    {
                                        flag = agentRights.CancelAgentTKT;
                                        text6 = A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(65690);
                                    }
                                    else
                                    {
                                        if (num3 == A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36344))
                                        {
                                            flag = ((byte)(A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36348)) != 0);
                                        }
                                        else
                                        {
                                            if (num3 == A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36352))
                                            {
                                                flag = agentRights.AllowCardBookingCancel;
                                                text6 = A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(31484);
                                            }
                                        }
                                    }
                                    if (!flag)
                                    {
                                        text = A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(65701) + text6 + A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(65804);
                                        ITSMessageBox.Show(text, AppShared.MessageTitle, (ITSMessageBox.MessageIcon)A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36356));
                                        return;
                                    }
                                    else
                                    {
                                        // HaveRightForCANCELBFMin returns whether the action is
                                        // allowed and fills num7, the three doubles and text5
                                        // through out parameters. Their starting values above are
                                        // replaced by the call.
                                        bool flag2 = ITSBGW.HaveRightForCANCELBFMin(num5, num, AppShared.Agent_ID, num4, num6, out num7, out d, out d2, out d3, out text5);
                                        if (!flag2)
                                        {
                                            // num7 is divided by 60.0 before formatting, so for
                                            // example 90 becomes 1.5 for BuildDepTime.
                                            string str = this.BuildDepTime(num7 / 60.0);
                                            // The refusal text picks one of two fragments
                                            // depending on whether num7 is zero, embeds text4 and
                                            // text3, and appends the formatted str only when num7
                                            // exceeds the fetched bound.
                                            text = string.Concat(new string[]
                                            {
                                                A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(61188),
                                                (num7 == 0) ? A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(61242) : A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(61219),
                                                A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(61273),
                                                text4,
                                                A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(61449),
                                                text3,
                                                A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(35438),
                                                (num7 > A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36396)) ? (A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(61496) + str) : ""
                                            });
                                            ITSMessageBox.Show(text, AppShared.MessageTitle, (ITSMessageBox.MessageIcon)A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36400));
                                            return;
                                        }
                                        else
                                        {
                                            // The confirmation shows pnrSearchText, the joined
                                            // list in its own fragment only when it is non-empty,
                                            // and the text5 returned by the rights check.
                                            text = A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(61593) + this.pnrSearchText + ((text2 != "") ? (A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(61680) + text2 + A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(35438)) : "") + A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(61709) + text5;
                                            // The result is cast to int and compared with a
                                            // fetched constant. Any other answer proceeds. The
                                            // method returns after this block either way, so this
                                            // flow never reaches the final reset.
                                            if ((int)ITSMessageBox.Show(text, AppShared.MessageTitle, (ITSMessageBox.MessageButtons)A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36432), (ITSMessageBox.MessageDefaultButton)A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36436), (ITSMessageBox.MessageIcon)A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36440)) != A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36444))
                                            {
                                                // xbtn_Cancel_Click receives the first fetched
                                                // table. dataTable is reused afterwards for the
                                                // reload.
                                                this.xbtn_Cancel_Click(dataTable);
                                                global::System.Windows.Forms.Application.DoEvents();
                                                this.grpTicketDetails.BringToFront();
                                                // The reload uses the current route selection, the
                                                // journey start date formatted with the fetched
                                                // pattern, and num3 from the row just processed,
                                                // then names the table before ShowBookings.
                                                PROP_CurBookingVars proP_CurBookingVars = this.GetCurrentRouteDetails();
                                                int cM_CompanyID = proP_CurBookingVars.CM_CompanyID;
                                                DateTime jM_JourneyStartDate = proP_CurBookingVars.JM_JourneyStartDate;
                                                dataTable = ITSBGW.FetchTicketDetailsByBookingType(cM_CompanyID, jM_JourneyStartDate.ToString(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(27479)), proP_CurBookingVars.RM_RouteID, proP_CurBookingVars.RT_RouteTimeID, proP_CurBookingVars.MainArragementID, AppShared.Agent_ID, proP_CurBookingVars.RTM_FromCityID, num3, proP_CurBookingVars.RTM_ISSameDay);
                                                dataTable.TableName = A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(42543);
                                                this.ShowBookings(dataTable);
                                                // Clears the PNR text and number and sets the
                                                // transaction type back to a fetched value so the
                                                // next click starts fresh.
                                                this.pnrSearchText = "";
                                                num = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36448);
                                                this.currentTransactionType = (AppShared.TransactionType)A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36452);
                                                global::System.Windows.Forms.Application.DoEvents();
                                            }
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            text = A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(65823);
                            ITSMessageBox.Show(text, AppShared.MessageTitle, (ITSMessageBox.MessageIcon)A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36456));
                            return;
                        }
                    }
                    else
                    {
                        // Third flow: reprint, gated by ReprintAgentTKT from the selected route's
                        // agent rights, not by the per-row SetUserRights used in the second flow.
                        if (this.RowDataCur.Columns[e.ColumnIndex].HeaderText.ToUpper() == A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(54320).ToUpper())
                        {
                            if (!this.selectedRouteVars.CurrentAgentRIGHTS.ReprintAgentTKT)
                            {
                                text = A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(65900);
                                ITSMessageBox.Show(text, AppShared.MessageTitle, (ITSMessageBox.MessageIcon)A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36460));
                                return;
                            }
                            else
                            {
                                // A No answer skips every step here and falls through to the final
                                // suppressSelectionEvents reset.
                                if (ITSMessageBox.Show(A.c6e6a5cdd1d5ade6d899854c48e6b0d6b.c7047b0bb41c4073519622d543cb0cb23(66023), AppShared.MessageTitle, (ITSMessageBox.MessageButtons)A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36464), (ITSMessageBox.MessageDefaultButton)A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36468), (ITSMessageBox.MessageIcon)A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36472)) == ITSMessageBox.DialogResult.Yes)
                                {
                                    global::System.Windows.Forms.Application.DoEvents();
                                    // ITSMarkUp is shown modally and its result is not checked, so
                                    // PrintTickets runs however that dialog closes.
                                    global::GarlaNex.ITSMarkUp iTSMarkUp = new global::GarlaNex.ITSMarkUp();
                                    global::System.Windows.Forms.DialogResult dialogResult = iTSMarkUp.ShowDialog();
                                    global::System.Windows.Forms.Application.DoEvents();
                                    global::System.GC.Collect();
                                    // num may still hold its starting value if the PNR read failed
                                    // earlier.
                                    this.PrintTickets(num);
                                    this.pnrSearchText = "";
                                    num = A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36476);
                                    this.currentTransactionType = (AppShared.TransactionType)A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36480);
                                    return;
                                }
                            }
                        }
                    }
                }
                // Reached only when no branch returned: for a column matching none of the three
                // headers, or after a No on the first or third flow's confirmation.
                this.suppressSelectionEvents = (A.c4c472a5c518edaee2572c5a977de17ac.c25e96d6b1a2eea348b396ebed9c5bb15(36484) != 0);
            }
            catch
            {
            }
        }
    }
}
