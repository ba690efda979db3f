using System;
using System.Windows.Forms;

namespace GarlaNex
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application: the registration form, whose Load shows the
        /// loader and then the login.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ITSRegistration());
        }
    }
}
