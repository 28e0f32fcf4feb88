 

/*
 * Plain result holder that LicenseManager.Validate fills with license status, activation status
 * and error message.
 */
namespace LicenseCore
{
    public class LicenceValidateResult
    {
        public LicenseStatus LicenseStatus;
        public ActivationStatus ActivateStatus;
        public string ErrorMessage;
        public LicenceValidateResult()
        {
            
        }
    }
}
