/*
 * Starts the Windows Forms application with visual styles on and runs the login form as its main
 * window.
 */
using System;
using System.Windows.Forms;
using temple.from;

namespace temple
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new from.login()); 
        }
    }
}
