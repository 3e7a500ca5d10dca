/*
 * Adds a Tools menu command to the designer that launches the external bootloader host executable.
 * The framework gives the plugin its framework object in Init and clears it in Closed, and Closing
 * never blocks shutdown. IsValid claims only the ToolsBootloader command, and Execute forwards
 * clicks to whatever handler the framework passes, such as BootloaderClicked.
 */
namespace CyDesigner.Common.Tools.CyBootLoaderHost
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows;
    using CyDesigner.Common.Base;
    using CyDesigner.Framework;

    public class CyBootloaderHostPlugin : ICyPlugin, ICyCommandTarget
    {
        #region Constructors

        public CyBootloaderHostPlugin()
        {
        }
        #endregion Constructors

        #region Properties

        /// <summary>
        /// Command identity under Tools; IsValid compares against this single ID.
        /// </summary>
        public static readonly CyCommandID ToolsBootloader = CyCommandID.ObtainID("Tools", "Bootloader Host");

        /// <summary>
        /// Its string form is the key GetAppPlugin looks up in the application's data repository.
        /// </summary>
        private static readonly Guid m_guid = new Guid("{7E2E003F-E1AA-4a85-9C6C-BEBF7B1BB563}");

        private CyDesignerFramework m_framework;

        public CyPluginInfo PluginInfo { get; private set; }

        #endregion Properties

        #region Methods

        public void Init(CyDesignerFramework framework)
        {
            m_framework = framework;

            
        }

        public void PostPluginsLoadedInit()
        {

        }

        public CyClosingResult Closing()
        {
            return CyClosingResult.CY_CLOSE;
        }

        public void Closed()
        {
            m_framework = null;
        }

        /// <summary>
        /// Gets the plugin for the currently running instance of PSoC Designer.
        /// This method makes accessing the plugin easy and consistent.
        /// </summary>
        public static CyBootloaderHostPlugin GetAppPlugin()
        {
            CyApp currentApp = CyApp.GetCurrentApp();

            object pluginObj;
            // Returns null when there is no current application, no entry under the key, or an
            // entry of another type.
            if (currentApp != null && ((IDictionary<string, object>)currentApp.DataRepository).TryGetValue(m_guid.ToString(), out pluginObj))
            {
                return pluginObj as CyBootloaderHostPlugin;
            }
            return null;
        }

        protected virtual void BootloaderClicked(object sender, CyCommandClickedEventArgs e)
        {
            CyApp app = CyApp.GetCurrentApp();
            // Builds the path bin\bootloader_host.exe under the current application's install
            // folder.
            string pathToApp = Path.Combine(Path.Combine(app.InstallLocation, "bin"), "bootloader_host.exe");
            CyErr err = CyWinShell.Open(pathToApp);
            if (err.IsNotOk)
            {
                // A failed launch is reported through the application's message manager with the
                // path and error text.
                bse.ErrorOpeningApplication(CyApp.GetCurrentApp().MessageManager, pathToApp, err.Message);
            }
        }

        public void Execute(EventHandler<CyCommandClickedEventArgs> handler, object sender, CyCommandClickedEventArgs e)
        {
            // No checks here; the framework decides which handler runs.
            handler(sender, e);
        }

        public bool IsValid(CyCommandID commandId)
        {
            return (commandId == ToolsBootloader);
        }

        #endregion Methods
    }
}
