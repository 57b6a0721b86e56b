/*
 * Holds one launcher-menu entry: a registered name, the Prog, Exec and Args strings, menu and drop
 * flags, the icon of the Exec file and the menu item built for it. The registered name
 * "<separator>" is a sentinel. For it, the constructor and Update blank the strings, turn off
 * dropping and clear the icon. Icons are pulled from the file with Icon.ExtractAssociatedIcon, and
 * any exception leaves Icon null.
 */
using System;
using System.Windows.Forms;				// ToolStripItem
using System.Drawing;
using System.Runtime.Serialization.Formatters.Binary;      // Use for binarry serializing
using System.IO;                                           // Use for binarry serializing
using System.Xml;
using System.Xml.Serialization;			// for Serialize Form object

namespace ULPipe3
{
	//=========================================================================
	// public class: LaunchSet
	// remarks:		起動ツールメニュー::登録済みの起動プログラム（=URL）をメモリ保存＆呼出し
	//=========================================================================
	public class LaunchSet : ICloneable
	{
		//--------------------------------------------------------
		// プロパティ: 
		//--------------------------------------------------------
		public string RegisteredName
		{
			get { return _registered; }
			set { _registered = value; }
		}
		public string Prog
		{
			get { return _prog; }
			set { _prog = value; }
		}
		public string Exec
		{
			get { return _exec; }
			set { _exec = value; }
		}
		public string Args
		{
			get { return _args; }
			set { _args = value; }
		}
		public bool ShowInMenu
		{
			get { return _showflag; }
			set { _showflag = value; }
		}
		public bool Separator
		{
			get { return _separator; }
			set { _separator = value; }
		}
		public ToolStripItem MenuItem
		{
			get { return _menu_item; }
			set { _menu_item = value; }
		}
		public bool AllowDrop
		{
			get { return _allowdrop; }
			set { _allowdrop = value; }
		}
		public Icon Icon
		{
			get { return _icon; }
			set { _icon = value; }
		}
		#region private member

		//--------- 保存対象メンバー
		private	string _registered;		// 登録用ファイル名
		private	string _prog;			// 起動プログラム名
		private	string _exec;			// 起動ファイル名
		private	string _args;			// 起動時パラメータ, ５行保存
		private bool _allowdrop;		// ドロップイベントを受け入れるか

		//--------- bit
		private bool _showflag;			// true=メニューに表示
		private bool _separator;		// true=mnuLaunch:Separatorを挿入

		//--------- 保存非対象メンバー
		private Icon _icon;				// ExecファイルのアイコンImage
		/// <summary>
		/// Not copied by Clone and reset to null by the constructor; Update leaves it unchanged.
		/// </summary>
		private ToolStripItem _menu_item;

		#endregion private member

		//======================================
		// コンストラクタ
		//======================================
		public LaunchSet(string registered, string prog, string exec, string args, bool drop_flag, bool show_flag, bool iconextract_flag)
		{
			if (registered == "<separator>") {
				_separator = true;
				_registered = registered;
				_prog=""; _exec="";
				_args ="";
				_allowdrop = false;
				_icon = null;
			} else {
				_separator = false;
				_registered = registered;
				_prog = prog;
				_exec = exec;
				_args = args;
				_allowdrop = drop_flag;
				_icon = null;
				// Icon extraction is optional here. Any exception, such as one for a missing file,
				// leaves the icon null.
				if (iconextract_flag) {
					try {
						_icon = Icon.ExtractAssociatedIcon(exec);
					} catch {
						_icon = null;
					}
				}
			}
			_showflag = show_flag;
			_menu_item = null;
		}

		//--------------------------------------------------------
		// 機能	: 関連付けられたアイコンを登録する
		// remarks		: LaDialogでOKボタンが押された時に，取り込み
		//--------------------------------------------------------
		public void ExtractIcon()
		{
			// Refreshes the icon from the current Exec. A separator always ends up with no icon.
			if (_separator == false) {
				try {
					_icon = Icon.ExtractAssociatedIcon(_exec);
				} catch {
					_icon = null;
				}
			} else {
				_icon = null;
			}
		}

		//--------------------------------------------------------
		// 機能	: 情報の更新
		//--------------------------------------------------------
		public void Update(string registered, string prog, string exec, string args, bool drop_flag, bool show_flag)
		{
			// Unlike the constructor, Update always re-extracts the icon for a non-separator
			// entry. ShowInMenu is applied in both branches.
			if (registered == "<separator>") {
				_separator = true;
				_registered = registered;
				_prog=""; _exec="";
				_args ="";
				_allowdrop = false;
				_icon = null;
			} else {
				_separator = false;
				_registered = registered;
				_prog = prog;
				_exec = exec;
				_args = args;
				_allowdrop = drop_flag;
				try {
					_icon = Icon.ExtractAssociatedIcon(exec);
				} catch {
					_icon = null;
				}
			}
			_showflag = show_flag;
		}

		//--------------------------------------------------------
		// 機能	: オブジェクトを複写して新たなオブジェクト生成
		// 戻り値: 複写された起動プログラム
		//--------------------------------------------------------
		public object Clone()
		{
			// Rebuilds the entry from the stored strings and always re-extracts the icon, so the
			// copy gets its own Icon and a null MenuItem. A separator stays a separator because
			// its name is passed through.
			return new LaunchSet(_registered, _prog, _exec, _args, _allowdrop, _showflag, true);
		}
	}
}
