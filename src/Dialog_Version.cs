/*
 * Shows a fixed-size, centred dialog with the product name, the running assembly's version and an
 * OK button that both Enter and Escape trigger to close it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ULPipe3
{
	/// <summary>
	///		バージョン情報ダイアログ
	/// </summary>
	public class Dialog_Version : Form
	{
		private System.Windows.Forms.Label lbl_product;
		private System.Windows.Forms.Label lbl_version;
		private System.Windows.Forms.Button btn_ok;

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lbl_product = new System.Windows.Forms.Label();
			this.lbl_version = new System.Windows.Forms.Label();
			this.btn_ok = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbl_product
			// 
			this.lbl_product.Location = new System.Drawing.Point(12, 16);
			this.lbl_product.Name = "lbl_product";
			this.lbl_product.Size = new System.Drawing.Size(256, 20);
			this.lbl_product.TabIndex = 0;
			this.lbl_product.Text = "ULパイプ3";
			// 
			// lbl_version
			// 
			this.lbl_version.Location = new System.Drawing.Point(12, 40);
			this.lbl_version.Name = "lbl_version";
			this.lbl_version.Size = new System.Drawing.Size(256, 20);
			this.lbl_version.TabIndex = 1;
			// 
			// btn_ok
			// 
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_ok.Location = new System.Drawing.Point(193, 72);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(75, 23);
			this.btn_ok.TabIndex = 2;
			this.btn_ok.Text = "OK";
			this.btn_ok.UseVisualStyleBackColor = true;
			// 
			// Dialog_Version
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btn_ok;
			this.ClientSize = new System.Drawing.Size(280, 107);
			this.Controls.Add(this.lbl_product);
			this.Controls.Add(this.lbl_version);
			this.Controls.Add(this.btn_ok);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Dialog_Version";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "バージョン情報";
			this.ResumeLayout(false);

		}
		#endregion

		#region コンストラクタ
		public Dialog_Version()
		{
			// This must run first, because lbl_version is only created inside it.
			InitializeComponent();
			// バージョン番号はアセンブリから取得する
			lbl_version.Text = "バージョン " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}
		#endregion
	}
}
