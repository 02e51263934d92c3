/*
 * Turns on visual styles and GDI text rendering for new controls, then runs Form_Main as the main
 * window until it closes.
 */
using System;
using System.Windows.Forms;

namespace GW_249xM_Utility
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form_Main());
        }
    }
}
