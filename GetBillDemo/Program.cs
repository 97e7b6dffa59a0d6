/*
 * Entry point: starts WinForms with visual styles and runs the Demo window until it closes.
 */
using System;
using System.Windows.Forms;

namespace GetBillDemo
{
    public class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Demo());
        }
    }
}
