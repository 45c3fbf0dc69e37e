/*
 * Collects the inputs for building a .NET satellite resource assembly: a resource folder, an
 * output folder, the master assembly and extra al.exe options. OK stays disabled until an assembly
 * is picked with its browse button, which also remembers that assembly's folder as the default
 * output location. On OK the assembly is loaded to read its runtime and version, and the dialog
 * closes with DialogResult.OK. Callers then read the results through the read-only properties.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

namespace GarreLix.Code.Globalization
{
    public partial class DotNetResCompileDlg : Form
    {
        public string WorkingDir
        {
            set { txtWorkingDir.Text=value; }
            get { return txtWorkingDir.Text.Trim();}
        }

        public string OutputDir
        {
            get 
            {
                // Trailing backslashes, spaces and tabs are removed so callers can append "\name"
                // without doubling the separator; leading backslashes stay, as a share path needs them.
                return txtOutputDir.Text.TrimStart(" \t".ToCharArray()).TrimEnd(" \t\\".ToCharArray());
            }
            // Also records the value as the start folder for the output browse dialog.
            set 
            {
                txtOutputDir.Text = value;
                _outdir0 = value;
            }
        }
        
        public string OtherOptions
        {
            get 
            {
                string attrs = "";
                
                // Each line of the multi-line box becomes one option, joined with single spaces;
                // "/title:X\r\n/company:Y" gives "/title:X /company:Y", and an empty box gives an
                // empty string.
                string[] options = txtOtherAttrib.Text.Trim().Split("\n".ToCharArray());
                
                for (int i = 0; i < options.Length; i++)
                {
                    attrs+=options[i].TrimEnd("\r".ToCharArray());
                    if (i < options.Length - 1) attrs += " ";
                }
                
                return attrs;
            }
        }

        public string MasterAssembly
        {
            get { return _massb; }
        }

        public string RuntimeVersion
        {
            get { return _rtver;}
        }

        public string Version
        {
            get { return _ver;}
        }

        public bool IsCanceled
        {
            get { return _canceled;}
        }

        /// <summary>
        /// Texts are looked up in resource files in the Resources folder under the application base
        /// directory, and Relabel puts them over the designer texts.
        /// </summary>
        private ResourceManager StringRes = ResourceManager.CreateFileBasedResourceManager("GarreLix.Code.Globalization", AppDomain.CurrentDomain.BaseDirectory + "\\Resources", null);

        public DotNetResCompileDlg()
        {
            InitializeComponent();
            Relabel();
        }
        
        public void Relabel()
        {
            Text = StringRes.GetString("ccea9f43-50b3-1e24-bbf8-bf8bdeaa8799");
            lblWorkDir.Text = StringRes.GetString("cd86a21b-2864-efcd-6320-ffbfeeca930e");
            BtnBrwsDir.Text = StringRes.GetString("13bf9a1b-cb5c-d27e-f2cd-9c155137c351");
            // The three browse buttons share one looked-up caption.
            BtnBrwAssb.Text = BtnBrwsDir.Text;
            BtnOutputDir.Text = BtnBrwsDir.Text;
            lblMasterAssb.Text = StringRes.GetString("f8f104a6-0c99-9fca-50a7-516430dac059");
            LblOutputDir.Text = StringRes.GetString("b9d2106d-985e-85aa-7da0-ebc508479074");
            LblOtherAttrib.Text = StringRes.GetString("12c1d8ab-7003-7d58-fb04-8af8de7b6453");
            BtnOK.Text = StringRes.GetString("1e02aae0-dd21-d6db-d8ce-cec71e9cf564");
            BtnCancel.Text = StringRes.GetString("708847ea-685e-b473-24c6-5e91c2846b19");
        }

        private void OnLoad(object sender, EventArgs e)
        {
   	        // OK is enabled only by a successful pick in OnBrowseAssembly.
   	        BtnOK.Enabled = false;
        }

        private void OnBrowseDirectory(object sender, EventArgs e)
        {
   	        FolderBrowserDialog dlg = new FolderBrowserDialog();
   	        dlg.ShowNewFolderButton = false;
   	        dlg.SelectedPath = WorkingDir;
   	        if (dlg.ShowDialog() == DialogResult.OK)
   	        {
   		        WorkingDir = dlg.SelectedPath;
   	        }
        }

        private void OnBrowseOutDir(object sender, EventArgs e)
        {
   	        FolderBrowserDialog dlg = new FolderBrowserDialog();
   	        dlg.ShowNewFolderButton = false;
   	        // Prefers the folder remembered from OutputDir or the last chosen assembly, falling
   	        // back to the resource folder.
   	        dlg.SelectedPath = _outdir0 != "" ? _outdir0 : WorkingDir;
   	        if (dlg.ShowDialog() == DialogResult.OK)
   	        {
   		        OutputDir = dlg.SelectedPath;
   	        }
        }
        
        /// <summary>
        /// Start folder for the output browse dialog; empty until OutputDir is set or an assembly
        /// is chosen.
        /// </summary>
        private string _outdir0 = "";
        
        private void OnBrowseAssembly(object sender, EventArgs e)
        {
   	        OpenFileDialog dlg = new OpenFileDialog();
   	        dlg.Filter=StringRes.GetString("e7788755-0a48-ec8a-e3e1-834d5056ff1c")+" (*.dll)|*.dll|"
   	        +StringRes.GetString("e7788755-0a48-ec8a-e3e1-834d5056ff1c")+" (*.exe)|*.exe";
   	        dlg.RestoreDirectory = true;
   	        dlg.Title = StringRes.GetString("ba8f60bd-e034-bfbb-c7ae-aec3d6ed39de");
   	        dlg.InitialDirectory = WorkingDir;
   	        dlg.Multiselect = false;
   	        if (dlg.ShowDialog() == DialogResult.OK)
   	        {
   		        txtMasterAssb.Text = dlg.FileName;
   		        // Keeps the folder part, so "C:\bin\App.dll" gives "C:\bin".
   		        _outdir0 = dlg.FileName.Substring(0, dlg.FileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
   		        BtnOK.Enabled = true;
   	        }
        }

        private void OnClosing(object sender, FormClosingEventArgs e)
        {
   	        // Closing is blocked only when not canceled and either no assembly was accepted or the
   	        // resource folder is blank; since _canceled starts true, a title-bar close goes
   	        // through before OK, while OK with an empty resource folder leaves the dialog open.
   	        e.Cancel = !_canceled && (_massb == null || WorkingDir == "");
        }

        private void OnOK(object sender, EventArgs e)
        {
   	        string file = txtMasterAssb.Text;
   	        Assembly ass;
   	        // A file that cannot be loaded makes the handler return without setting any result, so
   	        // the dialog stays open.
   	        try { ass = Assembly.LoadFile (file); }
   	        catch (Exception) { return; }
   	        // Strips folder and extension, so "C:\bin\App.Core.dll" gives "App.Core"; a file name
   	        // with no dot is kept whole.
   	        _massb = file.Substring(file.LastIndexOf(System.IO.Path.DirectorySeparatorChar)+1);
   	        if (_massb.LastIndexOf('.') >= 0) _massb = _massb.Substring(0, _massb.LastIndexOf('.'));
   	        _rtver = ass.ImageRuntimeVersion;
   	        _ver = ass.GetName().Version.ToString();
   	        _canceled = false;
   	        // Setting DialogResult closes the modal form, which runs OnClosing first.
   	        DialogResult = DialogResult.OK;
        }

        private void OnCancel(object sender, EventArgs e)
        {
   	        // Marking the dialog canceled before Close lets OnClosing allow the close whatever the
   	        // other fields hold.
   	        _canceled = true;
   	        Close();
        }

        /// <summary>
        /// キャンセルされたかどうか。
        /// </summary>
        private bool _canceled = true;
        /// <summary>
        /// マスターアセンブリ名。
        /// </summary>
        private string _massb;
        /// <summary>
        /// ランタイムバージョン。
        /// </summary>
        private string _rtver;
        /// <summary>
        /// アセンブリバージョン。
        /// </summary>
        private string _ver;
    }
}
