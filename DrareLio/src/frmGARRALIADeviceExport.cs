/*
 * Detects a connected device and copies a database, embedded as a resource, onto it. Showing the
 * form disables Export and runs the Refresh handler, which probes the device families, records the
 * one found in _DeviceFamily and sets whether Export is enabled. Export writes the resource to a
 * temporary file, attaches handlers to util's events for the length of the copy and calls
 * util.ExportDeviceDatabase. A finally block then detaches the handlers and re-enables both
 * buttons. Closing the form sets util.Cancel and refuses to close while util reports Running.
 */
namespace DrareLio
{
    using GARRALIA.SharedClasses.Enums;
    using System;
    using System.Windows.Forms;

    public partial class frmGARRALIADeviceExport : Form
    {
        /// <summary>
        /// Set only by RefreshBtn_Click. Export acts only when this is GARRALIA340.
        /// </summary>
        DeviceFamilyType _DeviceFamily;

        public frmGARRALIADeviceExport()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;
        }

        private void frmGARRALIADeviceExport_Shown(object sender, EventArgs e)
        {
            // Export starts disabled so that it cannot be clicked before the first probe has
            // chosen a family.
            btn_Upload.Enabled = false;
            // Runs the same detection as a manual click on Refresh.
            this.RefreshBtn.PerformClick();
            // Clears the designer's placeholder "label1" text.
            StatusLbl.ResetText();
        }

        private void RefreshBtn_Click(object sender, EventArgs e)
        {
            // GARRALIA280 is checked first, so it wins if both families report connected.
            if (GARRALIA2xxDriverInstallation.DeviceDetection.IsDeviceConnected(DeviceFamilyType.GARRALIA280))
            {
                DeviceLbl.Text = @"GARRALIA2xx device detected";
                _DeviceFamily = DeviceFamilyType.GARRALIA280;
                btn_Upload.Enabled = true;
            }
            else if (GARRALIA2xxDriverInstallation.DeviceDetection.IsDeviceConnected(DeviceFamilyType.GARRALIA340))
            {
                DeviceLbl.Text = @"GARRALIA340 device detected";
                btn_Upload.Enabled = true;
                _DeviceFamily = DeviceFamilyType.GARRALIA340;
            }
            else
            {
                DeviceLbl.Text = @"No device detected";
                _DeviceFamily = DeviceFamilyType.None;
                btn_Upload.Enabled = false;
            }
        }

        private void btn_Upload_Click(object sender, EventArgs e)
        {
            btn_Upload.Enabled = false;
            // Progress pumps messages, so Refresh is off too: it would turn Export back on mid-copy.
            RefreshBtn.Enabled = false;

            try
            {
                // When the family is GARRALIA280 or None, the try body does nothing and only the
                // finally block runs.
                if (_DeviceFamily == DeviceFamilyType.GARRALIA340)
                {
                    StatusLbl.Text = "Wait...";

                    // Handlers are attached here and detached in finally, so repeated exports do
                    // not stack duplicate subscriptions on util's events.
                    util.OnTransfertFile += utilTransfertFile;
                    util.OnTransfertProgress += utilTransfertProgress;
                    util.OnException += utilException;

                    string source_file = System.IO.Path.Combine(util.GetTempGARRALIAPublicFolder(), "garralia280.db");

                    // WriteAllBytes overwrites any copy left in the temporary folder by an earlier
                    // export.
                    System.IO.File.WriteAllBytes(source_file, Properties.Resources.garralia280);

                    if (System.IO.File.Exists(source_file))
                    {
                        util.ExportDeviceDatabase(DeviceFamilyType.GARRALIA340, source_file);

                        // Reaching this line only means the export call returned without throwing.
                        StatusLbl.Text = "Export database OK";
                    }
                    else
                        StatusLbl.Text = "FAILED to Export database";
                }

            }
            catch (Exception ex)
            {
                // Clears the "Wait..." text before the error box is shown.
                StatusLbl.ResetText();
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                util.OnTransfertFile -= utilTransfertFile;
                util.OnTransfertProgress -= utilTransfertProgress;
                util.OnException -= utilException;

                btn_Upload.Enabled = true;
                RefreshBtn.Enabled = true;
            }
        }

        void utilTransfertFile(int fileNum, int NbfileTotal, string fileName)
        {
            // For example, file 2 of 5 shows "(2/5). " followed by the file name.
            StatusLbl.Text = string.Format(@"({0}/{1}). {2}", fileNum, NbfileTotal, fileName);
        }

        void utilTransfertProgress(int transferredBytes, int totalBytes, string msg)
        {
            // Ignores the byte counts; it only pumps messages so that the form repaints during the
            // copy.
            Application.DoEvents();
        }

        void utilException(string message)
        {
            MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void frmGARRALIADeviceExport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks util to stop. While it still reports Running the close is refused, so the user
            // closes again once the export ends.
            util.Cancel = true;

            if (util.Running)
                e.Cancel = true;
        }
    }
}
