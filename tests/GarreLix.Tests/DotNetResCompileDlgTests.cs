/*
 * Drives the resource compile dialog, through AssemblyInfoProb or directly, by pressing its
 * buttons from Windows Forms timers that tick inside ShowDialog's modal message loop. Each test
 * queues its steps with Later before it calls ShowDialog. The steps find controls by name, press
 * buttons and copy box texts into locals, and the test asserts on those locals once ShowDialog
 * returns. One test builds the objects in a second AppDomain, where DialogReader queues its steps.
 * Files the tests need are read from, and written to, the test binary folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarreLix.Code.Generators;
using GarreLix.Code.Globalization;
using Xunit;

namespace GarreLix.Tests
{
    public class DotNetResCompileDlgTests
    {
        // The folder of the tests, which also holds GarreLix.dll and the resource file.
        static readonly string BinDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);

        // Hands each step in turn, from a timer of its own, the newest open form: the dialog, or a
        // browse dialog that an earlier step opened and is waiting on.
        internal static void Later(params Action<Form>[] steps)
        {
            // A Windows Forms timer ticks on the UI thread, and only while messages are pumped, so
            // a step queued before ShowDialog runs once the dialog's modal loop is going.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Disposing the timer first makes each timer tick only once.
                timer.Dispose();
                // The remaining steps are queued before this one runs, because a step that presses
                // Browse blocks inside the browse dialog's own modal loop. The next timer, already
                // started, still ticks there and gets that browse dialog as the newest form.
                if (steps.Length > 1) Later(steps.Skip(1).ToArray());
                // The last entry of OpenForms is taken as the form on top.
                steps[0](Application.OpenForms[Application.OpenForms.Count - 1]);
            };
            timer.Start();
        }

        internal static void Press(Form form, string button)
        {
            ((Button)form.Controls[button]).PerformClick();
        }

        static void Accept(Form browser)
        {
            ((Button)browser.AcceptButton).PerformClick();
        }

        // Answers the open dialog with a file typed into its file name box, relative to the folder
        // it opened in.
        static Action<Form> Pick(string file)
        {
            return open =>
            {
                // The second combo box is taken as the file name box; the first holds the filter
                // text, which one test reads.
                open.Controls.OfType<ComboBox>().ElementAt(1).Text = file;
                Accept(open);
            };
        }

        [Fact]
        public void OpensInAHostsDomainWithItsDirectoriesAndTheResourceFilesTexts()
        {
            // ApplicationBase points the new domain at the test folder, so that both
            // CreateInstanceAndUnwrap calls can load GarreLix and this test assembly there.
            AppDomain domain = AppDomain.CreateDomain("Generators", null, new AppDomainSetup { ApplicationBase = BinDir });
            try
            {
                var info = (AssemblyInfoProb)domain.CreateInstanceAndUnwrap(typeof(AssemblyInfoProb).Assembly.FullName, typeof(AssemblyInfoProb).FullName);
                var reader = (DialogReader)domain.CreateInstanceAndUnwrap(typeof(DialogReader).Assembly.FullName, typeof(DialogReader).FullName);
                info.WorkingDir = "/res";
                info.OutputDir = "/out";
                // This queues the reading step in the new domain; it fires during the ShowDialog
                // call below, which runs on the same thread.
                reader.ReadThenCancel();
                Assert.Equal(DialogResult.Cancel, info.ShowDialog());
                // The expected order is the title, the texts in DialogReader's name order, the two
                // preset boxes, and then OK disabled because no master assembly is chosen.
                Assert.Equal(".Net Satelite Resource Assembly Compile Information Input.|Resource Directory|Master Assembly|"
                    + "Output Directory|Other assembly linker (al.exe) options:|Browse|Browse|Browse|OK|Cancel|/res|/out|OK enabled: False",
                    reader.Texts);
            }
            finally
            {
                // Unloading in finally drops the domain even when an assertion fails.
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void BrowseResourceDirectoryStartsAtTheBoxAndFillsIt()
        {
            var info = new AssemblyInfoProb();
            // With trailing blanks on the path, accepting the browser at its start folder writes
            // BinDir back without them.
            info.WorkingDir = BinDir + "  ";
            string box = null;
            Later(f => Press(f, "BtnBrwsDir"), Accept, f => { box = f.Controls["txtWorkingDir"].Text; Press(f, "BtnCancel"); });
            info.ShowDialog();
            Assert.Equal(BinDir, box);
        }

        [Fact]
        public void BrowseMasterAssemblyOpensInTheResourceDirectoryFillsTheBoxAndEnablesOK()
        {
            var info = new AssemblyInfoProb();
            // The resource directory is BinDir's parent, so the file is typed relative to it, and
            // the box must then hold the full path.
            info.WorkingDir = Path.GetDirectoryName(BinDir);
            string title = null, filter = null, box = null, outBox = null;
            bool okEnabled = false;
            Later(f => Press(f, "BtnBrwAssb"),
                open =>
                {
                    title = open.Text;
                    filter = open.Controls.OfType<ComboBox>().First().Text;
                    Pick(Path.Combine(Path.GetFileName(BinDir), "GarreLix.dll"))(open);
                },
                f => { box = f.Controls["txtMasterAssb"].Text; okEnabled = f.Controls["BtnOK"].Enabled; Press(f, "BtnOutputDir"); },
                Accept,
                f => { outBox = f.Controls["txtOutputDir"].Text; Press(f, "BtnCancel"); });
            info.ShowDialog();
            Assert.Equal("Select Master Assembly", title);
            Assert.Equal("Assembly (*.dll)", filter);
            Assert.Equal(Path.Combine(BinDir, "GarreLix.dll"), box);
            Assert.True(okEnabled);
            // Accepting the output browser at its start folder gives BinDir, the picked assembly's
            // folder, and not the parent resource directory.
            Assert.Equal(BinDir, outBox);
        }

        [Fact]
        public void BrowseOutputDirectoryStartsAtThePresetElseTheResourceDirectory()
        {
            string parent = Path.GetDirectoryName(BinDir);
            var preset = new AssemblyInfoProb();
            preset.WorkingDir = BinDir;
            preset.OutputDir = parent;
            var unset = new AssemblyInfoProb();
            unset.WorkingDir = BinDir;
            string presetBox = null, unsetBox = null;

            Later(f => Press(f, "BtnOutputDir"), Accept, f => { presetBox = f.Controls["txtOutputDir"].Text; Press(f, "BtnCancel"); });
            preset.ShowDialog();
            Later(f => Press(f, "BtnOutputDir"), Accept, f => { unsetBox = f.Controls["txtOutputDir"].Text; Press(f, "BtnCancel"); });
            unset.ShowDialog();

            // With a preset output directory the browser starts there; without one it starts at
            // the resource directory.
            Assert.Equal(parent, presetBox);
            Assert.Equal(BinDir, unsetBox);
        }

        [Fact]
        public void OKGivesTheAssemblysNameVersionAndRuntimeVersion()
        {
            var info = new AssemblyInfoProb();
            info.WorkingDir = BinDir;
            // This picks the test assembly itself, so that its version and runtime version can be
            // read on their own for comparison.
            Later(f => Press(f, "BtnBrwAssb"), Pick("GarreLix.Tests.dll"), f => Press(f, "BtnOK"));
            Assert.Equal(DialogResult.OK, info.ShowDialog());
            Assert.False(info.IsCanceled);
            // The master assembly is the picked file's name without ".dll".
            Assert.Equal("GarreLix.Tests", info.MasterAssembly);
            Assert.Equal(AssemblyName.GetAssemblyName(Path.Combine(BinDir, "GarreLix.Tests.dll")).Version.ToString(), info.Version);
            Assert.Equal(typeof(DotNetResCompileDlgTests).Assembly.ImageRuntimeVersion, info.RuntimeVersion);
        }

        [Fact]
        public void OKStaysOpenOnAFileThatIsNoAssemblyAndKeepsADotlessNameWhole()
        {
            string broken = Path.Combine(BinDir, "Broken.dll"), dotless = Path.Combine(BinDir, "GarreLix");
            // File.WriteAllText replaces any earlier Broken.dll with plain text that no assembly
            // loader accepts.
            File.WriteAllText(broken, "no assembly");
            // This copy of GarreLix.dll has no extension and is overwritten on each run; it checks
            // that a name without a dot is kept whole.
            File.Copy(Path.Combine(BinDir, "GarreLix.dll"), dotless, true);
            var info = new AssemblyInfoProb();
            info.WorkingDir = BinDir;
            bool openAfterOK = false;
            // After OK on the broken file the dialog must still be visible; the fourth step then
            // types the dotless path, and its OK closes the dialog.
            Later(f => Press(f, "BtnBrwAssb"), Pick("Broken.dll"), f => Press(f, "BtnOK"),
                f => { openAfterOK = f.Visible; f.Controls["txtMasterAssb"].Text = dotless; Press(f, "BtnOK"); });
            Assert.Equal(DialogResult.OK, info.ShowDialog());
            Assert.True(openAfterOK);
            Assert.Equal("GarreLix", info.MasterAssembly);
        }

        [Fact]
        public void CancelClosesAsCanceledWithNoAssembly()
        {
            var info = new AssemblyInfoProb();
            info.WorkingDir = BinDir;
            // Cancel is pressed at once, before any assembly is picked, so MasterAssembly stays
            // null.
            Later(f => Press(f, "BtnCancel"));
            Assert.Equal(DialogResult.Cancel, info.ShowDialog());
            Assert.True(info.IsCanceled);
            Assert.Null(info.MasterAssembly);
        }

        [Fact]
        public void OKWaitsForAResourceDirectoryWhileCancelAndTheCloseBoxBeforeOKClose()
        {
            var closeBox = new AssemblyInfoProb();
            // Close acts as the close box does, here with no resource directory set.
            Later(f => f.Close());
            Assert.Equal(DialogResult.Cancel, closeBox.ShowDialog());
            Assert.True(closeBox.IsCanceled);

            var info = new AssemblyInfoProb();
            info.WorkingDir = BinDir;
            bool openAfterOK = false;
            Later(f => Press(f, "BtnBrwAssb"), Pick("GarreLix.dll"),
                f => { f.Controls["txtWorkingDir"].Text = " "; Press(f, "BtnOK"); },
                f => { openAfterOK = f.Visible; Press(f, "BtnCancel"); });
            Assert.Equal(DialogResult.Cancel, info.ShowDialog());
            Assert.True(openAfterOK);
            Assert.True(info.IsCanceled);
        }

        [Fact]
        public void OtherOptionsJoinTheLinesAndOutputDirLosesTrailingBackslashesAndBlanks()
        {
            var dlg = new DotNetResCompileDlg();
            // The lines end in either \r\n or \n and carry blanks at both ends. They come out
            // trimmed and joined by single spaces: "/a /b /c".
            dlg.Controls["txtOtherAttrib"].Text = " /a\r\n/b\n/c \r\n";
            // Trailing backslashes, spaces and tabs are stripped in any mix, so "/out\ \t\"
            // becomes "/out".
            dlg.OutputDir = "/out\\ \t\\";
            Assert.Equal("/a /b /c", dlg.OtherOptions);
            Assert.Equal("/out", dlg.OutputDir);
            // Leading blanks are removed, but a UNC path keeps its opening pair of backslashes: "
            // \\server\share\" becomes "\\server\share".
            dlg.OutputDir = " \\\\server\\share\\";
            Assert.Equal("\\\\server\\share", dlg.OutputDir);
        }
    }

    // Reads the dialog in the domain that holds it, as a host's generator domain would, then cancels.
    public class DialogReader : MarshalByRefObject
    {
        /// <summary>
        /// This is set inside the dialog's domain and read by the test through the proxy after
        /// ShowDialog returns.
        /// </summary>
        public string Texts;

        public void ReadThenCancel()
        {
            // The order of these names matches the expected string in the cross-domain test.
            string[] names = { "lblWorkDir", "lblMasterAssb", "LblOutputDir", "LblOtherAttrib", "BtnBrwsDir", "BtnBrwAssb",
                "BtnOutputDir", "BtnOK", "BtnCancel", "txtWorkingDir", "txtOutputDir" };
            DotNetResCompileDlgTests.Later(f =>
            {
                // The title, each named control's text and the OK button's enabled state are
                // joined with "|".
                Texts = f.Text + "|" + string.Join("|", names.Select(n => f.Controls[n].Text)) + "|OK enabled: " + f.Controls["BtnOK"].Enabled;
                DotNetResCompileDlgTests.Press(f, "BtnCancel");
            });
        }
    }
}
