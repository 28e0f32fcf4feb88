/*
 * A WinForms control that shows a license's state in a label and a read-only text box, and raises
 * OKClick when its button is pressed. SetLicense fills it. A valid trial shows the days left. A
 * valid non-trial shows panel1 while the service is queried for details. Any other status shows a
 * localized message in red.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LicenseCore
{
	internal class LicenseInfo : UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button button4;

		internal event EventHandler<EventArgs> OKClick;

		protected override void Dispose(Boolean disposing)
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
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseInfo));
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.button4 = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// textBox1
			// 
			resources.ApplyResources(this.textBox1, "textBox1");
			this.textBox1.BackColor = System.Drawing.SystemColors.Window;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.label3);
			this.panel1.Name = "panel1";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// button4
			// 
			resources.ApplyResources(this.button4, "button4");
			this.button4.Name = "button4";
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// LicenseInfo
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.button4);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.textBox1);
			this.Name = "LicenseInfo";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		internal LicenseInfo()
			: base()
		{
			InitializeComponent();
		}




		/// <summary>
		/// label1 is first set to the valid message and is replaced only in the invalid branch.
		/// </summary>
		internal void SetLicense(License license)
		{
			this.label1.Text = Properties.Resources.LicenseCore_LicenseInfo_YourLicenseIsValid;

			if (license != null && license.Status == LicenseStatus.valid)
			{
				string infoLocal = string.Empty;
				if (license.IsLicenceTrial())
				{
					// DaysLeft.Value needs a trial validation that got an answer from the service;
					// while it is null this throws InvalidOperationException.
					infoLocal += license.DaysLeft.Value + " " + Properties.Resources.LicenseCore_LicenseInfo_XdaysToExpire;
				}
				else
				{
					panel1.Visible = true;					
					// Pumps pending messages so the panel paints before the blocking service call.
					Application.DoEvents();
					try
					{
						infoLocal += license.GetLicenseServiceInfo().Replace("\n", Environment.NewLine);
					}
					catch
					{
						infoLocal += Properties.Resources.LicenseCore_LicenseInfo_ServiceNotAvailable;
					}
					finally
					{
						panel1.Visible = false;
					}
				}
				this.label1.ForeColor = System.Drawing.Color.Black;
				panel1.Visible = false;
				this.textBox1.Text = license.GetLicenseInfo().Replace("\n", Environment.NewLine) + Environment.NewLine;
				this.textBox1.Text += infoLocal;

				// Pumps messages again so the filled text shows before the caller goes on.
				Application.DoEvents();

			}
			else
			{
				this.label1.Text = Properties.Resources.LicenseCore_LicenseInfo_YourLicenseIsInValid;
				this.label1.ForeColor = Color.Red;
				this.textBox1.Text = license.GetErrorMessageFromLicenseStatus(license.Status);
			}
		}


		private void button4_Click(object sender, EventArgs e)
		{
			if (OKClick != null)
				OKClick(this, new EventArgs());
		}
	}
}
