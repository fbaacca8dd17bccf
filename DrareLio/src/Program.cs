namespace DrareLio
{
    using System;
    using System.Windows.Forms;

    static class Program
    {
        /// <summary>
        /// Runs the dialog named by the first argument: export, import or sdcard. Any other
        /// argument, or none, runs the Download dialog.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            switch (args.Length > 0 ? args[0] : "")
            {
                case "export":
                    Application.Run(new frmGARRALIADeviceExport());
                    break;
                case "sdcard":
                    Application.Run(new frmSDCardFix());
                    break;
                default:
                    Application.Run(new frmGARRALIADeviceImport());
                    break;
            }
        }
    }
}
