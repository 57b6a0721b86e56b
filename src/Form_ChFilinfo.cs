/*
 * Accepts files and folders dropped on the form and gathers each file's directory, name,
 * extension, last-write time, size and, if enabled, version on a BackgroundWorker. It sorts the
 * results with InfoStructSort and formats them as CSV or as an HTML table. RunWorkerCompleted
 * copies the text to the clipboard, plays the configured sound and raises a warning balloon if
 * anything failed. The settings are packed into the ActionParam integer through ActionValueFilinfo
 * flags, and the context menu changes the sort order and type. Shift plus a left double-click
 * cycles _action_mode, which picks the output format and the icon OnPaint draws. _list_info,
 * _sb_result and _errstr_balloon are written in DoWork and read afterwards in RunWorkerCompleted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Media;
using System.Diagnostics;
using System.ComponentModel;

using Factory7.Win32;

namespace ULPipe3
{
	/// <summary>
	/// Form_ChFilinfo
	/// </summary>
	public partial class Form_ChFilinfo : CFormBase
	{
		// 操作モード
		private int _action_mode;
		public int ActionMode {
			get { return(_action_mode); }
			set { _action_mode = value; }
		}

		// 動作パラメータ
		private ActionValueFilinfo _action_param;
		/// <summary>
		/// Builds the packed value by adding the sort order and sort type to MinValue and then
		/// OR-ing in one flag per enabled option. The setter takes the sort values back out with
		/// SortMASK1 and SortMASK2, so a value read and written back restores the same settings
		/// only while those values lie inside their masks.
		/// </summary>
		public int ActionParam {
			get {
				_action_param = ActionValueFilinfo.MinValue;
				_action_param += _sort_order;
				_action_param += _sort_type;
				if(_show_recursive != false) _action_param |= ActionValueFilinfo.FindRecursive;
				if(_show_directory != false) _action_param |= ActionValueFilinfo.ShowDirectory;
				if(_show_filesize != false) _action_param |= ActionValueFilinfo.ShowFileSize;
				if(_show_filetime != false) _action_param |= ActionValueFilinfo.ShowFileTime;
				if(_show_filever != false) _action_param |= ActionValueFilinfo.ShowFileVer;
				return((int)_action_param);
			}
			set {
				_action_param = (ActionValueFilinfo)value;
				_sort_order = (int)(_action_param & ActionValueFilinfo.SortMASK1);
				_sort_type = (int)(_action_param & ActionValueFilinfo.SortMASK2);
				_show_recursive = (_action_param & ActionValueFilinfo.FindRecursive)==0 ? false : true;
				_show_directory = (_action_param & ActionValueFilinfo.ShowDirectory)==0 ? false : true;
				_show_filesize = (_action_param & ActionValueFilinfo.ShowFileSize)==0 ? false : true;
				_show_filetime = (_action_param & ActionValueFilinfo.ShowFileTime)==0 ? false : true;
				_show_filever = (_action_param & ActionValueFilinfo.ShowFileVer)==0 ? false : true;
				// Argument 0 refreshes both check-mark groups, because the setter may have changed
				// both the order and the type.
				_ChangeMenuChecked(0);
			}
		}

		private string _action_sound;
		public string ActionSound {
			get { return(_action_sound); }
			set { _action_sound = value; }
		}

		/// <summary>
		/// Holds one gathered file. FileVer stays empty unless version gathering is on and the file
		/// reports a FileVersion.
		/// </summary>
		struct InfoStruct
		{
			public string FullName;
			public string DirName;
			public string FileName;
			public string ExtName;
			public DateTime FileTime;
			public long FileSize;
			public string FileVer;
			public InfoStruct(string fnm, string dir, string bdy, string ext, DateTime ftime, long fsize) {
				FullName = fnm;
				DirName = dir;
				FileName = bdy;
				ExtName = ext;
				FileTime = ftime;
				FileSize = fsize;
				FileVer = "";
			}
		}

		/// <summary>
		/// OnPaint indexes this array by _action_mode, so every mode value reachable through the
		/// double-click cycle must be 0 or 1.
		/// </summary>
		Icon[] _icon = new Icon[2];

		/// <summary>
		/// OnPaint uses this width for both horizontal and vertical centring.
		/// </summary>
		int _icon_width;

		int _sort_order = (int)ActionValueFilinfo.SortAscend;
		int _sort_type = (int)ActionValueFilinfo.SortPathName;

		bool _show_recursive;
		bool _show_directory;
		bool _show_filesize;
		bool _show_filetime;
		bool _show_filever;
		
		/// <summary>
		/// Filled by DoWork on the worker thread and cleared at the end of DoWork, or in
		/// RunWorkerCompleted after an error.
		/// </summary>
		List<InfoStruct> _list_info = new List<InfoStruct>();
		List<string> _list_folders = new List<string>();
		/// <summary>
		/// Accumulates the formatted output. It is emptied only after a successful clipboard copy.
		/// </summary>
		StringBuilder _sb_result = new StringBuilder();
		string _errstr_balloon;

		///////////////////////////////////////////////////////////////////////
		class InfoStructSort : IComparer<InfoStruct>
		{
			ActionValueFilinfo _sort_type;
			ActionValueFilinfo _sort_order;
			bool _show_directory;

			public InfoStructSort(int sort_order, int sort_type, bool show_directory) {
				_sort_order = (ActionValueFilinfo)sort_order;
				_sort_type = (ActionValueFilinfo)sort_type;
				_show_directory = show_directory;
			}
			/// <summary>
			/// A path-name sort has no primary key, so w stays 0 and the tie-breaker decides alone.
			/// Descending negates the whole result, tie-breaker included. For example, sizes 100
			/// and 40 give w = 1, which becomes -1 when descending, so the 100-byte file comes
			/// first.
			/// </summary>
			public int Compare(InfoStruct x, InfoStruct y) {
				int w = 0;
				if(_sort_type == ActionValueFilinfo.SortExtension) {
					w = String.Compare(x.ExtName, y.ExtName);			// 拡張子昇順
				}
				else if(_sort_type == ActionValueFilinfo.SortFileTime) {
					w = DateTime.Compare(x.FileTime, y.FileTime);		// タイムスタンプ昇順
				}
				else if(_sort_type == ActionValueFilinfo.SortFileSize) {
					// The long difference is reduced to its sign because the int result cannot
					// hold it.
					long w2 = (x.FileSize - y.FileSize);				// ファイルサイズ昇順
					if(w2 > 0L) w = 1; else if(w2 < 0L) w = -1; else w = 0;
				}
				if(w == 0) {
					// With directories shown, entries group by directory before file name. This
					// grouping is what lets the HTML output emit one title row per directory.
					if(_show_directory != false) {
						w = String.Compare(x.DirName, y.DirName);
						if(w == 0) w = String.Compare(x.FileName, y.FileName);
					}
					else {
						w = String.Compare(x.FileName, y.FileName);		// パス名昇順
					}
				}

				return(_sort_order == ActionValueFilinfo.SortAscend ? w : (w * -1));
			}
		}

		///////////////////////////////////////////////////////////////////////
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Form_ChFilinfo()
		{
			InitializeComponent();
			// Loads the icons from manifest resources scoped to the namespace of this form's type.
			_icon[0] = new Icon(this.GetType(), "res.Icon_Filinfo0.ico");
			_icon[1] = new Icon(this.GetType(), "res.Icon_Filinfo1.ico");
			_icon_width = _icon[0].Width;
		}

		///////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Form_ChFilinfo Load イベント
		/// </summary>
		private void Form_ChFilinfo_Load(object sender, EventArgs e)
		{
			// 標準のプロパティメニューを追加
			InsertAlternatePropMenuItem();

			// Checkedステータス更新
			_ChangeMenuChecked(0);
		}

		public override void InsertAlternatePropMenuItem()
		{
			// Checking the first item's name prevents inserting the property item twice on
			// repeated calls. The item goes in at index 0 and its separator at index 1.
			if(base.ShowPropertyMenuItem != false && contextMenuStrip_filinfo.Items[0].Name != "AlternatePropMenuItem") {
				ToolStripSeparator sep = new ToolStripSeparator();
				ToolStripMenuItem mi = new ToolStripMenuItem("プロパティ(&P)...");
				mi.Name = "AlternatePropMenuItem";
				mi.Click += new EventHandler(OnSetupMenuClick);
				contextMenuStrip_filinfo.Items.Insert(0, mi);
				contextMenuStrip_filinfo.Items.Insert(1, sep);
			}
		}

		public override void RemoveAlternatePropMenuItem()
		{
			// Removes index 1 before index 0 so the separator's index is still valid when it is
			// removed.
			if(base.ShowPropertyMenuItem == false && contextMenuStrip_filinfo.Items[0].Name == "AlternatePropMenuItem") {
				contextMenuStrip_filinfo.Items[0].Click -= new EventHandler(OnSetupMenuClick);
				contextMenuStrip_filinfo.Items.RemoveAt(1);
				contextMenuStrip_filinfo.Items.RemoveAt(0);
			}
		}

		///////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Form_ChFilinfo DragEnter イベント
		/// </summary>
		private void Form_ChFilinfo_DragEnter(object sender, DragEventArgs e)
		{
			// Only file drops get the Copy effect. Any other data leaves the effect at None, so
			// DragDrop is not raised for it.
			if(e.Data.GetDataPresent(DataFormats.FileDrop))
				e.Effect = DragDropEffects.Copy;
		}

		/// <summary>
		/// Form_ChFilinfo DragDrop イベント
		/// </summary>
		private void Form_ChFilinfo_DragDrop(object sender, DragEventArgs e)
		{
			if(e.Data.GetDataPresent(DataFormats.FileDrop)) {
				string[] drops = (string[])e.Data.GetData(DataFormats.FileDrop);
				// RunWorkerAsync throws while the worker is still busy with an earlier drop.
				if(backgroundWorker1.IsBusy) { CsWin32.CsBeep(); return; }
				// The cursor stays AppStarting until RunWorkerCompleted sets it back to Arrow.
				this.Cursor = Cursors.AppStarting;
				backgroundWorker1.RunWorkerAsync(drops);
			}
		}

		private void Form_ChFilinfo_MouseClick(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right) {
				// A right-click with Shift held shows no menu from this handler.
				if(CsWin32.CsGetAsyncKeyState(Keys.ShiftKey) == false) {
					contextMenuStrip_filinfo.Show(this, e.Location);
				}
			}
		}

		private void Form_ChFilinfo_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if(e.Button != MouseButtons.Left) return;

			if(CsWin32.CsGetAsyncKeyState(Keys.ShiftKey) != false) {
				// Wraps to MinValue after MaxValue. Refresh redraws at once so the icon for the
				// new mode appears.
				if(++_action_mode > (int)ActionValueFilinfo.MaxValue) _action_mode = (int)ActionValueFilinfo.MinValue;
				this.Refresh();
			}
		}

		private void mnu_inf_sort_order_Click(object sender, EventArgs e)
		{
			// Any sender other than the descend item selects ascending.
			if(sender == mnu_inf_sort_descend)
				_sort_order = (int)ActionValueFilinfo.SortDescend;
			else
				_sort_order = (int)ActionValueFilinfo.SortAscend;

			_ChangeMenuChecked(1);
		}

		private void mnu_inf_sort_type_Click(object sender, EventArgs e)
		{
			// Any sender not matched here, including the path-name item, falls back to sorting by
			// path name.
			if(sender == mnu_inf_sort_ext)
				_sort_type = (int)ActionValueFilinfo.SortExtension;
			else if(sender == mnu_inf_sort_time)
				_sort_type = (int)ActionValueFilinfo.SortFileTime;
			else if(sender == mnu_inf_sort_size)
				_sort_type = (int)ActionValueFilinfo.SortFileSize;
			else
				_sort_type = (int)ActionValueFilinfo.SortPathName;

			_ChangeMenuChecked(2);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			// Centres the icon in the area below the caption. For example, with a width of 50 and
			// a 32-pixel icon, dx = (50 - 32) / 2 = 9.
			int dx = (this.Width  - _icon_width)/2;
			int dy = (this.Height - this.CaptionHeight - _icon_width)/2;

			g.DrawIcon(_icon[_action_mode], dx, dy + this.CaptionHeight);
			base.OnPaint(e);
		}

		private void _PlaySound()
		{
			// An empty path means no sound. Failures while loading or playing the sound are
			// swallowed so that they cannot disturb the completion handler.
			if(_action_sound != "") {
				try {
					SoundPlayer splayer = new SoundPlayer(_action_sound);
					splayer.Play();
				}
				catch {
				}
			}
		}

		// メニューのCheckedを更新する
		private void _ChangeMenuChecked(int isw)
		{
			// isw 0 updates both groups, 1 only the order and 2 only the type. A value outside the
			// known enum cases leaves that group's check marks unchanged.
			if(isw == 0 || isw == 1) {
				switch((ActionValueFilinfo)_sort_order) {
				  case ActionValueFilinfo.SortAscend:		// 昇順
					mnu_inf_sort_ascend.Checked = true;
					mnu_inf_sort_descend.Checked = false;
					break;
				  case ActionValueFilinfo.SortDescend:		// 降順
					mnu_inf_sort_ascend.Checked = false;
					mnu_inf_sort_descend.Checked = true;
					break;
				}
			}
			if(isw == 0 || isw == 2) {
				switch((ActionValueFilinfo)_sort_type) {
				  case ActionValueFilinfo.SortPathName:		// パス名
					mnu_inf_sort_name.Checked = true;
					mnu_inf_sort_ext.Checked = false;
					mnu_inf_sort_time.Checked = false;
					mnu_inf_sort_size.Checked = false;
					break;
				  case ActionValueFilinfo.SortExtension:	// 拡張子
					mnu_inf_sort_name.Checked = false;
					mnu_inf_sort_ext.Checked = true;
					mnu_inf_sort_time.Checked = false;
					mnu_inf_sort_size.Checked = false;
					break;
				  case ActionValueFilinfo.SortFileTime:		// 時刻
					mnu_inf_sort_name.Checked = false;
					mnu_inf_sort_ext.Checked = false;
					mnu_inf_sort_time.Checked = true;
					mnu_inf_sort_size.Checked = false;
					break;
				  case ActionValueFilinfo.SortFileSize:		// サイズ
					mnu_inf_sort_name.Checked = false;
					mnu_inf_sort_ext.Checked = false;
					mnu_inf_sort_time.Checked = false;
					mnu_inf_sort_size.Checked = true;
					break;
				}
			}
		}

		///////////////////////////////////////////////////////////////////////
		// 情報採取
		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			// Walks the dropped paths breadth-first. Each pass handles lsPath, queues the
			// directories found there in _list_folders, and then expands them into the next pass's
			// paths. When recursion is off, no folder is queued, so dropped folders contribute
			// nothing.
			List<string> lsPath = new List<string>((string[])e.Argument);

			int errcnt = 0;
			_errstr_balloon = "";

			while(true) {
				_list_folders.Clear();
				foreach(string p in lsPath) {
					FileInfo fi1;
					try {
						fi1 = new FileInfo(p);
					}
					catch {
						// The message carries the running failure count. Only the latest text
						// survives, so it reports the total.
						_errstr_balloon = String.Format("{0}個のファイルの情報取得に失敗しました。", ++errcnt);
						continue;
					}
					if((fi1.Attributes & FileAttributes.Directory) != 0) {
						if(_show_recursive != false) {
							_list_folders.Add(p);
						}
					}
					else {
						InfoStruct si = new InfoStruct(p, fi1.DirectoryName, fi1.Name, fi1.Extension, fi1.LastWriteTime, fi1.Length);
						if(_show_filever != false) {
							try {
								FileVersionInfo ver = FileVersionInfo.GetVersionInfo(p);
								if(ver.FileVersion != null) {
									si.FileVer = ver.FileVersion;
								}
							}
							catch {
							}
						}
						_list_info.Add(si);
					}
				}
				// Cleared before refilling, so each pass handles only the children of the folders
				// found in the previous pass.
				lsPath.Clear();
				if(_list_folders.Count <= 0) {
					break;
				}
				foreach(string p in _list_folders) {
					// An exception here, for example from a folder that cannot be accessed, ends
					// the worker, so RunWorkerCompleted gets an error rather than a result and
					// clears what was gathered.
					string[] pNew = Directory.GetDirectories(p);
					if(pNew.Length > 0) lsPath.AddRange(pNew);
					pNew = Directory.GetFiles(p);
					if(pNew.Length > 0) lsPath.AddRange(pNew);
				}
			}

			// Cancelling with nothing gathered makes RunWorkerCompleted skip the clipboard. A
			// balloon prepared earlier is still shown.
			if(_list_info.Count == 0) {
				e.Cancel = true;
				return;
			}
			// Sorting must come before formatting. The HTML directory title rows rely on entries
			// of the same directory being adjacent, which the path-name sort provides.
			_list_info.Sort(new InfoStructSort(_sort_order, _sort_type, _show_directory));

			// 出力列数
			int icol = 1;
			StringBuilder sb = new StringBuilder();
			if(_action_mode == (int)ActionValueFilinfo.OutCsv) {
				if(_show_directory != false) {
					_sb_result.Append("\"Directory\"");
				}
				// Writes the comma only if something precedes it, so the header has no leading
				// comma when the Directory column is off.
				if(_sb_result.Length > 0) _sb_result.Append(",");
				_sb_result.Append("\"FileName\"");
				if(_show_filesize != false) {
					_sb_result.Append(",\"FileSize\"");
				}
				if(_show_filetime != false) {
					_sb_result.Append(",\"LastWriteTime\"");
				}
				if(_show_filever != false) {
					_sb_result.Append(",\"FileVersion\"");
				}
				_sb_result.Append("\r\n");
				foreach(InfoStruct s in _list_info) {
					// Setting Length to 0 empties the one reused builder for each row.
					sb.Length = 0;
					if(_show_directory != false) {
						sb.Append(String.Format("\"{0}\"", s.DirName));
					}
					if(sb.Length > 0) sb.Append(",");
					sb.Append(String.Format("\"{0}\"", s.FileName));
					if(_show_filesize != false) {
						sb.Append(",");
						// The size is written unquoted as a number, while the text fields are
						// wrapped in double quotes.
						sb.Append(s.FileSize.ToString());
					}
					if(_show_filetime != false) {
						sb.Append(",");
						sb.Append(String.Format("\"{0}\"", s.FileTime.ToString("yyyy/MM/dd HH:mm:ss")));
					}
					if(_show_filever != false) {
						sb.Append(",");
						sb.Append(String.Format("\"{0}\"", s.FileVer));
					}
					sb.Append("\r\n");

					_sb_result.Append(sb.ToString());
				}
			}
			else {
				icol = 1;
				_sb_result.Append("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=Shift_JIS\">\r\n");
				_sb_result.Append("<style type=\"text/css\">\r\n<!--\r\n");
				_sb_result.Append("table.gray{border: solid #808080 1px;border-collapse: collapse;}\r\n");
				_sb_result.Append("td.header{font-weight: normal;color: #000000;background-color: #90f090;vertical-align: center;border: solid #808080 1px;padding: 3pt 2pt 3pt 2pt;}\r\n");
				_sb_result.Append("td.ptitle{font-weight: normal;color: #ffffff;background-color: #000000;vertical-align: center;border: solid #808080 1px;padding: 1pt 2pt 1pt 2pt;}\r\n");
				_sb_result.Append("td.blackl{font-weight: normal;color: #000000;background-color: #ffffff;vertical-align: center;border: solid #808080 1px;padding: 1pt 2pt 1pt 2pt;}\r\n");
				_sb_result.Append("td.blackr{font-weight: normal;color: #000000;background-color: #ffffff;text-align: right;vertical-align: center;border: solid #808080 1px;padding: 1pt 2pt 1pt 2pt;}\r\n");
				_sb_result.Append("-->\r\n");
				_sb_result.Append("</style></head><body><table class=\"gray\">\r\n");

				// コラムヘッダ
				_sb_result.Append("<tr>");
				// In a path-name sort the directory becomes a title row instead of a column. For
				// example, sorted files a\x, a\y and b\z produce a title row [a] before x and a
				// title row [b] before z. Other sort types scatter directories, so each row
				// carries its own Directory cell.
				if(_show_directory != false && _sort_type != (int)ActionValueFilinfo.SortPathName) {
					_sb_result.Append("<td class=\"header\">Directory</td>\r\n");
				}
				_sb_result.Append("<td class=\"header\">FileName</td>\r\n");
				if(_show_filesize != false) {
					_sb_result.Append("<td class=\"header\">Length</td>\r\n");
					icol++;
				}
				if(_show_filetime != false) {
					_sb_result.Append("<td class=\"header\">LastWriteTime</td>\r\n");
					icol++;
				}
				if(_show_filever != false) {
					_sb_result.Append("<td class=\"header\">FileVersion</td>\r\n");
					icol++;
				}
				_sb_result.Append("</tr>\r\n");

				string pdir = "";
				foreach(InfoStruct s in _list_info) {
					sb.Length = 0;
					// pdir starts empty, so the first entry always gets a title row.
					if(_show_directory != false && _sort_type == (int)ActionValueFilinfo.SortPathName && s.DirName != pdir) {
						sb.Append(String.Format("<tr><td class=\"ptitle\" colspan=\"{0}\">[{1}]</td></tr>\r\n", icol, s.DirName));
						pdir = s.DirName;
					}

					sb.Append("<tr>");
					if(_show_directory != false && _sort_type != (int)ActionValueFilinfo.SortPathName) {
						sb.Append(String.Format("<td class=\"blackl\">{0}</td>\r\n", s.DirName));
					}
					sb.Append(String.Format("<td class=\"blackl\">{0}</td>\r\n", s.FileName));
					if(_show_filesize != false) {
						sb.Append(String.Format("<td class=\"blackr\">{0}</td>\r\n", s.FileSize));
					}
					if(_show_filetime != false) {
						sb.Append(String.Format("<td class=\"blackl\">{0}</td>\r\n", s.FileTime.ToString("yyyy/MM/dd HH:mm:ss")));
					}
					if(_show_filever != false) {
						// &nbsp; keeps an empty version cell drawn with its border.
						sb.Append(String.Format("<td class=\"blackl\">{0}</td>\r\n", s.FileVer=="" ? "&nbsp;" : s.FileVer));
					}
					sb.Append("</tr>\r\n");

					_sb_result.Append(sb.ToString());
				}
				_sb_result.Append("</table></body></html>");
			}

			// Empties the list so the next drop starts fresh. _sb_result is emptied later on the
			// UI thread, after the clipboard copy.
			_list_info.Clear();
		}

		///////////////////////////////////////////////////////////////////////
		// 情報採取完了
		private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A worker exception discards partial results and replaces any per-file message with
			// an abort message.
			if(e.Error != null) {
				_list_info.Clear();
				_errstr_balloon = "ファイル情報の取得に失敗したため処理を中断しました。";
			}
			else if(e.Cancelled == false) {
				// Runs on the thread that started the worker, which the clipboard needs.
				Clipboard.SetText(_sb_result.ToString());
				_sb_result.Length = 0;
				_PlaySound();
			}
			this.Cursor = Cursors.Arrow;

			// The balloon appears whenever a message exists. This includes a successful run in
			// which only some files failed.
			if(_errstr_balloon != "") OnBalloonNotify(new BalloonTip(ToolTipIcon.Warning, _errstr_balloon));
		}
	}
}
