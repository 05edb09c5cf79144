/*
 * Lets the logged-in user change their own password and, for levels 0 to 2, create lower-level
 * accounts and delete accounts from a grid. Load applies the language, fills the level list, title
 * labels, form size and watermarks, then binds the grid from user.LowLevelUser. A right-click
 * stores the row in rowIndex, which the delete menu reads later to remove that row's id from the
 * database and rebind the grid. The static LoginUI fields supply the current name, level and
 * password, and a successful password change writes the new password back there.
 */
using LanguageDll;
using Sunny.UI;
using SQLiteOperation;
using System;
using System.Data;
using System.Windows.Forms;
namespace UILogin
{
    public partial class UserSettings : Form
    {
        User user;
        /// <summary>
        /// Row picked by the last right-click and read by DeleMenu_Click; a header click stores -1,
        /// which both handlers treat as "no row".
        /// </summary>
        int rowIndex = 0;
        /// <summary>
        /// Static, so it is shared across instances; it is true from construction until FormClosed.
        /// </summary>
        public static bool ShowIndicate = false;
        public UserSettings()
        {
            InitializeComponent();
            ShowIndicate = true;
        }

        private void UserSettings_Load(object sender, EventArgs e)
        {
            // The language is applied first, so the captions and watermarks set by the calls below
            // come after it.
            if (Language.Chinese())
            {
                Language.SetLang("zh", this, typeof(UserSettings));
            }
            else
            {
                Language.SetLang("en", this, typeof(UserSettings));
            }
            // Created once and kept for the later grid, password and new-user calls.
            if (user == null) user = new User();
            SetTitle();
            SetItem();
            UISize();
            SetWaterMark();
            // Only levels 0 to 2 get a bound grid; level 3 hides the grid in UISize.
            if (LoginUI.level >= 0 && LoginUI.level < 3)
                SetDataView();
            else
                user.LowLevelUser(LoginUI.level);
        }

        /// <summary>
        /// Offers only levels below the current one: level 0 gets three entries, 1 gets two, 2 gets
        /// one, and any other level gets an empty list. With an empty list, GetLevel returns -1 and
        /// BtNewOk refuses.
        /// </summary>
        private void SetItem()
        {
            CbNewUserNameLevel.Items.Clear();
            if (LoginUI.level == 0)
            {
                CbNewUserNameLevel.Items.Add(Language.Chinese() ? "管理员" : "Administrator");
                CbNewUserNameLevel.Items.Add(Language.Chinese() ? "技术员" : "Technician");
                CbNewUserNameLevel.Items.Add(Language.Chinese() ? "操作员" : "Operator");
            }
            else if (LoginUI.level == 1)
            {
                CbNewUserNameLevel.Items.Add(Language.Chinese() ? "技术员" : "Technician");
                CbNewUserNameLevel.Items.Add(Language.Chinese() ? "操作员" : "Operator");
            }
            else if (LoginUI.level == 2)
                CbNewUserNameLevel.Items.Add(Language.Chinese() ? "操作员" : "Operator");
        }

        /// <summary>
        /// Overwrites the English watermarks set in the designer with the current language.
        /// </summary>
        private void SetWaterMark()
        {
            TbOldPassword.Watermark = Language.Chinese() ? "原密码" : "Old password"; 
            TbChangePassword.Watermark = Language.Chinese() ? "新密码" : "New password";
            TbConfirmPassword.Watermark = Language.Chinese() ? "确认密码" : "Confirm password";
            TbNewName.Watermark = Language.Chinese() ? "新用户" : "New user";
            TbNewNamePassword.Watermark = Language.Chinese() ? "密码" : "Password";
            TbNewNameConfirmPassword.Watermark = Language.Chinese() ? "确认密码" : "Confirm password";
        }

        /// <summary>
        /// For a level outside -1..3, level stays null when it is assigned to LbLevel.
        /// </summary>
        private void SetTitle()
        {
            string level = null;
            switch (LoginUI.level)
            {
                case -1: level = "XXX"; break;
                case 0: level = Language.Chinese() ? "超级管理员" : "Super administrator"; break;
                case 1: level = Language.Chinese() ? "管理员" : "Administrator"; break;
                case 2: level = Language.Chinese() ? "技术员" : "Technician"; break;
                case 3: level = Language.Chinese() ? "操作员" : "Operator"; break;
            }
            LbName.Text = LoginUI.userName;
            LbLevel.Text = level;
        }

        /// <summary>
        /// Level 3 gets a compact 466x424 form with only the password panel; other levels get
        /// 1010x784 with the creation panel and user list shown.
        /// </summary>
        private void UISize()
        {
            if (LoginUI.level == 3)
            {
                PanelNew.Visible = false;
                PanelUserData.Visible = false;
                this.Width = 466;
                this.Height = 424;
            }
            else
            {
                PanelNew.Visible = true;
                PanelUserData.Visible = true;
                this.Width = 1010;
                this.Height = 784;
            }
        }
        /// <summary>
        /// Binds a freshly read table on each call, so new or deleted rows appear. The table must
        /// hold columns named id, Name, Level, Password and AddDate, or the Columns lookups below
        /// return null.
        /// </summary>
        private void SetDataView()
        {
            DataTable table = user.LowLevelUser(LoginUI.level);
            DataViewUser.DataSource = table;

            for (int i = 0; i < DataViewUser.ColumnCount; i++)
            {
                DataViewUser.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }

            DataViewUser.Columns["Password"].Visible = false;   

            DataViewUser.Columns["id"].HeaderText = Language.Chinese() ? "序号" : "ID";
            DataViewUser.Columns["Name"].HeaderText = Language.Chinese() ? "用户名" : "User";
            DataViewUser.Columns["Level"].HeaderText = Language.Chinese() ? "级别" : "Level";
            DataViewUser.Columns["Password"].HeaderText = Language.Chinese() ? "密码" : "Password";
            DataViewUser.Columns["AddDate"].HeaderText = Language.Chinese() ? "创建时间" : "Create Time";
        }

        /// <summary>
        /// Column 2 is assumed to hold Level. A string "1" shows as "Administrator"; other values,
        /// or a value that is not a string, are left unchanged.
        /// </summary>
        private void DataViewUser_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (2 == e.ColumnIndex)
            {
                if (e.Value == null)
                {
                    return;
                }
                if (e.Value.Equals("0"))
                {
                    e.Value = Language.Chinese() ? "超级管理员" : "Super administrator";
                }
                else if (e.Value.Equals("1"))
                {
                    e.Value = Language.Chinese() ? "管理员" : "Administrator";
                }
                else if (e.Value.Equals("2"))
                {
                    e.Value = Language.Chinese() ? "技术员" : "Technician";
                }
                else if (e.Value.Equals("3"))
                {
                    e.Value = Language.Chinese() ? "操作员" : "Operator";
                }
            }
        }

        /// <summary>
        /// Only the right button acts. Setting CurrentCell moves the grid's own selection to the
        /// clicked row, so it matches rowIndex when the menu opens at the cursor.
        /// </summary>
        private void DataViewUser_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                rowIndex = e.RowIndex;
                if (rowIndex < 0) return;
                DataViewUser.Rows[e.RowIndex].Selected = true;
                DataViewUser.CurrentCell = DataViewUser.Rows[e.RowIndex].Cells[1];
                this.contextMenuStrip1.Show(Cursor.Position);
            }
        }
        private void DeleMenu_Click(object sender, EventArgs e)
        {
            if (rowIndex < 0) return;
            // Skips the grid's blank new-row placeholder, which has no database record.
            if (!DataViewUser.Rows[rowIndex].IsNewRow)
            {
                // Column 0 is the id column bound in SetDataView.
                string id = DataViewUser.Rows[rowIndex].Cells[0].Value.ToString();
                //删除数据库所选行数据
                SqLiteHelper sql = new SqLiteHelper("data source = " + User.DB_FILE + ';');
                // One column, one value and one operator, giving a delete where id equals the
                // selected id.
                sql.DeleteValuesAND("User", new string[] { "id" }, new string[] { id }, new string[] { "=" });
                //Mono的绑定表格移除行时不删除数据源中的行，故从数据库重新读取列表
                SetDataView();
                //提示删除成功
                UIMessageTip.ShowOk(Language.Chinese() ? "删除成功" : "Deleted successfully");
            }
        }
        /// <summary>
        /// Checks run in order: old password, then non-empty, then match. The first failure shows a
        /// one-second warning and stops.
        /// </summary>
        private void BtChangePasswordOk_Click(object sender, EventArgs e)
        {
            string Old = TbOldPassword.Text;
            string password = TbChangePassword.Text;
            string confirm = TbConfirmPassword.Text;
            if (LoginUI.userPassword != Old)
            {
                UIMessageTip.ShowWarning(Language.Chinese() ? "原密码错误" : "Old password error", 1000);
                return;
            }
            if (string.IsNullOrEmpty(password) || string.IsNullOrEmpty(confirm))
            {
                UIMessageTip.ShowWarning(Language.Chinese() ? "修改密码不能为空" : "New password cannot be empty", 1000);
                return;
            }
            if (password != confirm)
            {
                UIMessageTip.ShowWarning(Language.Chinese() ? "修改密码不一致" : "The modified password is different", 1000);
                return;
            }
            //修改重写数据入数据库
            if (user.UpdateUser(LoginUI.userName, LoginUI.userPassword, password))
            {
                // The cached password is replaced only after the database update succeeds, so the
                // next change is checked against the new value.
                LoginUI.userPassword = password;
                UIMessageTip.ShowOk(Language.Chinese() ? "修改密码成功" : "Password modified successfully");
            }
            else
            {
                UIMessageTip.ShowWarning(Language.Chinese() ? "修改密码失败" : "Failed to modify password", 1000);
            }
        }

        /// <summary>
        /// Clears the inputs only; nothing is written.
        /// </summary>
        private void BtChangePasswordCancel_Click(object sender, EventArgs e)
        {
            TbOldPassword.Text = null;
            TbChangePassword.Text = null;
            TbConfirmPassword.Text = null;
        }

        private void BtNewOk_Click(object sender, EventArgs e)
        {
            string UserName = TbNewName.Text;
            string Password = TbNewNamePassword.Text;
            string confirm = TbNewNameConfirmPassword.Text;

            int level = GetLevel(CbNewUserNameLevel.Text);
            // Text equal to the placeholder wording is treated as empty.
            if (string.IsNullOrEmpty(UserName) || UserName == (Language.Chinese() ? "新用户名" : "New user"))
            {
                UIMessageTip.ShowWarning(Language.Chinese() ? "用户名不能为空" : "User name cannot be empty", 1000);
                return;
            }
            if (Password != confirm)
            {
                UIMessageTip.ShowWarning(Language.Chinese() ? "密码不一致" : "The password is different", 1000);
                return;
            }
            if (string.IsNullOrEmpty(Password) || Password == (Language.Chinese() ? "密码" : "Password"))
            {
                UIMessageTip.ShowWarning(Language.Chinese() ? "密码不能为空" : "Password cannot be empty", 1000);
                return;
            }
            // -1 means the combo text did not match a level name in the current language.
            if (level == -1)
            {
                UIMessageTip.ShowWarning(Language.Chinese() ? "未设置权限" : "Level not set", 1000);
                return;
            }
            //新建用户信息写入数据库
            if (user.NewUser(UserName, Password, level))
            {
                // The grid is rebound, but the input fields keep their text.
                SetDataView();
                UIMessageTip.ShowOk(Language.Chinese() ? "新建用户成功" : "New user succeeded");
            }
            else
            {
                UIMessageTip.ShowWarning(Language.Chinese() ? "新建用户失败" : "Failed new user", 1000);
            }
        }
        /// <summary>
        /// Maps a level name in the current language to a number; for example, "Technician" in
        /// English gives 2. Names in the other language, empty text or "Super administrator" give
        /// -1, so level 0 can never be created here.
        /// </summary>
        private int GetLevel(string lv)
        {
            int level = -1;
            if (Language.Chinese())
            {
                switch (lv)
                {
                    case "管理员": level = 1; break;
                    case "技术员": level = 2; break;
                    case "操作员": level = 3; break;
                }
            }
            else
            {
                switch (lv)
                {
                    case "Administrator": level = 1; break;
                    case "Technician": level = 2; break;
                    case "Operator": level = 3; break;
                }
            }
            return level;
        }

        private void BtNewCancel_Click(object sender, EventArgs e)
        {
            TbNewName.Text = null;
            TbNewNamePassword.Text = null;
            TbNewNameConfirmPassword.Text = null;
            // Clearing the combo text makes GetLevel return -1 until a level is chosen again.
            CbNewUserNameLevel.Text = null;
        }

        private void UserSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            ShowIndicate = false;
        }

        /// <summary>
        /// Clicking the form or leaving the grid closes any open delete menu.
        /// </summary>
        private void UserSettings_Click(object sender, EventArgs e)
        {
            contextMenuStrip1.Close();
        }

        private void DataViewUser_Leave(object sender, EventArgs e)
        {
            contextMenuStrip1.Close();
        }
    }
}
