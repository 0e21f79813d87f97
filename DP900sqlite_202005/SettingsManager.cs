/*
 * Saves and restores the values of a form's controls as an XML file named after the form, under
 * the user's ApplicationData folder in a subfolder named appName. Saving writes one Control
 * element per named TextBox, ComboBox, CheckBox or RadioButton. Loading walks the same control
 * tree and matches each control to an element by name. Both use allControls, which lists every
 * nested control, parent first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace DP900sqlite_202005
{
    /// <summary>
    /// Keeps the values of a form's named controls, its children's included, in one file per form
    /// under the user's application data folder: TextBox and ComboBox text, CheckBox and
    /// RadioButton checked.
    /// </summary>
    static class SettingsManager
    {
        public static void SaveAllSettings(string appName, Form form)
        {
            XElement settings = new XElement("Settings");
            // Unnamed controls are skipped because loading finds values only by name.
            foreach (Control ctrl in allControls(form).Where(c => c.Name != ""))
            {
                if (ctrl is TextBox || ctrl is ComboBox)
                    settings.Add(new XElement("Control", new XAttribute("Name", ctrl.Name), ctrl.Text));
                if (ctrl is CheckBox || ctrl is RadioButton)
                    settings.Add(new XElement("Control", new XAttribute("Name", ctrl.Name), isChecked(ctrl).ToString()));
            }
            string file = settingsFile(appName, form);
            // Needed for the first save, when the appName folder does not exist yet; if it already
            // exists, nothing changes.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            settings.Save(file);
        }

        /// <summary>
        /// With no file yet the designer's values stay. A file that cannot be read is passed over,
        /// and told of only when showErrors is true.
        /// </summary>
        public static void LoadAllSettings(string appName, Form form, bool showErrors)
        {
            string file = settingsFile(appName, form);
            if (!File.Exists(file))
                return;
            try
            {
                XElement settings = XElement.Load(file);
                foreach (Control ctrl in allControls(form))
                {
                    // The first element with the name wins, so controls that share a name across
                    // containers all receive one value.
                    XElement saved = settings.Elements("Control").FirstOrDefault(x => (string)x.Attribute("Name") == ctrl.Name);
                    if (saved == null)
                        continue;
                    if (ctrl is TextBox || ctrl is ComboBox)
                        ctrl.Text = saved.Value;
                    if (ctrl is CheckBox)
                        ((CheckBox)ctrl).Checked = saved.Value == true.ToString();
                    if (ctrl is RadioButton)
                        ((RadioButton)ctrl).Checked = saved.Value == true.ToString();
                }
            }
            catch (Exception ex)
            {
                // Controls set before the failure keep their loaded values; a file that cannot be
                // parsed changes nothing.
                if (showErrors)
                    MessageBox.Show("Settings of " + form.Name + " could not be read: " + ex.Message);
            }
        }

        private static string settingsFile(string appName, Form form)
        {
            // For example, a form named frmSettings maps to
            // ApplicationData\appName\frmSettings.xml.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), appName, form.Name + ".xml");
        }

        private static bool isChecked(Control ctrl)
        {
            // Called only for CheckBox or RadioButton, which SaveAllSettings checks before
            // calling.
            return ctrl is CheckBox ? ((CheckBox)ctrl).Checked : ((RadioButton)ctrl).Checked;
        }

        private static IEnumerable<Control> allControls(Control parent)
        {
            foreach (Control ctrl in parent.Controls)
            {
                yield return ctrl;
                // Recursion reaches controls inside group boxes and panels at any depth.
                foreach (Control child in allControls(ctrl))
                    yield return child;
            }
        }
    }
}
