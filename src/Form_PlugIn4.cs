/*
 * Generates random strings: the checked character classes are joined into one alphabet. Then
 * numud_count strings of numud_length characters each are drawn with a cryptographic random
 * generator and shown one per line in txt_result, with the count in lbl_state. The copy button
 * puts those lines on the clipboard, and the exit button closes the form.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

using WIN = Factory7.Win32.CsWin32;

namespace ULPipe3
{

    public partial class Form_PlugIn4 : Form
    {

        public Form_PlugIn4()
        {
            InitializeComponent();
        }

        #region  Event Handlers

        private void btn_generate_Click(object sender, EventArgs e)
        {
            // 使用する文字の種類
            string chars = "";
            if ( chk_digit.Checked ) chars += "0123456789";
            if ( chk_lower.Checked ) chars += "abcdefghijklmnopqrstuvwxyz";
            if ( chk_upper.Checked ) chars += "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            if ( chk_symbol.Checked ) chars += "!\"#$%&'()*+,-./:;<=>?@[\\]^_`{|}~";
            // The old result is cleared before the check, so a refused request leaves no stale
            // output behind.
            txt_result.Clear();
            // An empty alphabet has to stop here, because the modulo below would divide by zero.
            if ( chars == "" ) {
                lbl_state.Text = "使用する文字の種類を1つ以上選択する必要があります。";
                WIN.CsBeep(Factory7.MbSounds.ICON_Exclamation);
                return;
            }
            List<string> lines = new List<string>();
            byte[] rnd = new byte[4];
            using ( RandomNumberGenerator rng = RandomNumberGenerator.Create() ) {
                for ( int i = 0; i < numud_count.Value; i++ ) {
                    StringBuilder sb = new StringBuilder();
                    for ( int j = 0; j < numud_length.Value; j++ ) {
                        rng.GetBytes(rnd);
                        // Four random bytes become a uint, and its remainder picks the character;
                        // with only digits checked, 1234567 % 10 = 7 gives '7'.
                        sb.Append(chars[(int)(BitConverter.ToUInt32(rnd, 0) % (uint)chars.Length)]);
                    }
                    lines.Add(sb.ToString());
                }
            }
            txt_result.Lines = lines.ToArray();
            lbl_state.Text = string.Format("Generated:{0}", lines.Count);
        }

        private void btn_copy_Click(object sender, EventArgs e)
        {
            if ( txt_result.Text != "" ) {
                Clipboard.SetText(string.Join(Environment.NewLine, txt_result.Lines));
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
