/*
 * Starts the login window on an STA thread. The host callback opens a UserSettings window after a
 * login unless UserSettings.ShowIndicate is already true.
 */
using System;
using System.Windows.Forms;
using UILogin;

namespace Example
{
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(CreateLogin());
        }

        /// <summary>
        /// 宿主的部分：登录后打开用户设置窗口
        /// </summary>
        public static LoginUI CreateLogin()
        {
            LoginUI login = new LoginUI();
            login.userLogin = b =>
            {
                // b is false on logout.
                if (b && !UserSettings.ShowIndicate)
                    new UserSettings().Show();
            };
            return login;
        }
    }
}
