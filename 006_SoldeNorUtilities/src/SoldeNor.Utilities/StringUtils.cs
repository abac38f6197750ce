using System.IO;

namespace SoldeNor.Utilities
{
    public class StringUtils
    {
        /// <summary>
        /// Replaces the characters a file name can't hold, keeping folder separators
        /// </summary>
        public static string PrepareFileName(string fileName)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                if (c != '\\' && c != '/')
                {
                    fileName = fileName.Replace(c, '_');
                }
            }
            return fileName;
        }
    }
}
