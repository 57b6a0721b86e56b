namespace ULPipe3
{
    partial class Dialog_Setup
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_general = new System.Windows.Forms.TabPage();
            this.tab_uplow = new System.Windows.Forms.TabPage();
            this.tab_strconv = new System.Windows.Forms.TabPage();
            this.tab_filinfo = new System.Windows.Forms.TabPage();
            this.tab_filediv = new System.Windows.Forms.TabPage();
            this.tab_launch = new System.Windows.Forms.TabPage();
            this.tab_passwd = new System.Windows.Forms.TabPage();
            this.tab_memo = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.lst_panels = new System.Windows.Forms.ListBox();
            this.cmb_panel_add = new System.Windows.Forms.ComboBox();
            this.btn_panel_add = new System.Windows.Forms.Button();
            this.btn_panel_remove = new System.Windows.Forms.Button();
            this.btn_panel_up = new System.Windows.Forms.Button();
            this.btn_panel_down = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.num_capheight = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.cmb_alignment = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.num_width = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.num_height = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.cmb_borderstyle = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.num_gap = new System.Windows.Forms.NumericUpDown();
            this.chk_topmost = new System.Windows.Forms.CheckBox();
            this.chk_showsetup = new System.Windows.Forms.CheckBox();
            this.lst_launch = new System.Windows.Forms.ListBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_launch_name = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_launch_prog = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_launch_args = new System.Windows.Forms.TextBox();
            this.chk_launch_menu = new System.Windows.Forms.CheckBox();
            this.chk_launch_drop = new System.Windows.Forms.CheckBox();
            this.btn_launch_add = new System.Windows.Forms.Button();
            this.btn_launch_change = new System.Windows.Forms.Button();
            this.btn_launch_delete = new System.Windows.Forms.Button();
            this.btn_launch_up = new System.Windows.Forms.Button();
            this.btn_launch_down = new System.Windows.Forms.Button();
            this.chk_launch_enter = new System.Windows.Forms.CheckBox();
            this.chk_launch_icon = new System.Windows.Forms.CheckBox();
            this.lst_passwd = new System.Windows.Forms.ListBox();
            this.btn_passwd_add = new System.Windows.Forms.Button();
            this.btn_passwd_change = new System.Windows.Forms.Button();
            this.btn_passwd_delete = new System.Windows.Forms.Button();
            this.btn_passwd_up = new System.Windows.Forms.Button();
            this.btn_passwd_down = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.cmb_passwd_mode = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.chklst_memo = new System.Windows.Forms.CheckedListBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_general);
            this.tabControl1.Controls.Add(this.tab_uplow);
            this.tabControl1.Controls.Add(this.tab_strconv);
            this.tabControl1.Controls.Add(this.tab_filinfo);
            this.tabControl1.Controls.Add(this.tab_filediv);
            this.tabControl1.Controls.Add(this.tab_launch);
            this.tabControl1.Controls.Add(this.tab_passwd);
            this.tabControl1.Controls.Add(this.tab_memo);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(468, 352);
            this.tabControl1.TabIndex = 0;
            // 
            // tab_general
            // 
            this.tab_general.Controls.Add(this.label1);
            this.tab_general.Controls.Add(this.lst_panels);
            this.tab_general.Controls.Add(this.cmb_panel_add);
            this.tab_general.Controls.Add(this.btn_panel_add);
            this.tab_general.Controls.Add(this.btn_panel_remove);
            this.tab_general.Controls.Add(this.btn_panel_up);
            this.tab_general.Controls.Add(this.btn_panel_down);
            this.tab_general.Controls.Add(this.label2);
            this.tab_general.Controls.Add(this.num_capheight);
            this.tab_general.Controls.Add(this.label3);
            this.tab_general.Controls.Add(this.cmb_alignment);
            this.tab_general.Controls.Add(this.label4);
            this.tab_general.Controls.Add(this.num_width);
            this.tab_general.Controls.Add(this.label5);
            this.tab_general.Controls.Add(this.num_height);
            this.tab_general.Controls.Add(this.label6);
            this.tab_general.Controls.Add(this.cmb_borderstyle);
            this.tab_general.Controls.Add(this.label7);
            this.tab_general.Controls.Add(this.num_gap);
            this.tab_general.Controls.Add(this.chk_topmost);
            this.tab_general.Controls.Add(this.chk_showsetup);
            this.tab_general.Location = new System.Drawing.Point(4, 22);
            this.tab_general.Name = "tab_general";
            this.tab_general.Size = new System.Drawing.Size(460, 326);
            this.tab_general.TabIndex = 0;
            this.tab_general.Text = "全般";
            this.tab_general.UseVisualStyleBackColor = true;
            // 
            // tab_uplow
            // 
            this.tab_uplow.Location = new System.Drawing.Point(4, 22);
            this.tab_uplow.Name = "tab_uplow";
            this.tab_uplow.Size = new System.Drawing.Size(460, 326);
            this.tab_uplow.TabIndex = 1;
            this.tab_uplow.Text = "大文字小文字";
            this.tab_uplow.UseVisualStyleBackColor = true;
            // 
            // tab_strconv
            // 
            this.tab_strconv.Location = new System.Drawing.Point(4, 22);
            this.tab_strconv.Name = "tab_strconv";
            this.tab_strconv.Size = new System.Drawing.Size(460, 326);
            this.tab_strconv.TabIndex = 2;
            this.tab_strconv.Text = "半角全角";
            this.tab_strconv.UseVisualStyleBackColor = true;
            // 
            // tab_filinfo
            // 
            this.tab_filinfo.Location = new System.Drawing.Point(4, 22);
            this.tab_filinfo.Name = "tab_filinfo";
            this.tab_filinfo.Size = new System.Drawing.Size(460, 326);
            this.tab_filinfo.TabIndex = 3;
            this.tab_filinfo.Text = "ファイル情報";
            this.tab_filinfo.UseVisualStyleBackColor = true;
            // 
            // tab_filediv
            // 
            this.tab_filediv.Location = new System.Drawing.Point(4, 22);
            this.tab_filediv.Name = "tab_filediv";
            this.tab_filediv.Size = new System.Drawing.Size(460, 326);
            this.tab_filediv.TabIndex = 4;
            this.tab_filediv.Text = "ファイル分割";
            this.tab_filediv.UseVisualStyleBackColor = true;
            // 
            // tab_launch
            // 
            this.tab_launch.Controls.Add(this.lst_launch);
            this.tab_launch.Controls.Add(this.label8);
            this.tab_launch.Controls.Add(this.txt_launch_name);
            this.tab_launch.Controls.Add(this.label9);
            this.tab_launch.Controls.Add(this.txt_launch_prog);
            this.tab_launch.Controls.Add(this.label10);
            this.tab_launch.Controls.Add(this.txt_launch_args);
            this.tab_launch.Controls.Add(this.chk_launch_menu);
            this.tab_launch.Controls.Add(this.chk_launch_drop);
            this.tab_launch.Controls.Add(this.btn_launch_add);
            this.tab_launch.Controls.Add(this.btn_launch_change);
            this.tab_launch.Controls.Add(this.btn_launch_delete);
            this.tab_launch.Controls.Add(this.btn_launch_up);
            this.tab_launch.Controls.Add(this.btn_launch_down);
            this.tab_launch.Controls.Add(this.chk_launch_enter);
            this.tab_launch.Controls.Add(this.chk_launch_icon);
            this.tab_launch.Location = new System.Drawing.Point(4, 22);
            this.tab_launch.Name = "tab_launch";
            this.tab_launch.Size = new System.Drawing.Size(460, 326);
            this.tab_launch.TabIndex = 5;
            this.tab_launch.Text = "ランチャー";
            this.tab_launch.UseVisualStyleBackColor = true;
            // 
            // tab_passwd
            // 
            this.tab_passwd.Controls.Add(this.lst_passwd);
            this.tab_passwd.Controls.Add(this.btn_passwd_add);
            this.tab_passwd.Controls.Add(this.btn_passwd_change);
            this.tab_passwd.Controls.Add(this.btn_passwd_delete);
            this.tab_passwd.Controls.Add(this.btn_passwd_up);
            this.tab_passwd.Controls.Add(this.btn_passwd_down);
            this.tab_passwd.Controls.Add(this.label11);
            this.tab_passwd.Controls.Add(this.cmb_passwd_mode);
            this.tab_passwd.Location = new System.Drawing.Point(4, 22);
            this.tab_passwd.Name = "tab_passwd";
            this.tab_passwd.Size = new System.Drawing.Size(460, 326);
            this.tab_passwd.TabIndex = 6;
            this.tab_passwd.Text = "パスワード";
            this.tab_passwd.UseVisualStyleBackColor = true;
            // 
            // tab_memo
            // 
            this.tab_memo.Controls.Add(this.label12);
            this.tab_memo.Controls.Add(this.chklst_memo);
            this.tab_memo.Location = new System.Drawing.Point(4, 22);
            this.tab_memo.Name = "tab_memo";
            this.tab_memo.Size = new System.Drawing.Size(460, 326);
            this.tab_memo.TabIndex = 7;
            this.tab_memo.Text = "デスクトップメモ";
            this.tab_memo.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "表示するパネル:";
            // 
            // lst_panels
            // 
            this.lst_panels.Location = new System.Drawing.Point(12, 32);
            this.lst_panels.Name = "lst_panels";
            this.lst_panels.Size = new System.Drawing.Size(120, 88);
            this.lst_panels.TabIndex = 1;
            // 
            // cmb_panel_add
            // 
            this.cmb_panel_add.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_panel_add.Location = new System.Drawing.Point(140, 32);
            this.cmb_panel_add.Name = "cmb_panel_add";
            this.cmb_panel_add.Size = new System.Drawing.Size(100, 20);
            this.cmb_panel_add.TabIndex = 2;
            // 
            // btn_panel_add
            // 
            this.btn_panel_add.Location = new System.Drawing.Point(246, 30);
            this.btn_panel_add.Name = "btn_panel_add";
            this.btn_panel_add.Size = new System.Drawing.Size(75, 23);
            this.btn_panel_add.TabIndex = 3;
            this.btn_panel_add.Text = "追加(&A)";
            this.btn_panel_add.UseVisualStyleBackColor = true;
            this.btn_panel_add.Click += new System.EventHandler(this.btn_panel_add_Click);
            // 
            // btn_panel_remove
            // 
            this.btn_panel_remove.Location = new System.Drawing.Point(246, 56);
            this.btn_panel_remove.Name = "btn_panel_remove";
            this.btn_panel_remove.Size = new System.Drawing.Size(75, 23);
            this.btn_panel_remove.TabIndex = 4;
            this.btn_panel_remove.Text = "削除(&D)";
            this.btn_panel_remove.UseVisualStyleBackColor = true;
            this.btn_panel_remove.Click += new System.EventHandler(this.btn_panel_remove_Click);
            // 
            // btn_panel_up
            // 
            this.btn_panel_up.Location = new System.Drawing.Point(140, 56);
            this.btn_panel_up.Name = "btn_panel_up";
            this.btn_panel_up.Size = new System.Drawing.Size(48, 23);
            this.btn_panel_up.TabIndex = 5;
            this.btn_panel_up.Text = "上へ";
            this.btn_panel_up.UseVisualStyleBackColor = true;
            this.btn_panel_up.Click += new System.EventHandler(this.btn_panel_up_Click);
            // 
            // btn_panel_down
            // 
            this.btn_panel_down.Location = new System.Drawing.Point(192, 56);
            this.btn_panel_down.Name = "btn_panel_down";
            this.btn_panel_down.Size = new System.Drawing.Size(48, 23);
            this.btn_panel_down.TabIndex = 6;
            this.btn_panel_down.Text = "下へ";
            this.btn_panel_down.UseVisualStyleBackColor = true;
            this.btn_panel_down.Click += new System.EventHandler(this.btn_panel_down_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 135);
            this.label2.Name = "label2";
            this.label2.TabIndex = 7;
            this.label2.Text = "キャプションの高さ:";
            // 
            // num_capheight
            // 
            this.num_capheight.Location = new System.Drawing.Point(130, 132);
            this.num_capheight.Name = "num_capheight";
            this.num_capheight.Size = new System.Drawing.Size(60, 19);
            this.num_capheight.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 160);
            this.label3.Name = "label3";
            this.label3.TabIndex = 9;
            this.label3.Text = "配置方向:";
            // 
            // cmb_alignment
            // 
            this.cmb_alignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_alignment.Items.AddRange(new object[] { "右", "左", "下", "上" });
            this.cmb_alignment.Location = new System.Drawing.Point(130, 157);
            this.cmb_alignment.Name = "cmb_alignment";
            this.cmb_alignment.Size = new System.Drawing.Size(100, 20);
            this.cmb_alignment.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 185);
            this.label4.Name = "label4";
            this.label4.TabIndex = 11;
            this.label4.Text = "幅:";
            // 
            // num_width
            // 
            this.num_width.Location = new System.Drawing.Point(130, 182);
            this.num_width.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.num_width.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.num_width.Name = "num_width";
            this.num_width.Size = new System.Drawing.Size(60, 19);
            this.num_width.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(200, 185);
            this.label5.Name = "label5";
            this.label5.TabIndex = 13;
            this.label5.Text = "高さ:";
            // 
            // num_height
            // 
            this.num_height.Location = new System.Drawing.Point(246, 182);
            this.num_height.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.num_height.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.num_height.Name = "num_height";
            this.num_height.Size = new System.Drawing.Size(60, 19);
            this.num_height.TabIndex = 14;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 210);
            this.label6.Name = "label6";
            this.label6.TabIndex = 15;
            this.label6.Text = "枠のスタイル:";
            // 
            // cmb_borderstyle
            // 
            this.cmb_borderstyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_borderstyle.Items.AddRange(new object[] { "なし", "一重線", "へこみ", "浮き出し", "モダン" });
            this.cmb_borderstyle.Location = new System.Drawing.Point(130, 207);
            this.cmb_borderstyle.Name = "cmb_borderstyle";
            this.cmb_borderstyle.Size = new System.Drawing.Size(100, 20);
            this.cmb_borderstyle.TabIndex = 16;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 235);
            this.label7.Name = "label7";
            this.label7.TabIndex = 17;
            this.label7.Text = "パネルの間隔:";
            // 
            // num_gap
            // 
            this.num_gap.Location = new System.Drawing.Point(130, 232);
            this.num_gap.Name = "num_gap";
            this.num_gap.Size = new System.Drawing.Size(60, 19);
            this.num_gap.TabIndex = 18;
            // 
            // chk_topmost
            // 
            this.chk_topmost.AutoSize = true;
            this.chk_topmost.Location = new System.Drawing.Point(12, 260);
            this.chk_topmost.Name = "chk_topmost";
            this.chk_topmost.Size = new System.Drawing.Size(300, 16);
            this.chk_topmost.TabIndex = 19;
            this.chk_topmost.Text = "パネルを常に手前に表示する";
            this.chk_topmost.UseVisualStyleBackColor = true;
            // 
            // chk_showsetup
            // 
            this.chk_showsetup.AutoSize = true;
            this.chk_showsetup.Location = new System.Drawing.Point(12, 284);
            this.chk_showsetup.Name = "chk_showsetup";
            this.chk_showsetup.Size = new System.Drawing.Size(300, 16);
            this.chk_showsetup.TabIndex = 20;
            this.chk_showsetup.Text = "パネルのメニューにプロパティを表示する";
            this.chk_showsetup.UseVisualStyleBackColor = true;
            // 
            // lst_launch
            // 
            this.lst_launch.Location = new System.Drawing.Point(12, 12);
            this.lst_launch.Name = "lst_launch";
            this.lst_launch.Size = new System.Drawing.Size(150, 232);
            this.lst_launch.TabIndex = 0;
            this.lst_launch.SelectedIndexChanged += new System.EventHandler(this.lst_launch_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(170, 15);
            this.label8.Name = "label8";
            this.label8.TabIndex = 1;
            this.label8.Text = "登録名:";
            // 
            // txt_launch_name
            // 
            this.txt_launch_name.Location = new System.Drawing.Point(236, 12);
            this.txt_launch_name.Name = "txt_launch_name";
            this.txt_launch_name.Size = new System.Drawing.Size(210, 19);
            this.txt_launch_name.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(170, 40);
            this.label9.Name = "label9";
            this.label9.TabIndex = 3;
            this.label9.Text = "プログラム:";
            // 
            // txt_launch_prog
            // 
            this.txt_launch_prog.Location = new System.Drawing.Point(236, 37);
            this.txt_launch_prog.Name = "txt_launch_prog";
            this.txt_launch_prog.Size = new System.Drawing.Size(210, 19);
            this.txt_launch_prog.TabIndex = 4;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(170, 65);
            this.label10.Name = "label10";
            this.label10.TabIndex = 5;
            this.label10.Text = "引数:";
            // 
            // txt_launch_args
            // 
            this.txt_launch_args.Location = new System.Drawing.Point(236, 62);
            this.txt_launch_args.Name = "txt_launch_args";
            this.txt_launch_args.Size = new System.Drawing.Size(210, 19);
            this.txt_launch_args.TabIndex = 6;
            // 
            // chk_launch_menu
            // 
            this.chk_launch_menu.AutoSize = true;
            this.chk_launch_menu.Checked = true;
            this.chk_launch_menu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_launch_menu.Location = new System.Drawing.Point(170, 88);
            this.chk_launch_menu.Name = "chk_launch_menu";
            this.chk_launch_menu.Size = new System.Drawing.Size(200, 16);
            this.chk_launch_menu.TabIndex = 7;
            this.chk_launch_menu.Text = "メニューに表示する";
            this.chk_launch_menu.UseVisualStyleBackColor = true;
            // 
            // chk_launch_drop
            // 
            this.chk_launch_drop.AutoSize = true;
            this.chk_launch_drop.Location = new System.Drawing.Point(170, 110);
            this.chk_launch_drop.Name = "chk_launch_drop";
            this.chk_launch_drop.Size = new System.Drawing.Size(200, 16);
            this.chk_launch_drop.TabIndex = 8;
            this.chk_launch_drop.Text = "ドロップを受け付ける";
            this.chk_launch_drop.UseVisualStyleBackColor = true;
            // 
            // btn_launch_add
            // 
            this.btn_launch_add.Location = new System.Drawing.Point(170, 134);
            this.btn_launch_add.Name = "btn_launch_add";
            this.btn_launch_add.Size = new System.Drawing.Size(75, 23);
            this.btn_launch_add.TabIndex = 9;
            this.btn_launch_add.Text = "追加(&A)";
            this.btn_launch_add.UseVisualStyleBackColor = true;
            this.btn_launch_add.Click += new System.EventHandler(this.btn_launch_add_Click);
            // 
            // btn_launch_change
            // 
            this.btn_launch_change.Location = new System.Drawing.Point(251, 134);
            this.btn_launch_change.Name = "btn_launch_change";
            this.btn_launch_change.Size = new System.Drawing.Size(75, 23);
            this.btn_launch_change.TabIndex = 10;
            this.btn_launch_change.Text = "変更(&C)";
            this.btn_launch_change.UseVisualStyleBackColor = true;
            this.btn_launch_change.Click += new System.EventHandler(this.btn_launch_change_Click);
            // 
            // btn_launch_delete
            // 
            this.btn_launch_delete.Location = new System.Drawing.Point(332, 134);
            this.btn_launch_delete.Name = "btn_launch_delete";
            this.btn_launch_delete.Size = new System.Drawing.Size(75, 23);
            this.btn_launch_delete.TabIndex = 11;
            this.btn_launch_delete.Text = "削除(&D)";
            this.btn_launch_delete.UseVisualStyleBackColor = true;
            this.btn_launch_delete.Click += new System.EventHandler(this.btn_launch_delete_Click);
            // 
            // btn_launch_up
            // 
            this.btn_launch_up.Location = new System.Drawing.Point(170, 163);
            this.btn_launch_up.Name = "btn_launch_up";
            this.btn_launch_up.Size = new System.Drawing.Size(75, 23);
            this.btn_launch_up.TabIndex = 12;
            this.btn_launch_up.Text = "上へ";
            this.btn_launch_up.UseVisualStyleBackColor = true;
            this.btn_launch_up.Click += new System.EventHandler(this.btn_launch_up_Click);
            // 
            // btn_launch_down
            // 
            this.btn_launch_down.Location = new System.Drawing.Point(251, 163);
            this.btn_launch_down.Name = "btn_launch_down";
            this.btn_launch_down.Size = new System.Drawing.Size(75, 23);
            this.btn_launch_down.TabIndex = 13;
            this.btn_launch_down.Text = "下へ";
            this.btn_launch_down.UseVisualStyleBackColor = true;
            this.btn_launch_down.Click += new System.EventHandler(this.btn_launch_down_Click);
            // 
            // chk_launch_enter
            // 
            this.chk_launch_enter.AutoSize = true;
            this.chk_launch_enter.Location = new System.Drawing.Point(12, 256);
            this.chk_launch_enter.Name = "chk_launch_enter";
            this.chk_launch_enter.Size = new System.Drawing.Size(300, 16);
            this.chk_launch_enter.TabIndex = 14;
            this.chk_launch_enter.Text = "Enterキーで選択中のプログラムを起動する";
            this.chk_launch_enter.UseVisualStyleBackColor = true;
            // 
            // chk_launch_icon
            // 
            this.chk_launch_icon.AutoSize = true;
            this.chk_launch_icon.Location = new System.Drawing.Point(12, 280);
            this.chk_launch_icon.Name = "chk_launch_icon";
            this.chk_launch_icon.Size = new System.Drawing.Size(300, 16);
            this.chk_launch_icon.TabIndex = 15;
            this.chk_launch_icon.Text = "メニューにアイコンを表示する";
            this.chk_launch_icon.UseVisualStyleBackColor = true;
            // 
            // lst_passwd
            // 
            this.lst_passwd.Location = new System.Drawing.Point(12, 12);
            this.lst_passwd.Name = "lst_passwd";
            this.lst_passwd.Size = new System.Drawing.Size(230, 232);
            this.lst_passwd.TabIndex = 0;
            // 
            // btn_passwd_add
            // 
            this.btn_passwd_add.Location = new System.Drawing.Point(250, 12);
            this.btn_passwd_add.Name = "btn_passwd_add";
            this.btn_passwd_add.Size = new System.Drawing.Size(75, 23);
            this.btn_passwd_add.TabIndex = 1;
            this.btn_passwd_add.Text = "追加(&A)...";
            this.btn_passwd_add.UseVisualStyleBackColor = true;
            this.btn_passwd_add.Click += new System.EventHandler(this.btn_passwd_add_Click);
            // 
            // btn_passwd_change
            // 
            this.btn_passwd_change.Location = new System.Drawing.Point(250, 41);
            this.btn_passwd_change.Name = "btn_passwd_change";
            this.btn_passwd_change.Size = new System.Drawing.Size(75, 23);
            this.btn_passwd_change.TabIndex = 2;
            this.btn_passwd_change.Text = "変更(&C)...";
            this.btn_passwd_change.UseVisualStyleBackColor = true;
            this.btn_passwd_change.Click += new System.EventHandler(this.btn_passwd_change_Click);
            // 
            // btn_passwd_delete
            // 
            this.btn_passwd_delete.Location = new System.Drawing.Point(250, 70);
            this.btn_passwd_delete.Name = "btn_passwd_delete";
            this.btn_passwd_delete.Size = new System.Drawing.Size(75, 23);
            this.btn_passwd_delete.TabIndex = 3;
            this.btn_passwd_delete.Text = "削除(&D)";
            this.btn_passwd_delete.UseVisualStyleBackColor = true;
            this.btn_passwd_delete.Click += new System.EventHandler(this.btn_passwd_delete_Click);
            // 
            // btn_passwd_up
            // 
            this.btn_passwd_up.Location = new System.Drawing.Point(250, 99);
            this.btn_passwd_up.Name = "btn_passwd_up";
            this.btn_passwd_up.Size = new System.Drawing.Size(75, 23);
            this.btn_passwd_up.TabIndex = 4;
            this.btn_passwd_up.Text = "上へ";
            this.btn_passwd_up.UseVisualStyleBackColor = true;
            this.btn_passwd_up.Click += new System.EventHandler(this.btn_passwd_up_Click);
            // 
            // btn_passwd_down
            // 
            this.btn_passwd_down.Location = new System.Drawing.Point(250, 128);
            this.btn_passwd_down.Name = "btn_passwd_down";
            this.btn_passwd_down.Size = new System.Drawing.Size(75, 23);
            this.btn_passwd_down.TabIndex = 5;
            this.btn_passwd_down.Text = "下へ";
            this.btn_passwd_down.UseVisualStyleBackColor = true;
            this.btn_passwd_down.Click += new System.EventHandler(this.btn_passwd_down_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 259);
            this.label11.Name = "label11";
            this.label11.TabIndex = 6;
            this.label11.Text = "メニューで選んだとき:";
            // 
            // cmb_passwd_mode
            // 
            this.cmb_passwd_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_passwd_mode.Items.AddRange(new object[] { "パスワードをコピーする", "ユーザ名をコピーする" });
            this.cmb_passwd_mode.Location = new System.Drawing.Point(130, 256);
            this.cmb_passwd_mode.Name = "cmb_passwd_mode";
            this.cmb_passwd_mode.Size = new System.Drawing.Size(200, 20);
            this.cmb_passwd_mode.TabIndex = 7;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 12);
            this.label12.Name = "label12";
            this.label12.TabIndex = 0;
            this.label12.Text = "チェックしたデスクトップメモを表示します。";
            // 
            // chklst_memo
            // 
            this.chklst_memo.CheckOnClick = true;
            this.chklst_memo.Location = new System.Drawing.Point(12, 32);
            this.chklst_memo.Name = "chklst_memo";
            this.chklst_memo.Size = new System.Drawing.Size(434, 270);
            this.chklst_memo.TabIndex = 1;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(320, 368);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 1;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(401, 368);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 2;
            this.btn_cancel.Text = "キャンセル";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // Dialog_Setup
            // 
            this.AcceptButton = this.btn_ok;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(484, 399);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_Setup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ULパイプ3のプロパティ";
            this.Load += new System.EventHandler(this.Dialog_Setup_Load);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tab_general;
        private System.Windows.Forms.TabPage tab_uplow;
        private System.Windows.Forms.TabPage tab_strconv;
        private System.Windows.Forms.TabPage tab_filinfo;
        private System.Windows.Forms.TabPage tab_filediv;
        private System.Windows.Forms.TabPage tab_launch;
        private System.Windows.Forms.TabPage tab_passwd;
        private System.Windows.Forms.TabPage tab_memo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lst_panels;
        private System.Windows.Forms.ComboBox cmb_panel_add;
        private System.Windows.Forms.Button btn_panel_add;
        private System.Windows.Forms.Button btn_panel_remove;
        private System.Windows.Forms.Button btn_panel_up;
        private System.Windows.Forms.Button btn_panel_down;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown num_capheight;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmb_alignment;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown num_width;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown num_height;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmb_borderstyle;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown num_gap;
        private System.Windows.Forms.CheckBox chk_topmost;
        private System.Windows.Forms.CheckBox chk_showsetup;
        private System.Windows.Forms.ListBox lst_launch;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_launch_name;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_launch_prog;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt_launch_args;
        private System.Windows.Forms.CheckBox chk_launch_menu;
        private System.Windows.Forms.CheckBox chk_launch_drop;
        private System.Windows.Forms.Button btn_launch_add;
        private System.Windows.Forms.Button btn_launch_change;
        private System.Windows.Forms.Button btn_launch_delete;
        private System.Windows.Forms.Button btn_launch_up;
        private System.Windows.Forms.Button btn_launch_down;
        private System.Windows.Forms.CheckBox chk_launch_enter;
        private System.Windows.Forms.CheckBox chk_launch_icon;
        private System.Windows.Forms.ListBox lst_passwd;
        private System.Windows.Forms.Button btn_passwd_add;
        private System.Windows.Forms.Button btn_passwd_change;
        private System.Windows.Forms.Button btn_passwd_delete;
        private System.Windows.Forms.Button btn_passwd_up;
        private System.Windows.Forms.Button btn_passwd_down;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmb_passwd_mode;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckedListBox chklst_memo;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
    }
}
