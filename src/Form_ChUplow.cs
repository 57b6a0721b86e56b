/*
 * Renames dropped files or rewrites clipboard text by changing letter case to lower, upper or
 * title form, with an optional .jpeg to .jpg extension swap. Every conversion runs through
 * _ConvertExtension and then _ConvertUplow, and the result is used only when it differs from the
 * input and is not empty. _action_mode selects the case rule and is also the index of the icon
 * drawn in OnPaint. The option fields, mirrored by context-menu check marks, pack into ActionParam
 * bit flags, while AllowDrop itself stores the file-drop flag. Drops of more than ten files run on
 * a BackgroundWorker; a sound plays after any successful change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Factory7.Win32;

namespace ULPipe3
{
    public class Form_ChUplow : CFormBase
    {
        /// <summary>
        /// Compared against the ActionValueUplow case modes, and used directly as the index into
        /// _icon when painting.
        /// </summary>
        private int _action_mode;
        /// <summary>
        /// Scratch value: the ActionParam getter rebuilds it from scratch on each read, so between
        /// reads it need not match the current option fields.
        /// </summary>
        private ActionValueUplow _action_param;
        /// <summary>
        /// Path handed to SoundPlayer; an empty string means no sound is played.
        /// </summary>
        private string _action_sound;

        private Icon[] _icon = new Icon[3];
        /// <summary>
        /// Width of the first icon, used as both width and height when centering in OnPaint.
        /// </summary>
        private int _icon_width;

        /// <summary>
        /// Option flags read by the conversion methods; all except _enable_doubleclick_conv also
        /// have a check-mark menu item, and that one is set only through ActionParam.
        /// </summary>
        private bool _enable_doubleclick_conv;
        private bool _only_extension;
        private bool _exclude_extension;
        private bool _exclude_zenalpha;
        private bool _convert_jpeg;

        private System.ComponentModel.IContainer components;
        private ContextMenuStrip contextMenuStrip_uplow;
        private ToolStripMenuItem mnu_only_extension;
        private ToolStripMenuItem mnu_exclude_alpha;
        private ToolStripMenuItem mnu_convert_jpeg;
        private ToolStripMenuItem mnu_exclude_extension;
        private BackgroundWorker backgroundWorker1;

        public int ActionMode
        {
            get
            {
                return _action_mode;
            }
            set
            {
                _action_mode = value;
                // Title mode greys out the exclude-full-width item, but _exclude_zenalpha itself
                // is kept, so leaving title mode restores the previous check state.
                if (_action_mode == (int)ActionValueUplow.ToTitle)
                {
                    mnu_exclude_alpha.Checked = false;
                    mnu_exclude_alpha.Enabled = false;
                }
                else
                {
                    mnu_exclude_alpha.Enabled = true;
                    mnu_exclude_alpha.Checked = _exclude_zenalpha;
                }
            }
        }

        public int ActionParam
        {
            get
            {
                // Rebuilt from MinValue on every read by OR-ing one bit per enabled option; the
                // form's AllowDrop property stands in for the file-drop option.
                _action_param = ActionValueUplow.MinValue;
                if (_enable_doubleclick_conv)
                {
                    _action_param |= ActionValueUplow.EnableDoubleClick;
                }
                if (this.AllowDrop)
                {
                    _action_param |= ActionValueUplow.EnableFileDrop;
                }
                if (_only_extension)
                {
                    _action_param |= ActionValueUplow.ExtensionOnly;
                }
                if (_exclude_extension)
                {
                    _action_param |= ActionValueUplow.ExcludeExtension;
                }
                // The exclude bit is left out in title mode, so a value read in title mode and
                // later written back turns _exclude_zenalpha off.
                if (_exclude_zenalpha && _action_mode != (int)ActionValueUplow.ToTitle)
                {
                    _action_param |= ActionValueUplow.ExcludeZenAlpha;
                }
                if (_convert_jpeg)
                {
                    _action_param |= ActionValueUplow.ConvertJpeg;
                }

                return (int)_action_param;
            }
            set
            {
                // Each bit is decoded into its field and its menu check mark. Nothing here stops
                // ExtensionOnly and ExcludeExtension from both being set; _ConvertUplow then gives
                // extension-only precedence.
                _action_param = (ActionValueUplow)value;
                if ((_action_param & ActionValueUplow.EnableDoubleClick) != 0)
                {
                    _enable_doubleclick_conv = true;
                }
                else
                {
                    _enable_doubleclick_conv = false;
                }
                if ((_action_param & ActionValueUplow.EnableFileDrop) != 0)
                {
                    this.AllowDrop = true;
                }
                else
                {
                    this.AllowDrop = false;
                }
                if ((_action_param & ActionValueUplow.ExtensionOnly) != 0)
                {
                    _only_extension = true;
                }
                else
                {
                    _only_extension = false;
                }
                mnu_only_extension.Checked = _only_extension;
                if ((_action_param & ActionValueUplow.ExcludeExtension) != 0)
                {
                    _exclude_extension = true;
                }
                else
                {
                    _exclude_extension = false;
                }
                mnu_exclude_extension.Checked = _exclude_extension;
                if ((_action_param & ActionValueUplow.ExcludeZenAlpha) != 0)
                {
                    _exclude_zenalpha = true;
                }
                else
                {
                    _exclude_zenalpha = false;
                }
                mnu_exclude_alpha.Checked = _exclude_zenalpha;
                if ((_action_param & ActionValueUplow.ConvertJpeg) != 0)
                {
                    _convert_jpeg = true;
                }
                else
                {
                    _convert_jpeg = false;
                }
                mnu_convert_jpeg.Checked = _convert_jpeg;
            }
        }

        public string ActionSound
        {
            get
            {
                return _action_sound;
            }
            set
            {
                _action_sound = value;
            }
        }

        /// <summary>
        /// Icons are loaded from embedded resources resolved relative to this form's type; all
        /// three are expected to share one size because only the first one's width is recorded.
        /// </summary>
        public Form_ChUplow()
        {
            InitializeComponent();

            _icon[0] = new Icon(this.GetType(), "res.Icon_Uplow0.ico");
            _icon[1] = new Icon(this.GetType(), "res.Icon_Uplow1.ico");
            _icon[2] = new Icon(this.GetType(), "res.Icon_Uplow2.ico");
            _icon_width = _icon[0].Width;
        }

        private void Form_ChUplow_Load(object sender, EventArgs e)
        {
            InsertAlternatePropMenuItem();
        }

        /// <summary>
        /// Puts a properties item and a separator at the top of the menu. The item's Name acts as a
        /// marker, so calling this again while it is present adds nothing.
        /// </summary>
        public override void InsertAlternatePropMenuItem()
        {
            if (ShowPropertyMenuItem && contextMenuStrip_uplow.Items[0].Name != "AlternatePropMenuItem")
            {
                ToolStripMenuItem alt_menu = new ToolStripMenuItem("プロパティ(&P)...");
                alt_menu.Name = "AlternatePropMenuItem";
                alt_menu.Click += new EventHandler(OnSetupMenuClick);
                ToolStripSeparator alt_separator = new ToolStripSeparator();
                contextMenuStrip_uplow.Items.Insert(0, alt_menu);
                contextMenuStrip_uplow.Items.Insert(1, alt_separator);
            }
        }

        public override void RemoveAlternatePropMenuItem()
        {
            if (!ShowPropertyMenuItem && contextMenuStrip_uplow.Items[0].Name == "AlternatePropMenuItem")
            {
                // Removing with a new delegate works because delegates compare equal by target and
                // method. The separator at index 1 is removed before index 0 so both indices stay
                // valid.
                contextMenuStrip_uplow.Items[0].Click -= new EventHandler(OnSetupMenuClick);
                contextMenuStrip_uplow.Items.RemoveAt(1);
                contextMenuStrip_uplow.Items.RemoveAt(0);
            }
        }

        private void Form_ChUplow_DragEnter(object sender, DragEventArgs e)
        {
            // Only file lists get the Copy effect; for anything else the effect stays None and the
            // drop is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void Form_ChUplow_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] org_ary = (string[])e.Data.GetData(DataFormats.FileDrop);

                // More than ten files, e.g. eleven, go to the worker so the window stays
                // responsive; ten or fewer are renamed inline.
                if (org_ary.Length > 10)    // background処理
                {
                    // RunWorkerAsync throws while the worker is still busy with an earlier drop.
                    if (backgroundWorker1.IsBusy)
                    {
                        CsWin32.CsBeep();
                        return;
                    }
                    // Restored to Arrow in backgroundWorker1_RunWorkerCompleted.
                    this.Cursor = Cursors.AppStarting;
                    backgroundWorker1.RunWorkerAsync(org_ary);
                }
                else
                {
                    // Set when at least one File.Move succeeds. Failed moves, such as a locked
                    // file or an existing target, are silently skipped and the remaining files
                    // still get processed.
                    bool sound_flag = false;
                    foreach (string org_name in org_ary)
                    {
                        string cnv_name = this._ConvertExtension(org_name);
                        string dest_name = this._ConvertUplow(cnv_name);
                        if (dest_name != org_name && dest_name != "")
                        {
                            try
                            {
                                File.Move(org_name, dest_name);
                                sound_flag = true;
                            }
                            catch
                            {
                                // nop
                            }
                        }
                    }

                    if (sound_flag)
                    {
                        this._PlaySound();
                    }
                }
            }
        }

        private void Form_ChUplow_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right) // 右クリック
            {
                // Holding Shift while right-clicking suppresses this menu.
                if (!CsWin32.CsGetAsyncKeyState(Keys.ShiftKey))
                {
                    contextMenuStrip_uplow.Show(this, e.Location);
                }
            }
        }

        private void Form_ChUplow_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Shift+double-click steps through the modes, wrapping from past MaxValue back to
            // MinValue. It applies the same exclude-item rule as the ActionMode setter and
            // repaints so the new mode's icon is shown.
            if (CsWin32.CsGetAsyncKeyState(Keys.ShiftKey))    // Shiftキー押しながらのダブルクリック
            {
                this._action_mode++;
                if (_action_mode > (int)ActionValueUplow.MaxValue)
                {
                    _action_mode = (int)ActionValueUplow.MinValue;
                }
                if (_action_mode == (int)ActionValueUplow.ToTitle)
                {
                    mnu_exclude_alpha.Checked = false;
                    mnu_exclude_alpha.Enabled = false;
                }
                else
                {
                    mnu_exclude_alpha.Enabled = true;
                    mnu_exclude_alpha.Checked = _exclude_zenalpha;
                }

                this.Refresh();
            }
            else
            {
                // A plain double-click converts clipboard text only when the double-click option
                // was enabled via ActionParam.
                if (!_enable_doubleclick_conv)
                {
                    return;
                }

                System.Windows.Forms.IDataObject obj = System.Windows.Forms.Clipboard.GetDataObject();
                if (obj.GetDataPresent(System.Windows.Forms.DataFormats.Text) || obj.GetDataPresent(System.Windows.Forms.DataFormats.UnicodeText))
                {
                    string org_str = System.Windows.Forms.Clipboard.GetText();
                    string cnv_str = this._ConvertExtension(org_str);
                    string pst_str = this._ConvertUplow(cnv_str);
                    // The clipboard is left untouched, with no sound, when the conversion changes
                    // nothing or yields an empty string.
                    if (pst_str != org_str && pst_str != "")
                    {
                        System.Windows.Forms.Clipboard.SetText(pst_str);
                        this._PlaySound();
                    }
                }
            }
        }

        private void mnu_only_extension_Click(object sender, EventArgs e)
        {
            _only_extension = !_only_extension;
            mnu_only_extension.Checked = _only_extension;
            // Extension-only and exclude-extension are mutually exclusive: switching one on
            // switches the other off, while switching one off leaves the other as it is.
            if (_only_extension)
            {
                _exclude_extension = false;
                mnu_exclude_extension.Checked = _exclude_extension;
            }
        }

        private void mnu_exclude_extension_Click(object sender, EventArgs e)
        {
            _exclude_extension = !_exclude_extension;
            mnu_exclude_extension.Checked = _exclude_extension;
            if (_exclude_extension)
            {
                _only_extension = false;
                mnu_only_extension.Checked = _only_extension;
            }
        }

        private void mnu_exclude_alpha_Click(object sender, EventArgs e)
        {
            _exclude_zenalpha = !_exclude_zenalpha;
            mnu_exclude_alpha.Checked = _exclude_zenalpha;
        }

        private void mnu_convert_jpeg_Click(object sender, EventArgs e)
        {
            _convert_jpeg = !_convert_jpeg;
            mnu_convert_jpeg.Checked = _convert_jpeg;
        }

        protected override void  OnPaint(PaintEventArgs e)
        {
            Graphics gr = e.Graphics;
            // Centers the icon in the area below the caption. For example, Width 50, Height 70,
            // CaptionHeight 20 and a 32-pixel icon give x = 9 and y = (70 - 20 - 32) / 2 = 9,
            // drawn at 9 + 20 = 29.
            int pos_x = (this.Width - _icon_width) / 2;
            int pos_y = (this.Height - this.CaptionHeight - _icon_width) / 2;
            gr.DrawIcon(_icon[this._action_mode], pos_x, pos_y + this.CaptionHeight);
            base.OnPaint(e);
        }

        private void _PlaySound()
        {
            // Any failure to load or play the file is swallowed, so a bad sound path never
            // interrupts a conversion.
            if (_action_sound != "")
            {
                try
                {
                    System.Media.SoundPlayer sound = new System.Media.SoundPlayer(_action_sound);
                    sound.Play();
                }
                catch
                {
                    // nop
                }
            }
        }

        /// <summary>
        /// When the JPEG option is on, any-case ".jpeg" becomes ".jpg" with directory and name
        /// kept; for example "C:\pics\Photo.JPEG" becomes "C:\pics\Photo.jpg". The case conversion
        /// then runs on that result.
        /// </summary>
        private string _ConvertExtension(string org_str)
        {
            if (org_str == "" || !_convert_jpeg)
            {
                return org_str;
            }

            string org_dir, org_name, org_ext;
            // Text that is no valid path, such as clipboard text, keeps its extension as it is.
            try
            {
                org_dir = Path.GetDirectoryName(org_str);
                org_name = Path.GetFileNameWithoutExtension(org_str);
                org_ext = Path.GetExtension(org_str);
            }
            catch
            {
                return org_str;
            }
            // Input without an extension is returned as given.
            if (org_ext == "")
            {
                return org_str;
            }

            if (String.Compare(org_ext, ".jpeg", true) == 0 && _convert_jpeg)
            {
                return Path.Combine(org_dir, org_name + ".jpg");
            }

            return org_str;
        }

        /// <summary>
        /// Splits the input into a fixed prefix, a working part and a fixed suffix, converts only
        /// the working part, then reassembles. In lower mode, "C:\d\File.TXT" gives "C:\d\File.txt"
        /// with extension-only and "C:\d\file.TXT" with exclude-extension. With neither option the
        /// whole string converts, directory included: "c:\d\file.txt".
        /// </summary>
        private string _ConvertUplow(string org_str)
        {
            if (org_str == "")
            {
                return org_str;
            }

            string dir_str;
            string name_str;
            string ext_str;
            string work_str;
            bool cond_only_ext = false;
            bool cond_exl_ext = false;

            if (this._only_extension)
            {
                try
                {
                    dir_str = Path.GetDirectoryName(org_str);
                    name_str = Path.GetFileNameWithoutExtension(org_str);
                    work_str = Path.GetExtension(org_str);
                    ext_str = "";
                    cond_only_ext = true;
                }
                catch
                {
                    // Text the Path methods reject falls back to converting the whole string.
                    // cond_only_ext stays false, so the plain converted string is returned at the
                    // end.
                    dir_str = "";
                    name_str = "";
                    ext_str = "";
                    work_str = org_str;
                }
            }
            else if (this._exclude_extension)
            {
                try
                {
                    dir_str = Path.GetDirectoryName(org_str);
                    work_str = Path.GetFileNameWithoutExtension(org_str);
                    ext_str = Path.GetExtension(org_str);
                    name_str = "";
                    cond_exl_ext = true;
                }
                catch
                {
                    dir_str = "";
                    name_str = "";
                    ext_str = "";
                    work_str = org_str;
                }
            }
            else
            {
                dir_str = "";
                name_str = "";
                ext_str = "";
                work_str = org_str;
            }

            string destination;
            switch ((ActionValueUplow)this._action_mode)
            {
                case ActionValueUplow.ToLower:
                    destination = this._ConvertLowerCase(work_str);
                    break;
                case ActionValueUplow.ToUpper:
                    destination = this._ConvertUpperCase(work_str);
                    break;
                case ActionValueUplow.ToTitle:
                    destination = this._ConvertTitleCase(work_str);
                    break;
                // An unknown mode returns the input unchanged, so callers see no difference and
                // skip the rename or clipboard write.
                default:
                    return org_str;
            }

            if (this._only_extension)
            {
                if (cond_only_ext)
                {
                    return Path.Combine(dir_str, name_str + destination);
                }
            }
            else if (this._exclude_extension)
            {
                if (cond_exl_ext)
                {
                    return Path.Combine(dir_str, destination + ext_str);
                }
            }

            return destination;
        }

        private string _ConvertLowerCase(string str) // 小文字変換
        {
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CurrentCulture;

            // With the exclusion on, only ASCII A to Z are lowered, leaving full-width and other
            // non-ASCII letters unchanged. Otherwise the whole string is lowered by the current
            // culture's rules, which differ by culture; under Turkish, for example, 'I' becomes
            // dotless 'ı'.
            if (_exclude_zenalpha)
            {
                StringBuilder sb = new StringBuilder();
                foreach (char c in str)
                {
                    if (c >= 'A' && c <= 'Z')
                    {
                        sb.Append(ci.TextInfo.ToLower(c));
                    }
                    else
                    {
                        sb.Append(c);
                    }
                }
                return sb.ToString();
            }

            return ci.TextInfo.ToLower(str);
        }

        private string _ConvertUpperCase(string str) // 大文字変換
        {
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CurrentCulture;

            // Mirror of _ConvertLowerCase: with the exclusion on, only ASCII a to z are raised.
            if (this._exclude_zenalpha)
            {
                StringBuilder sb = new StringBuilder();
                foreach (char c in str)
                {
                    if (c >= 'a' && c <= 'z')
                    {
                        sb.Append(ci.TextInfo.ToUpper(c));
                    }
                    else
                    {
                        sb.Append(c);
                    }
                }
                return sb.ToString();
            }

            return ci.TextInfo.ToUpper(str);
        }

        private string _ConvertTitleCase(string str) // タイトル変換
        {
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CurrentCulture;

            // Lowering first matters because ToTitleCase leaves all-capital words untouched;
            // "HELLO WORLD" becomes "hello world" and then "Hello World". This rule ignores
            // _exclude_zenalpha.
            string cvt = ci.TextInfo.ToLower(str);
            return ci.TextInfo.ToTitleCase(cvt);
        }

        /// <summary>
        /// Runs on a worker thread, reading the option fields as they are during the run, with the
        /// same per-file steps as the inline drop path.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            string[] org_ary = (string[])e.Argument;

            bool sound_flag = false;
            foreach (string org_name in org_ary)
            {
                string cnv_name = this._ConvertExtension(org_name);
                string dest_name = this._ConvertUplow(cnv_name);
                if (dest_name != org_name && dest_name != "")
                {
                    try
                    {
                        File.Move(org_name, dest_name);
                        sound_flag = true;
                    }
                    catch
                    {
                        // nop
                    }
                }
            }

            if (!sound_flag)
            {
                // Marking the run cancelled when nothing was renamed makes RunWorkerCompleted see
                // Cancelled and skip the sound.
                e.Cancel = true;
            }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after DoWork, so changing the cursor here is allowed.
            if (!e.Cancelled)
            {
                this._PlaySound();
            }
            this.Cursor = Cursors.Arrow;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the context menu and the worker created in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the four option items in a fixed order, after which InsertAlternatePropMenuItem
        /// may prepend two more. WorkerSupportsCancellation is set so the worker's cancellation
        /// result reaches RunWorkerCompleted. AllowDrop is not set here; it comes from ActionParam.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip_uplow = new ContextMenuStrip(this.components);
            this.mnu_only_extension = new ToolStripMenuItem();
            this.mnu_exclude_extension = new ToolStripMenuItem();
            this.mnu_exclude_alpha = new ToolStripMenuItem();
            this.mnu_convert_jpeg = new ToolStripMenuItem();
            this.backgroundWorker1 = new BackgroundWorker();
            this.contextMenuStrip_uplow.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip_uplow
            // 
            this.contextMenuStrip_uplow.Items.AddRange(new ToolStripItem[] {
                this.mnu_only_extension,
                this.mnu_exclude_extension,
                this.mnu_exclude_alpha,
                this.mnu_convert_jpeg});
            this.contextMenuStrip_uplow.Name = "contextMenuStrip_uplow";
            this.contextMenuStrip_uplow.Size = new Size(401, 92);
            // 
            // mnu_only_extension
            // 
            this.mnu_only_extension.Name = "mnu_only_extension";
            this.mnu_only_extension.Size = new Size(400, 22);
            this.mnu_only_extension.Text = "拡張子のみを変換の対象とする";
            this.mnu_only_extension.Click += new EventHandler(this.mnu_only_extension_Click);
            // 
            // mnu_exclude_extension
            // 
            this.mnu_exclude_extension.Name = "mnu_exclude_extension";
            this.mnu_exclude_extension.Size = new Size(400, 22);
            this.mnu_exclude_extension.Text = "拡張子は変換の対象外とする";
            this.mnu_exclude_extension.Click += new EventHandler(this.mnu_exclude_extension_Click);
            // 
            // mnu_exclude_alpha
            // 
            this.mnu_exclude_alpha.Name = "mnu_exclude_alpha";
            this.mnu_exclude_alpha.Size = new Size(400, 22);
            this.mnu_exclude_alpha.Text = "全角のアルファベット・ギリシャ文字は変換の対象外とする";
            this.mnu_exclude_alpha.Click += new EventHandler(this.mnu_exclude_alpha_Click);
            // 
            // mnu_convert_jpeg
            // 
            this.mnu_convert_jpeg.Name = "mnu_convert_jpeg";
            this.mnu_convert_jpeg.Size = new Size(400, 22);
            this.mnu_convert_jpeg.Text = "拡張子がJPEGならJPGに付け替える";
            this.mnu_convert_jpeg.Click += new EventHandler(this.mnu_convert_jpeg_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // Form_ChUplow
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Control;
            this.ChTypeName = "Uplow";
            this.ClientSize = new Size(50, 50);
            this.Name = "Form_ChUplow";
            this.Tag = "";
            this.Load += new EventHandler(this.Form_ChUplow_Load);
            this.MouseDoubleClick += new MouseEventHandler(this.Form_ChUplow_MouseDoubleClick);
            this.MouseClick += new MouseEventHandler(this.Form_ChUplow_MouseClick);
            this.DragDrop += new DragEventHandler(this.Form_ChUplow_DragDrop);
            this.DragEnter += new DragEventHandler(this.Form_ChUplow_DragEnter);
            this.contextMenuStrip_uplow.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
