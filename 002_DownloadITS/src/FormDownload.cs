/*
 * Runs a small launcher window that fetches connection settings, downloads an executable, records
 * the database's version value and then starts the executable. The stages are chained. The timer's
 * first tick starts the parameter worker, and each worker's completion handler updates the
 * progress label and starts the next worker: parameters, download, version update, start. The
 * workers share state only through fields, above all isAppAlredyOpen and errorconsole, which
 * collects a message for each failed stage. The final handler picks one outcome from those fields:
 * warn and exit if the file was locked, show the error links if any error was recorded, otherwise
 * launch and exit.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Net;
using System.Diagnostics;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

namespace DownloadITS
{
    public partial class FormDownload : Form
    {
        private bool hasparameter = false;
        private int percent = 0;
        private string cap = "Please wait download is running...";
        /// <summary>
        /// Number of progress steps used for the percentage; with 5, steps 1, 2 and 3 show 20%, 40%
        /// and 60%.
        /// </summary>
        private int totalItems=5;
        /// <summary>
        /// Set by the download worker when the executable could not be overwritten because another
        /// process held the file.
        /// </summary>
        private bool isAppAlredyOpen=false;
        /// <summary>
        /// Accumulates messages from each stage; any non-empty value makes the last stage show the
        /// error console link instead of launching.
        /// </summary>
        private string errorconsole = "";

        public FormDownload()
        {
            InitializeComponent();            
            pictureBox1.Image = (Image)ITS.loading_strip;
            timer1.Start();
            // 1.0 keeps the division in floating point; integer 1 / 5 would give 0 and show 0%.
            percent = (int)((1.0 / totalItems) * 100);
            lblProcess.Text = cap + "@ " + percent.ToString()+"%";
            Application.DoEvents();

        }

        /// <summary>
        /// Downloads an encrypted text file from the base address, decrypts it and splits it on
        /// commas into host, database, user and password stored in AppShared. It returns true when
        /// at least four fields were read, and false on a download or decryption failure, which is
        /// recorded in errorconsole.
        /// </summary>
        public Boolean SetParameter()
        {
            int i = 0;
            Boolean hasparam = false;
            WebClient Client = new WebClient();
            try
            {
                // Line breaks are removed after decryption so they do not end up inside the last
                // field.
                string fileString = AppShared.DecryptString((new StreamReader(Client.OpenRead(AppShared.DomainName + "include/2ebb8b8b6b0e45ddbe691ae4fd5f832d1_2015_A.txt")).ReadToEnd()), "<DECRYPTION_KEY>").Replace("\r\n", "");
                string[] multiple_sites = fileString.Split(',');
          
                if (multiple_sites != null)
                {
                    // With exactly four fields they map in order to host, database, user and
                    // password, untrimmed.
                    hasparam = (multiple_sites.Length >= 4);
                    for (i = 0; i < multiple_sites.Length; i++) { 
                       if (multiple_sites.Length == 4)
                       {
                           if (i == 0)
                               AppShared.HostName = multiple_sites[i].ToString();
                           if (i == 1)
                               AppShared.DatabaseName = multiple_sites[i].ToString();
                           if (i == 2)
                               AppShared.DatabaseUserName = multiple_sites[i].ToString();
                           if (i == 3)
                               AppShared.DatabasePassword = multiple_sites[i].ToString();
                       }
                       else if (multiple_sites.Length > 4)
                       {
                           // With more than four fields the first two are rejoined with a comma as
                           // the host, e.g. "srv,1433,db,user,pw" gives host "srv,1433", so a host
                           // with a port survives the split; fields 2 to 4 follow, trimmed, and
                           // any beyond index 4 are ignored.
                           if (i == 0)
                               AppShared.HostName = multiple_sites[i].ToString().Trim() + "," + multiple_sites[i + 1].ToString().Trim();
                           if (i == 2)
                               AppShared.DatabaseName = multiple_sites[i].ToString().Trim();
                           if (i == 3)
                               AppShared.DatabaseUserName = multiple_sites[i].ToString().Trim();
                           if (i == 4)
                               AppShared.DatabasePassword = multiple_sites[i].ToString().Trim();
                       }
                       else if (multiple_sites.Length < 4)
                       {
                           // Fewer than four fields leaves the settings unchanged and makes the
                           // method return false.
                           hasparam  = false;
                           break;
                       }
                       else
                           errorconsole = "Database Params: Insufficient Parameters\r\n";
                    }
                }
            }
            catch (Exception ex) { errorconsole = "Database Params:" + ex.Message + "\r\n";}
            
            return hasparam;
        }
               
        /// <summary>
        /// After the form is shown, any running copy of the executable is force-terminated through
        /// a hidden cmd taskkill so its file can be replaced by the download; failures to start the
        /// command are ignored.
        /// </summary>
        private void FormDownload_Load(object sender, EventArgs e)
        {
            this.Show();
            this.BringToFront();
            
                try
                {
                    Process process = new System.Diagnostics.Process();
                    ProcessStartInfo startInfo = new ProcessStartInfo("cmd", @"/c taskkill /F /IM GalveVex.exe");
                    startInfo.UseShellExecute = false;
                    startInfo.CreateNoWindow = true;
                    startInfo.RedirectStandardOutput = true;
                    startInfo.RedirectStandardInput = true;
                    startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    startInfo.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;  
            
                    process.StartInfo = startInfo;
                    process.Start();

                }
                catch { }
        }

        private void btnClose_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void btnClose_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs on a worker thread and only writes fields; the label is updated later in the
        /// completion handler on the UI thread.
        /// </summary>
        private void backgroundWorker_param_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            hasparameter = SetParameter();
           
        }

        /// <summary>
        /// Shows 40% and starts the download whether or not parameters were found.
        /// </summary>
        private void backgroundWorker_param_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            percent = (int)((2.0 / totalItems) * 100);
            lblProcess.Text = cap + "@ " + percent.ToString() + "%";
            backgroundWorker_Exe.RunWorkerAsync();
        }

        private void backgroundWorker_Exe_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Application.DoEvents();
            WebClient Client = new WebClient();
            string exePath = "GalveVex.exe";
            try
            {

                // The AgentReports folder under the application directory is created before the
                // download.
                string BaseFileLocations = AppDomain.CurrentDomain.BaseDirectory + "AgentReports\\";
                if (!Directory.Exists(BaseFileLocations))
                {
                    Directory.CreateDirectory(BaseFileLocations);
                }

                // The executable is saved into the application directory under its own name,
                // overwriting an existing copy.
                Client.DownloadFile(AppShared.DomainName + "downloads/" + exePath, AppDomain.CurrentDomain.BaseDirectory + exePath);
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                // A locked target file is detected by matching the exception text without regard
                // to case; that case sets isAppAlredyOpen instead of recording an error.
                if (ex.ToString().ToUpper().Contains("because it is being used by another process.".ToUpper()))
                {
                    isAppAlredyOpen = true;
                
                }
                else
                errorconsole += "Application Download:" + ex.Message + "\r\n";
            }

        }

        /// <summary>
        /// Shows 60% and moves on to the version update even if the download failed, because errors
        /// are acted on only at the end.
        /// </summary>
        private void backgroundWorker_Exe_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            percent = (int)((3.0 / totalItems) * 100);
            lblProcess.Text = cap + "@ " + percent.ToString() + "%";
            Application.DoEvents();
            backgroundWorker_UpdateVer.RunWorkerAsync();
        }

        private void backgroundWorker_UpdateVer_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                SqlConnection con = new SqlConnection();
                string strCon = "";

                // Built from the values SetParameter stored, with a 100-second connect timeout; a
                // failure to open is recorded in errorconsole.
                strCon = "Data Source = " + AppShared.HostName +
                        ";Initial Catalog = " + AppShared.DatabaseName +
                        ";User ID = " + AppShared.DatabaseUserName +
                        ";Password = " + AppShared.DatabasePassword +
                        ";Connect Timeout = 100";
                con.ConnectionString = strCon;
                con.Open();

                string dBversion = "";
                string strKey = "";

                DataTable dt = new DataTable();
                // Only the row with XK_ID 2 is read; its XK_exeversion and XK_key columns supply
                // the version and the encryption key text.
                SqlCommand cmd = new SqlCommand("Select * From ITS_XMLKey Where XK_ID=2", con);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(dt);


                // When no row matches, nothing is written and no error is recorded.
                if (dt.Rows.Count > 0)
                {
                    dBversion = "";
                    dBversion = dt.Rows[0]["XK_exeversion"].ToString();
                    strKey = dt.Rows[0]["XK_key"].ToString();
                    // sysver.dll holds text rather than a library: the version encrypted with
                    // EncryptString under the key from the same row, replacing any earlier
                    // content.
                    string varfile = AppDomain.CurrentDomain.BaseDirectory + "sysver.dll";
                    FileStream fs = null;
                    if (!File.Exists(varfile))
                    {
                        using (fs = File.Create(varfile))
                        {
                            fs.Close();
                        }
                    }
                    using (StreamWriter writer = new StreamWriter(varfile))
                    {
                        writer.Write(AppShared.EncryptString(dBversion, strKey));
                        writer.Close();
                    }

                }

            }
            catch (Exception ex) {
                errorconsole += "Update Version:" + ex.Message + "\r\n";
            }
        }

        private void backgroundWorker_UpdateVer_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            lblProcess.Text ="Loading Application...";
            backgroundWorker_StartApps.RunWorkerAsync();
        }

        /// <summary>
        /// Does no work; its completion handler makes the final decision on the UI thread.
        /// </summary>
        private void backgroundWorker_StartApps_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            
       }

        private void backgroundWorker_StartApps_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
               
                // A locked file takes priority over recorded errors: the warning is shown and the
                // process ends even if errorconsole has entries, with Kill ending it right after
                // Application.Exit.
                if (isAppAlredyOpen)
                {
                    MessageBox.Show("Download Error:\nApplication Is Running By Another User!.Please Close Application and Try Again.", "DownloadITS", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Application.Exit();
                    Process.GetCurrentProcess().Kill();
                }
                else if (errorconsole != "")
                {
                    linkLabel1.Visible = true;
                    lnkClose.Visible= true;
                    pictureBox1.Image = (Image)ITS.err1;
                    
                    lblProcess.Text = "Downloading Failed...";
                }
                else
                {
                    // Only with no recorded errors is the downloaded executable launched from the
                    // application directory.
                    Process.Start(AppDomain.CurrentDomain.BaseDirectory + "GalveVex.exe");
                    Application.Exit();
                    Process.GetCurrentProcess().Kill();
                }
            }
            catch (Exception ex) {
                errorconsole += "Start Application:" + ex.Message + "\r\n";
            }
            
        }


        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopping the timer on its first tick, one second after start, makes this run once so
            // the worker chain is not started a second time.
            timer1.Stop();
            percent = (int)((1.0 / totalItems) * 100);
            lblProcess.Text = cap + "@ " + percent.ToString() + "%";
            Application.DoEvents();
            backgroundWorker_param.RunWorkerAsync();
        }

        /// <summary>
        /// Opens the error dialog with the collected messages, only when there are any.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (errorconsole != "")
            {
                Form_Error frmError = new Form_Error(errorconsole);
                frmError.ShowDialog();
            }
        }

        private void lnkClose_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Ends the process the same way as the success and locked-file paths.
            Application.Exit();
            Process.GetCurrentProcess().Kill();
        }
           
    }
}
