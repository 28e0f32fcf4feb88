/*
 * Builds a fixed-layout panel in code: a label, a multiline text box and a full-width Next button
 * stacked top to bottom. Clicking Next raises NextButtonClick with whatever the text box holds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LicenseCore
{
	/// <summary>
	/// Panel for pasting a server's fingerprint code (FingerPrint.GetFingerPrintCode run on that
	/// server). NextButtonClick carries the text as pasted.
	/// </summary>
	internal class ServerFingerPrint : UserControl
	{
		private System.Windows.Forms.TextBox textBox1;

		internal event EventHandler<FingerPrintCodeArgs> NextButtonClick;

		internal ServerFingerPrint()
			: base()
		{
			Label label1 = new System.Windows.Forms.Label();
			label1.Text = "Paste the fingerprint code of the server:";
			label1.Location = new System.Drawing.Point(12, 12);
			label1.Size = new System.Drawing.Size(343, 40);
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textBox1.Multiline = true;
			this.textBox1.Location = new System.Drawing.Point(12, 60);
			this.textBox1.Size = new System.Drawing.Size(343, 240);
			Button next = new System.Windows.Forms.Button();
			next.Text = "Next";
			next.Location = new System.Drawing.Point(12, 320);
			next.Size = new System.Drawing.Size(343, 25);
			// A click does nothing when no handler is attached. The text goes out unchanged, so
			// empty or whitespace-only input still reaches the handler.
			next.Click += (s, e) => { if (NextButtonClick != null) NextButtonClick(this, new FingerPrintCodeArgs(textBox1.Text)); };
			this.Controls.AddRange(new Control[] { label1, this.textBox1, next });
		}
	}
}
