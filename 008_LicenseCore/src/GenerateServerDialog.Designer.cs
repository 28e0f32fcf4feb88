namespace LicenseCore
{
    partial class GenerateServerDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenerateServerDialog));
            this.serverFingerPrint1 = new LicenseCore.ServerFingerPrint();
            this.generateLicense1 = new LicenseCore.GenerateLicense();
            this.licenseInfo1 = new LicenseCore.LicenseInfo();
            this.SuspendLayout();
            // 
            // serverFingerPrint1
            // 
            this.serverFingerPrint1.Location = new System.Drawing.Point(0, 0);
            this.serverFingerPrint1.Name = "serverFingerPrint1";
            this.serverFingerPrint1.Size = new System.Drawing.Size(367, 357);
            this.serverFingerPrint1.TabIndex = 0;
            // 
            // generateLicense1
            // 
            this.generateLicense1.Location = new System.Drawing.Point(0, 0);
            this.generateLicense1.Name = "generateLicense1";
            this.generateLicense1.Size = new System.Drawing.Size(367, 357);
            this.generateLicense1.TabIndex = 1;
            // 
            // licenseInfo1
            // 
            this.licenseInfo1.Location = new System.Drawing.Point(0, 0);
            this.licenseInfo1.Name = "licenseInfo1";
            this.licenseInfo1.Size = new System.Drawing.Size(367, 357);
            this.licenseInfo1.TabIndex = 2;
            // 
            // GenerateServerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(366, 356);
            this.Controls.Add(this.serverFingerPrint1);
            this.Controls.Add(this.generateLicense1);
            this.Controls.Add(this.licenseInfo1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GenerateServerDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Generate license for Server";
            this.ResumeLayout(false);

        }

        #endregion

        private ServerFingerPrint serverFingerPrint1;
        private GenerateLicense generateLicense1;
        private LicenseInfo licenseInfo1;
    }
}
