namespace ULPipe3
{
    partial class Form_ChLaunch
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ChLaunch));
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_launch = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pic_waiting = new System.Windows.Forms.PictureBox();
            this.backgroundWorker_startup = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.pic_waiting)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(193, 22);
            this.toolStripMenuItem1.Text = "toolStripMenuItem1";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(193, 22);
            this.toolStripMenuItem2.Text = "toolStripMenuItem2";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(193, 22);
            this.toolStripMenuItem3.Text = "toolStripMenuItem3";
            // 
            // contextMenuStrip_launch
            // 
            this.contextMenuStrip_launch.Name = "contextMenuStrip1";
            this.contextMenuStrip_launch.Size = new System.Drawing.Size(61, 4);
            // 
            // pic_waiting
            // 
            this.pic_waiting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pic_waiting.Image = ((System.Drawing.Image)(resources.GetObject("pic_waiting.Image")));
            this.pic_waiting.Location = new System.Drawing.Point(2, 9);
            this.pic_waiting.Name = "pic_waiting";
            this.pic_waiting.Size = new System.Drawing.Size(46, 38);
            this.pic_waiting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pic_waiting.TabIndex = 2;
            this.pic_waiting.TabStop = false;
            // 
            // backgroundWorker_startup
            // 
            this.backgroundWorker_startup.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_startup_DoWork);
            this.backgroundWorker_startup.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_startup_RunWorkerCompleted);
            // 
            // Form_ChLaunch
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ChTypeName = "Launch";
            this.ClientSize = new System.Drawing.Size(50, 50);
            this.Controls.Add(this.pic_waiting);
            this.Name = "Form_ChLaunch";
            this.Tag = "";
            this.Load += new System.EventHandler(this.Form_ChLaunch_Load);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Form_ChLaunch_MouseDoubleClick);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Form_ChLaunch_MouseClick);
            this.Shown += new System.EventHandler(this.Form_ChLaunch_Shown);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form_ChLaunch_DragDrop);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_ChLaunch_FormClosed);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form_ChLaunch_DragEnter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_ChLaunch_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pic_waiting)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_launch;
        private System.Windows.Forms.PictureBox pic_waiting;
        private System.ComponentModel.BackgroundWorker backgroundWorker_startup;
    }
}
