/*
 * Entry point: runs the update form, passing the command-line arguments, from which the form reads
 * /snooze or /force.
 */
using System;
using System.Windows.Forms;

namespace WWUpdate
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmUpdate(args));
        }
    }
}
