/*
 * Holds one product license: a license code, the activation result a web service returns for it,
 * and a status worked out by validation. Callers set ProductName, StoragePath, ServiceURL and
 * LicenseCode, then call ActivateLicense, which sends the code and this machine's codes to the
 * service and keeps a valid result as the current activation. Save writes that activation as XML
 * to StoragePath plus ProductName plus ".lic", and Load reads it back. Validate then checks the
 * product name, the RSA signature and the machine code, and for trial licenses asks the service
 * for the status and days left. Each time a different activation is assigned, the status resets
 * and the sorted module list used by IncludeLicenseModule is rebuilt.
 */
using System;
using System.Collections.Generic;


namespace LicenseCore
{
	internal class License
	{
		/// <summary>
		/// XML RSA key given to CryptGenerator in Validate to check the activation's signature.
		/// </summary>
		private string key = @"<RSAKeyValue><Modulus>osytR72TZXqPxTqInP2QH59SvtxuOKjYh5I5ZxhuG+RlpS+7BGEdHRmmDfbJ5GWget/toIAl37VToBgmGeXpequlaj5zkt4QGUvjJwULzVCoJEuIMIOyKr4pXOqosiEbHFNr4RDz8pBjBmWqeC1hjvGr4RnkzcjStFS1UYRdvBc=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
		private string productName = string.Empty;
		
		
		/// <summary>
		/// Starts as none, goes back to none whenever a different activation is assigned, and is
		/// set by Validate and the activation methods.
		/// </summary>
		private LicenseStatus status;
		private string serviceURL;		
		private LicenseCodeClass licenseCode;
		/// <summary>
		/// True only after LicenseCode was set to the empty string; ActivateLicense then reports
		/// noTrialLicense instead of invalidLicenceCode.
		/// </summary>
		private bool isCodeSet = false;
		private string storagePath;




		internal LicenseStatus Status
		{
			get
			{
				return this.status;
			}
		}
		internal string ServiceURL
		{
			get
			{
				return this.serviceURL;
			}
			set
			{
				this.serviceURL = value;
			}
		}
	
		internal string LicenseCode
		{
			get
			{
				return LicenseCodeClass.GetCode(licenseCode);
			}
			// Three cases: null clears the code and isCodeSet, the empty string clears the code
			// but sets isCodeSet, and any other text is parsed by LicenseCodeClass.CreateFromCode.
			set
			{				
				if (value != null)
				{
					if (value == string.Empty)
					{
						isCodeSet = true;
						this.licenseCode = null;
					}
					else
					{
						isCodeSet = false;
						this.licenseCode = LicenseCodeClass.CreateFromCode(value);
					}
				}
				else
				{
					isCodeSet = false;
					this.licenseCode = null;
				}
			}
		}

		internal string ProductName
		{
			get
			{
				return this.productName;
			}
			set
			{
				this.productName = value;
			}
		}

		/// <summary>
		/// For example, ProductName "App" gives "App.lic"; an empty product name gives ".lic".
		/// </summary>
		private string licenseFileName
		{
			get
			{
				return this.productName + ".lic";
			}
		}

		internal string StoragePath
		{
			get
			{
				return storagePath;
			}
			set
			{
				this.storagePath = value;
			}
		}



		/// <summary>
		/// Returns the empty string while no activation is held.
		/// </summary>
		public string GetActivationId()
		{
			string res = string.Empty;
			if (this.activation != null)
			{
				res = activation.ActivationId;
			}

			return res;
		}

		private LicenseService.ActivationResult actObject;
		/// <summary>
		/// The setter compares with object.Equals, so assigning an equal value leaves the status
		/// and modules alone; a new value clears validation, sets status to none and rebuilds the
		/// module list.
		/// </summary>
		private LicenseService.ActivationResult activation
		{
			set
			{
					if(!object.Equals(actObject , value))
					{
						this.isValidated = false;
						this.status = LicenseStatus.none;						
						// Clears the old list in place, so a list obtained earlier from Modules is
						// emptied too, and only then swaps in the new list.
						modules.Clear();
						this.modules = CreateListModulesActivation(value);
						this.actObject = value;

					}					
			}
			get
			{
				return this.actObject;
			}
		}

		private Boolean loaded = false;
		/// <summary>
		/// Returns true and sets loaded whenever the file exists, even if reading it failed and
		/// activation ended up null; it does not validate.
		/// </summary>
		internal Boolean Load()
		{
			loaded = false;
			// Outside the try, so a null StoragePath throws to the caller.
			string licensePath = getLicenseStoragePath();
			if (System.IO.File.Exists(licensePath))
			{
				try
				{
					loadActivationResultFromfile();
				}
				catch
				{
					this.activation = null;
				}
				loaded = true;
				return true;
			}
			return false;
		}

		internal void Save()
		{
			// Serializes whatever activation is held, including null.
			saveActivationResultToFile(this.activation,getLicenseStoragePath());
		}

		internal void Save(string pathToFile)
		{
			saveActivationResultToFile(this.activation, pathToFile);
		}

		/// <summary>
		/// Maps a status to a localized resource string; values with no case, such as
		/// invalidProductName, give the empty string. serviceNotAvailable also appends the current
		/// ServiceURL.
		/// </summary>
		internal string GetErrorMessageFromActivationStatus(ActivationStatus status)
		{
			string msg = string.Empty;
			switch (status)
			{
				case ActivationStatus.none:
					msg = Properties.Resources.LicenseCore_License_activationStatus_none;
					break;

				case ActivationStatus.valid:
					msg = Properties.Resources.LicenseCore_License_activationStatus_valid;
					break;

				case ActivationStatus.invalidLicenceCode:
					msg = Properties.Resources.LicenseCore_License_activationStatus_invalidLicenceCode;
					break;

				case ActivationStatus.activationlimitExceeded:
					msg = Properties.Resources.LicenseCore_License_activationStatus_activationlimitExceeded;
					break;

				case ActivationStatus.noTrialLicense:
					msg = Properties.Resources.LicenseCore_License_activationStatus_noTrialLicense;
					break;

				case ActivationStatus.internalServiceError:
					msg = Properties.Resources.LicenseCore_License_activationStatus_internalServiceErro;
					break;

				case ActivationStatus.serviceNotAvailable:
					msg = Properties.Resources.LicenseCore_License_status_serviceNotAvailable + " URL: " + ServiceURL;
					break;
			}

			return msg;
		}

		/// <summary>
		/// Same mapping for license statuses; values with no case give the empty string.
		/// </summary>
		internal string GetErrorMessageFromLicenseStatus(LicenseStatus status)
		{
			string msg = string.Empty;
			switch (status)
			{
				case LicenseStatus.none:
					msg = Properties.Resources.LicenseCore_License_status_none;
					break;

				case LicenseStatus.valid:
					msg = Properties.Resources.LicenseCore_License_status_valid;
					break;

				case LicenseStatus.invalid:
					msg = Properties.Resources.LicenseCore_License_status_invalid;
					break;

				case LicenseStatus.invalidMachineCode:
					msg = Properties.Resources.LicenseCore_License_status_invalidMachineCode;
					break;

				case LicenseStatus.invalidSignature:
					msg = Properties.Resources.LicenseCore_License_status_invalidSignature;
					break;
				
				case LicenseStatus.expired:
					msg = Properties.Resources.LicenseCore_License_status_expired;
					break;

				case LicenseStatus.internalServiceError:
					msg = Properties.Resources.LicenseCore_License_status_internalServiceError;
					break;

				case LicenseStatus.notActivated:
					msg = Properties.Resources.LicenseCore_License_status_notActivated;
					break;

				case LicenseStatus.serviceNotAvailable:
					msg = Properties.Resources.LicenseCore_License_status_serviceNotAvailable + " URL: " + ServiceURL;
					break;
				case LicenseStatus.invalidProductName:
					msg = Properties.Resources.LicenseCore_License_status_invalidProductName;
					break;

				case LicenseStatus.noTrialLicence:
					msg = Properties.Resources.LicenseCore_License_status_noTrialLicence;
					break;

				case LicenseStatus.activationlimitExceeded:
					msg = Properties.Resources.LicenseCore_License_status_activationlimitExceeded;
					break;

			}

			return msg;
		}

		/// <summary>
		/// Kept sorted by ProductName, because IncludeLicenseModule runs a binary search on it.
		/// </summary>
		private List<LicensedModule> modules = new List<LicensedModule>();
		
		internal List<LicensedModule> Modules
		{
			get
			{
				return this.modules;
			}
		}

		/// <summary>
		/// Builds one module per licensed product, with the numeric id turned into a string, then
		/// sorts them by name. A null activation or a null product list gives an empty list.
		/// </summary>
		private List<LicensedModule> CreateListModulesActivation(LicenseService.ActivationResult activation)
		{
			List<LicensedModule> mods = new List<LicensedModule>();
			if (activation != null && activation.LicensedProduct != null)
			{
				LicensedModule mod;
				foreach (LicenseService.Product p in activation.LicensedProduct)
				{
					mod = new LicensedModule();
					mod.ProductName = p.name;
					mod.ProductId = p.id.ToString();
					mods.Add(mod);
				}
				mods.Sort();
			}

			return mods;
		}

		/// <summary>
		/// Builds a probe that has only a name set and searches the sorted list for it.
		/// BinarySearch returns a non-negative index only on a match, which uses the
		/// culture-sensitive, case-sensitive string.Compare in LicensedModule.
		/// </summary>
		internal Boolean IncludeLicenseModule(string moduleName)
		{
			LicensedModule lm = new LicensedModule();
			lm.ProductName = moduleName;

			int x = modules.BinarySearch(lm);
			if (x > -1)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Stays null until the service has answered a trial validation; a failed call keeps the
		/// earlier value.
		/// </summary>
		private int? daysLeft=null;
		internal int? DaysLeft
		{
			get
			{
				return daysLeft;
			}
		}

		
		private LicenseService.Service1 getService()
		{
			// A new proxy on each call, which callers dispose with using.
			return new LicenseService.Service1() { Url = this.serviceURL};
		}
		
		#region File Handling

		/// <summary>
		/// Adds a backslash only when it is missing, so "C:\Data" and "C:\Data\" both give
		/// "C:\Data\App.lic" for ProductName "App".
		/// </summary>
		private string getLicenseStoragePath()
		{
			string storageFilePath = this.storagePath;
			if (!storageFilePath.EndsWith("\\"))
				storageFilePath = storageFilePath + "\\";
			storageFilePath = storageFilePath + this.licenseFileName;
			return storageFilePath;
		}


		private void saveActivationResultToFile(LicenseService.ActivationResult res, string pathTofile)
		{
			string licenseFilePath = pathTofile;
			// FileMode.Create overwrites any existing license file.
			using (System.IO.FileStream fs = new System.IO.FileStream(licenseFilePath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
			{
				System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(LicenseService.ActivationResult));
				ser.Serialize(fs, res);
			}
		}
		
		/// <summary>
		/// Any open or parse failure leaves activation null. Assigning it through the property
		/// resets the status and modules.
		/// </summary>
		private void loadActivationResultFromfile()
		{
			LicenseService.ActivationResult activation = null;

			string licenseFilePath = getLicenseStoragePath();

			try
			{
				using (System.IO.FileStream fs = new System.IO.FileStream(licenseFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
				{
					System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(LicenseService.ActivationResult));
					activation = ser.Deserialize(fs) as LicenseService.ActivationResult;
				}
			}
			catch
			{
				activation = null;
			}
			this.activation = activation;
		}


		#endregion



		#region  public methods

		/// <summary>
		/// Reports only the outcome of the last Load, or the value restored by
		/// ReActivateLicenseNewCode.
		/// </summary>
		internal Boolean IsLicenceLoaded()
		{
			return this.loaded;
		}

		private Boolean isValidated = false;
		internal Boolean IsLicenseValidated()
		{
			return this.isValidated;
		}


		internal Boolean IsLicenseActivated()
		{
			if (this.activation == null)
				return false;
			return true;
		}


		internal Boolean IsLicenceTrial()
		{
			if (this.activation == null)
				return false;

			// Without an activation the license is never reported as a trial.
			return this.activation.IsTrial;
		}


		/// <summary>
		/// Builds the text as LicenseInfo, a blank line, a "Licensed product:" header, then one
		/// product name per line.
		/// </summary>
		internal string GetLicenseInfo()
		{
			if (activation == null)
				return string.Empty;

			string info = activation.LicenseInfo + Environment.NewLine + Environment.NewLine;
			info = info + "Licensed product:" + Environment.NewLine;

			foreach (LicenseService.Product p in activation.LicensedProduct)
			{
				info = info + p.name + Environment.NewLine;
			}

			return info;
		}

		/// <summary>
		/// Remote call; any exception from the service is replaced by a fixed message, and no
		/// activation gives the empty string.
		/// </summary>
		internal string GetLicenseServiceInfo()
		{
			string info = string.Empty;
			if (activation == null)
				return string.Empty;

			using (LicenseService.Service1 service = getService())
			{
				try
				{
					info = service.LicenseInfo(activation);
				}
				catch
				{
					info = "Service internal error.";
				}
			}
			return info;
		}

		/// <summary>
		/// Checks run in a fixed order, and each failure sets the status and returns early:
		/// activation present, product name, signature, machine code, then the service check for
		/// trials. isValidated is set first, so it becomes true whatever the outcome.
		/// </summary>
		internal void Validate(FingerPrint fr)
		{
			this.isValidated = true;
			if (this.activation == null)
			{
				// A status that is already valid is kept. Any other status becomes invalid, then
				// the outcome of the last activation attempt may replace it, for example
				// activationlimitExceeded maps to the license status of the same name.
				if (this.status != LicenseStatus.valid)
					this.status = LicenseStatus.invalid;

				if (lastActivationStaus != ActivationStatus.none)
				{
					if (lastActivationStaus == ActivationStatus.activationlimitExceeded)
						this.status = LicenseStatus.activationlimitExceeded;
					else if (lastActivationStaus == ActivationStatus.internalServiceError)
						this.status = LicenseStatus.internalServiceError;
					else if (lastActivationStaus == ActivationStatus.invalidLicenceCode)
						this.status = LicenseStatus.invalid;
					else if (lastActivationStaus == ActivationStatus.noTrialLicense)
						this.status = LicenseStatus.noTrialLicence;
					else if (lastActivationStaus == ActivationStatus.serviceNotAvailable)
						this.status = LicenseStatus.serviceNotAvailable;
					else if (lastActivationStaus == ActivationStatus.invalidProductName)
						this.status = LicenseStatus.invalidProductName;
				}

				return;
			}

			// Ordinal, case-sensitive comparison against the product name inside the signed
			// activation.
			if (!string.Equals(productName, activation.ProductName))
			{
				this.status = LicenseStatus.invalidProductName;
				return;
			}

			try
			{
				// Any exception while building the verifier or verifying counts as an invalid
				// signature.
				CryptGenerator rsa = new CryptGenerator(this.key);
				if (!rsa.Verify(activation))
				{
					this.status = LicenseStatus.invalidSignature;
					return;
				}
			}
			catch
			{
				this.status = LicenseStatus.invalidSignature;
				return;
			}

			MachineCodeClass mc = new MachineCodeClass();
			// A trial is bound to the strong code (a hash of system info), any other license to
			// the light code (a hash of the machine name). A supplied fingerprint replaces the
			// local machine's values.
			if (activation.IsTrial)
			{
				if (fr == null)
				{
					if (!mc.ValidateStrongMachineCode(activation.MachineCode))
					{
						this.status = LicenseStatus.invalidMachineCode;
						return;
					}
				}
				else
				{
					if (!mc.ValidateStrongMachineCode(activation.MachineCode, fr))
					{
						this.status = LicenseStatus.invalidMachineCode;
						return;
					}
				}
			}
			else
			{
				if (fr == null)
				{
					if (!mc.ValidateLightMachineCode(activation.MachineCode))
					{
						this.status = LicenseStatus.invalidMachineCode;
						return;
					}
				}
				else
				{
					if (!mc.ValidateLightMachineCode(activation.MachineCode, fr))
					{
						this.status = LicenseStatus.invalidMachineCode;
						return;
					}
				}
			}


			if (activation.IsTrial)
			{
				try
				{
					using (LicenseService.Service1 service = getService())
					{
						LicenseService.ValidateResult valRes = service.Validate(activation);
						// The service's numeric status is cast directly, so its numbering must
						// match LicenseStatus.
						this.status = (LicenseStatus)valRes.LicenseStatus;
						daysLeft = valRes.DaysLeft;
					}
					return;
				}
				catch
				{
					// A failed call gives serviceNotAvailable and leaves daysLeft as it was.
					status = LicenseStatus.serviceNotAvailable;
				}
			}
			else
			{
				this.status = LicenseStatus.valid;
			}
		}

		internal void Validate()
		{
			Validate(null);
		}


		/// <summary>
		/// Snapshots the status, code, flags and activation, then tries the new code with this
		/// machine's codes. Success saves and validates. Failure restores the snapshot, because
		/// ActivateLicense may already have changed the status or the activation.
		/// </summary>
		internal ActivationStatus ReActivateLicenseNewCode(string licenseCodeNew)
		{
			string oldCode = this.LicenseCode;
			LicenseStatus st = this.status;
			Boolean loaded = this.loaded;
			Boolean validated = this.isValidated;
			LicenseService.ActivationResult act = this.actObject;
			
			this.LicenseCode = licenseCodeNew;
			ActivationStatus res = this.ActivateLicense();
			if (res == ActivationStatus.valid)
			{
				this.Save();
				this.Validate();
			}
			else
			{
				this.LicenseCode = oldCode;
				this.status = st;
				this.loaded =loaded;				
				this.isValidated = validated;
				// Assigning the field instead of the property skips the setter's reset, so the
				// restored status and isValidated are kept.
				this.actObject = act;
			}
			return res;
		}

		/// <summary>
		/// Activates for the machine described by the fingerprint and stores the file under
		/// pathTodir. Validation then compares against the fingerprint instead of the local
		/// machine.
		/// </summary>
		internal ActivationStatus ActivateServer(FingerPrint fr, string licenseCode, string pathTodir)
		{
			this.LicenseCode = licenseCode;
			this.storagePath = pathTodir;			
			ActivationStatus a = this.ActivateLicense(fr.LightMachineCode, fr.StrongMachineCode, fr.MachineName);
			if (a == ActivationStatus.valid)
			{
				this.Save();
				this.Validate(fr);
			}
			return a;
		}

		/// <summary>
		/// Sends the current activation back to the service. The returned result is assigned and
		/// saved even when it is not valid, and then Validate recomputes the status. Any exception
		/// gives serviceNotAvailable.
		/// </summary>
		internal ActivationStatus ReActivateLicenseCurrent()
		{
			ActivationStatus status;
			using (LicenseService.Service1 service = this.getService())
			{
				try
				{
					LicenseService.ActivationResult actResult = null;
					actResult = service.ReActivate(activation);
					this.activation = actResult;
					status = (ActivationStatus)actResult.ActivationStatus;
					if (status == ActivationStatus.valid)
					{
						this.activation = actResult;
					}
					else
					{
						this.status = LicenseStatus.notActivated;
					}
					this.Save();
					this.Validate();
					return status;
				}
				catch
				{
					this.status = LicenseStatus.serviceNotAvailable;
					return ActivationStatus.serviceNotAvailable;
				}
			}
		}
		


		/// <summary>
		/// Outcome of the last ActivateLicense call; Validate reads it when no activation is held.
		/// </summary>
		private ActivationStatus lastActivationStaus = ActivationStatus.none;
		/// <summary>
		/// A valid result replaces the activation. Any other result keeps the existing one and sets
		/// the status to notActivated. The light code goes into MachineCodeA and the strong code
		/// into MachineCodeB.
		/// </summary>
		internal ActivationStatus ActivateLicense(string LigthMachineCode, string StrongMachineCode, string machineName)
		{
			lastActivationStaus = ActivationStatus.none;
			if (this.licenseCode == null)
			{
				if (isCodeSet)
				{
					this.status = LicenseStatus.noTrialLicence;
					lastActivationStaus = ActivationStatus.noTrialLicense;
					return ActivationStatus.noTrialLicense;
				}
				else
				{
					// A fresh empty result goes through the setter, so the status and modules are
					// reset before the status is set to invalid.
					this.activation = new LicenseService.ActivationResult();
					this.status = LicenseStatus.invalid;
					lastActivationStaus = ActivationStatus.invalidLicenceCode;
					return ActivationStatus.invalidLicenceCode;
				}
			}

			// A code for another product gives the caller invalidLicenceCode but leaves the status
			// as invalidProductName.
			if (!string.Equals(licenseCode.ProductName, productName))
			{
				status = LicenseStatus.invalidProductName;
				lastActivationStaus = ActivationStatus.invalidLicenceCode;
				return ActivationStatus.invalidLicenceCode;
			}

			using (LicenseService.Service1 service = getService())
			{
				LicenseService.ActivationRequest actRequest = new LicenseService.ActivationRequest();
				actRequest.LicenceCode = licenseCode.LicenceCode;
				actRequest.MachineCodeA = LigthMachineCode;
				actRequest.MachineCodeB =StrongMachineCode;
				actRequest.MachineName = machineName;

				try
				{
					LicenseService.ActivationResult actResult = service.Activate(actRequest);
					ActivationStatus res = (ActivationStatus)actResult.ActivationStatus;
					this.lastActivationStaus = res;
					if (res == ActivationStatus.valid)
					{
						this.activation = actResult;
					}
					else
					{
						this.status = LicenseStatus.notActivated;
					}
					return res;
				}
				catch
				{
					// Any exception, whether network or service, is reported as
					// serviceNotAvailable.
					status = LicenseStatus.serviceNotAvailable;
					this.lastActivationStaus = ActivationStatus.serviceNotAvailable;
					return ActivationStatus.serviceNotAvailable;
				}
			};
		}

		internal ActivationStatus ActivateLicense()
		{
			// Uses this machine's own codes and name.
			return ActivateLicense(MachineCodeClass.GetLightMachineCode(), MachineCodeClass.GetStrongMachineCode(), MachineCodeClass.GetMachineName());
		}

		#endregion
	}
}
