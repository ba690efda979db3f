/*
 * Builds a dialog that asks for an ID proof type and number for each seat in the comma-separated
 * seat list held in AppShared.journeySeats1, and packs the answers into AppShared.IDProofString.
 * The constructor builds one row per seat through seatpass or Toggle_Seats: a seat label, a combo
 * bound to a copy of AppShared.dt_IDProof, and an upper-case text box. Toggle_Seats also pre-fills
 * the rows from AppShared.idps. btnYes_Click finds the rows again by their generated names, so the
 * builders and the OK handler must agree on them. A valid OK clears journeySeats1 and idps and
 * closes; Enter and arrow keys move focus between fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace GarlaNex
{
    public partial class frmFetchIdProof : Form
    {
        /// <summary>
        /// The constructor replaces this instance with the object passed in, so the initializer's
        /// object is only a placeholder until then.
        /// </summary>
        TelsaRio.Class.PROP.prop_DIProof p1 = new TelsaRio.Class.PROP.prop_DIProof();

        /// <summary>
        /// InitializeComponent must run first, because the row builders add controls to the form
        /// and read the designer labels through this.Controls.
        /// </summary>
        public frmFetchIdProof(ref  TelsaRio.Class.PROP.prop_DIProof IDP)
        {
            InitializeComponent();
            p1 = IDP;               
            // An IDPRoofID of "0" or a null SeatNo takes this branch. A SeatNo other than "0"
            // takes the next one. With IDPRoofID not "0" and SeatNo exactly "0", no rows are
            // built.
            if (p1.IDPRoofID == "0" || p1.SeatNo == null)
            {
                AppShared.TransactionType t1 = new AppShared.TransactionType();
                t1 = AppShared.TransactionType.Insert;
                // t1 was just set to Insert, so this switch runs seatpass.
                switch (t1)
                {
                    case AppShared.TransactionType.Insert:
                        seatpass();
                        break;
                    case AppShared.TransactionType.Update:
                        Toggle_Seats();
                        break;
                    default:
                        break;
                }
            }
            else if (p1.SeatNo != "0" || p1.SeatNo == null)
            {
                AppShared.TransactionType t1 = new AppShared.TransactionType();
                t1 = AppShared.TransactionType.Update;
                // t1 was just set to Update, so this switch also runs seatpass.
                switch (t1)
                {
                    case AppShared.TransactionType.Update:
                       seatpass();
                        break;
                    case AppShared.TransactionType.Recommended:
                        Toggle_Seats();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Builds empty input rows, one per distinct non-empty seat in AppShared.journeySeats1.
        /// </summary>
        public void seatpass()
        {
            string n1 = "";
            try
            {
                n1 = AppShared.journeySeats1;
                // Removing '^' and splitting on ',' turns "^A1^,^A2^," into ["A1","A2",""].
                string abc = n1.Replace("^", String.Empty).ToString();
                string[] n;
                n = abc.Split(',');
                var validators = new List<string> { String.Empty };
                // Except is a set operation, so it drops the empty entry and also collapses
                // duplicate seat names. The "^A1^,^A2^," example gives n2 = 2.
                n = n.Except(validators).ToArray();
                int n2 = n.Count();
                if (n2 > 0 && n2 != 0)
                {
                    // The size table covers indexes 0 to 11. With more seats, the form keeps the
                    // size set for index 11 while rows keep stacking below it.
                    for (int j = 0; j < n2; j++)
                    {
                        if (j == 0)
                            this.Size = new System.Drawing.Size(355, 88);
                        if (j == 1)
                            this.Size = new System.Drawing.Size(380, 105);
                        if (j == 2)
                            this.Size = new System.Drawing.Size(385, 120);
                        if (j == 3)
                            this.Size = new System.Drawing.Size(400, 137);
                        if (j == 4)
                            this.Size = new System.Drawing.Size(400, 153);
                        if (j == 5)
                            this.Size = new System.Drawing.Size(420, 170);
                        if (j == 6)
                            this.Size = new System.Drawing.Size(420, 183);
                        if (j == 7)
                            this.Size = new System.Drawing.Size(440, 202);
                        if (j == 8)
                            this.Size = new System.Drawing.Size(455, 218);
                        if (j == 9)
                            this.Size = new System.Drawing.Size(460, 235);
                        if (j == 10)
                            this.Size = new System.Drawing.Size(480, 250);
                        if (j == 11)
                            this.Size = new System.Drawing.Size(480, 268);

                        Label l = new Label();
                        // btnYes_Click looks the row up by these names, "lbl", "ddl1" and "txt1"
                        // plus j, so renaming any of them breaks the OK handler.
                        l.Name = "lbl" + j;
                        // Rows are 17 pixels apart. The label sits 5 pixels lower than its combo
                        // and text box, so row 2 puts the label at y = 71 and the inputs at y =
                        // 66.
                        l.Location = new System.Drawing.Point(5, 37 + j * 17);
                        l.Size = new System.Drawing.Size(90, 20);
                        l.Text = n[j];
                        l.ForeColor = System.Drawing.Color.Yellow;
                        this.Controls.Add(l);

                        ComboBox cb1 = new ComboBox();
                        cb1.Name = "ddl1" + j;
                        cb1.Size = new System.Drawing.Size(150, 20);
                        cb1.Location = new System.Drawing.Point(120, 32 + j * 17);
                        cb1.DropDownStyle = ComboBoxStyle.DropDownList;
                        // Each combo gets its own copy of the table, so each binds to a separate
                        // list and choosing a type in one row does not move the selection in the
                        // others.
                        cb1.DataSource = AppShared.dt_IDProof.Copy();                      
                        cb1.ValueMember = "ITF_ID";
                        cb1.DisplayMember = "ITF_Info";
                        cb1.FlatStyle = FlatStyle.System;
                        cb1.KeyDown += new KeyEventHandler(tb2_keydown);
                         this.Controls.Add(cb1);
                        TextBox tb1 = new TextBox();
                        tb1.Name = "txt1" + j;
                        tb1.Location = new System.Drawing.Point(275, 32 + j * 17);
                        tb1.Size = new System.Drawing.Size(70, 20);
                        // tb1_keypress limits the ID number to letters, digits and backspace.
                        // Together with MaxLength, this caps it at 8 upper-case characters.
                        tb1.KeyPress += new KeyPressEventHandler(tb1_keypress);
                        tb1.KeyDown += new KeyEventHandler(SetFocusNextControl);
                        tb1.CharacterCasing = CharacterCasing.Upper;
                        tb1.MaxLength = 8;
                        tb1.TextAlign = HorizontalAlignment.Left;
                        this.Controls.Add(tb1);
                       
                        cb1.Focus();
                    }

                    // This loop runs only when at least one row was built. It also restyles the
                    // designer labels, which are direct children of the form. The OK and Cancel
                    // buttons sit inside panel1, so they keep their Arial font.
                    foreach (System.Windows.Forms.Control ctrlrl in this.Controls)
                    {
                        if (ctrlrl is System.Windows.Forms.TextBox)
                        {
                            ctrlrl.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                        }
                        else if (ctrlrl is System.Windows.Forms.ComboBox)
                        {
                            ctrlrl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                        }
                        else if (ctrlrl is System.Windows.Forms.Label)
                        {
                            ctrlrl.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while building the rows is shown in full, and the form stays open
                // with whatever rows were added before it.
                MessageBox.Show("CatchBlock:" + ex.ToString());
            }
        }
        /// <summary>
        /// Load runs after the constructor has built the rows, so this recolours only the form, the
        /// buttons and the designer labels. The generated labels were already set to yellow when
        /// they were created.
        /// </summary>
        private void frmFetchIdProof_Load(object sender, EventArgs e)
        {
            this.BackColor = AppShared.SearchBackColor;
            this.btnYes.BackColor = this.BackColor;
            this.btnNo.BackColor = this.BackColor;
            this.btnYes.ForeColor = System.Drawing.Color.Yellow;
            this.btnNo.ForeColor = System.Drawing.Color.Yellow;
            this.ForeColor = AppShared.SearchForeColor;
            this.label1.ForeColor = System.Drawing.Color.Yellow;
            this.label1.BackColor = AppShared.SearchBackColor;
            this.label2.BackColor = AppShared.SearchBackColor;
            this.label2.ForeColor = System.Drawing.Color.Yellow;
            this.lbldep.ForeColor = System.Drawing.Color.Yellow;
            this.lbldep.BackColor = AppShared.SearchBackColor;
            this.label4.BackColor = AppShared.SearchBackColor;
            this.label4.ForeColor = System.Drawing.Color.Yellow;
        }
        
        /// <summary>
        /// Validates every row in order and stops at the first bad field, focusing it and leaving
        /// the dialog open.
        /// </summary>
        private void btnYes_Click(object sender, EventArgs e)
        {
            try
            {
                string SeatString = "";
                string IDProofString = "";

                // The row count is recomputed from AppShared.journeySeats1, so that string must
                // not change between building the rows and pressing OK.
                SeatString = AppShared.journeySeats1;
                string abc = SeatString.Trim().ToString();
                string[] n;
                n = abc.Split(',');
                var validators = new List<string> { String.Empty };
                n = n.Except(validators).ToArray();
                int n2 = n.Count();

                for (int i = 0; i < Convert.ToInt32(n2); i++)
                {
                    // If no label has this name, the seat is left out of the string and the loop
                    // goes on to the combo.
                    Label label1 = (Label)this.Controls["lbl" + i];
                    if (label1 != null)
                    {
                        if (label1.Text != "")
                        {
                            IDProofString = IDProofString + label1.Text.ToString().Trim() + ",";
                        }
                        else
                        {
                            MessageBox.Show("Please Select Seat Number!");
                            label1.Focus();
                            return;
                        }
                    }
                    // A missing combo under this name makes the cast result null and the next line
                    // throws, which ends in the catch message below.
                    ComboBox ddl = (ComboBox)this.Controls["ddl1" + i];
                    // Index 0 counts as no selection, so the first row of the ID proof table can
                    // never be submitted.
                    if (ddl.SelectedIndex > 0)
                    {
                        IDProofString = IDProofString + ddl.SelectedValue + ",";
                    }
                    else
                    {
                        ITSMessageBox.Show("Please Select ID Proof Type!", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Warning);
                        ddl.Focus();
                        return;
                    }
                    TextBox IDP = (TextBox)this.Controls["txt1" + i];
                    if (!string.IsNullOrEmpty(IDP.Text))
                    {
                        string s = IDP.Text.Trim();
                        IDProofString = IDProofString + s.Trim() + ",";
                    }
                    else
                    {
                        ITSMessageBox.Show("IDProof's Number cannot be blank!", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Warning);
                        IDP.Focus();
                        return;
                    }
                    // Fields within a row are joined by ',' and rows by '~'. Seats A1 and A2 with
                    // types 3 and 5 and numbers X1 and Y2 give "A1,3,X1~A2,5,Y2" after the second
                    // pass.
                    if (IDProofString.EndsWith(","))
                    {
                        IDProofString = IDProofString.Remove(IDProofString.Length - 1);
                    }
                    IDProofString = IDProofString + "~";
                    // The stored value drops the trailing '~', so after each row
                    // AppShared.IDProofString holds every row validated so far.
                    AppShared.IDProofString = IDProofString.Remove(IDProofString.Length - 1);
                }
                AppShared.idps = "";
                // Clearing the shared seat list means a later dialog built from it shows no rows
                // until the list is filled again.
                AppShared.journeySeats1 = "";
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Catch Block:" + ex.ToString());
            }
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Enter always moves on with a Tab and whitens the sender. Down does the same but leaves
        /// any Button's colour alone, and the type check matches both btnYes and btnNo.
        /// </summary>
        public void SetFocusNextControl(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Enter))
            {
                // Marking the key handled keeps the control's own Enter or Down behaviour from
                // running alongside the simulated Tab.
                e.Handled = true;
                ((Control)sender).BackColor = System.Drawing.Color.White;
                SendKeys.Send("{TAB}");
            }
            if (e.KeyCode.Equals(Keys.Down))
            {
                e.Handled = true;
                if (!(sender.GetType() == this.btnYes.GetType()))
                {

                    ((Control)sender).BackColor = System.Drawing.Color.White;
                }
                SendKeys.Send("{TAB}");
            }
        }

        public void tb1_keypress(object sender, KeyPressEventArgs e)
        {
            // Only typed characters reach this check. Spaces and punctuation are rejected, and
            // backspace is let through so the user can still delete.
            if (Char.IsLetterOrDigit(e.KeyChar) || e.KeyChar == '\b')
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

        private void tb2_keydown(object sender, KeyEventArgs e)
        {
            // Both Up and Down move focus forward, wrapping around the form's tab order.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }

            if (e.KeyCode.Equals(Keys.Enter))
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Works like seatpass, but fills each row from AppShared.idps, whose comma-separated
        /// entries have the form "id!number". The form sizes and label offset differ from seatpass.
        /// </summary>
        public void Toggle_Seats()
        {
            try
            {
                    string n1 = "";
                    // This local p1 hides the field of the same name for the rest of the method.
                    string p1 = "";


                    n1 = AppShared.journeySeats1;
                    string abc = n1.Replace("^", String.Empty).ToString();
                    string[] n;
                    n = abc.Split(',');
                    var validators = new List<string> { String.Empty };
                    n = n.Except(validators).ToArray();
                    int n2 = n.Count();

                    p1 = AppShared.idps;
                    string abc1 = p1.Replace("^", String.Empty).ToString();
                    // Unlike the seat list, these entries are not filtered, so entry j is paired
                    // with seat j by position. "^3!AB12^,^5!XY9^" gives row 0 type 3 and number
                    // "AB12".
                    string[] ss = abc1.Split(',');

                    if (n2 > 0 && n2 != 0)
                    {
                        for (int j = 0; j < n2; j++)
                        {
                            if (j == 0)
                                this.Size = new System.Drawing.Size(395, 87);
                            if (j == 1)
                                this.Size = new System.Drawing.Size(420, 104);
                            if (j == 2)
                                this.Size = new System.Drawing.Size(430, 121);
                            if (j == 3)
                                this.Size = new System.Drawing.Size(440, 139);
                            if (j == 4)
                                this.Size = new System.Drawing.Size(470, 156);
                            if (j == 5)
                                this.Size = new System.Drawing.Size(470, 172);
                            if (j == 6)
                                this.Size = new System.Drawing.Size(505, 189);
                            if (j == 7)
                                this.Size = new System.Drawing.Size(515, 205);
                            if (j == 8)
                                this.Size = new System.Drawing.Size(525, 222);
                            if (j == 9)
                                this.Size = new System.Drawing.Size(535, 235);
                            if (j == 10)
                                this.Size = new System.Drawing.Size(540, 260);
                            if (j == 11)
                                this.Size = new System.Drawing.Size(550, 276);

                            Label l = new Label();
                            l.Name = "lbl" + j;
                            l.Text = n[j];
                            l.Location = new System.Drawing.Point(10, 37 + j * 17);
                            l.Size = new System.Drawing.Size(90, 20);
                            l.ForeColor = System.Drawing.Color.Yellow;
                            this.Controls.Add(l);

                            int i = 0;
                            string s = "";
                            // Rows with no matching entry, or an empty one, keep id 0 and a blank
                            // number.
                            if (j < ss.Length)
                            {
                                if (ss[j].ToString() != "")
                                {
                                    string n12 = ss[j];
                                    string[] values = n12.Split('!');
                                    // An entry that has no '!' or a non-numeric id throws here.
                                    // The catch below then shows the error, and the rows after it
                                    // are not built.
                                    i = Convert.ToInt32(values[0]);
                                    s = values[1];

                                }
                            }

                            ComboBox ddl = new ComboBox();
                            ddl.Name = "ddl1" + j;
                            ddl.Size = new System.Drawing.Size(135, 20);
                            ddl.Location = new System.Drawing.Point(120, 32 + j * 17);
                            ddl.DropDownStyle = ComboBoxStyle.DropDownList;

                            DataTable dt = AppShared.dt_IDProof.Copy();
                            dt.AcceptChanges();
                            ddl.Items.Clear();

                            // A combo fills its list only once it has a BindingContext. Giving it
                            // its own here lets SelectedValue take effect before the combo is
                            // added to the form, and keeps each row's position separate.
                            ddl.BindingContext = new BindingContext();
                            ddl.DataSource = dt.Copy();
                            ddl.ValueMember = "ITF_ID";
                            ddl.DisplayMember = "ITF_Info";
                            // The value is compared as a string, so this assumes the ITF_ID
                            // column holds values that match Convert.ToString of the id.
                            ddl.SelectedValue = Convert.ToString(i);
                            // The combo gets the same keyboard handling as in seatpass, so Up,
                            // Down and Enter move focus away from it.
                            ddl.FlatStyle = FlatStyle.System;
                            ddl.KeyDown += new KeyEventHandler(tb2_keydown);
                            this.Controls.Add(ddl);

                            TextBox txt = new TextBox();
                            txt.Name = "txt1" + j;
                            txt.Location = new System.Drawing.Point(275, 32 + j * 17);
                            txt.Size = new System.Drawing.Size(70, 20);
                            txt.Text = s.ToString();
                            txt.KeyPress += new KeyPressEventHandler(tb1_keypress);
                            txt.KeyDown += new KeyEventHandler(SetFocusNextControl);
                            txt.CharacterCasing = CharacterCasing.Upper;
                            txt.MaxLength = 8;
                            txt.TextAlign = HorizontalAlignment.Left;
                            this.Controls.Add(txt);

                            ddl.Focus();

                        }

                    // Restyles every direct child of the form, including the designer labels, just
                    // as seatpass does.
                    foreach (Control ctrlrl in this.Controls)
                    {
                        if (ctrlrl is TextBox)
                        {
                            ctrlrl.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                        }
                        else if (ctrlrl is ComboBox)
                        {
                            ctrlrl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                        }
                        else if (ctrlrl is Label)
                        {
                            ctrlrl.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                        }
                    }
                    }
                 

            }
            catch (Exception ex)
            {
                // Parse and binding errors end up here, and the form stays open with the rows
                // built so far.
                MessageBox.Show("Catch Block:" + ex.ToString());
            }
        }
    }
}
