namespace uptodatedl
{
    partial class FormSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBoxFolder = new System.Windows.Forms.GroupBox();
            this.labelDlFolder = new System.Windows.Forms.Label();
            this.buttonDlFolder = new System.Windows.Forms.Button();
            this.groupBoxDownload = new System.Windows.Forms.GroupBox();
            this.labelParallel = new System.Windows.Forms.Label();
            this.numericUpDownParallel = new System.Windows.Forms.NumericUpDown();
            this.checkBoxPlaySound = new System.Windows.Forms.CheckBox();
            this.checkBoxChecksum = new System.Windows.Forms.CheckBox();
            this.groupBoxView = new System.Windows.Forms.GroupBox();
            this.checkBoxClassicFont = new System.Windows.Forms.CheckBox();
            this.checkBoxHeaderTrim = new System.Windows.Forms.CheckBox();
            this.groupBoxData = new System.Windows.Forms.GroupBox();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonImport = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxFolder.SuspendLayout();
            this.groupBoxDownload.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownParallel)).BeginInit();
            this.groupBoxView.SuspendLayout();
            this.groupBoxData.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxFolder
            // 
            this.groupBoxFolder.Controls.Add(this.labelDlFolder);
            this.groupBoxFolder.Controls.Add(this.buttonDlFolder);
            this.groupBoxFolder.Location = new System.Drawing.Point(12, 12);
            this.groupBoxFolder.Name = "groupBoxFolder";
            this.groupBoxFolder.Size = new System.Drawing.Size(460, 90);
            this.groupBoxFolder.TabIndex = 0;
            this.groupBoxFolder.TabStop = false;
            this.groupBoxFolder.Text = "Download Folder";
            // 
            // labelDlFolder
            // 
            this.labelDlFolder.AutoEllipsis = true;
            this.labelDlFolder.Location = new System.Drawing.Point(10, 22);
            this.labelDlFolder.Name = "labelDlFolder";
            this.labelDlFolder.Size = new System.Drawing.Size(440, 22);
            this.labelDlFolder.Text = "Download Folder: ";
            // 
            // buttonDlFolder
            // 
            this.buttonDlFolder.Location = new System.Drawing.Point(10, 50);
            this.buttonDlFolder.Name = "buttonDlFolder";
            this.buttonDlFolder.Size = new System.Drawing.Size(120, 28);
            this.buttonDlFolder.TabIndex = 0;
            this.buttonDlFolder.Text = "Change Folder";
            this.buttonDlFolder.Click += new System.EventHandler(this.buttonDlFolder_Click);
            // 
            // groupBoxDownload
            // 
            this.groupBoxDownload.Controls.Add(this.labelParallel);
            this.groupBoxDownload.Controls.Add(this.numericUpDownParallel);
            this.groupBoxDownload.Controls.Add(this.checkBoxPlaySound);
            this.groupBoxDownload.Controls.Add(this.checkBoxChecksum);
            this.groupBoxDownload.Location = new System.Drawing.Point(12, 108);
            this.groupBoxDownload.Name = "groupBoxDownload";
            this.groupBoxDownload.Size = new System.Drawing.Size(460, 110);
            this.groupBoxDownload.TabIndex = 1;
            this.groupBoxDownload.TabStop = false;
            this.groupBoxDownload.Text = "Download";
            // 
            // labelParallel
            // 
            this.labelParallel.AutoSize = true;
            this.labelParallel.Location = new System.Drawing.Point(10, 24);
            this.labelParallel.Name = "labelParallel";
            this.labelParallel.Text = "Parallel downloads:";
            // 
            // numericUpDownParallel
            // 
            this.numericUpDownParallel.Location = new System.Drawing.Point(200, 22);
            this.numericUpDownParallel.Name = "numericUpDownParallel";
            this.numericUpDownParallel.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownParallel.TabIndex = 0;
            // 
            // checkBoxPlaySound
            // 
            this.checkBoxPlaySound.AutoSize = true;
            this.checkBoxPlaySound.Location = new System.Drawing.Point(10, 52);
            this.checkBoxPlaySound.Name = "checkBoxPlaySound";
            this.checkBoxPlaySound.TabIndex = 1;
            this.checkBoxPlaySound.Text = "Play sound at the end of a download";
            // 
            // checkBoxChecksum
            // 
            this.checkBoxChecksum.AutoSize = true;
            this.checkBoxChecksum.Location = new System.Drawing.Point(10, 78);
            this.checkBoxChecksum.Name = "checkBoxChecksum";
            this.checkBoxChecksum.TabIndex = 2;
            this.checkBoxChecksum.Text = "Write checksum file (ckecksum.md5)";
            // 
            // groupBoxView
            // 
            this.groupBoxView.Controls.Add(this.checkBoxClassicFont);
            this.groupBoxView.Controls.Add(this.checkBoxHeaderTrim);
            this.groupBoxView.Location = new System.Drawing.Point(12, 224);
            this.groupBoxView.Name = "groupBoxView";
            this.groupBoxView.Size = new System.Drawing.Size(460, 84);
            this.groupBoxView.TabIndex = 2;
            this.groupBoxView.TabStop = false;
            this.groupBoxView.Text = "View";
            // 
            // checkBoxClassicFont
            // 
            this.checkBoxClassicFont.AutoSize = true;
            this.checkBoxClassicFont.Location = new System.Drawing.Point(10, 24);
            this.checkBoxClassicFont.Name = "checkBoxClassicFont";
            this.checkBoxClassicFont.TabIndex = 0;
            this.checkBoxClassicFont.Text = "Classic font style";
            // 
            // checkBoxHeaderTrim
            // 
            this.checkBoxHeaderTrim.AutoSize = true;
            this.checkBoxHeaderTrim.Location = new System.Drawing.Point(10, 50);
            this.checkBoxHeaderTrim.Name = "checkBoxHeaderTrim";
            this.checkBoxHeaderTrim.TabIndex = 1;
            this.checkBoxHeaderTrim.Text = "Disable header trim (dark theme)";
            // 
            // groupBoxData
            // 
            this.groupBoxData.Controls.Add(this.buttonExport);
            this.groupBoxData.Controls.Add(this.buttonImport);
            this.groupBoxData.Location = new System.Drawing.Point(12, 314);
            this.groupBoxData.Name = "groupBoxData";
            this.groupBoxData.Size = new System.Drawing.Size(460, 62);
            this.groupBoxData.TabIndex = 3;
            this.groupBoxData.TabStop = false;
            this.groupBoxData.Text = "Data";
            // 
            // buttonExport
            // 
            this.buttonExport.Location = new System.Drawing.Point(10, 22);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(120, 28);
            this.buttonExport.TabIndex = 0;
            this.buttonExport.Text = "Export Data";
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonImport
            // 
            this.buttonImport.Location = new System.Drawing.Point(140, 22);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(120, 28);
            this.buttonImport.TabIndex = 1;
            this.buttonImport.Text = "Import Data";
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(316, 388);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 28);
            this.buttonOk.TabIndex = 4;
            this.buttonOk.Text = "OK";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(397, 388);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 28);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            // 
            // FormSettings
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(484, 428);
            this.Controls.Add(this.groupBoxFolder);
            this.Controls.Add(this.groupBoxDownload);
            this.Controls.Add(this.groupBoxView);
            this.Controls.Add(this.groupBoxData);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.FormSettings_Load);
            this.groupBoxFolder.ResumeLayout(false);
            this.groupBoxDownload.ResumeLayout(false);
            this.groupBoxDownload.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownParallel)).EndInit();
            this.groupBoxView.ResumeLayout(false);
            this.groupBoxView.PerformLayout();
            this.groupBoxData.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBoxFolder;
        private System.Windows.Forms.Label labelDlFolder;
        private System.Windows.Forms.Button buttonDlFolder;
        private System.Windows.Forms.GroupBox groupBoxDownload;
        private System.Windows.Forms.Label labelParallel;
        private System.Windows.Forms.NumericUpDown numericUpDownParallel;
        private System.Windows.Forms.CheckBox checkBoxPlaySound;
        private System.Windows.Forms.CheckBox checkBoxChecksum;
        private System.Windows.Forms.GroupBox groupBoxView;
        private System.Windows.Forms.CheckBox checkBoxClassicFont;
        private System.Windows.Forms.CheckBox checkBoxHeaderTrim;
        private System.Windows.Forms.GroupBox groupBoxData;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Button buttonImport;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
    }
}
