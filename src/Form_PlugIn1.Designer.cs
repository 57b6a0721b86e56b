namespace ULPipe3
{
    partial class Form_PlugIn1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_PlugIn1));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.list_drops = new System.Windows.Forms.ListView();
            this.columnHeader0 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_specstr = new System.Windows.Forms.TextBox();
            this.txt_add_value = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numud_digitnum = new System.Windows.Forms.NumericUpDown();
            this.btn_test = new System.Windows.Forms.Button();
            this.btn_run = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_clear = new System.Windows.Forms.Button();
            this.lbl_state = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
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
            this.label1.Text = "ファイル名に含まれる連番部分の数値の桁数を拡張します。ABC01Z.BMP の数値 01 部分を3桁に拡張する場合は、スペック文字列として ???*?.???、拡張後の桁数に 3 を指定します。\r\n処理するファイルをこのダイアログにドロップして下さい。";
            // 
            // list_drops
            // 
            this.list_drops.BackColor = System.Drawing.SystemColors.Window;
            this.list_drops.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader0,
            this.columnHeader1,
            this.columnHeader2});
            this.list_drops.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.list_drops.FullRowSelect = true;
            this.list_drops.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.list_drops.Location = new System.Drawing.Point(8, 82);
            this.list_drops.MultiSelect = false;
            this.list_drops.Name = "list_drops";
            this.list_drops.Size = new System.Drawing.Size(576, 240);
            this.list_drops.TabIndex = 2;
            this.list_drops.UseCompatibleStateImageBehavior = false;
            this.list_drops.View = System.Windows.Forms.View.Details;
            this.list_drops.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.list_drops_MouseDoubleClick);
            // 
            // columnHeader0
            // 
            this.columnHeader0.Text = "";
            this.columnHeader0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader0.Width = 20;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "現在のファイル名";
            this.columnHeader1.Width = 265;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "変更後のファイル名";
            this.columnHeader2.Width = 265;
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
            // txt_add_value
            // 
            this.txt_add_value.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txt_add_value.Location = new System.Drawing.Point(313, 330);
            this.txt_add_value.MaxLength = 15;
            this.txt_add_value.Name = "txt_add_value";
            this.txt_add_value.Size = new System.Drawing.Size(110, 19);
            this.txt_add_value.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(268, 333);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "加算値:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 355);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "拡張後の桁数:";
            // 
            // numud_digitnum
            // 
            this.numud_digitnum.Location = new System.Drawing.Point(88, 353);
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
            this.numud_digitnum.TabIndex = 8;
            this.numud_digitnum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numud_digitnum.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // btn_test
            // 
            this.btn_test.Location = new System.Drawing.Point(355, 379);
            this.btn_test.Name = "btn_test";
            this.btn_test.Size = new System.Drawing.Size(75, 23);
            this.btn_test.TabIndex = 10;
            this.btn_test.Text = "テスト";
            this.btn_test.UseVisualStyleBackColor = true;
            this.btn_test.Click += new System.EventHandler(this.btn_test_Click);
            // 
            // btn_run
            // 
            this.btn_run.Location = new System.Drawing.Point(432, 379);
            this.btn_run.Name = "btn_run";
            this.btn_run.Size = new System.Drawing.Size(75, 23);
            this.btn_run.TabIndex = 11;
            this.btn_run.Text = "開始";
            this.btn_run.UseVisualStyleBackColor = true;
            this.btn_run.Click += new System.EventHandler(this.btn_run_Click);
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
            // btn_clear
            // 
            this.btn_clear.Location = new System.Drawing.Point(509, 325);
            this.btn_clear.Name = "btn_clear";
            this.btn_clear.Size = new System.Drawing.Size(75, 23);
            this.btn_clear.TabIndex = 12;
            this.btn_clear.Text = "一覧クリア";
            this.btn_clear.UseVisualStyleBackColor = true;
            this.btn_clear.Click += new System.EventHandler(this.btn_clear_Click);
            // 
            // lbl_state
            // 
            this.lbl_state.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbl_state.Location = new System.Drawing.Point(8, 378);
            this.lbl_state.Name = "lbl_state";
            this.lbl_state.Size = new System.Drawing.Size(338, 28);
            this.lbl_state.TabIndex = 9;
            // 
            // Form_PlugIn1
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_exit;
            this.ClientSize = new System.Drawing.Size(594, 412);
            this.Controls.Add(this.lbl_state);
            this.Controls.Add(this.btn_clear);
            this.Controls.Add(this.btn_exit);
            this.Controls.Add(this.btn_run);
            this.Controls.Add(this.btn_test);
            this.Controls.Add(this.numud_digitnum);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_add_value);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_specstr);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.list_drops);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_PlugIn1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ファイル名連番部の桁数拡張";
            this.Load += new System.EventHandler(this.Form_PlugIn1_Load);
            this.Shown += new System.EventHandler(this.Form_PlugIn1_Shown);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form_PlugIn1_DragDrop);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_PlugIn1_FormClosed);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form_PlugIn1_DragEnter);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numud_digitnum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView list_drops;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_specstr;
        private System.Windows.Forms.TextBox txt_add_value;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numud_digitnum;
        private System.Windows.Forms.Button btn_test;
        private System.Windows.Forms.Button btn_run;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btn_clear;
        private System.Windows.Forms.Label lbl_state;
        private System.Windows.Forms.ColumnHeader columnHeader0;
    }
}
