/*
 * Splits files dropped on a small captioned window into fixed-size pieces, or joins such pieces
 * back, depending on the current mode; a Shift+left double-click cycles the mode and the drawn
 * icon shows it. A drop starts one of two background workers. The first runs _FileDivide on each
 * file, writing name.0001, name.0002 and so on. The second passes the whole list to _FileMerge,
 * which appends numbered pieces onto the file named without the number. Both can delete their
 * inputs afterwards and keep an error text in _errstr_balloon; on completion they restore the
 * cursor, play the configured sound when not cancelled and raise a warning balloon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Factory7.Win32;

namespace ULPipe3
{
    public partial class Form_ChFilediv : CFormBase
    {
        // プロパティ

        // [外部指定用]基本動作を設定
        public int ActionMode
        {
            get { return _action_mode; }    // 基本動作を取得
            set { _action_mode = value; }   // 基本動作を設定
        }

        // [外部指定用]基本動作の詳細を取得/設定
        public int ActionParam
        {
            get
            {
                // The flags are rebuilt from the two delete options on every read, starting from
                // MinValue, so menu toggles made after the last set are reflected.
                _action_param = ActionValueFilediv.MinValue;
                if (_del_after_divide) _action_param |= ActionValueFilediv.DeleteAfterDivide;
                if (_del_after_merge) _action_param |= ActionValueFilediv.DeleteAfterMerge;
                return (int)_action_param;
            }
            set
            {
                // The stored value is split back into the two delete options and mirrored onto
                // their menu check marks, so the menu matches what was assigned.
                _action_param = (ActionValueFilediv)value;
                _del_after_divide = ((_action_param & ActionValueFilediv.DeleteAfterDivide) != 0) ? true : false;
                _del_after_merge = ((_action_param & ActionValueFilediv.DeleteAfterMerge) != 0) ? true : false;
                mnu_div_delaftdivide.Checked = _del_after_divide;
                mnu_div_delaftmerge.Checked = _del_after_merge;
            }
        }

        // [外部指定用]基本動作完了後の再生サウンドを取得/設定
        public string ActionSound
        {
            get { return _action_sound; }    // 再生サウンドを取得
            set { _action_sound = value; }   // 再生サウンドを設定
        }

        // [外部指定用]分割サイズを設定(単位はKバイト)
        public int DivideBytes
        {
            get { return _divide_bytes; }    // 分割サイズを取得
            set
            {
                _divide_bytes = value;
                // Assigning from outside also moves the menu check mark to the matching size item.
                _ChangeMenuChecked(_divide_bytes);
            }
        }

        // [外部指定用・表示項目用]分割サイズのリストを取得(単位はKバイト)
        public int[] ListDivideBytes
        {
            get { return _size_divs; }    // 分割サイズ項目を取得
        }

        /// <summary>
        /// Piece size in kilobytes; it is multiplied by 1024 when dividing, so the default of 1024
        /// gives 1,048,576-byte pieces.
        /// </summary>
        private int _divide_bytes = 1024;
        /// <summary>
        /// One icon per mode, indexed directly by _action_mode in OnPaint, so the mode value has to
        /// stay within these two slots.
        /// </summary>
        private Icon[] _icon = new Icon[2];
        private int _action_mode;
        private ActionValueFilediv _action_param;
        private string _action_sound;
        private int _icon_width;
        /// <summary>
        /// Fixed menu sizes in kilobytes; the five size menu items map to these entries by
        /// position.
        /// </summary>
        private int[] _size_divs = { 512, 1024, 2048, 3072, 4096 };
        /// <summary>
        /// Pieces fully appended during the latest merge, which are the only files deleted after
        /// merging; it is cleared at the start of each merge.
        /// </summary>
        private List<string> _remove_files = new List<string>();
        private bool _del_after_divide = false;
        private bool _del_after_merge = false;
        /// <summary>
        /// Warning text for the completion balloon; each worker clears it when it starts, and an
        /// empty string means there is nothing to report.
        /// </summary>
        private string _errstr_balloon = "";

        // コンストラクタ
        public Form_ChFilediv()
        {
            InitializeComponent();

            // 実行ボタンのアイコンを読み込む
            _icon[0] = new Icon(this.GetType(), "res.Icon_Filediv0.ico");
            _icon[1] = new Icon(this.GetType(), "res.Icon_Filediv1.ico");
            // OnPaint uses this single width for both horizontal and vertical centring.
            _icon_width = _icon[0].Width;
        }
        
        // 初期化処理
        private void Form_ChFilediv_Load(object sender, EventArgs e)
        {
            // The property item is inserted here, after the designer has filled the menu, so the
            // index-0 name check in that method sees the designer's first item.
            InsertAlternatePropMenuItem();

            // Menu captions come from _size_divs at load time, replacing the designer's
            // placeholder text.
            mnu_div_size1.Text = String.Format("{0} Kバイト", _size_divs[0]);
            mnu_div_size2.Text = String.Format("{0} Kバイト", _size_divs[1]);
            mnu_div_size3.Text = String.Format("{0} Kバイト", _size_divs[2]);
            mnu_div_size4.Text = String.Format("{0} Kバイト", _size_divs[3]);
            mnu_div_size5.Text = String.Format("{0} Kバイト", _size_divs[4]);

            // Marks the current size, which is the default 1024 unless DivideBytes was assigned.
            _ChangeMenuChecked(_divide_bytes);
        }

        // プロパティ項目を先頭に挿入する
        public override void InsertAlternatePropMenuItem()
        {
            // Checking the name of item 0 keeps repeated calls from inserting the item twice.
            if (ShowPropertyMenuItem == true && contextMenuStrip_filediv.Items[0].Name != "AlternatePropMenuItem")
            {
                // メニュー項目[プロパティ(&P)...]をDeckの先頭に挿入
                ToolStripMenuItem mnu = new ToolStripMenuItem("プロパティ(&P)...");
                mnu.Name = "AlternatePropMenuItem";
                mnu.Click += new EventHandler(OnSetupMenuClick);
                ToolStripSeparator sep = new ToolStripSeparator();

                contextMenuStrip_filediv.Items.Insert(0, mnu);
                contextMenuStrip_filediv.Items.Insert(1, sep);
            }
        }

        // プロパティ項目を除去する
        public override void RemoveAlternatePropMenuItem()
        {
            if (ShowPropertyMenuItem == false && contextMenuStrip_filediv.Items[0].Name == "AlternatePropMenuItem")
            {
                contextMenuStrip_filediv.Items[0].Click -= OnSetupMenuClick;
                // The separator at index 1 is removed first; removing index 0 first would shift
                // the separator to index 0, and the second call would remove the wrong item.
                contextMenuStrip_filediv.Items.RemoveAt(1);
                contextMenuStrip_filediv.Items.RemoveAt(0);
            }
        }

        // D&D受入時処理
        private void Form_ChFilediv_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop) == true)
            {
                // Only file lists are accepted; for any other data the effect keeps its default,
                // so the drop is refused.
                e.Effect = DragDropEffects.Copy;
            }
        }

        // D&Dドロップ処理
        private void Form_ChFilediv_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] s = (string[])e.Data.GetData(DataFormats.FileDrop);

                // One job at a time: both workers share the balloon message, and RunWorkerAsync
                // throws while its worker is busy.
                if (backgroundWorker1.IsBusy || backgroundWorker2.IsBusy)
                {
                    CsWin32.CsBeep();
                    return;
                }
                // The busy cursor is set back to the arrow in each worker's completion handler.
                this.Cursor = Cursors.AppStarting;
                // Any mode other than Divide is treated as merge.
                if (_action_mode == (int)ActionValueFilediv.Divide)
                {
                    backgroundWorker1.RunWorkerAsync(s);
                }
                else
                {
                    backgroundWorker2.RunWorkerAsync(s);
                }
            }
        }
        
        // マウスクリック処理
        private void Form_ChFilediv_MouseClick(object sender, MouseEventArgs e)
        {
            // マウス右ボタンでメニュー表示
            if ((e.Button == MouseButtons.Right) && (CsWin32.CsGetAsyncKeyState(Keys.ShiftKey) == false))
            {
                // The menu holds only divide options and the property item, so in merge mode a
                // right click shows nothing, and with Shift held it is never shown.
                if (_action_mode == (int)ActionValueFilediv.Divide)
                {
                    contextMenuStrip_filediv.Show(this, e.Location);
                }
            }
        }

        // マウスダブルクリック処理
        private void Form_ChFilediv_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;

            // Shiftを押した状態で左ダブルクリックならモード切替
            if (CsWin32.CsGetAsyncKeyState(Keys.ShiftKey) == true)
            {
                // Modes wrap from MaxValue back to MinValue; the icon index in OnPaint depends on
                // this range.
                if (++_action_mode > (int)ActionValueFilediv.MaxValue)
                {
                    _action_mode = (int)ActionValueFilediv.MinValue;
                }
                // Repaints at once so the icon for the new mode appears.
                this.Refresh();
            }
        }

        // [分割後にオリジナルファイルを削除]メニュー処理
        private void mnu_div_delaftdivide_Click(object sender, EventArgs e)
        {
            _del_after_divide = (_del_after_divide == false);
            mnu_div_delaftdivide.Checked = _del_after_divide;
        }

        // [結合後に分割ファイルを削除]メニュー処理
        private void mnu_div_delaftmerge_Click(object sender, EventArgs e)
        {
            _del_after_merge = (_del_after_merge == false);
            mnu_div_delaftmerge.Checked = _del_after_merge;
        }

        // [噛み合わせる値]メニュー処理
        private void mnu_div_bytes_Click(object sender, EventArgs e)
        {
            mnu_div_size1.Checked = false;
            mnu_div_size2.Checked = false;
            mnu_div_size3.Checked = false;
            mnu_div_size4.Checked = false;
            mnu_div_size5.Checked = false;
            // All five size items share this handler, so the sender identifies which _size_divs
            // entry to use; the check marks were cleared first so that exactly one ends up
            // checked.
            ToolStripMenuItem mnu = (ToolStripMenuItem)sender;
            if (mnu == mnu_div_size1)
            {
                _divide_bytes = _size_divs[0];
            }
            else if (mnu == mnu_div_size2)
            {
                _divide_bytes = _size_divs[1];
            }
            else if (mnu == mnu_div_size3)
            {
                _divide_bytes = _size_divs[2];
            }
            else if (mnu == mnu_div_size4)
            {
                _divide_bytes = _size_divs[3];
            }
            else if (mnu == mnu_div_size5)
            {
                _divide_bytes = _size_divs[4];
            }
            mnu.Checked = true;
        }
        
        // ペイントのイベントリスナはOnPaint()でオーバーライドする
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // 実行ボタンアイコンを描画
            int x = (Width - _icon_width) / 2;
            // Centres the icon in the area below the caption: with Width 50, Height 60, a 12-pixel
            // caption and a 32-pixel icon, x = 9 and y = (60 - 12 - 32) / 2 = 8, so the icon is
            // drawn at y 20.
            int y = (Height - CaptionHeight - _icon_width) / 2;
            g.DrawIcon(_icon[_action_mode], x, y + CaptionHeight);

            base.OnPaint(e);
        }

        // サウンドを再生する
        private void _PlaySound()
        {
            // An empty path skips playback, and any failure to load or play the sound is discarded
            // so that a finished job never throws from here.
            if (_action_sound != "")
            {
                try
                {
                    System.Media.SoundPlayer player = new System.Media.SoundPlayer(_action_sound);
                    player.Play();
                }
                catch {}    // 握りつぶす
            }
        }

        // メニュー項目のチェックをチェンジする
        private void _ChangeMenuChecked(int aparam)
        {
            mnu_div_size1.Checked = false;
            mnu_div_size2.Checked = false;
            mnu_div_size3.Checked = false;
            mnu_div_size4.Checked = false;
            mnu_div_size5.Checked = false;
            // Unlike the click handler, this matches by value, so a size that is not in the list
            // leaves every item unchecked while still being used for dividing.
            if (aparam == _size_divs[0]) mnu_div_size1.Checked = true;
            else if (aparam == _size_divs[1]) mnu_div_size2.Checked = true;
            else if (aparam == _size_divs[2]) mnu_div_size3.Checked = true;
            else if (aparam == _size_divs[3]) mnu_div_size4.Checked = true;
            else if (aparam == _size_divs[4]) mnu_div_size5.Checked = true;
        }

        // ファイルを分割する
        private bool _FileDivide(string src, out int errno)
        {
            long total_size, wrote_size;
            int write_size;
            // Piece size in bytes; 1024 KB gives 1,048,576 bytes per piece.
            int blocksize = (_divide_bytes * 1024);
            int divnum = 1;
            bool fileofeed = false;
            string emsg = "";

            errno = 0;

            FileStream fsRead;
            try
            {
                fsRead = new FileStream(src, FileMode.Open, FileAccess.Read);
            }
            catch (Exception e)
            {
                emsg = e.Message;    // 握りつぶす
                errno = -2;         // ファイルの読み込みに失敗
                return false;
            }
            // The length is read once up front, and the loop counts bytes against it instead of
            // testing for end of stream.
            total_size = fsRead.Length;
            wrote_size = 0;


            // 出力ファイル名が9999個を超えるならエラーで脱出する。
            int finfiles = (int)((total_size + blocksize - 1) / blocksize);
            // finfiles is the rounded-up piece count: a 2,621,440-byte file cut into
            // 1,048,576-byte pieces gives (2,621,440 + 1,048,575) / 1,048,576 = 3 pieces, named
            // .0001 to .0003. The limit matches the four-digit suffix and the 1 to 9999 range that
            // merging accepts.
            if (finfiles > 9999)
            {
                fsRead.Close();
                errno = -1;
                return false;
            }

            BinaryReader br = new BinaryReader(fsRead);

            while (true)
            {
                // Each piece is a full block except the last; in the three-piece example the sizes
                // are 1,048,576, 1,048,576 and 524,288. For an empty file the first size is 0, so
                // the method ends at once with success and writes no pieces.
                write_size = (int)Math.Min(blocksize, total_size - wrote_size);
                if (write_size <= 0)
                {
                    fileofeed = true;
                    break;
                }
                wrote_size += write_size;

                // 分割ファイルのファイル名を決定
                string diverfnm = String.Format("{0}.{1:0000}", src, divnum);
                divnum++;

                // ブロックサイズ分だけデータを分割し分割ファイルを作っていく
                byte[] bData;
                try
                {
                    // Reads continue sequentially from the same reader, so each piece starts where
                    // the previous one ended.
                    bData = br.ReadBytes(write_size);
                }
                catch (Exception e)
                {
                    emsg = e.Message;    // 握りつぶす
                    errno = -3;         // ファイルの読み込みに失敗
                    break;
                }

                // The piece file is created or overwritten. A failure stops the loop with
                // fileofeed still false, and the pieces already written stay on disk.
                if (_CreateWriteFile(diverfnm, bData, ref emsg) == false)
                {
                    errno = -4;         // 分割後のファイル書き込みに失敗
                    break;
                }
            }
            br.Close();
            fsRead.Close();

            // ファイル分割が\正常に完了した時。
            return fileofeed;
        }

        // ファイルを結合する
        private bool _FileMerge(string[] divs, out int errno)
        {
            string findirname;
            string findirname_work = "";
            string findirname_full = "";
            string emsg = "";

            // 基本エラー値を設定
            errno = 0;

            // 削除用ファイルリストをクリア
            _remove_files.Clear();

            // string配列を並び替える
            Array.Sort(divs);

            // 1ファイルずつ処理
            foreach (string workfile in divs)
            {
                // Pieces are named like data.bin.0003: the extension supplies the number and the
                // remaining name gives the output file.
                string ext = Path.GetExtension(workfile);
                if (ext == "")
                {
                    // The first file that is not a valid piece stops the whole merge; output
                    // written so far and the pieces already appended are left as they are.
                    errno = -1;
                    break;              // 拡張子がないファイルは結合対象外
                }
                // Substring(1) drops the leading dot, so .0003 parses to 3.
                string num = ext.Substring(1);
                int numval = 0;
                if (int.TryParse(num, out numval) == false)
                {
                    errno = -1;
                    break;              // 拡張子が数字でないファイルは結合対象外
                }
                if (numval < 1 || numval > 9999)
                {
                    errno = -1;
                    break;              // 拡張子に意味のない数字が入っているファイルは結合対象外
                }

                // Files are grouped by their name without the number. Because the array was
                // sorted, the pieces of one output arrive together, and the zero-padded four-digit
                // suffix puts them in ascending order.
                findirname = Path.GetFileNameWithoutExtension(workfile);
                if (findirname != findirname_work)
                {
                    findirname_work = findirname;
                    findirname_full = Path.GetDirectoryName(workfile);
                    findirname_full = Path.Combine(findirname_full, findirname);

                    // Starting a new group creates the output empty, truncating any existing file
                    // of that name, before pieces are appended; the output goes in the same folder
                    // as its pieces.
                    if (_CreateWriteFile(findirname_full, null, ref emsg) == false)
                    {
                        errno = -4;     // 結合後のファイル作成に失敗
                        break;
                    }
                }

                // 結合対象のファイルを読み込む
                FileStream fs;
                BinaryReader br;
                byte[] bDatas;
                try
                {
                    using (fs = new FileStream(workfile, FileMode.Open, FileAccess.Read))
                    {
                        br = new BinaryReader(fs);
                        // Each piece is read whole into memory before it is appended.
                        bDatas = br.ReadBytes((int)fs.Length);
                        br.Close();
                        fs.Close();
                    }
                }
                catch(Exception e)
                {
                    emsg = e.Message;
                    errno = -2;     // ファイルの読み込みに失敗
                    break;
                }
                
                // 結合した先に追記していく
                if (_AppendWriteFile(findirname_full, bDatas, ref emsg) == false)
                {
                    // A failed append stops the merge, and because the piece is not added to
                    // _remove_files it is never deleted.
                    errno = -4;     // 結合後のファイル書き込みに失敗
                    break;
                }

                // 単純な結合なので変な扱いだが
                _remove_files.Add(workfile);
            }


            // errno stays 0 only when every file was appended; an empty list also returns true.
            if (errno < 0)
            {
                return false;
            }

            return true;
        }

        // 書き込み用ファイルを作成する
        private bool _CreateWriteFile(string fnm, byte[] bdt, ref string emsg)
        {
            // emsg is reset so that a message from an earlier step does not remain after a
            // success.
            if (emsg != null)
            {
                emsg = "";
            }

            try
            {
                // FileMode.Create truncates an existing file; a null bdt leaves it empty, which
                // the merge uses to reset its output before appending.
                using (FileStream fs = new FileStream(fnm, FileMode.Create, FileAccess.Write))
                {
                    if (bdt != null)
                    {
                        fs.Write(bdt, 0, bdt.Length);
                    }

                    fs.Close();
                }
            }
            catch(Exception e)
            {
                if (emsg != null)
                {
                    emsg = e.Message;
                }
                return false;
            }

            return true;
        }

        // 書き込み用ファイルに追記する
        private bool _AppendWriteFile(string fnm, byte[] bdt, ref string emsg)
        {
            if (emsg != null)
            {
                emsg = "";
            }

            try
            {
                // FileMode.Append creates the file if it is absent and writes after any existing
                // bytes; a null bdt ends in the catch and returns false.
                using (FileStream fs = new FileStream(fnm, FileMode.Append, FileAccess.Write))
                {
                    fs.Write(bdt, 0, bdt.Length);

                    fs.Close();
                }
            }
            catch (Exception e)
            {
                if (emsg != null)
                {
                    emsg = e.Message;
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs off the UI thread and divides each dropped path in turn; a failure on one file does
        /// not stop the others.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            bool result = false;

            string[] s = (string[])e.Argument;
            _errstr_balloon = "";

            int errno;
            foreach (string w in s)
            {
                result = _FileDivide(w, out errno);
                if (result == true)
                {
                    // The original is deleted only after its division succeeded, and a failed
                    // delete is ignored.
                    if (_del_after_divide == true)
                    {
                        try
                        {
                            File.Delete(w);
                        }
                        catch{}
                    }
                }
                else
                {
                    // Only the first failure's message is kept, so later errors of other kinds are
                    // not reported.
                    if (_errstr_balloon == "")
                    {
                        switch (errno)
                        {
                            case -1:
                                _errstr_balloon = "分割後のファイル数が9999個を越えるため処理を中断したファイルがあります。";
                                break;
                            case -2:
                            case -3:
                                _errstr_balloon = "ファイルの読み込みに失敗したため分割処理を中断したファイルがあります。";
                                break;
                            case -4:
                                _errstr_balloon = "分割後のファイル書き込みに失敗したため処理を中断したファイルがあります。";
                                break;
                        }
                    }
                }
            }

            // result holds only the last file's outcome, so Cancelled, and with it the skipped
            // sound, reflects whether the last file failed; a failure on an earlier file shows
            // only in the balloon.
            if (result == false)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends; Cancelled is true when DoWork set e.Cancel.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // 正常終了
            if (e.Cancelled == false)
            {
                // サウンドを再生する
                _PlaySound();
            }

            this.Cursor = Cursors.Arrow;

            if (_errstr_balloon != "")
            {
                OnBalloonNotify(new BalloonTip(ToolTipIcon.Warning, _errstr_balloon));
            }
        }

        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            bool result = false;

            string[] s = (string[])e.Argument;
            _errstr_balloon = "";

            int errno;
            // All dropped files go to one merge call, which sorts and groups them itself.
            result = _FileMerge(s, out errno);
            // Deletion runs even when the merge failed, but it covers only the pieces that were
            // already appended.
            if (_remove_files.Count > 0 && _del_after_merge == true)
            {
                foreach (string fnm in _remove_files)
                {
                    try
                    {
                        File.Delete(fnm);
                    }
                    catch{}
                }
            }

            // The merge stops at its first error, so a single message describes it.
            if (result == false)
            {
                switch (errno)
                {
                    case -1:
                        _errstr_balloon = "結合処理の対象外のファイルが含まれているため無視しました。";
                        break;
                    case -2:
                    case -3:
                        _errstr_balloon = "ファイルの読み込みに失敗したため結合処理を中断しました。";
                        break;
                    case -4:
                        _errstr_balloon = "結合後のファイル書き込みに失敗したため処理を中断しました。";
                        break;
                }
            }

            if (result == false)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same steps as the divide completion handler: it plays the sound only for a merge that
        /// was not cancelled, restores the cursor and shows any warning.
        /// </summary>
        private void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // 正常終了
            if (e.Cancelled == false)
            {
                // サウンドを再生する
                _PlaySound();
            }

            this.Cursor = Cursors.Arrow;

            if (_errstr_balloon != "")
            {
                OnBalloonNotify(new BalloonTip(ToolTipIcon.Warning, _errstr_balloon));
            }
        }
    }
}
