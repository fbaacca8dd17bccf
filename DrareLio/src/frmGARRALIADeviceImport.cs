/*
 * Lets the user copy a connected device's recorded data into a zip file. When the form is shown it
 * fills in a default destination under the public folder, shows the free space and runs device
 * detection by clicking Refresh in code. Refresh stores which device family answered and enables
 * Download only when one did. Download attaches the form's handlers to util's transfer events for
 * the length of the copy, has util copy the records into a temporary folder and then zips that
 * folder over the chosen file. Logging and the progress handler pump window messages so the form
 * stays responsive; closing sets util.Cancel and is refused while util.Running.
 */
using GARRALIA.SharedClasses.Enums;
using System;
using System.IO.Compression;
using System.Windows.Forms;

namespace DrareLio
{
    public partial class frmGARRALIADeviceImport : Form
    {
        /// <summary>
        /// Set only by RefreshBtn_Click and passed to util.backupRecordFolder, so it follows the
        /// latest detection result.
        /// </summary>
        DeviceFamilyType _DeviceFamily;
        /// <summary>
        /// Index of the newest log line, which utilTransfertWave overwrites in place; it stays -1
        /// until the first Log call.
        /// </summary>
        int _lastLogIndex = -1;

        
        public frmGARRALIADeviceImport()
        {
            InitializeComponent();
        }
        private void frmGARRALIADeviceImport_Shown(object sender, EventArgs e)
        {
            ZipFilePathTxt.Text = System.IO.Path.Combine(util.GetGARRALIAPublicFolder(), "device_backup.zip");
            DiskSizeLbl.Text = string.Format("Total disk free space: {0} MB", util.FreeDiskSize(ZipFilePathTxt.Text));
            this.toolTip1.SetToolTip(this.btn_Download, "Download data to file " + ZipFilePathTxt.Text);
            // Stays off unless the Refresh click below finds a device.
            btn_Download.Enabled=false;
            RefreshBtn.PerformClick();

        }
        private void RefreshBtn_Click(object sender, EventArgs e)
        {
            // The families are checked in order, so if both answer, GARRALIA2xx is the one chosen.
            if (GARRALIA2xxDriverInstallation.DeviceDetection.IsDeviceConnected(DeviceFamilyType.GARRALIA2xx))
            {
                DeviceLbl.Text = "GARRALIA2xx device detected";
                _DeviceFamily = DeviceFamilyType.GARRALIA2xx;
                btn_Download.Enabled=true;
            }

            else if (GARRALIA2xxDriverInstallation.DeviceDetection.IsDeviceConnected(DeviceFamilyType.GARRALIA340))
            {
                DeviceLbl.Text = "GARRALIA340 device detected";
                btn_Download.Enabled=true;
                _DeviceFamily = DeviceFamilyType.GARRALIA340;
            }
            else
            {
                DeviceLbl.Text = "No device detected";
                _DeviceFamily = DeviceFamilyType.None;
                btn_Download.Enabled=false;
            }
        }

        private void btn_Download_Click(object sender, EventArgs e)
        {
            btn_Download.Enabled = false;
            // Log pumps messages, so Refresh is off too: it would turn Download back on mid-copy.
            RefreshBtn.Enabled = false;
            string tmpZIPFolder = util.GetTempGARRALIAPublicFolder();
            try
            {
                // The handlers are attached only for this download and detached in finally, so a
                // later download does not stack a second copy of each.
                util.OnTransfertWave += utilTransfertWave;
                util.OnTransfertFile += utilTransfertFile;
                util.OnTransfertProgress += utilTransfertProgress;
                util.OnException += utilException;

                Log("Starting backup data...");
                Log("");

                // A false result with util.Cancel set means the form was closed mid-copy; any
                // other false result is reported as a failure.
                if (util.backupRecordFolder(_DeviceFamily, tmpZIPFolder))
                {
                    Log("Finish backup data");

                    string zipFile = ZipFilePathTxt.Text;
                    if (System.IO.File.Exists(zipFile))
                    {
                        // ZipFile.CreateFromDirectory throws if the destination already exists, so
                        // any old archive is removed first.
                        System.IO.File.Delete(zipFile);
                    }
                    // false for includeBaseDirectory puts the entries at the zip root rather than
                    // under the temporary folder's name.
                    ZipFile.CreateFromDirectory(tmpZIPFolder, zipFile, CompressionLevel.Fastest, false);
                    Log("Data compressed in " + zipFile);

                }
                else if (!util.Cancel)
                {
                    Log("Backup data FAILED");
                }
                else
                {
                    Log("Backup data Cancelled");
                }

            }
            catch (Exception ex)
            {
               
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                util.OnTransfertWave -= utilTransfertWave;
                util.OnTransfertFile -= utilTransfertFile;
                util.OnTransfertProgress -= utilTransfertProgress;
                util.OnException -= utilException;
                // Both buttons return whether the backup succeeded, failed, was cancelled or
                // threw.
                btn_Download.Enabled=true;
                RefreshBtn.Enabled = true;
            }
        }
        private void Log(string message)
        {
            // Items.Add returns the position of the new line, kept for in-place updates.
            _lastLogIndex = LogListBox.Items.Add(message);
            LogListBox.Refresh();
            Application.DoEvents();
        }

        private void utilTransfertFile(int fileNum, int NbfileTotal, string fileName)
        {
            Log(string.Format("({0}/{1}). {2}", fileNum, NbfileTotal, fileName));
        }
        private void utilTransfertWave(int fileNum, int NbfileTotal, string fileName)
        {
            // Replacing instead of appending lets repeated updates for one file show as a single
            // changing line, for example "(3/10). name".
            LogListBox.Items[_lastLogIndex] = string.Format("({0}/{1}). {2}", fileNum, NbfileTotal, fileName);
        }
        private void utilTransfertProgress(int transferredBytes, int totalBytes, string msg)
        {
            // Pumping messages here lets a close request reach FormClosing and set util.Cancel
            // during the transfer.
            Application.DoEvents();
        }

        
        private void utilException(string message)
        {
            MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }


        private void frmGARRALIADeviceImport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel is requested on every close attempt; while util still runs the close is
            // refused, so the window stays open until a later attempt after it stops.
            util.Cancel = true;
            if (util.Running)
            {
                e.Cancel = true;
            }
        }

        private void btn_Browse_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = System.IO.Path.GetFileName(ZipFilePathTxt.Text);
            openFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(ZipFilePathTxt.Text);
            // Turned off so a file name that does not exist yet can be typed, which is how a new
            // archive is named.
            openFileDialog1.CheckFileExists = false;
            openFileDialog1.Filter = "Zip files|*.zip";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {

                ZipFilePathTxt.Text = openFileDialog1.FileName;

                this.toolTip1.SetToolTip(this.btn_Download, "Download data to file " + ZipFilePathTxt.Text);
                // Free space is worked out again for the newly chosen path.
                DiskSizeLbl.Text = string.Format("Total disk free space: {0} MB", util.FreeDiskSize(ZipFilePathTxt.Text));
            }
        }
    }
}
