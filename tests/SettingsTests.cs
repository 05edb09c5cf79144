/*
 * Drives the UserSettings window that the host opens after each login, always starting from a new
 * login window on an empty database. The logged-in user's level decides what the window shows.
 * Level 0 gets the full-width window with the user grid and levels 1 to 3 to create, level 2 sees
 * only lower users and may create operators, and level 3 gets a narrow window without the new-user
 * panel or the grid. Password changes, new users and deletions are checked both in the window and
 * in the stored table.
 */
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace UILogin.Tests
{
    public class SettingsTests : FormTest
    {
        private readonly LoginUI login;

        public SettingsTests()
        {
            // This runs after FormTest's constructor, so the database file is already gone when
            // the window starts.
            login = Start();
        }

        private UserSettings LoginAs(string name, string password)
        {
            Login(login, name, password);
            // Discards the login tip so the next Tip reads this window's message.
            Tip();
            return Settings();
        }

        private static string[] Listed(UserSettings settings)
        {
            return Find<DataGridView>(settings, "DataViewUser").Rows.Cast<DataGridViewRow>()
                .Where(r => !r.IsNewRow).Select(r => (string)r.Cells["Name"].Value).ToArray();
        }

        private static void NewUser(UserSettings settings, string name, string password, string confirm, string level)
        {
            Find<TextBox>(settings, "TbNewName").Text = name;
            Find<TextBox>(settings, "TbNewNamePassword").Text = password;
            Find<TextBox>(settings, "TbNewNameConfirmPassword").Text = confirm;
            // The level is chosen by the combo's text; an empty text is rejected with Level not
            // set.
            Find<ComboBox>(settings, "CbNewUserNameLevel").Text = level;
            Click(settings, "BtNewOk");
        }

        private static void ChangePassword(UserSettings settings, string old, string password, string confirm)
        {
            Find<TextBox>(settings, "TbOldPassword").Text = old;
            Find<TextBox>(settings, "TbChangePassword").Text = password;
            Find<TextBox>(settings, "TbConfirmPassword").Text = confirm;
            Click(settings, "BtChangePasswordOk");
        }

        [Fact]
        public void OpenShowsTheUserAndWhatTheLevelMayManage()
        {
            UserSettings settings = LoginAs("xk", "quavetix");
            Assert.Equal("xk", Find<Control>(settings, "LbName").Text);
            Assert.Equal("Super administrator", Find<Control>(settings, "LbLevel").Text);
            Assert.Equal(1010, settings.Width);
            Assert.True(Find<Control>(settings, "PanelUserData").Visible);
            Assert.Equal(new[] { "Administrator", "Technician", "Operator" }, Find<ComboBox>(settings, "CbNewUserNameLevel").Items.Cast<string>());
            NewUser(settings, "tech", "t1", "t1", "Technician");
            Tip();
            NewUser(settings, "op", "o1", "o1", "Operator");
            Tip();
            // Log out and close, so Settings finds exactly one window after the next login.
            Click(login, "BtLogin");
            settings.Close();

            settings = LoginAs("tech", "t1");
            DataGridView view = Find<DataGridView>(settings, "DataViewUser");
            Assert.Equal(new[] { "op" }, Listed(settings));
            // The Level cell shows the level's name, not its number.
            Assert.Equal("Operator", view.Rows[0].Cells["Level"].FormattedValue);
            Assert.False(view.Columns["Password"].Visible);
            Assert.Equal("User", view.Columns["Name"].HeaderText);
            // Only levels below the user's own are offered.
            Assert.Equal(new[] { "Operator" }, Find<ComboBox>(settings, "CbNewUserNameLevel").Items.Cast<string>());
            Click(login, "BtLogin");
            settings.Close();

            settings = LoginAs("op", "o1");
            Assert.Equal(new[] { 466, 424 }, new[] { settings.Width, settings.Height });
            Assert.False(Find<Control>(settings, "PanelNew").Visible);
            Assert.False(Find<Control>(settings, "PanelUserData").Visible);
            Assert.Empty(Find<ComboBox>(settings, "CbNewUserNameLevel").Items);
        }

        [Fact]
        public void CreateLowerUser()
        {
            UserSettings settings = LoginAs("xk", "quavetix");
            NewUser(settings, "", "a1", "a1", "Administrator");
            Assert.Equal("User name cannot be empty", Tip());
            NewUser(settings, "admin", "a1", "a2", "Administrator");
            Assert.Equal("The password is different", Tip());
            NewUser(settings, "admin", "", "", "Administrator");
            Assert.Equal("Password cannot be empty", Tip());
            NewUser(settings, "admin", "a1", "a1", "");
            Assert.Equal("Level not set", Tip());
            // None of the rejected attempts stored a user.
            Assert.Empty(Listed(settings));

            NewUser(settings, "admin", "a1", "a1", "Administrator");
            Assert.Equal("New user succeeded", Tip());
            Assert.Equal(new[] { "admin" }, Listed(settings));
            Click(settings, "BtNewCancel");
            Assert.Equal("", Find<TextBox>(settings, "TbNewName").Text);
            Assert.Equal("", Find<ComboBox>(settings, "CbNewUserNameLevel").Text);

            // The new account logs in with level 1, Administrator.
            Click(login, "BtLogin");
            Login(login, "admin", "a1");
            Assert.Equal(1, LoginUI.level);
        }

        [Fact]
        public void ChangeOwnPassword()
        {
            UserSettings settings = LoginAs("xk", "quavetix");
            ChangePassword(settings, "quavetixx", "n1", "n1");
            Assert.Equal("Old password error", Tip());
            ChangePassword(settings, "quavetix", "", "");
            Assert.Equal("New password cannot be empty", Tip());
            ChangePassword(settings, "quavetix", "n1", "n2");
            Assert.Equal("The modified password is different", Tip());

            // Only a matching old password, a non-empty new one and an equal confirmation get
            // through.
            ChangePassword(settings, "quavetix", "n1", "n1");
            Assert.Equal("Password modified successfully", Tip());
            Assert.Equal("n1", LoginUI.userPassword);
            Click(settings, "BtChangePasswordCancel");
            Assert.Equal("", Find<TextBox>(settings, "TbOldPassword").Text);

            Click(login, "BtLogin");
            Login(login, "xk", "quavetix");
            Assert.Equal("Login failed", Tip());
            Login(login, "xk", "n1");
            Assert.Equal("Login successful", Tip());
            Click(login, "BtLogin");
            // A new window on the same file still rejects the old password, so the change was
            // stored.
            login.Dispose();
            Login(Start(), "xk", "quavetix");
            Assert.Equal("Login failed", Tip());
        }

        [Fact]
        public void DeleteUserFromTheRowMenu()
        {
            UserSettings settings = LoginAs("xk", "quavetix");
            NewUser(settings, "tech", "t1", "t1", "Technician");
            Tip();
            NewUser(settings, "op", "o1", "o1", "Operator");
            Tip();

            DataGridView view = Find<DataGridView>(settings, "DataViewUser");
            ContextMenuStrip menu = view.ContextMenuStrip;
            // OnCellMouseDown is protected, so reflection stands in for a right-click; the
            // arguments are column 1 and row 1, the row of op.
            MethodInfo cellMouseDown = typeof(DataGridView).GetMethod("OnCellMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
            cellMouseDown.Invoke(view, new object[] { new DataGridViewCellMouseEventArgs(1, 1, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)) });
            Assert.True(menu.Visible);
            // Clicking the form hides the open row menu.
            typeof(Form).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(settings, new object[] { System.EventArgs.Empty });
            Assert.False(menu.Visible);

            cellMouseDown.Invoke(view, new object[] { new DataGridViewCellMouseEventArgs(1, 1, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)) });
            // Deleting from the menu removes op from both the grid and the file, while tech stays.
            menu.Items["DeleMenu"].PerformClick();
            Assert.Equal("Deleted successfully", Tip());
            Assert.Equal(new[] { "tech" }, Listed(settings));
            // A new User reads the file, so this checks the stored table, not the grid.
            DataTable stored = new User().LowLevelUser(0);
            Assert.Equal(new[] { "tech" }, stored.Rows.Cast<DataRow>().Select(r => r["Name"]));
            // Creating a user after a deletion still succeeds.
            NewUser(settings, "op2", "o2", "o2", "Operator");
            Assert.Equal("New user succeeded", Tip());
        }
    }
}
