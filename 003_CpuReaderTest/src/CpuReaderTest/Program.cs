/*
 * Joins the command-line arguments into one hyphen-separated string and starts the Windows Forms
 * message loop with a QrCodeSys form built from that string.
 */
using System;
using System.Windows.Forms;

namespace CpuReaderTest
{
    //主程式
    static class Program
    {
        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string str = "";
            // Arguments { "A", "B", "C" } give "A-B-C"; with no arguments the form receives "".
            for (int i = 0; i < args.Length;i++ )
            {
                if (i == 0)
                {
                    str = args[i];
                }
                else
                {
                    str = str + "-" + args[i];
                }
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new QrCodeSys(str));
        }
    }
}
