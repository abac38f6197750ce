/*
 * Keeps named string settings as data slots on the current AppDomain, so code running in the same
 * domain shares them without passing them around. SetValue and GetValue wrap AppDomain.SetData and
 * GetData, swallow exceptions, and fall back to a caller default when a key holds nothing; almost
 * every other member is a getter or setter over a fixed key. InitAppDomain seeds the language,
 * help URL and product and sub-product folder names that ApplicationData later reads. The
 * sub-product value also drives the CLT, OAK and DOCUMENTATION checks.
 */
using Ac.Products;
using SoldeNor.ProgressBar;
using SoldeNor.Utilities.WebUtils;
using System;

namespace SoldeNor.Utilities.AppDomainUtils
{
    public class ConfigAppDomain
    {
        /// <summary>
        /// Reads the "…LibraryPathFull" key, which is not the "…LibraryPath" key that
        /// SetComponentLibaryPath writes.
        /// </summary>
        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            return GetValue("PelreLiaRevitBidExtentionsG52.LibraryPathFull", "");
        }

        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsG52.LibraryPath", path);
            }
            catch { }

        }

        public static string GetComponentLibaryPath()
        {
            return GetValue("PelreLiaRevitBidExtentionsG52.LibraryPath", "");
        }

        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                SetValue("SoldeNor.Domain.LibraryPath", path);
            }
            catch { }
        }
        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                return GetValue("SoldeNor.Domain.LibraryPath", "");
            }
            catch { }
            return "";
        }

        public static string GetComponentDataFolderPathDomain()
        {
            try
            {
                return GetValue("Ac.Domain.DataFolderPath", "");
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Values are stored as plain objects in the AppDomain; a failing write is swallowed
        /// silently.
        /// </summary>
        public static void SetValue(string code, string value)
        {
            try
            {
                AppDomain.CurrentDomain.SetData(code, value);
            }
            catch { }
        }

        /// <summary>
        /// Any stored object comes back through ToString. A null or missing slot, or an exception,
        /// yields defaulValue, so callers cannot tell an unset key from one set to the default.
        /// </summary>
        public static string GetValue(string code, string defaulValue)
        {
            try
            {
                var value = AppDomain.CurrentDomain.GetData(code);
                if (value != null)
                {
                    return value.ToString();
                }
                else
                {
                    return defaulValue;
                }
            }
            catch { }
            return defaulValue;
        }

        /// <summary>
        /// Both tests are case-sensitive: "documentation" does not match. Either the sub-product
        /// key or its CLT variant may carry the value.
        /// </summary>
        public static bool IsSmartDocumentation()
        {
            if (GetValue("ApplicationData_SubProductG52", "") == "DOCUMENTATION")
            {
                return true;
            }
            if (GetValue("ApplicationData_SubProductG52CLT", "") == "DOCUMENTATION")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only for the exact sub-product values "CLT" or "OAK"; it reads the same key twice.
        /// </summary>
        public static bool IsWoodFramingClt()
        {
            if (GetValue("ApplicationData_SubProductG52", "") == "CLT" || GetValue("ApplicationData_SubProductG52", "") == "OAK")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ApplicationData.GetFileName uses this to switch to the StaticFolder setting.
        /// </summary>
        public static bool IsWoodFramingCltOrSmartDocumentation()
        {
            if (IsWoodFramingClt())
            {
                return true;
            }
            if (IsSmartDocumentation())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Call this before resolving any ApplicationData paths, so that the product and
        /// sub-product names are in place. SetValue swallows its own errors, so only
        /// Progress.HideCancelButton can reach the catch, and if it throws, the ActiveFunction
        /// reset that follows is skipped.
        /// </summary>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductG52, string ApplicationData_SubProductG52, string HelpURL)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsG52.LocalizationLanguage", LocalizationLanguage);
                SetValue("PelreLiaRevitBidExtentionsG52.HelpURL", HelpURL);
                SetValue("ApplicationData_ProductG52", ApplicationData_ProductG52);
                SetValue("ApplicationData_SubProductG52", ApplicationData_SubProductG52);

                Progress.HideCancelButton();
                SetValue("PelreLiaRevitBidExtentionsG52.ActiveFunction", "");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Performs the same initialization and then records the component display name.
        /// </summary>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductG52, string ApplicationData_SubProductG52, string HelpURL, string ComponentDisplayName)
        {
            InitAppDomain(LocalizationLanguage, ApplicationData_ProductG52, ApplicationData_SubProductG52, HelpURL);
            SetComponentDisplayName(ComponentDisplayName);
        }
        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            SetValue("PelreLiaRevitBidExtentionsG52.ComponentDisplayName", ComponentDisplayName);
        }

        public static void SetComponentName(string componentName)
        {
            SetValue("PelreLiaRevitBidExtentionsG52.ComponentName", componentName);
        }

        public static string GetComponentDisplayName()
        {
            return GetValue("PelreLiaRevitBidExtentionsG52.ComponentDisplayName", "");
        }

        public static void SetActiveFunction(string value)
        {
            SetValue("PelreLiaRevitBidExtentionsG52.ActiveFunction", value);
        }

        public static string GetActiveFunction()
        {
            return GetValue("PelreLiaRevitBidExtentionsG52.ActiveFunction", "");
        }

        /// <summary>
        /// Falls back to "tools4revit" when no component name has been set.
        /// </summary>
        public static string GetComponentName()
        {
            return GetValue("PelreLiaRevitBidExtentionsG52.ComponentName", "tools4revit");
        }
        public static void SetDisplayVersion(string displayVersion)
        {
            SetValue("PelreLiaRevitBidExtentionsG52.DisplayVersion", displayVersion);
        }

        public static string GetDisplayVersion()
        {
            return GetValue("PelreLiaRevitBidExtentionsG52.DisplayVersion", "");
        }

        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            SetValue("PelreLiaRevitBidExtentionsG52.ProgramDataForlder", programDataForlder);
        }

        public static string GetComponentProgramDataForlder()
        {
            return GetValue("PelreLiaRevitBidExtentionsG52.ProgramDataForlder", "");
        }

        /// <summary>
        /// Opens the help URL stored by InitAppDomain. A blank URL does nothing, and any error
        /// while opening it is swallowed.
        /// </summary>
        public static void ShowHelp()
        {
            try
            {
                string url = GetHelpUrl("");
                if (!string.IsNullOrWhiteSpace(url))
                    HttpLinkLauncher.OpenLink(url);
            }
            catch (Exception)
            {
            }
        }

        public static string GetHelpUrl(string defaultValue = "")
        {
            return GetValue("PelreLiaRevitBidExtentionsG52.HelpURL", defaultValue);
        }

        public static void SetComponentLibraryUnitType(string unitType)
        {
            try
            {
                SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
            }
            catch
            {
            }
        }

        public static string GetComponentLibraryUnitType()
        {
            try
            {
                return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// The key is built from the component's "AppGuid" parameter value: for example, a value
        /// "abc" reads the key "abcHelpUrl". A missing parameter, a blank value or URL, or any
        /// exception gives an empty string.
        /// </summary>
        public static string GetHelpAdress(Component component)
        {
            try
            {
                Parameter appProduct = component.Parameters.Find(x => x.Key == "AppGuid");
                if (appProduct != null && !string.IsNullOrWhiteSpace(appProduct.Value))
                {
                    string helpUrl = GetValue(appProduct.Value + "HelpUrl", "");
                    if (!string.IsNullOrWhiteSpace(helpUrl))
                    {
                        return helpUrl;
                    }
                }
            }
            catch { }
            return string.Empty;
        }

        /// <summary>
        /// Setter for the Desired Language variable in the App Domain
        /// </summary>
        /// <param name="twoLetterIsoLanguage">two letter iso language name, null or blank sets "en"</param>
        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            {
                twoLetterIsoLanguage = "en";
            }
            SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        /// <summary>
        /// Getter for the Desired Language variable in the App Domain
        /// </summary>
        /// <returns>two letter iso language name, returns defaults to "en" if variable is not set</returns>
        public static string GetDesiredLanguage(string defaultValue = "en")
        {
            return GetValue(DesiredLanguageDomainKey, defaultValue);
        }

        /// <summary>
        /// Slot name shared by SetDesiredLanguage and GetDesiredLanguage. They read this static
        /// field at call time, so assigning it moves both to a different slot.
        /// </summary>
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";

        /// <summary>
        /// Slot read by GetPanelNameBySmartDock.
        /// </summary>
        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";

        /// <summary>
        /// Slot read by GetDockVendorDomainValue.
        /// </summary>
        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";


        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return GetValue(SmartDockVendorDomainKey, defaultValue);
        }

        /// <summary>
        /// Falls back to "TOOLS 4 BIM" when no panel name is stored.
        /// </summary>
        public static string GetPanelNameBySmartDock()
        {
            return GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }
    }
}
