/*
 * Builds the evaluation panel in code: a text label over a column of buttons. Each click is raised
 * as one of the control's events, with this control as sender. SetLicense is called after
 * construction to fill the label and to enable or disable the continue and purchase buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LicenseCore
{
	/// <summary>
	/// First panel of the evaluation dialog: shows the licence state and raises one event per
	/// button.
	/// </summary>
	internal class EvaluationControl : UserControl
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button continueButton;
		/// <summary>
		/// These are kept as fields because SetLicense toggles their Enabled state; the other
		/// buttons are not kept.
		/// </summary>
		private System.Windows.Forms.Button purchaseButton;

		internal event EventHandler<EventArgs> ExitClick;
		internal event EventHandler<EventArgs> ContiueEvaluationClick;
		internal event EventHandler<EventArgs> EnterLicenseClick;
		internal event EventHandler<EventArgs> LicenseInfoClick;
		internal event EventHandler<EventArgs> PurchaseClick;

		internal EvaluationControl()
			: base()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Size = new System.Drawing.Size(343, 150);
			this.Controls.Add(this.label1);
			// Buttons sit 30 pixels apart from 170 to 260, with Exit set apart at 320; a click
			// with no handler attached does nothing.
			this.continueButton = AddButton("Continue evaluation", 170, (s, e) => { if (ContiueEvaluationClick != null) ContiueEvaluationClick(this, new EventArgs()); });
			AddButton("Enter licence code", 200, (s, e) => { if (EnterLicenseClick != null) EnterLicenseClick(this, new EventArgs()); });
			AddButton("Licence info", 230, (s, e) => { if (LicenseInfoClick != null) LicenseInfoClick(this, new EventArgs()); });
			this.purchaseButton = AddButton("Purchase", 260, (s, e) => { if (PurchaseClick != null) PurchaseClick(this, new EventArgs()); });
			AddButton("Exit", 320, (s, e) => { if (ExitClick != null) ExitClick(this, new EventArgs()); });
		}

		/// <summary>
		/// Adds a full-width button to the control and returns it, so the caller can keep a
		/// reference.
		/// </summary>
		private Button AddButton(string text, int top, EventHandler click)
		{
			Button button = new System.Windows.Forms.Button();
			button.Text = text;
			button.Location = new System.Drawing.Point(12, top);
			button.Size = new System.Drawing.Size(343, 25);
			button.Click += click;
			this.Controls.Add(button);
			return button;
		}

		/// <summary>
		/// Continue is offered only for a trial that is still valid; purchase only when a purchase
		/// URL is set.
		/// </summary>
		internal void SetLicense(License license, string productName)
		{
			// A valid trial enables continue; a valid full licence, or any other status, disables
			// it.
			this.continueButton.Enabled = license.Status == LicenseStatus.valid && license.IsLicenceTrial();
			this.purchaseButton.Enabled = !string.IsNullOrEmpty(LicenseManager.PurchaseUrl);
			this.label1.Text = productName + Environment.NewLine + Environment.NewLine + license.GetErrorMessageFromLicenseStatus(license.Status);
			// For a trial with DaysLeft 5, the label ends with a line of 5 followed by the expiry
			// text.
			if (license.IsLicenceTrial() && license.DaysLeft.HasValue)
				this.label1.Text += Environment.NewLine + license.DaysLeft.Value + " " + Properties.Resources.LicenseCore_LicenseInfo_XdaysToExpire;
		}
	}
}
