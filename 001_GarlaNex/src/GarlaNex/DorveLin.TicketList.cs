/*
 * Fills and styles the booking grid of the DorveLin form and manages its seat panels. ShowBookings
 * rebuilds the incoming booking rows into a new table of ten display columns and binds it to
 * bookingGrid. It then sizes, colours and labels the grid by column name, with colours also chosen
 * by AppShared.Theme_Id. An empty result clears the grid columns and shows messageLabel instead,
 * and both outcomes finish through SetActionButtons. ClearSeatPanels empties seatPanel,
 * seatInfoPanel and seatHolderPanel, then goes through ResetSeatGrid into ShowSeatGrid with an
 * empty table; ShowSeatGrid otherwise lays out one label per seat row.
 */
namespace GarlaNex
{
    using CrystalDecisions.Windows.Forms;
    using System.Data.SqlClient;
    using System.Media;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Web.Security;
    using CrystalDecisions.CrystalReports.Engine;
    using System.Windows.Forms.Design;
    using CrystalDecisions.Shared;
    using System.Data;
    using System.Web;
    public partial class DorveLin : Form
    {
        /// <summary>
        /// Any exception during the rebuild or styling is caught at the end, and the catch only
        /// sets the group box visibility, so styling steps that already ran stay in place.
        /// </summary>
        private void ShowBookings(DataTable bookings)
        {
            try
            {
                // The caller's table is copied, and the parameter is then reused for the new
                // display table, so all source values below are read from the copy.
                DataTable table = bookings.Copy();
                bookings = new DataTable();
                // Every later grid lookup in this method indexes columns by these same names, so a
                // column renamed here must also be renamed in the width, header and colour steps.
                DataColumn column = bookings.Columns.Add(Protection.StringTable.Get(0x6E16), typeof(string));
                DataColumn column2 = bookings.Columns.Add(Protection.StringTable.Get(0xD430), typeof(string));
                DataColumn column3 = bookings.Columns.Add(Protection.StringTable.Get(0x5F93), typeof(string));
                DataColumn column4 = bookings.Columns.Add(Protection.StringTable.Get(0xD43F), typeof(string));
                // This column and the one added after column6 get no variable, but they are still
                // filled for each row and sized by name below.
                bookings.Columns.Add(Protection.StringTable.Get(0x3176), typeof(string));
                DataColumn column5 = bookings.Columns.Add(Protection.StringTable.Get(0x2646), typeof(string));
                DataColumn column6 = bookings.Columns.Add(Protection.StringTable.Get(0xD44C), typeof(string));
                bookings.Columns.Add(Protection.StringTable.Get(0x2667), typeof(string));
                DataColumn column7 = bookings.Columns.Add(Protection.StringTable.Get(0xD45F), typeof(string));
                // Only this last column is typed int; the other nine hold strings.
                DataColumn column8 = bookings.Columns.Add(Protection.StringTable.Get(0x2436), typeof(int));
                // The start index and step both come from the number table. The displayed row
                // number is built from the same index plus a further table offset, so each row and
                // its number stay in step.
                for (int i = Protection.NumberTable.Get(0x763C); i < table.Rows.Count; i += Protection.NumberTable.Get(0x7644))
                {
                    DataRow row = bookings.NewRow();
                    row[Protection.StringTable.Get(0x6E16)] = (i + Protection.NumberTable.Get(0x7640)).ToString();
                    // Unlike the other copied values, this column is filled from a source column
                    // with a different name.
                    row[Protection.StringTable.Get(0x3176)] = AppShared.SafeString(table.Rows[i][Protection.StringTable.Get(0x2A4E)]);
                    row[Protection.StringTable.Get(0xD44C)] = AppShared.SafeString(table.Rows[i][Protection.StringTable.Get(0xD44C)]);
                    row[Protection.StringTable.Get(0x2646)] = AppShared.SafeString(table.Rows[i][Protection.StringTable.Get(0x2646)]);
                    row[Protection.StringTable.Get(0x2667)] = AppShared.SafeString(table.Rows[i][Protection.StringTable.Get(0x2667)]);
                    row[Protection.StringTable.Get(0xD45F)] = AppShared.SafeString(table.Rows[i][Protection.StringTable.Get(0xD45F)]);
                    // Because this display column is typed int, its value goes through
                    // AppShared.ConvertToInt32 rather than SafeString.
                    row[Protection.StringTable.Get(0x2436)] = AppShared.ConvertToInt32(table.Rows[i][Protection.StringTable.Get(0x2436)]);
                    // Each of these three cells holds its own column name as text, the same in
                    // every row; these are the columns drawn in blue later.
                    row[Protection.StringTable.Get(0xD430)] = Protection.StringTable.Get(0xD430);
                    row[Protection.StringTable.Get(0x5F93)] = Protection.StringTable.Get(0x5F93);
                    row[Protection.StringTable.Get(0xD43F)] = Protection.StringTable.Get(0xD43F);
                    bookings.Rows.Add(row);
                }
                // The source table name is carried over because the header text of the row number
                // column depends on it further down.
                bookings.TableName = table.TableName;
                // The group box takes the header panel colour and a fixed position and size from
                // the number table, and the grid and more link are placed inside it.
                this.bookingGroupBox.BackColor = this.headerPanel.BackColor;
                this.bookingGroupBox.ForeColor = Color.White;
                this.bookingGroupBox.Location = new Point(Protection.NumberTable.Get(0x7648), Protection.NumberTable.Get(0x764C));
                this.bookingGroupBox.Size = new Size(Protection.NumberTable.Get(0x7650), Protection.NumberTable.Get(0x7654));
                this.bookingGrid.Height = Protection.NumberTable.Get(0x7658);
                this.bookingGrid.Width = Protection.NumberTable.Get(0x765C);
                this.bookingGrid.Location = new Point(Protection.NumberTable.Get(0x7660), Protection.NumberTable.Get(0x7664));
                this.moreLinkLabel.Location = new Point(Protection.NumberTable.Get(0x7668), Protection.NumberTable.Get(0x766C));
                this.bookingGrid.ColumnHeadersDefaultCellStyle.BackColor = this.headerPanel.BackColor;
                // The header border style is one of two table values, chosen by whether the theme
                // matches a single id.
                if (AppShared.Theme_Id == Protection.NumberTable.Get(0x7670))
                {
                    this.bookingGrid.ColumnHeadersBorderStyle = (DataGridViewHeaderBorderStyle) Protection.NumberTable.Get(0x7674);
                }
                else
                {
                    this.bookingGrid.ColumnHeadersBorderStyle = (DataGridViewHeaderBorderStyle) Protection.NumberTable.Get(0x7678);
                }
                // Crimson header text applies only when the theme id is none of the six values
                // listed, zero being one of them; any listed theme gets WhiteSmoke.
                if ((((AppShared.Theme_Id != 0) && (AppShared.Theme_Id != Protection.NumberTable.Get(0x767C))) && (AppShared.Theme_Id != Protection.NumberTable.Get(0x7680))) && (((AppShared.Theme_Id != Protection.NumberTable.Get(0x7684)) && (AppShared.Theme_Id != Protection.NumberTable.Get(0x7688))) && (AppShared.Theme_Id != Protection.NumberTable.Get(0x768C))))
                {
                    this.bookingGrid.ColumnHeadersDefaultCellStyle.ForeColor = Color.Crimson;
                }
                else
                {
                    this.bookingGrid.ColumnHeadersDefaultCellStyle.ForeColor = Color.WhiteSmoke;
                }
                this.bookingGrid.RowsDefaultCellStyle.BackColor = this.bodyPanel.BackColor;
                this.bookingGrid.CellBorderStyle = (DataGridViewCellBorderStyle) Protection.NumberTable.Get(0x7690);
                // Three theme ids are checked in order for the row text colour and the first match
                // wins; every other id falls back to black.
                if (AppShared.Theme_Id == Protection.NumberTable.Get(0x7694))
                {
                    this.bookingGrid.RowsDefaultCellStyle.ForeColor = Color.DarkKhaki;
                }
                else if (AppShared.Theme_Id == Protection.NumberTable.Get(0x7698))
                {
                    this.bookingGrid.RowsDefaultCellStyle.ForeColor = Color.Black;
                }
                else if (AppShared.Theme_Id == Protection.NumberTable.Get(0x769C))
                {
                    this.bookingGrid.RowsDefaultCellStyle.ForeColor = Color.White;
                }
                else
                {
                    this.bookingGrid.RowsDefaultCellStyle.ForeColor = Color.Black;
                }
                this.bookingGrid.BackgroundColor = this.bodyPanel.BackColor;
                // The selection back colour equals the grid background, so a selected row stands
                // out only through its black selection text.
                this.bookingGrid.DefaultCellStyle.SelectionBackColor = this.bookingGrid.BackgroundColor;
                this.bookingGrid.DefaultCellStyle.SelectionForeColor = Color.Black;
                this.bookingGrid.RowHeadersVisible = Protection.NumberTable.Get(0x76A0) != 0;
                this.messageLabel.Width = Protection.NumberTable.Get(0x76A4);
                // The empty check counts rows of the rebuilt table, so it reflects only the rows
                // the loop produced, not every row in the source.
                if (bookings.Rows.Count == 0)
                {
                    // Clearing the columns keeps bound columns from an earlier call from showing
                    // behind the message.
                    this.bookingGrid.Columns.Clear();
                    this.messageLabel.Text = Protection.StringTable.Get(0xD476);
                    this.messageLabel.Visible = Protection.NumberTable.Get(0x76A8) != 0;
                    this.bookingGroupBox.Visible = Protection.NumberTable.Get(0x76AC) != 0;
                    this.messageLabel.BackColor = this.bodyPanel.BackColor;
                    this.bookingGroupBox.BringToFront();
                    this.SetActionButtons(Protection.NumberTable.Get(0x76B0) != 0, Protection.NumberTable.Get(0x76B4) != 0);
                }
                else
                {
                    // Columns are cleared before binding so the grid regenerates them from the new
                    // table. The name lookups below rely on those generated columns being named
                    // after the DataColumns; a missing name gives null, then a
                    // NullReferenceException that ends in the catch block.
                    this.bookingGrid.Columns.Clear();
                    this.bookingGrid.DataSource = bookings;
                    this.bookingGrid.Refresh();
                    // Only the working copy is disposed; the rebuilt table stays bound as the
                    // grid's data source.
                    table.Dispose();
                    this.bookingGrid.Refresh();
                    this.bookingGrid.Columns[Protection.StringTable.Get(0x6E16)].Width = Protection.NumberTable.Get(0x76B8);
                    this.bookingGrid.Columns[Protection.StringTable.Get(0xD430)].Width = Protection.NumberTable.Get(0x76BC);
                    this.bookingGrid.Columns[Protection.StringTable.Get(0x5F93)].Width = Protection.NumberTable.Get(0x76C0);
                    this.bookingGrid.Columns[Protection.StringTable.Get(0xD43F)].Width = Protection.NumberTable.Get(0x76C4);
                    this.bookingGrid.Columns[Protection.StringTable.Get(0x3176)].Width = Protection.NumberTable.Get(0x76C8);
                    this.bookingGrid.Columns[Protection.StringTable.Get(0x2646)].Width = Protection.NumberTable.Get(0x76CC);
                    this.bookingGrid.Columns[Protection.StringTable.Get(0x2436)].Width = Protection.NumberTable.Get(0x76D0);
                    this.bookingGrid.Columns[Protection.StringTable.Get(0xD44C)].Width = Protection.NumberTable.Get(0x76D4);
                    this.bookingGrid.Columns[Protection.StringTable.Get(0x2667)].Width = Protection.NumberTable.Get(0x76D8);
                    this.bookingGrid.Columns[Protection.StringTable.Get(0xD45F)].Width = Protection.NumberTable.Get(0x76DC);
                    // When the carried-over table name equals one specific value, the row number
                    // column gets an empty header; otherwise it gets text from the string table.
                    if (bookings.TableName != Protection.StringTable.Get(0xA62F))
                    {
                        this.bookingGrid.Columns[Protection.StringTable.Get(0x6E16)].HeaderText = Protection.StringTable.Get(0xD4A7);
                    }
                    else
                    {
                        this.bookingGrid.Columns[Protection.StringTable.Get(0x6E16)].HeaderText = "";
                    }
                    this.bookingGrid.Columns[Protection.StringTable.Get(0x3176)].HeaderText = Protection.StringTable.Get(0xD4B2);
                    this.bookingGrid.Columns[Protection.StringTable.Get(0x2646)].HeaderText = Protection.StringTable.Get(0xD4BD);
                    this.bookingGrid.Columns[Protection.StringTable.Get(0xD44C)].HeaderText = Protection.StringTable.Get(0xD4DA);
                    this.bookingGrid.Columns[Protection.StringTable.Get(0x2436)].HeaderText = Protection.StringTable.Get(0xD4F7);
                    this.bookingGrid.Columns[Protection.StringTable.Get(0x2667)].HeaderText = Protection.StringTable.Get(0xD506);
                    this.bookingGrid.Columns[Protection.StringTable.Get(0xD45F)].HeaderText = Protection.StringTable.Get(0xD519);
                    // The three columns whose cells repeat their own names are coloured blue, and
                    // all other columns are black.
                    this.bookingGrid.Columns[Protection.StringTable.Get(0xD430)].DefaultCellStyle.ForeColor = Color.Blue;
                    this.bookingGrid.Columns[Protection.StringTable.Get(0x5F93)].DefaultCellStyle.ForeColor = Color.Blue;
                    this.bookingGrid.Columns[Protection.StringTable.Get(0xD43F)].DefaultCellStyle.ForeColor = Color.Blue;
                    this.bookingGrid.Columns[Protection.StringTable.Get(0x6E16)].DefaultCellStyle.ForeColor = Color.Black;
                    this.bookingGrid.Columns[Protection.StringTable.Get(0x3176)].DefaultCellStyle.ForeColor = Color.Black;
                    this.bookingGrid.Columns[Protection.StringTable.Get(0xD44C)].DefaultCellStyle.ForeColor = Color.Black;
                    this.bookingGrid.Columns[Protection.StringTable.Get(0x2667)].DefaultCellStyle.ForeColor = Color.Black;
                    this.bookingGrid.Columns[Protection.StringTable.Get(0xD45F)].DefaultCellStyle.ForeColor = Color.Black;
                    this.bookingGrid.Columns[Protection.StringTable.Get(0x2646)].DefaultCellStyle.ForeColor = Color.Black;
                    this.bookingGrid.Columns[Protection.StringTable.Get(0x2436)].DefaultCellStyle.ForeColor = Color.Black;
                    this.bookingGroupBox.Visible = Protection.NumberTable.Get(0x76E0) != 0;
                    this.bookingGroupBox.BringToFront();
                    this.messageLabel.BackColor = this.bodyPanel.BackColor;
                    // Whether messageLabel shows depends on the grid row count exceeding a
                    // threshold taken from the number table.
                    if (this.bookingGrid.Rows.Count > Protection.NumberTable.Get(0x76E4))
                    {
                        this.messageLabel.Visible = Protection.NumberTable.Get(0x76E8) != 0;
                    }
                    else
                    {
                        this.messageLabel.Visible = Protection.NumberTable.Get(0x76EC) != 0;
                    }
                    this.SetActionButtons(Protection.NumberTable.Get(0x76F0) != 0, Protection.NumberTable.Get(0x76F4) != 0);
                    this.bookingGrid.ColumnHeadersDefaultCellStyle.Alignment = (DataGridViewContentAlignment) Protection.NumberTable.Get(0x76F8);
                    // Every column, including the three blue ones, gets the same sort mode value.
                    foreach (DataGridViewColumn column9 in this.bookingGrid.Columns)
                    {
                        column9.SortMode = (DataGridViewColumnSortMode) Protection.NumberTable.Get(0x76FC);
                    }
                    this.bookingGrid.Refresh();
                }
            }
            catch
            {
                // Any failure while building or styling lands here, and the steps that already ran
                // are not undone.
                this.bookingGroupBox.Visible = Protection.NumberTable.Get(0x7700) != 0;
            }
        }

        private void ResetSeatGrid()
        {
            // Passing an empty table makes ShowSeatGrid clear seatInfoPanel and hide it, because
            // it sets visibility from the row count.
            this.ShowSeatGrid(Protection.NumberTable.Get(0x77B0), new DataTable());
        }

        private void ClearSeatPanels()
        {
            this.seatPanel.Visible = Protection.NumberTable.Get(0x77B4) != 0;
            this.seatPanel.Controls.Clear();
            // ResetSeatGrid runs after this line and sets seatInfoPanel.Visible to false for its
            // empty table, whatever value is set here.
            this.seatInfoPanel.Visible = Protection.NumberTable.Get(0x77B8) != 0;
            this.seatInfoPanel.Controls.Clear();
            // Only seatHolderPanel is checked for null before it is cleared; the other panels are
            // used directly.
            if (this.seatHolderPanel != null)
            {
                this.seatHolderPanel.Controls.Clear();
            }
            this.ResetSeatGrid();
            // seatsLoaded is reset last, after all panels have been emptied.
            this.seatsLoaded = Protection.NumberTable.Get(0x77BC) != 0;
        }

        private Panel seatHolderPanel;
        private Panel bodyPanel;
        private Panel headerPanel;
        private Panel seatPanel;
        private Panel seatInfoPanel;
        private GroupBox bookingGroupBox;
        private Label messageLabel;
        private DataGridView bookingGrid;
        private LinkLabel moreLinkLabel;
        /// <summary>
        /// ClearSeatPanels is the only method in this file that writes this flag, and it sets it
        /// from a number table value.
        /// </summary>
        private bool seatsLoaded;

        /// <summary>
        /// Enables the booking grid with its action columns and shows or hides the more link.
        /// </summary>
        private void SetActionButtons(bool p_Enable, bool p_ShowMore)
        {
            // A disabled grid takes no clicks or selection on any of its rows.
            this.bookingGrid.Enabled = p_Enable;
            this.moreLinkLabel.Visible = p_ShowMore;
        }

        /// <summary>
        /// Shows the seats of the table in the seat info panel, one label per row (first column),
        /// p_SeatsPerLine to a line; an empty table leaves the panel empty and hidden.
        /// </summary>
        private void ShowSeatGrid(int p_SeatsPerLine, DataTable p_Seats)
        {
            this.seatInfoPanel.Controls.Clear();
            // A zero or negative count falls back to one seat per line, which also keeps the
            // division and modulo below from dividing by zero.
            int perLine = p_SeatsPerLine > 0 ? p_SeatsPerLine : 1;
            for (int i = 0; i < p_Seats.Rows.Count; i++)
            {
                Label lblSeat = new Label();
                lblSeat.AutoSize = true;
                lblSeat.Text = AppShared.SafeString(p_Seats.Rows[i][0]);
                lblSeat.Location = new Point((i % perLine) * 50, (i / perLine) * 20);
                this.seatInfoPanel.Controls.Add(lblSeat);
            }
            // Visibility follows the row count, so an empty table leaves the panel hidden.
            this.seatInfoPanel.Visible = p_Seats.Rows.Count > 0;
        }
    }
}
