/*
 * Runs the licence dialog as a stack of full-size pages placed at the same spot, where bringing
 * one page to the front is how the dialog moves between them. ShowLicenceDialog returns OK at once
 * for a valid non-trial licence; otherwise it wires the page events, hands the licence to the
 * evaluation page and shows the form modally until a handler sets DialogResult. From the
 * evaluation page, entering a licence leads to the activation-type page when SetParentLicense was
 * called beforehand, or straight to the code entry page. A successful activation ends on the
 * licence info page, whose OK closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.Diagnostics;

namespace LicenseCore
{
	/// <summary>
	/// Form shown in the licensing user interface. Supports evaluation and registration.
	/// </summary>
    partial class EvaluateDialog : Form
	{
        /// <summary>
        /// Read from LicenseManager on every use, so the purchase handler sees whatever value is
        /// set there at click time; that handler substitutes ~PRODUCT~ and ~LANG~ in it.
        /// </summary>
        private string purchaseUrl
        {
            get { return LicenseManager.PurchaseUrl; }
        }
        #region members
        /// <summary>
        /// Set by SetLicence; the code entry, purchase and info handlers all act on this licence.
        /// </summary>
        private License license; //current (main product) license
        //module members
        private License parentLicense;
        private string parentProjectName;
        private string projectName;
        #endregion
        #region constructor
        internal EvaluateDialog()
		{
			InitializeComponent();
		}
        #endregion

        #region event handlers
        /// <summary>
        /// Setting DialogResult on a modal form closes it and makes ShowDialog return that value.
        /// </summary>
        private void licenseInfo1_OKClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Tries the entered code on the current licence; on valid it switches to the info page and
        /// fills it, otherwise it shows the message mapped from the returned status and leaves the
        /// code page up for another attempt.
        /// </summary>
        private void generateLicense1_GenerateLicenceClick(object sender, LicenceCodeArgs e)
        {
            ActivationStatus act = license.ReActivateLicenseNewCode(e.LicenceCode);
            if (act == ActivationStatus.valid)
            {
                licenseInfo1.BringToFront();
                // Processes pending messages so the page just brought to the front is painted
                // before SetLicense fills it.
                Application.DoEvents();
                licenseInfo1.SetLicense(license);
            }
            else
            {
                MessageBox.Show(this, license.GetErrorMessageFromActivationStatus(act), Properties.Resources.LicenseCore_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Back from the activation-type page returns to the evaluation page.
        /// </summary>
        private void selectActivateType1_BackClick(object sender, EventArgs e)
        {
            evaluationControl1.BringToFront();
            Application.DoEvents();
        }

        private void generateLicense1_BackButtonClick(object sender, EventArgs e)
        {
            evaluationControl1.BringToFront();
            Application.DoEvents();
        }

        /// <summary>
        /// The module takes its own code, so the code page is bound to the module licence, not the
        /// parent.
        /// </summary>
        private void selectActivateType1_EnterSeparateClick(object sender, EventArgs e)
        {
            generateLicense1.SetLicense(license);
            generateLicense1.BringToFront();
            Application.DoEvents();
        }

        private void evaluationControl1_EnterLicenceClick(object sender, EventArgs e)
        {
            if (parentLicense != null)
            {
                // Parent licence and name go first, the module licence and name second, matching
                // SelectActivateType.SetLicense.
                selectActivateType1.SetLicense(parentLicense, parentLicense.ProductName, license, license.ProductName);
                selectActivateType1.BringToFront();
                Application.DoEvents();
            }
            else
            {
                generateLicense1.SetLicense(license);
                generateLicense1.BringToFront();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Continuing the evaluation yields OK, the same result a successful activation gives the
        /// caller.
        /// </summary>
        private void evaluationControl1_ContiueEvaluationClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Abort lets the caller tell an explicit exit apart from OK.
        /// </summary>
        private void evaluationControl1_ExitClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Abort;
        }
        #endregion
        #region module methods
        /// <summary>
        /// Must be called before ShowLicenceDialog for the module path to be offered.
        /// </summary>
        public void SetParentLicense(License license, string parentName)
        {
            this.parentLicense = license;
            this.parentProjectName = parentName;
        }
        #endregion


        public DialogResult ShowLicenceDialog(License license)
        {
            this.Text = license.ProductName;
            this.projectName = license.ProductName;
            // The dialog is needed only when the licence is not valid or is a trial.
            if (license.Status != LicenseStatus.valid || license.IsLicenceTrial())
            {
                // Page events are wired here on each call rather than in the constructor; the
                // finally block runs after ShowDialog returns or throws.
                try
                {
                    //attach events
                    evaluationControl1.ExitClick += new EventHandler<EventArgs>(evaluationControl1_ExitClick);
                    evaluationControl1.ContiueEvaluationClick += new EventHandler<EventArgs>(evaluationControl1_ContiueEvaluationClick);
                    evaluationControl1.EnterLicenseClick += new EventHandler<EventArgs>(evaluationControl1_EnterLicenceClick);
                    evaluationControl1.LicenseInfoClick += new EventHandler<EventArgs>(evaluationControl1_LicenseInfoClick);
                    evaluationControl1.PurchaseClick += new EventHandler<EventArgs>(evaluationControl1_PurchaseClick);

                    selectActivateType1.BackClick += new EventHandler<EventArgs>(selectActivateType1_BackClick);
                    selectActivateType1.EnterSeparateClick += new EventHandler<EventArgs>(selectActivateType1_EnterSeparateClick);
                    selectActivateType1.ReactivateClick += new EventHandler<EventArgs>(selectActivateType1_ReactivateClick);

                    generateLicense1.BackButtonClick += new EventHandler<EventArgs>(generateLicense1_BackButtonClick);
                    generateLicense1.GenerateLicenceClick += new EventHandler<LicenceCodeArgs>(generateLicense1_GenerateLicenceClick);

                    licenseInfo1.OKClick += new EventHandler<EventArgs>(licenseInfo1_OKClick);

                    //set the default license
                    this.SetLicence(license, license.ProductName);

                    //show the dialog
                    return this.ShowDialog();

                }
                finally
                {
                    //detach events
                    evaluationControl1.ExitClick -= new EventHandler<EventArgs>(evaluationControl1_ExitClick);
                    evaluationControl1.ContiueEvaluationClick -= new EventHandler<EventArgs>(evaluationControl1_ContiueEvaluationClick);
                    evaluationControl1.EnterLicenseClick -= new EventHandler<EventArgs>(evaluationControl1_EnterLicenceClick);
                    evaluationControl1.PurchaseClick -= new EventHandler<EventArgs>(evaluationControl1_PurchaseClick);

                    generateLicense1.BackButtonClick -= new EventHandler<EventArgs>(generateLicense1_BackButtonClick);
                    generateLicense1.GenerateLicenceClick -= new EventHandler<LicenceCodeArgs>(generateLicense1_GenerateLicenceClick);

                    licenseInfo1.OKClick -= new EventHandler<EventArgs>(licenseInfo1_OKClick);
                }

            }
            else
            {
                // A valid full licence shows no UI and reports OK.
                return DialogResult.OK;
            }
        }

        /// <summary>
        /// Reachable only from the activation-type page, which is shown only when parentLicense is
        /// set; it reactivates the parent with its current code and shows the parent's licence
        /// info.
        /// </summary>
        void selectActivateType1_ReactivateClick(object sender, EventArgs e)
        {
            parentLicense.ReActivateLicenseCurrent();
            licenseInfo1.BringToFront();
            Application.DoEvents();
            licenseInfo1.SetLicense(parentLicense);
        }

        /// <summary>
        /// Example: with product name "Editor" under culture de-DE, ~PRODUCT~ becomes "Editor" and
        /// ~LANG~ becomes "de-DE"; Process.Start then hands the resulting address to the shell.
        /// </summary>
        private void evaluationControl1_PurchaseClick(object sender, EventArgs e)
        {
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;
            var product = license.ProductName;
            Process.Start(purchaseUrl.Replace("~PRODUCT~", product).Replace("~LANG~", ci.Name));
        }

        private void evaluationControl1_LicenseInfoClick(object sender, EventArgs e)
        {

            // Prefixes the status-specific message with the generic invalid-licence text.
            var msg = license.GetErrorMessageFromLicenseStatus(license.Status);
            MessageBox.Show(this, Properties.Resources.LicenseCore_LicenseInfo_YourLicenseIsInValid + Environment.NewLine + msg, Properties.Resources.LicenseCore_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);

        }

        /// <summary>
        /// Shows only the info page for the given licence; TopMost, set true for the form, is
        /// turned off and stays off afterwards.
        /// </summary>
        public void ShowLicenceInfoDialog(License lic,string productName)
        {
            EventHandler showHandler = null;
            try
            {
                this.Text = productName;
                licenseInfo1.OKClick += new EventHandler<EventArgs>(licenseInfo1_OKClick);
                // SetLicense is deferred to the Shown event so the form is already on screen when
                // the page is filled.
                showHandler = (sender, e) =>
                                               {
                                                   Application.DoEvents();
                                                   licenseInfo1.SetLicense(lic);
                                               };
                this.Shown += showHandler;

                licenseInfo1.BringToFront();
                TopMost = false;
                this.ShowDialog();
            }
            finally
            {
                licenseInfo1.OKClick += new EventHandler<EventArgs>(licenseInfo1_OKClick);
                // Removing the Shown handler keeps it from firing on a later showing of the same
                // form.
                this.Shown -= showHandler;
            }
        }

        /// <summary>
        /// Set the current license to use
        /// </summary>
        /// <param name="license">
        /// License to Display
        /// </param>
        /// <param name="productName">
        /// Product name
        /// </param>
        private void SetLicence(License license,string productName)
        {
            // Stored before the evaluation page is filled, because the later page handlers read
            // this field.
            this.license = license;
            evaluationControl1.SetLicense(license,productName);
        }


    }
}
