/*
 * Runs a startup window that works through four checks in order: reaching a server, loading
 * parameters, checking and downloading the client version, and checking this machine's
 * registration. The constructor starts tmrInternetConnChecker, which launches background probes on
 * successive ticks. The probes' completion handler and the checker both hand off to
 * tmrClientSecret, which starts tmrSecretInformation, which starts tmrRegAndLogin; each of these
 * one-shot timers stops itself first. Results are shared through AppShared statics such as
 * HasInternet, HasDBParameter, NewVersionFound, IsRegistered and IsActive. The window ends through
 * CloseLoader, reached from Continue, Enter or the tmrDurationToTerminate countdown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using GarlaNex.Properties;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace GarlaNex
{
    public class ITSLoader : Form
    {
        /// <summary>
        /// Milliseconds left before the window closes itself. tmrDurationToTerminate subtracts 500
        /// per tick and closes only when the value equals 0 exactly.
        /// </summary>
        private int TimeDuration;
        private bool IsClicked;
        private DataTable dt_ParaData;
        private BackgroundWorker bckgrndClinetInternetConn;
        /// <summary>
        /// Probe scheduler, created in code rather than in the designer. It ticks every 100 ms and
        /// picks a probe from TryCounter.
        /// </summary>
        private System.Windows.Forms.Timer tmrInternetConnChecker;
        /// <summary>
        /// Step index for the scheduler. Each tick adds 1, bckgrnd_Work overwrites it from a worker
        /// thread when a probe fails, and a successful probe sets it to 50.
        /// </summary>
        private int TryCounter;
        private BackgroundWorker bckgrndServer1InternetConn;
        private BackgroundWorker bckgrndServer2InternetConn;
        private BackgroundWorker bckgrndSerer3InternetConn;
        private BackgroundWorker bckgrndSerer4InternetConn;
        /// <summary>
        /// Set by bckgrnd_Work when a probe fails. On a later success these flags keep the matching
        /// S1–S4 label from turning red.
        /// </summary>
        private bool isTestServer1Failed = false;
        private bool isTestServer2Failed = false;
        private bool isTestServer3Failed = false;
        private bool isTestServer4Failed = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbl_AgentMessage;
        private System.Windows.Forms.PictureBox pctbx_Test1;
        private System.Windows.Forms.Label lbl_ClientInterConn;
        private System.Windows.Forms.Label lbl_Test2;
        private System.Windows.Forms.PictureBox pctbx_Test2;
        private System.Windows.Forms.Label lbl_Test3;
        private System.Windows.Forms.PictureBox pctbx_Test3;
        private System.Windows.Forms.Label lbl_Duration;
        private System.Windows.Forms.Timer tmrDurationToTerminate;
        private System.Windows.Forms.Timer tmrConnectionCheck;
        private System.Windows.Forms.Timer tmrClientSecret;
        private System.Windows.Forms.Timer tmrSecretInformation;
        private System.Windows.Forms.Timer tmrRegAndLogin;
        private System.Windows.Forms.Panel pnl_Top;
        private System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.Label lbl_Header;
        private System.Windows.Forms.Label lbl_Status;
        private System.Windows.Forms.Label lbl_Msg1;
        private System.Windows.Forms.Label lbl_Msg2;
        private System.Windows.Forms.Label lbl_Msg3;
        private System.Windows.Forms.Label lbl_Msg4;
        private System.Windows.Forms.Button btn_Continue;
        private System.Windows.Forms.Label lbl_CompName;
        private System.Windows.Forms.Label lbl_Test4;
        private System.Windows.Forms.PictureBox pctbx_Test4;
        private System.Windows.Forms.Label lbl_Info;
        private System.Windows.Forms.Label lbl_Footer;
        private System.Windows.Forms.PictureBox pctbx_Logo;
        private System.Windows.Forms.Panel pnl_Bottom;
        private System.Windows.Forms.Label lbl_Test9;
        private System.Windows.Forms.Label lbl_Test8;
        private System.Windows.Forms.Label lbl_Test7;
        private System.Windows.Forms.Label lbl_Test6;

        /// <summary>
        /// Builds and wires the probe workers and the scheduler, fixes the shared folder paths and
        /// starts the scheduler, so probing begins as soon as the message loop runs.
        /// </summary>
        public ITSLoader()
        {
            TimeDuration = 0;
            dt_ParaData = new DataTable();
            bckgrndClinetInternetConn = new BackgroundWorker();
            tmrInternetConnChecker = new Timer();
            bckgrndServer1InternetConn = new BackgroundWorker();
            bckgrndServer2InternetConn = new BackgroundWorker();
            bckgrndSerer3InternetConn = new BackgroundWorker();
            bckgrndSerer4InternetConn = new BackgroundWorker();

            isTestServer1Failed = false;
            isTestServer2Failed = false;
            isTestServer3Failed = false;
            isTestServer4Failed = false;

            InitializeComponent();
            tmrConnectionCheck.Stop();

            tmrInternetConnChecker.Interval = 100;
            tmrInternetConnChecker.Tick += new EventHandler(tmrInternetConnChecker_Tick);

            // CancelAsync only raises CancellationPending, which bckgrnd_Work never reads, so
            // probes already running still finish and raise their completion.
            bckgrndServer1InternetConn.WorkerSupportsCancellation = true;
            bckgrndServer2InternetConn.WorkerSupportsCancellation = true;
            bckgrndSerer3InternetConn.WorkerSupportsCancellation = true;
            bckgrndSerer4InternetConn.WorkerSupportsCancellation = true;

            bckgrndServer1InternetConn.DoWork += new DoWorkEventHandler(bckgrnd_Work);
            bckgrndServer1InternetConn.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bckgrnd_TestServerInternetConn_Connected);

            bckgrndServer2InternetConn.DoWork += new DoWorkEventHandler(bckgrnd_Work);
            bckgrndServer2InternetConn.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bckgrnd_TestServerInternetConn_Connected);

            bckgrndSerer3InternetConn.DoWork += new DoWorkEventHandler(bckgrnd_Work);
            bckgrndSerer3InternetConn.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bckgrnd_TestServerInternetConn_Connected);

            bckgrndSerer4InternetConn.DoWork += new DoWorkEventHandler(bckgrnd_Work);
            bckgrndSerer4InternetConn.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bckgrnd_TestServerInternetConn_Connected);

            // The Temp path is appended directly to this one, so ITSObjectFolder must end in a
            // path separator.
            AppShared.ITSXmlFilePath = AppDomain.CurrentDomain.BaseDirectory + AppShared.ITSObjectFolder;
            AppShared.TempDirectoryPath = AppShared.ITSXmlFilePath + @"Temp\";

            tmrInternetConnChecker.Start();

            pctbx_Test1.Image = Resources.Arrow;
            pctbx_Test2.Image = Resources.Arrow;
            pctbx_Test3.Image = Resources.Arrow;
            pctbx_Test4.Image = Resources.Arrow;
        }

        private void Test_Image_Download_Work(object sender, DoWorkEventArgs e)
        {

        }

        /// <summary>
        /// Fetches the popup image only when dt_PopUp has a first row whose Flag is "Image". That
        /// row's File column is the URL, the request carries the same version header as the public
        /// IP lookup, and the result is stored in AppShared.HomeIMG.
        /// </summary>
        private void Test_Image_Download_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (AppShared.dt_PopUp.Rows.Count >= 1)
            {
                if (AppShared.dt_PopUp.Rows[0]["Flag"].ToString() == "Image")
                {
                    using (WebClient wc = new WebClient())
                    {
                        wc.Headers.Add("CurrentITSAgentVersion", "V:-" + AppShared.CurrentGalveVexAssembly);

                        using (var stream = wc.OpenRead(AppShared.dt_PopUp.Rows[0]["File"].ToString()))
                        {
                            AppShared.HomeIMG = System.Drawing.Image.FromStream(stream);
                        }
                    }
                }
            }
        }

        private void ITSLoader_Load(object sender, EventArgs e)
        {
            pctbx_Test1.Image = Resources.Arrow;
            lbl_ClientInterConn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold,
                                            System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }

        /// <summary>
        /// Without DB parameters, exits the whole process: Application.Exit, then a kill of the
        /// current process. With parameters, only this form closes, so the caller can go on.
        /// </summary>
        private void CloseLoader()
        {
            if (!AppShared.HasDBParameter)
            {
                Application.Exit();
                Process.GetCurrentProcess().Kill();
                return;
            }
            Close();
        }

        /// <summary>
        /// Queries with the generated system name, the machine name (passed both as computer and as
        /// access user) and the user domain. paraRegID takes the first row's RegistrationID
        /// whenever a row exists, but true is returned only when RegCount is exactly 1. For
        /// example, RegistrationID 12 with RegCount 0 gives false and 12, which tmrRegAndLogin_Tick
        /// reports as "Registered, not active". An empty table gives false and 0.
        /// </summary>
        public bool Check_Registration(out int paraRegID)
        {
            bool retunrValue = false;
            paraRegID = 0;

            string strCompName = "";

            strCompName = AppShared.GetNewGuid_SysName();
            string compName = System.Environment.MachineName;
            string domainName = System.Environment.UserDomainName;

            string accessUser = System.Environment.MachineName;

            DataTable resultDt = new DataTable();
            resultDt = ITSBGW.SelectBranchANDCompany(strCompName, accessUser, compName, domainName);

            if (resultDt.Rows.Count > 0)
            {
                paraRegID = AppShared.ConvertToInt32(resultDt.Rows[0]["RegistrationID"]);
                int registrationCountResult = AppShared.ConvertToInt32(resultDt.Rows[0]["RegCount"]);

                if (registrationCountResult == 1)
                {
                    retunrValue = true;
                }
            }

            return retunrValue;
        }

        /// <summary>
        /// Every 500 ms this lowers TimeDuration, shows the new value, blinks the version label
        /// between italic and bold while a new version is flagged, and closes the window at exactly
        /// 0. A start of 1500 closes on the third tick. A value already at 0 or below only goes
        /// further negative and never closes.
        /// </summary>
        private void tmrDurationToTerminate_Tick(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            TimeDuration = TimeDuration - 500;
            lbl_Duration.Text = "Intial duration " + TimeDuration + " MS";
            if (AppShared.NewVersionFound)
            {
                if (lbl_Test3.Font.Bold == true)
                    lbl_Test3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Italic,
                            System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                else
                    lbl_Test3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold,
                            System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            }

            if (TimeDuration == 0)
            {
                CloseLoader();
            }
        }

        /// <summary>
        /// Alternate first step, using the parameterless IsIConnectionAvail. It reports the result
        /// on the first row, marks the parameters row as pending and starts tmrClientSecret. Unlike
        /// the probe path, it sets HasInternet only on failure.
        /// </summary>
        private void tmrConnectionCheck_Tick(object sender, EventArgs e)
        {
            tmrConnectionCheck.Stop();
            IsClicked = false;
            if (!AppShared.IsIConnectionAvail())
            {
                AppShared.HasInternet = false;
                pctbx_Test1.Image = Resources.Warning;
                lbl_ClientInterConn.Text = "Not Connected";
                lbl_ClientInterConn.ForeColor = System.Drawing.Color.Red;
                lbl_Msg1.Text = "OOPS! As no connectivity.";
            }
            else
            {
                pctbx_Test1.Image = Resources.Check;
                lbl_ClientInterConn.Text = "Check Done.";
                lbl_ClientInterConn.ForeColor = System.Drawing.Color.Blue;
                lbl_Msg1.Text = "Done";
            }

            lbl_ClientInterConn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F,
                    System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            lbl_Test2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F,
                    System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            pctbx_Test2.Image = Resources.Arrow;
            lbl_Msg2.Text = "Key Establish...";
            tmrClientSecret.Start();
            tmrClientSecret.Enabled = true;
        }

        /// <summary>
        /// Each tick picks a probe from TryCounter and then adds 1. If DomainName lacks
        /// "server3.example", it probes DomainName alone on worker 3 and stops, leaving the
        /// hand-off to the completion handler. Otherwise, steps 0 to 3 start the google, server2,
        /// DomainName and BER probes on successive ticks. Each of the last three starts only while
        /// nothing has succeeded and its TestServer flag is 0. From step 4 the tick waits for all
        /// workers to go idle.
        /// </summary>
        private void tmrInternetConnChecker_Tick(object sender, EventArgs e)
        {
            IsClicked = false;

            if (!AppShared.DomainName.Contains("server3.example"))
            {
                tmrInternetConnChecker.Stop();
                AppShared.HasInternet = false;
                TryCounter = 0;
                // TryCounter ends this tick at 1, below 50, so a failed probe still lets the
                // completion handler start tmrClientSecret.
                bckgrndSerer3InternetConn.RunWorkerAsync(AppShared.DomainName + AppShared.KeyFileLocation);
            }
            else
            {
                if (TryCounter == 0)
                {
                    AppShared.HasInternet = false;
                    bckgrndServer1InternetConn.RunWorkerAsync("HTTPS://google.com/" + AppShared.KeyFileLocation);
                }
                else if (TryCounter == 1 && !AppShared.HasInternet && !bckgrndServer2InternetConn.IsBusy && AppShared.TestServer2 == 0)
                {
                    bckgrndServer2InternetConn.RunWorkerAsync("HTTPS://server2.example/" + AppShared.KeyFileLocation);
                }
                else if (TryCounter == 2 && !AppShared.HasInternet)
                {
                    if (!bckgrndSerer3InternetConn.IsBusy && AppShared.TestServer3 == 0)
                        bckgrndSerer3InternetConn.RunWorkerAsync(AppShared.DomainName + AppShared.KeyFileLocation);
                }
                else if (TryCounter == 3 && !AppShared.HasInternet)
                {
                    if (!bckgrndSerer4InternetConn.IsBusy && AppShared.TestServer4 == 0)
                        bckgrndSerer4InternetConn.RunWorkerAsync("HTTPS://BER/" + AppShared.KeyFileLocation);
                }
                else if (TryCounter > 3 && !AppShared.HasInternet && !bckgrndServer1InternetConn.IsBusy && !bckgrndServer2InternetConn.IsBusy
                    && !bckgrndSerer3InternetConn.IsBusy && !bckgrndSerer4InternetConn.IsBusy)
                {
                    tmrInternetConnChecker.Stop();
                    tmrClientSecret.Start();
                    tmrClientSecret.Enabled = true;
                }

                // An S1–S4 label is shown for each server whose flag is 1. bckgrnd_Work clears
                // that server's flag when its probe starts.
                lbl_Test6.Visible = AppShared.TestServer1 == 1 ? true : false;
                lbl_Test7.Visible = AppShared.TestServer2 == 1 ? true : false;
                lbl_Test8.Visible = AppShared.TestServer3 == 1 ? true : false;
                lbl_Test9.Visible = AppShared.TestServer4 == 1 ? true : false;
            }

            TryCounter = TryCounter + 1;
        }

        /// <summary>
        /// Second step. It shows the internet result and, when no probe succeeded, points
        /// dbParameterURL at the BER address; then SetParameter loads the parameters. On success it
        /// stores the secret key, starts bckgrndClinetInternetConn and, for a non-empty key only,
        /// tmrSecretInformation. On failure it marks the last two checks as failed and disables
        /// Continue.
        /// </summary>
        private void tmrClientSecret_Tick(object sender, EventArgs e)
        {
            tmrClientSecret.Stop();
            IsClicked = false;

            if (AppShared.HasInternet)
            {
                pctbx_Test1.Image = Resources.Check;
                lbl_ClientInterConn.Text = "Connection Done.";
                lbl_ClientInterConn.ForeColor = System.Drawing.Color.Blue;
                lbl_Msg1.Text = "Internet Connected.";
            }
            else
            {
                pctbx_Test1.Image = Resources.Warning;
                lbl_ClientInterConn.Text = "No Connection";
                lbl_ClientInterConn.ForeColor = System.Drawing.Color.Red;
                lbl_Msg1.Text = "OOPS! As no connectivity.";
                AppShared.dbParameterURL = "HTTPS://BER/" + AppShared.KeyFileLocation;
            }

            if (!AppShared.SetParameter())
            {
                AppShared.HasDBParameter = false;
                pctbx_Test2.Image = Resources.Warning;
                lbl_Test2.Text = "Problem found for getting Parameters.";
                lbl_Test2.ForeColor = System.Drawing.Color.Red;
                lbl_Msg2.Text = "OOPS! As no connectivity.";
            }
            else
            {
                pctbx_Test2.Image = Resources.Check;
                lbl_Test2.Text = "Get Parameters...";
                lbl_Test2.ForeColor = System.Drawing.Color.Blue;
                lbl_Msg2.Text = "Done";
                AppShared.HasDBParameter = true;
            }

            lbl_Test2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F,
                    System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            tmrClientSecret.Stop();

            if (AppShared.HasDBParameter == true)
            {
                AppShared.SecretKey = AppShared.GetSecretKey();
                pctbx_Test3.Image = Resources.Arrow;
                lbl_Msg3.Text = "Key Establish...";
                lbl_Test3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F,
                    System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                bckgrndClinetInternetConn.RunWorkerAsync();
                // An empty key ends the chain here, so the version and registration steps never
                // start.
                if (AppShared.SecretKey != "")
                {
                    tmrSecretInformation.Start();
                    tmrSecretInformation.Enabled = true;
                }
            }
            else
            {
                lbl_Msg3.Text = "OOPS! As no connectivity.";
                lbl_Test3.ForeColor = System.Drawing.Color.Red;
                pctbx_Test3.Image = Resources.Warning;
                lbl_Msg4.Text = "OOPS! As no connectivity.";
                lbl_Test4.ForeColor = System.Drawing.Color.Red;
                pctbx_Test4.Image = Resources.Warning;
                btn_Continue.Enabled = false;
            }
        }

        /// <summary>
        /// Third step. It loads the "cmpdtl" parameters. On the Production connection only, it
        /// downloads the file into the base directory when the file is missing or its version
        /// differs from ITSL_Version in the first row. CheckITSVesrion then decides whether a new
        /// version is flagged. The step finishes by titling the window with the help line and
        /// starting tmrRegAndLogin.
        /// </summary>
        private void tmrSecretInformation_Tick(object sender, EventArgs e)
        {
            tmrSecretInformation.Stop();
            IsClicked = false;

            dt_ParaData = ITSBGW.GetDataTable("cmpdtl");

            string strValue = AppDomain.CurrentDomain.BaseDirectory + AppShared.DownloadableFile;

            if (AppShared.OnDatabase == AppShared.ConnectionType.Production)
            {
                if (!File.Exists(strValue))
                {
                    bool retunrValue = AppShared.DownloadFile(AppShared.DomainName
                        + AppShared.DownloadDirectory + AppShared.DownloadableFile, strValue);
                }
                else
                {
                    // if file exists, check version
                    FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(strValue);
                    string fileversion = myFileVersionInfo.FileVersion;
                    string serversion = dt_ParaData.Rows[0]["ITSL_Version"].ToString();
                    if (fileversion != serversion)
                    {
                        try
                        {
                            lbl_Duration.Text = "Downloading...";
                            lbl_Duration.Visible = true;
                            AppShared.DownloadFile(AppShared.DomainName
                                + AppShared.DownloadDirectory + AppShared.DownloadableFile, strValue);
                            lbl_Duration.Text = "";
                            lbl_Duration.Visible = true;
                        }
                        catch (Exception ex)
                        {
                            AppShared.ErrorLog("AppDownloading failed" + ex.ToString());
                        }
                    }
                }
            }

            if (AppShared.CheckITSVesrion(dt_ParaData))
            {
                // TimeDuration still holds its earlier value here. tmrRegAndLogin_Tick is due in
                // 100 ms, before the first 500 ms tick, and sets it to 1500 for an active
                // registration.
                tmrDurationToTerminate.Start();
                tmrDurationToTerminate.Enabled = true;
                AppShared.NewVersionFound = true;
                pctbx_Test3.Image = Resources.Check;
                lbl_Msg3.Text = "Done";
                lbl_Test3.Text = "New Version Found";
                lbl_Test3.ForeColor = System.Drawing.Color.Maroon;
                lbl_Test3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F,
                    System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            }
            else
            {
                pctbx_Test3.Image = Resources.Check;
                AppShared.NewVersionFound = false;
                lbl_Msg3.Text = "Done";
                lbl_Test3.Text = "No New Version Found";
                lbl_Test3.ForeColor = System.Drawing.Color.Blue;
                lbl_Test3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F,
                   System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            }

            lbl_Test4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F,
                   System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pctbx_Test4.Image = Resources.Arrow;
            lbl_Msg4.Text = "Key Establish...";
            this.Text = "ITS CLIENT MANAGER USER SERVICES (Our Help Line -:  ) " + AppShared.HelpLineNo;

            tmrRegAndLogin.Start();
            tmrRegAndLogin.Enabled = true;
        }

        /// <summary>
        /// Fourth step. Check_Registration yields one of three states: active (RegCount 1),
        /// registered but not active (a RegistrationID with some other count), or unregistered. The
        /// results go to AppShared, and the window prompts for Continue.
        /// </summary>
        private void tmrRegAndLogin_Tick(object sender, EventArgs e)
        {
            tmrRegAndLogin.Stop();
            IsClicked = false;

            int paraRegID = 0;
            //check registration
            if (Check_Registration(out paraRegID))
            {
                string currentAppFile = AppDomain.CurrentDomain.BaseDirectory + AppShared.ITSObjectFolder + "ITSApp.exe";
                // Creates an empty ITSApp.exe in ITSObjectFolder if none exists. Dispose closes
                // the handle that File.Create opens.
                if (!File.Exists(currentAppFile))
                {
                    File.Create(currentAppFile).Dispose();
                }

                AppShared.IsRegistered = true;
                lbl_Test4.Text = "Resister done";
                pctbx_Test4.Image = Resources.Check;
                lbl_Test4.ForeColor = System.Drawing.Color.Blue;
                lbl_Msg4.Text = "Done";
                lbl_CompName.Text = "";
                AppShared.IsActive = true;

                // One tick (500) normally, or three ticks (1500) while the "New Version Found"
                // label blinks.
                if (AppShared.NewVersionFound == false)
                {
                    TimeDuration = 500;
                }
                else
                {
                    TimeDuration = 1500;
                }
            }
            else if (paraRegID > 0)
            {
                pctbx_Test4.Image = Resources.Check;
                lbl_Test4.Text = "Registered, not active";
                lbl_Test4.ForeColor = System.Drawing.Color.Green;
                AppShared.IsRegistered = true;
                lbl_Msg4.Text = "Done";
                lbl_CompName.Text = "Registration ID : " + paraRegID;
                AppShared.IsActive = false;

                // Continue stays disabled below. The countdown runs only if tmrSecretInformation
                // already started it for a new version, and then one tick closes the window.
                TimeDuration = 500;
            }
            else
            {
                // TimeDuration is left untouched here, at 0 or below, so the countdown started
                // below never reaches exactly 0. The user must press Continue or Enter.
                pctbx_Test4.Image = Resources.Warning;
                lbl_Test4.Text = "As Unregistered";
                lbl_Test4.ForeColor = System.Drawing.Color.Red;
                lbl_Msg4.Text = "OOPS! As no connectivity.";
                AppShared.IsRegistered = false;
                AppShared.IsActive = false;
            }
            AppShared.RegistrationID = Convert.ToInt32(paraRegID);

            lbl_Test4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F,
                   System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            lbl_AgentMessage.Text = "Press Enter or click Continue.";
            IsClicked = false;
            btn_Continue.Focus();
            // Continue is disabled when the machine is registered but not active, or when
            // parameters are missing. Otherwise Continue is enabled and the countdown starts.
            if ((AppShared.IsRegistered == true && AppShared.IsActive == false) || AppShared.HasDBParameter == false)
            {
                btn_Continue.Enabled = false;
            }
            else
            {
                btn_Continue.Enabled = true;

                tmrDurationToTerminate.Start();
                tmrDurationToTerminate.Enabled = true;

                lbl_Duration.Visible = true;
                this.Cursor = Cursors.Default;
            }
        }

        private void btn_Continue_Click(object sender, EventArgs e)
        {
            CloseLoader();
        }

        private void btn_Continue_MouseMove(object sender, MouseEventArgs e)
        {
            btn_Continue.BackColor = Color.Silver;
        }

        private void btn_Continue_MouseLeave(object sender, EventArgs e)
        {
            btn_Continue.BackColor = Color.Gainsboro;
        }

        /// <summary>
        /// Enter calls the click handler directly, so it reaches CloseLoader whenever IsClicked is
        /// false, whether or not btn_Continue is enabled.
        /// </summary>
        private void ITSLoader_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (!IsClicked)
                {
                    btn_Continue_Click(btn_Continue, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread for each probe. The URL is matched by substring in this order:
        /// "mirror.example" gives 9, "server3.example" 8, google 6, server2 7 and BER 10. That
        /// server's TestServer flag is cleared first. IsIConnectionAvail supplies the bool result,
        /// and any exception is logged and reported as false.
        /// </summary>
        private void bckgrnd_Work(object sender, DoWorkEventArgs e)
        {
            try
            {
                string fileName = (string)e.Argument;

                int testNo = 0;
                // Mirror is tested first, so a URL containing both names gets test 9. Both names
                // share TestServer3.
                if (fileName.Contains("mirror.example"))
                {
                    testNo = 9;
                    AppShared.TestServer3 = 0;
                }
                else if (fileName.Contains("server3.example"))
                {
                    testNo = 8;
                    AppShared.TestServer3 = 0;
                }
                else if (fileName.Contains("HTTPS://google.com/"))
                {
                    testNo = 6;
                    AppShared.TestServer1 = 0;
                }
                else if (fileName.Contains("HTTPS://server2.example/"))
                {
                    testNo = 7;
                    AppShared.TestServer2 = 0;
                }
                else if (fileName.Contains("HTTPS://BER/"))
                {
                    testNo = 10;
                    AppShared.TestServer4 = 0;
                }

                e.Result = AppShared.IsIConnectionAvail(fileName, testNo);

                // A failure moves TryCounter from this thread. Google sets it to 2, so the next
                // tick starts the DomainName probe. Server2 sets 4 and DomainName sets 6, which
                // send the tick to the wait-for-idle branch. The mirror test only sets its flag,
                // and BER changes nothing.
                if (!(bool)e.Result && testNo == 6)
                {
                    TryCounter = 2;
                    isTestServer1Failed = true;
                }
                else if (!(bool)e.Result && testNo == 7)
                {
                    TryCounter = 4;
                    isTestServer2Failed = true;
                }
                else if (!(bool)e.Result && testNo == 8)
                {
                    TryCounter = 6;
                    isTestServer3Failed = true;
                }
                else if (!(bool)e.Result && testNo == 9)
                {
                    isTestServer4Failed = true;
                }
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog(ex.ToString());
                e.Result = false;
            }
        }

        /// <summary>
        /// Runs on the UI thread that started the probe. Each completion overwrites HasInternet
        /// with its own result, so the last probe to finish sets the final value. On success it
        /// cancels the probes, records the public IP, hands off to tmrClientSecret and recolours
        /// the server labels.
        /// </summary>
        private void bckgrnd_TestServerInternetConn_Connected(object sender, RunWorkerCompletedEventArgs e)
        {
            AppShared.HasInternet = (bool)e.Result;
            if (AppShared.HasInternet)
            {
                // 50 lies past every scheduler branch. It also blocks the failure branch below,
                // which requires TryCounter under 50.
                TryCounter = 50;
                bckgrndServer1InternetConn.CancelAsync();
                bckgrndServer2InternetConn.CancelAsync();
                bckgrndSerer3InternetConn.CancelAsync();
                bckgrndSerer4InternetConn.CancelAsync();
                try
                {
                    WebClient wc_ip1 = new WebClient();
                    wc_ip1.Headers.Add("CurrentITSAgentVersion", "V:-" + AppShared.CurrentGalveVexAssembly);
                    string URL_ip1 = "";
                    URL_ip1 = AppShared.DomainName + "/Agents/GetPublicIPAddress.aspx";
                    AppShared.LiveIP = wc_ip1.DownloadString(URL_ip1);
                }
                catch
                {
                    AppShared.LiveIP = "127.0.0.1";
                }

                // With TryCounter at 50 this stops the scheduler and starts tmrClientSecret,
                // unless that timer is already pending.
                if (TryCounter > 0)
                {
                    tmrInternetConnChecker.Stop();
                    if (!tmrClientSecret.Enabled)
                    {
                        tmrClientSecret.Start();
                        tmrClientSecret.Enabled = true;
                    }
                }

                // A visible label turns red only when its flag is 1 and its probe recorded no
                // failure. Otherwise it keeps the LimeGreen set by the designer.
                Label lbl1 = lbl_Test6;
                lbl1.ForeColor = AppShared.TestServer1 == 1 && lbl1.Visible == true && isTestServer1Failed == false ? Color.Red : lbl1.ForeColor;

                Label lbl2 = lbl_Test7;
                lbl2.ForeColor = AppShared.TestServer2 == 1 && lbl2.Visible == true && isTestServer2Failed == false ? Color.Red : lbl2.ForeColor;

                Label lbl3 = lbl_Test8;
                lbl3.ForeColor = AppShared.TestServer3 == 1 && lbl3.Visible == true && isTestServer3Failed == false ? Color.Red : lbl3.ForeColor;

                Label lbl4 = lbl_Test9;
                lbl4.ForeColor = AppShared.TestServer4 == 1 && lbl4.Visible == true && isTestServer4Failed == false ? Color.Red : lbl4.ForeColor;

                pctbx_Test1.Image = Resources.Check;
                lbl_ClientInterConn.ForeColor = System.Drawing.Color.Blue;
                lbl_ClientInterConn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F,
                         System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                lbl_Test2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F,
                        System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                pctbx_Test2.Image = Resources.Arrow;
            }
            else if (!tmrInternetConnChecker.Enabled && TryCounter < 50 && !tmrClientSecret.Enabled)
            {
                tmrClientSecret.Start();
                tmrClientSecret.Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out four check rows at y 70, 110, 150 and 190, each with an icon, a label and a
        /// message, plus hidden S1–S4 server labels and a Continue button that starts disabled. The
        /// window has no control box. Intervals are 500 ms for the countdown and 100 ms for the
        /// step timers, whose Tick handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ITSLoader));
            this.lbl_AgentMessage = new System.Windows.Forms.Label();
            this.pctbx_Test1 = new System.Windows.Forms.PictureBox();
            this.lbl_ClientInterConn = new System.Windows.Forms.Label();
            this.lbl_Test2 = new System.Windows.Forms.Label();
            this.pctbx_Test2 = new System.Windows.Forms.PictureBox();
            this.lbl_Test3 = new System.Windows.Forms.Label();
            this.pctbx_Test3 = new System.Windows.Forms.PictureBox();
            this.lbl_Duration = new System.Windows.Forms.Label();
            this.tmrDurationToTerminate = new System.Windows.Forms.Timer(this.components);
            this.tmrConnectionCheck = new System.Windows.Forms.Timer(this.components);
            this.tmrClientSecret = new System.Windows.Forms.Timer(this.components);
            this.tmrSecretInformation = new System.Windows.Forms.Timer(this.components);
            this.tmrRegAndLogin = new System.Windows.Forms.Timer(this.components);
            this.pnl_Top = new System.Windows.Forms.Panel();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.lbl_Header = new System.Windows.Forms.Label();
            this.lbl_Status = new System.Windows.Forms.Label();
            this.lbl_Msg1 = new System.Windows.Forms.Label();
            this.lbl_Msg2 = new System.Windows.Forms.Label();
            this.lbl_Msg3 = new System.Windows.Forms.Label();
            this.lbl_Msg4 = new System.Windows.Forms.Label();
            this.btn_Continue = new System.Windows.Forms.Button();
            this.lbl_CompName = new System.Windows.Forms.Label();
            this.lbl_Test4 = new System.Windows.Forms.Label();
            this.pctbx_Test4 = new System.Windows.Forms.PictureBox();
            this.lbl_Info = new System.Windows.Forms.Label();
            this.lbl_Footer = new System.Windows.Forms.Label();
            this.pctbx_Logo = new System.Windows.Forms.PictureBox();
            this.pnl_Bottom = new System.Windows.Forms.Panel();
            this.lbl_Test9 = new System.Windows.Forms.Label();
            this.lbl_Test8 = new System.Windows.Forms.Label();
            this.lbl_Test7 = new System.Windows.Forms.Label();
            this.lbl_Test6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pctbx_Test1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbx_Test2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbx_Test3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbx_Test4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbx_Logo)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_AgentMessage
            // 
            this.lbl_AgentMessage.BackColor = System.Drawing.Color.White;
            this.lbl_AgentMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_AgentMessage.Location = new System.Drawing.Point(20, 290);
            this.lbl_AgentMessage.Name = "lbl_AgentMessage";
            this.lbl_AgentMessage.Size = new System.Drawing.Size(480, 24);
            this.lbl_AgentMessage.TabIndex = 0;
            this.lbl_AgentMessage.Text = "Please wait while the agent is checked.";
            this.lbl_AgentMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pctbx_Test1
            // 
            this.pctbx_Test1.BackColor = System.Drawing.Color.White;
            this.pctbx_Test1.Location = new System.Drawing.Point(20, 70);
            this.pctbx_Test1.Name = "pctbx_Test1";
            this.pctbx_Test1.Size = new System.Drawing.Size(24, 24);
            this.pctbx_Test1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctbx_Test1.TabIndex = 1;
            this.pctbx_Test1.TabStop = false;
            // 
            // lbl_ClientInterConn
            // 
            this.lbl_ClientInterConn.BackColor = System.Drawing.Color.White;
            this.lbl_ClientInterConn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ClientInterConn.Location = new System.Drawing.Point(50, 70);
            this.lbl_ClientInterConn.Name = "lbl_ClientInterConn";
            this.lbl_ClientInterConn.Size = new System.Drawing.Size(200, 24);
            this.lbl_ClientInterConn.TabIndex = 2;
            this.lbl_ClientInterConn.Text = "Internet Connection";
            // 
            // lbl_Test2
            // 
            this.lbl_Test2.BackColor = System.Drawing.Color.White;
            this.lbl_Test2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Test2.Location = new System.Drawing.Point(50, 110);
            this.lbl_Test2.Name = "lbl_Test2";
            this.lbl_Test2.Size = new System.Drawing.Size(200, 24);
            this.lbl_Test2.TabIndex = 3;
            this.lbl_Test2.Text = "Parameters";
            // 
            // pctbx_Test2
            // 
            this.pctbx_Test2.BackColor = System.Drawing.Color.White;
            this.pctbx_Test2.Location = new System.Drawing.Point(20, 110);
            this.pctbx_Test2.Name = "pctbx_Test2";
            this.pctbx_Test2.Size = new System.Drawing.Size(24, 24);
            this.pctbx_Test2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctbx_Test2.TabIndex = 4;
            this.pctbx_Test2.TabStop = false;
            // 
            // lbl_Test3
            // 
            this.lbl_Test3.BackColor = System.Drawing.Color.White;
            this.lbl_Test3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Test3.Location = new System.Drawing.Point(50, 150);
            this.lbl_Test3.Name = "lbl_Test3";
            this.lbl_Test3.Size = new System.Drawing.Size(200, 24);
            this.lbl_Test3.TabIndex = 5;
            this.lbl_Test3.Text = "Version";
            // 
            // pctbx_Test3
            // 
            this.pctbx_Test3.BackColor = System.Drawing.Color.White;
            this.pctbx_Test3.Location = new System.Drawing.Point(20, 150);
            this.pctbx_Test3.Name = "pctbx_Test3";
            this.pctbx_Test3.Size = new System.Drawing.Size(24, 24);
            this.pctbx_Test3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctbx_Test3.TabIndex = 6;
            this.pctbx_Test3.TabStop = false;
            // 
            // lbl_Duration
            // 
            this.lbl_Duration.BackColor = System.Drawing.Color.White;
            this.lbl_Duration.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Duration.ForeColor = System.Drawing.Color.Maroon;
            this.lbl_Duration.Location = new System.Drawing.Point(20, 248);
            this.lbl_Duration.Name = "lbl_Duration";
            this.lbl_Duration.Size = new System.Drawing.Size(480, 20);
            this.lbl_Duration.TabIndex = 7;
            this.lbl_Duration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Duration.Visible = false;
            // 
            // tmrDurationToTerminate
            // 
            this.tmrDurationToTerminate.Interval = 500;
            this.tmrDurationToTerminate.Tick += new System.EventHandler(this.tmrDurationToTerminate_Tick);
            // 
            // tmrConnectionCheck
            // 
            this.tmrConnectionCheck.Interval = 100;
            this.tmrConnectionCheck.Tick += new System.EventHandler(this.tmrConnectionCheck_Tick);
            // 
            // tmrClientSecret
            // 
            this.tmrClientSecret.Interval = 100;
            this.tmrClientSecret.Tick += new System.EventHandler(this.tmrClientSecret_Tick);
            // 
            // tmrSecretInformation
            // 
            this.tmrSecretInformation.Interval = 100;
            this.tmrSecretInformation.Tick += new System.EventHandler(this.tmrSecretInformation_Tick);
            // 
            // tmrRegAndLogin
            // 
            this.tmrRegAndLogin.Interval = 100;
            this.tmrRegAndLogin.Tick += new System.EventHandler(this.tmrRegAndLogin_Tick);
            // 
            // pnl_Top
            // 
            this.pnl_Top.BackColor = System.Drawing.Color.Maroon;
            this.pnl_Top.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_Top.Location = new System.Drawing.Point(0, 0);
            this.pnl_Top.Name = "pnl_Top";
            this.pnl_Top.Size = new System.Drawing.Size(520, 8);
            this.pnl_Top.TabIndex = 8;
            // 
            // lbl_Title
            // 
            this.lbl_Title.AutoSize = true;
            this.lbl_Title.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Title.Location = new System.Drawing.Point(12, 14);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(150, 25);
            this.lbl_Title.TabIndex = 9;
            this.lbl_Title.Text = "ITS Bus Agent";
            // 
            // lbl_Header
            // 
            this.lbl_Header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lbl_Header.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Header.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Header.Location = new System.Drawing.Point(12, 52);
            this.lbl_Header.Name = "lbl_Header";
            this.lbl_Header.Size = new System.Drawing.Size(496, 3);
            this.lbl_Header.TabIndex = 10;
            // 
            // lbl_Status
            // 
            this.lbl_Status.AutoSize = true;
            this.lbl_Status.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Status.Location = new System.Drawing.Point(260, 30);
            this.lbl_Status.Name = "lbl_Status";
            this.lbl_Status.Size = new System.Drawing.Size(90, 15);
            this.lbl_Status.TabIndex = 11;
            this.lbl_Status.Text = "Checking Status";
            this.lbl_Status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Msg1
            // 
            this.lbl_Msg1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Msg1.Location = new System.Drawing.Point(260, 70);
            this.lbl_Msg1.Name = "lbl_Msg1";
            this.lbl_Msg1.Size = new System.Drawing.Size(240, 24);
            this.lbl_Msg1.TabIndex = 12;
            this.lbl_Msg1.Text = "Key Establish...";
            this.lbl_Msg1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Msg2
            // 
            this.lbl_Msg2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Msg2.Location = new System.Drawing.Point(260, 110);
            this.lbl_Msg2.Name = "lbl_Msg2";
            this.lbl_Msg2.Size = new System.Drawing.Size(240, 24);
            this.lbl_Msg2.TabIndex = 13;
            this.lbl_Msg2.Text = "Waiting...";
            this.lbl_Msg2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Msg3
            // 
            this.lbl_Msg3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Msg3.Location = new System.Drawing.Point(260, 150);
            this.lbl_Msg3.Name = "lbl_Msg3";
            this.lbl_Msg3.Size = new System.Drawing.Size(240, 24);
            this.lbl_Msg3.TabIndex = 14;
            this.lbl_Msg3.Text = "Waiting...";
            this.lbl_Msg3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Msg4
            // 
            this.lbl_Msg4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Msg4.Location = new System.Drawing.Point(260, 190);
            this.lbl_Msg4.Name = "lbl_Msg4";
            this.lbl_Msg4.Size = new System.Drawing.Size(240, 24);
            this.lbl_Msg4.TabIndex = 15;
            this.lbl_Msg4.Text = "Waiting...";
            this.lbl_Msg4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_Continue
            // 
            this.btn_Continue.BackColor = System.Drawing.Color.Gainsboro;
            this.btn_Continue.Enabled = false;
            this.btn_Continue.ForeColor = System.Drawing.Color.Black;
            this.btn_Continue.Location = new System.Drawing.Point(410, 325);
            this.btn_Continue.Name = "btn_Continue";
            this.btn_Continue.Size = new System.Drawing.Size(100, 30);
            this.btn_Continue.TabIndex = 16;
            this.btn_Continue.Text = "Continue";
            this.btn_Continue.UseVisualStyleBackColor = false;
            this.btn_Continue.MouseLeave += new System.EventHandler(this.btn_Continue_MouseLeave);
            this.btn_Continue.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_Continue_MouseMove);
            this.btn_Continue.Click += new System.EventHandler(this.btn_Continue_Click);
            // 
            // lbl_CompName
            // 
            this.lbl_CompName.BackColor = System.Drawing.Color.White;
            this.lbl_CompName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_CompName.ForeColor = System.Drawing.Color.Red;
            this.lbl_CompName.Location = new System.Drawing.Point(20, 268);
            this.lbl_CompName.Name = "lbl_CompName";
            this.lbl_CompName.Size = new System.Drawing.Size(480, 20);
            this.lbl_CompName.TabIndex = 17;
            this.lbl_CompName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Test4
            // 
            this.lbl_Test4.BackColor = System.Drawing.Color.White;
            this.lbl_Test4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Test4.Location = new System.Drawing.Point(50, 190);
            this.lbl_Test4.Name = "lbl_Test4";
            this.lbl_Test4.Size = new System.Drawing.Size(200, 24);
            this.lbl_Test4.TabIndex = 18;
            this.lbl_Test4.Text = "Registration";
            // 
            // pctbx_Test4
            // 
            this.pctbx_Test4.BackColor = System.Drawing.Color.White;
            this.pctbx_Test4.Location = new System.Drawing.Point(20, 190);
            this.pctbx_Test4.Name = "pctbx_Test4";
            this.pctbx_Test4.Size = new System.Drawing.Size(24, 24);
            this.pctbx_Test4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctbx_Test4.TabIndex = 19;
            this.pctbx_Test4.TabStop = false;
            // 
            // lbl_Info
            // 
            this.lbl_Info.BackColor = System.Drawing.Color.White;
            this.lbl_Info.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Info.Location = new System.Drawing.Point(20, 325);
            this.lbl_Info.Name = "lbl_Info";
            this.lbl_Info.Size = new System.Drawing.Size(380, 30);
            this.lbl_Info.TabIndex = 20;
            this.lbl_Info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Footer
            // 
            this.lbl_Footer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lbl_Footer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Footer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Footer.Location = new System.Drawing.Point(0, 365);
            this.lbl_Footer.Name = "lbl_Footer";
            this.lbl_Footer.Size = new System.Drawing.Size(520, 22);
            this.lbl_Footer.TabIndex = 21;
            // 
            // pctbx_Logo
            // 
            this.pctbx_Logo.BackColor = System.Drawing.Color.White;
            this.pctbx_Logo.Image = ((System.Drawing.Image)(resources.GetObject("pctbx_Logo.Image")));
            this.pctbx_Logo.Location = new System.Drawing.Point(440, 10);
            this.pctbx_Logo.Name = "pctbx_Logo";
            this.pctbx_Logo.Size = new System.Drawing.Size(70, 40);
            this.pctbx_Logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctbx_Logo.TabIndex = 22;
            this.pctbx_Logo.TabStop = false;
            // 
            // pnl_Bottom
            // 
            this.pnl_Bottom.BackColor = System.Drawing.Color.Maroon;
            this.pnl_Bottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_Bottom.Location = new System.Drawing.Point(0, 387);
            this.pnl_Bottom.Name = "pnl_Bottom";
            this.pnl_Bottom.Size = new System.Drawing.Size(520, 8);
            this.pnl_Bottom.TabIndex = 23;
            // 
            // lbl_Test9
            // 
            this.lbl_Test9.BackColor = System.Drawing.Color.White;
            this.lbl_Test9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Test9.ForeColor = System.Drawing.Color.LimeGreen;
            this.lbl_Test9.Location = new System.Drawing.Point(440, 225);
            this.lbl_Test9.Name = "lbl_Test9";
            this.lbl_Test9.Size = new System.Drawing.Size(40, 16);
            this.lbl_Test9.TabIndex = 24;
            this.lbl_Test9.Text = "S4";
            this.lbl_Test9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Test9.Visible = false;
            // 
            // lbl_Test8
            // 
            this.lbl_Test8.BackColor = System.Drawing.Color.White;
            this.lbl_Test8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Test8.ForeColor = System.Drawing.Color.LimeGreen;
            this.lbl_Test8.Location = new System.Drawing.Point(390, 225);
            this.lbl_Test8.Name = "lbl_Test8";
            this.lbl_Test8.Size = new System.Drawing.Size(40, 16);
            this.lbl_Test8.TabIndex = 25;
            this.lbl_Test8.Text = "S3";
            this.lbl_Test8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Test8.Visible = false;
            // 
            // lbl_Test7
            // 
            this.lbl_Test7.BackColor = System.Drawing.Color.White;
            this.lbl_Test7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Test7.ForeColor = System.Drawing.Color.LimeGreen;
            this.lbl_Test7.Location = new System.Drawing.Point(340, 225);
            this.lbl_Test7.Name = "lbl_Test7";
            this.lbl_Test7.Size = new System.Drawing.Size(40, 16);
            this.lbl_Test7.TabIndex = 26;
            this.lbl_Test7.Text = "S2";
            this.lbl_Test7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Test7.Visible = false;
            // 
            // lbl_Test6
            // 
            this.lbl_Test6.BackColor = System.Drawing.Color.White;
            this.lbl_Test6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Test6.ForeColor = System.Drawing.Color.LimeGreen;
            this.lbl_Test6.Location = new System.Drawing.Point(290, 225);
            this.lbl_Test6.Name = "lbl_Test6";
            this.lbl_Test6.Size = new System.Drawing.Size(40, 16);
            this.lbl_Test6.TabIndex = 27;
            this.lbl_Test6.Text = "S1";
            this.lbl_Test6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Test6.Visible = false;
            // 
            // ITSLoader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(520, 395);
            this.ControlBox = false;
            this.Controls.Add(this.lbl_Test9);
            this.Controls.Add(this.lbl_Test8);
            this.Controls.Add(this.lbl_Test7);
            this.Controls.Add(this.lbl_Test6);
            this.Controls.Add(this.pnl_Bottom);
            this.Controls.Add(this.lbl_Info);
            this.Controls.Add(this.lbl_Test4);
            this.Controls.Add(this.pctbx_Test4);
            this.Controls.Add(this.lbl_CompName);
            this.Controls.Add(this.btn_Continue);
            this.Controls.Add(this.lbl_Msg4);
            this.Controls.Add(this.lbl_Msg3);
            this.Controls.Add(this.lbl_Msg2);
            this.Controls.Add(this.lbl_Msg1);
            this.Controls.Add(this.lbl_Status);
            this.Controls.Add(this.lbl_Header);
            this.Controls.Add(this.lbl_Title);
            this.Controls.Add(this.pnl_Top);
            this.Controls.Add(this.lbl_Footer);
            this.Controls.Add(this.lbl_Duration);
            this.Controls.Add(this.lbl_Test3);
            this.Controls.Add(this.pctbx_Test3);
            this.Controls.Add(this.lbl_Test2);
            this.Controls.Add(this.pctbx_Test2);
            this.Controls.Add(this.lbl_ClientInterConn);
            this.Controls.Add(this.pctbx_Test1);
            this.Controls.Add(this.lbl_AgentMessage);
            this.Controls.Add(this.pctbx_Logo);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ITSLoader";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ITS Client Manager";
            this.Load += new System.EventHandler(this.ITSLoader_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ITSLoader_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pctbx_Test1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbx_Test2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbx_Test3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbx_Test4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbx_Logo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
