using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using LicenseCore;

namespace LicenseCoreExample
{
    /// <summary>
    /// Does the host program's part for LicenseCore: sets the service URL (App.config) and the
    /// licence folder, validates a ProductLicense and opens the server licence dialog.
    /// </summary>
    static class Program
    {
        class ExampleLicense : ProductLicense
        {
            public override string ProductName { get { return "LicenseCoreExample"; } }
            public override string LicenseCode { get { return ConfigurationManager.AppSettings["LicenseCode"]; } }
        }

        [STAThread]
        static void Main()
        {
            LicenseManager.ServiceURL = ConfigurationManager.AppSettings["LicenseServiceUrl"];
            LicenseManager.LicenseStoragePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "LicenseCoreExample");
            Directory.CreateDirectory(LicenseManager.LicenseStoragePath);

            // On Windows this opens the evaluation dialog for an invalid licence.
            ExampleLicense license = new ExampleLicense();
            LicenceValidateResult result = license.Validate();
            if (LicenseManager.IsLinux)
                Console.WriteLine("Validate: not checked (the library reports every product valid on Linux).");
            else
                Console.WriteLine("Validate: " + result.LicenseStatus + " " + result.ErrorMessage);

            Console.WriteLine("Fingerprint of this machine: " + FingerPrint.GetFingerPrintCode());
            using (GenerateServerDialog dialog = new GenerateServerDialog())
            {
                dialog.Init(license);
                Console.WriteLine("GenerateServerDialog: " + dialog.ShowDialog());
            }
        }
    }
}
