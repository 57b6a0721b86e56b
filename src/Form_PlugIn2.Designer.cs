namespace ULPipe3
{
    partial class Form_PlugIn2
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
            this.txt_specstr = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numud_start = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numud_count = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numud_digitnum = new System.Windows.Forms.NumericUpDown();
            this.btn_generate = new System.Windows.Forms.Button();
            this.btn_copy = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.lbl_state = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numud_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numud_count)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numud_digitnum)).BeginInit();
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
            this.label1.Text = "連番を含む文字列を生成します。IMG_008.jpg から3個生成する場合は、スペック文字列として IMG_*.jpg、開始値に 8、個数に 3、桁数に 3 を指定します。\r\n生成した文字列はクリップボードにコピーできます。";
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
            this.label2.Text = "スペック文字列:";
            // 
            // txt_specstr
            // 
            this.txt_specstr.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txt_specstr.Location = new System.Drawing.Point(88, 330);
            this.txt_specstr.MaxLength = 128;
            this.txt_specstr.Name = "txt_specstr";
            this.txt_specstr.Size = new System.Drawing.Size(170, 19);
            this.txt_specstr.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(268, 333);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "開始値:";
            // 
            // numud_start
            // 
            this.numud_start.Location = new System.Drawing.Point(313, 330);
            this.numud_start.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numud_start.Name = "numud_start";
            this.numud_start.Size = new System.Drawing.Size(110, 19);
            this.numud_start.TabIndex = 6;
            this.numud_start.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numud_start.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 355);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "生成する個数:";
            // 
            // numud_count
            // 
            this.numud_count.Location = new System.Drawing.Point(88, 353);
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
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(268, 355);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "桁数:";
            // 
            // numud_digitnum
            // 
            this.numud_digitnum.Location = new System.Drawing.Point(313, 353);
            this.numud_digitnum.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numud_digitnum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numud_digitnum.Name = "numud_digitnum";
            this.numud_digitnum.Size = new System.Drawing.Size(40, 19);
            this.numud_digitnum.TabIndex = 10;
            this.numud_digitnum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numud_digitnum.Value = new decimal(new int[] {
            4,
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
            // Form_PlugIn2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_exit;
            this.ClientSize = new System.Drawing.Size(594, 412);
            this.Controls.Add(this.lbl_state);
            this.Controls.Add(this.btn_exit);
            this.Controls.Add(this.btn_copy);
            this.Controls.Add(this.btn_generate);
            this.Controls.Add(this.numud_digitnum);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numud_count);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numud_start);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_specstr);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_result);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_PlugIn2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "連番を含む文字列の生成";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numud_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numud_count)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numud_digitnum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_result;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_specstr;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numud_start;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numud_count;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numud_digitnum;
        private System.Windows.Forms.Button btn_generate;
        private System.Windows.Forms.Button btn_copy;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Label lbl_state;
    }
}
