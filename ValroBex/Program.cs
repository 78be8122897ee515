/*
 * Loads the saved settings and applies them before Form1 is created, then sets the standard
 * Windows Forms rendering options and runs Form1 until it closes.
 */
using System;
using System.Windows.Forms;
using Calletro.Valleno.DLL.AK_AllSetting;

namespace ValroBex
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            SaveLoadSetting.LoadAndSetResourceFile();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
