/*
 * Drives two generator forms through their named controls and reads the results from the
 * clipboard, the result box and the status label. Each test first checks a valid run and then an
 * invalid input, which must leave the result text empty and put a message in the status label.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ULPipe3.Tests
{
    public class PlugInTests
    {
        [Fact]
        public void PlugIn2GeneratesSerialStringsOntoClipboardAndRefusesTwoStars()
        {
            Form_PlugIn2 form = new Form_PlugIn2();
            form.Show();
            H.Get<TextBox>(form, "txt_specstr").Text = "IMG_*.jpg";
            H.Get<NumericUpDown>(form, "numud_start").Value = 8;
            H.Get<NumericUpDown>(form, "numud_count").Value = 3;
            H.Get<NumericUpDown>(form, "numud_digitnum").Value = 3;
            H.Click(form, "btn_generate");
            H.Click(form, "btn_copy");
            // Start 8, count 3 and 3 digits replace the star with 008, 009 and 010. Splitting on
            // NewLine must give exactly three names, so the clipboard text has no trailing line
            // break.
            Assert.Equal(new[] { "IMG_008.jpg", "IMG_009.jpg", "IMG_010.jpg" }, Clipboard.GetText().Split(new[] { System.Environment.NewLine }, System.StringSplitOptions.None));

            H.Get<TextBox>(form, "txt_specstr").Text = "IMG_*_*.jpg";
            H.Click(form, "btn_generate");
            Assert.Equal("スペック文字列の*指定は1個である必要があります。", H.Get<Label>(form, "lbl_state").Text);
            Assert.Equal("", H.Get<TextBox>(form, "txt_result").Text);
            form.Close();
        }

        [Fact]
        public void PlugIn4GeneratesPasswordsOfAskedKindsAndRefusesNoKind()
        {
            Form_PlugIn4 form = new Form_PlugIn4();
            form.Show();
            H.Get<NumericUpDown>(form, "numud_length").Value = 12;
            H.Get<NumericUpDown>(form, "numud_count").Value = 5;
            foreach (string chk in new[] { "chk_lower", "chk_upper", "chk_symbol" }) H.Get<CheckBox>(form, chk).Checked = false;
            H.Click(form, "btn_generate");
            string[] lines = H.Get<TextBox>(form, "txt_result").Lines;
            Assert.Equal(5, lines.Length);
            Assert.All(lines, l => Assert.Matches("^[0-9]{12}$", l));
            // Only the digit box stays checked, so each line must be exactly 12 digits. Requiring
            // more than one distinct line among the five catches a generator that returns the same
            // value every time.
            Assert.True(lines.Distinct().Count() > 1);

            H.Get<CheckBox>(form, "chk_digit").Checked = false;
            H.Click(form, "btn_generate");
            Assert.Equal("使用する文字の種類を1つ以上選択する必要があります。", H.Get<Label>(form, "lbl_state").Text);
            Assert.Equal("", H.Get<TextBox>(form, "txt_result").Text);
            form.Close();
        }
    }
}
