namespace DrareLio
{
    partial class frmGARRALIADeviceExport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGARRALIADeviceExport));
            this.DeviceLbl = new System.Windows.Forms.Label();
            this.btn_Upload = new System.Windows.Forms.Button();
            this.RefreshBtn = new System.Windows.Forms.Button();
            this.StatusLbl = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // DeviceLbl
            // 
            this.DeviceLbl.AutoSize = true;
            this.DeviceLbl.Location = new System.Drawing.Point(9, 24);
            this.DeviceLbl.Name = "DeviceLbl";
            this.DeviceLbl.Size = new System.Drawing.Size(103, 13);
            this.DeviceLbl.TabIndex = 20;
            this.DeviceLbl.Text = "No Device detected";
            // 
            // btn_Upload
            // 
            this.btn_Upload.Location = new System.Drawing.Point(215, 113);
            this.btn_Upload.Name = "btn_Upload";
            this.btn_Upload.Size = new System.Drawing.Size(75, 23);
            this.btn_Upload.TabIndex = 22;
            this.btn_Upload.Text = "Export";
            this.btn_Upload.UseVisualStyleBackColor = true;
            this.btn_Upload.Click += new System.EventHandler(this.btn_Upload_Click);
            // 
            // RefreshBtn
            // 
            this.RefreshBtn.BackColor = System.Drawing.SystemColors.Control;
            this.RefreshBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.RefreshBtn.FlatAppearance.BorderSize = 0;
            this.RefreshBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RefreshBtn.Image = global::DrareLio.Properties.Resources.restore_f2;
            this.RefreshBtn.Location = new System.Drawing.Point(159, 12);
            this.RefreshBtn.Name = "RefreshBtn";
            this.RefreshBtn.Size = new System.Drawing.Size(48, 37);
            this.RefreshBtn.TabIndex = 21;
            this.RefreshBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.RefreshBtn.UseVisualStyleBackColor = false;
            this.RefreshBtn.Click += new System.EventHandler(this.RefreshBtn_Click);
            // 
            // StatusLbl
            // 
            this.StatusLbl.AutoSize = true;
            this.StatusLbl.Location = new System.Drawing.Point(13, 65);
            this.StatusLbl.Name = "StatusLbl";
            this.StatusLbl.Size = new System.Drawing.Size(35, 13);
            this.StatusLbl.TabIndex = 23;
            this.StatusLbl.Text = "label1";
            // 
            // frmGARRALIADeviceExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 157);
            this.Controls.Add(this.StatusLbl);
            this.Controls.Add(this.btn_Upload);
            this.Controls.Add(this.RefreshBtn);
            this.Controls.Add(this.DeviceLbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGARRALIADeviceExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export To Device";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGARRALIADeviceExport_FormClosing);
            this.Shown += new System.EventHandler(this.frmGARRALIADeviceExport_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button RefreshBtn;
        private System.Windows.Forms.Label DeviceLbl;
        private System.Windows.Forms.Button btn_Upload;
        private System.Windows.Forms.Label StatusLbl;
    }
}
