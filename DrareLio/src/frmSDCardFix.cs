/*
 * Repairs the device's SD card through a GARRALIA280Communication server while keeping its
 * records. Refresh reads the record data size, the local free disk size and the record partition
 * size, and enables Repair only when local free space exceeds the data size. Repair runs a chain
 * of steps: stop the application, upload a startup script and set its mode, back up the records to
 * a local temporary folder, format the card, check the partition size and restore the records.
 * Each step is one line in the log list, and the first failure ends the chain. Log, UpdateLastLog
 * and the transfer handler share _lastLogIndex and _lastLogMessage so that the current line can be
 * rewritten in place. The server's events are subscribed in the constructor and removed in
 * FormClosed.
 */
namespace DrareLio
{
    using System;
    using System.Globalization;
    using System.Windows.Forms;

    public partial class frmSDCardFix : Form
    {
        /// <summary>
        /// The form owns this server; FormClosed detaches its handlers and drops the reference.
        /// </summary>
        GARRALIA280Server.GARRALIA280Communication _Server = new GARRALIA280Server.GARRALIA280Communication();
        /// <summary>
        /// Stays -1 until the first Log call. UpdateLastLog and the transfer handler index Items
        /// with it, so they need Log to have run first.
        /// </summary>
        int _lastLogIndex = -1;
        /// <summary>
        /// Chooses the "Backup" or "Restore" wording in the transfer handler; RepairBtn_Click sets
        /// it before each of those two steps.
        /// </summary>
        bool _backup_step;
        /// <summary>
        /// Prefix reused by UpdateLastLog, e.g. "Check GARRALIA340 partition size... " + "3700 (MB)".
        /// </summary>
        string _lastLogMessage;
        /// <summary>
        /// Sizes are in MB and are filled by Refresh. _data_size is a double and is shown with up
        /// to two decimals.
        /// </summary>
        long _local_size;
        long _sdcard_size;
        double _data_size;

        public frmSDCardFix()
        {
            InitializeComponent();
            // Replaces the icon that the designer loaded from the form's resources.
            Icon = Properties.Resources.GARRALIAIcon;

            _Server.OnServerTransfertFile += new GARRALIA280Server.garralia280ServerTransfertFile(garralia280ServerTransfertFile);
            _Server.OnServerTransfertProgress += new GARRALIA280Server.garralia280ServerTransfertProgress(garralia280ServerTransfertProgress);
            _Server.OnServerException += new GARRALIA280Server.garralia280ServerException(garralia280ServerException);

            StartPosition = FormStartPosition.CenterParent;
        }

        private void frmSDCardFix_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removing a newly built delegate works because delegates compare equal by target and
            // method.
            _Server.OnServerTransfertFile -= new GARRALIA280Server.garralia280ServerTransfertFile(garralia280ServerTransfertFile);
            _Server.OnServerTransfertProgress -= new GARRALIA280Server.garralia280ServerTransfertProgress(garralia280ServerTransfertProgress);
            _Server.OnServerException -= new GARRALIA280Server.garralia280ServerException(garralia280ServerException);
            _Server = null;
        }

        private void frmSDCardFix_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Refresh is off only while a repair runs; closing then would drop the server mid-step.
            e.Cancel = !RefreshBtn.Enabled;
        }

        private void frmSDCardFix_Shown(object sender, EventArgs e)
        {
            this.RefreshBtn.PerformClick();
        }

        /// <summary>
        /// Writes the embedded script to the temporary folder, uploads it to a fixed path on the
        /// device and makes it mode 777. It returns true only when both calls succeed, and
        /// exceptions go on to the caller's catch.
        /// </summary>
        bool UploadScriptFile(string to_folder)
        {
            try
            {
                string source_file = System.IO.Path.Combine(util.GetTempGARRALIAPublicFolder(), "S02SDcardMount");

                System.IO.File.WriteAllBytes(source_file, Properties.Resources.S02SDcardMount);

                if (_Server.uploadFile(source_file, @"/etc/init.d/S02SDcardMount"))
                    return _Server.setFileMod777(@"/etc/init.d/S02SDcardMount");
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return false;
        }

        void Log(string message)
        {
            // Items.Add returns the new item's index, and later updates rewrite the line at that
            // index.
            _lastLogIndex = LogListBox.Items.Add(message);
            _lastLogMessage = message;

            // Refresh and DoEvents repaint the list during steps that block the UI thread.
            LogListBox.Refresh();
            Application.DoEvents();
        }

        void UpdateLastLog(string message)
        {
            // Rebuilds the line from the stored prefix, so a second call replaces the suffix
            // instead of adding to it.
            LogListBox.Items[_lastLogIndex] = _lastLogMessage + message;

            LogListBox.Refresh();
            Application.DoEvents();
        }

        void garralia280ServerTransfertFile(int fileNum, int NbfileTotal, string fileName)
        {
            // Overwrites the current step's line with per-file progress, for example "Backup
            // GARRALIA340 data (3/10). " and a file name.
            if (_backup_step)
                LogListBox.Items[_lastLogIndex] = string.Format("Backup GARRALIA340 data ({0}/{1}). {2}", fileNum, NbfileTotal, fileName);
            else
                LogListBox.Items[_lastLogIndex] = string.Format("Restore GARRALIA340 data ({0}/{1}). {2}", fileNum, NbfileTotal, fileName);

            // Keeps the prefix in step with the line, so a later UpdateLastLog appends to the
            // progress text.
            _lastLogMessage = LogListBox.Items[_lastLogIndex].ToString();

            LogListBox.Refresh();
            Application.DoEvents();
        }

        void garralia280ServerTransfertProgress(int transferredBytes, int totalBytes, string msg)
        {
            Application.DoEvents();
        }

        void garralia280ServerException(string message)
        {
            // Only reports the error; whether the chain goes on depends on the return value of the
            // server call.
            MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void RepairBtn_Click(object sender, EventArgs e)
        {
            // Set once Start has stopped the unit's application, so that finally restarts it.
            bool started = false;

            // Log pumps messages, so Repair and Refresh stay off until the repair ends, and
            // FormClosing refuses to close the form while Refresh is off.
            RepairBtn.Enabled = false;
            RefreshBtn.Enabled = false;

            try
            {
                Cursor = Cursors.AppStarting;

                // Log adds a new line right after this, so _lastLogIndex is valid again before
                // anything uses it.
                LogListBox.Items.Clear();
                LogListBox.Refresh();

                Log("Stop GARRALIA340 application... ");

                // do we have enough space on the current volume to backup ?
                if (_local_size > _data_size)
                {
                    // A true result is stored so that finally restarts the application however the
                    // chain ends.
                    started = _Server.Start(true);
                    if (started)
                    {
                        // The same folder serves as the backup destination and the restore source.
                        string folder = util.GetTempGARRALIAPublicFolder();

                        Log("Upload GARRALIA340 script... ");

                        if (UploadScriptFile(folder))
                        {
                            // Replaces any progress text the transfer handler wrote into this line
                            // with the step's plain label.
                            LogListBox.Items[_lastLogIndex] = "Upload GARRALIA340 script... ";

                            Log("Backup GARRALIA340 data... ");

                            // Set before the backup so that the transfer handler labels its
                            // progress as backup.
                            _backup_step = true;

                            if (_Server.backupRecordFolder(folder))
                            {
                                LogListBox.Items[_lastLogIndex] = "Backup GARRALIA340 data... ";

                                Log("Repair GARRALIA340 SD card... ");

                                // Formatting is attempted only after a successful backup, so the
                                // records have a local copy.
                                if (_Server.formatSDCard(false))
                                {
                                    Log("Check GARRALIA340 partition size... ");

                                    long ssize = 0;

                                    if (_Server.GetRecordPartitionSize(ref ssize))
                                    {
                                        // The size must exceed 3000 and is logged in MB. For
                                        // example, 3700 goes on to restore, while 2900 ends the
                                        // chain with the "less than 3G" line.
                                        if (ssize > 3000)
                                        {
                                            UpdateLastLog(Convert.ToString(ssize, CultureInfo.InvariantCulture) + " (MB)");

                                            Log("Restore GARRALIA340 data... ");

                                            // Cleared so that the transfer handler labels its
                                            // progress as restore.
                                            _backup_step = false;

                                            if (_Server.restoreRecordFolder(folder))
                                            {
                                                LogListBox.Items[_lastLogIndex] = "Restore GARRALIA340 data... ";
                                                Log("GARRALIA340 SD card repaired successfully");
                                            }
                                            else
                                            {
                                                // The card was formatted even though the restore
                                                // failed, so the success line is still logged,
                                                // followed by the failure line.
                                                LogListBox.Items[_lastLogIndex] = "Restore GARRALIA340 data... ";

                                                Log("GARRALIA340 SD card repaired successfully");
                                                Log("BUT FAILED to restore GARRALIA340 data");
                                            }
                                        }
                                        else
                                        {
                                            UpdateLastLog(Convert.ToString(ssize, CultureInfo.InvariantCulture) + " (MB)");
                                            Log("GARRALIA340 partition size less than 3G");
                                        }
                                    }
                                    else
                                        Log("FAILED to read GARRALIA340 partition size");
                                }
                                else
                                    Log("FAILED to format GARRALIA340 SD card");
                            }
                            else
                            {
                                // Resets the line to its label before logging the failure on a
                                // line of its own.
                                LogListBox.Items[_lastLogIndex] = "Backup GARRALIA340 data... ";
                                Log("FAILED to backup GARRALIA340 records");
                            }
                        }
                        else
                        {
                            LogListBox.Items[_lastLogIndex] = "Upload GARRALIA340 script... ";
                            Log("FAILED to upload GARRALIA340 script");
                        }
                    }
                    else
                        Log("FAILED to stop GARRALIA340 application");
                }
                else
                {
                    // Reached when local free space does not exceed the data size.
                    Log("NOT enough space to backup GARRALIA340 records");
                }
            }
            catch (Exception ex)
            {
                // Exceptions rethrown by UploadScriptFile also land here, and finally still runs.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Cursor = Cursors.Default;

                // Every path, success or failure, restarts the application that Start stopped.
                if (started)
                {
                    Log("Restart application");
                    // Runs only when Start succeeded.
                    _Server.Stop(true, false);
                }

                // Refresh must be enabled before PerformClick, which does nothing on a disabled
                // button. Enabling it also lets the form close again.
                RefreshBtn.Enabled = true;

                // The rerun recomputes sizes and decides whether Repair is enabled.
                RefreshBtn.PerformClick();
            }
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            // During a repair FormClosing refuses this close, because Refresh is still disabled.
            Close();
        }

        private void RefreshBtn_Click(object sender, EventArgs e)
        {
            if (_Server.isDeviceConnected())
            {
                try
                {
                    // Zeroed first so that a failed read leaves no stale values behind.
                    _data_size = 0;
                    _local_size = 0;
                    _sdcard_size = 0;

                    Cursor = Cursors.WaitCursor;

                    if (_Server.GetRecordSize(ref _data_size))
                        DataSizeLbl.Text = string.Format("GARRALIA340 data size: {0:0.##} MB", _data_size);
                    else
                    {
                        // A failed read counts as no data.
                        _data_size = 0;
                        DataSizeLbl.Text = "Failed to read GARRALIA340 data size";
                    }

                    // Reported in MB, as the label shows.
                    _local_size = util.FreeLocalDiskSize();
                    DiskSizeLbl.Text = string.Format("Local free disk size: {0} MB", _local_size);

                    if (_Server.GetRecordPartitionSize(ref _sdcard_size))
                        SDCardSizeLbl.Text = string.Format("GARRALIA340 sd-card Size: {0} MB", _sdcard_size);
                    else
                        SDCardSizeLbl.Text = "Failed to read GARRALIA340 sd-card size";
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    // This runs in finally, so the comparison applies even after an exception; if
                    // it happens before 645, local stays 0 and Repair stays off.
                    RepairBtn.Enabled = (_local_size > _data_size);
                    Cursor = Cursors.Default;
                }
            }
            else
            {
                // With no device, Repair is off and the labels lose their values.
                RepairBtn.Enabled = false;

                DataSizeLbl.Text = @"GARRALIA340 data size:";
                DiskSizeLbl.Text = @"Local free disk size:";
                SDCardSizeLbl.Text = @"GARRALIA340 sd-card Size:";

                MessageBox.Show("Connect your GARRALIA340 to the PC", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
