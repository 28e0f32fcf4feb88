/*
 * Base class a product derives from, supplying ProductName and LicenseCode. Validate lazily builds
 * a License from them, registers it as LicenseManager's main license and delegates validation by
 * product name. On Linux no License is built and Validate reports valid.
 */
namespace LicenseCore
{
    public abstract class ProductLicense
    {
        #region Вирутальные поля

        private License lic;

        public abstract string ProductName { get; }
        public abstract string LicenseCode { get; }

        #endregion

        #region Инициализация

        /// <summary>
        /// AddMainLicence keeps only the first main license, so the License built here may not be
        /// the stored one; Validate therefore looks it up by name.
        /// </summary>
        void InitLicence()
        {
            if (!LicenseManager.IsLinux && lic == null)
            {
                lic = new License();

                lic.ProductName = ProductName;
                lic.LicenseCode = LicenseCode;

                LicenseManager.AddMainLicence(lic);
            }
        }

        #endregion

        /// <summary>
        /// Returns an empty string when no license resolves or when any exception occurs.
        /// </summary>
        public string GetActivationId()
        {
            string strRes = string.Empty;
            try
            {
                License sameLicence = LicenseManager.GetLicense(ProductName);
                if (sameLicence != null)
                    return sameLicence.GetActivationId();
            }
            catch
            {
                strRes = string.Empty;
            }
            return strRes;
        }

        // Создает новую лицензию, не считывая ее ни с main, ни с диска.
        internal License GetLicenceCopy()
        {
            License res = new License();
            res.ProductName = this.ProductName;
            res.LicenseCode = this.LicenseCode;

            return res;
        }

        public LicenceValidateResult Validate()
        {
            if (!LicenseManager.IsLinux)
            {
                InitLicence();
                return LicenseManager.Validate(lic.ProductName);
            }
            // On Linux validation is skipped and both statuses are reported valid.
            return new LicenceValidateResult { LicenseStatus = LicenseStatus.valid, ActivateStatus = ActivationStatus.valid};
        }
    }
}
