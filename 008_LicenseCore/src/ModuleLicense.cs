/*
 * Base for per-module licensing. Subclasses supply a product name and license code. Validate
 * registers these once with LicenseManager and asks it to check the license by name. Error text
 * and an error box are built from the returned LicenceValidateResult. The box is not shown when
 * IsService reports true. On Linux, no registration or check is made.
 */
using System;
using System.Windows.Forms;

namespace LicenseCore {

    public abstract class ModuleLicense {

        /// <summary>
        /// product name full like "LicenceCore"
        /// </summary>
        public abstract string ProductName {

            get;
        }

        public abstract string LicenseCode {

            get;
        }

        /// <summary>
        /// Cached registered license. It stays null until the first non-Linux Validate call, and
        /// after that it prevents a second registration.
        /// </summary>
        License lic;
        private void InitLicence() {

            if (!LicenseManager.IsLinux) {
                if (lic == null) {
                    lic = new License();
                    lic.ProductName = this.ProductName;
                    lic.LicenseCode = this.LicenseCode;
                    LicenseManager.AddModuleLicence(lic);
                }
            }
        }
        /// <summary>
        /// Returns a fresh instance on each call, so changes to it do not reach the license
        /// registered with LicenseManager.
        /// </summary>
        internal License GetLicenceCopy() {
            return new License() { ProductName = this.ProductName, LicenseCode = this.LicenseCode };
        }


        public String GetFullErrorMessage(LicenceValidateResult status) {

            String result = String.Empty;
            result = "Module: " + this.ProductName + " " + status.ErrorMessage;
            return result;
        }

        public void ShowErrorDialog(LicenceValidateResult status) {

            // IsService is true when the mode is Unknown, so the modal box appears only in a known
            // mode.
            if (!this.IsService()) {
                MessageBox.Show(this.GetFullErrorMessage(status), "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// get Activation Code 
        /// </summary>
        public string GetActivationId() {
            string id = String.Empty;
            // A missing license and any exception both give an empty string.
            try {
                var lic = LicenseManager.GetLicense(this.ProductName);
                if (lic != null) {
                    return lic.GetActivationId();
                }

            } catch {
                id = String.Empty;
            }
            return id;
        }
        /// <summary>
        /// return true if RunningMode =0 else false
        /// </summary>
        public Boolean IsService() {

            var result = RunningMode.Unknown;
            if (result == LicenseManager.Mode) {
                return true;
            }
            return false;
        }

        public LicenceValidateResult Validate() {
            if (!LicenseManager.IsLinux) {
                this.InitLicence();
                // lic is set here because InitLicence has just run on this same non-Linux path.
                return LicenseManager.Validate(lic.ProductName);
            } else {
                // Reports valid for both license and activation without any check.
                return new LicenceValidateResult { LicenseStatus= LicenseStatus.valid,ActivateStatus= ActivationStatus.valid};
            }
        }


    }

}
