/*
 * Builds machine identifiers as uppercase hex MD5 hashes. The light code hashes the machine name;
 * the strong code hashes the machine name plus selected WMI properties, stripped to ASCII letters
 * and digits. The validate methods compare a stored code, ignoring case, with a value computed
 * locally or taken from a FingerPrint. The flags in SystemInfo choose which WMI queries feed the
 * strong code.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Management;

namespace LicenseCore
{
	internal class MachineCodeClass
	{

		/// <summary>
		/// ASCII encoding turns non-ASCII characters into '?' before hashing. The 16 hash bytes
		/// become 32 uppercase hex characters through "X2".
		/// </summary>
		private static string calculateMD5Hash(string input)
		{
			MD5 md5 = System.Security.Cryptography.MD5.Create();
			byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
			byte[] hash = md5.ComputeHash(inputBytes);
			
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < hash.Length; i++)
			{
				sb.Append(hash[i].ToString("X2"));
			}

			return sb.ToString();
		}

		internal static string GetMachineName()
		{
			return Environment.MachineName;
		}

		internal static string GetStrongMachineCode()
		{
			// The machine name seeds the string that the WMI values are appended to.
			string SoftwareName = SystemInfo.GetSystemInfo(Environment.MachineName);
			return calculateMD5Hash(SoftwareName);
		}

		internal static string GetLightMachineCode()
		{
			string SoftwareName = Environment.MachineName;
			return calculateMD5Hash(SoftwareName);
		}
		
		internal Boolean ValidateStrongMachineCode(string code)
		{
			string validationCode = GetStrongMachineCode();
			return string.Equals(code, validationCode, StringComparison.InvariantCultureIgnoreCase);
		}
		internal Boolean ValidateLightMachineCode(string code)
		{
			string validationCode = GetLightMachineCode();
			return string.Equals(code, validationCode, StringComparison.InvariantCultureIgnoreCase);
		}

		/// <summary>
		/// Uses a code computed elsewhere and carried by the fingerprint instead of querying this
		/// machine.
		/// </summary>
		internal Boolean ValidateStrongMachineCode(string code,FingerPrint fr)
		{
			string validationCode = fr.StrongMachineCode;
			return string.Equals(code, validationCode, StringComparison.InvariantCultureIgnoreCase);		
		}
		internal Boolean ValidateLightMachineCode(string code,FingerPrint fr)
		{
			string validationCode = fr.LightMachineCode;
			return string.Equals(code, validationCode, StringComparison.InvariantCultureIgnoreCase);
		}

		private static class SystemInfo
		{
			/// <summary>
			/// Mutable static flags: changing any of them changes every strong code, so trial
			/// activations bound to the old code stop matching.
			/// </summary>
			internal static bool UseProcessorID = false;		
			internal static bool UseBaseBoardProduct = false;				
			internal static bool UseBaseBoardManufacturer = false;			
			internal static bool UseDiskDriveSignature = true;
			internal static bool UseVideoControllerCaption = false;			
			internal static bool UsePhysicalMediaSerialNumber = false;		
			internal static bool UseBiosVersion = false;					
			internal static bool UseWindowsSerialNumber = true;

		   
			/// <summary>
			/// Values are appended in a fixed order and non-alphanumerics are stripped afterwards.
			/// For example, "PC-1" plus a signature "1234" gives "PC-11234", which becomes
			/// "PC11234".
			/// </summary>
			internal static string GetSystemInfo(string SoftwareName)
			{
				if (UseProcessorID) SoftwareName += RunQuery("Processor", "ProcessorId");
				if (UseBaseBoardProduct) SoftwareName += RunQuery("BaseBoard", "Product");
				if (UseBaseBoardManufacturer) SoftwareName += RunQuery("BaseBoard", "Manufacturer");
				if (UseDiskDriveSignature) SoftwareName += RunQuery("DiskDrive", "Signature");
				if (UseVideoControllerCaption) SoftwareName += RunQuery("VideoController", "Caption");
				if (UsePhysicalMediaSerialNumber) SoftwareName += RunQuery("PhysicalMedia", "SerialNumber");
				if (UseBiosVersion) SoftwareName += RunQuery("BIOS", "Version");
				if (UseWindowsSerialNumber) SoftwareName += RunQuery("OperatingSystem", "SerialNumber");


				SoftwareName = RemoveUseLess(SoftwareName);

				return SoftwareName;
			}

		
			/// <summary>
			/// Walks backwards so a removal never shifts characters not yet checked. It keeps ASCII
			/// letters, tested through ToUpper but left in their original case, and digits.
			/// </summary>
			private static string RemoveUseLess(string st)
			{
				char c;
				for (int i = st.Length - 1; i >= 0; i--)
				{
					c = Char.ToUpper(st[i]);
					if (c < 'A' || c > 'Z')
					{
						if (c < '0' || c > '9')
						{
							st = st.Remove(i, 1);
						}

					}
				}
				return st;
			}

			private static string RunQuery(string TableName, string MethodName)
			{
				ManagementObjectSearcher myObject =
				new ManagementObjectSearcher("Select * from Win32_" + TableName);
				ManagementObjectCollection objects;
				try
				{
					objects = myObject.Get();
				}
				catch (NotImplementedException)
				{
					// Mono has no WMI and throws here; that counts as no instances.
					return "";
				}
				// Returns the first instance whose property converts to a string. A null value
				// throws and is skipped, and no usable instance gives the empty string.
				foreach (ManagementObject obj in objects)
				{
					try
					{
						return obj[MethodName].ToString();
					}
					catch{}
				}
				return "";
			}


		}

		
	}
}
