/*
 * Builds a small fixed dialog in code with a location drop-down and OK and Cancel buttons,
 * preselected from the saved GeoName Location setting.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>The crawl path's site settings: the location searched.</summary>
    public class FrmSetting : Form
    {
        /// <summary>
        /// Public so SettingHelper.SetSetting can read the chosen text after the dialog closes.
        /// </summary>
        public ComboBox cmbLocation = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 12), Width = 200 };

        public FrmSetting()
        {
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(56, 44) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(137, 44) };
            cmbLocation.Items.AddRange(new object[] { "India", "Maharashtra", "Mumbai", "Pune" });
            // A saved value that isn't one of the four items leaves nothing selected; no saved
            // value selects India.
            cmbLocation.SelectedItem = SettingHelper.Get("GeoName", "Location") ?? "India";
            Controls.AddRange(new Control[] { cmbLocation, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(224, 76);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Location";
        }
    }
}
