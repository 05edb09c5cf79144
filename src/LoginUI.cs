/*
 * A WinForms login dialog that translates itself, prepares the user database on load, shows grey
 * hint text in its two boxes and uses one button to switch between logged-out and logged-in
 * states. The static fields level, userName, userPassword and IsLogin carry the session for the
 * rest of the program, and level -1 means no one is logged in, which decides what both buttons do.
 * A login asks User.SelectUser for a level, turns levels 0 to 3 into a role name, locks the inputs
 * and passes true to the userLogin delegate. Logging out resets the statics and passes false.
 */
using LanguageDll;
using Sunny.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UILogin
{
    public class LoginUI : Form
    {
        /// <summary>
        /// Holds -1 while logged out, otherwise the level returned by SelectUser; both button
        /// handlers branch on it.
        /// </summary>
        public static int level = -1;//用户等级
        /// <summary>
        /// Set only after a successful login and cleared again on logout or at the start of each
        /// new attempt.
        /// </summary>
        public static string userName = null;//用户账户
        public static string userPassword = null;//用户登录密码

        /// <summary>
        /// Subscribers get true after a login and false after a logout.
        /// </summary>
        public delegate void UserLogin(bool b);//登录代理
        /// <summary>
        /// It is invoked without a null check, so a handler must be assigned before BtLogin is
        /// clicked.
        /// </summary>
        public UserLogin userLogin;//登录事件

        public static bool ShowIndicate = false;//显示指示灯
        public static bool IsLogin = false;//判断是否已经登录

        private User user = null;

        public LoginUI()
        {
            StartPosition = FormStartPosition.CenterScreen;//窗口在中心位置显示
            InitializeComponent();
        }

        private void LoginUI_Load(object sender, EventArgs e)
        {
            if (Language.Chinese())
            {
                Language.SetLang("zh", this, typeof(LoginUI));

            }
            else
            {
                Language.SetLang("en", this, typeof(LoginUI));
            }
            // InitDb creates the User table if needed, adds the default account when it is absent
            // and closes the connection again.
            if (user == null)
                user = new User();
            user.InitDb();
            // The two leading spaces matter, because BtLogin_Click compares the untrimmed text
            // with this exact string to detect an empty field.
            TbUserName.Text = Language.Chinese() ? "  请输入用户名" : "  Enter user name";
            TbUserName.ForeColor = ColorTranslator.FromHtml("#999999");

            TbPassword.Text = Language.Chinese() ? "  请输入密码" : "  Input password";
            TbPassword.ForeColor = ColorTranslator.FromHtml("#999999");
        }

        private void TbUserName_Enter(object sender, EventArgs e)
        {
            // Trim strips the leading spaces of the hint, so this matches only while the hint is
            // still showing; real input is left alone.
            if (TbUserName.Text.Trim() == (Language.Chinese() ? "请输入用户名" : "Enter user name"))
            {
                TbUserName.ForeColor = ColorTranslator.FromHtml("#333333");
                TbUserName.Text = "";                
            }
        }

        private void TbUserName_Leave(object sender, EventArgs e)
        {
            if (TbUserName.Text.Trim().Length == 0)
            {
                TbUserName.ForeColor = ColorTranslator.FromHtml("#999999");
                // Text stays readable here because nothing set a PasswordChar on the user name
                // box.
                TbUserName.PasswordChar = '\0';
                TbUserName.Text = Language.Chinese() ? "  请输入用户名" : "  Enter user name";
            }
        }

        private void TbPassword_Enter(object sender, EventArgs e)
        {
            // As with the user name, the trimmed hint is compared so that typed text is never
            // cleared.
            if (TbPassword.Text.Trim() == (Language.Chinese() ? "请输入密码" : "Input password"))
            {
                TbPassword.ForeColor = ColorTranslator.FromHtml("#333333");
                TbPassword.Text = "";
                // Masking is switched on only after the hint is removed, so the hint itself stays
                // readable.
                TbPassword.PasswordChar = '*';
            }
        }

        private void TbPassword_Leave(object sender, EventArgs e)
        {
            if (TbPassword.Text.Trim().Length == 0)
            {
                TbPassword.ForeColor = ColorTranslator.FromHtml("#999999");
                // Masking is turned off again so that the restored hint is not shown as asterisks.
                TbPassword.PasswordChar = '\0';
                TbPassword.Text = Language.Chinese() ? "  请输入密码" : "  Input password";
            }
        }

        private void BtCancel_Click(object sender, EventArgs e)
        {
            // When logged out, Cancel closes the database and the form; when logged in, it only
            // hides the form, so the session statics and the form state stay for the next Show.
            if (level == -1)//如果是未登录，点击退出窗口
            {
                user.CloseDb();
                user = null;
                this.Close();
            }
            else//如果是登录情况，则点击隐藏窗口
                this.Hide();
        }

        private void BtLogin_Click(object sender, EventArgs e)
        {
            if (level == -1)//表示否没有登录
            {
                userName = null;
                userPassword = null;
                string name = TbUserName.Text;
                string password = TbPassword.Text;
                // If the user leaves a box empty, its Leave handler puts the hint back, so a blank
                // field arrives here as the padded hint and triggers the warning.
                if (name == ( Language.Chinese() ? "  请输入用户名" : "  Enter user name"))
                {
                    UIMessageTip.ShowWarning(Language.Chinese() ? "用户名不能为空" : "User name cannot be empty");
                }
                else if (password == (Language.Chinese() ? "  请输入密码" : "  Input password"))
                {
                    UIMessageTip.ShowWarning(Language.Chinese() ? "密码不能为空" : "Password cannot be empty");
                }
                else
                {
                    if (user == null)
                        user = new User();
                    // SelectUser reopens the connection itself and returns -1 both for a failed
                    // match and for any exception, so the two cases look the same to this code.
                    level = user.SelectUser(name, password);
                    if (level == -1)
                    {
                        UIMessageTip.ShowWarning(Language.Chinese() ?"登录失败": "Login failed");
                    }
                    else
                    {
                        string levelname=null;
                        switch (level)
                        {
                            case 0:
                                levelname = Language.Chinese() ? "超级管理员" : "Super administrator";
                                break;
                            case 1:
                                levelname = Language.Chinese() ? "管理员" : "Administrator";
                                break;
                            case 2:
                                levelname = Language.Chinese() ? "技术员" : "Technician";
                                break;
                            case 3:
                                levelname = Language.Chinese() ? "操作员" : "Operator";
                                break;
                            case -1:
                                levelname = "XXX";
                                break;
                        }

                        if (level!=-1)
                        {
                            // The same button now acts as logout, because level is no longer -1.
                            BtLogin.Text = Language.Chinese() ? "退出" : "Logout";
                            TbUserName.Enabled = false;
                            TbPassword.Enabled = false;
                            TbUserName.BackColor = Color.Gray;
                            TbPassword.BackColor = Color.Gray;
                            uiLine1.Text = Language.Chinese() ? "已登录" : "Logged in";
                            userName = name;
                            userPassword = password;
                            UIMessageTip.ShowOk(Language.Chinese() ?"登录成功": "Login successful");
                            // This runs before CloseDb and before IsLogin is set, so a handler
                            // that reads IsLogin at this point still sees false.
                            userLogin(true);
                            user.CloseDb();
                            IsLogin = true;
                        }
                        // Example: name "abc" with level 2 gives "Current user：abc
                        // level：Technician" in English mode.
                        this.Text = Language.Chinese() ? "当前用户：" + name + "  级别：" + levelname : "Current user：" + name + "  level：" + levelname;
                    }
                }
            }
            else
            {
                BtLogin.Text= Language.Chinese() ? "登录" : "Login";
                TbUserName.Enabled = true;
                TbPassword.Enabled = true;
                // After logout the text is set to null, so the grey hint appears as a watermark
                // instead of as text.
                TbUserName.Watermark= Language.Chinese() ? "  请输入用户名" : "  Enter user name";
                TbPassword.Watermark= Language.Chinese() ? "  请输入密码" : "  Input password";
                TbUserName.BackColor = Color.White;
                TbPassword.BackColor = Color.White;
                TbUserName.Text = null;
                TbPassword.Text = null;
                uiLine1.Text = Language.Chinese() ? "用户登录" : "User login";
                this.Text =Language.Chinese() ? "登录" : "Login";
                // Resetting level to -1 is what sends the next click of either button back to the
                // logged-out branch.
                level = -1;
                userName = null;
                userPassword = null;
                userLogin(false);
                IsLogin = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginUI));
            this.uiAvatar1 = new Sunny.UI.UIAvatar();
            this.uiLine1 = new Sunny.UI.UILine();
            this.TbUserName = new Sunny.UI.UITextBox();
            this.TbPassword = new Sunny.UI.UITextBox();
            this.BtLogin = new Sunny.UI.UISymbolButton();
            this.BtCancel = new Sunny.UI.UISymbolButton();
            this.SuspendLayout();
            // 
            // uiAvatar1
            // 
            resources.ApplyResources(this.uiAvatar1, "uiAvatar1");
            this.uiAvatar1.Name = "uiAvatar1";
            this.uiAvatar1.Symbol = 62144;
            // 
            // uiLine1
            // 
            resources.ApplyResources(this.uiLine1, "uiLine1");
            this.uiLine1.Name = "uiLine1";
            // 
            // TbUserName
            // 
            resources.ApplyResources(this.TbUserName, "TbUserName");
            this.TbUserName.BackColor = System.Drawing.Color.White;
            this.TbUserName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TbUserName.FillColor = System.Drawing.Color.White;
            this.TbUserName.Maximum = 2147483647D;
            this.TbUserName.MaxLength = 15;
            this.TbUserName.Minimum = -2147483648D;
            this.TbUserName.Name = "TbUserName";
            this.TbUserName.Watermark = "  Enter user name";
            this.TbUserName.Leave += new System.EventHandler(this.TbUserName_Leave);
            this.TbUserName.Enter += new System.EventHandler(this.TbUserName_Enter);
            // 
            // TbPassword
            // 
            resources.ApplyResources(this.TbPassword, "TbPassword");
            this.TbPassword.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TbPassword.FillColor = System.Drawing.Color.White;
            this.TbPassword.Maximum = 2147483647D;
            this.TbPassword.Minimum = -2147483648D;
            this.TbPassword.Name = "TbPassword";
            this.TbPassword.Watermark = "  Input password";
            this.TbPassword.Leave += new System.EventHandler(this.TbPassword_Leave);
            this.TbPassword.Enter += new System.EventHandler(this.TbPassword_Enter);
            // 
            // BtLogin
            // 
            resources.ApplyResources(this.BtLogin, "BtLogin");
            this.BtLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtLogin.Name = "BtLogin";
            this.BtLogin.Click += new System.EventHandler(this.BtLogin_Click);
            // 
            // BtCancel
            // 
            resources.ApplyResources(this.BtCancel, "BtCancel");
            this.BtCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtCancel.FillColor = System.Drawing.Color.FromArgb(230,80,80);
            this.BtCancel.FillHoverColor = System.Drawing.Color.FromArgb(232, 127, 128);
            this.BtCancel.FillPressColor = System.Drawing.Color.FromArgb(202, 87, 89);
            this.BtCancel.FillSelectedColor = System.Drawing.Color.FromArgb(202, 87, 89);
            this.BtCancel.Name = "BtCancel";
            this.BtCancel.RectColor = System.Drawing.Color.FromArgb(230,80,80);
            this.BtCancel.RectHoverColor = System.Drawing.Color.FromArgb(232,127,128);
            this.BtCancel.RectPressColor = System.Drawing.Color.FromArgb(202,87,89);
            this.BtCancel.RectSelectedColor =System.Drawing.Color.FromArgb(202,87,89);
            this.BtCancel.Style = UIStyle.Red;
            this.BtCancel.Symbol = 61453;
            this.BtCancel.Click += new System.EventHandler(this.BtCancel_Click);
            // 
            // LoginUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.BtCancel);
            this.Controls.Add(this.BtLogin);
            this.Controls.Add(this.TbPassword);
            this.Controls.Add(this.TbUserName);
            this.Controls.Add(this.uiLine1);
            this.Controls.Add(this.uiAvatar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginUI";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.LoginUI_Load);
            this.ResumeLayout(false);

        }

        private IContainer components = null;
        private Sunny.UI.UIAvatar uiAvatar1;
        private Sunny.UI.UILine uiLine1;
        private Sunny.UI.UITextBox TbUserName;
        private Sunny.UI.UITextBox TbPassword;
        private Sunny.UI.UISymbolButton BtLogin;
        private Sunny.UI.UISymbolButton BtCancel;
    }
}
