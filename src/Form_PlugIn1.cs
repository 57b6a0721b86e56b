/*
 * Renames dropped files by widening, and optionally offsetting, the number found at the position
 * that a spec string marks with a single '*'. Dropped paths become Candidate entries kept
 * index-aligned with the rows of list_drops. _CheckSpec validates the spec and add value before
 * either button runs, and _DigitNumber_Extend first computes every proposed name and then, in live
 * mode only, moves each viable file. The test button stops after the first pass, while the run
 * button recomputes the names and renames. The clear, test and run buttons stay disabled until at
 * least one file is listed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Sys = System;
using IO = System.IO;

using WIN = Factory7.Win32.CsWin32;

namespace ULPipe3
{

    public partial class Form_PlugIn1 : Form
    {

        /// <summary>
        /// Entry i describes row i of list_drops.Items, so both are added to together in DragDrop
        /// and cleared together, and _DigitNumber_Extend indexes both with the same i.
        /// </summary>
        List<Candidate> _list_candidate = new List<Candidate>();

        public Form_PlugIn1()
        {
            InitializeComponent();
        }

        #region  Event Handlers

        private void Form_PlugIn1_Load(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// The buttons start disabled because the candidate list is empty; DragDrop enables them
        /// once files arrive.
        /// </summary>
        private void Form_PlugIn1_Shown(object sender, EventArgs e)
        {
            this.btn_clear.Enabled = false;
            this.btn_test.Enabled = false;
            this.btn_run.Enabled = false;
        }

        private void Form_PlugIn1_FormClosed(object sender, FormClosedEventArgs e)
        {
        }


        /// <summary>
        /// Without a file list in the data the effect stays None, so the form refuses the drop.
        /// </summary>
        private void Form_PlugIn1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                e.Effect = System.Windows.Forms.DragDropEffects.Copy; // ドロップ先に(Copy)ﾏｰｸを表示する
            }
        }


        private void Form_PlugIn1_DragDrop(object sender, DragEventArgs e)
        {
            // ドロップされたデータがファイルかどうかを調べる
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                // ドロップされたファイルのパスを取得
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                string dir;
                string fnm;
                foreach ( string fna in files ) {
                    // A path already listed, compared by exact original path, is skipped, so
                    // dropping the same file twice adds only one row.
                    if ( !_IsContain(fna) ) {
                        dir = IO.Path.GetDirectoryName(fna);
                        fnm = IO.Path.GetFileName(fna);
                        _list_candidate.Add(new Candidate(fna, dir, fnm));
                        // Column 0 holds the done mark, column 1 the current name and column 2 the
                        // proposed name, which _DigitNumber_Extend fills in later.
                        ListViewItem item = new ListViewItem("");
                        item.SubItems.Add(fnm);
                        item.SubItems.Add("");
                        list_drops.Items.Add(item);
                    }
                }
            }
            if (_list_candidate.Count > 0) {
                this.btn_clear.Enabled = true;
                this.btn_test.Enabled = true;
                this.btn_run.Enabled = true;
            }
            // The status shows the total number listed, not just the number from this drop.
            lbl_state.Text = string.Format("DropFiles:{0}", _list_candidate.Count);
        }

        private void list_drops_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if ( list_drops.SelectedItems.Count > 0 ) {
                // Copies the file name into the spec box as a template; the user still has to
                // replace the digits with a single '*' for _CheckSpec to accept it.
                txt_specstr.Text = list_drops.SelectedItems[0].SubItems[1].Text;
            }
        }

        private void btn_test_Click(object sender, EventArgs e)
        {
            string specstr;
            Int64 add_value;
            if ( !_CheckSpec(out specstr, out add_value) ) {
                return;
            }
            // Disabling the controls and calling DoEvents lets the wait cursor and disabled state
            // paint before the synchronous pass blocks the UI thread; they are re-enabled once the
            // call returns, and its return value is ignored.
            this.Cursor = Cursors.WaitCursor;
            this.btn_test.Enabled = false;
            this.btn_run.Enabled = false;
            this.btn_clear.Enabled = false;
            this.btn_exit.Enabled = false;
            Application.DoEvents();
            // Dry run: this only fills the proposed-name column and touches no files.
            _DigitNumber_Extend(false, specstr, (int)numud_digitnum.Value, add_value);
            this.btn_test.Enabled = true;
            this.btn_run.Enabled = true;
            this.btn_clear.Enabled = true;
            this.btn_exit.Enabled = true;
            this.Cursor = Cursors.Arrow;
        }

        private void btn_run_Click(object sender, EventArgs e)
        {
            string specstr;
            Int64 add_value;
            if ( !_CheckSpec(out specstr, out add_value) ) {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            this.btn_test.Enabled = false;
            this.btn_run.Enabled = false;
            this.btn_clear.Enabled = false;
            this.btn_exit.Enabled = false;
            Application.DoEvents();
            _DigitNumber_Extend(true, specstr, (int)numud_digitnum.Value, add_value);
            this.btn_test.Enabled = true;
            this.btn_run.Enabled = true;
            this.btn_clear.Enabled = true;
            this.btn_exit.Enabled = true;
            this.Cursor = Cursors.Arrow;
        }

        private void btn_clear_Click(object sender, EventArgs e)
        {
            _list_candidate.Clear();
            list_drops.Items.Clear();
            this.btn_clear.Enabled = false;
            this.btn_test.Enabled = false;
            this.btn_run.Enabled = false;
            lbl_state.Text = "";
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            _list_candidate.Clear();
            list_drops.Items.Clear();
            this.Close();
        }

        #endregion

        private bool _IsContain(string fnm)
        {
            foreach ( Candidate cand in _list_candidate ) {
                if ( fnm == cand.OrgPathname ) {
                    return true;
                }
            }
            return false;
        }

        private bool _CheckSpec(out string specstr, out Int64 add_value)
        {
            // The spec is trimmed, so a spec made only of spaces counts as empty.
            specstr = txt_specstr.Text.Trim();
            add_value = 0;
            if ( specstr == "" ) {
                lbl_state.Text = "スペック文字列の指定に誤りがあります。";
                WIN.CsBeep(Factory7.MbSounds.ICON_Exclamation); // Sounds.ICON_Exclamation
                return false;
            }
            int pos0 = specstr.IndexOf('*');
            int pos1 = specstr.LastIndexOf('*'); // '*' の指定は1個であることを要求する
            if ( pos0 < 0 || pos0 != pos1 ) {
                lbl_state.Text = "スペック文字列の*指定は1個である必要があります。";
                WIN.CsBeep(Factory7.MbSounds.ICON_Exclamation);
                return false;
            }
            // A blank add value means 0; otherwise Int64.Parse reads the untrimmed text, which its
            // default style allows to have surrounding white space, and any parse or overflow
            // failure rejects the input.
            if ( txt_add_value.Text.Trim() != "" ) {
                try {
                    add_value = Sys.Int64.Parse(txt_add_value.Text);
                }
                catch {
                    lbl_state.Text = "加算値に数字以外の文字が使用されています。";
                    WIN.CsBeep(Factory7.MbSounds.ICON_Exclamation);
                    return false;
                }
            }
            return true;
        }

        private int _DigitNumber_Extend(bool live, string specstr, int digitnum, Int64 add_value)
        {
            string formatstr = "";
            string dstname = "";
            int viable_count = 0;
            // Builds a custom format of digitnum zeros, so 3 gives "000": ToString then pads 1 to
            // "001" but leaves 1234 as "1234". The up-down control limits digitnum to 1 through
            // 16.
            for ( int i = 0; i < digitnum; i++ ) {
                formatstr += "0";
            }
            int valpos = specstr.IndexOf('*');
            int valpos1 = specstr.LastIndexOf('*');
            // Repeats the single-'*' check so the method also guards itself; -1 means the spec was
            // rejected.
            if ( valpos < 0 || valpos != valpos1 ) { // '*' の指定は1個であることを要求する
                return -1;
            }
            // Only the lengths in the spec are used: the characters around '*' are never compared
            // with the file name, so each one just counts as one position.
            int lenleft = specstr.Length - valpos - 1;

            for ( int i = 0; i < _list_candidate.Count; i++ ) {
                Candidate cand = _list_candidate[i];
                ListViewItem item = list_drops.Items[i];
                item.SubItems[0].Text = "";
                // Example: spec "???*?.???" gives valpos 3 and lenleft 5, and "ABC01Z.BMP" (length
                // 10) then gives digitlen 2, which splits it into "ABC", "01" and "Z.BMP"; with
                // digitnum 3 and add value 0 the new name is "ABC001Z.BMP".
                int digitlen = cand.SrcFilename.Length - (valpos + lenleft);
                // A name no longer than the fixed part of the spec leaves no room for digits.
                if ( digitlen <= 0 ) {
                    cand.Viable = false;
                    cand.DstFilename = "";
                    item.BackColor = Color.LightGray;
                    item.SubItems[2].Text = "<spec unmatched>";
                }
                else { 
                    string left_str  = cand.SrcFilename.Substring(0, valpos);
                    string value_str = cand.SrcFilename.Substring(valpos, digitlen);
                    string right_str = cand.SrcFilename.Substring(valpos + digitlen);
                    try {
                        // A digit field holding non-numeric text throws here and is handled by the
                        // catch below.
                        long val64 = Sys.Int64.Parse(value_str) + add_value;
                        dstname = string.Format("{0}{1}{2}", left_str, val64.ToString(formatstr), right_str);
                        // A name that comes out unchanged, such as "ABC001Z.BMP" with 3 digits and
                        // add value 0, shows an arrow and is not counted.
                        if ( cand.SrcFilename != dstname ) {
                            viable_count++;
                            cand.Viable = true;
                            cand.DstFilename = dstname;
                            item.BackColor = list_drops.BackColor;
                            item.SubItems[2].Text = dstname;
                        }
                        else {
                            cand.Viable = false;
                            cand.DstFilename = dstname;
                            item.BackColor = list_drops.BackColor;
                            item.SubItems[2].Text = "←";
                        }
                    }
                    catch {
                        cand.Viable = false;
                        cand.DstFilename = "";
                        item.BackColor = Color.LightGray;
                        item.SubItems[2].Text = "<digit parse error>";
                    }
                }
            }
            // In test mode, or when there is nothing to rename, the result is the number of viable
            // candidates.
            if ( !live || viable_count == 0 ) {
                return viable_count;
            }
            int exec_count = 0;
            for ( int i = 0; i < _list_candidate.Count; i++ ) {
                Candidate cand = _list_candidate[i];
                ListViewItem item = list_drops.Items[i];
                if ( cand.Viable ) {
                    // Each file is moved within its own directory, so only its name changes.
                    string orgpathname = IO.Path.Combine(cand.Directory, cand.SrcFilename);
                    string dstpathname = IO.Path.Combine(cand.Directory, cand.DstFilename);
                    try {
                        // A missing source file marks the row and skips it; the catch reports any
                        // exception from this check as access denied.
                        if ( !IO.File.Exists(orgpathname) ) {
                            item.BackColor = Color.RosyBrown;
                            item.SubItems[2].Text = "source file not found";
                            continue;
                        }
                    }
                    catch {
                        item.BackColor = Color.RosyBrown;
                        item.SubItems[2].Text = "source file access denied";
                        continue;
                    }
                    try {
                        IO.File.Move(orgpathname, dstpathname);
                        // Updating SrcFilename lets a later test or run start from the new name,
                        // while OrgPathname keeps the dropped path that _IsContain compares
                        // against.
                        cand.SrcFilename = cand.DstFilename;
                        item.SubItems[1].Text = cand.DstFilename;
                        item.SubItems[0].Text = "ﾚ";
                        exec_count++;
                    }
                    catch {
                        item.BackColor = Color.RosyBrown;
                        item.SubItems[2].Text = "rename error";
                    }
                    // Lets each row's result paint while the loop continues.
                    Application.DoEvents();
                }
            }

            // The result counts successful renames; a failed row keeps its Viable flag and shows
            // the reason in column 2.
            return exec_count;
        }


        /// <summary>
        /// Viable and DstFilename are rewritten on every call to _DigitNumber_Extend, so they only
        /// reflect the latest spec.
        /// </summary>
        private class Candidate
        {
            public bool   Viable;
            public string OrgPathname;
            public string Directory;
            public string SrcFilename;
            public string DstFilename;

            public Candidate(string _orgpathname, string _directory, string _srcfilename)
            {
                OrgPathname = _orgpathname;
                Directory   = _directory;
                SrcFilename = _srcfilename;
                Viable      = false;
                DstFilename = "";
            }
        }

    }
}
