/*
 * Registers an inspect-and-convert command and runs it over every web panel of the current model.
 * The execute handler works inside one output section. It first imports the new SDTs if they are
 * missing, then resolves the type-reference strings once. It then builds a fresh WebPanelConversor
 * for each panel, passing those strings to it. The query handler always reports the command as
 * enabled.
 */
using System;
using System.Text;
using Jalnora.Architecture.UI.Framework.Helper;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Selection;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Core;
using Jalnora.Architecture.Common;
using Jalnora.Genexus.Common.Objects;

namespace Jalnora.GXplorer.UserControls.QueryViewer.Conversion
{
    class CommandManager: CommandDelegator
    {
        public CommandManager()
        {
            // Binds the shared key to both handlers; the package adds this manager as a command
            // target when it initializes.
            this.AddCommand(CommandKeys.MyInspectAndConvert, new ExecHandler(this.ExecInspectAndConvert), new QueryHandler(this.QueryInspectAndConvert));
        }

        public bool ExecInspectAndConvert(CommandData commandData)
        {
            string queryparameters_sdt_guid = "";
            string queryviewerparameters_SDT_GUID = "";
            string queryparameter_sdt_guid = "";
            string queryviewerparameter_SDT_GUID = "";
            IKBModelObjects<WebPanel> webpanelobjects = UIServices.KB.CurrentModel.GetObjects<WebPanel>();

            UIServices.ToolWindows.FocusToolWindow(ToolWindowsGuid.Output);

            CommonServices.Output.Show();
            CommonServices.Output.StartSection("Searching webpanels for convert", false);

            // The import has to run before LoadSDTsGuids, so that freshly imported SDTs are found
            // when the references are built.
            WebPanelConversor.ImportNewSDTVersion(UIServices.KB.CurrentModel);

            CommonServices.Output.AddLine("");
            bool searchanyway;

            // When either SDT is missing, searchanyway is false and all four strings are empty, so
            // each panel skips its variable retyping.
            WebPanelConversor.LoadSDTsGuids(UIServices.KB.CurrentModel,out searchanyway,out queryparameters_sdt_guid, out queryviewerparameters_SDT_GUID, out queryparameter_sdt_guid, out queryviewerparameter_SDT_GUID);
            CommonServices.Output.AddLine("");
            CommonServices.Output.AddLine("Converting WebPanels started");
            CommonServices.Output.AddLine("");
            foreach (WebPanel webpanel in webpanelobjects)
            {
                // Each panel gets its own converter; Convert catches its own exceptions, so one
                // failing panel does not stop the loop.
                WebPanelConversor conv = new WebPanelConversor(webpanel, searchanyway, queryparameters_sdt_guid, queryviewerparameters_SDT_GUID, queryparameter_sdt_guid, queryviewerparameter_SDT_GUID);
                conv.Convert();
            }

            CommonServices.Output.AddLine("Converting WebPanels finished");

            CommonServices.Output.EndSection("Searching webpanels for convert", true);

            // Always reports success, whatever happened to individual panels.
            return true;
        }

        private bool QueryInspectAndConvert(CommandData commandData, ref CommandStatus status)
        {
            status.State = CommandState.Disabled;
            // The Disabled assignment is overwritten at once, so the command is always enabled.
            status.State = CommandState.Enabled;
            return true;
        }
    }
}
