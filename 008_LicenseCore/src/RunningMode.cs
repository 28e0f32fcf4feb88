namespace LicenseCore
{
	/// <summary>
	/// Running modes as ValidateMode values, so they compare with LicenseManager.Mode. Unknown is
	/// 0, the service mode.
	/// </summary>
	internal static class RunningMode
	{
		internal const ValidateMode Unknown = ValidateMode.service;
	}
}
