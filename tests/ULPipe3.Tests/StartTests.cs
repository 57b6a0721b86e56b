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
            Assert.True(OverCall.LockHandling());
            OverCall.UnlockHandling();
            form.Close();
        }
    }

    /// <summary>
    /// The rules of the INI profile and of the password encryption that the jobs rest on.
    /// </summary>
    public class ProfileAndCryptTests
    {
        [Fact]
        public void NullKeyRemovesSectionNullValueRemovesKeyMissingGivesDefault()
        {
            string ini = Path.Combine(H.NewHome(), "t.ini");
            Assert.Equal(7, CsWin32.CsGetProfile("A", "n", 7, ini));
            CsWin32.CsWriteProfile("A", "n", 3, ini);
            CsWin32.CsWriteProfile("A", "b", true, ini);
            CsWin32.CsWriteProfile("A", "s", "x y", ini);
            CsWin32.CsWriteProfile("B", "s", "other", ini);
            Assert.Equal(3, CsWin32.CsGetProfile("a", "N", 0, ini));
            Assert.True(CsWin32.CsGetProfile("A", "b", false, ini));

            CsWin32.CsWriteProfile("A", "s", null, ini);
            Assert.Equal("def", CsWin32.CsGetProfile("A", "s", "def", ini));
            Assert.Equal(3, CsWin32.CsGetProfile("A", "n", 0, ini));

            CsWin32.CsWriteProfile("A", null, null, ini);
            Assert.Equal(0, CsWin32.CsGetProfile("A", "n", 0, ini));
            Assert.Equal("other", CsWin32.CsGetProfile("B", "s", "", ini));
        }

        [Fact]
        public void CryptStringRoundTripNeedsTheSameKey()
        {
            string enc = Zalmevio.CsUtility.CryptString.Encrypt("パスワード123", "user");
            Assert.DoesNotContain("パスワード123", enc);
            Assert.Equal("パスワード123", Zalmevio.CsUtility.CryptString.Decrypt(enc, "user"));
            Assert.Throws<System.Security.Cryptography.CryptographicException>(() => Zalmevio.CsUtility.CryptString.Decrypt(enc, "other"));
        }
    }
}
