namespace DrareLio
{
    partial class frmGARRALIADeviceImport
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGARRALIADeviceImport));
            this.DiskSizeLbl = new System.Windows.Forms.Label();
            this.LogListBox = new System.Windows.Forms.ListBox();
            this.DeviceLbl = new System.Windows.Forms.Label();
            this.btn_Download = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ZipFilePathTxt = new System.Windows.Forms.TextBox();
            this.btn_Browse = new System.Windows.Forms.Button();
            this.RefreshBtn = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ZipFileLbl = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // DiskSizeLbl
            // 
            this.DiskSizeLbl.AutoSize = true;
            this.DiskSizeLbl.Location = new System.Drawing.Point(18, 49);
            this.DiskSizeLbl.Name = "DiskSizeLbl";
            this.DiskSizeLbl.Size = new System.Drawing.Size(60, 13);
            this.DiskSizeLbl.TabIndex = 16;
            this.DiskSizeLbl.Text = "Disk Size : ";
            // 
            // LogListBox
            // 
            this.LogListBox.BackColor = System.Drawing.SystemColors.Control;
            this.LogListBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LogListBox.FormattingEnabled = true;
            this.LogListBox.HorizontalScrollbar = true;
            this.LogListBox.ItemHeight = 14;
            this.LogListBox.Location = new System.Drawing.Point(4, 136);
            this.LogListBox.Name = "LogListBox";
            this.LogListBox.Size = new System.Drawing.Size(462, 186);
            this.LogListBox.TabIndex = 17;
            this.LogListBox.TabStop = false;
            // 
            // DeviceLbl
            // 
            this.DeviceLbl.AutoSize = true;
            this.DeviceLbl.Location = new System.Drawing.Point(18, 21);
            this.DeviceLbl.Name = "DeviceLbl";
            this.DeviceLbl.Size = new System.Drawing.Size(103, 13);
            this.DeviceLbl.TabIndex = 18;
            this.DeviceLbl.Text = "No Device detected";
            // 
            // btn_Download
            // 
            this.btn_Download.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Download.Location = new System.Drawing.Point(367, 341);
            this.btn_Download.Name = "btn_Download";
            this.btn_Download.Size = new System.Drawing.Size(75, 23);
            this.btn_Download.TabIndex = 20;
            this.btn_Download.Text = "Download";
            this.btn_Download.UseVisualStyleBackColor = true;
            this.btn_Download.Click += new System.EventHandler(this.btn_Download_Click);
            // 
            // ZipFilePathTxt
            // 
            this.ZipFilePathTxt.Location = new System.Drawing.Point(18, 95);
            this.ZipFilePathTxt.Name = "ZipFilePathTxt";
            this.ZipFilePathTxt.Size = new System.Drawing.Size(399, 20);
            this.ZipFilePathTxt.TabIndex = 21;
            this.ZipFilePathTxt.WordWrap = false;
            // 
            // btn_Browse
            // 
            this.btn_Browse.Image = global::DrareLio.Properties.Resources.Open;
            this.btn_Browse.Location = new System.Drawing.Point(422, 90);
            this.btn_Browse.Name = "btn_Browse";
            this.btn_Browse.Size = new System.Drawing.Size(34, 29);
            this.btn_Browse.TabIndex = 22;
            this.btn_Browse.UseVisualStyleBackColor = true;
            this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
            // 
            // RefreshBtn
            // 
            this.RefreshBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RefreshBtn.BackColor = System.Drawing.SystemColors.Control;
            this.RefreshBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.RefreshBtn.FlatAppearance.BorderSize = 0;
            this.RefreshBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RefreshBtn.Image = global::DrareLio.Properties.Resources.restore_f2;
            this.RefreshBtn.Location = new System.Drawing.Point(168, 9);
            this.RefreshBtn.Name = "RefreshBtn";
            this.RefreshBtn.Size = new System.Drawing.Size(48, 37);
            this.RefreshBtn.TabIndex = 19;
            this.RefreshBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.RefreshBtn.UseVisualStyleBackColor = false;
            this.RefreshBtn.Click += new System.EventHandler(this.RefreshBtn_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // ZipFileLbl
            // 
            this.ZipFileLbl.AutoSize = true;
            this.ZipFileLbl.Location = new System.Drawing.Point(18, 76);
            this.ZipFileLbl.Name = "ZipFileLbl";
            this.ZipFileLbl.Size = new System.Drawing.Size(94, 13);
            this.ZipFileLbl.TabIndex = 23;
            this.ZipFileLbl.Text = "Destination Zip file";
            // 
            // frmGARRALIADeviceImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(469, 394);
            this.Controls.Add(this.ZipFileLbl);
            this.Controls.Add(this.btn_Browse);
            this.Controls.Add(this.ZipFilePathTxt);
            this.Controls.Add(this.btn_Download);
            this.Controls.Add(this.RefreshBtn);
            this.Controls.Add(this.DeviceLbl);
            this.Controls.Add(this.LogListBox);
            this.Controls.Add(this.DiskSizeLbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGARRALIADeviceImport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Download data to a ZIP file";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGARRALIADeviceImport_FormClosing);
            this.Shown += new System.EventHandler(this.frmGARRALIADeviceImport_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label DiskSizeLbl;
        private System.Windows.Forms.ListBox LogListBox;
        private System.Windows.Forms.Label DeviceLbl;
        private System.Windows.Forms.Button RefreshBtn;
        private System.Windows.Forms.Button btn_Download;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox ZipFilePathTxt;
        private System.Windows.Forms.Button btn_Browse;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label ZipFileLbl;
    }
}
