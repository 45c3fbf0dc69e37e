/*
 * Wraps the satellite resource compile dialog in a MarshalByRefObject so it can be created and
 * driven across an application domain boundary. Callers set the folders, call ShowDialog, then
 * read IsCanceled and the assembly details, each forwarded to the wrapped form.
 */
using System;

namespace GarreLix.Code.Generators
{
    public class AssemblyInfoProb : MarshalByRefObject
    {
   	        private Globalization.DotNetResCompileDlg dlg;
   	        /// <summary>
   	        /// Returning null gives the remoting lease no expiry, so a remote proxy stays valid
   	        /// however long the modal dialog is open.
   	        /// </summary>
   	        public override object InitializeLifetimeService()
   	        {
   		        return null;
   	        }

   	        public string WorkingDir
   	        {
   		        set { dlg.WorkingDir=value; }
   		        get { return dlg.WorkingDir; }
   	        }
   	
   	        public string OutputDir
   	        {
   		        set { dlg.OutputDir=value; }
   		        get { return dlg.OutputDir; }
   	        }
   	
   	        public string MasterAssembly
   	        {
   		        get { return dlg.MasterAssembly;}
   	        }
   	
   	        public string OtherOptions
   	        {
   		        get { return dlg.OtherOptions;}
   	        }
   	
   	        public string RuntimeVersion
   	        {
   		        get { return dlg.RuntimeVersion;}
   	        }
   	
   	        public string Version
   	        {
   		        get { return dlg.Version;}
   	        }
   	
   	        public bool IsCanceled
   	        {
   		        get { return dlg.IsCanceled;}
   	        }
   	
   	        public AssemblyInfoProb()
   	        {
   		         dlg=new Globalization.DotNetResCompileDlg();
   	        }
   	
   	        /// <summary>
   	        /// Show this dialog as Modal dialog.
   	        /// Returns DialogResult.
   	        /// </summary>
   	        public System.Windows.Forms.DialogResult ShowDialog()
   	        {
   		        return dlg.ShowDialog();
   	        }

   	
   	
    }
}
