/*
 * Keeps template lists in a dictionary keyed by template name. Adding under an existing name
 * replaces the earlier list, and looking up an unknown name yields null.
 */
using System;
using System.Collections.Generic;

namespace WorkspaceAddin
{
    internal class Templates : WorkspaceAddin.Settings 
    {
        Dictionary<string, List<string>> completeDefaultTemplateCollectionXML = new Dictionary<string, List<string>>();

        Dictionary<string, Dictionary<string, string>> completeTemplateCollectionProject = new Dictionary<string, Dictionary<string, string>>();

        public Templates( String _Name )
			: base(_Name)
		{
			
		}

        /// <summary>
        /// Removing and then re-adding gives last-write-wins for a repeated name. The list is
        /// stored by reference, and a null TemplateName makes ContainsKey throw.
        /// </summary>
        public void AddDefaultTemplateCollection( string TemplateName, List<string> Collection )
        {
            if ( !this.completeDefaultTemplateCollectionXML.ContainsKey( TemplateName ) )
            {
                this.completeDefaultTemplateCollectionXML.Add( TemplateName, Collection );
            }
            else
            {
                this.completeDefaultTemplateCollectionXML.Remove( TemplateName );
                this.completeDefaultTemplateCollectionXML.Add( TemplateName, Collection );
            }
        }

        public List<string> GetTemplateCollectionFromCompletCollection( string TemplatesName )
        {
            List<string> retValue;
            // When the name is missing, TryGetValue leaves retValue null, so the caller gets null
            // rather than an exception.
            this.completeDefaultTemplateCollectionXML.TryGetValue( TemplatesName, out retValue );
            return retValue;
        }
    }
}
