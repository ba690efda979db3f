/*
 * Shows a custom message box form. A constructor stores the message, title, button set,
 * default-focus choice and icon, and shows or hides a fixed set of buttons for the chosen button
 * set. The Load handler measures each message line with a hidden auto-size label, widens the form
 * when the text or a row of three or four buttons needs more room, then places and captions the
 * visible buttons in panel4, centres the form on the primary screen and focuses the chosen
 * control. Most click handlers map their button to a DialogResult and close the form. Enter and
 * Leave handlers bold the focused button, and arrow-key handlers move focus between buttons. A
 * message containing "Yes-No" also shows textBox1, makes it the default focus and stops Escape
 * from closing the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GarlaNex
{
    public class ITSMessage : System.Windows.Forms.Form
    {
        /// <summary>
        /// Message text for lblMessage; Load also splits it into lines and searches it for "Yes-No"
        /// and for a run of spaces, so a null message would make those Contains calls throw.
        /// </summary>
        private string m_MessageName = "";
        /// <summary>
        /// Chosen button set; the constructors use it for visibility and Load uses it for width,
        /// placement and captions.
        /// </summary>
        private ITSMessageBox.MessageButtons m_MessageButton;
        /// <summary>
        /// Chooses which control Load focuses; the constructors that take no default button leave
        /// it at the enum's default value.
        /// </summary>
        private ITSMessageBox.MessageDefaultButton m_DefaultButton;
        /// <summary>
        /// Designer container released in Dispose; InitializeComponent here never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PictureBox PictureBox1;
        private Panel panel4;
        /// <summary>
        /// Small read-only marker shown only when the message contains "Yes-No"; Load places it
        /// just right of the last button in the row.
        /// </summary>
        public TextBox textBox1;
        private Button btnOk;
        private Button btnCancel;
        private Button btnYes;
        private Label CallerLabel2;
        private Button btnIgnore;
        private Button btnNo;
        /// <summary>
        /// Hidden by InitializeComponent and made visible only by the constructor that takes
        /// showChkBlackList; Load reads its visibility to choose the form height.
        /// </summary>
        private CheckBox chkBlackList;
        private Button btnRetry;

        #region "Construct Form "

        /// <summary>
        /// Each if block sets Visible on five of the buttons. btnRetry is touched only for
        /// RetryCancel and AbortRetryIgnore; in every other case it keeps the hidden state from
        /// InitializeComponent. For OKCancel, btnYes and btnCancel are shown and Load later gives
        /// them the captions OK and Cancel.
        /// </summary>
        public ITSMessage(string paraMessageName, string messageTitle, ITSMessageBox.MessageButtons CallerMessageButton, ITSMessageBox.MessageDefaultButton CallerDefaultButton, ITSMessageBox.MessageIcon CallerMessageIcon)
        {
            InitializeComponent();
            CallerLabel2.Text = messageTitle;
            m_MessageName = paraMessageName;
            m_MessageButton = CallerMessageButton;
            m_DefaultButton = CallerDefaultButton;

            #region "Messagebutton"

            // Default and OK both leave btnOk as the only visible button among these five.
            if (m_MessageButton == ITSMessageBox.MessageButtons.Default || m_MessageButton == ITSMessageBox.MessageButtons.OK)
            {
                btnYes.Visible = false;
                btnCancel.Visible = false;
                btnOk.Visible = true;
                btnIgnore.Visible = false;
                btnNo.Visible = false;
            }

            if (m_MessageButton == ITSMessageBox.MessageButtons.OKCancel)
            {
                btnYes.Visible = true;
                btnCancel.Visible = true;
                btnIgnore.Visible = false;
                btnOk.Visible = false;
                btnNo.Visible = false;
            }

            if (m_MessageButton == ITSMessageBox.MessageButtons.RetryCancel)
            {
                btnRetry.Visible = true;
                btnYes.Visible = true;
                btnCancel.Visible = true;
                btnIgnore.Visible = false;
                btnOk.Visible = false;
                btnNo.Visible = false;
            }

            if (m_MessageButton == ITSMessageBox.MessageButtons.AbortRetryIgnore)
            {
                btnRetry.Visible = true;
                btnYes.Visible = true;
                btnCancel.Visible = true;
                btnIgnore.Visible = true;
                btnOk.Visible = false;
                btnNo.Visible = false;
            }

            if (m_MessageButton == ITSMessageBox.MessageButtons.YesNo)
            {
                btnYes.Visible = true;
                btnCancel.Visible = true;
                btnNo.Visible = true;
                btnOk.Visible = false;
                btnIgnore.Visible = false;
            }

            if (m_MessageButton == ITSMessageBox.MessageButtons.YesNoCancel)
            {
                btnYes.Visible = true;
                btnCancel.Visible = true;
                btnNo.Visible = true;
                btnOk.Visible = false;
                btnIgnore.Visible = false;
            }

            if (m_MessageButton == ITSMessageBox.MessageButtons.YesNoIgnore)
            {
                btnYes.Visible = true;
                btnCancel.Visible = true;
                btnIgnore.Visible = true;
                btnOk.Visible = false;
                btnNo.Visible = false;
            }
            #endregion

            #region "CallerMessageIcon"

            // Information, Question and Error each pick a resource image; any other MessageIcon
            // value keeps the Information image set in InitializeComponent.
            if (CallerMessageIcon == ITSMessageBox.MessageIcon.Information)
            {
                PictureBox1.Image = Properties.Resources.Information;
            }

            if (CallerMessageIcon == ITSMessageBox.MessageIcon.Question)
            {
                PictureBox1.Image = Properties.Resources.Exlamation1;
            }

            if (CallerMessageIcon == ITSMessageBox.MessageIcon.Error)
            {
                PictureBox1.Image = Properties.Resources.Error;
            }
            #endregion
        }
        /// <summary>
        /// Same flow as the first constructor, except that it makes chkBlackList visible, which
        /// makes Load use the taller 200 px height, and it has a block for MessageButtons.None.
        /// </summary>
        public ITSMessage(string paraMessageName, string messageTitle, ITSMessageBox.MessageButtons CallerMessageButton, ITSMessageBox.MessageDefaultButton CallerDefaultButton, ITSMessageBox.MessageIcon CallerMessageIcon,bool showChkBlackList)
        {
            InitializeComponent();
            CallerLabel2.Text = messageTitle;
            chkBlackList.Visible = true;
            m_MessageName = paraMessageName;
            m_MessageButton = CallerMessageButton;
            m_DefaultButton = CallerDefaultButton;

            #region "Messagebutton"

            if (m_MessageButton == ITSMessageBox.MessageButtons.Default)
            {
                btnYes.Visible = false;
                btnCancel.Visible = false;
                btnOk.Visible = true;
                btnIgnore.Visible = false;
                btnNo.Visible = false;
            }

            if (m_MessageButton == ITSMessageBox.MessageButtons.OK)
            {
                btnYes.Visible = false;
                btnCancel.Visible = false;
                btnOk.Visible = true;
                btnIgnore.Visible = false;
                btnNo.Visible = false;
            }

            if (m_MessageButton == ITSMessageBox.MessageButtons.OKCancel)
            {
                btnYes.Visible = true;
                btnCancel.Visible = true;
                btnIgnore.Visible = false;
                btnOk.Visible = false;
                btnNo.Visible = false;
            }

            if (m_MessageButton == ITSMessageBox.MessageButtons.YesNo)
            {
                btnYes.Visible = true;
                btnCancel.Visible = true;
                btnNo.Visible = true;
                btnOk.Visible = false;
                btnIgnore.Visible = false;
            }

            if (m_MessageButton == ITSMessageBox.MessageButtons.YesNoCancel)
            {
                btnYes.Visible = true;
                btnCancel.Visible = true;
                btnNo.Visible = true;
                btnOk.Visible = false;
                btnIgnore.Visible = false;
            }

            // With every button hidden and ControlBox off, Escape in ITSMessage_KeyDown is the
            // only close path shown here, and it is ignored when the message contains "Yes-No".
            if (m_MessageButton == ITSMessageBox.MessageButtons.None)
            {
                btnYes.Visible = false;
                btnCancel.Visible = false;
                btnIgnore.Visible = false;
                btnOk.Visible = false;
                btnNo.Visible = false;
            }

            #endregion

            #region "CallerMessageIcon"

            if (CallerMessageIcon == ITSMessageBox.MessageIcon.Information)
            {
                PictureBox1.Image = Properties.Resources.Information;
            }

            if (CallerMessageIcon == ITSMessageBox.MessageIcon.Question)
            {
                PictureBox1.Image = Properties.Resources.Exlamation1;
            }

            if (CallerMessageIcon == ITSMessageBox.MessageIcon.Error)
            {
                PictureBox1.Image = Properties.Resources.Error;
            }
            #endregion
        }

        /// <summary>
        /// Icon-only form with a single OK button. m_MessageButton is set to OK so that Load
        /// centres btnOk; m_DefaultButton keeps its field default.
        /// </summary>
        public ITSMessage(string paraMessageName, string messageTitle, ITSMessageBox.MessageIcon CallerMessageIcon)
        {
            InitializeComponent();
            CallerLabel2.Text = messageTitle;
            m_MessageName = paraMessageName;

            #region "CallerMessageIcon"

            if (CallerMessageIcon == ITSMessageBox.MessageIcon.Information)
            {
                PictureBox1.Image = Properties.Resources.Information;
            }

            if (CallerMessageIcon == ITSMessageBox.MessageIcon.Question)
            {
                PictureBox1.Image = Properties.Resources.Exlamation1;
            }

            if (CallerMessageIcon == ITSMessageBox.MessageIcon.Error)
            {
                PictureBox1.Image = Properties.Resources.Error;
            }
            #endregion

            btnYes.Visible = false;
            btnCancel.Visible = false;
            btnIgnore.Visible = false;
            btnNo.Visible = false;
            m_MessageButton = ITSMessageBox.MessageButtons.OK;
            btnOk.Visible = true;
        }

        /// <summary>
        /// Shows the full message; Load sets its text, width and alignment.
        /// </summary>
        public Label lblMessage;
        /// <summary>
        /// Hidden auto-size label that Load uses only to measure each message line in lblMessage's
        /// font.
        /// </summary>
        Label lblMsgTemp;
        /// <summary>
        /// Like the icon-only constructor, but it applies a caller font and colour to lblMessage.
        /// Load copies that font to lblMsgTemp, so line widths are measured in it. Information maps
        /// to the info_icon resource here. m_MessageButton is not assigned, so Load lays out for
        /// the enum's default value.
        /// </summary>
        public ITSMessage(string paraMessageName, string messageTitle, ITSMessageBox.MessageIcon CallerMessageIcon,Font paraFont, Color paraColor)
        {
         
            InitializeComponent();
  
            CallerLabel2.Text = messageTitle;
            m_MessageName = paraMessageName;


            #region "CallerMessageIcon"

            if (CallerMessageIcon == ITSMessageBox.MessageIcon.Information)
            {
                PictureBox1.Image = Properties.Resources.info_icon;
            }

            if (CallerMessageIcon == ITSMessageBox.MessageIcon.Question)
            {
                PictureBox1.Image = Properties.Resources.Exlamation1;
            }

            if (CallerMessageIcon == ITSMessageBox.MessageIcon.Error)
            {
                PictureBox1.Image = Properties.Resources.Error;
            }
            #endregion

            lblMessage.Font = paraFont;
            lblMessage.ForeColor = paraColor;
            btnYes.Visible = false;
            btnCancel.Visible = false;
            btnNo.Visible = false;
            btnIgnore.Visible = false;
            btnOk.Visible = true;
        }

        #endregion

        #region "Form Load"

        /// <summary>
        /// Runs after a constructor and does the layout in a fixed order. Sizes come first because
        /// panel4.Width derives from this.Width, and every button X below derives from
        /// panel4.Width. Focus and Show come last, after all placement.
        /// </summary>
        private void ITSMessage_Load(object sender, EventArgs e)
        {
            Application.DoEvents();

            CallerLabel2.ForeColor = System.Drawing.Color.White;
            // The title colours set here are copied onto every button in panel4 a few lines below.
            CallerLabel2.BackColor = AppShared.SearchBackColor;

            // The taller height leaves room for chkBlackList, which InitializeComponent places at
            // Y 134.
            if(chkBlackList.Visible)
                this.Height = 200;
            else
                this.Height = 170;


            // Only Buttons are recoloured; textBox1 is in the same panel but keeps its turquoise
            // background.
            foreach (Control xAll in panel4.Controls)
            {
                if (xAll is Button)
                {
                    xAll.BackColor = CallerLabel2.BackColor;
                    xAll.ForeColor = CallerLabel2.ForeColor;
                }
            }

            // The literal "Yes-No" anywhere in the message switches on the marker box, its focus
            // rules and the Escape block.
            if (m_MessageName.Contains("Yes-No"))
            {
                textBox1.Visible = true;
            }
            else
            {
                textBox1.Visible = false;
            }

            // "Save?" gives one element and is aligned TopCenter; "Line A\nLine B" gives two and
            // keeps the designer's MiddleCenter.
            String[] strLine = m_MessageName.Split('\n');

            if (strLine.Length == 1)
            {
                lblMessage.TextAlign = ContentAlignment.TopCenter;
            }
            // Copying the font before the loop makes the measured widths match what lblMessage
            // will draw, including a caller font from the fourth constructor.
            lblMsgTemp.Font = lblMessage.Font;
            lblMsgTemp.Visible = false;

            int labelWidth = 0;
            if (strLine != null)
            {
                // Each trimmed line is put into the auto-size label and its resulting Width is
                // read back. For lines measuring 180 and 300 px, labelWidth ends at 300.
                for (int i = 0; i < strLine.Length; i = i + 1)
                {
                    lblMsgTemp.AutoSize = true;
                    lblMsgTemp.Text = strLine[i].Trim();
                    if (lblMsgTemp.Width > labelWidth)
                    {
                        labelWidth = lblMsgTemp.Width;
                    }
                }
            }



            // These are the minimum sizes. The form is 281 wide, the message 250 and the title
            // 258. They grow when the widest line is over 250, or when a row of three or four
            // buttons needs more room.
            this.Width = 281;
            lblMessage.Width = 250;
            CallerLabel2.Width = 258;

            // Horizontal gap between buttons and at each end of a row; the three- and four-button
            // formulas below all use it.
            int space = 27;

            lblMessage.Text = m_MessageName;
            panel4.BorderStyle = BorderStyle.Fixed3D;
            lblMessage.BorderStyle = BorderStyle.Fixed3D;

            // A message containing this run of spaces gets 21 px more width than its widest
            // measured line.
            if (m_MessageName.Contains("             "))
            {
                labelWidth = labelWidth + 21;
            }


            // Rows of three or four buttons need every button, the gaps between them and one gap
            // at each end. The extra 7 px makes panel4 exactly that wide once the form is sized.
            int buttonCount = 0;
            if (m_MessageButton == ITSMessageBox.MessageButtons.AbortRetryIgnore)
            {
                buttonCount = 4;
            }
            if (m_MessageButton == ITSMessageBox.MessageButtons.YesNoIgnore || m_MessageButton == ITSMessageBox.MessageButtons.RetryCancel
                || m_MessageButton == ITSMessageBox.MessageButtons.YesNo || m_MessageButton == ITSMessageBox.MessageButtons.YesNoCancel)
            {
                buttonCount = 3;
            }
            if (buttonCount > 0)
            {
                // Three buttons need 3 × (75 + 27) + 27 + 7 = 340; four need 4 × 102 + 34 = 442.
                // Math.Max keeps a wider text measurement when there is one.
                labelWidth = Math.Max(labelWidth, (buttonCount * (75 + space)) + space + 7);
            }

            // For labelWidth 340, lblMessage becomes 340, the title 348 and the form 352, so
            // panel4 below is 333, which is 3 × 75 + 4 × 27. Widths of 250 or less keep the 281 px
            // form, which gives panel4 262.
            if (labelWidth > lblMessage.Width)
            {
                lblMessage.Width = labelWidth;
                CallerLabel2.Width = labelWidth + 8;
                this.Width = labelWidth + 12;
            }

            panel4.Width = this.Width - 19;

            // Each button moves to the top of panel4 and keeps its designer X. btnNo takes
            // btnRetry's X, and only the YesNo and YesNoCancel branches move it again.
            btnCancel.Location = new Point(btnCancel.Location.X, 0);
            btnIgnore.Location = new Point(btnIgnore.Location.X, 0);
            btnRetry.Location = new Point(btnRetry.Location.X, 0);
            btnYes.Location = new Point(btnYes.Location.X, 0);
            btnOk.Location = new Point(btnOk.Location.X, 0);
            btnNo.Location = new Point(btnRetry.Location.X, 0);

            // Every button gets the same 75 × 23 size, so the formulas below can use btnYes.Width
            // for all of them.
            btnYes.Size = new Size(75, 23);
            btnOk.Size = btnYes.Size;
            btnRetry.Size = btnYes.Size;
            btnCancel.Size = btnYes.Size;
            btnIgnore.Size = btnYes.Size;
            btnNo.Size = btnYes.Size;

            // With panel4 at 262, left = 131 − 37 = 94 because integer division halves 75 to 37,
            // and textBox1 goes to 75 + 94 − 20 = 149.
            if (m_MessageButton == ITSMessageBox.MessageButtons.OK)
            {
                int left = (panel4.Width / 2) - (btnOk.Width / 2);
                int top = btnOk.Location.Y;
                btnOk.Location = new Point(left, top);
                int boxLeft = btnOk.Width + btnOk.Location.X - 20;
                int boxTop = textBox1.Location.Y;
                textBox1.Location = new Point(boxLeft, boxTop);
            }
            // btnYes ends at the panel's midpoint and btnCancel follows one gap later. With panel4
            // at 262, btnYes is at 56, btnCancel at 158 and textBox1 at 221.
            if (m_MessageButton == ITSMessageBox.MessageButtons.Default)
            {
                int left = (panel4.Width / 2) - (btnYes.Width);
                int top = btnYes.Location.Y;
                btnYes.Location = new Point(left, top);
                btnYes.Text = "Yes";
                int nextLeft = btnYes.Location.X + btnYes.Width + space;
                int nextTop = btnYes.Location.Y;
                btnCancel.Location = new Point(nextLeft, nextTop);
                btnCancel.Text = "No";
                int boxLeft = btnCancel.Width + btnCancel.Location.X - 12;
                int boxTop = textBox1.Location.Y;
                textBox1.Location = new Point(boxLeft, boxTop);
            }
            // Same positions as Default. The captions become OK and Cancel, but the clicks still
            // return Yes and No through btnYes_Click and btnCancel_Click.
            if (m_MessageButton == ITSMessageBox.MessageButtons.OKCancel)
            {
                int left = (panel4.Width / 2) - (btnYes.Width);
                int top = btnYes.Location.Y;
                btnYes.Location = new Point(left, top);
                btnYes.Text = "OK";
                int nextLeft = btnYes.Location.X + btnYes.Width + space;
                int nextTop = btnYes.Location.Y;
                btnCancel.Location = new Point(nextLeft, nextTop);
                btnCancel.Text = "Cancel";
                int boxLeft = btnCancel.Width + btnCancel.Location.X - 12;
                int boxTop = textBox1.Location.Y;
                textBox1.Location = new Point(boxLeft, boxTop);
            }
            if (m_MessageButton == ITSMessageBox.MessageButtons.YesNoIgnore)
            {
                // Three buttons, centred as one row: the first starts at half of the panel width
                // left over beside the buttons and gaps, and each next one is 102 px further.
                int left = (panel4.Width - (btnYes.Width * 3) - (space * 2)) / 2;
                int top = btnYes.Location.Y;
                btnYes.Location = new Point(left, top);
                btnYes.Text = "Yes";
                int nextLeft = btnYes.Location.X + btnYes.Width + space;
                int nextTop = btnYes.Location.Y;
                btnIgnore.Location = new Point(nextLeft, nextTop);
                btnIgnore.Text = "Ignore";
                // The third X is counted from btnYes's new X. With panel4 at 333 the row is 27,
                // 129 and 231, and textBox1 lands at 231 + 75 − 19 = 287.
                int thirdLeft = btnYes.Location.X + (btnYes.Width * 2) + (space * 2);
                int thirdTop = btnYes.Location.Y;
                btnCancel.Location = new Point(thirdLeft, thirdTop);
                btnCancel.Text = "No";
                int boxLeft = btnCancel.Width + btnCancel.Location.X - 19;
                int boxTop = textBox1.Location.Y;
                textBox1.Location = new Point(boxLeft, boxTop);
            }
            if (m_MessageButton == ITSMessageBox.MessageButtons.AbortRetryIgnore)
            {
                // The four buttons are centred as one row in panel4. Retry, Yes, Ignore and
                // Cancel are placed left to right. Cancel's formula starts from btnYes's new X, so
                // it lands one button and gap right of Ignore.
                int left = (panel4.Width - (btnYes.Width * 4) - (space * 3)) / 2;
                int top = btnYes.Location.Y;
                btnRetry.Location = new Point(left, top);
                btnRetry.Text = "Retry";
                int nextLeft = btnRetry.Location.X + btnRetry.Width + space;
                int nextTop = btnYes.Location.Y;
                btnYes.Location = new Point(nextLeft, nextTop);
                btnYes.Text = "Yes";
                int thirdLeft = btnYes.Location.X + btnYes.Width + space;
                int thirdTop = btnYes.Location.Y;
                btnIgnore.Location = new Point(thirdLeft, thirdTop);
                btnIgnore.Text = "Ignore";
                int fourthLeft = btnYes.Location.X + (btnYes.Width * 2) + (space * 2);
                int fourthTop = btnYes.Location.Y;
                btnCancel.Location = new Point(fourthLeft, fourthTop);
                btnCancel.Text = "No";
                // With panel4 at 435, left = (435 − 300 − 81) / 2 = 27, giving Retry 27, Yes 129,
                // Ignore 231 and Cancel 333.
                int boxLeft = btnCancel.Width + btnCancel.Location.X - 19;
                int boxTop = textBox1.Location.Y;
                textBox1.Location = new Point(boxLeft, boxTop);
            }
            // Retry, Yes and Cancel share the three-button centring. With panel4 at 333 they sit
            // at 27, 129 and 231, and btnCancel is captioned No.
            if (m_MessageButton == ITSMessageBox.MessageButtons.RetryCancel)
            {
                int left = (panel4.Width - (btnYes.Width * 3) - (space * 2)) / 2;
                int top = btnYes.Location.Y;
                btnRetry.Location = new Point(left, top);
                btnRetry.Text = "Retry";
                int nextLeft = btnRetry.Location.X + btnRetry.Width + space;
                int nextTop = btnYes.Location.Y;
                btnYes.Location = new Point(nextLeft, nextTop);
                btnYes.Text = "Yes";
                int thirdLeft = btnYes.Location.X + btnYes.Width + space;
                int thirdTop = btnYes.Location.Y;
                btnCancel.Location = new Point(thirdLeft, thirdTop);
                btnCancel.Text = "No";
                int boxLeft = btnCancel.Width + btnCancel.Location.X - 19;
                int boxTop = textBox1.Location.Y;
                textBox1.Location = new Point(boxLeft, boxTop);
            }
            // btnNo takes the middle slot and btnCancel the right slot with the caption OK.
            // Clicking that button still runs btnCancel_Click.
            if (m_MessageButton == ITSMessageBox.MessageButtons.YesNo)
            {
                int left = (panel4.Width - (btnYes.Width * 3) - (space * 2)) / 2;
                int top = btnYes.Location.Y;
                btnYes.Location = new Point(left, top);
                btnYes.Text = "Yes";
                int nextLeft = btnYes.Location.X + btnYes.Width + space;
                int nextTop = btnYes.Location.Y;
                btnNo.Location = new Point(nextLeft, nextTop);
                btnNo.Text = "No";
                int thirdLeft = btnYes.Location.X + (btnYes.Width * 2) + (space * 2);
                int thirdTop = btnYes.Location.Y;
                btnCancel.Location = new Point(thirdLeft, thirdTop);
                btnCancel.Text = "OK";
                int boxLeft = btnCancel.Width + btnCancel.Location.X - 19;
                int boxTop = textBox1.Location.Y;
                textBox1.Location = new Point(boxLeft, boxTop);
            }

            // Same three-button row shifted 5 px left; with panel4 at 333 the buttons sit at 22,
            // 124 and 226.
            if (m_MessageButton == ITSMessageBox.MessageButtons.YesNoCancel)
            {
                int left = (panel4.Width - (btnYes.Width * 3) - (space * 2)) / 2;
                int top = btnYes.Location.Y;
                btnYes.Location = new Point(left - 5, top);
                btnYes.Text = "Yes";
                int nextLeft = btnYes.Location.X + btnYes.Width + space;
                int nextTop = btnYes.Location.Y;
                btnNo.Location = new Point(nextLeft, nextTop);
                btnNo.Text = "No";
                int thirdLeft = btnYes.Location.X + (btnYes.Width * 2) + (space * 2);
                int thirdTop = btnYes.Location.Y;
                btnCancel.Location = new Point(thirdLeft, thirdTop);
                btnCancel.Text = "Cancel";
                int boxLeft = btnCancel.Width + btnCancel.Location.X - 19;
                int boxTop = textBox1.Location.Y;
                textBox1.Location = new Point(boxLeft, boxTop);
            }

            // Centres on the primary screen's working area using the final size. A 1920 × 1040
            // area and a 352 × 170 form give the location (784, 435).
            StartPosition = FormStartPosition.Manual;
            Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);

            if (m_DefaultButton == ITSMessageBox.MessageDefaultButton.TextBox)
            {
                textBox1.Focus();
            }

            if (m_DefaultButton == ITSMessageBox.MessageDefaultButton.Retry)
            {
                btnRetry.Focus();
            }

            // For "Yes-No" messages the marker box takes the default focus; for all other messages
            // btnYes does.
            if (m_DefaultButton == ITSMessageBox.MessageDefaultButton.Default)
            {
                if (m_MessageName.Contains("Yes-No"))
                {
                    textBox1.Focus();
                }
                else
                {
                    btnYes.Focus();
                }
            }

            if (m_DefaultButton == ITSMessageBox.MessageDefaultButton.Cancel)
            {
                btnCancel.Focus();
            }
            if (m_DefaultButton == ITSMessageBox.MessageDefaultButton.OK)
            {
                btnOk.Focus();
            }
            // Show makes the form visible and BringToFront raises it above other windows.
            Show();
            this.BringToFront();
        }
        #endregion

        #region "EventHandler"

        /// <summary>
        /// Returns Yes whatever caption Load gave this button, whether Yes or OK.
        /// </summary>
        private void btnYes_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            Close();
        }
 
        /// <summary>
        /// Returns No whatever caption Load gave this button, whether No, Cancel or OK.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

        #region "Enter Leave"

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so this runs before the focused button sees
        /// the key. Escape closes the form unless the message contains "Yes-No"; Close is called
        /// first, then DialogResult is set to Cancel.
        /// </summary>
        private void ITSMessage_KeyDown(object sender, KeyEventArgs e)
        {
            if (!m_MessageName.Contains("Yes-No"))
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                    this.DialogResult = DialogResult.Cancel;
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Focus is pulled back each time it leaves the marker box, so once textBox1 has focus it
        /// keeps it.
        /// </summary>
        private void textBox1_Leave(object sender, EventArgs e)
        {
            textBox1.Focus();
        }

        /// <summary>
        /// Entering a button sets it to 9.75 pt bold, and the matching Leave handler resets it.
        /// </summary>
        private void btnYes_Enter(object sender, EventArgs e)
        {
            btnYes.Font = new System.Drawing.Font("Cambria", (float)9.75, System.Drawing.FontStyle.Bold);
        }

        private void btnCancel_Enter(object sender, EventArgs e)
        {
            btnCancel.Font = new System.Drawing.Font("Cambria", (float)9.75, System.Drawing.FontStyle.Bold);
        }

        /// <summary>
        /// btnCancel goes back to 9 pt bold, while the other buttons' Leave handlers go back to 9
        /// pt regular.
        /// </summary>
        private void btnCancel_Leave(object sender, EventArgs e)
        {
            btnCancel.Font = new System.Drawing.Font("Cambria", (float)9.0, System.Drawing.FontStyle.Bold);
        }

        private void btnYes_Leave(object sender, EventArgs e)
        {
            btnYes.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular);
        }

        private void btnIgnore_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Ignore;
            Close();
        }

        private void btnIgnore_Enter(object sender, EventArgs e)
        {
            btnIgnore.Font = new System.Drawing.Font("Cambria", (float)9.75, System.Drawing.FontStyle.Bold);
        }

        private void btnIgnore_Leave(object sender, EventArgs e)
        {
            btnIgnore.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular);
        }

        /// <summary>
        /// Right moves focus from Yes to Cancel to Ignore and back to Yes; Left goes from Yes to
        /// Ignore.
        /// </summary>
        private void btnYes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Right)
            {
                btnCancel.Focus();
            }

            if (e.KeyCode == Keys.Left)
            {
                btnIgnore.Focus();
            }
        }

        /// <summary>
        /// Left re-focuses btnCancel itself, so focus stays on it.
        /// </summary>
        private void btnCancel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Right)
            {
                btnIgnore.Focus();
            }
            if (e.KeyCode == Keys.Left)
            {
                btnCancel.Focus();
            }
        }

        private void btnIgnore_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Right)
            {
                btnYes.Focus();
            }
            if (e.KeyCode == Keys.Left)
            {
                btnCancel.Focus();
            }
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }

        private void btnNo_Enter(object sender, EventArgs e)
        {
            btnNo.Font = new System.Drawing.Font("Cambria", (float)9.75, System.Drawing.FontStyle.Bold);
        }

        /// <summary>
        /// Right moves focus to btnYes and Left moves it to btnCancel, the same targets btnIgnore
        /// uses.
        /// </summary>
        private void btnNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Right)
            {
                btnYes.Focus();
            }
            if (e.KeyCode == Keys.Left)
            {
                btnCancel.Focus();
            }
        }

        private void btnNo_Leave(object sender, EventArgs e)
        {
            btnNo.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular);
        }

        private void btnNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Right)
            {
                btnYes.Focus();
            }
            if (e.KeyChar == (char)Keys.Left)
            {
                btnCancel.Focus();
            }
        }

        private void btnRetry_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Retry;
        }

        private void btnRetry_Enter(object sender, EventArgs e)
        {
            btnRetry.Font = new System.Drawing.Font("Cambria", (float)9.75, System.Drawing.FontStyle.Bold);
        }

        private void btnRetry_Leave(object sender, EventArgs e)
        {
            btnRetry.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular);
        }

        /// <summary>
        /// Right moves focus to btnCancel and Left moves it to btnYes.
        /// </summary>
        private void btnRetry_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Right)
            {
                btnCancel.Focus();
            }

            if (e.KeyCode == Keys.Left)
            {
                btnYes.Focus();
            }
        }
        #endregion        

        #region "Windows Form Designer generated code"

        /// <summary>
        /// Disposes the components container when disposing and it exists, then the base form,
        /// which disposes its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: builds every control. btnRetry, btnOk, chkBlackList and lblMsgTemp start
        /// hidden, and the other buttons start visible until a constructor changes them. panel4 is
        /// anchored bottom, left and right so it follows the form's width. KeyPreview is turned on
        /// and the Load and KeyDown handlers are wired up.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ITSMessage));
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnRetry = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.btnIgnore = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnYes = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.CallerLabel2 = new System.Windows.Forms.Label();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.chkBlackList = new System.Windows.Forms.CheckBox();
            this.lblMsgTemp = new System.Windows.Forms.Label();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.btnRetry);
            this.panel4.Controls.Add(this.btnNo);
            this.panel4.Controls.Add(this.btnIgnore);
            this.panel4.Controls.Add(this.textBox1);
            this.panel4.Controls.Add(this.btnOk);
            this.panel4.Controls.Add(this.btnCancel);
            this.panel4.Controls.Add(this.btnYes);
            this.panel4.Location = new System.Drawing.Point(5, 100);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(256, 28);
            this.panel4.TabIndex = 3;
            // 
            // btnRetry
            // 
            this.btnRetry.BackColor = System.Drawing.Color.FromArgb(0, 64, 128);
            this.btnRetry.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRetry.ForeColor = System.Drawing.Color.Transparent;
            this.btnRetry.Location = new System.Drawing.Point(3, 2);
            this.btnRetry.Name = "btnRetry";
            this.btnRetry.Size = new System.Drawing.Size(75, 23);
            this.btnRetry.TabIndex = 5;
            this.btnRetry.Text = "Retry";
            this.btnRetry.UseVisualStyleBackColor = false;
            this.btnRetry.Visible = false;
            this.btnRetry.Click += new System.EventHandler(this.btnRetry_Click);
            this.btnRetry.Enter += new System.EventHandler(this.btnRetry_Enter);
            this.btnRetry.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnRetry_KeyDown);
            this.btnRetry.Leave += new System.EventHandler(this.btnRetry_Leave);
            // 
            // btnNo
            // 
            this.btnNo.BackColor = System.Drawing.Color.FromArgb(0, 64, 128);
            this.btnNo.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNo.ForeColor = System.Drawing.Color.Transparent;
            this.btnNo.Location = new System.Drawing.Point(84, 2);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(75, 23);
            this.btnNo.TabIndex = 4;
            this.btnNo.Text = "No";
            this.btnNo.UseVisualStyleBackColor = false;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            this.btnNo.Enter += new System.EventHandler(this.btnNo_Enter);
            this.btnNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnNo_KeyDown);
            this.btnNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnNo_KeyPress);
            this.btnNo.Leave += new System.EventHandler(this.btnNo_Leave);
            // 
            // btnIgnore
            // 
            this.btnIgnore.BackColor = System.Drawing.Color.FromArgb(0, 64, 128);
            this.btnIgnore.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIgnore.ForeColor = System.Drawing.Color.Transparent;
            this.btnIgnore.Location = new System.Drawing.Point(84, 2);
            this.btnIgnore.Name = "btnIgnore";
            this.btnIgnore.Size = new System.Drawing.Size(75, 23);
            this.btnIgnore.TabIndex = 3;
            this.btnIgnore.Text = "Ignore";
            this.btnIgnore.UseVisualStyleBackColor = false;
            this.btnIgnore.Click += new System.EventHandler(this.btnIgnore_Click);
            this.btnIgnore.Enter += new System.EventHandler(this.btnIgnore_Enter);
            this.btnIgnore.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnIgnore_KeyDown);
            this.btnIgnore.Leave += new System.EventHandler(this.btnIgnore_Leave);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.MediumTurquoise;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.ForeColor = System.Drawing.Color.Black;
            this.textBox1.Location = new System.Drawing.Point(238, 6);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(10, 13);
            this.textBox1.TabIndex = 6;
            this.textBox1.Leave += new System.EventHandler(this.textBox1_Leave);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(0, 64, 128);
            this.btnOk.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.ForeColor = System.Drawing.Color.Transparent;
            this.btnOk.Location = new System.Drawing.Point(90, 2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Visible = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(0, 64, 128);
            this.btnCancel.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.Transparent;
            this.btnCancel.Location = new System.Drawing.Point(165, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "No";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnCancel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnCancel_KeyDown);
            this.btnCancel.Leave += new System.EventHandler(this.btnCancel_Leave);
            // 
            // btnYes
            // 
            this.btnYes.BackColor = System.Drawing.Color.FromArgb(0, 64, 128);
            this.btnYes.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnYes.ForeColor = System.Drawing.Color.Transparent;
            this.btnYes.Location = new System.Drawing.Point(3, 2);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(75, 23);
            this.btnYes.TabIndex = 0;
            this.btnYes.Text = "Yes";
            this.btnYes.UseVisualStyleBackColor = false;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            this.btnYes.Enter += new System.EventHandler(this.btnYes_Enter);
            this.btnYes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnYes_KeyDown);
            this.btnYes.Leave += new System.EventHandler(this.btnYes_Leave);
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMessage.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = System.Drawing.Color.Blue;
            this.lblMessage.Location = new System.Drawing.Point(5, 30);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(250, 65);
            this.lblMessage.TabIndex = 2;
            this.lblMessage.Text = "Message";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CallerLabel2
            // 
            this.CallerLabel2.BackColor = System.Drawing.Color.FromArgb(0, 64, 128);
            this.CallerLabel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.CallerLabel2.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CallerLabel2.ForeColor = System.Drawing.Color.Transparent;
            this.CallerLabel2.Location = new System.Drawing.Point(1, 1);
            this.CallerLabel2.Name = "CallerLabel2";
            this.CallerLabel2.Size = new System.Drawing.Size(258, 24);
            this.CallerLabel2.TabIndex = 1;
            this.CallerLabel2.Text = "Message";
            this.CallerLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PictureBox1
            // 
            this.PictureBox1.Image = Properties.Resources.Information;
            this.PictureBox1.Location = new System.Drawing.Point(10, 48);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(32, 32);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox1.TabIndex = 0;
            this.PictureBox1.TabStop = false;
            // 
            // chkBlackList
            // 
            this.chkBlackList.AutoSize = true;
            this.chkBlackList.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBlackList.Location = new System.Drawing.Point(8, 134);
            this.chkBlackList.Name = "chkBlackList";
            this.chkBlackList.Size = new System.Drawing.Size(120, 18);
            this.chkBlackList.TabIndex = 4;
            this.chkBlackList.Text = "Add to black list";
            this.chkBlackList.UseVisualStyleBackColor = true;
            this.chkBlackList.Visible = false;
            // 
            // lblMsgTemp
            // 
            this.lblMsgTemp.AutoSize = true;
            this.lblMsgTemp.Location = new System.Drawing.Point(12, 140);
            this.lblMsgTemp.Name = "lblMsgTemp";
            this.lblMsgTemp.Size = new System.Drawing.Size(35, 13);
            this.lblMsgTemp.TabIndex = 5;
            this.lblMsgTemp.Text = "label1";
            this.lblMsgTemp.Visible = false;
            // 
            // ITSMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(265, 131);
            this.ControlBox = false;
            this.Controls.Add(this.lblMsgTemp);
            this.Controls.Add(this.chkBlackList);
            this.Controls.Add(this.CallerLabel2);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.PictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ITSMessage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.ITSMessage_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ITSMessage_KeyDown);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
