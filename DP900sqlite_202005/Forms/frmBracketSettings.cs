/*
 * Lets the user edit bracket costs, buyback handling and grid display options, stored through
 * SettingsManager under the product name. Settings load when the form loads and are saved on Ok
 * and on closing. A user close is cancelled, so the form only hides and the same instance can be
 * shown again. Subscribers to BracketSettingsChangedEvent are notified on Ok, when Narrow Columns
 * is toggled and after the font size is clamped.
 */
using DP900Library;
using System;
using System.IO;
using System.Windows.Forms;

namespace DP900sqlite_202005.Forms
{
    public partial class frmBracketSettings : Form
    {
        /// <summary>
        /// Carries no data, so subscribers must read the public controls; the null-conditional
        /// invoke does nothing when no one has subscribed.
        /// </summary>
        public event Action BracketSettingsChangedEvent;
        public frmBracketSettings()
        {
            InitializeComponent();
        }

        private void frmBracketSettings_Load(object sender, EventArgs e)
        {
            TopMost = true;

            SettingsManager.LoadAllSettings(Application.ProductName, this, false);
            // This must run after loading so the text matches the restored radio choice; the null
            // arguments are harmless because the handler reads only optBuyBacksMerge.
            radioButton1_CheckedChanged(null, null);// make sure we get the buyback settings text correct
            tssVersionData.Text = "220626";
        }

        private void frmBracketSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            SettingsManager.SaveAllSettings(Application.ProductName, this);
            if ( e.CloseReason == CloseReason.UserClosing)
            { 
                // Only a user close is turned into a hide; other close reasons still close the
                // form, after the settings are saved.
                e.Cancel = true;
                this.Hide();
            }
        }

        private void lblComingSoon_Click(object sender, EventArgs e)
        {

        }

        private void chkBuyBacksOnly_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only the merge option is wired to this handler, yet it covers both choices because
        /// checking one radio unchecks the other and raises this event.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if ( optBuyBacksMerge.Checked)
            {
                txtBuyBackOption.Text = "Buy Backs merge with everyone in next round.";
            }
            else
            { 
              txtBuyBackOption.Text = "Only the buybacks from round 1 will go to round 2";
            
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            SettingsManager.SaveAllSettings(Application.ProductName, this);

            BracketSettingsChangedEvent?.Invoke();
            this.Hide();
        }

        // fired if you click the "database folder" button  
        private void btnPickDatabaseFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            { 
                if ( dlg.ShowDialog() == DialogResult.OK)
                {
                    if ( ! string.IsNullOrWhiteSpace(dlg.SelectedPath))
                    {
                        string[] foo = Directory.GetFiles(dlg.SelectedPath);
                        MessageBox.Show(dlg.SelectedPath);

                        // This is reached only for a non-blank path from an accepted dialog;
                        // cancelling leaves the folder unchanged.
                        MyFiles.SetDataBaseFolder(dlg.SelectedPath);
                    }
                      
                }

            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void chkTightColumns_CheckedChanged(object sender, EventArgs e)
        {
            BracketSettingsChangedEvent?.Invoke();

        }

        private void txtFontSize_Leave(object sender, EventArgs e)
        {
            // Clamps the value to 10..60 when focus leaves: "5" becomes "10" and "75" becomes
            // "60". Subscribers are notified even when the value is unchanged.
            if (h.StrToInt(txtFontSize.Text) < 10)
            {
                txtFontSize.Text = "10";
            }
            if (h.StrToInt(txtFontSize.Text) > 60)
            {
                txtFontSize.Text = "60";
            }
            BracketSettingsChangedEvent?.Invoke();

        }
    }

}
