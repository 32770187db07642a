/*
 * A COM-visible interface for licence queries: feature and serial checks, dongle presence, demo
 * and mode state, and a licence form that takes a window handle. Its ref parameters give a second
 * result next to the return value.
 */
using System;
using System.Runtime.InteropServices;

namespace RensaTra
{
	[ComVisible(true)]
	[Guid("74DBF249-1A82-4cae-B050-89E23715ED6B")]
	public interface I_BELRALIN_COM
	{
		bool IsUserLicensedToRun(string featureName);

		bool IsUserLicensedToUseVB(string vbSerialNumber);

		bool IsSecurityStillValidForApp(string appName, ref bool needUpdate);

		void UpdateClientRunningTimeInNSF(int minutes);

		void StartSecurity(string ascentProgram, ref int status);

		string GetFeaturesString();

		string GetVBSerialNumbers();

		bool IsDongleConnected();

		void ShowLicenseForm(string appName, ref bool needUpdate, int ascentWindowHandle);

		int GetAscentMode();

		bool IsInDemo();

		bool Setup();

		bool IsLicenseManagementFormVisible();

		string GetCLK();

		int GetAllRegions();

		bool IsMachineBlacklisted();
	}
}
