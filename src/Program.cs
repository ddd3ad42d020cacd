/*
 * Registers the ServiceHandler singleton, builds the main form controller, then starts WinForms
 * and runs MainForm until it closes.
 */
using System.Runtime.Versioning;
using Gartenia.ConwinConnect.WinForms.ConnectionHandling;
using Gartenia.ConwinConnect.WinForms.FormControllers;
using Gartenia.Util.Servicing;

namespace Gartenia.ConwinConnect.WinForms {
    static class Program {

        /// <summary>
        /// Windows Forms needs a single-threaded apartment for COM-based features such as dialogs
        /// and the clipboard.
        /// </summary>
        [STAThread]
        [SupportedOSPlatform("windows")]
        static void Main() {

            //service for connection to Conwin
            ServiceResolver.RegisterSingleton<ServiceHandler, ServiceHandler>();
            //service for controlling main form
            MainFormController formController = new MainFormController();

            // Must run before any form is created.
            ApplicationConfiguration.Initialize();
            Application.Run(new MainForm(formController));
        }
    }
}
