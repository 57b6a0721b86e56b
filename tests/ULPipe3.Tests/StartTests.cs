/*
 * Covers the main form's start and exit cycle and the version dialog. A start with no profile must
 * create the data folder and spawn six default panels, and exit must write their names to
 * ULPipe3.ini. A start from a prepared profile must spawn only the named panels at the stored
 * size. The version dialog must hold the OverCall lock while it is open and release it once it
 * closes.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Factory7.Win32;
using Xunit;

namespace ULPipe3.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartSpawnsDefaultPanelsAndExitWritesProfile()
        {
            Form1 form = H.Start(null);
            Assert.True(Directory.Exists(H.AppData));
            List<CFormBase> panels = H.Get<List<CFormBase>>(form, "m_children");
            Assert.Equal(new[] { "Uplow", "Strconv", "Filinfo", "Filediv", "Launch", "Passwd" }, panels.Select(p => p.ChTypeName));
            Assert.All(panels, p => Assert.True(p.Visible));

            H.Call(form, "mnu_exit_Click", null, System.EventArgs.Empty);
            // Pumps pending messages so that any work queued by the exit handler runs before the
            // profile file is checked.
            Application.DoEvents();
            string ini = Path.Combine(H.AppData, "ULPipe3.ini");
            Assert.True(File.Exists(ini));
            Assert.Equal("Passwd", CsWin32.CsGetProfile("PanelSpawn", "Panel.6", "", ini));
            Assert.False(File.Exists(Path.Combine(H.AppData, "DesktopMemo.bfm")));	// no memo touched
        }

        [Fact]
        public void NextStartReadsPanelNamesAndSizesFromProfile()
        {
            Form1 form = H.Start("[PanelSpawn]\nPanel.1=Launch\nPanel.2=\nPanel.3=Uplow\nPanel.4=\nPanel.5=\nPanel.6=\n" +
                                 "[PanelForm]\nWidth=64\nHeight=40\n");
            List<CFormBase> panels = H.Get<List<CFormBase>>(form, "m_children");
            // Empty Panel entries spawn nothing, so only Launch and Uplow remain, in the order the
            // profile lists them.
            Assert.Equal(new[] { "Launch", "Uplow" }, panels.Select(p => p.ChTypeName));
            Assert.Equal(new System.Drawing.Size(64, 40), panels[1].Size);
            form.Close();
        }
    }

    public class VersionTests
    {
        [Fact]
        public void VersionDialogShowsVersionAndHoldsTheGuardWhileOpen()
        {
            Form1 form = H.Start(null);
            H.WithDialog<Dialog_Version>(() => H.Call(form, "_ShowVersionDialog"), dlg => {
                Assert.Equal("バージョン 3.0.0.0", H.Get<Label>(dlg, "lbl_version").Text);
                Assert.False(OverCall.LockHandling());	// a second tray or panel action is refused
                H.Click(dlg, "btn_ok");
            });
            // Once the dialog has closed the lock can be taken again, and it is released at once
            // so the form can still be closed normally.
            Assert.True(OverCall.LockHandling());
            OverCall.UnlockHandling();
            form.Close();
        }
    }
}
