/*
 * Provides a borderless, double-buffered base form that paints its own caption strip and edge,
 * lets the user drag it by that strip, and turns key shortcuts and a Shift+right-click popup menu
 * into PopupMenuCommand values. Every menu click and Ctrl+digit shortcut goes through
 * OnCommandNotify, which raises CommandNotify so the subscriber decides what each command does.
 * Activated and Deactivate keep m_is_activated current and force a repaint, because OnPaint reads
 * that flag to choose caption colors. The owner sets the starting size and caption height through
 * properties, and the size is applied only when Load runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using Factory7.Win32;

namespace ULPipe3
{
    public class CFormBase : Form
    {
        public delegate void CommandNotifyEventHandler(object sender, PopupMenuCommand command);
        public delegate void BalloonNotifyEventHandler(object sender, BalloonTip balloontip);

        private string m_child_typename;
        /// <summary>
        /// Read only in CFormBase_Load, so a value given through InitSize after the form has loaded
        /// has no effect.
        /// </summary>
        private Size m_size;
        private PanelBorderStyle m_border_style;
        /// <summary>
        /// Height in pixels of the painted caption strip, which is also the draggable area in
        /// WndProc; zero or less turns off both the strip and dragging.
        /// </summary>
        private int m_caption_height;
        /// <summary>
        /// True between Activated and Deactivate; OnPaint uses it to choose active or inactive
        /// caption colors.
        /// </summary>
        private bool m_is_activated;
        protected string m_path_appdata;
        private bool m_property_menu;

      #region プロパティ
        public string ChTypeName { get { return m_child_typename; } set { m_child_typename = value; } }
        public Size InitSize { set { m_size = value; } }
        public string AppDataPath { get { return m_path_appdata; } set { m_path_appdata = value; } }
        public PanelBorderStyle BorderStyle { set { m_border_style = value; } }
        public int CaptionHeight { get { return m_caption_height; } set { m_caption_height = value; } }
        public bool ShowPropertyMenuItem { get { return m_property_menu; } set { m_property_menu = value; } }
      #endregion
        private System.ComponentModel.IContainer components;
        #region デザイナー初期化
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// The order given to AddRange sets the menu order, so mnu_plugin4 appears right after
        /// mnu_plugin3 even though it is configured last. FormBorderStyle.None removes the system
        /// frame, which is why OnPaint draws the border and WndProc supplies the drag behavior.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip_base = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnu_setup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_plugin1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_plugin2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_plugin3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_memo_new = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_about = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_exit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_plugin4 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_base.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip_base
            // 
            this.contextMenuStrip_base.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_setup,
            this.toolStripSeparator1,
            this.mnu_plugin1,
            this.mnu_plugin2,
            this.mnu_plugin3,
            this.mnu_plugin4,
            this.toolStripSeparator3,
            this.mnu_memo_new,
            this.toolStripSeparator2,
            this.mnu_about,
            this.mnu_exit});
            this.contextMenuStrip_base.Name = "contextMenuStrip1";
            this.contextMenuStrip_base.Size = new System.Drawing.Size(264, 198);
            // 
            // mnu_setup
            // 
            this.mnu_setup.Name = "mnu_setup";
            this.mnu_setup.Size = new System.Drawing.Size(263, 22);
            this.mnu_setup.Text = "プロパティ(&P)...";
            this.mnu_setup.Click += new System.EventHandler(this.mnu_setup_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(260, 6);
            // 
            // mnu_plugin1
            // 
            this.mnu_plugin1.Name = "mnu_plugin1";
            this.mnu_plugin1.Size = new System.Drawing.Size(263, 22);
            this.mnu_plugin1.Text = "ファイル名連番部の桁数拡張(&1)...";
            this.mnu_plugin1.Click += new System.EventHandler(this.mnu_plugin1_Click);
            // 
            // mnu_plugin2
            // 
            this.mnu_plugin2.Name = "mnu_plugin2";
            this.mnu_plugin2.Size = new System.Drawing.Size(263, 22);
            this.mnu_plugin2.Text = "連番を含む文字列の生成(&2)...";
            this.mnu_plugin2.Click += new System.EventHandler(this.mnu_plugin2_Click);
            // 
            // mnu_plugin3
            // 
            this.mnu_plugin3.Name = "mnu_plugin3";
            this.mnu_plugin3.Size = new System.Drawing.Size(263, 22);
            this.mnu_plugin3.Text = "ファイル名の文字列置換(&3)...";
            this.mnu_plugin3.Click += new System.EventHandler(this.mnu_plugin3_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(260, 6);
            // 
            // mnu_memo_new
            // 
            this.mnu_memo_new.Name = "mnu_memo_new";
            this.mnu_memo_new.Size = new System.Drawing.Size(263, 22);
            this.mnu_memo_new.Text = "新しいデスクトップメモの作成(&N)";
            this.mnu_memo_new.Click += new System.EventHandler(this.mnu_memo_new_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(260, 6);
            // 
            // mnu_about
            // 
            this.mnu_about.Name = "mnu_about";
            this.mnu_about.Size = new System.Drawing.Size(263, 22);
            this.mnu_about.Text = "バージョン情報(&A)...";
            this.mnu_about.Click += new System.EventHandler(this.mnu_about_Click);
            // 
            // mnu_exit
            // 
            this.mnu_exit.Name = "mnu_exit";
            this.mnu_exit.Size = new System.Drawing.Size(263, 22);
            this.mnu_exit.Text = "ULパイプ3の終了(&X)";
            this.mnu_exit.Click += new System.EventHandler(this.mnu_exit_Click);
            // 
            // mnu_plugin4
            // 
            this.mnu_plugin4.Name = "mnu_plugin4";
            this.mnu_plugin4.Size = new System.Drawing.Size(263, 22);
            this.mnu_plugin4.Text = "パスワード文字列の生成(&4)...";
            this.mnu_plugin4.Click += new System.EventHandler(this.mnu_plugin4_Click);
            // 
            // CFormBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(50, 50);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFormBase";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Deactivate += new System.EventHandler(this.CFormBase_Deactivate);
            this.Load += new System.EventHandler(this.CFormBase_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CFormBase_MouseClick);
            this.Activated += new System.EventHandler(this.CFormBase_Activated);
            this.Resize += new System.EventHandler(this.CFormBase_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFormBase_KeyDown);
            this.contextMenuStrip_base.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.ToolStripMenuItem mnu_setup;
        private System.Windows.Forms.ToolStripMenuItem mnu_about;
        private System.Windows.Forms.ToolStripMenuItem mnu_exit;
        protected System.Windows.Forms.ContextMenuStrip contextMenuStrip_base;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnu_memo_new;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnu_plugin1;
        private System.Windows.Forms.ToolStripMenuItem mnu_plugin2;
        private System.Windows.Forms.ToolStripMenuItem mnu_plugin3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnu_plugin4;
        #region その他のイベントハンドラ
        private void CFormBase_Load(object sender, EventArgs e)
        {
            // Applies the size stored through InitSize at load time; as the constructor notes,
            // resizing earlier gives the wrong form size.
            Size = m_size;/* フォームサイズはここでリサイズしないと指定したサイズにリサイズされないことがあります */
        }
      
        private void CFormBase_Activated(object sender, EventArgs e)
        {
            m_is_activated = true;
            // Refresh repaints at once, so the caption switches to the active color without
            // waiting for another paint.
            this.Refresh();
        }
        
        private void CFormBase_Deactivate(object sender, EventArgs e)
        {
            m_is_activated = false;
            this.Refresh();
        }
        
        private void CFormBase_Resize(object sender, EventArgs e)
        {
            // The border lines sit at Width - 1 and Height - 1, so the whole surface, children
            // included, must be repainted or old edge lines stay visible after a resize.
            this.Invalidate(true);
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CFormBase()
        {
            InitializeComponent();
            // Defaults: an 8-pixel caption strip and a raised edge, until the owner changes them
            // through the properties.
            m_caption_height = 8;
            m_is_activated = false;
            m_border_style = PanelBorderStyle.Raised;
            /* ここでリサイズするとフォームサイズがおかしくなる！ */
        }
        
        
        private void CFormBase_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl plus 1, 3, 7 or 9 on either the top row or the numeric keypad selects a corner
            // that matches the keypad layout, e.g. Ctrl+7 gives JumpTopLeft. Other keys, and keys
            // pressed without Ctrl, are ignored.
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.NumPad1:
                    case Keys.D1:
                        {
                            OnCommandNotify(PopupMenuCommand.JumpBottomLeft);
                            break;
                        }
                    case Keys.NumPad3:
                    case Keys.D3:
                        {
                            OnCommandNotify(PopupMenuCommand.JumpBottomRight);
                            break;
                        }
                    case Keys.NumPad7:
                    case Keys.D7:
                        {
                            OnCommandNotify(PopupMenuCommand.JumpTopLeft);
                            break;
                        }
                    case Keys.NumPad9:
                    case Keys.D9:
                        {
                            OnCommandNotify(PopupMenuCommand.JumpTopRight);
                            break;
                        }
                }
            }
        }   /* end of method void CFormBase_KeyDown(object sender, KeyEventArgs e)   */

        /// <summary>
        /// ポップアップメニューの表示
        /// </summary>
        private void CFormBase_MouseClick(object sender, MouseEventArgs e)
        {
            // The menu opens only on a right click while the Shift key check passes; a plain right
            // click does nothing here.
            if (e.Button == MouseButtons.Right && CsWin32.CsGetAsyncKeyState(Keys.ShiftKey))
            {
                contextMenuStrip_base.Show(this, e.Location);
            }
        }

        #endregion
        #region イベント
        public event CommandNotifyEventHandler CommandNotify;
        /// <summary>
        /// Raised only through OnBalloonNotify, which subclasses call.
        /// </summary>
        public event BalloonNotifyEventHandler BalloonNotify;
        #endregion
        #region コマンド実行
        /// <summary>
        /// Empty hooks that subclasses can override to add or remove their own property menu item.
        /// </summary>
        public virtual void InsertAlternatePropMenuItem()  { }
        public virtual void RemoveAlternatePropMenuItem()  { }
        /// <summary>
        /// ポップアップメニューイベントを処理する
        /// </summary>
        private void mnu_setup_Click(object sender, EventArgs e)  /* ポップアップメニュー「セットアップ」クリック */
        {
            OnCommandNotify(PopupMenuCommand.SetupBox);
        }
        /// <summary>
        /// Protected twin of mnu_setup_Click, so a subclass can attach its own menu item to the
        /// same SetupBox command.
        /// </summary>
        protected void OnSetupMenuClick(object sender, EventArgs e)
        {
            OnCommandNotify(PopupMenuCommand.SetupBox);
        }
        private void mnu_plugin1_Click(object sender, EventArgs e)/* ポップアップメニュー「プラグイン１」クリック */
        {
            OnCommandNotify(PopupMenuCommand.PluginStart1);
        }

        private void mnu_plugin2_Click(object sender, EventArgs e) /* ポップアップメニュー「プラグイン２」クリック */
        {
            OnCommandNotify(PopupMenuCommand.PluginStart2);
        }

        private void mnu_plugin3_Click(object sender, EventArgs e) /* ポップアップメニュー「プラグイン３」クリック */
        {
            OnCommandNotify(PopupMenuCommand.PluginStart3);
        }

        private void mnu_plugin4_Click(object sender, EventArgs e) /* ポップアップメニュー「プラグイン4」クリック */
        {
            OnCommandNotify(PopupMenuCommand.PluginStart4);
        }

        private void mnu_memo_new_Click(object sender, EventArgs e) /* ポップアップメニュー「デスクトップメモの新規作成」クリック */
        {
            OnCommandNotify(PopupMenuCommand.NewMemo);
        }

        private void mnu_about_Click(object sender, EventArgs e) /* ポップアップメニュー「バージョン情報」クリック */
        {
            OnCommandNotify(PopupMenuCommand.AboutBox);
        }

        private void mnu_exit_Click(object sender, EventArgs e) /* ポップアップメニュー「ULパイプモジュールの終了」クリック */
        {
            OnCommandNotify(PopupMenuCommand.Quit);
        }
        /* イベントハンドラーの呼び出し */
        protected void OnCommandNotify(PopupMenuCommand cmd)
        {
            // With no subscriber, the command is dropped silently.
            if (CommandNotify != null)
            {
                CommandNotify(this, cmd);
            }
        }
        protected void OnBalloonNotify(BalloonTip balloontip)
        {
            if (BalloonNotify != null)
            {
                BalloonNotify(this, balloontip);
            }
        }
        #endregion
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Pen P1 = SystemPens.ButtonHighlight;
            Pen P2 = SystemPens.ButtonShadow;
            Brush B1 = m_is_activated ? SystemBrushes.ActiveCaption : SystemBrushes.InactiveCaption;
            // Modern style skips this fill and paints its own caption below, and only while the
            // form is active.
            if (m_caption_height > 0 && m_border_style != PanelBorderStyle.Modern)
            {
                g.FillRectangle(B1, 0, 0, Width, m_caption_height);
            }
            // Sunken draws shadow on the top and left edges and highlight on the bottom and right;
            // Raised swaps them. For a 200x100 form the right edge is at x = 199 and the bottom at
            // y = 99.
            if (m_border_style == PanelBorderStyle.Sunken)
            {
                g.DrawLine(P2, 0, 0, 0, Height - 1);
                g.DrawLine(P2, 0, 0, Width - 1, 0);
                g.DrawLine(P1, 0, Height - 1, Width - 1, Height - 1);
                g.DrawLine(P1, Width - 1, 0, Width - 1, Height - 1);
            }
            else if (m_border_style == PanelBorderStyle.Raised)
            {
                g.DrawLine(P2, 0, Height - 1, Width - 1, Height - 1);
                g.DrawLine(P2, Width - 1, 0, Width - 1, Height - 1);
                g.DrawLine(P1, 0, 0, 0, Height - 1);
                g.DrawLine(P1, 0, 0, Width - 1, 0);
            }
            else if (m_border_style == PanelBorderStyle.Single)
            {
                g.DrawRectangle(Pens.Black, 0, 0, Width - 1, Height - 1);
            }
            else if (m_border_style == PanelBorderStyle.Modern)   /* m_border_style == PanelBorderStyle.Modern */
            {
                // An inactive Modern form gets neither a caption nor a border.
                if (m_is_activated)
                {
                    g.FillRectangle(SystemBrushes.Highlight, 0, 0, Width - 1, m_caption_height);
                    g.DrawRectangle(SystemPens.Highlight, 0, 0, Width - 1, Height - 1);
                }
            }
        }
        /// <summary>
        /// このクラスがOSから受け取ったメッセージを処理する
        /// </summary>
        /// <param name="m">メッセージ</param>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0112) /* WM_SYSCOMMAND */
            {
                // WM_SYSCOMMAND keeps its command code in the upper bits of wParam, so masking
                // with 0xfff0 compares only the command. A maximize request returns before
                // base.WndProc, so the form never maximizes.
                if ((m.WParam.ToInt32() & 0xfff0) == 0xF030) return;   /* 最大化されても無視する */
            }
            // The default handling has to run first, because the WM_NCHITTEST check below reads
            // the result it produces.
            base.WndProc(ref m);
            try
            {
                // A null Tag throws here and is caught, and it is treated the same as a non-"0"
                // Tag: no caption dragging.
                if (this.Tag.ToString() != "0" /* インプロセス実行なら */)
                {
                    return;    /* ウィンドウドラッグを許可しない */
                }
            }
            catch
            {
                return;
            }
            if (m.Msg == 0x84 /* WM_NCHITTEST */)
            {
                // Only client-area hits are changed, so the answers for any other hit-test area
                // are kept.
                if (m.Result.ToInt32() == /*HTCLIENT */ 0x01)   /* クライアント領域上でのヒットテスト */
                {
                    Point c = this.PointToClient(Cursor.Position);    /* 現在のカーソル位置をフォーム領域内の座標に変換して */
                    if (m_caption_height > 0 && c.Y <= m_caption_height)   /* タイトルバーのサイズが0より大きくて、かつキャプションをクリックした */
                    {                                                      /* 場合にのみ */
                        // Reporting HTCAPTION for clicks within the top m_caption_height pixels
                        // makes Windows move the frameless form when that strip is dragged; e.g.
                        // with the default 8, y values from 0 to 8 count as caption.
                        m.Result = (IntPtr)2;                              /* HTCAPTIONを返して、ウィンドウを移動できるようにする */
                    }
                }
            }
        }   /* end of method void WndProc(ref Message m)  */
    }   /* end of public class CFormBase : Form  */
}   /* end of namespace ULPipe3   */
