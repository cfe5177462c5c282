using System;
using System.Windows.Forms;

namespace MesHost
{
    static class Program
    {
        /// <summary>
        /// args[0] (optional) is the SUB_CD of Global.ConfigFileReadAll: "Svr" reads ConfigSvr.ini.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            MainForm.LoadConfig(AppDomain.CurrentDomain.BaseDirectory, args.Length > 0 ? args[0] : "");
            Application.Run(new MainForm());
        }
    }
}
