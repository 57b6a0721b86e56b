/*
 * Edits a memo rectangle: the caller sets MemoRect and shows the dialog, Load copies it into four
 * spin boxes, and OK reads them back into a new rectangle and closes with DialogResult.OK, while
 * Cancel leaves MemoRect as set.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ULPipe3
{
	/// <summary>
	///		デスクトップメモの位置とサイズの設定ダイアログ
	/// </summary>
	public class Dialog_MemoLoc : Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown num_left;
		private System.Windows.Forms.NumericUpDown num_top;
		private System.Windows.Forms.NumericUpDown num_width;
		private System.Windows.Forms.NumericUpDown num_height;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_cancel;

		#region Windows Form Designer generated code
		/// <summary>
		/// Row i sits at y = 16 + 28i, so the height row is at 100; each label's tab index comes
		/// just before its box's, so the label's mnemonic focuses that box.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.num_left = new System.Windows.Forms.NumericUpDown();
			this.num_top = new System.Windows.Forms.NumericUpDown();
			this.num_width = new System.Windows.Forms.NumericUpDown();
			this.num_height = new System.Windows.Forms.NumericUpDown();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1..label4, num_left..num_height
			// 
			Label[] labels = { this.label1, this.label2, this.label3, this.label4 };
			NumericUpDown[] nums = { this.num_left, this.num_top, this.num_width, this.num_height };
			string[] texts = { "左(&L):", "上(&T):", "幅(&W):", "高さ(&H):" };
			for( int i = 0 ; i < 4 ; i ++ ){
				labels[i].Location = new System.Drawing.Point(12, 16 + i * 28);
				labels[i].Size = new System.Drawing.Size(60, 20);
				labels[i].TabIndex = i * 2;
				labels[i].Text = texts[i];
				labels[i].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				nums[i].Location = new System.Drawing.Point(78, 16 + i * 28);
				nums[i].Size = new System.Drawing.Size(100, 19);
				nums[i].TabIndex = i * 2 + 1;
				nums[i].Maximum = 99999;
				nums[i].Minimum = ( i < 2 ) ? -99999 : 1;
			}
			this.num_left.Name = "num_left";
			this.num_top.Name = "num_top";
			this.num_width.Name = "num_width";
			this.num_height.Name = "num_height";
			// 
			// btn_ok
			// 
			this.btn_ok.Location = new System.Drawing.Point(22, 132);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(75, 23);
			this.btn_ok.TabIndex = 8;
			this.btn_ok.Text = "OK";
			this.btn_ok.UseVisualStyleBackColor = true;
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			// 
			// btn_cancel
			// 
			this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_cancel.Location = new System.Drawing.Point(103, 132);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_cancel.TabIndex = 9;
			this.btn_cancel.Text = "キャンセル";
			this.btn_cancel.UseVisualStyleBackColor = true;
			// 
			// Dialog_MemoLoc
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new System.Drawing.Size(194, 167);
			this.Controls.AddRange(labels);
			this.Controls.AddRange(nums);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.btn_cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Dialog_MemoLoc";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "デスクトップメモの位置とサイズ";
			this.Load += new System.EventHandler(this.Dialog_MemoLoc_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#region フィールド
		private Rectangle	_memo_rect;
		#endregion
		#region プロパティ
		/// <summary>
		///		メモの位置とサイズを取得/設定
		/// </summary>
		public Rectangle MemoRect
		{
			get{ return _memo_rect; }
			set{ _memo_rect = value; }
		}
		#endregion
		#region コンストラクタ
		public Dialog_MemoLoc()
		{
			InitializeComponent();
		}
		#endregion

		#region イベントハンドラ
		/// <summary>
		///		画面表示直前のイベントハンドラ
		/// </summary>
		private void Dialog_MemoLoc_Load(object sender, System.EventArgs e)
		{
			// Values must fit the ranges set above; a width or height below 1 makes NumericUpDown
			// throw here.
			num_left.Value = _memo_rect.Left;
			num_top.Value = _memo_rect.Top;
			num_width.Value = _memo_rect.Width;
			num_height.Value = _memo_rect.Height;
		}
		/// <summary>
		///		OKボタンがクリックされた
		/// </summary>
		private void btn_ok_Click(object sender, System.EventArgs e)
		{
			_memo_rect = new Rectangle((int)num_left.Value, (int)num_top.Value, (int)num_width.Value, (int)num_height.Value);
			// Assigned only after _memo_rect is stored, because btn_ok has no DialogResult of its
			// own.
			this.DialogResult = DialogResult.OK;
		}
		#endregion
	}
}
