/*
 * Runs a small launcher window built from up to 99 numbered sections, Launch.01 to Launch.99, of
 * Launch.ini. Load reads the sections into _list_launch. Shown starts a background worker that
 * extracts each entry's icon, and its completion handler builds the context menu and the icon
 * list, then removes the waiting picture. Each entry that is not a separator also goes into
 * _list_launchIcon, and _selected_icon_index picks which icon is painted and which one
 * double-click, Enter or a file drop starts. Keys and the mouse wheel move that index and set
 * AllowDrop from the chosen entry.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Media;
using System.IO;
using Factory7.Win32;
using Factory7.Imaging;

namespace ULPipe3
{
    public partial class Form_ChLaunch : CFormBase
    {
        /// <summary>
        /// Copy of the fields that the icon view needs from an entry: the program, its arguments,
        /// whether drops are accepted, and the icon to paint.
        /// </summary>
        private class LaunchSetIcon
        {
            public string Exec;
            public string Args;
            public bool AllowDrop;
            public Icon Icon;

            public LaunchSetIcon(string exec, string args, bool drop, Icon icon)
            {
                Exec = exec;
                Args = args;
                AllowDrop = drop;
                Icon = icon;
            }
        }

        private string _profile;
        /// <summary>
        /// Bit flags: bit 1 (value 1) lets Enter start the selected program, and bit 2 (value 2)
        /// puts resized icons on the menu items.
        /// </summary>
        private int _action_mode;
        /// <summary>
        /// Index into _list_launchIcon, not into _list_launch, because separators are left out of
        /// the icon list.
        /// </summary>
        private int _selected_icon_index;
        private Bitmap _noact_bmp;
        private Bitmap _noico_bmp;
        /// <summary>
        /// Copied from the context menu's ImageScalingSize in Load and used as the target size when
        /// menu icons are resized.
        /// </summary>
        private Size _menuico_size;
        private List<LaunchSet> _list_launch = new List<LaunchSet>();
        private List<LaunchSetIcon> _list_launchIcon = new List<LaunchSetIcon>();
        private KeywordDictionary _sfdictionary;

        public int ActionMode
        {
            get { return _action_mode; }
            set { _action_mode = value; }
        }

        public int SelectedIndex
        {
            get { return _selected_icon_index; }
            set { _selected_icon_index = value; }
        }

        /// <summary>
        /// The setter clears the old list before it takes the new one, so assigning the list it
        /// already holds leaves it empty.
        /// </summary>
        public List<LaunchSet> ListLaunch
        {
            get { return _list_launch; }
            set
            {
                if (_list_launch != null)
                {
                    _list_launch.Clear();
                }

                _list_launch = value;
            }
        }

        /// <summary>
        /// _LoadProfile dereferences this, so it must be set before the form's Load event fires.
        /// </summary>
        public KeywordDictionary SpecialFolderDictionary
        {
            set
            {
                _sfdictionary = value;
            }
        }

        public Form_ChLaunch()
        {
            InitializeComponent();

            // Bitmap(Type, string) loads embedded resources whose names are prefixed with the
            // type's namespace.
            _noact_bmp = new Bitmap(this.GetType(), "res.NoAction.gif");
            _noico_bmp = new Bitmap(this.GetType(), "res.NoIcon.gif");
        }

        private void Form_ChLaunch_Load(object sender, EventArgs e)
        {
            // The property item is inserted before the launch items, which GenerateMenuItems later
            // appends after it.
            InsertAlternatePropMenuItem();

            _menuico_size = contextMenuStrip_launch.ImageScalingSize;

            _profile = Path.Combine(m_path_appdata, "Launch.ini");

            _LoadProfile();
        }

        /// <summary>
        /// Adds a property item and a separator at positions 0 and 1. It checks the name of item 0
        /// first, so repeated calls never insert the pair twice.
        /// </summary>
        public override void InsertAlternatePropMenuItem()
        {
            if (ShowPropertyMenuItem)
            {
                if (contextMenuStrip_launch.Items.Count == 0 ||
                    contextMenuStrip_launch.Items[0].Name != "AlternatePropMenuItem")
                {
                    ToolStripMenuItem propMenu = new ToolStripMenuItem("プロパティ(&P)...");
                    propMenu.Name = "AlternatePropMenuItem";
                    propMenu.Click += new EventHandler(OnSetupMenuClick);
                    ToolStripSeparator separatorMenu = new ToolStripSeparator();

                    contextMenuStrip_launch.Items.Insert(0, propMenu);
                    contextMenuStrip_launch.Items.Insert(1, separatorMenu);
                }
            }
        }

        public override void RemoveAlternatePropMenuItem()
        {
            if (!ShowPropertyMenuItem)
            {
                if (contextMenuStrip_launch.Items.Count > 0 &&
                    contextMenuStrip_launch.Items[0].Name == "AlternatePropMenuItem")
                {
                    contextMenuStrip_launch.Items[0].Click -= new EventHandler(OnSetupMenuClick);
                    // The separator at index 1 is removed first. Removing index 0 first would
                    // shift the separator down to index 0, and the second RemoveAt would then hit
                    // a launch item.
                    contextMenuStrip_launch.Items.RemoveAt(1);
                    contextMenuStrip_launch.Items.RemoveAt(0);
                }
            }
        }

        private void Form_ChLaunch_Shown(object sender, EventArgs e)
        {
            // Icon extraction runs after the window is visible, so the waiting picture shows until
            // RunWorkerCompleted fires.
            backgroundWorker_startup.RunWorkerAsync();
        }

        private void Form_ChLaunch_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_noact_bmp != null)
            {
                _noact_bmp.Dispose(); _noact_bmp = null;
            }

            if (_noico_bmp != null)
            {
                _noico_bmp.Dispose(); _noico_bmp = null;
            }
        }

        private void Form_ChLaunch_DragEnter(object sender, DragEventArgs e)
        {
            // With no icons, the effect stays at its default and the drop is refused.
            if (_list_launchIcon.Count == 0) { return; }

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Each dropped path is quoted, and the paths are joined with spaces. For a.txt and "b
        /// c.txt" the arguments are "a.txt" "b c.txt". These replace the entry's configured Args
        /// and are passed to the selected entry's Exec.
        /// </summary>
        private void Form_ChLaunch_DragDrop(object sender, DragEventArgs e)
        {
            if (_list_launchIcon.Count == 0) { return; }

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                StringBuilder drop_args = new StringBuilder();

                foreach (string file in files)
                {
                    if (drop_args.Length > 0) { drop_args.Append(" "); }
                    drop_args.Append("\"").Append(file).Append("\"");
                }

                string prog = _list_launchIcon[_selected_icon_index].Exec;
                string args = drop_args.ToString();
                _ProcessStart(prog, args);
            }
        }

        private void Form_ChLaunch_KeyDown(object sender, KeyEventArgs e)
        {
            if (_list_launchIcon.Count == 0) { return; }

            string prog, args;
            switch (e.KeyCode)
            {
                case Keys.Return:

                    // Enter starts the program only when bit 1 of the action mode is set. It
                    // returns without a repaint because the selection has not changed.
                    if ((_action_mode & 1) > 0)
                    {
                        //ソフトウエア起動

                        prog = _list_launchIcon[_selected_icon_index].Exec;
                        args = _list_launchIcon[_selected_icon_index].Args;
                        _ProcessStart(prog, args);

                    }

                    return;

                case Keys.Down:
                    // The index is clamped at the last icon. With 3 icons and index 2, it becomes
                    // 3, which is at least 3, so it goes back to 2.
                    if (++_selected_icon_index >= _list_launchIcon.Count)
                    {
                        _selected_icon_index = _list_launchIcon.Count - 1;
                    }

                    break;

                case Keys.Up:
                    if (--_selected_icon_index <= 0)
                    {
                        _selected_icon_index = 0;
                    }

                    break;

                case Keys.Right:
                    _selected_icon_index = _list_launchIcon.Count - 1;
                    break;

                case Keys.Left:
                    _selected_icon_index = 0;
                    break;

                // Other keys return early, so AllowDrop is not reset and the window is not
                // repainted.
                default:
                    return;
            }

            // Drop acceptance follows the newly selected entry, and Refresh repaints it at once.
            AllowDrop = _list_launchIcon[_selected_icon_index].AllowDrop;
            Refresh();
        }

        private void Form_ChLaunch_MouseClick(object sender, MouseEventArgs e)
        {
            // The menu opens on a right click only when CsGetAsyncKeyState does not report Shift
            // as down.
            if (e.Button == MouseButtons.Right && !CsWin32.CsGetAsyncKeyState(Keys.ShiftKey))
            {
                contextMenuStrip_launch.Show(this, e.Location);
            }
        }

        private void Form_ChLaunch_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (_list_launchIcon.Count == 0) { return; }

            string prog = _list_launchIcon[_selected_icon_index].Exec;
            string args = _list_launchIcon[_selected_icon_index].Args;
            _ProcessStart(prog, args);
        }

        /// <summary>
        /// Finds the entry whose MenuItem is the clicked item, by reference, and starts its Exec
        /// with its Args.
        /// </summary>
        private void LaunchSetMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripItem menu_item = (ToolStripItem)sender;

            foreach (LaunchSet iter in _list_launch)
            {
                if (iter.MenuItem == menu_item)
                {
                    string prog = iter.Exec;
                    string args = iter.Args;

                    _ProcessStart(prog, args);
                    break;
                }
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            if (_list_launchIcon.Count == 0) { return; }

            // A negative delta moves to the next icon and a positive delta to the previous one. A
            // zero delta keeps the index but still updates AllowDrop and repaints.
            if (e.Delta < 0)
            {
                //down

                if (++_selected_icon_index >= _list_launchIcon.Count)
                {
                    _selected_icon_index = _list_launchIcon.Count - 1;
                }
            }
            else if (e.Delta > 0)
            {
                //up

                if (--_selected_icon_index <= 0)
                {
                    _selected_icon_index = 0;
                }
            }

            this.AllowDrop = _list_launchIcon[_selected_icon_index].AllowDrop;
            this.Refresh();
        }

        /// <summary>
        /// The image is centred horizontally and centred vertically in the area below
        /// CaptionHeight. For example, a width of 50 and a 32-pixel icon give x = 9. If there are
        /// no entries at all, the NoAction image is drawn instead, and if the selected entry has no
        /// icon, the NoIcon image is drawn.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (_list_launchIcon.Count > 0)
            {
                Icon icon = _list_launchIcon[_selected_icon_index].Icon;
                if (icon != null)
                {
                    Graphics g = e.Graphics;
                    int x = (Width - icon.Width) / 2;
                    int y = (Height - CaptionHeight - icon.Width) / 2;
                    g.DrawIcon(icon, x, y + CaptionHeight);
                }
                else if (_noico_bmp != null)
                {
                    Graphics g = e.Graphics;
                    int x = (Width - _noico_bmp.Width) / 2;
                    int y = (Height - CaptionHeight - _noico_bmp.Width) / 2;
                    g.DrawImage(_noico_bmp, x, y + CaptionHeight);
                }
            }
            else if (_noact_bmp != null)
            {
                Graphics g = e.Graphics;
                int x = (Width - _noact_bmp.Width) / 2;
                int y = (Height - CaptionHeight - _noact_bmp.Width) / 2;
                g.DrawImage(_noact_bmp, x, y + CaptionHeight);
            }

            base.OnPaint(e);
        }

        /// <summary>
        /// Any exception from Process.Start is caught and discarded, so a program that cannot be
        /// started gives no message.
        /// </summary>
        private void _ProcessStart(string exec, string args)
        {
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo(exec);

            psi.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
            psi.Arguments = args;

            try
            {
                System.Diagnostics.Process.Start(psi);
            }
            catch
            {
            }
        }

        private void _LoadProfile()
        {
            _list_launch.Clear();

            // Section names use two digits, so index 7 reads Launch.07. Sections with an empty
            // Name are skipped, so gaps in the numbering are allowed.
            for (int index = 1; index <= 99; ++index)
            {
                string entry = string.Format("Launch.{0:00}", index);

                string name = CsWin32.CsGetProfile(entry, "Name", "", _profile);
                string prog = CsWin32.CsGetProfile(entry, "Prog", "", _profile);
                string args = CsWin32.CsGetProfile(entry, "Args", "", _profile);
                bool menu = CsWin32.CsGetProfile(entry, "Menu", true, _profile);
                bool drop = CsWin32.CsGetProfile(entry, "Drop", false, _profile);

                if (name != "")
                {
                    // The registered name comes from passing Prog through the keyword dictionary.
                    // Prog itself is also kept on the entry.
                    string rname = _sfdictionary.ConvertRegisteredWord(prog);
                    _list_launch.Add(new LaunchSet(name, prog, rname, args, drop, menu, false));
                }
            }
        }

        /// <summary>
        /// Writes the entries in list order from Launch.01 upward, so earlier gaps are closed up.
        /// It then passes a null key and value for each unused number up to 99. With 3 entries,
        /// Launch.04 to Launch.99 receive that call.
        /// </summary>
        public void SaveLaunchList()
        {
            int index = 1;
            foreach (LaunchSet iter in _list_launch)
            {
                string entry = string.Format("Launch.{0:00}", index);

                CsWin32.CsWriteProfile(entry, "Name", iter.RegisteredName, _profile);
                CsWin32.CsWriteProfile(entry, "Prog", iter.Prog, _profile);
                CsWin32.CsWriteProfile(entry, "Args", iter.Args, _profile);
                CsWin32.CsWriteProfile(entry, "Menu", iter.ShowInMenu, _profile);
                CsWin32.CsWriteProfile(entry, "Drop", iter.AllowDrop, _profile);

                ++index;
            }

            for (int i = index; i <= 99; ++i)
            {
                string entry = string.Format("Launch.{0:00}", i);
                CsWin32.CsWriteProfile(entry, null, null, _profile);
            }
        }

        /// <summary>
        /// Unhooks the click handler from each entry's item that is not a separator, then disposes
        /// the item and clears the entry's reference.
        /// </summary>
        public void DisposeMenuItems()
        {
            foreach (LaunchSet iter in _list_launch)
            {
                if (iter.MenuItem != null)
                {
                    if (!iter.Separator)
                    {
                        iter.MenuItem.Click -= new EventHandler(LaunchSetMenuItem_Click);
                    }

                    iter.MenuItem.Dispose();
                    iter.MenuItem = null;
                    contextMenuStrip_launch.Items.Remove(iter.MenuItem);
                }
            }
        }

        /// <summary>
        /// Builds menu items only for entries with ShowInMenu, in list order, after any items
        /// already on the menu. Every non-separator entry joins the icon list, whether or not it is
        /// shown in the menu.
        /// </summary>
        public void GenerateMenuItems()
        {
            _list_launchIcon.Clear();

            foreach (LaunchSet iter in _list_launch)
            {
                if (iter.ShowInMenu)
                {
                    if (iter.Separator)
                    {
                        iter.MenuItem = new ToolStripSeparator();
                    }
                    else
                    {
                        if ((_action_mode & 2) > 0)
                        {
                            //アイコンリサイズ

                            try
                            {
                                // If the entry has no icon, ToBitmap throws. The catch below then
                                // creates an item with only the registered name.
                                Bitmap ico = iter.Icon.ToBitmap();
                                Bitmap ico16 = Imaging7.ResizeBitmap(ico, _menuico_size.Width, _menuico_size.Height);
                                ico.Dispose();
                                iter.MenuItem = new ToolStripMenuItem(iter.RegisteredName, ico16);
                            }
                            catch
                            {
                                iter.MenuItem = new ToolStripMenuItem(iter.RegisteredName);
                            }
                        }
                        else
                        {
                            //アイコンリサイジングしない
                            iter.MenuItem = new ToolStripMenuItem(iter.RegisteredName);
                        }

                        iter.MenuItem.Click += new EventHandler(LaunchSetMenuItem_Click);
                    }

                    contextMenuStrip_launch.Items.Add(iter.MenuItem);
                }

                if (!iter.Separator)
                {
                    _list_launchIcon.Add(new LaunchSetIcon(iter.Exec, iter.Args, iter.AllowDrop, iter.Icon));
                }
            }

            // An out-of-range selection goes back to 0. For example, index 5 with 3 icons becomes
            // 0. An empty list also leaves the index at 0.
            if (_selected_icon_index < 0 || _selected_icon_index > _list_launchIcon.Count - 1)
            {
                _selected_icon_index = 0;
            }

            // AllowDrop changes only when there is an entry to take it from.
            if (_list_launchIcon.Count > 0)
            {
                AllowDrop = _list_launchIcon[_selected_icon_index].AllowDrop;
            }
        }

        /// <summary>
        /// Runs on a worker thread and only extracts each entry's icon. Menu and control work waits
        /// for the completion handler.
        /// </summary>
        private void backgroundWorker_startup_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            foreach (LaunchSet iter in _list_launch)
            {
                iter.ExtractIcon();
            }
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, here the UI thread, so menu
        /// items and controls can be changed here.
        /// </summary>
        private void backgroundWorker_startup_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            //メニューアイテム生成
            GenerateMenuItems();

            //待機アイコン消去

            pic_waiting.Image = null;
            pic_waiting.Visible = false;
            Controls.Remove(pic_waiting);
            pic_waiting.Dispose();

            // Repaints so that the selected icon replaces the area where the waiting picture was.
            Invalidate();
        }

    }
}
