/*
 * Keeps a list of password sets read from Passwd.bfm in the app data folder and offers each entry
 * marked ShowInMenu on a right-click menu. Choosing an entry copies its user name or password to
 * the clipboard. On Load the list is read, Decrypt is called on each entry and the menu items are
 * built. SavePasswdBfm calls Encrypt on every entry before writing the list back. DisposeMenuItems
 * detaches and frees the items that GenerateMenuItems adds, and an optional property item and
 * separator sit at the head of the menu.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Factory7.Win32;

namespace ULPipe3
{
    public partial class Form_ChPasswd : CFormBase
    {
        /// <summary>
        /// Set only in Load, so SavePasswdBfm needs Load to have run before it is called.
        /// </summary>
        private string _profile;
        /// <summary>
        /// Any value other than 1 makes PasswordSetMenuItem_Click copy the password.
        /// </summary>
        private int _action_mode;
        /// <summary>
        /// Drawn centred in OnPaint.
        /// </summary>
        private Icon _icon;
        /// <summary>
        /// Each entry owns at most one menu item through its MenuItem property, which the methods
        /// below create, attach and dispose.
        /// </summary>
        private List<PasswordSet> _list_passwd = new List<PasswordSet>();

        /// <summary>
        /// 0 hands over the password, 1 the user name.
        /// </summary>
        public int ActionMode
        {
            get { return _action_mode; }
            set { _action_mode = value; }
        }

        public List<PasswordSet> ListPasswd
        {
            get { return _list_passwd; }
            set
            {
                // The old list is cleared before it is replaced, as in Form_ChLaunch.ListLaunch.
                if (_list_passwd != null)
                {
                    _list_passwd.Clear();
                }

                _list_passwd = value;
            }
        }

        public Form_ChPasswd()
        {
            InitializeComponent();

            // The resource name is looked up relative to this type's namespace.
            _icon = new Icon(this.GetType(), "res.Icon_Passwd0.ico");
        }

        private void Form_ChPasswd_Load(object sender, EventArgs e)
        {
            // This runs before GenerateMenuItems, so the property item and separator take indexes
            // 0 and 1, ahead of the password items.
            InsertAlternatePropMenuItem();

            _profile = Path.Combine(m_path_appdata, "Passwd.bfm");

            // The file holds the passwords encrypted; they are decrypted for use in memory.
            object obj = PasswordSet.LoadFromBinaryFile(_profile);
            // A null result keeps the empty list from the field initializer, so no password items
            // are added.
            if (obj != null)
            {
                // The loaded object must be a List<PasswordSet>, or this cast throws.
                _list_passwd = (List<PasswordSet>)obj;
                foreach (PasswordSet iter in _list_passwd)
                {
                    iter.Decrypt();
                }
            }

            GenerateMenuItems();
        }

        public override void InsertAlternatePropMenuItem()
        {
            if (ShowPropertyMenuItem)
            {
                // Checking the name at index 0 keeps repeated calls from adding a second property
                // item.
                if (contextMenuStrip_passwd.Items.Count == 0 ||
                    contextMenuStrip_passwd.Items[0].Name != "AlternatePropMenuItem")
                {
                    ToolStripMenuItem propMenu = new ToolStripMenuItem("プロパティ(&P)...");
                    propMenu.Name = "AlternatePropMenuItem";
                    propMenu.Click += new EventHandler(OnSetupMenuClick);
                    ToolStripSeparator separatorMenu = new ToolStripSeparator();

                    contextMenuStrip_passwd.Items.Insert(0, propMenu);
                    contextMenuStrip_passwd.Items.Insert(1, separatorMenu);
                }
            }
        }

        public override void RemoveAlternatePropMenuItem()
        {
            if (!ShowPropertyMenuItem)
            {
                if (contextMenuStrip_passwd.Items.Count > 0 &&
                    contextMenuStrip_passwd.Items[0].Name == "AlternatePropMenuItem")
                {
                    // A new delegate to the same method on the same instance compares equal, so
                    // this removes the handler added in InsertAlternatePropMenuItem.
                    contextMenuStrip_passwd.Items[0].Click -= new EventHandler(OnSetupMenuClick);
                    // The separator at index 1 is removed before the item at 0; removing 0 first
                    // would shift the separator to index 0.
                    contextMenuStrip_passwd.Items.RemoveAt(1);
                    contextMenuStrip_passwd.Items.RemoveAt(0);
                }
            }
        }

        private void Form_ChPasswd_MouseClick(object sender, MouseEventArgs e)
        {
            // Holding Shift while right-clicking opens the base menu instead.
            if (e.Button == MouseButtons.Right && !CsWin32.CsGetAsyncKeyState(Keys.ShiftKey))
            {
                contextMenuStrip_passwd.Show(this, e.Location);
            }
        }

        private void PasswordSetMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripItem menu_item = (ToolStripItem)sender;

            foreach (PasswordSet iter in _list_passwd)
            {
                // The clicked item is matched by reference; separators never get here because they
                // have no Click handler.
                if (iter.MenuItem == menu_item)
                {
                    string text = (_action_mode == 1) ? iter.UserName : iter.Password;
                    // Empty text is not placed on the clipboard.
                    if (text != "")
                    {
                        Clipboard.SetText(text);
                    }
                    // Each item belongs to one entry, so the search stops at the first match.
                    break;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // For example, Width 50 and an icon 32 wide give x = 9; with Height 50 and
            // CaptionHeight 10, y = (50 - 10 - 32) / 2 = 4, drawn at 14. The icon's width is used
            // for both axes.
            int x = (Width - _icon.Width) / 2;
            int y = (Height - CaptionHeight - _icon.Width) / 2;
            g.DrawIcon(_icon, x, y + CaptionHeight);

            // The base paint runs after the icon is drawn, so Paint handlers draw over it.
            base.OnPaint(e);
        }

        public void SavePasswdBfm()
        {
            foreach (PasswordSet iter in _list_passwd)
            {
                iter.Encrypt();
            }
            PasswordSet.SaveToBinaryFile(_list_passwd, _profile);
        }

        public void DisposeMenuItems()
        {
            foreach (PasswordSet iter in _list_passwd)
            {
                if (iter.MenuItem != null)
                {
                    // Only non-separator items got the Click handler in GenerateMenuItems, so only
                    // they are unsubscribed.
                    if (!iter.Separator)
                    {
                        iter.MenuItem.Click -= new EventHandler(PasswordSetMenuItem_Click);
                    }

                    contextMenuStrip_passwd.Items.Remove(iter.MenuItem);
                    iter.MenuItem.Dispose();
                    // Clearing the reference keeps PasswordSetMenuItem_Click from matching a
                    // disposed item.
                    iter.MenuItem = null;
                }
            }
        }

        /// <summary>
        /// Items are appended after what the menu already holds, so call DisposeMenuItems first
        /// when rebuilding. Entries with ShowInMenu false keep their MenuItem unchanged.
        /// </summary>
        public void GenerateMenuItems()
        {
            foreach (PasswordSet iter in _list_passwd)
            {
                if (iter.ShowInMenu)
                {
                    if (iter.Separator)
                    {
                        iter.MenuItem = new ToolStripSeparator();
                    }
                    else
                    {
                        iter.MenuItem = new ToolStripMenuItem(iter.RegisteredName);
                        iter.MenuItem.Click += new EventHandler(PasswordSetMenuItem_Click);
                    }

                    contextMenuStrip_passwd.Items.Add(iter.MenuItem);
                }
            }
        }
    }
}
