using System.IO;
using System.Windows.Forms;

namespace CpuReaderTest
{
    public class FileLib
    {
        /// <summary>
        /// The folder of local.sycrt: the program's folder.
        /// </summary>
        public static string path = Application.StartupPath;

        /// <summary>
        /// Deletes the file if it is there. A file that cannot be deleted throws only when
        /// blnThrow is true.
        /// </summary>
        public static void DeleteFile(string file, bool blnThrow)
        {
            try
            {
                if (File.Exists(file))
                {
                    File.Delete(file);
                }
            }
            catch (IOException)
            {
                if (blnThrow)
                {
                    throw;
                }
            }
        }
    }
}
