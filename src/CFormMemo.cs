/*
 * A borderless window that draws one desktop memo itself: an optional caption band, wrapped memo
 * text, a dotted size grip and a two-tone border. SetDesktopMemoParam loads the stored settings
 * before the window is shown. Load then builds the grip bitmap and the highlight and shadow colors
 * that painting depends on. WndProc turns the grip corner and the caption band into native resize
 * and drag areas. Menu actions, caption toggles and moves are reported to the owner through
 * CommandNotify; only the edit and location dialogs change the form directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ULPipe3
{
	public class CFormMemo : System.Windows.Forms.Form
	{
		/// <summary>
		/// Win32 message and hit-test codes that WndProc compares against or returns.
		/// </summary>
		private const int WM_SYSCOMMAND = 0x0112;
		private const int SC_MAXIMIZE = 0xF030;
		private const int WM_NCHITTEST = 0x0084;
		private const int HTCLIENT = 1;
		private const int HTCAPTION = 2;
		private const int HTBOTTOMRIGHT = 17;

		/// <summary>
		/// Raised with this form as sender for each menu action, for a caption toggle, and for
		/// moves and resizes once the form has been shown.
		/// </summary>
		public delegate void CommandNotifyEventHandler(object sender, PopupMenuCommand command);
		public event CommandNotifyEventHandler			CommandNotify
		{
			add { _command_notify += value; }
			remove { _command_notify -= value; }
		}
		CommandNotifyEventHandler						_command_notify;

		private System.ComponentModel.IContainer 		components;
		private int										_caption_height;
		/// <summary>
		/// True draws the caption as text over an etched underline with no fill. False fills the
		/// caption band with _caption_backcolor and draws the text on it.
		/// </summary>
		private bool									_caption_line;
		private bool									_show_caption;
		private Color									_caption_backcolor;
		private Color									_caption_color;
		private Font									_caption_font;
		private string									_caption_text;
		private Color									_memo_color;
		private Font									_memo_font;
		private string									_memo_text;
		private Bitmap									_grip_bmp;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip_memo;
		private System.Windows.Forms.ToolStripMenuItem mnu_memo_edit;
		private System.Windows.Forms.ToolStripMenuItem mnu_memo_location;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem mnu_memo_clipcopy;
		private System.Windows.Forms.ToolStripMenuItem mnu_memo_dup;
		private System.Windows.Forms.ToolStripMenuItem mnu_memo_delete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem mnu_memo_new;
		private StringFormat 							_sfmt_memo;
		/// <summary>
		/// Highlight and shadow colors for the border and the caption underline. They stay at their
		/// default values until _MakeSizeGripMark runs in Load.
		/// </summary>
		private Color									_color_hi;
		private Color									_color_lo;
		/// <summary>
		/// Set in Shown, so the Move and Resize events raised while the form is first sized and
		/// placed send no notifications.
		/// </summary>
		private bool									_bshown;
		private PanelBorderStyle						_border_style = PanelBorderStyle.Raised;

		public bool CaptionLine
		{
			get { return _caption_line; }
			set { _caption_line = value; }
		}
		public bool ShowCaption
		{
			get { return _show_caption; }
			set { _show_caption = value; }
		}
		public int CaptionHeight
		{
			get { return _caption_height; }
			set { _caption_height = value; }
		}
		public string CaptionText
		{
			get { return _caption_text; }
			set { _caption_text = value; }
		}
		public Color CaptionBackColor
		{
			get { return _caption_backcolor; }
			set { _caption_backcolor = value; }
		}
		public Color CaptionColor
		{
			get { return _caption_color; }
			set { _caption_color = value; }
		}
		public Font CaptionFont
		{
			get { return _caption_font; }
			set { _caption_font = value; }
		}
		public string MemoText
		{
			get { return _memo_text; }
			set { _memo_text = value; }
		}
		public Color MemoColor
		{
			get { return _memo_color; }
			set { _memo_color = value; }
		}
		public Font MemoFont
		{
			get { return _memo_font; }
			set { _memo_font = value; }
		}

		public CFormMemo()
		{
			InitializeComponent();

			_sfmt_memo = new StringFormat();
			_sfmt_memo.Alignment = StringAlignment.Near;
			_sfmt_memo.LineAlignment = StringAlignment.Near;

			_caption_height = 23;
			_caption_line = false;
			_show_caption = true;
			_caption_text = "Desktop Memo";
			_caption_color = Color.FromArgb(64, 64, 64);
			// The caption background is derived from the designer's back color.
			// SetDesktopMemoParam or the edit dialog can replace it later.
			_caption_backcolor = ColorCalc.CalcColorByYUV(BackColor.R, BackColor.G, BackColor.B);
			_caption_font = Font;
			_memo_text = "";
			_memo_color = Color.Black;
			_memo_font = Font;
			_bshown = false;
		}

		/// <summary>
		/// Call this before Show. StartPosition Manual makes the stored Location take effect only
		/// at that point, and Load reads BackColor to build the grip and border colors.
		/// </summary>
		public void SetDesktopMemoParam(DesktopMemo dtm)
		{
			BackColor = dtm.MemoBackColor;
			// The ID is kept as a string in Tag so an owner can match this form back to its memo.
			Tag = dtm.MemoID.ToString();
			Size = dtm.Size;
			Location = dtm.Location;
			StartPosition = FormStartPosition.Manual;

			_caption_text = dtm.CaptionText;
			_caption_backcolor = dtm.CaptionBackColor;
			_caption_color = dtm.CaptionColor;
			_caption_font = dtm.CaptionFont;
			_memo_text = dtm.MemoText;
			_memo_color = dtm.MemoColor;
			_memo_font = dtm.MemoFont;
			_show_caption = dtm.ShowCaption;
			_caption_line = dtm.CaptionLine;
			_caption_height = dtm.CaptionHeight;
		}

		private void CFormMemo_Load(object sender, EventArgs e)
		{
			//--size grip mark
			_grip_bmp = new Bitmap(2, 2, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			// Fills the four pixels of the 2x2 bitmap. OnPaint then stamps this bitmap six times.
			_MakeSizeGripMark();
		}

		private void CFormMemo_Shown(object sender, System.EventArgs e)
		{
			_bshown = true;
		}

		private void CFormMemo_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Releases the GDI+ objects created in the constructor and in Load. The null checks
			// make a second call do nothing.
			if (_sfmt_memo != null) {
				_sfmt_memo.Dispose();
				_sfmt_memo = null;
			}
			if (_grip_bmp != null) {
				_grip_bmp.Dispose();
				_grip_bmp = null;
			}
		}

		private void CFormMemo_Resize(object sender, System.EventArgs e)
		{
			// The grip, the border and the memo wrapping all depend on Width and Height, so the
			// client area is repainted. Invalidate(false) skips child controls.
			if (_bshown) {
				Invalidate(false);
				_OnCommandNotify(PopupMenuCommand.MemoMoved);
			}
		}

		private void CFormMemo_Move(object sender, System.EventArgs e)
		{
			if (_bshown) {
				_OnCommandNotify(PopupMenuCommand.MemoMoved);
			}
		}

		private void CFormMemo_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Double-click toggles the caption. Refresh repaints at once, before the owner is told
			// with MemoUpdatedEz.
			_show_caption = !_show_caption;
			Refresh();
			_OnCommandNotify(PopupMenuCommand.MemoUpdatedEz);
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
            // The pens come from the colors set in _MakeSizeGripMark and are disposed at the end
            // of each paint.
            Pen pen_hi, pen_lo;
			pen_hi = new Pen(_color_hi);
			pen_lo = new Pen(_color_lo);

			//--caption
			if (_show_caption) {
				// Underline mode draws a shadow line at _caption_height-1 and a highlight line
				// just below it, making an etched rule. The rule is inset 4 px on both sides, e.g.
				// x=4 to 195 on a 200-px-wide form.
				if (_caption_line) {
					Brush capbrush = new SolidBrush(_caption_color);
					g.DrawString(_caption_text, _caption_font, capbrush, 4.0f, 3.0f);
					capbrush.Dispose();
					g.DrawLine(pen_lo, 4, _caption_height-1, Width-5, _caption_height-1);
					g.DrawLine(pen_hi, 4, _caption_height, Width-5, _caption_height);
				} else {
					Brush capbackbrush = new SolidBrush(_caption_backcolor);
					g.FillRectangle(capbackbrush, 0, 0, Width, _caption_height);
					capbackbrush.Dispose();
					Brush capbrush = new SolidBrush(_caption_color);
					g.DrawString(_caption_text, _caption_font, capbrush, 4.0f, 3.0f);
					capbrush.Dispose();
				}

			}

			//--memo
			if (_memo_text != "") {
				// Sets one tab stop of three times the memo font size, e.g. 27 for a 9-point font,
				// which DrawString uses for tab characters.
				float[] tabstop = new float[1] {_memo_font.Size * 3};
				_sfmt_memo.SetTabStops(0, tabstop);

				// The text starts 4 px below the caption when the caption is shown, so at y=27
				// with the default height of 23; otherwise it starts at y=4. The rectangle reaches
				// the right and bottom edges, and DrawString wraps the text inside it.
				int yy = (_show_caption ? _caption_height+4 : 4);
				Rectangle rect = new Rectangle(3, yy, Width-3, Height-yy);
				Brush membrush = new SolidBrush(_memo_color);
				g.DrawString(_memo_text, _memo_font, membrush, rect, _sfmt_memo);
				membrush.Dispose();
			}

			//--size grip
			g.DrawImage(_grip_bmp, Width-6, Height-6);
			g.DrawImage(_grip_bmp, Width-9, Height-6);
			g.DrawImage(_grip_bmp, Width-6, Height-9);
			g.DrawImage(_grip_bmp, Width-9, Height-9);
			g.DrawImage(_grip_bmp, Width-12, Height-6);
			g.DrawImage(_grip_bmp, Width-6, Height-12);

			//--border
			if (_border_style == PanelBorderStyle.Sunken) {
				g.DrawLine(pen_lo, 0, 0, 0, Height-1);
				g.DrawLine(pen_lo, 0, 0, Width-1, 0);
				g.DrawLine(pen_hi, 0, Height-1, Width-1, Height-1);
				g.DrawLine(pen_hi, Width-1, 0, Width-1, Height-1);
			} else if (_border_style == PanelBorderStyle.Raised) {
				g.DrawLine(pen_lo, 0, Height-1, Width-1, Height-1);
				g.DrawLine(pen_lo, Width-1, 0, Width-1, Height-1);
				g.DrawLine(pen_hi, 0, 0, 0, Height-1);
				g.DrawLine(pen_hi, 0, 0, Width-1, 0);
			}

			pen_hi.Dispose();
			pen_lo.Dispose();
		}

		protected override void WndProc(ref Message m)
		{
			//--WM_SYSCOMMAND(最大化)の抑制
			if (m.Msg == WM_SYSCOMMAND) {
				// The low four bits of a system-command wParam are used by the system, so they are
				// masked before comparing. Returning without calling base drops the maximize
				// request entirely.
				if ((m.WParam.ToInt32() & 0xFFF0) == SC_MAXIMIZE) {
					return;
				}
			}

			//--fundamental handling
			base.WndProc(ref m);

			//--処理をかきかえる
			if (m.Msg == WM_NCHITTEST) {
				// Only points that base handling reports as client area are reclassified, so
				// base.WndProc must run first. The cursor position is used instead of the
				// message's coordinates.
				if (m.Result.ToInt32() == HTCLIENT) {
					Point backcursorpos = PointToClient(Cursor.Position);
					//--グリップの判定
					if (backcursorpos.X >= Width-10 && backcursorpos.Y >= Height-10) {
						// The bottom-right 10x10 square, e.g. X>=190 and Y>=80 on a 200x90 form,
						// reports the lower-right sizing border, so dragging there resizes the
						// borderless window. It is checked before the caption so it wins on very
						// short forms.
						m.Result = (System.IntPtr)HTBOTTOMRIGHT;
						return;
					}
					//--フォーム移動
					if (_show_caption && backcursorpos.Y <= _caption_height) {
						// The caption band, rows 0 through _caption_height inclusive, reports a
						// title bar so dragging there moves the form. With the caption hidden, the
						// form has no drag area.
						m.Result = (System.IntPtr)HTCAPTION;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Derives four colors from BackColor for the grip pixels and reuses the first two as the
		/// border highlight and shadow. It needs _grip_bmp to exist and must run again whenever
		/// BackColor changes.
		/// </summary>
		private void _MakeSizeGripMark()
		{
            Color clr0, clr1, clr2, clr3;

			ColorCalc.CalcGripColor4(BackColor, out clr0, out clr1, out clr2, out clr3);
			_grip_bmp.SetPixel(0, 0, clr0);
			_grip_bmp.SetPixel(1, 0, clr1);
			_grip_bmp.SetPixel(0, 1, clr2);
			_grip_bmp.SetPixel(1, 1, clr3);

			_color_hi = clr0;
			_color_lo = clr1;
		}

		private void mnu_memo_edit_Click(object sender, System.EventArgs e)
		{
			// Passes every look setting except ShowCaption through the dialog. Nothing changes on
			// Cancel, and the dialog is disposed either way.
			Dialog_MemoEdit dlg = new Dialog_MemoEdit();
			dlg.MemoBackColor = BackColor;
			dlg.CaptionBackColor = _caption_backcolor;
			dlg.CaptionColor = _caption_color;
			dlg.CaptionFont = _caption_font;
			dlg.CaptionText = _caption_text;
			dlg.CaptionLine = _caption_line;
			dlg.CaptionHeight = _caption_height;
			dlg.MemoColor = _memo_color;
			dlg.MemoFont = _memo_font;
			dlg.MemoText = _memo_text;
			if (dlg.ShowDialog(this) == DialogResult.OK) {
				BackColor = dlg.MemoBackColor;
				_caption_backcolor = dlg.CaptionBackColor;
				_caption_color = dlg.CaptionColor;
				_caption_font = dlg.CaptionFont;
				_caption_text = dlg.CaptionText;
				_caption_line = dlg.CaptionLine;
				_caption_height = dlg.CaptionHeight;
				_memo_color = dlg.MemoColor;
				_memo_font = dlg.MemoFont;
				_memo_text = dlg.MemoText;


				//--redraw
				_MakeSizeGripMark();
				// The grip and border colors were just rebuilt for a possibly new BackColor.
				// Repaint, then tell the owner with MemoUpdated.
				Invalidate();
				_OnCommandNotify(PopupMenuCommand.MemoUpdated);
			}
			dlg.Dispose();
		}

		private void mnu_memo_location_Click(object sender, System.EventArgs e)
		{
			Dialog_MemoLoc dlg = new Dialog_MemoLoc();
			// The dialog works in screen coordinates taken from Left and Top. Applying Location
			// and Size also raises Move and Resize, so the owner can receive MemoMoved more than
			// once.
			dlg.MemoRect = new Rectangle(Left, Top, Width, Height);
			if (dlg.ShowDialog(this) == DialogResult.OK) {
				Location = dlg.MemoRect.Location;
				Size = dlg.MemoRect.Size;
				Invalidate();
				_OnCommandNotify(PopupMenuCommand.MemoMoved);
			}
			dlg.Dispose();
		}

		private void mnu_memo_clipcopy_Click(object sender, System.EventArgs e)
		{
			// Copy, duplicate and new are only forwarded; this form does nothing else for them.
			_OnCommandNotify(PopupMenuCommand.ClipCopyMemo);
		}

		private void mnu_memo_dup_Click(object sender, System.EventArgs e)
		{
			_OnCommandNotify(PopupMenuCommand.DuplicateMemo);
		}

		private void mnu_memo_delete_Click(object sender, System.EventArgs e)
		{
			// Deletion is requested only after a Yes. This form does not close itself here.
			DialogResult dr = MessageBox.Show(this, "このデスクトップメモを削除しますか ?", "デスクトップメモの削除", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
			if (dr == DialogResult.Yes) {
				_OnCommandNotify(PopupMenuCommand.DeleteMemo);
			}
		}

		private void mnu_memo_new_Click(object sender, System.EventArgs e)
		{
			_OnCommandNotify(PopupMenuCommand.NewMemo);
		}

		private void _OnCommandNotify(PopupMenuCommand cmd)
		{
			// With no subscriber, the command is dropped.
			if (_command_notify != null) _command_notify(this, cmd);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// components owns the context menu strip, so disposing it also releases the menu.
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer setup: a borderless 200x90 light-yellow form with no control box, no taskbar
		/// entry and no autoscaling, double-buffered painting and a 91x20 minimum size. It also
		/// attaches the context menu and wires up the handlers above.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			contextMenuStrip_memo = new System.Windows.Forms.ContextMenuStrip(components);
			mnu_memo_edit = new System.Windows.Forms.ToolStripMenuItem();
			mnu_memo_location = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			mnu_memo_clipcopy = new System.Windows.Forms.ToolStripMenuItem();
			mnu_memo_dup = new System.Windows.Forms.ToolStripMenuItem();
			mnu_memo_delete = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			mnu_memo_new = new System.Windows.Forms.ToolStripMenuItem();
			contextMenuStrip_memo.SuspendLayout();
			SuspendLayout();
			// 
			// contextMenuStrip_memo
			// 
			contextMenuStrip_memo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { mnu_memo_edit, mnu_memo_location, toolStripSeparator1, mnu_memo_clipcopy, mnu_memo_dup, mnu_memo_delete, toolStripSeparator3, mnu_memo_new });
			contextMenuStrip_memo.Name = "contextMenuStrip_memo";
			contextMenuStrip_memo.Size = new System.Drawing.Size(334, 148);
			// 
			// mnu_memo_edit
			// 
			mnu_memo_edit.Name = "mnu_memo_edit";
			mnu_memo_edit.ShortcutKeys = System.Windows.Forms.Keys.F2;
			mnu_memo_edit.Size = new System.Drawing.Size(333, 22);
			mnu_memo_edit.Text = "デスクトップメモの編集(&E)...";
			mnu_memo_edit.Click += new System.EventHandler(mnu_memo_edit_Click);
			// 
			// mnu_memo_location
			// 
			mnu_memo_location.Name = "mnu_memo_location";
			mnu_memo_location.Size = new System.Drawing.Size(333, 22);
			mnu_memo_location.Text = "デスクトップメモの位置とサイズ(&U)...";
			mnu_memo_location.Click += new System.EventHandler(mnu_memo_location_Click);
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new System.Drawing.Size(330, 6);
			// 
			// mnu_memo_clipcopy
			// 
			mnu_memo_clipcopy.Name = "mnu_memo_clipcopy";
			mnu_memo_clipcopy.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
			mnu_memo_clipcopy.Size = new System.Drawing.Size(333, 22);
			mnu_memo_clipcopy.Text = "メモの内容をクリップボードに転送(&C)";
			mnu_memo_clipcopy.Click += new System.EventHandler(mnu_memo_clipcopy_Click);
			// 
			// mnu_memo_dup
			// 
			mnu_memo_dup.Name = "mnu_memo_dup";
			mnu_memo_dup.Size = new System.Drawing.Size(333, 22);
			mnu_memo_dup.Text = "このデスクトップメモを複製(&D)";
			mnu_memo_dup.Click += new System.EventHandler(mnu_memo_dup_Click);
			// 
			// mnu_memo_delete
			// 
			mnu_memo_delete.Name = "mnu_memo_delete";
			mnu_memo_delete.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Delete;
			mnu_memo_delete.Size = new System.Drawing.Size(333, 22);
			mnu_memo_delete.Text = "このデスクトップメモを削除(&L)";
			mnu_memo_delete.Click += new System.EventHandler(mnu_memo_delete_Click);
			// 
			// toolStripSeparator3
			// 
			toolStripSeparator3.Name = "toolStripSeparator3";
			toolStripSeparator3.Size = new System.Drawing.Size(330, 6);
			// 
			// mnu_memo_new
			// 
			mnu_memo_new.Name = "mnu_memo_new";
			mnu_memo_new.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N;
			mnu_memo_new.Size = new System.Drawing.Size(333, 22);
			mnu_memo_new.Text = "新しいデスクトップメモの作成(&N)";
			mnu_memo_new.Click += new System.EventHandler(mnu_memo_new_Click);
			// 
			// CFormMemo
			// 
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			BackColor = System.Drawing.Color.LightYellow;
			ClientSize = new System.Drawing.Size(200, 90);
			ContextMenuStrip = contextMenuStrip_memo;
			ControlBox = false;
			DoubleBuffered = true;
			Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			ForeColor = System.Drawing.SystemColors.ControlText;
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			MaximizeBox = false;
			MinimizeBox = false;
			MinimumSize = new System.Drawing.Size(91, 20);
			Name = "CFormMemo";
			ShowIcon = false;
			ShowInTaskbar = false;
			Load += new System.EventHandler(this.CFormMemo_Load);
			MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(CFormMemo_MouseDoubleClick);
			Shown += new System.EventHandler(this.CFormMemo_Shown);
			FormClosed += new System.Windows.Forms.FormClosedEventHandler(CFormMemo_FormClosed);
			Move += new System.EventHandler(this.CFormMemo_Move);
			Resize += new System.EventHandler(this.CFormMemo_Resize);
			contextMenuStrip_memo.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
