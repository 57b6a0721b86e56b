/*
 * Tests drive the running main form through its private handlers. A desktop memo is edited, moved,
 * copied, duplicated and deleted, then the form is exited and reopened to check what was saved.
 * Two rename plug-ins are checked for preview, run and spec errors. Panel placement from
 * ULPipe3.ini, the corner keys, drag-following and the save on exit are also checked. Each test
 * starts in a fresh HOME, so the ini and memo files begin empty or as given.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Factory7.Win32;
using Xunit;

namespace ULPipe3.Tests
{
    public class MemoTests
    {
        [Fact]
        public void MemoEditedMovedDuplicatedDeletedIsSavedAndRestoredAndClipCopied()
        {
            Form1 form = H.Start(null);
            List<DesktopMemo> memos = H.Get<List<DesktopMemo>>(form, "m_deskmemos");
            // The null is wrapped in an array so that the reflective call receives one null
            // parameter, not a null argument list.
            H.Call(form, "_New_DeskMemo", new object[] { null });
            CFormMemo memo = memos[0].FormMemo;
            // WithDialog starts a timer before the modal dialog opens; the timer's tick fills the
            // fields and presses OK inside the modal loop, so this call returns only after the
            // dialog has closed.
            H.WithDialog<Dialog_MemoEdit>(() => H.Call(memo, "mnu_memo_edit_Click", null, EventArgs.Empty), dlg => {
                H.Get<TextBox>(dlg, "txt_caption").Text = "買い物";
                H.Get<TextBox>(dlg, "txt_memo").Text = "牛乳\r\n卵";
                H.Click(dlg, "btn_ok");
            });
            H.WithDialog<Dialog_MemoLoc>(() => H.Call(memo, "mnu_memo_location_Click", null, EventArgs.Empty), dlg => {
                H.Get<NumericUpDown>(dlg, "num_left").Value = 120;
                H.Get<NumericUpDown>(dlg, "num_top").Value = 80;
                H.Get<NumericUpDown>(dlg, "num_width").Value = 210;
                H.Get<NumericUpDown>(dlg, "num_height").Value = 150;
                H.Click(dlg, "btn_ok");
            });
            H.Call(memo, "mnu_memo_clipcopy_Click", null, EventArgs.Empty);
            // The clipboard gets the memo body, not its caption.
            Assert.Equal("牛乳\r\n卵", Clipboard.GetText());

            // Duplicating appends a second memo that carries the same text.
            H.Call(memo, "mnu_memo_dup_Click", null, EventArgs.Empty);
            Assert.Equal(2, memos.Count);
            Assert.Equal("牛乳\r\n卵", memos[1].MemoText);
            // The memo raises DeleteMemo once its confirmation box is answered with Yes.
            H.Call(form, "CFormMemo_CommandNotify", memos[1].FormMemo, PopupMenuCommand.DeleteMemo);
            // The notification goes straight to the main form, so no confirmation box appears and
            // the list drops back to one memo.
            Assert.Single(memos);

            // A new memo has empty text; the test expects copying it to leave the clipboard alone,
            // so the seeded "-" must survive.
            H.Call(form, "_New_DeskMemo", new object[] { null });
            Clipboard.SetText("-");
            H.Call(memos[1].FormMemo, "mnu_memo_clipcopy_Click", null, EventArgs.Empty);
            Assert.Equal("-", Clipboard.GetText());
            // before keeps the edited memo so that its colours and font can be compared after the
            // restart.
            DesktopMemo before = memos[0];
            // Exiting writes the memos out; the new Form1 below reads them back from the same
            // HOME.
            H.Call(form, "mnu_exit_Click", null, EventArgs.Empty);

            form = new Form1();
            form.Show();
            Application.DoEvents();
            memos = H.Get<List<DesktopMemo>>(form, "m_deskmemos");
            // Order and text both survive: the edited memo comes first and the empty one second.
            Assert.Equal(new[] { "牛乳\r\n卵", "" }, memos.Select(m => m.MemoText));
            DesktopMemo after = memos[0];
            Assert.Equal("買い物", after.CaptionText);
            // The bounds carry the location dialog's values as left 120, top 80, width 210 and
            // height 150.
            Assert.Equal(new Rectangle(120, 80, 210, 150), after.FormMemo.Bounds);
            Assert.Equal(before.MemoBackColor, after.FormMemo.BackColor);
            Assert.Equal(before.CaptionBackColor, after.CaptionBackColor);
            // Mono's Font serialization keeps name, size and style (not the GDI charset).
            Assert.Equal(new object[] { before.MemoFont.Name, before.MemoFont.Size, before.MemoFont.Style },
                         new object[] { after.MemoFont.Name, after.MemoFont.Size, after.MemoFont.Style });
            form.Close();
        }
    }

    public class PlugInRenameTests
    {
        [Fact]
        public void PlugIn1PreviewsAndWidensSerialAndRefusesTwoStars()
        {
            Form1 form = H.Start(null);
            H.Call(form, "_ShowPluginDialog", PopupMenuCommand.PluginStart1);
            Form_PlugIn1 plugin = H.Get<Form_PlugIn1>(form, "m_form_plugin1");
            string dir = H.NewDir();
            // The single dropped file is what list_drops row 0 shows below.
            File.WriteAllText(Path.Combine(dir, "ABC01Z.BMP"), "x");
            H.Drop(plugin, Path.Combine(dir, "ABC01Z.BMP"));
            // With this spec, ??? keeps ABC, the star covers the serial 01, the ? keeps Z and .???
            // keeps .BMP; three digits widen 01 to 001, giving ABC001Z.BMP.
            H.Get<TextBox>(plugin, "txt_specstr").Text = "???*?.???";
            H.Get<NumericUpDown>(plugin, "numud_digitnum").Value = 3;
            H.Click(plugin, "btn_test");
            Assert.Equal("ABC001Z.BMP", H.Get<ListView>(plugin, "list_drops").Items[0].SubItems[2].Text);
            // Test only previews, so the file keeps its old name until Run.
            Assert.True(File.Exists(Path.Combine(dir, "ABC01Z.BMP")));
            H.Click(plugin, "btn_run");
            Assert.Equal("ABC001Z.BMP", Path.GetFileName(Directory.GetFiles(dir).Single()));

            // A spec with two stars is refused, and the reason is shown in lbl_state.
            H.Get<TextBox>(plugin, "txt_specstr").Text = "??*?*.???";
            H.Click(plugin, "btn_test");
            Assert.Equal("スペック文字列の*指定は1個である必要があります。", H.Get<Label>(plugin, "lbl_state").Text);
            form.Close();
        }

        [Fact]
        public void PlugIn3ReplacesThroughStarMasksAndRefusesUnequalStars()
        {
            Form1 form = H.Start(null);
            H.Call(form, "_ShowPluginDialog", PopupMenuCommand.PluginStart3);
            Form_PlugIn3 plugin = H.Get<Form_PlugIn3>(form, "m_form_plugin3");
            string dir = H.NewDir();
            File.WriteAllText(Path.Combine(dir, "IMG_1234.jpg"), "x");
            File.WriteAllText(Path.Combine(dir, "DSC_5678.jpg"), "x");
            H.Drop(plugin, Path.Combine(dir, "IMG_1234.jpg"), Path.Combine(dir, "DSC_5678.jpg"));
            // Each * captures one character, and the after mask puts the captured characters back
            // in order, so IMG_1234 becomes pic-1234; DSC_5678 does not match IMG_ and is listed
            // as unmatched.
            H.Get<TextBox>(plugin, "txt_beforespec").Text = "IMG_****.jpg";
            H.Get<TextBox>(plugin, "txt_afterspec").Text = "pic-****.jpg";
            H.Click(plugin, "btn_test");
            ListView list = H.Get<ListView>(plugin, "list_drops");
            Assert.Equal(new[] { "pic-1234.jpg", "<spec unmatched>" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
            H.Click(plugin, "btn_run");
            // Run renames only the matching file; the unmatched one keeps its name.
            Assert.Equal(new[] { "DSC_5678.jpg", "pic-1234.jpg" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n));

            // Four stars before and three after are refused with a message.
            H.Get<TextBox>(plugin, "txt_afterspec").Text = "pic-***.jpg";
            H.Click(plugin, "btn_test");
            Assert.Equal("置換前後の文字列の * の個数に差異があります。", H.Get<Label>(plugin, "lbl_state").Text);
            form.Close();
        }
    }

    public class LayoutAndExitTests
    {
        [Fact]
        public void PanelsFollowProfileCornerKeysAndDragAndPanelMenuExitSavesAll()
        {
            // Three panels of 40 by 30 with a gap of 5 start at (100,50); with Alignment=2 the
            // test expects a vertical stack, with tops at 50, 85 (50+30+5) and 120.
            Form1 form = H.Start("[PanelSpawn]\nPanel.1=Uplow\nPanel.2=Strconv\nPanel.3=Filinfo\nPanel.4=\nPanel.5=\nPanel.6=\n" +
                                 "[PanelForm]\nWidth=40\nHeight=30\nPanelGap=5\nAlignment=2\nLeft=100\nTop=50\n");
            List<CFormBase> panels = H.Get<List<CFormBase>>(form, "m_children");
            Assert.Equal(new[] { new Point(100, 50), new Point(100, 85), new Point(100, 120) }, panels.Select(p => p.Location));
            Assert.All(panels, p => Assert.Equal(new Size(40, 30), p.Size));

            Rectangle area = Screen.GetWorkingArea(form);
            // Ctrl+9 is expected to move the stack to the top-right corner of the working area:
            // the left edge is area.Width − 40, and the second panel sits 35 below the first.
            H.Call(panels[0], "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.D9));
            Assert.Equal(new[] { new Point(area.Width - 40, 0), new Point(area.Width - 40, 35) }, panels.Take(2).Select(p => p.Location));
            // Ctrl+NumPad1 puts the first panel in the bottom-left corner, with its top at
            // area.Height − 30.
            H.Call(panels[0], "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.NumPad1));
            Assert.Equal(new Point(0, area.Height - 30), panels[0].Location);

            // When a drag ends the other panels follow the first, so the third lands at 300 + 2×35
            // = 370.
            panels[0].Location = new Point(200, 300);
            H.Call(panels[0], "OnResizeEnd", EventArgs.Empty);
            Assert.Equal(new Point(200, 370), panels[2].Location);

            ((Form_ChUplow)panels[0]).ActionMode = 2;
            // One memo is created, and exit is taken from a panel's own menu; that exit is
            // expected to save the panel position, the Uplow mode and the memo file.
            H.Call(form, "_New_DeskMemo", new object[] { null });
            H.Call(panels[1], "mnu_exit_Click", null, EventArgs.Empty);
            string ini = Path.Combine(H.AppData, "ULPipe3.ini");
            // Left and Top read back as the dragged 200 and 300, not the starting 100 and 50.
            Assert.Equal(new[] { 200, 300, 2 }, new[] { CsWin32.CsGetProfile("PanelForm", "Left", 0, ini),
                CsWin32.CsGetProfile("PanelForm", "Top", 0, ini), CsWin32.CsGetProfile("Option.Uplow", "ActionMode", 0, ini) });
            // The memo file holds exactly the one memo created above.
            Assert.Single((List<DesktopMemo>)DesktopMemo.LoadFromBinaryFile(Path.Combine(H.AppData, "DesktopMemo.bfm")));
        }
    }
}
