namespace ULPipe3
{
	partial class Form_ChStrconv
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip_strconv;
		private System.Windows.Forms.ToolStripMenuItem mnu_exclude_alpha;
		private System.Windows.Forms.ToolStripMenuItem mnu_exclude_digit;
		private System.Windows.Forms.ToolStripMenuItem mnu_exclude_symbol;
		private System.Windows.Forms.ToolStripMenuItem mnu_exclude_kana;
		private System.Windows.Forms.ToolStripMenuItem mnu_exclude_space;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.contextMenuStrip_strconv = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnu_exclude_kana = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_exclude_space = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_exclude_alpha = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_exclude_digit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_exclude_symbol = new System.Windows.Forms.ToolStripMenuItem();
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.contextMenuStrip_strconv.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStrip_strconv
			// 
			this.contextMenuStrip_strconv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnu_exclude_kana,
				this.mnu_exclude_space,
				this.mnu_exclude_alpha,
				this.mnu_exclude_digit,
				this.mnu_exclude_symbol});
			this.contextMenuStrip_strconv.Name = "contextMenuStrip_strconv";
			this.contextMenuStrip_strconv.Size = new System.Drawing.Size(305, 114);
			// 
			// mnu_exclude_kana
			// 
			this.mnu_exclude_kana.Name = "mnu_exclude_kana";
			this.mnu_exclude_kana.Size = new System.Drawing.Size(304, 22);
			this.mnu_exclude_kana.Text = "カタカナ文字は変換の対象外とする";
			this.mnu_exclude_kana.Click += new System.EventHandler(this.mnu_exclude_kana_Click);
			// 
			// mnu_exclude_space
			// 
			this.mnu_exclude_space.Name = "mnu_exclude_space";
			this.mnu_exclude_space.Size = new System.Drawing.Size(304, 22);
			this.mnu_exclude_space.Text = "空白文字は変換の対象外とする";
			this.mnu_exclude_space.Click += new System.EventHandler(this.mnu_exclude_space_Click);
			// 
			// mnu_exclude_alpha
			// 
			this.mnu_exclude_alpha.Name = "mnu_exclude_alpha";
			this.mnu_exclude_alpha.Size = new System.Drawing.Size(304, 22);
			this.mnu_exclude_alpha.Text = "アルファベット文字は変換の対象外とする";
			this.mnu_exclude_alpha.Click += new System.EventHandler(this.mnu_exclude_alpha_Click);
			// 
			// mnu_exclude_digit
			// 
			this.mnu_exclude_digit.Name = "mnu_exclude_digit";
			this.mnu_exclude_digit.Size = new System.Drawing.Size(304, 22);
			this.mnu_exclude_digit.Text = "数字文字は変換の対象外とする";
			this.mnu_exclude_digit.Click += new System.EventHandler(this.mnu_exclude_digit_Click);
			// 
			// mnu_exclude_symbol
			// 
			this.mnu_exclude_symbol.Name = "mnu_exclude_symbol";
			this.mnu_exclude_symbol.Size = new System.Drawing.Size(304, 22);
			this.mnu_exclude_symbol.Text = "記号文字は変換の対象外とする";
			this.mnu_exclude_symbol.Click += new System.EventHandler(this.mnu_exclude_symbol_Click);
			// 
			// backgroundWorker1
			// 
			this.backgroundWorker1.WorkerSupportsCancellation = true;
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
			this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
			// 
			// Form_ChStrconv
			// 
			this.ChTypeName = "Strconv";
			this.ClientSize = new System.Drawing.Size(50, 50);
			this.Name = "Form_ChStrconv";
			this.Tag = "";
			this.Load += new System.EventHandler(this.Form_ChStrconv_Load);
			this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Form_ChStrconv_MouseDoubleClick);
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Form_ChStrconv_MouseClick);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form_ChStrconv_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form_ChStrconv_DragEnter);
			this.contextMenuStrip_strconv.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
