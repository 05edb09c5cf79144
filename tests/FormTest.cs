using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using UILogin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UILogin.Tests
{
    /// <summary>
    /// Each test starts as the host does on a clean machine: no database file, nobody logged in.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        protected FormTest()
        {
            CloseForms();
            LoginUI.level = -1;
            LoginUI.userName = null;
            LoginUI.userPassword = null;
            File.Delete(User.DB_FILE);
        }

        public void Dispose()
        {
            CloseForms();
        }

        private static void CloseForms()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Close();
        }

        protected static LoginUI Start(string culture = "en")
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            LoginUI login = Example.Program.CreateLogin();
            login.Show();
            return login;
        }

        protected static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Clicks as a user does: the button takes the focus first, so the field left behind gets its Leave
        /// </summary>
        protected static void Click(Form form, string button)
        {
            Button control = Find<Button>(form, button);
            control.Focus();
            control.PerformClick();
        }

        protected static void Login(LoginUI login, string name, string password)
        {
            Find<TextBox>(login, "TbUserName").Text = name;
            Find<TextBox>(login, "TbPassword").Text = password;
            Click(login, "BtLogin");
        }

        protected static UserSettings Settings()
        {
            return Application.OpenForms.OfType<UserSettings>().Single();
        }

        /// <summary>
        /// The text of the message tip shown last, which is then closed
        /// </summary>
        protected static string Tip()
        {
            Form tip = Application.OpenForms.Cast<Form>().Last(f => f.FormBorderStyle == FormBorderStyle.None);
            tip.Dispose();
            return tip.Text;
        }
    }
}
