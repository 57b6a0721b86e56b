/*
 * Tests for the drop panels, each started with its own ini options in a fresh HOME. They cover
 * case renaming and clipboard conversion, width conversion, folder listings copied as CSV or HTML,
 * splitting and rejoining a file, refusing to merge an unnumbered file, and the launch menu built
 * from Launch.ini. Drops of more than ten files go to a worker. The tests wait for it by pumping
 * the message loop until the panel's cursor is back to the arrow, or until the clipboard changes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ULPipe3.Tests
{
    public class PanelTests
    {
        [Fact]
        public void UplowRenamesDroppedFilesAndConvertsClipboardOnlyWhenDoubleClickIsOn()
        {
            // ActionParam: EnableDoubleClick | EnableFileDrop | ConvertJpeg, lower-case mode
            Form1 form = H.Start("[Option.Uplow]\nActionMode=0\nActionParam=2096\n");
            Form_ChUplow uplow = H.Panel<Form_ChUplow>(form);
            string dir = H.NewDir();
            File.WriteAllText(Path.Combine(dir, "Photo.JPEG"), "p");
            File.WriteAllText(Path.Combine(dir, "README.TXT"), "r");
            H.Drop(uplow, Path.Combine(dir, "Photo.JPEG"), Path.Combine(dir, "README.TXT"));
            // Photo.JPEG is lower-cased and its extension shortened to jpg; README.TXT is only
            // lower-cased.
            Assert.Equal(new[] { "photo.jpg", "readme.txt" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n));

            Clipboard.SetText("Hello WORLD");
            // A double-click converts the clipboard text in place.
            H.DoubleClick(uplow);
            Assert.Equal("hello world", Clipboard.GetText());
            // Text that is no path (a NUL in it) skips the jpeg rename and is still converted.
            Clipboard.SetText("Photo\0.JPEG");
            H.DoubleClick(uplow);
            Assert.Equal("photo\0.jpeg", Clipboard.GetText());
            // Over ten files go to the worker; a drop while it is busy is refused, not thrown.
            string[] batch = Enumerable.Range(0, 11).Select(i => Path.Combine(dir, "B" + i + ".TXT")).ToArray();
            foreach (string f in batch) File.WriteAllText(f, "b");
            // The second drop of the same eleven files lands while the worker is still busy and
            // must be refused without an exception. Pump then waits for the worker to finish.
            H.Drop(uplow, batch);
            H.Drop(uplow, batch);
            H.Pump(() => uplow.Cursor == Cursors.Arrow);
            // Every file is expected to exist under its lower-case name.
            Assert.All(batch, f => Assert.True(File.Exists(f.ToLower())));
            // With only EnableFileDrop set, a double-click must leave the clipboard untouched.
            uplow.ActionParam = (int)ActionValueUplow.EnableFileDrop;
            Clipboard.SetText("Hello WORLD");
            H.DoubleClick(uplow);
            Assert.Equal("Hello WORLD", Clipboard.GetText());
            form.Close();
        }

        [Fact]
        public void StrconvMakesDroppedNameHalfWidthAndClipboardKanaFullWidth()
        {
            Form1 form = H.Start("[Option.Strconv]\nActionMode=0\nActionParam=48\n");
            Form_ChStrconv strconv = H.Panel<Form_ChStrconv>(form);
            string dir = H.NewDir();
            File.WriteAllText(Path.Combine(dir, "ＡＢＣ１２３.txt"), "x");
            H.Drop(strconv, Path.Combine(dir, "ＡＢＣ１２３.txt"));
            // ＡＢＣ１２３ becomes ABC123; the extension was already half-width.
            Assert.Equal("ABC123.txt", Path.GetFileName(Directory.GetFiles(dir).Single()));
            string[] batch = Enumerable.Range(0, 11).Select(i => Path.Combine(dir, "ＡＢ" + i + ".txt")).ToArray();
            foreach (string f in batch) File.WriteAllText(f, "b");
            H.Drop(strconv, batch);
            H.Drop(strconv, batch);
            H.Pump(() => strconv.Cursor == Cursors.Arrow);
            // The eleven ＡＢn names plus ABC123 give twelve names starting with AB, so neither the
            // batch nor the refused repeat lost a file.
            Assert.Equal(12, Directory.GetFiles(dir).Count(f => Path.GetFileName(f).StartsWith("AB")));

            // Mode 1 turns half-width kana into full-width and joins the voiced marks, so ｶﾞ
            // becomes ガ; the half-width space becomes a full-width one.
            strconv.ActionMode = 1;
            Clipboard.SetText("ｶﾞｲﾄﾞﾌﾞｯｸ ﾊﾟﾝ");
            H.DoubleClick(strconv);
            Assert.Equal("ガイドブック　パン", Clipboard.GetText());
            form.Close();
        }

        [Fact]
        public void FilinfoCopiesFolderAsSortedCsvAndAsHtml()
        {
            // ActionParam: FindRecursive | SortPathName | SortDescend
            Form1 form = H.Start("[Option.Filinfo]\nActionMode=0\nActionParam=274\n");
            Form_ChFilinfo filinfo = H.Panel<Form_ChFilinfo>(form);
            string dir = H.NewDir();
            File.WriteAllText(Path.Combine(dir, "a.txt"), "a");
            File.WriteAllText(Path.Combine(dir, "b.txt"), "bb");
            // The expected CSV has a quoted header, then one quoted name per line, in descending
            // order so b.txt comes before a.txt.
            string csv = "\"FileName\"\r\n\"b.txt\"\r\n\"a.txt\"\r\n";
            // The clipboard is seeded with "-" so that Pump can tell when the listing has arrived;
            // the equal result shows the second drop added no rows.
            Clipboard.SetText("-");
            H.Drop(filinfo, dir);
            H.Drop(filinfo, dir);
            H.Pump(() => Clipboard.GetText() != "-");
            Assert.Equal(csv, Clipboard.GetText());

            // A folder gone before it is listed ends the scan with a balloon; what it had gathered
            // stays out of the next drop.
            NotifyIcon tray = H.Get<NotifyIcon>(form, "notifyIcon1");
            // The missing "gone" path stops the scan with a balloon, and the clipboard keeps the
            // earlier CSV.
            H.Drop(filinfo, Path.Combine(dir, "a.txt"), Path.Combine(dir, "gone"));
            H.Pump(() => tray.BalloonTipText == "ファイル情報の取得に失敗したため処理を中断しました。");
            Assert.Equal(csv, Clipboard.GetText());
            Clipboard.SetText("-");
            // The next listing must not carry the a.txt row gathered before the failure.
            H.Drop(filinfo, dir);
            H.Pump(() => Clipboard.GetText() != "-");
            Assert.Equal(csv, Clipboard.GetText());

            // Mode 1 copies an HTML table; the b.txt cell has to come before the a.txt cell, and
            // both must be present.
            filinfo.ActionMode = 1;
            H.Drop(filinfo, dir);
            H.Pump(() => Clipboard.GetText().StartsWith("<html>"));
            string html = Clipboard.GetText();
            Assert.True(html.IndexOf(">b.txt</td>") < html.IndexOf(">a.txt</td>") && html.IndexOf(">a.txt</td>") > 0);
            form.Close();
        }

        [Fact]
        public void FiledivDividesAndMergesBackDeletingWhatTheOptionsSay()
        {
            // 1 KB pieces, DeleteAfterDivide | DeleteAfterMerge
            Form1 form = H.Start("[Option.Filediv]\nActionMode=0\nActionParam=768\nDivideBytes=1\n");
            Form_ChFilediv filediv = H.Panel<Form_ChFilediv>(form);
            string dir = H.NewDir();
            string src = Path.Combine(dir, "data.bin");
            // 3 KB of seeded random data splits into exactly three pieces of 1024 bytes.
            byte[] bytes = new byte[3 * 1024];
            new Random(1).NextBytes(bytes);
            File.WriteAllBytes(src, bytes);

            H.Drop(filediv, src);
            H.Drop(filediv, src);
            H.Pump(() => filediv.Cursor == Cursors.Arrow);
            string[] pieces = Directory.GetFiles(dir).OrderBy(n => n).ToArray();
            // Each piece gets a four-digit number after the full file name, starting at 0001, and
            // the source is deleted after dividing.
            Assert.Equal(new[] { "data.bin.0001", "data.bin.0002", "data.bin.0003" }, pieces.Select(Path.GetFileName));
            Assert.All(pieces, p => Assert.Equal(1024, new FileInfo(p).Length));

            filediv.ActionMode = 1;
            // The pieces are dropped in reverse order; the merge must rebuild data.bin in number
            // order, byte for byte, and delete the pieces.
            H.Drop(filediv, pieces.Reverse().ToArray());
            H.Pump(() => filediv.Cursor == Cursors.Arrow);
            Assert.Equal(new[] { src }, Directory.GetFiles(dir));
            Assert.Equal(bytes, File.ReadAllBytes(src));
            form.Close();
        }

        [Fact]
        public void FiledivMergeOfUnnumberedFileIsRefusedWithBalloon()
        {
            // ActionMode=1 starts the panel in merge mode.
            Form1 form = H.Start("[Option.Filediv]\nActionMode=1\n");
            Form_ChFilediv filediv = H.Panel<Form_ChFilediv>(form);
            string file = Path.Combine(H.NewDir(), "memo.txt");
            File.WriteAllText(file, "x");
            H.Drop(filediv, file);
            H.Pump(() => filediv.Cursor == Cursors.Arrow);
            // A name with no number suffix is ignored with a balloon, and the file stays in place.
            Assert.Equal("結合処理の対象外のファイルが含まれているため無視しました。", H.Get<NotifyIcon>(form, "notifyIcon1").BalloonTipText);
            Assert.True(File.Exists(file));
            form.Close();
        }

        [Fact]
        public void LaunchMenuFromLaunchIniStartsProgramWithArgsAndDropsPassFilesQuoted()
        {
            H.NewHome();
            string dir = H.NewDir();
            string script = Path.Combine(dir, "args.sh");
            string output = Path.Combine(dir, "out.txt");
            // The script writes each argument it receives on its own line to out.txt, so the test
            // can read back exactly what was passed.
            File.WriteAllText(script, "#!/bin/sh\nfor a in \"$@\"; do echo \"$a\"; done > \"" + output + "\"\n");
            // WaitForExit makes sure the script is executable before anything starts it.
            Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
            Directory.CreateDirectory(H.AppData);
            // Entry 01 shows in the menu and takes drops, with fixed arguments; entry 02, named
            // <separator>, is expected to become a menu separator.
            File.WriteAllText(Path.Combine(H.AppData, "Launch.ini"),
                "[Launch.01]\nName=引数\nProg=" + script + "\nArgs=one two\nMenu=1\nDrop=1\n" +
                "[Launch.02]\nName=<separator>\nMenu=1\n");
            Form1 form = new Form1();
            form.Show();
            Form_ChLaunch launch = H.Panel<Form_ChLaunch>(form);
            ContextMenuStrip menu = H.Get<ContextMenuStrip>(launch, "contextMenuStrip_launch");
            // The menu is filled after the form is shown, so Pump waits for four items: the fixed
            // property item and its separator, then the entry and the separator.
            H.Pump(() => menu.Items.Count == 4);
            Assert.Equal("引数", menu.Items[2].Text);
            Assert.IsType<ToolStripSeparator>(menu.Items[3]);

            // Clicking the entry runs the script with Args split into "one" and "two".
            menu.Items[2].PerformClick();
            H.Pump(() => File.Exists(output) && File.ReadAllText(output) == "one\ntwo\n");

            File.Delete(output);
            // The dropped files are never created; only their paths reach the script, and "a
            // b.txt" must arrive as one argument.
            H.Drop(launch, Path.Combine(dir, "a b.txt"), Path.Combine(dir, "c.txt"));
            H.Pump(() => File.Exists(output) && File.ReadAllText(output) == Path.Combine(dir, "a b.txt") + "\n" + Path.Combine(dir, "c.txt") + "\n");

            // Replacing the list, as the setup dialog does, leaves only the new entries in the menu.
            launch.DisposeMenuItems();
            launch.ListLaunch = new System.Collections.Generic.List<LaunchSet> { new LaunchSet("別", script, script, "", false, true, false) };
            launch.GenerateMenuItems();
            // After the menu is rebuilt, only the fixed property item, its separator and the new
            // entry remain.
            Assert.Equal(new[] { "プロパティ(&P)...", "", "別" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
            form.Close();
        }
    }
}
