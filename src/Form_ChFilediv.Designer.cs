namespace ULPipe3
{
    partial class Form_ChFilediv
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip_filediv = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnu_div_size1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_div_size2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_div_size3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_div_size4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_div_size5 = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.mnu_div_delaftmerge = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_div_delaftdivide = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStrip_filediv.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip_filediv
            // 
            this.contextMenuStrip_filediv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_div_delaftdivide,
            this.mnu_div_delaftmerge,
            this.toolStripSeparator1,
            this.mnu_div_size1,
            this.mnu_div_size2,
            this.mnu_div_size3,
            this.mnu_div_size4,
            this.mnu_div_size5});
            this.contextMenuStrip_filediv.Name = "contextMenuStrip1";
            this.contextMenuStrip_filediv.Size = new System.Drawing.Size(293, 186);
            // 
            // mnu_div_size1
            // 
            this.mnu_div_size1.Name = "mnu_div_size1";
            this.mnu_div_size1.Size = new System.Drawing.Size(244, 22);
            this.mnu_div_size1.Text = "param1 Kバイト";
            this.mnu_div_size1.Click += new System.EventHandler(this.mnu_div_bytes_Click);
            // 
            // mnu_div_size2
            // 
            this.mnu_div_size2.Name = "mnu_div_size2";
            this.mnu_div_size2.Size = new System.Drawing.Size(244, 22);
            this.mnu_div_size2.Text = "param2 Kバイト";
            this.mnu_div_size2.Click += new System.EventHandler(this.mnu_div_bytes_Click);
            // 
            // mnu_div_size3
            // 
            this.mnu_div_size3.Name = "mnu_div_size3";
            this.mnu_div_size3.Size = new System.Drawing.Size(244, 22);
            this.mnu_div_size3.Text = "param3 Kバイト";
            this.mnu_div_size3.Click += new System.EventHandler(this.mnu_div_bytes_Click);
            // 
            // mnu_div_size4
            // 
            this.mnu_div_size4.Name = "mnu_div_size4";
            this.mnu_div_size4.Size = new System.Drawing.Size(244, 22);
            this.mnu_div_size4.Text = "param4 Kバイト";
            this.mnu_div_size4.Click += new System.EventHandler(this.mnu_div_bytes_Click);
            // 
            // mnu_div_size5
            // 
            this.mnu_div_size5.Name = "mnu_div_size5";
            this.mnu_div_size5.Size = new System.Drawing.Size(244, 22);
            this.mnu_div_size5.Text = "param5 Kバイト";
            this.mnu_div_size5.Click += new System.EventHandler(this.mnu_div_bytes_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
            this.backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker2_RunWorkerCompleted);
            // 
            // mnu_div_delaftmerge
            // 
            this.mnu_div_delaftmerge.Name = "mnu_div_delaftmerge";
            this.mnu_div_delaftmerge.Size = new System.Drawing.Size(292, 22);
            this.mnu_div_delaftmerge.Text = "結合後に分割ファイルを削除する";
            this.mnu_div_delaftmerge.Click += new System.EventHandler(this.mnu_div_delaftmerge_Click);
            // 
            // mnu_div_delaftdivide
            // 
            this.mnu_div_delaftdivide.Name = "mnu_div_delaftdivide";
            this.mnu_div_delaftdivide.Size = new System.Drawing.Size(292, 22);
            this.mnu_div_delaftdivide.Text = "分割後にオリジナルファイルを削除する";
            this.mnu_div_delaftdivide.Click += new System.EventHandler(this.mnu_div_delaftdivide_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(241, 6);
            // 
            // Form_ChFilediv
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ChTypeName = "Filediv";
            this.ClientSize = new System.Drawing.Size(50, 50);
            this.Name = "Form_ChFilediv";
            this.Load += new System.EventHandler(this.Form_ChFilediv_Load);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Form_ChFilediv_MouseDoubleClick);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Form_ChFilediv_MouseClick);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form_ChFilediv_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form_ChFilediv_DragEnter);
            this.contextMenuStrip_filediv.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_filediv;
        private System.Windows.Forms.ToolStripMenuItem mnu_div_size1;
        private System.Windows.Forms.ToolStripMenuItem mnu_div_size2;
        private System.Windows.Forms.ToolStripMenuItem mnu_div_size3;
        private System.Windows.Forms.ToolStripMenuItem mnu_div_size4;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private System.Windows.Forms.ToolStripMenuItem mnu_div_size5;
        private System.Windows.Forms.ToolStripMenuItem mnu_div_delaftdivide;
        private System.Windows.Forms.ToolStripMenuItem mnu_div_delaftmerge;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
