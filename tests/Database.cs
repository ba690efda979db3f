// Points the client's database settings at the SQL Server stand-in for the tests that go
// through the gateway, as the loader's parameter file would.
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GarlaNex;
using Xunit;

namespace Tests
{
    public class DatabaseFixture : IDisposable
    {
        private readonly Process sql;

        public DatabaseFixture()
        {
            int port;
            sql = StandIns.StartSql(out port);
            AppShared.CurrentDatabase.HostName = "127.0.0.1," + port;
            AppShared.CurrentDatabase.Name = "ITSDB";
            AppShared.CurrentDatabase.User = "itsuser";
            AppShared.CurrentDatabase.Password = "itspwd";
        }

        public void Dispose()
        {
            StandIns.Stop(sql);
        }
    }

    [CollectionDefinition("database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture> { }

    public static class Ui
    {
        /// <summary>Runs a piece of form code on its own STA thread, as the program's UI thread is.</summary>
        public static void RunSta(Action action)
        {
            Exception error = null;
            Thread thread = new Thread(() => { try { action(); } catch (Exception ex) { error = ex; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "the form code did not finish");
            if (error != null) throw new Exception("form code failed", error);
        }

        /// <summary>Runs form code like RunSta and closes every message box it shows meanwhile (ITSMessage
        /// or the framework's MessageBox); returns the texts they showed.</summary>
        public static System.Collections.Generic.List<string> RunStaClosingMessages(Action action)
        {
            var shown = new System.Collections.Generic.List<string>();
            var seen = new System.Collections.Generic.HashSet<Form>();   // closed on the next tick, once its Load has filled it
            RunSta(() =>
            {
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                            if ((form is ITSMessage || form.GetType().Name.Contains("MessageBox")) && !seen.Add(form)) { shown.Add(Texts(form)); form.Close(); }
                    };
                    timer.Start();
                    action();
                }
            });
            return shown;
        }

        private static string Texts(Control control)
        {
            object painted = control.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(control);   // Mono's MessageBox paints its text
            return string.Join(" ", new[] { control.Text, painted as string ?? "" }.Concat(control.Controls.Cast<Control>().Select(Texts)).Where(t => t != ""));
        }
    }
}
