/*
 * Exercises the setup dialog opened from the main form, driving its controls inside the dialog
 * callback and checking the results after it closes. The first test edits the general, uplow and
 * launcher sheets. It expects only those Touched flags to be set and the new width on every panel.
 * The launcher path must be expanded in memory but stored unexpanded in Launch.ini. The second
 * test removes a panel on the general sheet and expects the panels respawned without it, with an
 * empty Panel.6 entry in ULPipe3.ini after exit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Factory7.Win32;
using Xunit;

namespace ULPipe3.Tests
{
    public class SetupTests
    {
        [Fact]
        public void OkAppliesChangedSheetsOnlyAndAddedLauncherEntryIsResolvedAndSaved()
        {
            Form1 form = H.Start(null);
            List<CFormBase> panels = H.Get<List<CFormBase>>(form, "m_children");
            Form_ChLaunch launch = H.Panel<Form_ChLaunch>(form);
            List<LaunchSet> handed_in = launch.ListLaunch;
            string progdir = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            Dialog_Setup seen = null;

            // Passing panels[0], the Uplow panel, opens the dialog on tab index 1, as the first
            // assertion checks; the second test passes null instead.
            H.WithDialog<Dialog_Setup>(() => H.Call(form, "_ShowSetupDialog", panels[0]), dlg => {
                seen = dlg;
                Assert.Equal(1, H.Get<TabControl>(dlg, "tabControl1").SelectedIndex);
                H.Get<NumericUpDown>(dlg, "num_width").Value = 64;
                H.Get<CheckBox[][]>(dlg, "_chk_bits")[1][0].Checked = true;	// ダブルクリックで変換
                H.Get<TabControl>(dlg, "tabControl1").SelectedIndex = 5;
                H.Get<TextBox>(dlg, "txt_launch_name").Text = "エディタ";
                H.Get<TextBox>(dlg, "txt_launch_prog").Text = "<PROGDIR>/ed";
                H.Get<CheckBox>(dlg, "chk_launch_menu").Checked = true;
                H.Click(dlg, "btn_launch_add");
                // The list taken before the dialog opened is still empty after Add, so the added
                // entry goes to a separate list and reaches the panel only once OK is pressed.
                Assert.Empty(handed_in);
                H.Click(dlg, "btn_ok");
            });

            Assert.Equal(new[] { true, true, true }, new[] { seen.TouchedGeneral, seen.TouchedUplow, seen.TouchedLaunch });
            Assert.False(seen.TouchedSpawnPanels || seen.TouchedStrconv || seen.TouchedFilinfo || seen.TouchedFilediv
                         || seen.TouchedPasswd || seen.TouchedDtpMemo);
            Assert.All(panels, p => Assert.Equal(64, p.Width));
            // With every panel now 64 wide, panels[1] sitting at Left 64 shows that the layout was
            // redone using the new width.
            Assert.Equal(64, panels[1].Left);
            Assert.Equal((int)ActionValueUplow.EnableDoubleClick, ((Form_ChUplow)panels[0]).ActionParam);
            Assert.Equal(progdir + "/ed", launch.ListLaunch.Single().Exec);
            // The stored value keeps the <PROGDIR> token, while Exec above holds the expanded
            // Program Files path.
            Assert.Equal("<PROGDIR>/ed", CsWin32.CsGetProfile("Launch.01", "Prog", "", Path.Combine(H.AppData, "Launch.ini")));
            form.Close();
        }

        [Fact]
        public void RemovingAPanelOnTheGeneralSheetRespawnsThePanelsAndIsSavedAtExit()
        {
            Form1 form = H.Start(null);
            H.WithDialog<Dialog_Setup>(() => H.Call(form, "_ShowSetupDialog", new object[] { null }), dlg => {
                H.Get<ListBox>(dlg, "lst_panels").SelectedIndex = 5;
                H.Click(dlg, "btn_panel_remove");
                H.Click(dlg, "btn_ok");
            });
            List<CFormBase> panels = H.Get<List<CFormBase>>(form, "m_children");
            Assert.Equal(new[] { "Uplow", "Strconv", "Filinfo", "Filediv", "Launch" }, panels.Select(p => p.ChTypeName));
            Assert.All(panels, p => Assert.True(p.Visible));
            H.Call(form, "mnu_exit_Click", null, EventArgs.Empty);
            Assert.Equal("", CsWin32.CsGetProfile("PanelSpawn", "Panel.6", "?", Path.Combine(H.AppData, "ULPipe3.ini")));
        }
    }
}
