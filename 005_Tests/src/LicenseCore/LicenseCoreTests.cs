/*
 * Exercises LicenseCore through its static LicenseManager, whose mode, service URL and storage
 * folder are set afresh by each Register call before the product is added. ClassInitialize
 * registers the first product, which the manager keeps as main, so every later product joins as a
 * module. The tests validate hand-written licence files, try activations that the service at
 * LICENSE_SERVICE_URL refuses or can't be reached for, and check the local rules that map codes to
 * statuses. The last test drives the WinForms evaluation dialog with a timer on its message loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using LicenseCore;
using LicenseCore.LicenseService;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Tests
{
    /// <summary>
    /// LicenseCore through LicenseManager and License as the library joins them. Needs the
    /// licence-server stand-in (stubs/LicenseServer), which always refuses, at LICENSE_SERVICE_URL.
    /// </summary>
    [TestClass]
    public class LicenseCoreTests
    {
        class ServerProduct : ProductLicense
        {
            public override string ProductName { get { return "LcServer"; } }
            public override string LicenseCode { get { return null; } }
        }

        static string Url
        {
            get
            {
                string url = Environment.GetEnvironmentVariable("LICENSE_SERVICE_URL");
                // Assert.Fail throws, so an unset variable never reaches the return.
                if (string.IsNullOrEmpty(url)) Assert.Fail("LICENSE_SERVICE_URL (licence-server stand-in) is not set.");
                return url;
            }
        }

        // An empty folder per test; the library adds "\" and the product name to it.
        static string NewStore()
        {
            string store = Path.Combine(Path.GetTempPath(), "lc" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(store);
            return store;
        }

        static string Code(string product)
        {
            // The same fixed code is wrapped with a product name; a code made for one product is
            // refused by another.
            return LicenseCodeClass.GetCode(new LicenseCodeClass { LicenceCode = "TEST-CODE", ProductName = product });
        }

        // The manager keeps the first main licence for good, so every test product joins as a module.
        [ClassInitialize]
        public static void AddMainLicence(TestContext context)
        {
            Register("LcMain", null, NewStore(), ValidateMode.service);
        }

        static License Register(string product, string code, string store, ValidateMode mode)
        {
            // These statics apply to every later manager call, so Validate uses whichever store
            // the last Register set.
            LicenseManager.Mode = mode;
            LicenseManager.ServiceURL = Url;
            LicenseManager.LicenseStoragePath = store;
            License lic = new License { ProductName = product, LicenseCode = code };
            LicenseManager.AddMainLicence(lic);
            // AddMainLicence doesn't make this licence main when a main one already exists, so it
            // is added as a module instead.
            if (!LicenseManager.IsLicenceMain(lic)) LicenseManager.AddModuleLicence(lic);
            return lic;
        }

        static void WriteLicense(string store, string product, ActivationResult res)
        {
            // Written at the path the library reads: store, backslash, product name and .lic.
            using (FileStream fs = File.Create(store + "\\" + product + ".lic"))
                new XmlSerializer(typeof(ActivationResult)).Serialize(fs, res);
        }

        [TestMethod]
        public void Validate_StoredFile_MissingBadSignatureOtherProduct()
        {
            string store = NewStore();
            Register("LcMissing", null, store, ValidateMode.service);
            Register("LcBadSign", null, store, ValidateMode.service);
            Register("LcOther", null, store, ValidateMode.service);
            // Right product and machine, full licence: only the signature can stop it.
            string machine = MachineCodeClass.GetLightMachineCode();
            // Product, machine and status 1 all match; the signature bytes are made up, so the
            // signature check fails.
            WriteLicense(store, "LcBadSign", new ActivationResult { ActivationStatus = 1, ProductName = "LcBadSign", MachineCode = machine, Sign = Convert.ToBase64String(new byte[128]) });
            // Names another product and has no signature; the expected status shows that the
            // product name is checked first.
            WriteLicense(store, "LcOther", new ActivationResult { ActivationStatus = 1, ProductName = "LcSomethingElse", MachineCode = machine });

            LicenceValidateResult missing = LicenseManager.Validate("LcMissing");
            Assert.AreEqual(LicenseStatus.invalid, missing.LicenseStatus);
            Assert.AreEqual("License not loaded.", missing.ErrorMessage);
            LicenceValidateResult bad = LicenseManager.Validate("LcBadSign");
            Assert.AreEqual(LicenseStatus.invalidSignature, bad.LicenseStatus);
            Assert.AreEqual("Your license is invalid.", bad.ErrorMessage);
            Assert.AreEqual(LicenseStatus.invalidProductName, LicenseManager.Validate("LcOther").LicenseStatus);
        }

        [TestMethod]
        public void ActivateWithCode_StandInRefuses_NothingChanges()
        {
            string store = NewStore();
            License lic = Register("LcActivate", null, store, ValidateMode.service);

            // none comes only from a service reply: the local checks answer otherwise.
            ActivationStatus act = lic.ReActivateLicenseNewCode(Code("LcActivate"));
            Assert.AreEqual(ActivationStatus.none, act);
            Assert.AreEqual("License is not activated.", lic.GetErrorMessageFromActivationStatus(act));
            Assert.IsFalse(lic.IsLicenseActivated());
            // The refusal leaves no licence file in the store.
            Assert.IsFalse(File.Exists(store + "\\LcActivate.lic"));
        }

        [TestMethod]
        public void ServerActivation_FingerPrintRoundTrip_StandInRefuses_NothingSaved()
        {
            string store = NewStore();
            // Round-trips the fingerprint through its code; the strong machine code and the
            // machine name must survive it.
            FingerPrint print = FingerPrint.CreateFromCode(FingerPrint.GetFingerPrintCode());
            Assert.AreEqual(MachineCodeClass.GetStrongMachineCode(), print.StrongMachineCode);
            Assert.AreEqual(Environment.MachineName, print.MachineName);

            // This licence is not registered with the manager, so the service URL is set on the
            // copy itself.
            License lic = new ServerProduct().GetLicenceCopy();
            lic.ServiceURL = Url;
            Assert.AreEqual(ActivationStatus.none, lic.ActivateServer(print, Code("LcServer"), store));
            Assert.AreEqual(LicenseStatus.notActivated, lic.Status);
            Assert.IsFalse(File.Exists(store + "\\LcServer.lic"));
        }

        [TestMethod]
        public void ActivateLicense_LocalChecksAndUnreachableService_MapToStatus()
        {
            License lic = Register("LcErrors", Code("LcOtherProduct"), NewStore(), ValidateMode.service);
            // The .invalid domain never resolves, so any request to the service fails.
            lic.ServiceURL = "http://unreachable.invalid/";
            // A code for another product is refused before the service is asked.
            Assert.AreEqual(ActivationStatus.invalidLicenceCode, lic.ActivateLicense());
            Assert.AreEqual(LicenseStatus.invalidProductName, lic.Status);

            // An empty code gives noTrialLicense, and Validate then carries it into Status.
            lic.LicenseCode = string.Empty;
            Assert.AreEqual(ActivationStatus.noTrialLicense, lic.ActivateLicense());
            lic.Validate();
            Assert.AreEqual(LicenseStatus.noTrialLicence, lic.Status);

            // A code for this product passes the local checks, so the unreachable service is asked
            // and the result is serviceNotAvailable.
            lic.LicenseCode = Code("LcErrors");
            Assert.AreEqual(ActivationStatus.serviceNotAvailable, lic.ActivateLicense());
            lic.Validate();
            Assert.AreEqual(LicenseStatus.serviceNotAvailable, lic.Status);
        }

        static IEnumerable<Control> All(Control c)
        {
            // Yields c and then, depth first, every control under it.
            return new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(All));
        }

        static void Click(Form form, string text)
        {
            // First throws when no button has that text.
            Button b = All(form).OfType<Button>().First(x => x.Text == text);
            // BeginInvoke queues the click on the form's thread, so the tick handler returns
            // before anything the click opens can block it.
            form.BeginInvoke(new Action(b.PerformClick));
        }

        /// <summary>
        /// Needs a display (Xvfb). Drives the evaluation dialog that Validate opens for a module:
        /// licence info, then a separate code that the stand-in refuses, then Exit.
        /// </summary>
        [TestMethod]
        public void Validate_Desktop_OpensEvaluationDialog_InfoAndRefusalShown()
        {
            // Desktop mode makes Validate open the evaluation dialog modally.
            License lic = Register("LcDialog", Code("LcDialog"), NewStore(), ValidateMode.desktop);
            List<string> seen = new List<string>();
            int step = 0;
            // A WinForms timer ticks on this thread's message loop, which the modal dialog keeps
            // running while Validate blocks; each tick does at most one thing.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is EvaluateDialog);
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f != dlg);
                // Nothing happens until the dialog is shown.
                if (dlg == null || !dlg.Visible) return;
                // Any other visible form is a message box: its title is recorded and it is closed
                // before the dialog is touched again.
                if (box != null) { seen.Add("box:" + box.Text); box.Close(); return; }
                // Records the texts of every visible control, joined by |.
                seen.Add(string.Join("|", All(dlg).Where(c => c.Visible).Select(c => c.Text)));
                // the panel in front fills the dialog, and none of its visible controls covers another
                Control front = dlg.Controls[0];
                List<Control> shown = front.Controls.Cast<Control>().Where(c => c.Visible).ToList();
                if (!front.Bounds.Contains(dlg.ClientRectangle) || shown.Any(a => shown.Any(b => a != b && a.Bounds.IntersectsWith(b.Bounds))))
                    seen.Add("overlap:" + front.Name);
                // Steps 0 to 3 click through info, code entry and activation, and step 4 clicks
                // Exit; if the dialog is still open after that, it is aborted.
                if (step > 4) { dlg.DialogResult = DialogResult.Abort; return; }
                switch (step++)
                {
                    case 0: Click(dlg, "Licence info"); break;
                    case 1: Click(dlg, "Enter licence code"); break;
                    case 2: Click(dlg, "Enter code for LcDialog"); break;
                    // Types this product's code into the GenerateLicense text box, which must be
                    // the only one, and clicks Activate.
                    case 3: All(dlg).OfType<GenerateLicense>().Single().Controls.OfType<TextBox>().Single().Text = Code("LcDialog"); Click(dlg, "Activate"); break;
                    default: Click(dlg, "Exit"); break;
                }
            };
            timer.Start();
            // Blocks until the dialog closes while the ticks above drive it.
            LicenceValidateResult res = LicenseManager.Validate("LcDialog");
            timer.Stop();

            Assert.AreEqual(LicenseStatus.invalid, res.LicenseStatus);
            string all = string.Join("\n", seen);
            StringAssert.Contains(all, "LcDialog");
            StringAssert.Contains(seen[0], "License is not activated.");
            Assert.AreEqual(2, seen.Count(x => x == "box:Error"), all);
            StringAssert.Contains(all, "Reactivate LcMain");
            StringAssert.Contains(all, "Enter the licence code for LcDialog:");
            Assert.IsFalse(lic.IsLicenseActivated());
            Assert.IsFalse(all.Contains("overlap:"), all);
        }
    }
}
