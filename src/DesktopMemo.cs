/*
 * Holds one desktop memo's position, size, caption and body settings in serializable form,
 * together with a link to the window that shows it. The binary save and load methods write and
 * read any object graph through BinaryFormatter. Only fields not marked NonSerialized travel, so
 * after a load MemoID, FormMemo and Visible are back at 0, null and false and must be set again.
 * Clone makes a new memo with the same values, sharing the fonts and the window reference.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;      // Use for binarry serializing
using System.IO;                                           // Use for binarry serializing
using System.Xml.Serialization;

namespace ULPipe3
{
	//=========================================================================
	// public class: DesktopMemo
	// remarks:		デスクトップメモを実現するクラス
	//=========================================================================
	[Serializable]
	public class DesktopMemo : ICloneable
	{
		//--------------------------------------------------------
		// プロパティ: 
		//--------------------------------------------------------
		public Point Location
		{
			get { return _location; }
			set { _location = value; }
		}
		public Size Size
		{
			get { return _size; }
			set { _size = value; }
		}
		public int CaptionHeight
		{
			get { return _caption_height; }
			set { _caption_height = value; }
		}
		public bool CaptionLine
		{
			get { return _caption_line; }
			set { _caption_line = value; }
		}
		public bool ShowCaption
		{
			get { return _show_caption; }
			set { _show_caption = value; }
		}
		public Color CaptionBackColor
		{
			get { return _caption_backcolor; }
			set { _caption_backcolor = value; }
		}
		public Color CaptionColor
		{
			get { return _caption_color; }
			set { _caption_color = value; }
		}
		public Font CaptionFont
		{
			get { return _caption_font; }
			set { _caption_font = value; }
		}
		public string CaptionText
		{
			get { return _caption_text; }
			set { _caption_text = value; }
		}
		public Color MemoBackColor
		{
			get { return _memo_backcolor; }
			set { _memo_backcolor = value; }
		}
		public Color MemoColor
		{
			get { return _memo_color; }
			set { _memo_color = value; }
		}
		public Font MemoFont
		{
			get { return _memo_font; }
			set { _memo_font = value; }
		}
		public string MemoText
		{
			get { return _memo_text; }
			set { _memo_text = value; }
		}

		public int MemoID
		{
			get { return _memo_id; }
			set { _memo_id = value; }
		}
		public CFormMemo FormMemo
		{
			get { return _memo_form; }
			set { _memo_form = value; }
		}
		public bool Visible
		{
			get { return _visible; }
			set { _visible = value; }
		}
		#region private member

		//--------- 保存対象メンバー
		private Point	_location = new Point();
		private Size	_size = new Size();
		private int		_caption_height;
		private bool	_caption_line;					// キャプションの背景と、文字、文字下線
		private bool	_show_caption;					// 見出せしを表示するか
		private Color	_caption_backcolor;
		private Color	_caption_color;
		private Font	_caption_font;
		private string	_caption_text;
		private Color	_memo_backcolor;
		private Color	_memo_color;
		private Font	_memo_font;
		private string	_memo_text="";

		//--------- 保存非対象メンバー
		[NonSerialized]private int _memo_id;			// DeskTopMemoのID
		/// <summary>
		/// The window reference is not persisted, and FormMemo is null until a window is attached.
		/// </summary>
		[NonSerialized]private CFormMemo _memo_form;	// 各Memoが貼り付くForm
		[NonSerialized]private bool	_visible;

		#endregion

		//======================================
		// コンストラクタ
		//======================================
		public DesktopMemo(Color caption_backcolor, Color caption_color, Font caption_font, string caption_text,
			Color memo_backcolor, Color memo_color, Font memo_font, string memo_text)
		{
			_caption_backcolor = caption_backcolor;
			_caption_color = caption_color;
			_caption_font = caption_font;
			_caption_text = caption_text;
			_memo_backcolor = memo_backcolor;
			_memo_color = memo_color;
			_memo_font = memo_font;
			_memo_text = memo_text;
			// Location and Size stay at 0,0 and 0x0 until they are set. The caption starts shown,
			// in underline mode, at 23 px high.
			_caption_height = 23;
			_show_caption = true;
			_caption_line = true;
			_memo_id = 0;
			_memo_form = null;
			_visible = false;
		}

		//--------------------------------------------------------
		// 機能	: オブジェクトを複写して新たなオブジェクト生成
		// 戻り値: 複写されたデスクトップメモ
		//--------------------------------------------------------
		public object Clone()
		{
			// This is a shallow copy: the Font objects and the CFormMemo are shared, not copied. A
			// caller that needs a separate window or ID must overwrite FormMemo and MemoID on the
			// clone.
			DesktopMemo new_dsm = new DesktopMemo(
				_caption_backcolor, _caption_color, _caption_font, _caption_text,
				_memo_backcolor, _memo_color, _memo_font, _memo_text);
			new_dsm.CaptionHeight = this._caption_height;
			new_dsm.CaptionLine = this._caption_line;
			new_dsm.ShowCaption = this._show_caption;
			new_dsm.MemoID = this._memo_id;
			new_dsm.FormMemo = this._memo_form;		//=by ref
			new_dsm.Visible = this._visible;
			new_dsm.Location = _location;
			new_dsm.Size = _size;
			return new_dsm;
		}

		//--------------------------------------------------------
		// 機能	: オブジェクトを指定したファイルへバイナリファイルとして保存
		// 引数	:[in]obj=バイナリ化したいオブジェクト
		//		:[in]fnm=ファイル名
		// 戻り値: 成功=true
		//--------------------------------------------------------
		static public bool SaveToBinaryFile(object obj, string fnm)
		{
			BinaryFormatter bf = new BinaryFormatter();

			try {
				// FileMode.Create overwrites an existing file. Any exception, while opening or
				// while serializing, returns false, and a failure part-way through can leave a
				// truncated file.
				using (FileStream fs = new FileStream(fnm, FileMode.Create, FileAccess.Write)) {
					bf.Serialize(fs, obj);
					fs.Close();
				}
			}
			catch {
				return false;
			}
			return true;
		}

		//--------------------------------------------------------
		// 機能	: ファイルを読み込んでオブジェクトを生成
		// 引数	:[in]fnm=ファイル名
		// 戻り値: 成功=オブジェクト, 失敗=null
		//--------------------------------------------------------
		static public object LoadFromBinaryFile(string fnm)
		{
			BinaryFormatter bf = new BinaryFormatter();
			FileStream fs;
			try {
				// Any failure, such as a missing file or data that does not deserialize, returns
				// null. The caller casts the result back to the type it saved.
				using (fs = new FileStream(fnm, FileMode.Open, FileAccess.Read)) {
					object obj = bf.Deserialize(fs);
					fs.Close();
					return obj;
				}
				}
			catch {
				return null;
				}
		}
	}
}
