namespace ULPipe3
{
    partial class Form_PlugIn4
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_result = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chk_digit = new System.Windows.Forms.CheckBox();
            this.chk_lower = new System.Windows.Forms.CheckBox();
            this.chk_upper = new System.Windows.Forms.CheckBox();
            this.chk_symbol = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numud_length = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numud_count = new System.Windows.Forms.NumericUpDown();
            this.btn_generate = new System.Windows.Forms.Button();
            this.btn_copy = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.lbl_state = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numud_length)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numud_count)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(594, 74);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(12, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(570, 54);
            this.label1.TabIndex = 0;
            this.label1.Text = "パスワード文字列を生成します。文字数と生成する個数、使用する文字の種類を指定して下さい。\r\n生成した文字列はクリップボードにコピーできます。";
            // 
            // txt_result
            // 
            this.txt_result.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txt_result.Location = new System.Drawing.Point(8, 82);
            this.txt_result.Multiline = true;
            this.txt_result.Name = "txt_result";
            this.txt_result.ReadOnly = true;
            this.txt_result.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt_result.Size = new System.Drawing.Size(576, 240);
            this.txt_result.TabIndex = 2;
            this.txt_result.WordWrap = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 333);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "文字の種類:";
            // 
            // chk_digit
            // 
            this.chk_digit.AutoSize = true;
            this.chk_digit.Checked = true;
            this.chk_digit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_digit.Location = new System.Drawing.Point(88, 332);
            this.chk_digit.Name = "chk_digit";
            this.chk_digit.TabIndex = 4;
            this.chk_digit.Text = "数字";
            this.chk_digit.UseVisualStyleBackColor = true;
            // 
            // chk_lower
            // 
            this.chk_lower.AutoSize = true;
            this.chk_lower.Checked = true;
            this.chk_lower.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_lower.Location = new System.Drawing.Point(148, 332);
            this.chk_lower.Name = "chk_lower";
            this.chk_lower.TabIndex = 5;
            this.chk_lower.Text = "英小文字";
            this.chk_lower.UseVisualStyleBackColor = true;
            // 
            // chk_upper
            // 
            this.chk_upper.AutoSize = true;
            this.chk_upper.Checked = true;
            this.chk_upper.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_upper.Location = new System.Drawing.Point(228, 332);
            this.chk_upper.Name = "chk_upper";
            this.chk_upper.TabIndex = 6;
            this.chk_upper.Text = "英大文字";
            this.chk_upper.UseVisualStyleBackColor = true;
            // 
            // chk_symbol
            // 
            this.chk_symbol.AutoSize = true;
            this.chk_symbol.Checked = true;
            this.chk_symbol.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_symbol.Location = new System.Drawing.Point(308, 332);
            this.chk_symbol.Name = "chk_symbol";
            this.chk_symbol.TabIndex = 7;
            this.chk_symbol.Text = "記号";
            this.chk_symbol.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 355);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "文字数:";
            // 
            // numud_length
            // 
            this.numud_length.Location = new System.Drawing.Point(88, 353);
            this.numud_length.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numud_length.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numud_length.Name = "numud_length";
            this.numud_length.Size = new System.Drawing.Size(60, 19);
            this.numud_length.TabIndex = 6;
            this.numud_length.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numud_length.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(190, 355);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "生成する個数:";
            // 
            // numud_count
            // 
            this.numud_count.Location = new System.Drawing.Point(270, 353);
            this.numud_count.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numud_count.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numud_count.Name = "numud_count";
            this.numud_count.Size = new System.Drawing.Size(60, 19);
            this.numud_count.TabIndex = 8;
            this.numud_count.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numud_count.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // btn_generate
            // 
            this.btn_generate.Location = new System.Drawing.Point(355, 379);
            this.btn_generate.Name = "btn_generate";
            this.btn_generate.Size = new System.Drawing.Size(75, 23);
            this.btn_generate.TabIndex = 11;
            this.btn_generate.Text = "生成";
            this.btn_generate.UseVisualStyleBackColor = true;
            this.btn_generate.Click += new System.EventHandler(this.btn_generate_Click);
            // 
            // btn_copy
            // 
            this.btn_copy.Location = new System.Drawing.Point(432, 379);
            this.btn_copy.Name = "btn_copy";
            this.btn_copy.Size = new System.Drawing.Size(75, 23);
            this.btn_copy.TabIndex = 12;
            this.btn_copy.Text = "コピー";
            this.btn_copy.UseVisualStyleBackColor = true;
            this.btn_copy.Click += new System.EventHandler(this.btn_copy_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_exit.Location = new System.Drawing.Point(509, 379);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(75, 23);
            this.btn_exit.TabIndex = 1;
            this.btn_exit.Text = "閉じる";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // lbl_state
            // 
            this.lbl_state.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbl_state.Location = new System.Drawing.Point(8, 378);
            this.lbl_state.Name = "lbl_state";
            this.lbl_state.Size = new System.Drawing.Size(338, 28);
            this.lbl_state.TabIndex = 13;
            // 
            // Form_PlugIn4
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_exit;
            this.ClientSize = new System.Drawing.Size(594, 412);
            this.Controls.Add(this.lbl_state);
            this.Controls.Add(this.btn_exit);
            this.Controls.Add(this.btn_copy);
            this.Controls.Add(this.btn_generate);
            this.Controls.Add(this.numud_count);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numud_length);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chk_digit);
            this.Controls.Add(this.chk_lower);
            this.Controls.Add(this.chk_upper);
            this.Controls.Add(this.chk_symbol);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_result);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_PlugIn4";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "パスワード文字列の生成";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numud_length)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numud_count)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_result;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chk_digit;
        private System.Windows.Forms.CheckBox chk_lower;
        private System.Windows.Forms.CheckBox chk_upper;
        private System.Windows.Forms.CheckBox chk_symbol;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numud_length;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numud_count;
        private System.Windows.Forms.Button btn_generate;
        private System.Windows.Forms.Button btn_copy;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Label lbl_state;
    }
}

