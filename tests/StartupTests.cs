// The start-up jobs of GalveVex.exe: the themed message box that every form answers through,
// the workstation registration check of the loader and the registration form, and the
// encryption that the client shares with its updater.
using System.Reflection;
using System.Windows.Forms;
using GarlaNex;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tests in the same xUnit collection run one after another rather than in parallel, so these
    /// tests never share the database with each other at the same time.
    /// </summary>
    [Collection("database")]
    public class StartupTests
    {
        /// <summary>Shows the message box and presses one of its buttons once it is open.</summary>
        private static ITSMessageBox.DialogResult Answer(ITSMessageBox.MessageButtons buttons, string button)
        {
            // The starting value is only returned if the callback never assigns a result.
            ITSMessageBox.DialogResult result = ITSMessageBox.DialogResult.No;
            Ui.RunSta(() =>
            {
                // The timer is a Windows Forms timer, so it ticks on the message loop; the modal
                // loop that Show runs keeps it ticking while the dialog is open.
                Timer timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        // The timer skips every open form that is not the message dialog until the
                        // dialog appears.
                        if (!(form is ITSMessage)) continue;
                        // Stopping the timer on the first match means each call presses at most
                        // one button.
                        timer.Stop();
                        // The button name is the name of a private instance field on ITSMessage,
                        // for example "btnYes", and reflection reads that field.
                        Button target = (Button)typeof(ITSMessage).GetField(button, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                        // If the requested button is hidden for this button set, the dialog is
                        // closed instead, so Show still returns and the test does not hang.
                        if (target.Visible) target.PerformClick(); else form.Close();
                        return;
                    }
                };
                // The timer has to start before Show, because Show blocks until the dialog is
                // dismissed.
                timer.Start();
                result = ITSMessageBox.Show("Message", "Title", buttons, ITSMessageBox.MessageDefaultButton.Button1, ITSMessageBox.MessageIcon.Question);
                timer.Dispose();
            });
            return result;
        }

        [Fact]
        public void MessageBox_MapsTheButtonPressedToItsResult()
        {
            // With YesNo, pressing btnYes should give Yes and pressing btnNo should give No.
            Assert.Equal(ITSMessageBox.DialogResult.Yes, Answer(ITSMessageBox.MessageButtons.YesNo, "btnYes"));
            Assert.Equal(ITSMessageBox.DialogResult.No, Answer(ITSMessageBox.MessageButtons.YesNo, "btnNo"));
            Assert.Equal(ITSMessageBox.DialogResult.Ok, Answer(ITSMessageBox.MessageButtons.Ok, "btnOk"));
            // The exit question: OK (btnYes) exits, Cancel does not.
            Assert.Equal(ITSMessageBox.DialogResult.Ok, Answer(ITSMessageBox.MessageButtons.OKCancel, "btnYes"));
            Assert.Equal(ITSMessageBox.DialogResult.Cancel, Answer(ITSMessageBox.MessageButtons.OKCancel, "btnCancel"));
            // The connection retry question: Yes (the default button) retries, No cancels.
            Assert.Equal(ITSMessageBox.DialogResult.Retry, Answer(ITSMessageBox.MessageButtons.RetryCancel, "btnYes"));
            Assert.Equal(ITSMessageBox.DialogResult.Cancel, Answer(ITSMessageBox.MessageButtons.RetryCancel, "btnCancel"));
        }

        [Fact]
        public void RegistrationRequest_StoresAnInactiveWorkstationThatTheLoaderDoesNotLetIn()
        {
            Ui.RunSta(() =>
            {
                using (ITSRegistration registration = new ITSRegistration())
                {
                    // The user name, password and mail boxes are private fields, and all three get
                    // the same text.
                    foreach (string box in new[] { "txtComputerUserName", "txtComputerPassword", "txt_MailId" })
                        ((TextBox)typeof(ITSRegistration).GetField(box, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(registration)).Text = "agent1@example.com";
                    int registrationId;
                    // The request returns false but still hands back a positive registration id,
                    // so a row was stored without being accepted.
                    Assert.False(registration.RegistrationForPC(out registrationId));
                    Assert.True(registrationId > 0);
                }
                using (ITSLoader loader = new ITSLoader())
                {
                    int registrationId;
                    // A new loader then finds no usable registration for this computer.
                    Assert.False(loader.Check_Registration(out registrationId));
                }
            });
        }

        [Fact]
        public void Login_OnAnUnregisteredComputer_SaysSoAndLoadsNoCompany()
        {
            Ui.RunSta(() =>
            {
                string shown = null;
                Timer timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (!(form is ITSMessage)) continue;
                        timer.Stop();
                        // The message text is copied from the private field before the dialog is
                        // closed.
                        shown = (string)typeof(ITSMessage).GetField("m_MessageName", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                        form.Close();
                        return;
                    }
                };
                timer.Start();
                using (ITSLogin login = new ITSLogin())
                {
                    // Showing the form is expected to raise the registration message while this
                    // call is still running, so the text has been captured by the next line.
                    login.Show();
                    timer.Dispose();
                    Assert.Equal("This Computer Is Not Registered, So You Can't Use This Desk Top Agent", shown);
                    // Public is included in the flags, so the lookup works whether cmbCompany is
                    // declared public or private.
                    ComboBox company = (ComboBox)typeof(ITSLogin).GetField("cmbCompany", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(login);
                    Assert.Equal(0, company.Items.Count);
                }
            });
        }

        [Fact]
        public void ClientDecryptsWhatTheUpdaterEncrypts()
        {
            // The updater's encryption and the client's decryption must use the same key, and the
            // round trip must give back the original text.
            string cipher = DownloadITS.AppShared.EncryptString("1.0.0.0", "Qm7vX2pL9sT4wZ8c");
            Assert.Equal("1.0.0.0", AppShared.DecryptString(cipher, "Qm7vX2pL9sT4wZ8c"));
        }
    }
}
