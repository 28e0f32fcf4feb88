/*
 * Generates a server licence from a fingerprint entered by hand, moving through a fingerprint
 * page, a code entry page and a licence info page stacked at the same spot. Init must run before
 * the form is shown: it copies the given module or product licence into licCopy, titles the form
 * with the product name and wires the page events. The fingerprint handler parses the entered code
 * into print, which the generate handler passes, together with the licence code and a user-chosen
 * folder, to ActivateServer on the copy.
 */
using System;
using System.Windows.Forms;
using LicenseCore.Properties;

namespace LicenseCore
{
    public partial class GenerateServerDialog : Form
    {
        /// <summary>
        /// Raw fingerprint text, kept alongside its parsed form in print.
        /// </summary>
        private string fingerPrint;
        private FingerPrint print;
        /// <summary>
        /// Stays null when Init receives an object that is neither a ModuleLicense nor a
        /// ProductLicense.
        /// </summary>
        private License licCopy;

        public GenerateServerDialog()
        {
            InitializeComponent();
        }

        /// <param name="licenceItem"></param>
        public void Init(object licenceItem)
        {            
            // The title template's ~PRODUCT~ is replaced below; it becomes empty when neither
            // licence type matched.
            var str = Resources.LicenseCore_GenerateServerDialog_Label;
            string productName = string.Empty;
            if (licenceItem is ModuleLicense)
            {
                var lic = (ModuleLicense) licenceItem;
                licCopy = lic.GetLicenceCopy();
                productName = lic.ProductName;
            }
            if (licenceItem is ProductLicense)
            {
                var lic = (ProductLicense) licenceItem;
                licCopy = lic.GetLicenceCopy();
                productName = lic.ProductName;
            }
            str = str.Replace("~PRODUCT~", productName);
            this.Text = str;
            generateLicense1.BackButtonClick += new EventHandler<EventArgs>(generateLicense1_BackButtonClick);
            generateLicense1.GenerateLicenceClick += new EventHandler<LicenceCodeArgs>(generateLicense1_GenerateLicenceClick);
            serverFingerPrint1.NextButtonClick += new EventHandler<FingerPrintCodeArgs>(serverFingerPrint1_NextButtonClick);
            licenseInfo1.OKClick += new EventHandler<EventArgs>(licenseInfo1_OKClick);
        }

        private void licenseInfo1_OKClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// A folder must be picked first; cancelling shows an error and leaves the code page up.
        /// </summary>
        private void generateLicense1_GenerateLicenceClick(object sender, LicenceCodeArgs e)
        {
            using (var browser = new FolderBrowserDialog())
            {
                if (browser.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The service address is copied from LicenseManager on every attempt, so the
                    // copy uses the current value.
                    licCopy.ServiceURL = LicenseManager.ServiceURL;
                    var act = licCopy.ActivateServer(print,e.LicenceCode,browser.SelectedPath);
                    if (act == ActivationStatus.valid)
                    {
                        licenseInfo1.BringToFront();
                        Application.DoEvents();
                        licenseInfo1.SetLicense(licCopy);
                    }
                    else
                    {
                        MessageBox.Show(this, licCopy.GetErrorMessageFromActivationStatus(act), Properties.Resources.LicenseCore_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }else
                {
                    MessageBox.Show(this, Resources.LicenseCore_GenerateServerDialog_SelectDestDirectoryToStoreLic, Resources.LicenseCore_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void serverFingerPrint1_NextButtonClick(object sender, FingerPrintCodeArgs e)
        {
            // An empty code is rejected before parsing and the fingerprint page stays in front.
            if (String.IsNullOrEmpty(e.FingerPrintCode))
            {
                MessageBox.Show(Resources.LicenseCore_GenerateServerDialog_EnterFingerPrint, Resources.LicenseCore_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.fingerPrint = e.FingerPrintCode;
            // CreateFromCode yields null for text it cannot parse, which keeps the user on the
            // fingerprint page.
            this.print = FingerPrint.CreateFromCode(e.FingerPrintCode);
            if (this.print == null)
            {
                MessageBox.Show(Resources.LicenseCore_GenerateServerDialog_FingerPrintNotValid, Resources.LicenseCore_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            serverFingerPrint1.SendToBack();
            generateLicense1.BringToFront();
            Application.DoEvents();

        }

        /// <summary>
        /// Reverses the Next step, showing the fingerprint page again; the parsed fingerprint is
        /// kept until Next replaces it.
        /// </summary>
        private void generateLicense1_BackButtonClick(object sender, EventArgs e)
        {
            generateLicense1.SendToBack();
            serverFingerPrint1.BringToFront();
            Application.DoEvents();
        }
    }
}
