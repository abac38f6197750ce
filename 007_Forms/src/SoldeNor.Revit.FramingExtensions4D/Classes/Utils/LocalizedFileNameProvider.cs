using System.Globalization;
using System.IO;

namespace SoldeNor.Revit.FramingExtensions4D.Classes.Utils
{
    public static class LocalizedFileNameProvider
    {
        /// <summary>The file name for the current UI language: the name itself for English, else name_xx.ext</summary>
        public static string GetLocalizedFileName(string fileName)
        {
            string language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            if (language == "en" || language == CultureInfo.InvariantCulture.TwoLetterISOLanguageName)
            {
                return fileName;
            }
            return Path.GetFileNameWithoutExtension(fileName) + "_" + language + Path.GetExtension(fileName);
        }
    }
}
