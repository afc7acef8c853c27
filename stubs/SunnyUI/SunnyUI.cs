/*
 * Stands in for SunnyUI, which no registry here serves: only the types that the project calls, each a
 * plain Windows Forms control or form under SunnyUI's name.
 */
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>
    /// A form with OK and Cancel along its bottom; each closes the form with its own DialogResult.
    /// </summary>
    public class UIEditForm : Form
    {
        protected Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
        protected Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };

        public UIEditForm()
        {
            btnOK.SetBounds(ClientSize.Width - 170, ClientSize.Height - 35, 75, 25);
            btnCancel.SetBounds(ClientSize.Width - 85, ClientSize.Height - 35, 75, 25);
            btnOK.Anchor = btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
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
