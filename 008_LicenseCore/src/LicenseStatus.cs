/*
 * Declares the signing contract and the status and mode enumerations used by the licensing code.
 * ActivationResult meets ISignable through its Sign property.
 */
using LicenseCore.LicenseService;
using System.Xml.Serialization;

namespace LicenseCore {
    public interface ISignable {
        string Sign {
            get;
            set; 
        }
    }

    public enum ActivationStatus {
        none,
        valid,
        invalidLicenceCode,
        activationlimitExceeded,
        noTrialLicense,
        internalServiceError,
        serviceNotAvailable,
        invalidProductName
    }

    /// <summary>
    /// The first member, none, has the value 0, so an unassigned LicenseStatus reads as none.
    /// </summary>
    public enum LicenseStatus {
        none,
        valid,
        invalid,
        invalidMachineCode,
        invalidSignature,
        expired,
        internalServiceError,
        notActivated,
        serviceNotAvailable,
        invalidProductName,
        noTrialLicence,
        activationlimitExceeded
    }

    public enum ValidateMode {
        service,
        desktop
    }

    enum EvalDlgResult {
        Continue,
        Exit
    }
}
