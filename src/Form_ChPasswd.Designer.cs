namespace ULPipe3
{
    partial class Form_ChPasswd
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
            this.contextMenuStrip_passwd = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // contextMenuStrip_passwd
            // 
            this.contextMenuStrip_passwd.Name = "contextMenuStrip1";
            this.contextMenuStrip_passwd.Size = new System.Drawing.Size(61, 4);
            // 
            // Form_ChPasswd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ChTypeName = "Passwd";
            this.ClientSize = new System.Drawing.Size(50, 50);
            this.Name = "Form_ChPasswd";
            this.Tag = "";
            this.Load += new System.EventHandler(this.Form_ChPasswd_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Form_ChPasswd_MouseClick);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_passwd;
    }
}
