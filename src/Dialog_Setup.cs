/*
 * A settings dialog that works in three steps. The caller sets the properties, which copy lists
 * and clone their items. On load the dialog fills its controls from those fields. The OK handler
 * writes control values back and sets a Touched flag for each area whose values changed. List
 * editors for spawn panels, launchers and passwords change the dialog's own copies at once rather
 * than waiting for OK. The four option sheets are built at runtime by one helper and share the
 * indices 1..4 across parallel arrays. Properties must therefore be set before the dialog is
 * shown, because Load reads them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ULPipe3
{
    /// <summary>
    /// プロパティシートダイアログボックスクラス
    /// </summary>
    public partial class Dialog_Setup : Form
    {
        #region フィールド
        // Index 1..4 of the option arrays are the Uplow, Strconv, Filinfo and Filediv sheets.
        private const int UPLOW = 1, STRCONV = 2, FILINFO = 3, FILEDIV = 4;
        /// <summary>
        /// Item texts of the add-panel combo; the chosen string itself is stored in the spawn list,
        /// and the same name may be added more than once.
        /// </summary>
        private static readonly string[] PANEL_NAMES = { "Uplow", "Strconv", "Filinfo", "Filediv", "Launch", "Passwd" };
        /// <summary>
        /// Maps sort-key combo index to the sort value stored in the Filinfo param; its order must
        /// match the items of _cmb_sort_type, and Load uses Array.IndexOf on it for the reverse
        /// mapping.
        /// </summary>
        private static readonly int[] SORT_TYPES = { (int)ActionValueFilinfo.SortPathName, (int)ActionValueFilinfo.SortExtension,
                                                     (int)ActionValueFilinfo.SortFileTime, (int)ActionValueFilinfo.SortFileSize };

        /// <summary>
        /// Dereferenced by the launcher add and change buttons to convert the program text, so it
        /// must be set before the user can press them.
        /// </summary>
        private KeywordDictionary _sfdictionary;
        private List<string> _list_spawn = new List<string>();
        private int _caption_height;
        private ChildAlignment _alignment;
        private Size _panel_size;
        private PanelBorderStyle _border_style;
        private int _gap;
        private bool _topmost;
        private bool _show_setup;
        private List<DesktopMemo> _list_memo = new List<DesktopMemo>();
        private int _init_tab;
        /// <summary>
        /// Sized 5 so the constants can index directly; slot 0 is never read or written by this
        /// class.
        /// </summary>
        private int[] _action_mode = new int[5];
        private int[] _action_param = new int[5];
        private string[] _action_sound = { "", "", "", "", "" };
        private int _divide_bytes;
        /// <summary>
        /// Divide sizes in kilobytes offered in the Filediv combo; _divide_bytes is expected to be
        /// one of them, otherwise the combo starts with no selection and OK keeps the old value.
        /// </summary>
        private int[] _list_divide = new int[0];
        private List<LaunchSet> _list_launch = new List<LaunchSet>();
        private int _action_mode_launch;
        private List<PasswordSet> _list_passwd = new List<PasswordSet>();
        private int _action_mode_passwd;

        /// <summary>
        /// Spawn, launch, password and memo flags only ever turn true while the dialog is open (set
        /// directly or with |=); general and option flags are recomputed from scratch on OK.
        /// </summary>
        private bool _touched_general, _touched_spawn, _touched_memo, _touched_launch, _touched_passwd;
        private bool[] _touched_option = new bool[5];

        // 各パネルのオプションシートのコントロール
        private ComboBox[] _cmb_mode = new ComboBox[5];
        /// <summary>
        /// Jagged per sheet: _chk_bits[i][j] is the check box for the flag value _bits[i][j], so
        /// both inner arrays always have the same length.
        /// </summary>
        private CheckBox[][] _chk_bits = new CheckBox[5][];
        private int[][] _bits = new int[5][];
        private TextBox[] _txt_sound = new TextBox[5];
        private ComboBox _cmb_sort_order, _cmb_sort_type, _cmb_divide;
        #endregion

        #region プロパティ
        /// <summary>
        /// Write-only; needed before any launcher entry is added or changed.
        /// </summary>
        public KeywordDictionary SpecialFolderDictionary { set { _sfdictionary = value; } }
        /// <summary>
        /// Lists are copied when handed in, so the dialog never edits the caller's lists.
        /// </summary>
        public List<string> ListSpawnPanels
        {
            get { return _list_spawn; }
            set { _list_spawn = new List<string>(value); }
        }
        public int PanelCaptionHeight { get { return _caption_height; } set { _caption_height = value; } }
        public ChildAlignment PanelAlignment { get { return _alignment; } set { _alignment = value; } }
        public Size PanelSize { get { return _panel_size; } set { _panel_size = value; } }
        public PanelBorderStyle PanelBorderStyle { get { return _border_style; } set { _border_style = value; } }
        public int PanelGap { get { return _gap; } set { _gap = value; } }
        public bool PanelTopMost { get { return _topmost; } set { _topmost = value; } }
        public bool ShowSetupMenuItem { get { return _show_setup; } set { _show_setup = value; } }
        public List<DesktopMemo> ListDesktopMemo
        {
            get { return _list_memo; }
            set
            {
                _list_memo = new List<DesktopMemo>();
                // Cloned items let OK set Visible on the dialog's copies without touching the
                // caller's memo objects.
                foreach (DesktopMemo iter in value) _list_memo.Add((DesktopMemo)iter.Clone());
            }
        }
        /// <summary>
        /// Tab to show first, applied at the end of Load.
        /// </summary>
        public int InitTabIndex { set { _init_tab = value; } }

        public int ActionModeUplow { get { return _action_mode[UPLOW]; } set { _action_mode[UPLOW] = value; } }
        public int ActionParamUplow { get { return _action_param[UPLOW]; } set { _action_param[UPLOW] = value; } }
        public string ActionSoundUplow { get { return _action_sound[UPLOW]; } set { _action_sound[UPLOW] = value; } }
        public int ActionModeStrconv { get { return _action_mode[STRCONV]; } set { _action_mode[STRCONV] = value; } }
        public int ActionParamStrconv { get { return _action_param[STRCONV]; } set { _action_param[STRCONV] = value; } }
        public string ActionSoundStrconv { get { return _action_sound[STRCONV]; } set { _action_sound[STRCONV] = value; } }
        public int ActionModeFilinfo { get { return _action_mode[FILINFO]; } set { _action_mode[FILINFO] = value; } }
        public int ActionParamFilinfo { get { return _action_param[FILINFO]; } set { _action_param[FILINFO] = value; } }
        public string ActionSoundFilinfo { get { return _action_sound[FILINFO]; } set { _action_sound[FILINFO] = value; } }
        public int ActionModeFilediv { get { return _action_mode[FILEDIV]; } set { _action_mode[FILEDIV] = value; } }
        public int ActionParamFilediv { get { return _action_param[FILEDIV]; } set { _action_param[FILEDIV] = value; } }
        public string ActionSoundFilediv { get { return _action_sound[FILEDIV]; } set { _action_sound[FILEDIV] = value; } }
        public int DivideBytesFilediv { get { return _divide_bytes; } set { _divide_bytes = value; } }
        /// <summary>
        /// The array is kept as given, not copied, and is only read.
        /// </summary>
        public int[] ListDivideBytes { set { _list_divide = value; } }

        public List<LaunchSet> ListLaunch
        {
            get { return _list_launch; }
            set
            {
                _list_launch = new List<LaunchSet>();
                foreach (LaunchSet iter in value) _list_launch.Add((LaunchSet)iter.Clone());
            }
        }
        public int ActionModeLaunch { get { return _action_mode_launch; } set { _action_mode_launch = value; } }
        public List<PasswordSet> ListPasswd
        {
            get { return _list_passwd; }
            set
            {
                _list_passwd = new List<PasswordSet>();
                foreach (PasswordSet iter in value) _list_passwd.Add((PasswordSet)iter.Clone());
            }
        }
        public int ActionModePasswd { get { return _action_mode_passwd; } set { _action_mode_passwd = value; } }

        /// <summary>
        /// Meaningful after OK; read these to decide which settings to apply.
        /// </summary>
        public bool TouchedGeneral { get { return _touched_general; } }
        public bool TouchedSpawnPanels { get { return _touched_spawn; } }
        public bool TouchedDtpMemo { get { return _touched_memo; } }
        public bool TouchedUplow { get { return _touched_option[UPLOW]; } }
        public bool TouchedStrconv { get { return _touched_option[STRCONV]; } }
        public bool TouchedFilinfo { get { return _touched_option[FILINFO]; } }
        public bool TouchedFilediv { get { return _touched_option[FILEDIV]; } }
        public bool TouchedLaunch { get { return _touched_launch; } }
        public bool TouchedPasswd { get { return _touched_passwd; } }
        #endregion

        // コンストラクタ
        public Dialog_Setup()
        {
            // Must run first: the option pages below are added to tab pages created here.
            InitializeComponent();

            cmb_panel_add.Items.AddRange(PANEL_NAMES);
            cmb_panel_add.SelectedIndex = 0;

            // Mode strings are ordered so that combo index equals the stored action mode;
            // check-box texts and flag values are paired by position.
            _BuildOptionPage(UPLOW, new string[] { "小文字に変換", "大文字に変換", "タイトル形式に変換" },
                new string[] { "ダブルクリックでクリップボードの文字列を変換する", "ドロップしたファイルの名前を変換する",
                    "拡張子のみを変換の対象とする", "拡張子は変換の対象外とする",
                    "全角のアルファベット・ギリシャ文字は変換の対象外とする", "拡張子がJPEGならJPGに付け替える" },
                new ActionValueUplow[] { ActionValueUplow.EnableDoubleClick, ActionValueUplow.EnableFileDrop,
                    ActionValueUplow.ExtensionOnly, ActionValueUplow.ExcludeExtension,
                    ActionValueUplow.ExcludeZenAlpha, ActionValueUplow.ConvertJpeg });
            _BuildOptionPage(STRCONV, new string[] { "半角に変換", "全角に変換" },
                new string[] { "ダブルクリックでクリップボードの文字列を変換する", "ドロップしたファイルの名前を変換する",
                    "カタカナ文字は変換の対象外とする", "空白文字は変換の対象外とする", "アルファベット文字は変換の対象外とする",
                    "数字文字は変換の対象外とする", "記号文字は変換の対象外とする" },
                new ActionValueStrconv[] { ActionValueStrconv.EnableDoubleClick, ActionValueStrconv.EnableFileDrop,
                    ActionValueStrconv.ExcludeKana, ActionValueStrconv.ExcludeSpace, ActionValueStrconv.ExcludeAlpha,
                    ActionValueStrconv.ExcludeDigit, ActionValueStrconv.ExcludeSymbol });
            _BuildOptionPage(FILINFO, new string[] { "CSV形式でコピー", "HTML形式でコピー" },
                new string[] { "サブフォルダも取得する", "フォルダを表示する", "ファイルサイズを表示する",
                    "タイムスタンプを表示する", "バージョンを表示する" },
                new ActionValueFilinfo[] { ActionValueFilinfo.FindRecursive, ActionValueFilinfo.ShowDirectory,
                    ActionValueFilinfo.ShowFileSize, ActionValueFilinfo.ShowFileTime, ActionValueFilinfo.ShowFileVer });
            // Sort direction and sort key share nibbles of ActionParam, so they are choices.
            _AddLabel(tab_filinfo, 220, "ソート順:");
            // Placed at y 220 and 244, below the check boxes, which start at y 44 and step 24.
            _cmb_sort_order = _AddCombo(tab_filinfo, 220, new string[] { "昇順ソート", "降順ソート" });
            _AddLabel(tab_filinfo, 244, "ソート項目:");
            _cmb_sort_type = _AddCombo(tab_filinfo, 244, new string[] { "パス名でソート", "拡張子でソート",
                "タイムスタンプでソート", "ファイルサイズでソート" });
            _BuildOptionPage(FILEDIV, new string[] { "ファイルを分割する", "分割ファイルを結合する" },
                new string[] { "分割後にオリジナルファイルを削除する", "結合後に分割ファイルを削除する" },
                new ActionValueFilediv[] { ActionValueFilediv.DeleteAfterDivide, ActionValueFilediv.DeleteAfterMerge });
            _AddLabel(tab_filediv, 220, "分割サイズ:");
            // Left empty here because the size list arrives through a property after construction;
            // Load fills it.
            _cmb_divide = _AddCombo(tab_filediv, 220, new string[0]);
        }

        #region イベントハンドラ
        // ロード処理
        private void Dialog_Setup_Load(object sender, EventArgs e)
        {
            //　全般
            foreach (string name in _list_spawn) lst_panels.Items.Add(name);
            // NumericUpDown throws if the value lies outside its Minimum..Maximum, so the stored
            // values must fit the designer ranges.
            num_capheight.Value = _caption_height;
            // Enum values are used directly as combo indices, so item order must follow enum
            // order.
            cmb_alignment.SelectedIndex = (int)_alignment;
            num_width.Value = _panel_size.Width;
            num_height.Value = _panel_size.Height;
            cmb_borderstyle.SelectedIndex = (int)_border_style;
            num_gap.Value = _gap;
            chk_topmost.Checked = _topmost;
            chk_showsetup.Checked = _show_setup;

            //　各パネルのオプション
            for (int i = UPLOW; i <= FILEDIV; i++)
            {
                _cmb_mode[i].SelectedIndex = _action_mode[i];
                for (int j = 0; j < _bits[i].Length; j++)
                {
                    // A box is checked when its flag bit is set; e.g. with flag 4 and param 5, 5 &
                    // 4 = 4 so it is checked.
                    _chk_bits[i][j].Checked = (_action_param[i] & _bits[i][j]) != 0;
                }
                _txt_sound[i].Text = _action_sound[i];
            }
            // Only the direction nibble is compared; anything other than SortDescend shows as
            // ascending (index 0).
            _cmb_sort_order.SelectedIndex = ((_action_param[FILINFO] & (int)ActionValueFilinfo.SortMASK1) == (int)ActionValueFilinfo.SortDescend) ? 1 : 0;
            // An unknown sort key gives IndexOf -1, which Math.Max turns into 0, the path-name
            // sort.
            _cmb_sort_type.SelectedIndex = Math.Max(0, Array.IndexOf(SORT_TYPES, _action_param[FILINFO] & (int)ActionValueFilinfo.SortMASK2));
            // E.g. 1024 shows as "1024 Kバイト"; items keep the order of _list_divide so indices line
            // up.
            foreach (int kbytes in _list_divide) _cmb_divide.Items.Add(string.Format("{0} Kバイト", kbytes));
            // IndexOf returns -1 when the current size is not in the list, leaving no selection.
            _cmb_divide.SelectedIndex = Array.IndexOf(_list_divide, _divide_bytes);

            //　ランチャー
            foreach (LaunchSet iter in _list_launch) lst_launch.Items.Add(iter.RegisteredName);
            // Bit 1 drives the first launcher check box and bit 2 the second.
            chk_launch_enter.Checked = (_action_mode_launch & 1) != 0;
            chk_launch_icon.Checked = (_action_mode_launch & 2) != 0;

            //　パスワード
            foreach (PasswordSet iter in _list_passwd) lst_passwd.Items.Add(iter.RegisteredName);
            cmb_passwd_mode.SelectedIndex = _action_mode_passwd;

            //　デスクトップメモ
            foreach (DesktopMemo iter in _list_memo)
            {
                // Falls back to the first memo line, trimming a trailing CR so "abc\r\ndef" gives
                // "abc".
                string title = (iter.CaptionText != "") ? iter.CaptionText : iter.MemoText.Split('\n')[0].TrimEnd('\r');
                // Items are added in list order so check-box index i later maps to _list_memo[i].
                chklst_memo.Items.Add(title, iter.Visible);
            }

            tabControl1.SelectedIndex = _init_tab;
        }

        // ダイアログOK処理
        private void btn_ok_Click(object sender, EventArgs e)
        {
            //　全般：値が変わったときだけ反映対象とする
            Size size = new Size((int)num_width.Value, (int)num_height.Value);
            // Compared before the fields are overwritten below; reversing the order would always
            // give false.
            _touched_general = _caption_height != (int)num_capheight.Value || _alignment != (ChildAlignment)cmb_alignment.SelectedIndex
                || _panel_size != size || _border_style != (PanelBorderStyle)cmb_borderstyle.SelectedIndex
                || _gap != (int)num_gap.Value || _topmost != chk_topmost.Checked || _show_setup != chk_showsetup.Checked;
            _caption_height = (int)num_capheight.Value;
            _alignment = (ChildAlignment)cmb_alignment.SelectedIndex;
            _panel_size = size;
            _border_style = (PanelBorderStyle)cmb_borderstyle.SelectedIndex;
            _gap = (int)num_gap.Value;
            _topmost = chk_topmost.Checked;
            _show_setup = chk_showsetup.Checked;

            //　各パネルのオプション
            for (int i = UPLOW; i <= FILEDIV; i++)
            {
                // The param is rebuilt only from the check boxes and sort combos, so any other
                // bits in the old value are dropped and that also counts as a change.
                int param = 0;
                for (int j = 0; j < _bits[i].Length; j++)
                {
                    if (_chk_bits[i][j].Checked) param |= _bits[i][j];
                }
                if (i == FILINFO)
                {
                    // Filinfo also encodes the direction and the key, e.g. descending with key
                    // index 2 adds SortDescend and SortFileTime.
                    param |= (_cmb_sort_order.SelectedIndex == 1) ? (int)ActionValueFilinfo.SortDescend : (int)ActionValueFilinfo.SortAscend;
                    param |= SORT_TYPES[_cmb_sort_type.SelectedIndex];
                }
                // Touched when the mode, flag bits or sound path differ from the values the dialog
                // was opened with.
                _touched_option[i] = _action_mode[i] != _cmb_mode[i].SelectedIndex || _action_param[i] != param
                    || _action_sound[i] != _txt_sound[i].Text;
                _action_mode[i] = _cmb_mode[i].SelectedIndex;
                _action_param[i] = param;
                _action_sound[i] = _txt_sound[i].Text;
            }
            // Must run after the loop, which would otherwise overwrite this true with its own
            // comparison; with no selection the size is left as it was.
            if (_cmb_divide.SelectedIndex >= 0 && _list_divide[_cmb_divide.SelectedIndex] != _divide_bytes)
            {
                _divide_bytes = _list_divide[_cmb_divide.SelectedIndex];
                _touched_option[FILEDIV] = true;
            }

            //　ランチャー・パスワード：一覧を編集したか動作モードが変わったとき
            int launch_mode = (chk_launch_enter.Checked ? 1 : 0) | (chk_launch_icon.Checked ? 2 : 0);
            // |= keeps a true set earlier by list edits even if the mode is unchanged.
            _touched_launch |= _action_mode_launch != launch_mode;
            _action_mode_launch = launch_mode;
            _touched_passwd |= _action_mode_passwd != cmb_passwd_mode.SelectedIndex;
            _action_mode_passwd = cmb_passwd_mode.SelectedIndex;

            //　デスクトップメモの表示/非表示
            for (int i = 0; i < _list_memo.Count; i++)
            {
                // Relies on check-list index i matching _list_memo[i], since the memo list is
                // never reordered here.
                _touched_memo |= _list_memo[i].Visible != chklst_memo.GetItemChecked(i);
                _list_memo[i].Visible = chklst_memo.GetItemChecked(i);
            }

            // Setting DialogResult closes the modal dialog with OK; the caller then reads
            // properties and Touched flags.
            DialogResult = DialogResult.OK;
        }

        // サウンドファイルの参照
        private void btn_sound_Click(object sender, EventArgs e)
        {
            // The button's Tag holds its sheet's sound text box (set in _BuildOptionPage), so one
            // handler serves all four sheets.
            TextBox txt = (TextBox)((Button)sender).Tag;
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "サウンドファイル (*.wav)|*.wav|すべてのファイル (*.*)|*.*";
                // Opens on the current path so the user starts from the existing choice.
                dlg.FileName = txt.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK) txt.Text = dlg.FileName;
            }
        }

        //　パネル一覧の編集（最大６個）
        private void btn_panel_add_Click(object sender, EventArgs e)
        {
            // Caps the spawn list at six entries; further adds are ignored silently.
            if (_list_spawn.Count >= 6) return;
            _list_spawn.Add((string)cmb_panel_add.SelectedItem);
            lst_panels.Items.Add(cmb_panel_add.SelectedItem);
            _touched_spawn = true;
        }
        private void btn_panel_remove_Click(object sender, EventArgs e)
        {
            // _RemoveItem returns false with no selection, so |= leaves the flag as it was.
            _touched_spawn |= _RemoveItem(_list_spawn, lst_panels);
        }
        private void btn_panel_up_Click(object sender, EventArgs e)
        {
            _touched_spawn |= _MoveItem(_list_spawn, lst_panels, -1);
        }
        private void btn_panel_down_Click(object sender, EventArgs e)
        {
            _touched_spawn |= _MoveItem(_list_spawn, lst_panels, 1);
        }

        //　ランチャー一覧の編集
        private void lst_launch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the selection is cleared; the edit fields then keep their
            // text.
            if (lst_launch.SelectedIndex < 0) return;
            // Valid because every add, remove and move keeps the list and the list box at the same
            // indices.
            LaunchSet iter = _list_launch[lst_launch.SelectedIndex];
            txt_launch_name.Text = iter.RegisteredName;
            txt_launch_prog.Text = iter.Prog;
            txt_launch_args.Text = iter.Args;
            chk_launch_menu.Checked = iter.ShowInMenu;
            chk_launch_drop.Checked = iter.AllowDrop;
        }
        private void btn_launch_add_Click(object sender, EventArgs e)
        {
            // 登録名に何か値がないと追加しない
            string name = txt_launch_name.Text.Trim();
            if (name == "") return;
            string prog = txt_launch_prog.Text.Trim();
            // Stores both the trimmed program text and its converted form from the special-folder
            // dictionary.
            _list_launch.Add(new LaunchSet(name, prog, _sfdictionary.ConvertRegisteredWord(prog), txt_launch_args.Text.Trim(),
                chk_launch_drop.Checked, chk_launch_menu.Checked, true));
            lst_launch.Items.Add(name);
            _touched_launch = true;
        }
        private void btn_launch_change_Click(object sender, EventArgs e)
        {
            string name = txt_launch_name.Text.Trim();
            int idx = lst_launch.SelectedIndex;
            // Changing needs a selected entry and a non-empty name; otherwise nothing happens.
            if (idx < 0 || name == "") return;
            string prog = txt_launch_prog.Text.Trim();
            _list_launch[idx].Update(name, prog, _sfdictionary.ConvertRegisteredWord(prog), txt_launch_args.Text.Trim(),
                chk_launch_drop.Checked, chk_launch_menu.Checked);
            // Replacing the item text refreshes the name shown without moving the selection.
            lst_launch.Items[idx] = name;
            _touched_launch = true;
        }
        private void btn_launch_delete_Click(object sender, EventArgs e)
        {
            _touched_launch |= _RemoveItem(_list_launch, lst_launch);
        }
        private void btn_launch_up_Click(object sender, EventArgs e)
        {
            _touched_launch |= _MoveItem(_list_launch, lst_launch, -1);
        }
        private void btn_launch_down_Click(object sender, EventArgs e)
        {
            _touched_launch |= _MoveItem(_list_launch, lst_launch, 1);
        }

        //　パスワード一覧の編集
        private void btn_passwd_add_Click(object sender, EventArgs e)
        {
            // The new entry is added only if the edit dialog returns OK; cancelling changes
            // nothing.
            using (Dialog_PasswdEdit dlg = new Dialog_PasswdEdit())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    _list_passwd.Add(dlg.EditValue);
                    lst_passwd.Items.Add(dlg.EditValue.RegisteredName);
                    _touched_passwd = true;
                }
            }
        }
        private void btn_passwd_change_Click(object sender, EventArgs e)
        {
            int idx = lst_passwd.SelectedIndex;
            if (idx < 0) return;
            using (Dialog_PasswdEdit dlg = new Dialog_PasswdEdit())
            {
                // The selected entry is handed to the edit dialog; after OK the shown name is
                // refreshed from dlg.EditValue.
                dlg.EditValue = _list_passwd[idx];
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    lst_passwd.Items[idx] = dlg.EditValue.RegisteredName;
                    _touched_passwd = true;
                }
            }
        }
        private void btn_passwd_delete_Click(object sender, EventArgs e)
        {
            // Removes the selected entry from both the list and the list box, if any.
            _touched_passwd |= _RemoveItem(_list_passwd, lst_passwd);
        }
        private void btn_passwd_up_Click(object sender, EventArgs e)
        {
            _touched_passwd |= _MoveItem(_list_passwd, lst_passwd, -1);
        }
        private void btn_passwd_down_Click(object sender, EventArgs e)
        {
            _touched_passwd |= _MoveItem(_list_passwd, lst_passwd, 1);
        }
        #endregion

        #region プライベートメソッド
        // 選択中の項目を一覧とリストボックスから削除する
        private bool _RemoveItem<T>(List<T> list, ListBox box)
        {
            // Returns false when nothing is selected so callers can fold the result into their
            // Touched flag.
            int idx = box.SelectedIndex;
            if (idx < 0) return false;
            // The same index is removed from both collections to keep them aligned.
            list.RemoveAt(idx);
            box.Items.RemoveAt(idx);
            return true;
        }

        // 選択中の項目を一覧とリストボックスの中で上下に移動する
        private bool _MoveItem<T>(List<T> list, ListBox box, int step)
        {
            int idx = box.SelectedIndex;
            // Rejects moves past either end; e.g. with 3 items, idx 2 and step 1 gives 3 >= 3, so
            // nothing moves.
            if (idx < 0 || idx + step < 0 || idx + step >= list.Count) return false;
            T work = list[idx];
            list[idx] = list[idx + step];
            list[idx + step] = work;
            object item = box.Items[idx];
            box.Items[idx] = box.Items[idx + step];
            box.Items[idx + step] = item;
            // Selection follows the moved item so repeated clicks keep moving it.
            box.SelectedIndex = idx + step;
            return true;
        }

        // オプションシートを作る：動作モード、オプションのビット、サウンドファイル
        private void _BuildOptionPage<T>(int index, string[] modes, string[] texts, T[] bits)
        {
            // Tab page index equals the sheet constant, so the Uplow..Filediv pages must sit at
            // positions 1..4 in the tab control.
            TabPage page = tabControl1.TabPages[index];
            _AddLabel(page, 12, "動作モード:");
            _cmb_mode[index] = _AddCombo(page, 12, modes);
            _chk_bits[index] = new CheckBox[bits.Length];
            _bits[index] = new int[bits.Length];
            for (int j = 0; j < bits.Length; j++)
            {
                // Convert.ToInt32 turns the enum value into its integer flag so all sheets share
                // int arrays regardless of enum type.
                _bits[index][j] = Convert.ToInt32(bits[j]);
                _chk_bits[index][j] = new CheckBox();
                _chk_bits[index][j].AutoSize = true;
                // Rows are 24 pixels apart from y 44, e.g. j = 2 sits at 92; seven boxes end at
                // 188, above the y 220 extras.
                _chk_bits[index][j].Location = new Point(12, 44 + j * 24);
                _chk_bits[index][j].Text = texts[j];
                page.Controls.Add(_chk_bits[index][j]);
            }
            _AddLabel(page, 292, "サウンドファイル:");
            _txt_sound[index] = new TextBox();
            _txt_sound[index].Location = new Point(120, 290);
            _txt_sound[index].Size = new Size(220, 19);
            page.Controls.Add(_txt_sound[index]);
            Button btn = new Button();
            btn.Location = new Point(346, 288);
            btn.Size = new Size(75, 23);
            btn.Text = "参照...";
            // Links the button to its text box for btn_sound_Click.
            btn.Tag = _txt_sound[index];
            btn.Click += new EventHandler(btn_sound_Click);
            page.Controls.Add(btn);
        }

        private void _AddLabel(TabPage page, int y, string text)
        {
            Label label = new Label();
            label.AutoSize = true;
            // Offset by 3 so the label text lines up with a combo placed at the same y.
            label.Location = new Point(12, y + 3);
            label.Text = text;
            page.Controls.Add(label);
        }

        private ComboBox _AddCombo(TabPage page, int y, string[] items)
        {
            ComboBox cmb = new ComboBox();
            // DropDownList allows only listed items, so SelectedIndex is the only value read back.
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb.Location = new Point(120, y);
            cmb.Size = new Size(220, 20);
            cmb.Items.AddRange(items);
            page.Controls.Add(cmb);
            return cmb;
        }
        #endregion
    }
}
