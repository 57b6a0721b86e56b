/*
 * A modal dialog for editing a desktop memo's caption and body text, the fonts and colors of both,
 * the caption height and whether a separator line is drawn. The caller sets the public properties
 * before showing the form, and the Load handler copies them into the controls and builds a small
 * live preview in pnl_sample. Each font or color button opens a common dialog, writes the choice
 * straight into its backing field and refreshes the preview at once. The OK button copies the two
 * texts and the height back into their fields and sets DialogResult.OK. Font, color and line
 * choices are already in the fields by then, so only the DialogResult tells the caller whether the
 * edit was confirmed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ULPipe3
{
	/// <summary>
	///		デスクトップメモの編集ダイアログ
	/// </summary>
	public class Dialog_MemoEdit : Form
	{
		/// <summary>
		/// Designer component container; it is never assigned in InitializeComponent, so Dispose
		/// skips it while it stays null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txt_caption;
		private System.Windows.Forms.TextBox txt_memo;
		private System.Windows.Forms.Button btn_font_caption;
		private System.Windows.Forms.Button btn_font_memo;
		private System.Windows.Forms.Button btn_backcolor_memo;
		private System.Windows.Forms.Button btn_color_caption;
		private System.Windows.Forms.Button btn_color_memo;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown num_height_caption;
		private System.Windows.Forms.Label lbl_font_caption;
		private System.Windows.Forms.Label lbl_color_memo;
		private System.Windows.Forms.Label lbl_color_caption;
		private System.Windows.Forms.Label lbl_color_back;
		private System.Windows.Forms.Label lbl_font_memo;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.Panel pnl_sample;
		private System.Windows.Forms.Label lbl_caption;
		private System.Windows.Forms.Label lbl_memo;
		private System.Windows.Forms.CheckBox chk_caption_line;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btn_backcolor_caption;
		private System.Windows.Forms.Panel pnl_sample_line2;
		private System.Windows.Forms.Panel pnl_sample_line1;

		/// <summary>
		///		破棄
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed parts are released only on an explicit Dispose (disposing true), and the
			// base call then disposes the child controls.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。コード エディタで
		/// このメソッドの内容を変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_MemoEdit));
            this.label1 = new System.Windows.Forms.Label();
            this.txt_caption = new System.Windows.Forms.TextBox();
            this.txt_memo = new System.Windows.Forms.TextBox();
            this.btn_font_caption = new System.Windows.Forms.Button();
            this.btn_font_memo = new System.Windows.Forms.Button();
            this.btn_backcolor_memo = new System.Windows.Forms.Button();
            this.btn_color_caption = new System.Windows.Forms.Button();
            this.btn_color_memo = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.num_height_caption = new System.Windows.Forms.NumericUpDown();
            this.lbl_font_caption = new System.Windows.Forms.Label();
            this.lbl_color_memo = new System.Windows.Forms.Label();
            this.lbl_color_caption = new System.Windows.Forms.Label();
            this.lbl_color_back = new System.Windows.Forms.Label();
            this.lbl_font_memo = new System.Windows.Forms.Label();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.pnl_sample = new System.Windows.Forms.Panel();
            this.pnl_sample_line2 = new System.Windows.Forms.Panel();
            this.pnl_sample_line1 = new System.Windows.Forms.Panel();
            this.lbl_memo = new System.Windows.Forms.Label();
            this.lbl_caption = new System.Windows.Forms.Label();
            this.chk_caption_line = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_backcolor_caption = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.num_height_caption)).BeginInit();
            this.pnl_sample.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "キャプション:";
            // 
            // txt_caption
            // 
            this.txt_caption.Location = new System.Drawing.Point(70, 8);
            this.txt_caption.MaxLength = 50;
            this.txt_caption.Name = "txt_caption";
            this.txt_caption.Size = new System.Drawing.Size(330, 19);
            this.txt_caption.TabIndex = 3;
            // 
            // txt_memo
            // 
            this.txt_memo.AcceptsReturn = true;
            this.txt_memo.AcceptsTab = true;
            this.txt_memo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_memo.Location = new System.Drawing.Point(8, 31);
            this.txt_memo.Multiline = true;
            this.txt_memo.Name = "txt_memo";
            this.txt_memo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt_memo.Size = new System.Drawing.Size(506, 178);
            this.txt_memo.TabIndex = 4;
            this.txt_memo.WordWrap = false;
            // 
            // btn_font_caption
            // 
            this.btn_font_caption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_font_caption.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn_font_caption.Location = new System.Drawing.Point(116, 219);
            this.btn_font_caption.Name = "btn_font_caption";
            this.btn_font_caption.Size = new System.Drawing.Size(398, 23);
            this.btn_font_caption.TabIndex = 12;
            this.btn_font_caption.Text = "MS UI Gothic, 9pt, style=Bold, Italic";
            this.btn_font_caption.UseVisualStyleBackColor = true;
            this.btn_font_caption.Click += new System.EventHandler(this.btn_font_caption_Click);
            // 
            // btn_font_memo
            // 
            this.btn_font_memo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_font_memo.Location = new System.Drawing.Point(116, 244);
            this.btn_font_memo.Name = "btn_font_memo";
            this.btn_font_memo.Size = new System.Drawing.Size(398, 23);
            this.btn_font_memo.TabIndex = 13;
            this.btn_font_memo.Text = "メモ本文のフォント";
            this.btn_font_memo.UseVisualStyleBackColor = true;
            this.btn_font_memo.Click += new System.EventHandler(this.btn_font_memo_Click);
            // 
            // btn_backcolor_memo
            // 
            this.btn_backcolor_memo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_backcolor_memo.Location = new System.Drawing.Point(116, 294);
            this.btn_backcolor_memo.Name = "btn_backcolor_memo";
            this.btn_backcolor_memo.Size = new System.Drawing.Size(150, 23);
            this.btn_backcolor_memo.TabIndex = 15;
            this.btn_backcolor_memo.Text = "背景色";
            this.btn_backcolor_memo.UseVisualStyleBackColor = true;
            this.btn_backcolor_memo.Click += new System.EventHandler(this.btn_backcolor_memo_Click);
            // 
            // btn_color_caption
            // 
            this.btn_color_caption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_color_caption.Location = new System.Drawing.Point(116, 319);
            this.btn_color_caption.Name = "btn_color_caption";
            this.btn_color_caption.Size = new System.Drawing.Size(150, 23);
            this.btn_color_caption.TabIndex = 16;
            this.btn_color_caption.Text = "キャプションの文字色";
            this.btn_color_caption.UseVisualStyleBackColor = true;
            this.btn_color_caption.Click += new System.EventHandler(this.btn_color_caption_Click);
            // 
            // btn_color_memo
            // 
            this.btn_color_memo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_color_memo.Location = new System.Drawing.Point(116, 344);
            this.btn_color_memo.Name = "btn_color_memo";
            this.btn_color_memo.Size = new System.Drawing.Size(150, 23);
            this.btn_color_memo.TabIndex = 17;
            this.btn_color_memo.Text = "メモ本文の文字色";
            this.btn_color_memo.UseVisualStyleBackColor = true;
            this.btn_color_memo.Click += new System.EventHandler(this.btn_color_memo_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 374);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "キャプションの高さ:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // num_height_caption
            // 
            this.num_height_caption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.num_height_caption.Location = new System.Drawing.Point(116, 372);
            this.num_height_caption.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.num_height_caption.Name = "num_height_caption";
            this.num_height_caption.Size = new System.Drawing.Size(45, 19);
            this.num_height_caption.TabIndex = 18;
            this.num_height_caption.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_height_caption.Value = new decimal(new int[] {
            24,
            0,
            0,
            0});
            // 
            // lbl_font_caption
            // 
            this.lbl_font_caption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_font_caption.AutoSize = true;
            this.lbl_font_caption.Location = new System.Drawing.Point(8, 224);
            this.lbl_font_caption.Name = "lbl_font_caption";
            this.lbl_font_caption.Size = new System.Drawing.Size(102, 12);
            this.lbl_font_caption.TabIndex = 5;
            this.lbl_font_caption.Text = "キャプションのフォント:";
            this.lbl_font_caption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_color_memo
            // 
            this.lbl_color_memo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_color_memo.AutoSize = true;
            this.lbl_color_memo.Location = new System.Drawing.Point(8, 349);
            this.lbl_color_memo.Name = "lbl_color_memo";
            this.lbl_color_memo.Size = new System.Drawing.Size(94, 12);
            this.lbl_color_memo.TabIndex = 10;
            this.lbl_color_memo.Text = "メモ本文の文字色:";
            this.lbl_color_memo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_color_caption
            // 
            this.lbl_color_caption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_color_caption.AutoSize = true;
            this.lbl_color_caption.Location = new System.Drawing.Point(8, 324);
            this.lbl_color_caption.Name = "lbl_color_caption";
            this.lbl_color_caption.Size = new System.Drawing.Size(105, 12);
            this.lbl_color_caption.TabIndex = 9;
            this.lbl_color_caption.Text = "キャプションの文字色:";
            this.lbl_color_caption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_color_back
            // 
            this.lbl_color_back.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_color_back.AutoSize = true;
            this.lbl_color_back.Location = new System.Drawing.Point(8, 299);
            this.lbl_color_back.Name = "lbl_color_back";
            this.lbl_color_back.Size = new System.Drawing.Size(94, 12);
            this.lbl_color_back.TabIndex = 8;
            this.lbl_color_back.Text = "メモ本文の背景色:";
            this.lbl_color_back.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_font_memo
            // 
            this.lbl_font_memo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_font_memo.AutoSize = true;
            this.lbl_font_memo.Location = new System.Drawing.Point(8, 249);
            this.lbl_font_memo.Name = "lbl_font_memo";
            this.lbl_font_memo.Size = new System.Drawing.Size(91, 12);
            this.lbl_font_memo.TabIndex = 6;
            this.lbl_font_memo.Text = "メモ本文のフォント:";
            this.lbl_font_memo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ok.Location = new System.Drawing.Point(439, 343);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(439, 368);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 1;
            this.btn_cancel.Text = "キャンセル";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // pnl_sample
            // 
            this.pnl_sample.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnl_sample.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnl_sample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_sample.Controls.Add(this.pnl_sample_line2);
            this.pnl_sample.Controls.Add(this.pnl_sample_line1);
            this.pnl_sample.Controls.Add(this.lbl_memo);
            this.pnl_sample.Controls.Add(this.lbl_caption);
            this.pnl_sample.Location = new System.Drawing.Point(277, 274);
            this.pnl_sample.Name = "pnl_sample";
            this.pnl_sample.Size = new System.Drawing.Size(152, 115);
            this.pnl_sample.TabIndex = 20;
            // 
            // pnl_sample_line2
            // 
            this.pnl_sample_line2.BackColor = System.Drawing.Color.Red;
            this.pnl_sample_line2.Location = new System.Drawing.Point(3, 37);
            this.pnl_sample_line2.Name = "pnl_sample_line2";
            this.pnl_sample_line2.Size = new System.Drawing.Size(143, 1);
            this.pnl_sample_line2.TabIndex = 3;
            // 
            // pnl_sample_line1
            // 
            this.pnl_sample_line1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.pnl_sample_line1.Location = new System.Drawing.Point(3, 36);
            this.pnl_sample_line1.Name = "pnl_sample_line1";
            this.pnl_sample_line1.Size = new System.Drawing.Size(143, 1);
            this.pnl_sample_line1.TabIndex = 2;
            // 
            // lbl_memo
            // 
            this.lbl_memo.BackColor = System.Drawing.Color.Transparent;
            this.lbl_memo.Location = new System.Drawing.Point(2, 40);
            this.lbl_memo.Name = "lbl_memo";
            this.lbl_memo.Size = new System.Drawing.Size(146, 35);
            this.lbl_memo.TabIndex = 1;
            this.lbl_memo.Text = "メモ本文の文字";
            // 
            // lbl_caption
            // 
            this.lbl_caption.BackColor = System.Drawing.Color.Transparent;
            this.lbl_caption.Location = new System.Drawing.Point(2, 2);
            this.lbl_caption.Name = "lbl_caption";
            this.lbl_caption.Size = new System.Drawing.Size(146, 35);
            this.lbl_caption.TabIndex = 0;
            this.lbl_caption.Text = "キャプションの文字";
            // 
            // chk_caption_line
            // 
            this.chk_caption_line.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chk_caption_line.AutoSize = true;
            this.chk_caption_line.Location = new System.Drawing.Point(177, 373);
            this.chk_caption_line.Name = "chk_caption_line";
            this.chk_caption_line.Size = new System.Drawing.Size(92, 16);
            this.chk_caption_line.TabIndex = 19;
            this.chk_caption_line.Text = "区切り線描画";
            this.chk_caption_line.UseVisualStyleBackColor = true;
            this.chk_caption_line.CheckedChanged += new System.EventHandler(this.chk_caption_line_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 274);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "キャプションの背景色:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_backcolor_caption
            // 
            this.btn_backcolor_caption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_backcolor_caption.Location = new System.Drawing.Point(116, 269);
            this.btn_backcolor_caption.Name = "btn_backcolor_caption";
            this.btn_backcolor_caption.Size = new System.Drawing.Size(150, 23);
            this.btn_backcolor_caption.TabIndex = 14;
            this.btn_backcolor_caption.Text = "背景色";
            this.btn_backcolor_caption.UseVisualStyleBackColor = true;
            this.btn_backcolor_caption.Click += new System.EventHandler(this.btn_backcolor_caption_Click);
            // 
            // Dialog_MemoEdit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(524, 402);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_backcolor_caption);
            this.Controls.Add(this.chk_caption_line);
            this.Controls.Add(this.pnl_sample);
            this.Controls.Add(this.lbl_color_memo);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.lbl_color_caption);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.lbl_color_back);
            this.Controls.Add(this.lbl_font_memo);
            this.Controls.Add(this.txt_memo);
            this.Controls.Add(this.lbl_font_caption);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btn_font_caption);
            this.Controls.Add(this.btn_font_memo);
            this.Controls.Add(this.num_height_caption);
            this.Controls.Add(this.txt_caption);
            this.Controls.Add(this.btn_color_memo);
            this.Controls.Add(this.btn_color_caption);
            this.Controls.Add(this.btn_backcolor_memo);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(540, 440);
            this.Name = "Dialog_MemoEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "デスクトップメモの編集";
            this.Load += new System.EventHandler(this.Dialog_MemoEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.num_height_caption)).EndInit();
            this.pnl_sample.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#region フィールド
		/// <summary>
		/// Backing store shared by the public properties and every handler. The caller must fill it
		/// before the dialog is shown: Load reads Name and SizeInPoints from both fonts, so a null
		/// font throws there. _caption_height must also lie within the NumericUpDown range of 10 to
		/// the default maximum of 100, or assigning it to num_height_caption.Value throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		private int			_caption_height;
		private bool		_caption_line;
		private Color		_caption_backcolor;
		private Color		_caption_color;
		private Font		_caption_font;
		private string		_caption_text;
		private Color		_memo_backcolor;
		private Color		_memo_color;
		private Font		_memo_font;
		private string		_memo_text;

		#endregion
		#region プロパティ
		/// <summary>
		///		キャプションの文字列を取得/設定
		/// </summary>
		public string CaptionText
		{
			get{ return _caption_text; }
			set{ _caption_text = value; }
		}
		/// <summary>
		///		メモ本文の文字列を取得/設定
		/// </summary>
		public string MemoText
		{
			get{ return _memo_text; }
			set{ _memo_text = value; }
		}
		/// <summary>
		///		キャプションの高さを取得/設定
		/// </summary>
		public int CaptionHeight
		{
			get{ return _caption_height; }
			set{ _caption_height = value; }
		}
		/// <summary>
		///		キャプション部分に区切り線を描画するか否かを取得/設定
		/// </summary>
		public bool CaptionLine
		{
			get{ return _caption_line; }
			set{ _caption_line = value; }
		}
		/// <summary>
		///		キャプションの背景色を取得/設定
		/// </summary>
		public Color CaptionBackColor
		{
			get{ return _caption_backcolor; }
			set{ _caption_backcolor = value; }
		}
		/// <summary>
		///		本文の背景色を取得/設定
		/// </summary>
		public Color MemoBackColor
		{
			get{ return _memo_backcolor; }
			set{ _memo_backcolor = value; }
		}
		/// <summary>
		///		キャプションの文字色を取得/設定
		/// </summary>
		public Color CaptionColor
		{
			get{ return _caption_color; }
			set{ _caption_color = value; }
		}
		/// <summary>
		///		本文の文字色を取得/設定
		/// </summary>
		public Color MemoColor
		{
			get{ return _memo_color; }
			set{ _memo_color = value; }
		}
		/// <summary>
		///		キャプションのフォントを取得/設定
		/// </summary>
		public Font CaptionFont
		{
			get{ return _caption_font; }
			set{ _caption_font = value; }
		}
		/// <summary>
		///		メモ本文のフォントを取得/設定
		/// </summary>
		public Font MemoFont
		{
			get{ return _memo_font; }
			set{ _memo_font = value; }
		}

		#endregion
		#region コンストラクタ
		/// <summary>
		/// Only builds the controls; the field values reach them in Load, so properties set after
		/// construction but before ShowDialog still take effect.
		/// </summary>
		public Dialog_MemoEdit()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}
		#endregion

		#region イベントハンドラ
		/// <summary>
		///		画面表示直前のイベントハンドラ
		/// </summary>
		private void Dialog_MemoEdit_Load(object sender, System.EventArgs e)
		{
			// キャプション文字列
			txt_caption.Text = _caption_text;
			// メモ本文文字列
			txt_memo.Text = _memo_text;
			// キャプションフォント
			btn_font_caption.Text = string.Format("{0}, {1}pt, {2}",
												_caption_font.Name,
												_caption_font.SizeInPoints,
												_VisualizeFontStyle(_caption_font.Style));
			// メモ本文フォント
			btn_font_memo.Text = string.Format("{0}, {1}pt, {2}",
											_memo_font.Name,
											_memo_font.SizeInPoints,
											_VisualizeFontStyle(_memo_font.Style));
			// キャプション背景色
			btn_backcolor_caption.Text = ColorTranslator.ToHtml(_caption_backcolor);
			// メモ本文背景色
			btn_backcolor_memo.Text = ColorTranslator.ToHtml(_memo_backcolor);
			// キャプション文字色
			btn_color_caption.Text = ColorTranslator.ToHtml(_caption_color);
			// メモ本文文字色
			btn_color_memo.Text = ColorTranslator.ToHtml(_memo_color);
			// キャプション高さ
			num_height_caption.Value = _caption_height;
			// キャプション区切り線を表示するか否か
			chk_caption_line.Checked = _caption_line;

			// サンプルの表示
			Color	col1, col2;
			// Two separator colors are derived from the body background. Note the crossover: the
			// upper line at y=36 gets col2 and the lower line at y=37 gets col1.
			ColorCalc.CalcGripColor2(_memo_backcolor, out col1, out col2);
			this.pnl_sample_line1.BackColor = col2;
			this.pnl_sample_line2.BackColor = col1;
			this.pnl_sample.BackColor = _memo_backcolor;
			this.lbl_caption.Font = _caption_font;
			this.lbl_caption.ForeColor = _caption_color;
			this.lbl_memo.Font = _memo_font;
			this.lbl_memo.ForeColor = _memo_color;
			// With the separator on, the caption label takes the body background so the two lines
			// alone divide caption from body. With it off, the caption shows its own background
			// and both lines are hidden. The same branch is repeated in three handlers below and
			// must stay in step with them.
			if( _caption_line == false ){
				// 区切り線を描画しない
				this.lbl_caption.BackColor = _caption_backcolor;
				this.pnl_sample_line1.Visible = false;
				this.pnl_sample_line2.Visible = false;
			}else{
				// 区切り線を描画する
				this.lbl_caption.BackColor = _memo_backcolor;
				this.pnl_sample_line1.Visible = true;
				this.pnl_sample_line2.Visible = true;
			}
		}
		/// <summary>
		///		OKボタンがクリックされた
		/// </summary>
		private void btn_ok_Click(object sender, System.EventArgs e)
		{
			// Only the texts and the height are gathered here, because every other setting was
			// written to its field when it was chosen. Setting DialogResult closes the modal form.
			_caption_text = txt_caption.Text;
			_memo_text = txt_memo.Text;
			// Minimum 10 keeps the result at 10 or above, and with the default of zero decimal
			// places the cast loses nothing.
			_caption_height = (int)num_height_caption.Value;
			this.DialogResult = DialogResult.OK;
		}
		/// <summary>
		///		キャプションフォント変更ボタンがクリックされた
		/// </summary>
		private void btn_font_caption_Click(object sender, System.EventArgs e)
		{
			// The dialog is seeded with the current font. Cancelling leaves both the field and the
			// preview as they were, and the dialog is disposed on either path.
			FontDialog	dlg = new FontDialog();
			dlg.Font = _caption_font;
			if( dlg.ShowDialog(this) == DialogResult.OK ){
				_caption_font = dlg.Font;
				// Same label format as in Load; for example a 9pt Bold Italic font gives "MS UI
				// Gothic, 9pt, Bold|Italic".
				btn_font_caption.Text = string.Format("{0}, {1}pt, {2}",
													_caption_font.Name,
													_caption_font.SizeInPoints,
													_VisualizeFontStyle(_caption_font.Style));
				lbl_caption.Font = _caption_font;
			}
			dlg.Dispose();
		}
		/// <summary>
		///		メモ本文フォント変更ボタンがクリックされた
		/// </summary>
		private void btn_font_memo_Click(object sender, System.EventArgs e)
		{
			FontDialog	dlg = new FontDialog();
			dlg.Font = _memo_font;
			if( dlg.ShowDialog(this) == DialogResult.OK ){
				_memo_font = dlg.Font;
				btn_font_memo.Text = string.Format("{0}, {1}pt, {2}",
													_memo_font.Name,
													_memo_font.SizeInPoints,
													_VisualizeFontStyle(_memo_font.Style));
				lbl_memo.Font = _memo_font;
			}
			dlg.Dispose();
		}
		/// <summary>
		///		キャプション背景色変更ボタンがクリックされた
		/// </summary>
		private void btn_backcolor_caption_Click(object sender, System.EventArgs e)
		{
			ColorDialog	dlg = new ColorDialog();
			// FullOpen opens the custom-color section so any RGB value can be picked.
			dlg.FullOpen = true;
			dlg.Color = _caption_backcolor;
			if( dlg.ShowDialog(this) == DialogResult.OK ){
				_caption_backcolor = dlg.Color;
				btn_backcolor_caption.Text = ColorTranslator.ToHtml(_caption_backcolor);

				// While the separator is on, the new caption background is stored and shown on the
				// button but not in the preview, because the caption label keeps the body color.
				if( _caption_line == false ){
					// 区切り線を描画しない
					this.lbl_caption.BackColor = _caption_backcolor;
					this.pnl_sample_line1.Visible = false;
					this.pnl_sample_line2.Visible = false;
				}else{
					// 区切り線を描画する
					this.lbl_caption.BackColor = _memo_backcolor;
					this.pnl_sample_line1.Visible = true;
					this.pnl_sample_line2.Visible = true;
				}
			}
			dlg.Dispose();
		}
		/// <summary>
		///		本文背景色変更ボタンがクリックされた
		/// </summary>
		private void btn_backcolor_memo_Click(object sender, System.EventArgs e)
		{
			ColorDialog dlg = new ColorDialog();
			dlg.FullOpen = true;
			dlg.Color = _memo_backcolor;
			if( dlg.ShowDialog(this) == DialogResult.OK ){
				_memo_backcolor = dlg.Color;
				// 本文背景色は決まるが、キャプションの背景色を自動的に決定する。
				_caption_backcolor = ColorCalc.CalcColorByYUV(_memo_backcolor.R, _memo_backcolor.G, _memo_backcolor.B);

				btn_backcolor_memo.Text = ColorTranslator.ToHtml(_memo_backcolor);
				btn_backcolor_caption.Text = ColorTranslator.ToHtml(_caption_backcolor);
				pnl_sample.BackColor = _memo_backcolor;
				Color	col1, col2;
				// The separator colors depend on the body background, so they are recomputed here
				// with the same crossed assignment used in Load.
				ColorCalc.CalcGripColor2(_memo_backcolor, out col1, out col2);
				this.pnl_sample_line1.BackColor = col2;
				this.pnl_sample_line2.BackColor = col1;
				if( _caption_line == false ){
					// 区切り線を描画しない
					this.lbl_caption.BackColor = _caption_backcolor;
					this.pnl_sample_line1.Visible = false;
					this.pnl_sample_line2.Visible = false;
				}else{
					// 区切り線を描画する
					this.lbl_caption.BackColor = _memo_backcolor;
					this.pnl_sample_line1.Visible = true;
					this.pnl_sample_line2.Visible = true;
				}
			}
			dlg.Dispose();
		}
		/// <summary>
		///		キャプション文字色変更ボタンがクリックされた
		/// </summary>
		private void btn_color_caption_Click(object sender, System.EventArgs e)
		{
			ColorDialog	dlg = new ColorDialog();
			dlg.FullOpen = true;
			dlg.Color = _caption_color;
			if( dlg.ShowDialog(this) == DialogResult.OK ){
				// Only the caption label's text color changes; the background and separator
				// preview are untouched.
				_caption_color = dlg.Color;
				btn_color_caption.Text = ColorTranslator.ToHtml(_caption_color);
				lbl_caption.ForeColor = _caption_color;
			}
			dlg.Dispose();
		}
		/// <summary>
		///		本文文字色変更ボタンがクリックされた
		/// </summary>
		private void btn_color_memo_Click(object sender, System.EventArgs e)
		{
			ColorDialog	dlg = new ColorDialog();
			dlg.FullOpen = true;
			dlg.Color = _memo_color;
			if( dlg.ShowDialog(this) == DialogResult.OK ){
				// Mirrors the caption text-color handler for the body label.
				_memo_color = dlg.Color;
				btn_color_memo.Text = ColorTranslator.ToHtml(_memo_color);
				lbl_memo.ForeColor = _memo_color;
			}
			dlg.Dispose();
		}
		/// <summary>
		///		キャプション部分に区切り線を描画するか否かが変更された
		/// </summary>
		private void chk_caption_line_CheckedChanged(object sender, System.EventArgs e)
		{
			// This also fires when Load sets Checked to true. It then stores the same value and
			// reapplies the same preview state, so that call changes nothing.
			_caption_line = chk_caption_line.Checked;
			if( _caption_line == false ){
				// 区切り線を描画しない
				this.lbl_caption.BackColor = _caption_backcolor;
				this.pnl_sample_line1.Visible = false;
				this.pnl_sample_line2.Visible = false;
			}else{
				// 区切り線を描画する
				this.lbl_caption.BackColor = _memo_backcolor;
				this.pnl_sample_line1.Visible = true;
				this.pnl_sample_line2.Visible = true;
			}
		}
		#endregion

		#region プライベートメソッド
		/// <summary>
		///		FontStyleを文字列にして返す。
		/// </summary>
		private string _VisualizeFontStyle(FontStyle style)
		{
			// The first word is always "Bold" or "Regular", and each other set flag follows after
			// "|"; for example Italic plus Underline without Bold gives
			// "Regular|Italic|Underline".
			System.Text.StringBuilder	sb = new System.Text.StringBuilder();
			if( (style & FontStyle.Bold) != 0 ){
				sb.Append("Bold");
			}else{
				sb.Append("Regular");
			}
			if( (style & FontStyle.Italic) != 0 ){
				sb.Append("|Italic");
			}
			if( (style & FontStyle.Underline) != 0 ){
				sb.Append("|Underline");
			}
			if( (style & FontStyle.Strikeout) != 0 ){
				sb.Append("|Strikeout");
			}
			return sb.ToString();
		}
			#endregion
	}
}
