using System;
using System.IO;
using System.Reflection;
using Microsoft.VisualBasic.CompilerServices;

namespace ipkg
{
	// Shared by the five installers (their API halves are partial).
	partial class API
	{
		// The package is done (or refused): it removes itself, so it doesn't run again. Where the
		// file is still locked, the boot form deletes the bin\*.ipkg that are left.
		public static void Remove()
		{
			try
			{
				File.Delete(Assembly.GetExecutingAssembly().Location);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}
	}
}
