/*
 * Stands in for SunnyUI, which no registry here serves: only the types that the project calls, each a
 * plain Windows Forms control or form under SunnyUI's name.
 */
using System;
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>
    /// A form with OK and Cancel along its bottom. Cancel closes it with Cancel; OK closes it with its
    /// DialogResult once the Click handlers have run, as on Windows, where a handler keeps it open by
    /// setting DialogResult to None. Mono would close it before them.
    /// </summary>
    public class UIEditForm : Form
    {
        protected Button btnOK = new Button { Text = "OK" };
        protected Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };

        public UIEditForm()
        {
            btnOK.SetBounds(ClientSize.Width - 170, ClientSize.Height - 35, 75, 25);
            btnCancel.SetBounds(ClientSize.Width - 85, ClientSize.Height - 35, 75, 25);
            btnOK.Anchor = btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            btnOK.Click += (sender, e) => DialogResult = DialogResult.OK;
        }

        public new DialogResult DialogResult { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            btnOK.Click += (sender, args) => base.DialogResult = DialogResult;
            base.OnLoad(e);
        }
    }

    public class UITabControl : TabControl { }

    public class UITextBox : TextBox { }

    public class UILabel : Label { }

    public class UISymbolButton : Button { }

    public class UICheckBox : CheckBox { }

    public class UIComboBox : ComboBox { }

    public static class BaseConfig<T> where T : new()
    {
        public static T Current { get; } = new T();
    }
}
