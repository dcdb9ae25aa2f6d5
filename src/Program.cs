using System;
using System.Windows.Forms;

namespace Edu
{
    static class Program
    {
        /// <summary>
        /// Opens the main window, whose menu leads to the other forms.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
