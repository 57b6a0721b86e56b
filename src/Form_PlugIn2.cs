/*
 * Builds numbered strings by putting start, start+1 and so on, zero-padded to the digit count, in
 * place of the single '*' in the spec. The strings are shown one per line and can be copied to the
 * clipboard, and input errors show in the status label with a beep.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using WIN = Factory7.Win32.CsWin32;

namespace ULPipe3
{

    public partial class Form_PlugIn2 : Form
    {

        public Form_PlugIn2()
        {
            InitializeComponent();
        }

        #region  Event Handlers

        private void btn_generate_Click(object sender, EventArgs e)
        {
            // The spec is trimmed, so one made only of spaces counts as empty.
            string specstr = txt_specstr.Text.Trim();
            txt_result.Clear();
            if ( specstr == "" ) {
                lbl_state.Text = "スペック文字列の指定に誤りがあります。";
                WIN.CsBeep(Factory7.MbSounds.ICON_Exclamation);
                return;
            }
            int pos0 = specstr.IndexOf('*');
            int pos1 = specstr.LastIndexOf('*'); // '*' の指定は1個であることを要求する
            if ( pos0 < 0 || pos0 != pos1 ) {
                lbl_state.Text = "スペック文字列の*指定は1個である必要があります。";
                WIN.CsBeep(Factory7.MbSounds.ICON_Exclamation);
                return;
            }
            // The number is zero-padded to the digit count, as in Form_PlugIn1.
            string formatstr = new string('0', (int)numud_digitnum.Value);
            List<string> lines = new List<string>();
            // The count's minimum of 1 means at least one line is produced.
            for ( Int64 i = 0; i < numud_count.Value; i++ ) {
                Int64 value = (Int64)numud_start.Value + i;
                // With spec IMG_*.jpg, start 8 and 3 digits, the format is "000", giving
                // IMG_008.jpg, IMG_009.jpg and IMG_010.jpg; a value longer than the format prints
                // in full.
                lines.Add(specstr.Replace("*", value.ToString(formatstr)));
            }
            txt_result.Lines = lines.ToArray();
            lbl_state.Text = string.Format("Generated:{0}", lines.Count);
        }

        private void btn_copy_Click(object sender, EventArgs e)
        {
            // Nothing is copied until a result has been generated.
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
