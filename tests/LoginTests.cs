/*
 * Drives the login window built by the host's CreateLogin, and the user store, on a machine with
 * no database file. The tests show that a first start seeds user xk with level 0 and a later start
 * keeps the table. They also show that passwords are stored differently from what is typed, and
 * that login disables the fields and opens settings while logout undoes this. Captions and tip
 * messages follow the UI culture set before the window is made.
 */
using SQLiteOperation;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace UILogin.Tests
{
    public class LoginTests : FormTest
    {
        [Fact]
        public void CaptionsAndMessagesFollowTheUiLanguage()
        {
            LoginUI login = Start();
            Assert.Equal("Login", login.Text);
            Assert.Equal("User login", Find<Control>(login, "uiLine1").Text);
            Assert.Equal("Cancel", Find<Control>(login, "BtCancel").Text);
            login.Dispose();

            // Start sets the culture before creating the window, so this window loads the Chinese
            // resources.
            login = Start("zh-CN");
            Assert.Equal("登录", login.Text);
            Assert.Equal("用户登录", Find<Control>(login, "uiLine1").Text);
            Assert.Equal("取消", Find<Control>(login, "BtCancel").Text);
            Login(login, "xk", "wrong");
            // Tip reads and disposes the last borderless window, so each check sees only its own
            // message.
            Assert.Equal("登录失败", Tip());
            Login(login, "xk", "quavetix");
            Assert.Equal("登录成功", Tip());
            Assert.Equal("当前用户：xk  级别：超级管理员", login.Text);
            UserSettings settings = Settings();
            Assert.Equal("用户设置", settings.Text);
            Assert.Equal("修改密码", Find<Control>(settings, "uiGroupBox2").Text);
            Assert.Equal("超级管理员", Find<Control>(settings, "LbLevel").Text);
        }

        [Fact]
        public void FirstStartSeedsTheSuperAdministratorAndLaterStartsKeepTheTable()
        {
            Start().Dispose();
            // The second Start must leave this row in place, since the file is not deleted between
            // starts.
            Assert.True(new User().NewUser("tech", "t1", 2));
            Start();
            DataTable users = new User().LowLevelUser(-1);
            Assert.Equal(new[] { "xk", "tech" }, users.Rows.Cast<DataRow>().Select(r => r["Name"]));
            // Level comes back as the text 0.
            Assert.Equal("0", users.Rows[0]["Level"]);
            Assert.NotEqual("quavetix", users.Rows[0]["Password"]);
            Assert.NotEqual("t1", users.Rows[1]["Password"]);

            // A row written straight through SqLiteHelper, with the password as typed, still logs
            // in: SelectUser returns its level 3.
            SqLiteHelper older = new SqLiteHelper("data source = " + User.DB_FILE + ";");
            older.newInsert("User", new[] { "old", "3", "o1", "1/1/2020 8:00:00 AM" });
            older.CloseConnection();
            Assert.Equal(3, new User().SelectUser("old", "o1"));
        }

        [Fact]
        public void LoginAndLogout()
        {
            LoginUI login = Start();
            List<bool> host = new List<bool>();
            LoginUI.UserLogin example = login.userLogin;
            // Wraps the host callback to record each call while still opening settings.
            login.userLogin = b => { host.Add(b); example(b); };

            Login(login, "xk", "quavetix");
            Assert.Equal("Login successful", Tip());
            Assert.Equal("Current user：xk  level：Super administrator", login.Text);
            Assert.Equal("Logout", Find<Control>(login, "BtLogin").Text);
            Assert.False(Find<Control>(login, "TbUserName").Enabled);
            Assert.False(Find<Control>(login, "TbPassword").Enabled);
            Assert.Equal(0, LoginUI.level);
            Assert.NotNull(Settings());

            Click(login, "BtLogin");
            Assert.Equal("Login", login.Text);
            Assert.Equal("User login", Find<Control>(login, "uiLine1").Text);
            Assert.True(Find<Control>(login, "TbUserName").Enabled);
            Assert.Equal("", Find<Control>(login, "TbPassword").Text);
            Assert.Equal(-1, LoginUI.level);
            // The callback gets true at login and false at logout.
            Assert.Equal(new[] { true, false }, host);
        }

        [Fact]
        public void LoginChecksNameAndPassword()
        {
            LoginUI login = Start();
            Click(login, "BtLogin");
            Assert.Equal("User name cannot be empty", Tip());
            Find<TextBox>(login, "TbUserName").Text = "xk";
            Click(login, "BtLogin");
            Assert.Equal("Password cannot be empty", Tip());
            Login(login, "xk", "quavetixx");
            Assert.Equal("Login failed", Tip());
            // The name is not trimmed, so a trailing space fails.
            Login(login, "xk ", "quavetix");
            Assert.Equal("Login failed", Tip());
            Assert.Equal(-1, LoginUI.level);
            Assert.Equal("Login", login.Text);
        }

        [Fact]
        public void CancelClosesBeforeLoginAndHidesAfter()
        {
            LoginUI login = Start();
            Click(login, "BtCancel");
            // Before a login, Cancel closes and disposes the window; after one, it only hides it.
            Assert.True(login.IsDisposed);

            login = Start();
            Login(login, "xk", "quavetix");
            Click(login, "BtCancel");
            Assert.False(login.IsDisposed);
            Assert.False(login.Visible);
        }

        [Fact]
        public void UserStoreWritesAfterALogin()
        {
            Login(Start(), "xk", "quavetix");
            User user = new User();
            Assert.True(user.NewUser("tech", "t1", 2));
            Assert.True(user.NewUser("op", "o1", 3));
            Assert.Equal(2, user.SelectUser("tech", "t1"));
            Assert.True(user.UpdateUser("tech", "t1", "t2"));
            // UpdateUser checks the old password, so repeating t1 after the change fails.
            Assert.False(user.UpdateUser("tech", "t1", "t3"));
            Assert.Equal(-1, user.SelectUser("tech", "t1"));
            Assert.Equal(2, user.SelectUser("tech", "t2"));
            Assert.DoesNotContain("t2", user.LowLevelUser(-1).Rows.Cast<DataRow>().Select(r => (string)r["Password"]));
            // LowLevelUser(2) lists only users whose level is above 2.
            Assert.Equal(new[] { "op" }, user.LowLevelUser(2).Rows.Cast<DataRow>().Select(r => r["Name"]));
            Assert.True(user.DelUser("tech", 2));
            Assert.Equal(-1, user.SelectUser("tech", "t2"));
            Assert.Equal(3, user.SelectUser("op", "o1"));
        }
    }
}
