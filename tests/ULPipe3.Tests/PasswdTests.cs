/*
 * Checks that the password panel's list survives a save, exit and restart, and that the passwords
 * never appear as plain text in Passwd.bfm. It also checks that clicking a menu item copies a
 * different field depending on the panel's action mode.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ULPipe3.Tests
{
    public class PasswdTests
    {
        [Fact]
        public void SavedListIsReadBackEncryptedAndPickingHandsOverByMode()
        {
            Form1 form = H.Start(null);
            Form_ChPasswd panel = H.Panel<Form_ChPasswd>(form);
            panel.ListPasswd = new List<PasswordSet> {
                new PasswordSet("メール", "taro", "s3cret!", "", true),
                new PasswordSet("<separator>", "", "", "", true),
                new PasswordSet("銀行", "hanako", "pa55word", "", true) };
            panel.SavePasswdBfm();
            H.Call(form, "mnu_exit_Click", null, System.EventArgs.Empty);

            string bfm = Path.Combine(H.AppData, "Passwd.bfm");
            // Reading as ISO-8859-1 maps every byte to one character, so the DoesNotContain checks
            // scan the raw bytes without failing on text that is not valid in any encoding.
            string raw = Encoding.GetEncoding("iso-8859-1").GetString(File.ReadAllBytes(bfm));
            Assert.DoesNotContain("s3cret!", raw);
            Assert.DoesNotContain("pa55word", raw);

            form = new Form1();
            form.Show();
            panel = H.Panel<Form_ChPasswd>(form);
            Assert.Equal(new[] { "メール", "<separator>", "銀行" }, panel.ListPasswd.Select(p => p.RegisteredName));
            Assert.Equal(new[] { "taro", "", "hanako" }, panel.ListPasswd.Select(p => p.UserName));
            Assert.Equal(new[] { "s3cret!", "", "pa55word" }, panel.ListPasswd.Select(p => p.Password));
            Assert.IsType<ToolStripSeparator>(panel.ListPasswd[1].MenuItem);

            panel.ListPasswd[2].MenuItem.PerformClick();
            Assert.Equal("pa55word", Clipboard.GetText());
            // The click above copied the password; after ActionMode is set to 1, clicking an entry
            // copies its user name, as the next assertion shows.
            panel.ActionMode = 1;
            panel.ListPasswd[0].MenuItem.PerformClick();
            Assert.Equal("taro", Clipboard.GetText());
            form.Close();
        }
    }
}
