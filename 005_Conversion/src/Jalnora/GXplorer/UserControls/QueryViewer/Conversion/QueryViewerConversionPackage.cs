/*
 * Declares the UI package that exposes the QueryViewer conversion command. Its identity comes from
 * the Guid attribute. Initialize runs the base setup and then five loaders. Only
 * LoadCommandTargets does any work: it adds a CommandManager, which registers the
 * inspect-and-convert command.
 */
using System;
using Jalnora.Common.Helpers.Reflection;
using Jalnora.Architecture.UI.Framework.Packages;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Selection;
using Jalnora.Common.Framework.Packages;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Objects.CommandExecution;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Genexus.Common.Helper.Moduler;
using Jalnora.Genexus.Common.MasterSuggestion;

namespace Jalnora.GXplorer.UserControls.QueryViewer.Conversion
{
    [Guid("FEB71992-564B-4432-BF45-9F935B5DE91E")]
    public class QueryViewerConversionPackage : AbstractPackageUI
    {
        /// <summary>
        /// typeof(...).GUID yields the value of the Guid attribute above, and CommandKeys scopes
        /// its command key with it.
        /// </summary>
        public static Guid guid = typeof(QueryViewerConversionPackage).GUID;

        public override string Name
        {
            get
            {
                return "QueryViewerConversion";
            }
        }
        
        public override void Initialize(IGxServiceProvider services)
        {
            // Base initialization runs first, before any command target is added.
            base.Initialize (services);

            LoadCategories(); 
            LoadObjectTypes(); 
            LoadPartTypes(); 
            LoadEditors(); 
            LoadCommandTargets();
        }

        private void LoadCategories() 
        { 
        } 

        private void LoadObjectTypes() 
        { 
        } 

        private void LoadPartTypes() 
        { 
        } 
        
        private void LoadEditors() 
        { 
        } 
        
        private void LoadCommandTargets() 
        { 
            this.AddCommandTarget(new CommandManager()); 

        }
    }
}
