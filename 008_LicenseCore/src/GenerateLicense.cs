/*
 * Builds the licence-code panel in code: a prompt, a multi-line code box and two buttons whose
 * clicks become the control's two events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LicenseCore
{
	/// <summary>
	/// Panel for entering a licence code. GenerateLicenceClick carries the code as typed.
	/// </summary>
	internal class GenerateLicense : UserControl
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox1;

		internal event EventHandler<EventArgs> BackButtonClick;
		internal event EventHandler<LicenceCodeArgs> GenerateLicenceClick;

		internal GenerateLicense()
			: base()
		{
			this.label1 = new System.Windows.Forms.Label();
			// This prompt shows until SetLicense puts the product name into it.
			this.label1.Text = "Enter the licence code:";
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Size = new System.Drawing.Size(343, 40);
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textBox1.Multiline = true;
			this.textBox1.Location = new System.Drawing.Point(12, 60);
			this.textBox1.Size = new System.Drawing.Size(343, 200);
			Button activate = new System.Windows.Forms.Button();
			activate.Text = "Activate";
			activate.Location = new System.Drawing.Point(12, 280);
			activate.Size = new System.Drawing.Size(343, 25);
			// The handler receives the box's text untrimmed, line breaks included; nothing happens
			// when no handler is attached.
			activate.Click += (s, e) => { if (GenerateLicenceClick != null) GenerateLicenceClick(this, new LicenceCodeArgs(textBox1.Text)); };
			Button back = new System.Windows.Forms.Button();
			back.Text = "Back";
			back.Location = new System.Drawing.Point(12, 320);
			back.Size = new System.Drawing.Size(343, 25);
			back.Click += (s, e) => { if (BackButtonClick != null) BackButtonClick(this, new EventArgs()); };
			// The controls are created above and only added here, all in one call.
			this.Controls.AddRange(new Control[] { this.label1, this.textBox1, activate, back });
		}

		internal void SetLicense(License license)
		{
			// Replaces the generic prompt with one naming the product, for example "Enter the
			// licence code for X:".
			this.label1.Text = "Enter the licence code for " + license.ProductName + ":";
		}
	}
}
