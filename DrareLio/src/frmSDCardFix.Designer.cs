namespace DrareLio
{
    partial class frmSDCardFix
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSDCardFix));
            this.DiskSizeLbl = new System.Windows.Forms.Label();
            this.RepairBtn = new System.Windows.Forms.Button();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.LogListBox = new System.Windows.Forms.ListBox();
            this.DataSizeLbl = new System.Windows.Forms.Label();
            this.SDCardSizeLbl = new System.Windows.Forms.Label();
            this.RefreshBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // DiskSizeLbl
            // 
            this.DiskSizeLbl.AutoSize = true;
            this.DiskSizeLbl.Location = new System.Drawing.Point(22, 70);
            this.DiskSizeLbl.Name = "DiskSizeLbl";
            this.DiskSizeLbl.Size = new System.Drawing.Size(60, 13);
            this.DiskSizeLbl.TabIndex = 15;
            this.DiskSizeLbl.Text = "Disk Size : ";
            // 
            // RepairBtn
            // 
            this.RepairBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RepairBtn.Location = new System.Drawing.Point(127, 308);
            this.RepairBtn.Name = "RepairBtn";
            this.RepairBtn.Size = new System.Drawing.Size(75, 23);
            this.RepairBtn.TabIndex = 11;
            this.RepairBtn.Text = "Repair";
            this.RepairBtn.UseVisualStyleBackColor = true;
            this.RepairBtn.Click += new System.EventHandler(this.RepairBtn_Click);
            // 
            // CloseBtn
            // 
            this.CloseBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseBtn.Location = new System.Drawing.Point(236, 308);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(75, 23);
            this.CloseBtn.TabIndex = 9;
            this.CloseBtn.Text = "Close";
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // LogListBox
            // 
            this.LogListBox.BackColor = System.Drawing.SystemColors.Control;
            this.LogListBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LogListBox.FormattingEnabled = true;
            this.LogListBox.ItemHeight = 14;
            this.LogListBox.Location = new System.Drawing.Point(5, 106);
            this.LogListBox.Name = "LogListBox";
            this.LogListBox.Size = new System.Drawing.Size(378, 186);
            this.LogListBox.TabIndex = 14;
            this.LogListBox.TabStop = false;
            // 
            // DataSizeLbl
            // 
            this.DataSizeLbl.AutoSize = true;
            this.DataSizeLbl.Location = new System.Drawing.Point(22, 42);
            this.DataSizeLbl.Name = "DataSizeLbl";
            this.DataSizeLbl.Size = new System.Drawing.Size(62, 13);
            this.DataSizeLbl.TabIndex = 12;
            this.DataSizeLbl.Text = "Data Size : ";
            // 
            // SDCardSizeLbl
            // 
            this.SDCardSizeLbl.AutoSize = true;
            this.SDCardSizeLbl.Location = new System.Drawing.Point(22, 14);
            this.SDCardSizeLbl.Name = "SDCardSizeLbl";
            this.SDCardSizeLbl.Size = new System.Drawing.Size(58, 13);
            this.SDCardSizeLbl.TabIndex = 10;
            this.SDCardSizeLbl.Text = "Card Size :";
            // 
            // RefreshBtn
            // 
            this.RefreshBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RefreshBtn.BackColor = System.Drawing.SystemColors.Control;
            this.RefreshBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.RefreshBtn.FlatAppearance.BorderSize = 0;
            this.RefreshBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RefreshBtn.Image = global::DrareLio.Properties.Resources.restore_f2;
            this.RefreshBtn.Location = new System.Drawing.Point(253, 14);
            this.RefreshBtn.Name = "RefreshBtn";
            this.RefreshBtn.Size = new System.Drawing.Size(75, 41);
            this.RefreshBtn.TabIndex = 13;
            this.RefreshBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.RefreshBtn.UseVisualStyleBackColor = false;
            this.RefreshBtn.Click += new System.EventHandler(this.RefreshBtn_Click);
            // 
            // frmSDCardFix
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(393, 346);
            this.Controls.Add(this.DiskSizeLbl);
            this.Controls.Add(this.RefreshBtn);
            this.Controls.Add(this.RepairBtn);
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.LogListBox);
            this.Controls.Add(this.DataSizeLbl);
            this.Controls.Add(this.SDCardSizeLbl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSDCardFix";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GARRALIA340 SDCard Fix";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSDCardFix_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSDCardFix_FormClosed);
            this.Shown += new System.EventHandler(this.frmSDCardFix_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label DiskSizeLbl;
        private System.Windows.Forms.Button RefreshBtn;
        private System.Windows.Forms.Button RepairBtn;
        private System.Windows.Forms.Button CloseBtn;
        private System.Windows.Forms.ListBox LogListBox;
        private System.Windows.Forms.Label DataSizeLbl;
        private System.Windows.Forms.Label SDCardSizeLbl;
    }
}
