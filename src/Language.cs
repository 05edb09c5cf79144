/*
 * Checks and switches the thread's UI language, then reapplies a form's localized designer
 * resources to the form, its nested controls and their context-menu items, each matched by its
 * Name.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace LanguageDll
{
    public static class Language
    {
        /// <summary>
        /// 界面是否为中文
        /// </summary>
        public static bool Chinese()
        {
            // Only the language part counts, so zh-CN and zh-TW both give true.
            return Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "zh";
        }

        /// <summary>
        /// 切换界面语言，并把该语言的资源应用到窗口及其控件
        /// </summary>
        /// <param name="lang">语言，如 zh、en</param>
        /// <param name="form">窗口</param>
        /// <param name="formType">窗口类型</param>
        public static void SetLang(string lang, Form form, Type formType)
        {
            // This must come first: ApplyResources without a culture reads CurrentUICulture, so
            // this order decides which language is applied.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
            ComponentResourceManager resources = new ComponentResourceManager(formType);
            resources.ApplyResources(form, "$this");
            ApplyControls(form.Controls, resources);
        }

        private static void ApplyControls(Control.ControlCollection controls, ComponentResourceManager resources)
        {
            foreach (Control control in controls)
            {
                resources.ApplyResources(control, control.Name);
                ApplyControls(control.Controls, resources);
                if (control.ContextMenuStrip != null)
                {
                    // Menu items are not in Controls, so they are handled here; only the top-level
                    // items are reached.
                    foreach (ToolStripItem item in control.ContextMenuStrip.Items)
                        resources.ApplyResources(item, item.Name);
                }
            }
        }
    }
}
