/*
 * Keeps a process-wide license registry: one main License plus a dictionary of module Licenses
 * keyed by product name, all guarded by a single lock object. Licenses are registered through
 * AddMainLicence and AddModuleLicence, which stamp each one with the shared ServiceURL and
 * LicenseStoragePath at that moment. Validate resolves a product name to the main license, a
 * module the main license includes, or a separately registered module license. It then loads,
 * activates and validates that license and, in desktop mode, shows an EvaluateDialog. Changes are
 * announced through static events raised with a null sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;

namespace LicenseCore
{
    public static class LicenseManager
    {
        #region Properties

        /// <summary>
        /// Holds the first License registered via AddMainLicence and stays null until then;
        /// GetLicense, AddModuleLicence and IsModuleInMainLicense read its members directly, so it
        /// must be registered before they are called, while getLicenseToValidate checks for null.
        /// </summary>
        private static License mainLicense = null;
        /// <summary>
        /// Separate licenses for modules not covered by the main license, keyed by ProductName with
        /// the dictionary's default case-sensitive comparison.
        /// </summary>
        private static Dictionary<string, License> modulesLicence = new Dictionary<string, License>();
        /// <summary>
        /// Chooses the branch in Validate: desktop loads, may activate online and shows a dialog,
        /// while any other mode only loads and validates.
        /// </summary>
        public static ValidateMode Mode = ValidateMode.desktop;
        /// <summary>
        /// Copied onto each License when it is registered, so a value set later does not reach
        /// licenses already registered.
        /// </summary>
        public static string ServiceURL;
        public static string PurchaseUrl;
        /// <summary>
        /// Copied onto each License at registration like ServiceURL, and also the source directory
        /// for ExportAllLicensesFromStorage.
        /// </summary>
        public static string LicenseStoragePath;

        /// <summary>
        /// For Web only.
        /// Copy licences from main storage to journal path.
        /// </summary>
        /// <param name="destDir"></param>
        public static void ExportAllLicensesFromStorage(string destDir)
        {
            // A trailing backslash is appended so the file name can be concatenated directly, e.g.
            // "out" becomes "out\".
            string dest = destDir;
            if (!dest.EndsWith(@"\"))
                dest = dest + @"\";

            DirectoryInfo di = new DirectoryInfo(LicenseStoragePath);
            // A missing storage directory is not an error; nothing is copied.
            if (!di.Exists) return;

            // Only .lic files directly in the storage directory are taken; subdirectories are not
            // searched.
            FileInfo[] lics = di.GetFiles("*.lic");
            foreach (var item in lics)
            {
                // Files of the same name already in the destination are overwritten.
                item.CopyTo(dest + item.Name, true);
            }
        }

        /// <summary>
        /// True only when the platform name does not start with WIN and does start with UNIX; other
        /// non-Windows values such as MacOSX give false.
        /// </summary>
        public static bool IsLinux
        {
            get
            {
                if (!Environment.OSVersion.Platform.ToString().ToUpper().StartsWith("WIN"))
                {
                    if (Environment.OSVersion.Platform.ToString().ToUpper().StartsWith("UNIX"))
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Walks the InnerException chain and returns the outermost LicenseException found, or null
        /// if the chain holds none; e.g. a wrapper exception whose inner exception is a
        /// LicenseException yields that inner exception.
        /// </summary>
        public static Exception IsExceptionLicenseEcpetion(Exception ex)
        {
            if (ex == null)
                return null;

            if (ex is LicenseException)
            {
                return ex;
            }
            else
            {
                if (ex.InnerException != null)
                {
                    return IsExceptionLicenseEcpetion(ex.InnerException);
                }
            }

            return null;
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised through OnLicenseChange when a main or module license is newly registered.
        /// </summary>
        internal static event EventHandler<EventArgs> LicenseChanged;
        /// <summary>
        /// Raised from Validate's finally block when validation changed the license's status,
        /// loaded, trial or activated state.
        /// </summary>
        internal static event EventHandler<LicenseStatusArgs> LicenseStatusChanged;

        #endregion

        #region OnEvents

        internal static void OnLicenseChange()
        {
            // The sender passed is null because the manager is static.
            if (LicenseChanged != null)
            {
                LicenseChanged(null, new EventArgs());
            }
        }

        internal static void OnLicenseStatusChanged(License lic)
        {
            if (LicenseStatusChanged != null)
            {
                // Only the product name travels in the event data, not the License itself.
                LicenseStatusChanged(null, new LicenseStatusArgs(lic.ProductName));
            }
        }

        #endregion

        #region Logic

        /// <summary>
        /// Guards mainLicense and modulesLicence, and serializes Validate calls coming from
        /// different threads.
        /// </summary>
        static object locker = new object();
        internal static void AddMainLicence(License lic)
        {
            bool isChanged = false;
            lock (locker)
            {
                // Service URL and storage path are stamped even when the license is then not
                // stored because a main license already exists.
                lic.ServiceURL = ServiceURL;
                lic.StoragePath = LicenseStoragePath;

                // First registration wins; a later main license is ignored without error and
                // raises no event.
                if (mainLicense == null)
                {
                    mainLicense = lic;
                    isChanged = true;
                }
            }
            // The event is raised after the lock is released, so handlers run without holding it.
            if (isChanged)
                OnLicenseChange();
        }

        /// <summary>
        /// Resolves a product name in order: the main license by case-insensitive name, a module
        /// included in the main license, then the module dictionary; returns null if none match.
        /// </summary>
        internal static License GetLicense(string productName)
        {
            lock (locker)
            {
                if (string.Equals(mainLicense.ProductName, productName, StringComparison.InvariantCultureIgnoreCase))
                    return mainLicense;

                if (mainLicense.IncludeLicenseModule(productName))
                    return mainLicense;

                // This dictionary lookup is case-sensitive, unlike the main-name check above.
                if (modulesLicence.ContainsKey(productName))
                    return modulesLicence[productName];
            }
            return null;
        }

        internal static void AddModuleLicence(License lic)
        {
            bool isChanged = false;

            lock (locker)
            {
                lic.ServiceURL = ServiceURL;
                lic.StoragePath = LicenseStoragePath;

                // Plain != is an ordinal, case-sensitive comparison, so a name that differs from
                // the main product only in case is accepted as a module.
                if (mainLicense.ProductName != lic.ProductName)
                {
                    // A module already registered under this name keeps its first License; the new
                    // one is dropped without an event.
                    if (!modulesLicence.ContainsKey(lic.ProductName))
                    {
                        modulesLicence.Add(lic.ProductName, lic);
                        isChanged = true;
                    }
                }
                else
                {
                    // Registering the main product again as a module throws, and the dictionary is
                    // left unchanged.
                    throw new Exception("Main product license has been inicialized.");
                }
            }

            if (isChanged)
                OnLicenseChange();
        }


        /// <summary>
        /// Checks only the main license and the modules it includes; licenses registered separately
        /// in modulesLicence are not consulted and give false.
        /// </summary>
        internal static bool IsModuleInMainLicense(string productName)
        {
            lock (locker)
            {
                if (string.Equals(mainLicense.ProductName, productName, StringComparison.InvariantCultureIgnoreCase))
                    return true;

                if (mainLicense.IncludeLicenseModule(productName))
                    return true;
            }
            return false;
        }

        internal static bool IsLicenceMain(License lic)
        {
            if (mainLicense.Equals(lic)) // Сравнение по объекту, а не по ProductName: если F54-desktop партнерская лицензия, и F54-server - обычная - то они не равны, но и не основные
                return true;
            else
                return false;
        }

        /// <summary>
        /// Builds but does not show an EvaluateDialog, attaching the main license as parent for a
        /// non-main license; the caller owns the returned dialog and must dispose it.
        /// </summary>
        internal static EvaluateDialog GetLicenseTrialDialog(License lic)
        {
            EvaluateDialog dlg = new EvaluateDialog();
            if (!IsLicenceMain(lic))
            {
                dlg.SetParentLicense(mainLicense, mainLicense.ProductName);
            }
            return (dlg);
        }

        #endregion

        /// <summary>
        /// Same resolution order as GetLicense, but with a null check on the main license and a
        /// case-sensitive main-name comparison; Validate calls it while holding the lock.
        /// </summary>
        static License getLicenseToValidate(string productName)
        {
            if (mainLicense == null)
                throw new Exception("Main license not set");

            if (string.Equals(mainLicense.ProductName, productName))
                return mainLicense;
            else
            {
                if (mainLicense.IncludeLicenseModule(productName))
                    return mainLicense;                
                else
                {
                    if (modulesLicence.ContainsKey(productName))
                        return modulesLicence[productName];
                }
            }
            return null;
        }

        /// <summary>
        /// An unknown product gives an invalid result rather than an exception, while an unset main
        /// license throws; exceptions from loading, activation or the dialog also reach the caller.
        /// </summary>
        public static LicenceValidateResult Validate(string productName)
        {
            LicenceValidateResult result = new LicenceValidateResult();
            License licTrace = null;
            LicenseStatus status = LicenseStatus.none;
            // Nullable so they stay null when no license resolves; the finally block then skips
            // the comparison because licTrace is null.
            bool? isFileLoaded = null;
            bool? isErrorTrial = null;
            bool? isErrorActivation = null;

            try
            {
                // Некоторые продукты вызывают ReviewLicense с разных thread. Поэтому приходится локать.
                // Риск. Если validate вызывается по несколько раз - диалог показывается много раз и может наложиться.
                lock (locker)
                {
                    licTrace = getLicenseToValidate(productName);

                    // An unknown product name yields an invalid result without showing a dialog or
                    // raising an event.
                    if (licTrace == null)
                    {
                        result.ActivateStatus = ActivationStatus.none;
                        result.LicenseStatus = LicenseStatus.invalid;
                        result.ErrorMessage = "License for " + productName + " is not set.";
                        return result;
                    }

                    status = licTrace.Status; //чтобы потом сравнить - если статус не поменялся - можно и не триггерить событие

                    // The loaded, trial and activation flags are captured too, so a change in any
                    // of them raises the event even if Status stays the same.
                    isFileLoaded = licTrace.IsLicenceLoaded();
                    isErrorTrial = licTrace.IsLicenceTrial();
                    isErrorActivation = licTrace.IsLicenseActivated();

                    // An already valid license returns at once with no loading or dialog; this is
                    // the only path that reports ActivationStatus.valid, the others report none.
                    if (licTrace.Status == LicenseStatus.valid)
                    {
                        result.ActivateStatus = ActivationStatus.valid;
                        result.LicenseStatus = LicenseStatus.valid;
                        result.ErrorMessage = string.Empty;

                        return result;
                    }

                    if (LicenseManager.Mode == ValidateMode.desktop)
                    {
                        if (!licTrace.IsLicenceLoaded())
                        {
                            if (!licTrace.Load()) //Если лицензии в локальном сторадже НЕТ - нужно пытаться обновить лицензию из сети.
                            {
                                // The activation result only decides whether to save; a failed
                                // activation still goes on to Validate and the dialog.
                                ActivationStatus activeStatus = licTrace.ActivateLicense();
                                if (activeStatus == ActivationStatus.valid)
                                {
                                    licTrace.Save();
                                }
                            }
                        }

                        // Validate runs whether or not loading or activation succeeded, and the
                        // resulting Status is what the dialog and the returns below report.
                        licTrace.Validate();

                        // The dialog is shown on every desktop path that reaches here, even when
                        // Validate has just made the license valid, and the lock stays held until
                        // ShowLicenceDialog returns, so other threads calling Validate wait.
                        using (EvaluateDialog dlgEvaluate = new EvaluateDialog())
                        {
                            if (!IsLicenceMain(licTrace))
                            {
                                dlgEvaluate.SetParentLicense(mainLicense, mainLicense.ProductName);
                            }

                            DialogResult dlgRes = dlgEvaluate.ShowLicenceDialog(licTrace);

                            // Any result other than OK reports invalid whatever the license's own
                            // Status, while the message still reflects that Status.
                            if (dlgRes != DialogResult.OK)
                            {
                                result.ActivateStatus = ActivationStatus.none;
                                result.LicenseStatus = LicenseStatus.invalid;
                                result.ErrorMessage = licTrace.GetErrorMessageFromLicenseStatus(licTrace.Status);

                                return result;
                            }
                            else
                            {
                                // After OK the license's Status, which may have changed inside the
                                // dialog, decides the outcome.
                                if (licTrace.Status != LicenseStatus.valid)
                                {
                                    result.ActivateStatus = ActivationStatus.none;
                                    result.LicenseStatus = licTrace.Status;
                                    result.ErrorMessage = licTrace.GetErrorMessageFromLicenseStatus(licTrace.Status);

                                    return result;
                                }
                                else
                                {
                                    result.ActivateStatus = ActivationStatus.none;
                                    result.LicenseStatus = LicenseStatus.valid;
                                    result.ErrorMessage = string.Empty;

                                    return result;
                                }
                            }
                        }
                    }
                    else //Web license! The same as wait. For web format license can not be modified.
                    {
                        if (!licTrace.IsLicenceLoaded()) //проблема - если лицензия не подходит
                        {
                            // Web mode has no activation fallback: a license that cannot be loaded
                            // from storage is reported as not loaded.
                            if (!licTrace.Load())
                            {
                                result.ActivateStatus = ActivationStatus.none;
                                result.LicenseStatus = LicenseStatus.invalid;
                                result.ErrorMessage = "License not loaded.";

                                return result;
                            }
                        }

                        licTrace.Validate();

                        if (licTrace.Status != LicenseStatus.valid)
                        {
                            result.ActivateStatus = ActivationStatus.none;
                            result.LicenseStatus = licTrace.Status;
                            result.ErrorMessage = licTrace.GetErrorMessageFromLicenseStatus(licTrace.Status);

                            return result;
                        }
                    }
                }

                // Reached only in web mode with a valid license, since every desktop branch
                // returns inside the lock.
                result.ActivateStatus = ActivationStatus.none;
                result.LicenseStatus = LicenseStatus.valid;
                result.ErrorMessage = string.Empty;

                return result;
            }
            catch
            {
                // Exceptions propagate unchanged, and the finally block still runs.
                throw;
            }
            finally
            {
                // Runs after the lock is released and on every exit, including early returns and
                // exceptions, raising LicenseStatusChanged when any snapshot differs from the
                // license's current state.
                if (licTrace != null)
                {
                    if (status != licTrace.Status || 
                        isFileLoaded != licTrace.IsLicenceLoaded() ||
                        isErrorTrial != licTrace.IsLicenceTrial() ||
                        isErrorActivation != licTrace.IsLicenseActivated())
                    {
                        OnLicenseStatusChanged(licTrace);
                    }
                }
            }
        }
    }
}
