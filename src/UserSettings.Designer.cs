namespace UILogin
{
    partial class UserSettings
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserSettings));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.uiLine1 = new Sunny.UI.UILine();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.TbChangePassword = new Sunny.UI.UITextBox();
            this.TbConfirmPassword = new Sunny.UI.UITextBox();
            this.PanelEdit = new Sunny.UI.UIPanel();
            this.uiGroupBox2 = new Sunny.UI.UIGroupBox();
            this.TbOldPassword = new Sunny.UI.UITextBox();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.BtChangePasswordCancel = new Sunny.UI.UISymbolButton();
            this.BtChangePasswordOk = new Sunny.UI.UISymbolButton();
            this.PanelNew = new Sunny.UI.UIPanel();
            this.uiGroupBox1 = new Sunny.UI.UIGroupBox();
            this.CbNewUserNameLevel = new System.Windows.Forms.ComboBox();
            this.BtNewCancel = new Sunny.UI.UISymbolButton();
            this.BtNewOk = new Sunny.UI.UISymbolButton();
            this.TbNewNameConfirmPassword = new Sunny.UI.UITextBox();
            this.TbNewNamePassword = new Sunny.UI.UITextBox();
            this.TbNewName = new Sunny.UI.UITextBox();
            this.PanelUserData = new Sunny.UI.UIPanel();
            this.DataViewUser = new Sunny.UI.UIDataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DeleMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.uiLine2 = new Sunny.UI.UILine();
            this.LbName = new Sunny.UI.UILabel();
            this.LbLevel = new Sunny.UI.UILabel();
            this.uiLabel6 = new Sunny.UI.UILabel();
            this.PanelEdit.SuspendLayout();
            this.uiGroupBox2.SuspendLayout();
            this.PanelNew.SuspendLayout();
            this.uiGroupBox1.SuspendLayout();
            this.PanelUserData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataViewUser)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiLine1
            // 
            resources.ApplyResources(this.uiLine1, "uiLine1");
            this.uiLine1.Name = "uiLine1";
            // 
            // uiLabel1
            // 
            resources.ApplyResources(this.uiLabel1, "uiLabel1");
            this.uiLabel1.Name = "uiLabel1";
            // 
            // uiLabel2
            // 
            resources.ApplyResources(this.uiLabel2, "uiLabel2");
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Style = Sunny.UI.UIStyle.Custom;
            // 
            // uiLabel3
            // 
            resources.ApplyResources(this.uiLabel3, "uiLabel3");
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Style = Sunny.UI.UIStyle.Custom;
            // 
            // TbChangePassword
            // 
            resources.ApplyResources(this.TbChangePassword, "TbChangePassword");
            this.TbChangePassword.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TbChangePassword.FillColor = System.Drawing.Color.White;
            this.TbChangePassword.Maximum = 2147483647D;
            this.TbChangePassword.Minimum = -2147483648D;
            this.TbChangePassword.Name = "TbChangePassword";
            this.TbChangePassword.PasswordChar = '*';
            this.TbChangePassword.Style = Sunny.UI.UIStyle.Custom;
            this.TbChangePassword.Watermark = "New password";
            // 
            // TbConfirmPassword
            // 
            resources.ApplyResources(this.TbConfirmPassword, "TbConfirmPassword");
            this.TbConfirmPassword.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TbConfirmPassword.FillColor = System.Drawing.Color.White;
            this.TbConfirmPassword.Maximum = 2147483647D;
            this.TbConfirmPassword.Minimum = -2147483648D;
            this.TbConfirmPassword.Name = "TbConfirmPassword";
            this.TbConfirmPassword.PasswordChar = '*';
            this.TbConfirmPassword.Style = Sunny.UI.UIStyle.Custom;
            this.TbConfirmPassword.Watermark = "Confirm password";
            // 
            // PanelEdit
            // 
            resources.ApplyResources(this.PanelEdit, "PanelEdit");
            this.PanelEdit.Controls.Add(this.uiGroupBox2);
            this.PanelEdit.Name = "PanelEdit";
            this.PanelEdit.RectColor = System.Drawing.Color.White;
            this.PanelEdit.Style = Sunny.UI.UIStyle.Custom;
            // 
            // uiGroupBox2
            // 
            resources.ApplyResources(this.uiGroupBox2, "uiGroupBox2");
            this.uiGroupBox2.Controls.Add(this.TbOldPassword);
            this.uiGroupBox2.Controls.Add(this.uiLabel4);
            this.uiGroupBox2.Controls.Add(this.TbConfirmPassword);
            this.uiGroupBox2.Controls.Add(this.TbChangePassword);
            this.uiGroupBox2.Controls.Add(this.BtChangePasswordCancel);
            this.uiGroupBox2.Controls.Add(this.uiLabel2);
            this.uiGroupBox2.Controls.Add(this.BtChangePasswordOk);
            this.uiGroupBox2.Controls.Add(this.uiLabel3);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Style = Sunny.UI.UIStyle.Custom;
            // 
            // TbOldPassword
            // 
            resources.ApplyResources(this.TbOldPassword, "TbOldPassword");
            this.TbOldPassword.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TbOldPassword.FillColor = System.Drawing.Color.White;
            this.TbOldPassword.Maximum = 2147483647D;
            this.TbOldPassword.Minimum = -2147483648D;
            this.TbOldPassword.Name = "TbOldPassword";
            this.TbOldPassword.PasswordChar = '*';
            this.TbOldPassword.Style = Sunny.UI.UIStyle.Custom;
            this.TbOldPassword.Watermark = "Old password";
            // 
            // uiLabel4
            // 
            resources.ApplyResources(this.uiLabel4, "uiLabel4");
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Style = Sunny.UI.UIStyle.Custom;
            // 
            // BtChangePasswordCancel
            // 
            resources.ApplyResources(this.BtChangePasswordCancel, "BtChangePasswordCancel");
            this.BtChangePasswordCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtChangePasswordCancel.Name = "BtChangePasswordCancel";
            this.BtChangePasswordCancel.Style = Sunny.UI.UIStyle.Custom;
            this.BtChangePasswordCancel.Symbol = 61453;
            this.BtChangePasswordCancel.Click += new System.EventHandler(this.BtChangePasswordCancel_Click);
            // 
            // BtChangePasswordOk
            // 
            resources.ApplyResources(this.BtChangePasswordOk, "BtChangePasswordOk");
            this.BtChangePasswordOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtChangePasswordOk.Name = "BtChangePasswordOk";
            this.BtChangePasswordOk.Style = Sunny.UI.UIStyle.Custom;
            this.BtChangePasswordOk.Click += new System.EventHandler(this.BtChangePasswordOk_Click);
            // 
            // PanelNew
            // 
            resources.ApplyResources(this.PanelNew, "PanelNew");
            this.PanelNew.Controls.Add(this.uiGroupBox1);
            this.PanelNew.Name = "PanelNew";
            this.PanelNew.RectColor = System.Drawing.Color.White;
            this.PanelNew.Style = Sunny.UI.UIStyle.Custom;
            // 
            // uiGroupBox1
            // 
            resources.ApplyResources(this.uiGroupBox1, "uiGroupBox1");
            this.uiGroupBox1.Controls.Add(this.CbNewUserNameLevel);
            this.uiGroupBox1.Controls.Add(this.BtNewCancel);
            this.uiGroupBox1.Controls.Add(this.BtNewOk);
            this.uiGroupBox1.Controls.Add(this.TbNewNameConfirmPassword);
            this.uiGroupBox1.Controls.Add(this.TbNewNamePassword);
            this.uiGroupBox1.Controls.Add(this.TbNewName);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Style = Sunny.UI.UIStyle.Custom;
            // 
            // CbNewUserNameLevel
            // 
            resources.ApplyResources(this.CbNewUserNameLevel, "CbNewUserNameLevel");
            this.CbNewUserNameLevel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.CbNewUserNameLevel.FormattingEnabled = true;
            this.CbNewUserNameLevel.Name = "CbNewUserNameLevel";
            // 
            // BtNewCancel
            // 
            resources.ApplyResources(this.BtNewCancel, "BtNewCancel");
            this.BtNewCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtNewCancel.Name = "BtNewCancel";
            this.BtNewCancel.Style = Sunny.UI.UIStyle.Custom;
            this.BtNewCancel.Symbol = 61453;
            this.BtNewCancel.Click += new System.EventHandler(this.BtNewCancel_Click);
            // 
            // BtNewOk
            // 
            resources.ApplyResources(this.BtNewOk, "BtNewOk");
            this.BtNewOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtNewOk.Name = "BtNewOk";
            this.BtNewOk.Style = Sunny.UI.UIStyle.Custom;
            this.BtNewOk.Click += new System.EventHandler(this.BtNewOk_Click);
            // 
            // TbNewNameConfirmPassword
            // 
            resources.ApplyResources(this.TbNewNameConfirmPassword, "TbNewNameConfirmPassword");
            this.TbNewNameConfirmPassword.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TbNewNameConfirmPassword.FillColor = System.Drawing.Color.White;
            this.TbNewNameConfirmPassword.Maximum = 2147483647D;
            this.TbNewNameConfirmPassword.Minimum = -2147483648D;
            this.TbNewNameConfirmPassword.Name = "TbNewNameConfirmPassword";
            this.TbNewNameConfirmPassword.PasswordChar = '*';
            this.TbNewNameConfirmPassword.Style = Sunny.UI.UIStyle.Custom;
            this.TbNewNameConfirmPassword.Watermark = "Confirm password";
            // 
            // TbNewNamePassword
            // 
            resources.ApplyResources(this.TbNewNamePassword, "TbNewNamePassword");
            this.TbNewNamePassword.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TbNewNamePassword.FillColor = System.Drawing.Color.White;
            this.TbNewNamePassword.Maximum = 2147483647D;
            this.TbNewNamePassword.Minimum = -2147483648D;
            this.TbNewNamePassword.Name = "TbNewNamePassword";
            this.TbNewNamePassword.PasswordChar = '*';
            this.TbNewNamePassword.Style = Sunny.UI.UIStyle.Custom;
            this.TbNewNamePassword.Watermark = "Password";
            // 
            // TbNewName
            // 
            resources.ApplyResources(this.TbNewName, "TbNewName");
            this.TbNewName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TbNewName.FillColor = System.Drawing.Color.White;
            this.TbNewName.Maximum = 2147483647D;
            this.TbNewName.MaxLength = 15;
            this.TbNewName.Minimum = -2147483648D;
            this.TbNewName.Name = "TbNewName";
            this.TbNewName.Style = Sunny.UI.UIStyle.Custom;
            this.TbNewName.Watermark = "New user";
            // 
            // PanelUserData
            // 
            resources.ApplyResources(this.PanelUserData, "PanelUserData");
            this.PanelUserData.Controls.Add(this.DataViewUser);
            this.PanelUserData.Name = "PanelUserData";
            // 
            // DataViewUser
            // 
            resources.ApplyResources(this.DataViewUser, "DataViewUser");
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(235, 243, 255);
            this.DataViewUser.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DataViewUser.BackgroundColor = System.Drawing.Color.White;
            this.DataViewUser.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataViewUser.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DataViewUser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DataViewUser.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(155, 200, 255);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataViewUser.DefaultCellStyle = dataGridViewCellStyle3;
            this.DataViewUser.EnableHeadersVisualStyles = false;
            this.DataViewUser.GridColor = System.Drawing.Color.FromArgb(80, 160, 255);
            this.DataViewUser.Name = "DataViewUser";
            this.DataViewUser.ReadOnly = true;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            this.DataViewUser.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.DataViewUser.RowTemplate.Height = 29;
            this.DataViewUser.SelectedIndex = -1;
            this.DataViewUser.ShowGridLine = true;
            this.DataViewUser.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataViewUser_CellFormatting);
            this.DataViewUser.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataViewUser_CellMouseDown);
            this.DataViewUser.Leave += new System.EventHandler(this.DataViewUser_Leave);
            // 
            // contextMenuStrip1
            // 
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DeleMenu});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // DeleMenu
            // 
            resources.ApplyResources(this.DeleMenu, "DeleMenu");
            this.DeleMenu.Name = "DeleMenu";
            this.DeleMenu.Click += new System.EventHandler(this.DeleMenu_Click);
            // 
            // uiLine2
            // 
            resources.ApplyResources(this.uiLine2, "uiLine2");
            this.uiLine2.Name = "uiLine2";
            // 
            // LbName
            // 
            resources.ApplyResources(this.LbName, "LbName");
            this.LbName.Name = "LbName";
            // 
            // LbLevel
            // 
            resources.ApplyResources(this.LbLevel, "LbLevel");
            this.LbLevel.Name = "LbLevel";
            // 
            // uiLabel6
            // 
            resources.ApplyResources(this.uiLabel6, "uiLabel6");
            this.uiLabel6.Name = "uiLabel6";
            // 
            // UserSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LbLevel);
            this.Controls.Add(this.uiLabel6);
            this.Controls.Add(this.LbName);
            this.Controls.Add(this.uiLine2);
            this.Controls.Add(this.PanelUserData);
            this.Controls.Add(this.PanelNew);
            this.Controls.Add(this.PanelEdit);
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.uiLine1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "UserSettings";
            this.Click += new System.EventHandler(this.UserSettings_Click);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UserSettings_FormClosed);
            this.Load += new System.EventHandler(this.UserSettings_Load);
            this.PanelEdit.ResumeLayout(false);
            this.uiGroupBox2.ResumeLayout(false);
            this.PanelNew.ResumeLayout(false);
            this.uiGroupBox1.ResumeLayout(false);
            this.PanelUserData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataViewUser)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Sunny.UI.UILine uiLine1;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UILabel uiLabel3;
        private Sunny.UI.UITextBox TbChangePassword;
        private Sunny.UI.UITextBox TbConfirmPassword;
        private Sunny.UI.UIPanel PanelEdit;
        private Sunny.UI.UISymbolButton BtChangePasswordCancel;
        private Sunny.UI.UISymbolButton BtChangePasswordOk;
        private Sunny.UI.UIPanel PanelNew;
        private Sunny.UI.UIGroupBox uiGroupBox1;
        private Sunny.UI.UISymbolButton BtNewCancel;
        private Sunny.UI.UISymbolButton BtNewOk;
        private Sunny.UI.UITextBox TbNewNameConfirmPassword;
        private Sunny.UI.UITextBox TbNewNamePassword;
        private Sunny.UI.UITextBox TbNewName;
        private Sunny.UI.UIPanel PanelUserData;
        private Sunny.UI.UIDataGridView DataViewUser;
        private Sunny.UI.UILine uiLine2;
        private Sunny.UI.UILabel LbName;
        private Sunny.UI.UILabel LbLevel;
        private Sunny.UI.UILabel uiLabel6;
        private Sunny.UI.UIGroupBox uiGroupBox2;
        private Sunny.UI.UITextBox TbOldPassword;
        private Sunny.UI.UILabel uiLabel4;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem DeleMenu;
        private System.Windows.Forms.ComboBox CbNewUserNameLevel;
    }
}
