using System;
using System.Configuration;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace AutoScale
{
    /// <summary>
    /// The start. Where WPF runs, App starts as before. Under Mono, which has no WPF, it does the main
    /// window's part for the dialogs: reads the settings they use, signs in, loads the AppConfig table
    /// and opens the dialog named on the command line, modal as the main window opens it.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (Type.GetType("Mono.Runtime") == null)
            {
                StartWpf();
                return 0;
            }
            ReadSettings();
            Application.EnableVisualStyles();
            new UserAuthority.BLL.B_Api().Login();
            new BLL.Forms.B_AppConfig().GetAppConfigList();
            Form dialog = args.Length > 0 ? OpenDialog(args) : null;
            if (dialog == null)
            {
                Console.Error.WriteLine("usage: AutoScale.exe frm_MaterialAndBucket|frm_PrintBarcode|frm_WorkOrderAdd|frm_WorkOrderAdd_B|frm_WorkOrderFormula_B WorkOrderNo [Authority]");
                return 1;
            }
            dialog.ShowDialog();
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void StartWpf()
        {
            App.Main();
        }

        /// <summary>
        /// The settings the dialogs use, read from App.config as App reads them.
        /// </summary>
        public static void ReadSettings()
        {
            var settings = ConfigurationManager.AppSettings;
            Common.Mtd.MachineID = string.IsNullOrWhiteSpace(settings["MachineID"]) ? "1" : settings["MachineID"];
            Common.Mtd.MachineType = string.IsNullOrWhiteSpace(settings["MachineType"]) ? 20 : int.Parse(settings["MachineType"]);
            Common.Mtd.FunctionType = string.IsNullOrWhiteSpace(settings["FunctionType"]) ? 0 : int.Parse(settings["FunctionType"]);
            Common.Mtd.Language = settings["Language"];
            Common.Mtd.FormulaNeedVerify = settings["FormulaNeedVerify"] == "Y";
            Common.Mtd.PrintBarcode = settings["PrintBarcode"] == "Y";
            Common.Mtd.ManualScaleConfig = settings["ManualScaleConfig"];
            Common.Mtd.MSBucket = Common.Mtd.ManualScaleConfig.Split('-')[0] == "1";
        }

        public static Form OpenDialog(string[] args)
        {
            switch (args[0])
            {
                case "frm_MaterialAndBucket": return new Forms.frm_MaterialAndBucket();
                case "frm_PrintBarcode": return new Forms.frm_PrintBarcode();
                case "frm_WorkOrderAdd": return new Forms.frm_WorkOrderAdd();
                case "frm_WorkOrderAdd_B": return new Forms.frm_WorkOrderAdd_B();
                case "frm_WorkOrderFormula_B": return new Forms.frm_WorkOrderFormula_B(args[1], args.Length > 2 ? args[2] : "");
            }
            return null;
        }
    }
}
