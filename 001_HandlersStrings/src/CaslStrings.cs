#region using

using System;
using System.Resources;
using System.Globalization;
using System.Reflection;
using System.Threading;

#endregion
namespace HandlersStrings
{
	/// <summary>
	/// This class contains the culture-specific strings for the HandlersStrings assembly
	/// </summary>
	public class CaslStrings
	{
		/// <summary>
		/// LCIDs compared against ci.LCID.
		/// </summary>
		private const int ZH_TW = 1028; // 0x404
		private const int ZH_SAR = 3076; // 0xC04
		//Instance variables
		private ResourceManager rmStrings;
		private CultureInfo ci;
		//Properties
		/// <summary>
		/// property to retrieve the resource manager
		/// </summary>
		public ResourceManager RmStrings
		{
			get
			{
				return this.rmStrings;
			}
		}
		/// <summary>
		/// property to retrieve the culture info class
		/// </summary>
		public CultureInfo CI
		{
			get
			{
				return this.ci;
			}
		}
		//Methods
		/// <summary>
		/// constructor for CaslStrings which initializes the culture and the resource manager
		/// </summary>
		public CaslStrings()
		{
			// initialize class
			try
			{
				//get the culture from the current thread information

				//	Some Chinese cultures use different characters for writing, eg Traditional vs Simplified.
				//	When the user has the Hong Kong SAR culture we use Traditional (Taiwan) instead.
				ci = Thread.CurrentThread.CurrentCulture;
				if(ci.LCID==ZH_SAR)
				{
					// Hong Kong SAR resources are not looked up directly; Traditional Chinese text
					// is taken from the Taiwan culture instead.
					ci=new CultureInfo(ZH_TW);
				}
			}
			catch(Exception )
			{
				//When thread culture is strange or unset, use machine version
				ci = new CultureInfo(CultureInfo.InstalledUICulture.LCID);
			}
			try
			{
				//access resource manager
				Assembly assembly = this.GetType().Assembly;
				// The base name must match the embedded .resources name in full, namespace
				// included; a wrong name only shows up later as the placeholder text from
				// GetString.
				rmStrings = new ResourceManager("HandlersStrings.Resources.string",assembly);
			}
			catch(Exception )
			{
				//	Failures are ignored here; GetString returns a placeholder message
				//	when the resource manager is not available.
			}
		}
		/// <summary>
		/// This method returns a localized string based on the current culture for 
		/// then given resource id
		/// </summary>
		/// <param name="sID">identifier of the resource being requested</param>
		/// <returns>string containing the localized resource</returns>
		public string GetString(string sID)
		{
			string sLocalizedString = "<<<String for '" + sID + "' not found.>>>";

			try
			{
				//attempt to get string in the expected culture
				sLocalizedString = rmStrings.GetString(sID, ci);
				// ResourceManager walks the fallback chain from ci to the neutral resources, so
				// null here means the key is missing in every culture tried.
				if (sLocalizedString == null)
				{
					//if all else fails, return error message
					sLocalizedString = "<<<String for '" + sID + "' where culture is " + ci.EnglishName + " not found.>>>";
				}
			}
			catch(System.Resources.MissingManifestResourceException )
			{
				// Raised when no resources exist for ci or any fallback culture, including the
				// neutral one embedded in this assembly.
				sLocalizedString = "<<<String for '" + sID + "' not found.>>>";
			}
			catch
			{
				// Also reached with a NullReferenceException when the constructor failed to create
				// rmStrings, and with an ArgumentNullException when sID is null.
				sLocalizedString = "<<<String for '" + sID + "' not found.>>>";
			}
			return sLocalizedString;
		}
	}
}
