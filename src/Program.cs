using System;
using System.Windows.Forms;

namespace DALMETRA
{
    static class Program
    {
        /// <summary>
        /// The program starts at the main window, MenuForm.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MenuForm());
        }
    }
}
