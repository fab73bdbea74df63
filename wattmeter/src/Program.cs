/*
 * Runs Form_main as the main window on a single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;

namespace wattmeter
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form_main());
        }
    }
}
