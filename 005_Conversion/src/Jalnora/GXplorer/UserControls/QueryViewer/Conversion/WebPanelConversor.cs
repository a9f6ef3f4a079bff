/*
 * Converts QueryViewer user controls inside one web panel to the Object-based naming, and saves
 * the panel only when something changed. Callers first use the static ImportNewSDTVersion, which
 * imports the type package if QueryViewerParameters is absent. They then use LoadSDTsGuids, which
 * builds the type-reference strings each instance receives. Convert scans the web form for
 * QueryViewer controls. When the version gate passes, it renames their properties, retypes
 * variables from the QueryParameters SDTs to the QueryViewerParameters SDTs, and rewrites event
 * source. Each step marks its part Update, and Convert saves the panel when any part is marked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Genexus.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Genexus.Common;
using Jalnora.Udm.Framework;
using System.Collections;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using Jalnora.Genexus.Common.Parts.WebForm;
using Jalnora.Genexus.Common.Parts;
using Jalnora.Architecture.Common.Services;
using Jalnora.Genexus.Common.Types;
using Jalnora.Genexus.Common.CustomTypes;
using System.IO;
using Jalnora.Common.Helpers.IO;
using System.Reflection;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework;
using Jalnora.Architecture.UI.Framework.Core;
using GeneXus.uc.QueryViewer.Resolvers;

namespace Jalnora.GXplorer.UserControls.QueryViewer.Conversion
{
    internal class WebPanelConversor
    {
        private WebPanel m_webpanel;
        /// <summary>
        /// True only when LoadSDTsGuids found both SDTs; otherwise the four reference strings are
        /// empty and ConvertVariables does nothing.
        /// </summary>
        private bool m_existbothsdts;
        /// <summary>
        /// Old and new references are kept in pairs: queryparameters maps to queryviewerparameters,
        /// and queryparameter maps to queryviewerparameter.
        /// </summary>
        private string m_queryparameters_sdt_guid = "";
        private string m_queryviewerparameters_SDT_GUID = "";
        private string m_queryparameter_sdt_guid = "";
        private string m_queryviewerparameter_SDT_GUID = "";

        public WebPanelConversor(WebPanel webpanel, bool existboth, string queryparameters_sdt_guid, string queryviewerparameters_SDT_GUID, string queryparameter_sdt_guid, string queryviewerparameter_SDT_GUID)
        {
            m_webpanel = webpanel;
            m_existbothsdts = existboth;
            m_queryparameter_sdt_guid = queryparameter_sdt_guid;
            m_queryparameters_sdt_guid = queryparameters_sdt_guid;
            m_queryviewerparameter_SDT_GUID = queryviewerparameter_SDT_GUID;
            m_queryviewerparameters_SDT_GUID = queryviewerparameters_SDT_GUID;
        }

        #region

        /// <summary>
        /// Scans all SDTs by exact name, so if several share a name, the last one enumerated wins.
        /// When both are found, it builds two references from the SDT type guid (lowercased) and
        /// each object's Id. It builds two more from each SDT's root item entity key. These strings
        /// are later compared for exact equality with variables' custom types.
        /// </summary>
        public static void LoadSDTsGuids(KBModel model, out bool existsdts, out string queryparameters_sdt_guid, out string queryviewerparameters_SDT_GUID, out string queryparameter_sdt_guid, out string queryviewerparameter_SDT_GUID)
        {
            CommonServices.Output.AddLine("Searching old and new SDTs Objects");
            SDT myNewQueryViewerParametersSDT = null;
            SDT myNewQueryParametersSDT = null;
            
            foreach (SDT structure in model.GetObjects<SDT>())
            {
                if (structure.Name == "QueryParameters")
                {
                    myNewQueryParametersSDT = structure;
                    CommonServices.Output.AddLine("QueryParameter SDT found");
                }
                if (structure.Name == "QueryViewerParameters")
                {
                    myNewQueryViewerParametersSDT = structure;
                    CommonServices.Output.AddLine("QueryViewerParameter SDT found");
                }
            }
            

            if ((myNewQueryParametersSDT != null) && (myNewQueryViewerParametersSDT != null))
            {
                existsdts = true;
                queryparameters_sdt_guid = "<StructureTypeReference><Type>" + typeof(SDT).GUID.ToString().ToLower().Trim() + "</Type><Id>" + myNewQueryParametersSDT.Id.ToString() + "</Id></StructureTypeReference>";
                queryviewerparameters_SDT_GUID = "<StructureTypeReference><Type>" + typeof(SDT).GUID.ToString().ToLower().Trim() + "</Type><Id>" + myNewQueryViewerParametersSDT.Id.ToString() + "</Id></StructureTypeReference>";
                queryparameter_sdt_guid = "<StructureTypeReference><Type>" + myNewQueryParametersSDT.SDTStructure.Root.ItemEntity.Key.Type.ToString() + "</Type><Id>" + myNewQueryParametersSDT.SDTStructure.Root.ItemEntity.Key.Id.ToString() + "</Id></StructureTypeReference>";
                queryviewerparameter_SDT_GUID = "<StructureTypeReference><Type>" + myNewQueryViewerParametersSDT.SDTStructure.Root.ItemEntity.Key.Type.ToString() + "</Type><Id>" + myNewQueryViewerParametersSDT.SDTStructure.Root.ItemEntity.Key.Id.ToString() + "</Id></StructureTypeReference>";
                CommonServices.Output.AddLine("Searching old and new SDTs Objects successful");
            }
            else 
            {
                existsdts = false;
                queryparameters_sdt_guid = "";
                queryviewerparameters_SDT_GUID = "";
                queryparameter_sdt_guid = "";
                queryviewerparameter_SDT_GUID = "";
                // A missing QueryParameters is only logged as a line, while a missing
                // QueryViewerParameters is logged as an error.
                if (myNewQueryParametersSDT == null)
                {
                    CommonServices.Output.AddLine("QueryParameter SDT does not exist");
                }
                if (myNewQueryViewerParametersSDT == null)
                {
                    CommonServices.Output.AddErrorLine("QueryViewerParameter SDT does not exist");
                }
            }
            

        }

        private void ConvertEventsCode(List<string> controlnamelist)
        {
            string str = ((SourcePart)(this.m_webpanel.Events)).Source;
            string str2 = str;
            // These are plain substring replacements that are not tied to control names. For
            // example, "&x.QueryName" becomes "&x.ObjectName" for any object in the source.
            str2 = str2.Replace(".QueryName", ".ObjectName");
            str2 = str2.Replace(".QueryId", ".ObjectId");            
            str2 = str2.Replace(".QueryType", ".ObjectType");
            str2 = str2.Replace(".ApplyToFileOrColumn", ".ApplyToRowOrColumn");
            // This runs after QueryType has been renamed to ObjectType, so references written with
            // either old or new names end up commented out; those already commented stay as they are.
            foreach (string controlname in controlnamelist)
            {
                // The lookbehind checks only the two characters just before the match. So
                // "QV1.ObjectType = 1" becomes "//QV1.ObjectType = 1", while "//QV1.ObjectType" is
                // left as it is.
                str2 = Regex.Replace(str2, "(?<!//)" + Regex.Escape(controlname + ".ObjectType"), "//" + controlname + ".ObjectType");
                str2 = Regex.Replace(str2, "(?<!//)" + Regex.Escape(controlname + ".SdtOutput"), "//" + controlname + ".SdtOutput");

            }
            
            // Unchanged source leaves the Events part's mode alone, so this step alone does not
            // trigger a save.
            if (str == str2)
            {
                return;
            }
            ((SourcePart)(this.m_webpanel.Events)).Source = str2;
            ((Entity)(this.m_webpanel.Events)).Mode = Jalnora.Common.Mode.Update;
        }

        private void ConvertVariables()
        {
            bool myvariableconvert = false;
            
            if (m_existbothsdts)
            {
                foreach (Variable myvariable in m_webpanel.Variables.Variables)
                {
                    if (myvariable.Type == KBDataType.Structure)
                    {
                        // Matching is exact string equality against the references from
                        // LoadSDTsGuids, so their format must agree character for character.
                        AttCustomType attCustomType = myvariable.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE");
                        if (attCustomType.Guid == m_queryparameters_sdt_guid)
                        {
                            AttCustomType newAttCustomType = new AttCustomType(m_queryviewerparameters_SDT_GUID, (short)AttributeBasicType.StructuredType);
                            myvariable.SetPropertyValue("ATTCUSTOMTYPE", newAttCustomType);
                            myvariableconvert = true;
                            // A retyped variable skips the second comparison.
                            continue;
                        }
                        if (attCustomType.Guid == m_queryparameter_sdt_guid)
                        {
                            AttCustomType newAttCustomType = new AttCustomType(m_queryviewerparameter_SDT_GUID, (short)AttributeBasicType.StructuredType);
                            myvariable.SetPropertyValue("ATTCUSTOMTYPE", newAttCustomType);
                            myvariableconvert = true;
                            continue;
                        }
                    }
                }
                // The Variables part is marked Update only when at least one variable was retyped.
                if (myvariableconvert)
                {
                    ((Entity)m_webpanel.Variables).Mode = Jalnora.Common.Mode.Update;
                }
            }

        }
        
        private void ConvertProperties(IWebTag tag)
        {
            // Properties are copied into an ordered dictionary, edited there, and written back as
            // a whole.
            OrderedDictionary ordictionary = new OrderedDictionary();
            tag.GetProperties((IDictionary)ordictionary);
            bool control = false;
            
            if (ordictionary.Contains("Query"))
            {
                control = true;
                // Add comes before Remove, so the renamed key moves to the end of the order.
                // OrderedDictionary.Add throws if "Object" already exists; that exception reaches
                // Convert's outer catch, and the panel is not saved.
                ordictionary.Add("Object", ordictionary["Query"]);
                ordictionary.Remove("Query");
            }

            if (ordictionary.Contains("QueryId"))
            {
                control = true;
                ordictionary.Add("ObjectId", ordictionary["QueryId"]);
                ordictionary.Remove("QueryId");
            }
            if (ordictionary.Contains("QueryType"))
            {
                control = true;
                ordictionary.Add("ObjectType", ordictionary["QueryType"]);
                ordictionary.Remove("QueryType");
            }
            if (ordictionary.Contains("QueryName"))
            {
                control = true;
                ordictionary.Add("ObjectName", ordictionary["QueryName"]);
                ordictionary.Remove("QueryName");
            }
            
           // Properties are written back, and the form marked Update, only when at least one key
           // was renamed.
           if (control)
           {
               tag.SetProperties((IDictionary)ordictionary);
               ((Entity)this.m_webpanel.WebForm).Mode = Jalnora.Common.Mode.Update;
           }
        }

        public void Convert()
        {
            try
            {
                CommonServices.Output.AddLine("Inspecting WebPanel: " + this.m_webpanel.Name + " for conversion started");
                bool myControlConvert = false;
                WebFormPart form = this.m_webpanel.WebForm;
                List<string> list = new List<string>();
                // Walks every tag of the web form, so the check below looks at each user control.
                foreach (IWebTag tag in WebFormHelper.EnumerateWebTag(form))
                {
                    if (tag.Type == WebTagType.UserControl)
                    {                                                
                        // The property values are read through descriptors, with the web panel
                        // passed as the component.
                        if (tag.Properties.GetProperties()["UserControlType"].GetValue(m_webpanel).ToString() == "QueryViewer")
                        {
                            // Names are gathered for every QueryViewer control, even when the
                            // version gate below fails. In that case they are never used.
                            list.Add(tag.Properties.GetProperties()["ControlName"].GetValue(m_webpanel).ToString());
                            // Conversion happens only when the resolver reports a QueryViewer
                            // version above zero.
                            if (QueryViewerVersionResolver.QueryViewerVersion > 0)
                            {

                                myControlConvert = true;
                                ConvertProperties(tag);
                            }
                            
                        }
                    }
                }
                // Variables and events are converted only when at least one control was converted.
                if (myControlConvert)
                {
                    ConvertVariables();
                    ConvertEventsCode(list);
                }
                // The whole web panel is saved when any of its three parts was marked Update.
                if (((Entity)m_webpanel.Events).Mode == Jalnora.Common.Mode.Update || ((Entity)this.m_webpanel.WebForm).Mode == Jalnora.Common.Mode.Update || ((Entity)this.m_webpanel.Variables).Mode == Jalnora.Common.Mode.Update)
                {
                    try
                    {
                        CommonServices.Output.AddLine("WebPanel: " + this.m_webpanel.Name + "conversion started");
                        ((Entity)this.m_webpanel).Mode = Jalnora.Common.Mode.Update;
                        ((Entity)this.m_webpanel).Save();
                        CommonServices.Output.AddLine("WebPanel: " + this.m_webpanel.Name + "conversion finished successful");
                    }
                    catch (Exception e)
                    {
                        // A failed save is logged as an error for this panel only; nothing is
                        // rethrown.
                        CommonServices.Output.AddErrorLine("WebPanel: " + this.m_webpanel.Name + "can not be coverted because: " + e.Message);
                    }
                }
                else
                {
                    CommonServices.Output.AddLine("WebPanel: " + this.m_webpanel.Name + " not been converted. No QueryViewer controls are present or the object has already been converted");
                }
                CommonServices.Output.AddLine("Inspecting WebPanel: " + this.m_webpanel.Name + " for conversion finished");
                CommonServices.Output.AddLine("");
            }
            catch (Exception ex)
            {
                // Any other failure is logged as a plain line and swallowed, so the caller goes on
                // to the next panel.
                CommonServices.Output.AddLine("Unexpected error in Webpanel: " + this.m_webpanel.Name + " error message: " + ex.Message);
            }
        }




        /// <summary>
        /// Looks only for QueryViewerParameters; a model that has it but lacks QueryParameters
        /// still counts as having the new SDTs.
        /// </summary>
        private static bool ExistNewSDT(KBModel model)
        {
            foreach (SDT structure in model.GetObjects<SDT>())
            {
                if (structure.Name == "QueryViewerParameters")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Imports at most once per model. A failed import, or a missing knowledge manager service,
        /// is only logged. LoadSDTsGuids then reports the missing SDTs.
        /// </summary>
        public static void ImportNewSDTVersion(KBModel model)
        {
            CommonServices.Output.AddLine("Importing new SDTs Objects");

            if (!ExistNewSDT(model))
            {
                string filedir = PathHelper.StartupPath;
                // The package file is resolved relative to the application's startup directory.
                filedir = Path.Combine(filedir, @"UserControls\QueryViewer\queryviewertypes.xpz");
                var service = Services.TryGetService<IKnowledgeManagerService>();
                if (service != null)
                {
                    if (service.ImportFile(filedir, model, new ImportOptions()))
                    {

                        CommonServices.Output.AddLine("Importing new SDTs Objects successful");

                    }
                    else
                    {



                        CommonServices.Output.AddErrorLine("Importing new SDTs Objects failed");


                    }
                }
                else
                {
                    CommonServices.Output.AddErrorLine("KnowledgeManagerService not found");
                }
            }
            else
            {
                CommonServices.Output.AddLine("New SDTs already exist, import is not necessary");
            }
        }



        #endregion
    }
}
