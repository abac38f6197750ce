/*
 * Finds a path beside the given file that no existing file uses, by adding _tmp and a growing
 * counter to the file name.
 */
using System.IO;

namespace SoldeNor.Utilities.FileUtils
{
    public class FileNameUtils
    {
        /// <summary>
        /// A free temporary file name beside the given file
        /// </summary>
        public static string GetFileTempName(string path)
        {
            string folder = Path.GetDirectoryName(path);
            string name = Path.GetFileNameWithoutExtension(path);
            string extension = Path.GetExtension(path);
            int index = 0;
            string tempName;
            do
            {
                // The counter starts at 0, so a.txt gives a_tmp0.txt, then a_tmp1.txt if that one
                // exists.
                tempName = Path.Combine(folder, name + "_tmp" + index + extension);
                index++;
            } while (File.Exists(tempName));
            return tempName;
        }
    }
}
