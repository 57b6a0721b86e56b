namespace ULPipe3
{
    partial class Dialog_PasswdEdit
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
            this.txt_uid = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_pwd = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_cmn = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_register = new System.Windows.Forms.TextBox();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.chk_show_menu = new System.Windows.Forms.CheckBox();
            this.chk_nowildchar = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_uid
            // 
            this.txt_uid.Location = new System.Drawing.Point(68, 47);
            this.txt_uid.MaxLength = 50;
            this.txt_uid.Name = "txt_uid";
            this.txt_uid.Size = new System.Drawing.Size(270, 19);
            this.txt_uid.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "ユーザーID:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "パスワード:";
            // 
            // txt_pwd
            // 
            this.txt_pwd.Location = new System.Drawing.Point(68, 68);
            this.txt_pwd.MaxLength = 50;
            this.txt_pwd.Name = "txt_pwd";
            this.txt_pwd.Size = new System.Drawing.Size(270, 19);
            this.txt_pwd.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "備考:";
            // 
            // txt_cmn
            // 
            this.txt_cmn.Location = new System.Drawing.Point(68, 89);
            this.txt_cmn.MaxLength = 128;
            this.txt_cmn.Name = "txt_cmn";
            this.txt_cmn.Size = new System.Drawing.Size(270, 19);
            this.txt_cmn.TabIndex = 8;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txt_register);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(444, 39);
            this.panel1.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "登録名称:";
            // 
            // txt_register
            // 
            this.txt_register.Location = new System.Drawing.Point(68, 10);
            this.txt_register.MaxLength = 50;
            this.txt_register.Name = "txt_register";
            this.txt_register.Size = new System.Drawing.Size(364, 19);
            this.txt_register.TabIndex = 1;
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(357, 70);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 1;
            this.btn_cancel.Text = "キャンセル";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(357, 45);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // chk_show_menu
            // 
            this.chk_show_menu.AutoSize = true;
            this.chk_show_menu.Location = new System.Drawing.Point(10, 122);
            this.chk_show_menu.Name = "chk_show_menu";
            this.chk_show_menu.Size = new System.Drawing.Size(162, 16);
            this.chk_show_menu.TabIndex = 9;
            this.chk_show_menu.Text = "ポップアップメニューに表示する";
            this.chk_show_menu.UseVisualStyleBackColor = true;
            // 
            // chk_nowildchar
            // 
            this.chk_nowildchar.AutoSize = true;
            this.chk_nowildchar.Location = new System.Drawing.Point(184, 122);
            this.chk_nowildchar.Name = "chk_nowildchar";
            this.chk_nowildchar.Size = new System.Drawing.Size(193, 16);
            this.chk_nowildchar.TabIndex = 10;
            this.chk_nowildchar.Text = "入力中のパスワード文字を表示する";
            this.chk_nowildchar.UseVisualStyleBackColor = true;
            this.chk_nowildchar.CheckedChanged += new System.EventHandler(this.chk_nowildchar_CheckedChanged);
            // 
            // Dialog_PasswdEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(444, 147);
            this.Controls.Add(this.chk_nowildchar);
            this.Controls.Add(this.chk_show_menu);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txt_cmn);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_pwd);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_uid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_PasswdEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "パスワード登録のXX";
            this.Load += new System.EventHandler(this.Dialog_PasswdEdit_Load);
            this.Shown += new System.EventHandler(this.Dialog_PasswdEdit_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txt_uid;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_pwd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_cmn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_register;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.CheckBox chk_show_menu;
        private System.Windows.Forms.CheckBox chk_nowildchar;
    }
}
