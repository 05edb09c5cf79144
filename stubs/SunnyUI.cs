// Stand-in for the SunnyUI controls that UILogin uses: plain Windows Forms controls underneath,
// holding what the forms set on them. UITextBox shows its Watermark in grey while it is empty.
// UIMessageTip shows its text in a small window that closes itself.
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public enum UIStyle
    {
        Custom,
        Red
    }

    public class UIAvatar : Label
    {
        public int Symbol { get; set; }
    }

    public class UILine : Label
    {
    }

    public class UILabel : Label
    {
        public UIStyle Style { get; set; }
    }

    public class UITextBox : TextBox
    {
        //文本为空时显示的灰色提示，点击提示时焦点仍到文本框
        private readonly Label watermark = new Label { AutoSize = true, ForeColor = Color.Gray, Cursor = Cursors.IBeam };

        public UITextBox()
        {
            watermark.Click += (s, e) => Focus();
            Controls.Add(watermark);
            TextChanged += (s, e) => watermark.Visible = TextLength == 0;
        }

        public string Watermark
        {
            get { return watermark.Text; }
            set { watermark.Text = value; }
        }

        /// <summary>
        /// FillColor, Maximum and Minimum are only stored here; in SunnyUI they set the fill colour
        /// and the limits of numeric input.
        /// </summary>
        public Color FillColor { get; set; }
        public double Maximum { get; set; }
        public double Minimum { get; set; }
        public UIStyle Style { get; set; }
    }

    public class UISymbolButton : Button
    {
        /// <summary>
        /// Symbol, Style and the colour properties are only stored here; SunnyUI draws the symbol
        /// icon and uses the colours.
        /// </summary>
        public int Symbol { get; set; }
        public UIStyle Style { get; set; }
        public Color FillColor { get; set; }
        public Color FillHoverColor { get; set; }
        public Color FillPressColor { get; set; }
        public Color FillSelectedColor { get; set; }
        public Color RectColor { get; set; }
        public Color RectHoverColor { get; set; }
        public Color RectPressColor { get; set; }
        public Color RectSelectedColor { get; set; }
    }

    public class UIPanel : Panel
    {
        public Color RectColor { get; set; }
        public UIStyle Style { get; set; }
    }

    public class UIGroupBox : GroupBox
    {
        public UIStyle Style { get; set; }
    }

    public class UIDataGridView : DataGridView
    {
        public int SelectedIndex { get; set; }
        public bool ShowGridLine { get; set; }
    }

    public static class UIMessageTip
    {
        public static void ShowOk(string text, int delay = 1000)
        {
            Show(text, Color.FromArgb(110, 190, 40), delay);
        }

        public static void ShowWarning(string text, int delay = 1000)
        {
            Show(text, Color.FromArgb(220, 155, 40), delay);
        }

        //无边框小窗口显示提示，延时后自动关闭
        private static void Show(string text, Color color, int delay)
        {
            Form tip = new Form
            {
                Text = text,
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.CenterScreen,
                ShowInTaskbar = false,
                TopMost = true,
                BackColor = color,
                Size = new Size(320, 48)
            };
            tip.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.White });
            Timer timer = new Timer { Interval = delay };
            timer.Tick += (s, e) => { timer.Dispose(); tip.Close(); };
            tip.Show();
            timer.Start();
        }
    }
}
