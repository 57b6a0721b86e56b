namespace ULPipe3
{
	partial class Form_ChFilinfo
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.contextMenuStrip_filinfo = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnu_inf_sort_ascend = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_inf_sort_descend = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnu_inf_sort_name = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_inf_sort_ext = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_inf_sort_time = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_inf_sort_size = new System.Windows.Forms.ToolStripMenuItem();
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.contextMenuStrip_filinfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStrip_filinfo
			// 
			this.contextMenuStrip_filinfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnu_inf_sort_ascend,
				this.mnu_inf_sort_descend,
				this.toolStripSeparator1,
				this.mnu_inf_sort_name,
				this.mnu_inf_sort_ext,
				this.mnu_inf_sort_time,
				this.mnu_inf_sort_size});
			this.contextMenuStrip_filinfo.Name = "contextMenuStrip1";
			this.contextMenuStrip_filinfo.Size = new System.Drawing.Size(227, 142);
			// 
			// mnu_inf_sort_ascend
			// 
			this.mnu_inf_sort_ascend.Name = "mnu_inf_sort_ascend";
			this.mnu_inf_sort_ascend.Size = new System.Drawing.Size(226, 22);
			this.mnu_inf_sort_ascend.Text = "昇順ソート(&A)";
			this.mnu_inf_sort_ascend.Click += new System.EventHandler(this.mnu_inf_sort_order_Click);
			// 
			// mnu_inf_sort_descend
			// 
			this.mnu_inf_sort_descend.Name = "mnu_inf_sort_descend";
			this.mnu_inf_sort_descend.Size = new System.Drawing.Size(226, 22);
			this.mnu_inf_sort_descend.Text = "降順ソート(&D)";
			this.mnu_inf_sort_descend.Click += new System.EventHandler(this.mnu_inf_sort_order_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(223, 6);
			// 
			// mnu_inf_sort_name
			// 
			this.mnu_inf_sort_name.Name = "mnu_inf_sort_name";
			this.mnu_inf_sort_name.Size = new System.Drawing.Size(226, 22);
			this.mnu_inf_sort_name.Text = "パス名でソート(&N)";
			this.mnu_inf_sort_name.Click += new System.EventHandler(this.mnu_inf_sort_type_Click);
			// 
			// mnu_inf_sort_ext
			// 
			this.mnu_inf_sort_ext.Name = "mnu_inf_sort_ext";
			this.mnu_inf_sort_ext.Size = new System.Drawing.Size(226, 22);
			this.mnu_inf_sort_ext.Text = "拡張子でソート(&X)";
			this.mnu_inf_sort_ext.Click += new System.EventHandler(this.mnu_inf_sort_type_Click);
			// 
			// mnu_inf_sort_time
			// 
			this.mnu_inf_sort_time.Name = "mnu_inf_sort_time";
			this.mnu_inf_sort_time.Size = new System.Drawing.Size(226, 22);
			this.mnu_inf_sort_time.Text = "タイムスタンプでソート(&T)";
			this.mnu_inf_sort_time.Click += new System.EventHandler(this.mnu_inf_sort_type_Click);
			// 
			// mnu_inf_sort_size
			// 
			this.mnu_inf_sort_size.Name = "mnu_inf_sort_size";
			this.mnu_inf_sort_size.Size = new System.Drawing.Size(226, 22);
			this.mnu_inf_sort_size.Text = "ファイルサイズでソート(&S)";
			this.mnu_inf_sort_size.Click += new System.EventHandler(this.mnu_inf_sort_type_Click);
			// 
			// backgroundWorker1
			// 
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
			this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
			// 
			// Form_ChFilinfo
			// 
			this.AllowDrop = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ChTypeName = "Filinfo";
			this.ClientSize = new System.Drawing.Size(50, 50);
			this.Name = "Form_ChFilinfo";
			this.Load += new System.EventHandler(this.Form_ChFilinfo_Load);
			this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Form_ChFilinfo_MouseDoubleClick);
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Form_ChFilinfo_MouseClick);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form_ChFilinfo_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form_ChFilinfo_DragEnter);
			this.contextMenuStrip_filinfo.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ContextMenuStrip contextMenuStrip_filinfo;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private System.Windows.Forms.ToolStripMenuItem mnu_inf_sort_name;
		private System.Windows.Forms.ToolStripMenuItem mnu_inf_sort_ext;
		private System.Windows.Forms.ToolStripMenuItem mnu_inf_sort_time;
		private System.Windows.Forms.ToolStripMenuItem mnu_inf_sort_ascend;
		private System.Windows.Forms.ToolStripMenuItem mnu_inf_sort_descend;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem mnu_inf_sort_size;
	}
}
