/*
 * Renames files dropped onto the dialog by matching each file name against a before pattern and
 * building a new name from an after pattern, where each '*' in the before pattern captures one
 * character that the matching '*' in the after pattern reuses in order. Drops fill _list_candidate
 * and list_drops in step, so index ix names the same file in both. The test button runs one pass
 * that only fills the preview column. The run button does that pass and then calls File.Move for
 * each candidate that got a different name. _CheckSpec must accept both patterns before either
 * pass runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace ULPipe3 {
	public class Form_PlugIn3 : Form {
		/// <summary>
		/// Per-file state for one dropped path; Viable is set only when a pass built a name that
		/// differs from SrcFilename, and only viable entries are moved.
		/// </summary>
		private class Candidate {
			public bool		Viable;
			public string	OrgPathname;
			public string	Directory;
			public string	SrcFilename;
			public string	DstFilename;
			public Candidate(string _orgpathname, string _directory, string _srcfilename) {
				this.OrgPathname = _orgpathname;
				this.Directory = _directory;
				this.SrcFilename = _srcfilename;
				this.Viable = false;
				this.DstFilename = "";
			}
		}

		/// <summary>
		/// Index-aligned with list_drops.Items; only the drop handler adds to both and clear and
		/// exit empty both, which keeps positions matching for _SpecString_Replace.
		/// </summary>
		private List<Candidate> _list_candidate = new List<Candidate>();

		private System.ComponentModel.IContainer components;
		private Panel panel1;
		private Label label1;
		private Label lbl_state;
		private Button btn_clear;
		private Button btn_exit;
		private Button btn_run;
		private Button btn_test;
		private TextBox txt_beforespec;
		private Label label2;
		private ListView list_drops;
		private ColumnHeader columnHeader0;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private TextBox txt_afterspec;
		private Label label3;
		public	Form_PlugIn3() {
			InitializeComponent();
		}
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout; besides sizing controls it hooks the drag, click and double-click
		/// handlers and sets AllowDrop so files can be dropped on the form.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_PlugIn3));
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.lbl_state = new System.Windows.Forms.Label();
			this.btn_clear = new System.Windows.Forms.Button();
			this.btn_exit = new System.Windows.Forms.Button();
			this.btn_run = new System.Windows.Forms.Button();
			this.btn_test = new System.Windows.Forms.Button();
			this.txt_beforespec = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.list_drops = new System.Windows.Forms.ListView();
			this.columnHeader0 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.txt_afterspec = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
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
			this.label1.Text = "ファイル名の任意の文字列を置換します。置換対象外の文字列部分は該当個数の * でマスクします。置換前後の文字列指定で * の個数は同じである必要があります。\r\n処理するファイルをこのダイアログにドロップして下さい。";
			// 
			// lbl_state
			// 
			this.lbl_state.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lbl_state.Location = new System.Drawing.Point(8, 378);
			this.lbl_state.Name = "lbl_state";
			this.lbl_state.Size = new System.Drawing.Size(338, 28);
			this.lbl_state.TabIndex = 7;
			this.lbl_state.Text = "置換前文字列で指定された*部分の文字は、置換後文字列の同じ順番の*部分にそのままセットされます。";
			// 
			// btn_clear
			// 
			this.btn_clear.Location = new System.Drawing.Point(509, 325);
			this.btn_clear.Name = "btn_clear";
			this.btn_clear.Size = new System.Drawing.Size(75, 23);
			this.btn_clear.TabIndex = 10;
			this.btn_clear.Text = "一覧クリア";
			this.btn_clear.UseVisualStyleBackColor = true;
			this.btn_clear.Click += new System.EventHandler(this.btn_clear_Click);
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
			// btn_run
			// 
			this.btn_run.Location = new System.Drawing.Point(432, 379);
			this.btn_run.Name = "btn_run";
			this.btn_run.Size = new System.Drawing.Size(75, 23);
			this.btn_run.TabIndex = 9;
			this.btn_run.Text = "開始";
			this.btn_run.UseVisualStyleBackColor = true;
			this.btn_run.Click += new System.EventHandler(this.btn_run_Click);
			// 
			// btn_test
			// 
			this.btn_test.Location = new System.Drawing.Point(355, 379);
			this.btn_test.Name = "btn_test";
			this.btn_test.Size = new System.Drawing.Size(75, 23);
			this.btn_test.TabIndex = 8;
			this.btn_test.Text = "テスト";
			this.btn_test.UseVisualStyleBackColor = true;
			this.btn_test.Click += new System.EventHandler(this.btn_test_Click);
			// 
			// txt_beforespec
			// 
			this.txt_beforespec.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txt_beforespec.Location = new System.Drawing.Point(88, 330);
			this.txt_beforespec.MaxLength = 128;
			this.txt_beforespec.Name = "txt_beforespec";
			this.txt_beforespec.Size = new System.Drawing.Size(410, 19);
			this.txt_beforespec.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 333);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(79, 12);
			this.label2.TabIndex = 3;
			this.label2.Text = "置換前文字列:";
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
			// txt_afterspec
			// 
			this.txt_afterspec.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txt_afterspec.Location = new System.Drawing.Point(88, 352);
			this.txt_afterspec.MaxLength = 128;
			this.txt_afterspec.Name = "txt_afterspec";
			this.txt_afterspec.Size = new System.Drawing.Size(410, 19);
			this.txt_afterspec.TabIndex = 6;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 355);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(79, 12);
			this.label3.TabIndex = 5;
			this.label3.Text = "置換後文字列:";
			// 
			// Form_PlugIn3
			// 
			this.AllowDrop = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btn_exit;
			this.ClientSize = new System.Drawing.Size(594, 412);
			this.Controls.Add(this.txt_afterspec);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lbl_state);
			this.Controls.Add(this.btn_clear);
			this.Controls.Add(this.btn_exit);
			this.Controls.Add(this.btn_run);
			this.Controls.Add(this.btn_test);
			this.Controls.Add(this.txt_beforespec);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.list_drops);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_PlugIn3";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ファイル名の文字列置換";
			this.Load += new System.EventHandler(this.Form_PlugIn3_Load);
			this.Shown += new System.EventHandler(this.Form_PlugIn3_Shown);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form_PlugIn3_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form_PlugIn3_DragEnter);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void	Form_PlugIn3_Load(object sender, EventArgs e) {

		}

		private void	Form_PlugIn3_Shown(object sender, EventArgs e) {
			// Buttons stay disabled until a drop leaves at least one candidate.
			this.btn_clear.Enabled = false;
			this.btn_test.Enabled = false;
			this.btn_run.Enabled = false;
		}

		private void	Form_PlugIn3_DragEnter(object sender, DragEventArgs e) {
			// Copy is offered only for file drops; for anything else the effect is left at None,
			// so the drop is refused.
			if ( e.Data.GetDataPresent(DataFormats.FileDrop)) {
				e.Effect = DragDropEffects.Copy;
			}
		}

		private void	Form_PlugIn3_DragDrop(object sender, DragEventArgs e) {
			if ( e.Data.GetDataPresent(DataFormats.FileDrop)) {
				string[]	droplist = (string[])(e.Data.GetData(DataFormats.FileDrop));
				string			pathname, fname;

				foreach ( string ps in droplist) {
					// A full path that is already listed is skipped, so dropping the same file
					// twice adds one row.
					if ( !this._IsContain(ps) ) {
						pathname = Path.GetDirectoryName(ps);
						fname = Path.GetFileName(ps);

						this._list_candidate.Add( new Candidate(ps, pathname, fname));

						ListViewItem	item = new ListViewItem("");
						item.SubItems.Add(fname);
						item.SubItems.Add("");

						this.list_drops.Items.Add(item);
					}
				}
			}

			if ( _list_candidate.Count > 0 ) {
				this.btn_clear.Enabled = true;
				this.btn_test.Enabled = true;
				this.btn_run.Enabled = true;
			}

			this.lbl_state.Text = string.Format("DropFiles:{0}", _list_candidate.Count);
		}
		/// <summary>
		/// Copies the current name of the clicked row into the before field as a starting point for
		/// typing the pattern.
		/// </summary>
		private void	list_drops_MouseDoubleClick(object sender, MouseEventArgs e) {
			if ( this.list_drops.SelectedItems.Count > 0 ) {
				this.txt_beforespec.Text = list_drops.SelectedItems[0].SubItems[1].Text;
			}
		}
		private void	btn_test_Click(object sender, EventArgs e) {
			string	spec_before, spec_after;

			if ( !this._CheckSpec(out spec_before, out spec_after) ) return;

			this.Cursor = Cursors.WaitCursor;

			btn_test.Enabled = false;
			btn_run.Enabled = false;
			btn_clear.Enabled = false;
			btn_exit.Enabled = false;
			// Lets the disabled buttons and wait cursor repaint before the pass blocks the UI
			// thread.
			Application.DoEvents();

			this._SpecString_Replace(false, spec_before, spec_after);

			btn_test.Enabled = true;
			btn_run.Enabled = true;
			btn_clear.Enabled = true;
			btn_exit.Enabled = true;
			this.Cursor = Cursors.Arrow;
		}
		private void	btn_run_Click(object sender, EventArgs e) {
			string	spec_before, spec_after;

			if ( !this._CheckSpec(out spec_before, out spec_after) ) return;

			this.Cursor = Cursors.WaitCursor;

			btn_test.Enabled = false;
			btn_run.Enabled = false;
			btn_clear.Enabled = false;
			btn_exit.Enabled = false;
			Application.DoEvents();

			this._SpecString_Replace(true, spec_before, spec_after);

			btn_test.Enabled = true;
			btn_run.Enabled = true;
			btn_clear.Enabled = true;
			btn_exit.Enabled = true;
			this.Cursor = Cursors.Arrow;
		}

		private void	btn_clear_Click(object sender, EventArgs e) {
			this._list_candidate.Clear();
			list_drops.Items.Clear();

			btn_clear.Enabled = false;
			btn_test.Enabled = false;
			btn_run.Enabled = false;

			this.lbl_state.Text = "";
		}
		private void	btn_exit_Click(object sender, EventArgs e) {
			this._list_candidate.Clear();
			list_drops.Items.Clear();

			Close();
		}
		private bool	_IsContain(string fnm) {
			foreach ( Candidate ci in this._list_candidate) {
				if ( fnm == ci.OrgPathname ) return true;
			}
			return false;
		}
		private bool	_CheckSpec(out string spec_before, out string spec_after) {
			// Both patterns are trimmed. They are accepted only if both are non-empty, the before
			// pattern has at least one '*', and both have the same number of '*'. For example
			// "IMG_**.jpg" with "P**.jpg" passes, but "P*.jpg" fails on count.
			spec_before = this.txt_beforespec.Text.Trim();
			spec_after = this.txt_afterspec.Text.Trim();

			if ( spec_before == "" || spec_after == "" ) {
				this.lbl_state.Text = "置換前後の文字列の指定に誤りがあります。";
				Factory7.Win32.CsWin32.CsBeep( Factory7.MbSounds.Warning);
				return false;
			}

			int		nAsterBefore = 0;
			int		nAsterAfter = 0;
			foreach ( char c in spec_before) {
				if ( c == '*' ) nAsterBefore++;
			}
			foreach ( char c in spec_after) {
				if ( c == '*' ) nAsterAfter++;
			}

			if ( nAsterBefore == 0 ) {
				this.lbl_state.Text = "置換前文字列に * の指定がありません。";
				Factory7.Win32.CsWin32.CsBeep( Factory7.MbSounds.Warning);
				return false;
			}
			if ( nAsterBefore != nAsterAfter ) {
				this.lbl_state.Text = "置換前後の文字列の * の個数に差異があります。";
				Factory7.Win32.CsWin32.CsBeep( Factory7.MbSounds.Warning);
				return false;
			}

			return true;
		}
		private int		_SpecString_Replace(bool live, string spec_before, string spec_after) {
			Candidate				cdi;
			ListViewItem			item;
			int	nReplaced = 0;
			// First pass: every row is reset and then marked unmatched, unchanged ("←") or given
			// its new name, so a test run previews exactly what a live run would do.
			for ( int ix = 0; ix < _list_candidate.Count; ix++ ) {
				cdi = _list_candidate[ix];
				item = list_drops.Items[ix];

				item.SubItems[0].Text = "";
				cdi.Viable = false;
				cdi.DstFilename = "";

				// The name must have the before pattern's length and its non-asterisk characters.
				// Example: pattern "IMG_**" matches "IMG_12", not "ABCD12".
				bool	unmatched = ( cdi.SrcFilename.Length != spec_before.Length );
				for ( int ix2 = 0; !unmatched && ix2 < spec_before.Length; ix2++ ) {
					unmatched = ( spec_before[ix2] != '*' && spec_before[ix2] != cdi.SrcFilename[ix2] );
				}
				if ( unmatched ) {
					item.BackColor = Color.LightGray;
					item.SubItems[2].Text = "<spec unmatched>";
					continue;
				}

				// Example: before "IMG_**.jpg", file "IMG_12.jpg", after "P**.jpg". The first '*'
				// in after takes the character under before's first '*' (index 4, '1') and the
				// second takes index 5 ('2'), giving "P12.jpg".
				StringBuilder	sb = new StringBuilder();
				int	asterIndex = 0;
				for ( int ix2 = 0; ix2 < spec_after.Length; ix2++ ) {
					if ( spec_after[ix2] == '*' ) {
						asterIndex++;
						sb.Append( _GetAsterPositionChar( spec_before, asterIndex, cdi.SrcFilename));
					} else {
						sb.Append( spec_after[ix2]);
					}
				}

				item.BackColor = list_drops.BackColor;

				cdi.DstFilename = sb.ToString();
				if ( cdi.SrcFilename != cdi.DstFilename ) {
					nReplaced++;
					cdi.Viable = true;
					item.SubItems[2].Text = cdi.DstFilename;
				} else {
					cdi.Viable = false;
					item.SubItems[2].Text = "←";
				}
			}
			//////// Live

			if ( !live || nReplaced == 0 ) return nReplaced;

			int	nRenamed = 0;
			for ( int ix = 0; ix < _list_candidate.Count; ix++ ) {
				cdi = _list_candidate[ix];
				item = list_drops.Items[ix];

				if ( !cdi.Viable ) continue;

				string src = Path.Combine(cdi.Directory, cdi.SrcFilename);
				string dst = Path.Combine(cdi.Directory, cdi.DstFilename);

				try {
					// An exception from the existence check is reported as access denied and the
					// file is skipped, so one bad entry does not stop the loop.
					if ( !File.Exists(src) ) {
						item.BackColor = Color.RosyBrown;
						item.SubItems[2].Text = "source file not found";
						continue;
					}
				} catch {
					item.BackColor = Color.RosyBrown;
					item.SubItems[2].Text = "source file access denied";
					continue;
				}

				try {
					// File.Move throws if the target name already exists or the move fails; the
					// catch marks the row and leaves SrcFilename unchanged.
					File.Move(src, dst);
					// The Candidate and its row take the new name, so a later pass starts from it.
					cdi.SrcFilename = cdi.DstFilename;
					item.SubItems[1].Text = cdi.DstFilename;
					item.SubItems[0].Text = "ﾚ";
					nRenamed++;
				} catch {
					item.BackColor = Color.RosyBrown;
					item.SubItems[2].Text = "rename error";
				}
				// Repaints the list after each rename so progress shows during a long batch.
				Application.DoEvents();
			}
			return nRenamed;
		}
		/// <summary>
		/// Returns the basestr character at the position of the count-th '*' in spec (1-based).
		/// Callers use it only after a length match, so the index is within basestr. The (char)0
		/// result happens only if spec has fewer '*' than count, which _CheckSpec's equal-count
		/// rule prevents.
		/// </summary>
		private char	_GetAsterPositionChar(string spec, int count, string basestr) {
			int wk = 0;
			for ( int ix = 0; ix < spec.Length; ix++ ) {
				if ( spec[ix] == '*' ) {
					wk++;
					if ( wk == count ) return basestr[ix];
				}
			}
			return (char)0;
		}
	}
}
