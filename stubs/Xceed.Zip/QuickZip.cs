// Stand-in for Xceed Zip. It is a licence check kept in force: like a stand-in for a licence
// server it always refuses. It takes no key as valid, and Unzip holds no unzip code: it throws
// LicenseException every time.
using System;

namespace Xceed.Zip
{
	public class Licenser
	{
		public static string LicenseKey { get; set; }
	}

	public class QuickZip
	{
		public static void Unzip(string zipFileName, string destinationFolder, string filesToUnzip)
		{
			throw new LicenseException("Xceed Zip stand-in: no licence, unzip of " + zipFileName + " refused");
		}
	}

	public class LicenseException : Exception
	{
		public LicenseException(string message) : base(message)
		{
		}
	}
}
