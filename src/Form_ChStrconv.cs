/*
 * Converts text between full-width and half-width forms in the direction held by _action_mode, and
 * applies it to clipboard text on double-click or to the names of files dropped on the form. The
 * constructor fills paired lookup tables. The full-to-half tables split each voiced katakana into
 * a base character plus a mark, and the half-to-full tables join such a pair back into one
 * character. _ConvertStrconv dispatches to _ConvertHanCase or _ConvertZenCase, which walk the
 * string through the _Is* lookups and copy unchanged any category whose exclude flag is set. Those
 * flags, plus the double-click and drop switches, are packed into and unpacked from the integer
 * ActionParam and can also be toggled from the context menu. Drops of more than ten files are
 * renamed on a BackgroundWorker and smaller drops inline, and a sound plays once when at least one
 * change was made.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Media;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Factory7.Win32;	//CsGetAsyncKeyState()


namespace ULPipe3
{
	public partial class Form_ChStrconv : CFormBase
	{
		/// <summary>
		/// Current conversion direction. _ConvertStrconv casts it to ActionValueStrconv, and
		/// OnPaint uses it directly as an index into _icon, so it must stay within that array's
		/// bounds.
		/// </summary>
		private int _action_mode;
		/// <summary>
		/// Scratch value: the ActionParam getter rebuilds it from the flag fields on every read, so
		/// what it holds is only the last value assembled or assigned.
		/// </summary>
		private ActionValueStrconv _action_param;
		/// <summary>
		/// Path of the file played by _PlaySound; an empty string turns playback off.
		/// </summary>
		private string _action_sound;

		/// <summary>
		/// Two icons loaded in the constructor, one per mode index.
		/// </summary>
		private Icon[] _icon = new Icon[2];
		/// <summary>
		/// Width of the first icon, used by OnPaint for both horizontal and vertical centering, so
		/// the icons are treated as square.
		/// </summary>
		private int _icon_width;

		/// <summary>
		/// Gates the clipboard conversion on a plain double-click; it is set from the
		/// EnableDoubleClick bit of ActionParam.
		/// </summary>
		private bool _enable_doubleclick_conv;
		/// <summary>
		/// When an exclude flag is set, both conversion directions copy characters of that category
		/// unchanged. The flags come from ActionParam bits or from the menu handlers, and both
		/// paths keep the matching check marks in step.
		/// </summary>
		private bool _exclude_kana;
		private bool _exclude_space;
		private bool _exclude_alpha;
		private bool _exclude_digit;
		private bool _exclude_symbol;
		/// <summary>
		/// Full-width to half-width one-to-one tables. _dictionary_ZenKanaOpaque instead maps each
		/// voiced katakana to a base plus mark pair.
		/// </summary>
		private Dictionary<char, char> _dictionary_ZenDigit = new Dictionary<char, char>();
		private Dictionary<char, char> _dictionary_ZenAlpha = new Dictionary<char, char>();
		private Dictionary<char, char> _dictionary_ZenSymbol = new Dictionary<char, char>();
		private Dictionary<char, char> _dictionary_ZenKana = new Dictionary<char, char>();
		private Dictionary<char, char[]> _dictionary_ZenKanaOpaque = new Dictionary<char, char[]>();
		/// <summary>
		/// Half-width to full-width tables, the inverses of the Zen ones. _dictionary_HanKanaOpaque
		/// is keyed by a two-character base+mark string.
		/// </summary>
		private Dictionary<char, char> _dictionary_HanDigit = new Dictionary<char, char>();
		private Dictionary<char, char> _dictionary_HanAlpha = new Dictionary<char, char>();
		private Dictionary<char, char> _dictionary_HanSymbol = new Dictionary<char, char>();
		private Dictionary<char, char> _dictionary_HanKana = new Dictionary<char, char>();
		private Dictionary<string, char> _dictionary_HanKanaOpaque = new Dictionary<string, char>();

		/// <summary>
		/// Half-width bases that may be followed by a voicing mark; _IsHanKana checks this list
		/// before it tries a two-character match.
		/// </summary>
		private List<char> _list_HanKanaOpaqueCandidate = new List<char>();


	#region Dispose

		/// <summary>
		/// The designer container, which owns the context menu and worker, is disposed only on
		/// explicit disposal; the base class then releases the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

	#endregion


	#region プロパティ

		/// <summary>
		/// Assigned values are not range-checked here, yet OnPaint indexes _icon with them.
		/// </summary>
		public int ActionMode
		{
			get { return _action_mode; }
			set { _action_mode = value; }
		}
		public int ActionParam
		{
			get
			{
				// Starts from MinValue and ORs in one bit per enabled option, so the result
				// reflects the current fields, including menu toggles made since the last set.
				_action_param = ActionValueStrconv.MinValue;

				if (_enable_doubleclick_conv)
				{
					_action_param |= ActionValueStrconv.EnableDoubleClick;
				}

				// File-drop support has no field of its own; the form's AllowDrop is read back
				// directly.
				if (this.AllowDrop)
				{
					_action_param |= ActionValueStrconv.EnableFileDrop;
				}

				if (_exclude_kana)
				{
					_action_param |= ActionValueStrconv.ExcludeKana;
				}

				if (_exclude_space)
				{
					_action_param |= ActionValueStrconv.ExcludeSpace;
				}

				if (_exclude_alpha)
				{
					_action_param |= ActionValueStrconv.ExcludeAlpha;
				}

				if (_exclude_digit)
				{
					_action_param |= ActionValueStrconv.ExcludeDigit;
				}

				if (_exclude_symbol)
				{
					_action_param |= ActionValueStrconv.ExcludeSymbol;
				}

				return (int)_action_param;
			}
			set
			{
				// Decodes each bit back into its field and updates each exclude item's check mark,
				// so the menu shows the loaded state; bits not tested here are dropped.
				_action_param = (ActionValueStrconv)value;

				if ((_action_param & ActionValueStrconv.EnableDoubleClick) != 0)
				{
					_enable_doubleclick_conv = true;
				}
				else
				{
					_enable_doubleclick_conv = false;
				}

				if ((_action_param & ActionValueStrconv.EnableFileDrop) != 0)
				{
					this.AllowDrop = true;
				}
				else
				{
					this.AllowDrop = false;
				}

				if ((_action_param & ActionValueStrconv.ExcludeKana) != 0)
				{
					_exclude_kana = true;
				}
				else
				{
					_exclude_kana = false;
				}
				mnu_exclude_kana.Checked = _exclude_kana;

				if ((_action_param & ActionValueStrconv.ExcludeSpace) != 0)
				{
					_exclude_space = true;
				}
				else
				{
					_exclude_space = false;
				}
				mnu_exclude_space.Checked = _exclude_space;

				if ((_action_param & ActionValueStrconv.ExcludeAlpha) != 0)
				{
					_exclude_alpha = true;
				}
				else
				{
					_exclude_alpha = false;
				}
				mnu_exclude_alpha.Checked = _exclude_alpha;

				if ((_action_param & ActionValueStrconv.ExcludeDigit) != 0)
				{
					_exclude_digit = true;
				}
				else
				{
					_exclude_digit = false;
				}
				mnu_exclude_digit.Checked = _exclude_digit;

				if ((_action_param & ActionValueStrconv.ExcludeSymbol) != 0)
				{
					_exclude_symbol = true;
				}
				else
				{
					_exclude_symbol = false;
				}
				mnu_exclude_symbol.Checked = _exclude_symbol;
			}
		}
		public string ActionSound
		{
			get { return _action_sound; }
			set { _action_sound = value; }
		}

	#endregion


	#region コンストラクタ

		public Form_ChStrconv()
		{
			InitializeComponent();

			#region アイコンロード

			// Icons are read from manifest resources whose names are resolved relative to this
			// type's namespace.
			_icon[0]	= new Icon(GetType(), "res.Icon_Strconv0.ico");
			_icon[1]	= new Icon(GetType(), "res.Icon_Strconv1.ico");
			// The constructor builds every table up front. Dictionary.Add throws on a repeated
			// key, so an entry added twice would make construction fail.
			_icon_width	= _icon[0].Width;

			#endregion

			//全角半角文字種辞書
			#region _dictionary_ZenDigit

			_dictionary_ZenDigit.Add('０', '0');
			_dictionary_ZenDigit.Add('１', '1');
			_dictionary_ZenDigit.Add('２', '2');
			_dictionary_ZenDigit.Add('３', '3');
			_dictionary_ZenDigit.Add('４', '4');
			_dictionary_ZenDigit.Add('５', '5');
			_dictionary_ZenDigit.Add('６', '6');
			_dictionary_ZenDigit.Add('７', '7');
			_dictionary_ZenDigit.Add('８', '8');
			_dictionary_ZenDigit.Add('９', '9');

			#endregion


			#region _dictionary_ZenAlpha

			_dictionary_ZenAlpha.Add('Ａ', 'A');
			_dictionary_ZenAlpha.Add('Ｂ', 'B');
			_dictionary_ZenAlpha.Add('Ｃ', 'C');
			_dictionary_ZenAlpha.Add('Ｄ', 'D');
			_dictionary_ZenAlpha.Add('Ｅ', 'E');
			_dictionary_ZenAlpha.Add('Ｆ', 'F');
			_dictionary_ZenAlpha.Add('Ｇ', 'G');
			_dictionary_ZenAlpha.Add('Ｈ', 'H');
			_dictionary_ZenAlpha.Add('Ｉ', 'I');
			_dictionary_ZenAlpha.Add('Ｊ', 'J');
			_dictionary_ZenAlpha.Add('Ｋ', 'K');
			_dictionary_ZenAlpha.Add('Ｌ', 'L');
			_dictionary_ZenAlpha.Add('Ｍ', 'M');
			_dictionary_ZenAlpha.Add('Ｎ', 'N');
			_dictionary_ZenAlpha.Add('Ｏ', 'O');
			_dictionary_ZenAlpha.Add('Ｐ', 'P');
			_dictionary_ZenAlpha.Add('Ｑ', 'Q');
			_dictionary_ZenAlpha.Add('Ｒ', 'R');
			_dictionary_ZenAlpha.Add('Ｓ', 'S');
			_dictionary_ZenAlpha.Add('Ｔ', 'T');
			_dictionary_ZenAlpha.Add('Ｕ', 'U');
			_dictionary_ZenAlpha.Add('Ｖ', 'V');
			_dictionary_ZenAlpha.Add('Ｗ', 'W');
			_dictionary_ZenAlpha.Add('Ｘ', 'X');
			_dictionary_ZenAlpha.Add('Ｙ', 'Y');
			_dictionary_ZenAlpha.Add('Ｚ', 'Z');
			_dictionary_ZenAlpha.Add('ａ', 'a');
			_dictionary_ZenAlpha.Add('ｂ', 'b');
			_dictionary_ZenAlpha.Add('ｃ', 'c');
			_dictionary_ZenAlpha.Add('ｄ', 'd');
			_dictionary_ZenAlpha.Add('ｅ', 'e');
			_dictionary_ZenAlpha.Add('ｆ', 'f');
			_dictionary_ZenAlpha.Add('ｇ', 'g');
			_dictionary_ZenAlpha.Add('ｈ', 'h');
			_dictionary_ZenAlpha.Add('ｉ', 'i');
			_dictionary_ZenAlpha.Add('ｊ', 'j');
			_dictionary_ZenAlpha.Add('ｋ', 'k');
			_dictionary_ZenAlpha.Add('ｌ', 'l');
			_dictionary_ZenAlpha.Add('ｍ', 'm');
			_dictionary_ZenAlpha.Add('ｎ', 'n');
			_dictionary_ZenAlpha.Add('ｏ', 'o');
			_dictionary_ZenAlpha.Add('ｐ', 'p');
			_dictionary_ZenAlpha.Add('ｑ', 'q');
			_dictionary_ZenAlpha.Add('ｒ', 'r');
			_dictionary_ZenAlpha.Add('ｓ', 's');
			_dictionary_ZenAlpha.Add('ｔ', 't');
			_dictionary_ZenAlpha.Add('ｕ', 'u');
			_dictionary_ZenAlpha.Add('ｖ', 'v');
			_dictionary_ZenAlpha.Add('ｗ', 'w');
			_dictionary_ZenAlpha.Add('ｘ', 'x');
			_dictionary_ZenAlpha.Add('ｙ', 'y');
			_dictionary_ZenAlpha.Add('ｚ', 'z');

			#endregion


			#region _dictionary_ZenSymbol

			// Ideographic punctuation and corner brackets map to their half-width forms, and the
			// yen sign maps to a backslash. _dictionary_HanSymbol holds the exact inverse, so a
			// round trip restores each symbol.
			_dictionary_ZenSymbol.Add('、', '､');
			_dictionary_ZenSymbol.Add('。', '｡');
			_dictionary_ZenSymbol.Add('，', ',');
			_dictionary_ZenSymbol.Add('．', '.');
			_dictionary_ZenSymbol.Add('・', '･');
			_dictionary_ZenSymbol.Add('：', ':');
			_dictionary_ZenSymbol.Add('；', ';');
			_dictionary_ZenSymbol.Add('？', '?');
			_dictionary_ZenSymbol.Add('！', '!');
			_dictionary_ZenSymbol.Add('｀', '`');
			_dictionary_ZenSymbol.Add('＾', '^');
			_dictionary_ZenSymbol.Add('＿', '_');
			_dictionary_ZenSymbol.Add('／', '/');
			_dictionary_ZenSymbol.Add('｜', '|');
			_dictionary_ZenSymbol.Add('’', '\'');
			_dictionary_ZenSymbol.Add('”', '"');
			_dictionary_ZenSymbol.Add('（', '(');
			_dictionary_ZenSymbol.Add('）', ')');
			_dictionary_ZenSymbol.Add('［', '[');
			_dictionary_ZenSymbol.Add('］', ']');
			_dictionary_ZenSymbol.Add('｛', '{');
			_dictionary_ZenSymbol.Add('｝', '}');
			_dictionary_ZenSymbol.Add('「', '｢');
			_dictionary_ZenSymbol.Add('」', '｣');
			_dictionary_ZenSymbol.Add('＋', '+');
			_dictionary_ZenSymbol.Add('－', '-');
			_dictionary_ZenSymbol.Add('＝', '=');
			_dictionary_ZenSymbol.Add('＜', '<');
			_dictionary_ZenSymbol.Add('＞', '>');
			_dictionary_ZenSymbol.Add('￥', '\\');
			_dictionary_ZenSymbol.Add('＄', '$');
			_dictionary_ZenSymbol.Add('％', '%');
			_dictionary_ZenSymbol.Add('＃', '#');
			_dictionary_ZenSymbol.Add('＆', '&');
			_dictionary_ZenSymbol.Add('＊', '*');
			_dictionary_ZenSymbol.Add('＠', '@');

			#endregion


			#region _dictionary_ZenKanaOpaque

			// Each voiced or semi-voiced katakana becomes two half-width characters, e.g. ガ
			// becomes ｶ followed by ﾞ, so ToHan output can be longer than its input.
			_dictionary_ZenKanaOpaque.Add('ガ', new char[]{'ｶ', 'ﾞ'});
			_dictionary_ZenKanaOpaque.Add('ギ', new char[]{'ｷ', 'ﾞ'});
			_dictionary_ZenKanaOpaque.Add('グ', new char[]{'ｸ', 'ﾞ'});
			_dictionary_ZenKanaOpaque.Add('ゲ', new char[]{'ｹ', 'ﾞ'});
			_dictionary_ZenKanaOpaque.Add('ゴ', new char[]{'ｺ', 'ﾞ'});
			_dictionary_ZenKanaOpaque.Add('ザ', new char[]{'ｻ', 'ﾞ'});
			_dictionary_ZenKanaOpaque.Add('ジ', new char[]{'ｼ', 'ﾞ'});
			_dictionary_ZenKanaOpaque.Add('ズ', new char[]{'ｽ', 'ﾞ'});
			_dictionary_ZenKanaOpaque.Add('ゼ', new char[]{'ｾ', 'ﾞ'});
			_dictionary_ZenKanaOpaque.Add('ゾ', new char[]{'ｿ', 'ﾞ'});
			_dictionary_ZenKanaOpaque.Add('ダ', new char[]{'ﾀ', 'ﾞ'});
			_dictionary_ZenKanaOpaque.Add('ヂ', new char[]{'ﾁ', 'ﾞ'});
			_dictionary_ZenKanaOpaque.Add('ヅ', new char[]{'ﾂ', 'ﾞ'});
			_dictionary_ZenKanaOpaque.Add('デ', new char[]{'ﾃ', 'ﾞ'});
			_dictionary_ZenKanaOpaque.Add('ド', new char[]{'ﾄ', 'ﾞ'});
			_dictionary_ZenKanaOpaque.Add('バ', new char[]{'ﾊ', 'ﾞ'});
			_dictionary_ZenKanaOpaque.Add('ビ', new char[]{'ﾋ', 'ﾞ'});
			_dictionary_ZenKanaOpaque.Add('ブ', new char[]{'ﾌ', 'ﾞ'});
			_dictionary_ZenKanaOpaque.Add('ベ', new char[]{'ﾍ', 'ﾞ'});
			_dictionary_ZenKanaOpaque.Add('ボ', new char[]{'ﾎ', 'ﾞ'});
			_dictionary_ZenKanaOpaque.Add('パ', new char[]{'ﾊ', 'ﾟ'});
			_dictionary_ZenKanaOpaque.Add('ピ', new char[]{'ﾋ', 'ﾟ'});
			_dictionary_ZenKanaOpaque.Add('プ', new char[]{'ﾌ', 'ﾟ'});
			_dictionary_ZenKanaOpaque.Add('ペ', new char[]{'ﾍ', 'ﾟ'});
			_dictionary_ZenKanaOpaque.Add('ポ', new char[]{'ﾎ', 'ﾟ'});
			_dictionary_ZenKanaOpaque.Add('ヴ', new char[]{'ｳ', 'ﾞ'});

			#endregion


			#region _dictionary_ZenKana

			// Plain and small katakana, the long-vowel mark and the standalone voicing marks each
			// map to exactly one half-width character.
			_dictionary_ZenKana.Add('ァ', 'ｧ');
			_dictionary_ZenKana.Add('ア', 'ｱ');
			_dictionary_ZenKana.Add('ィ', 'ｨ');
			_dictionary_ZenKana.Add('イ', 'ｲ');
			_dictionary_ZenKana.Add('ゥ', 'ｩ');
			_dictionary_ZenKana.Add('ウ', 'ｳ');
			_dictionary_ZenKana.Add('ェ', 'ｪ');
			_dictionary_ZenKana.Add('エ', 'ｴ');
			_dictionary_ZenKana.Add('ォ', 'ｫ');
			_dictionary_ZenKana.Add('オ', 'ｵ');
			_dictionary_ZenKana.Add('カ', 'ｶ');
			_dictionary_ZenKana.Add('キ', 'ｷ');
			_dictionary_ZenKana.Add('ク', 'ｸ');
			_dictionary_ZenKana.Add('ケ', 'ｹ');
			_dictionary_ZenKana.Add('コ', 'ｺ');
			_dictionary_ZenKana.Add('サ', 'ｻ');
			_dictionary_ZenKana.Add('シ', 'ｼ');
			_dictionary_ZenKana.Add('ス', 'ｽ');
			_dictionary_ZenKana.Add('セ', 'ｾ');
			_dictionary_ZenKana.Add('ソ', 'ｿ');
			_dictionary_ZenKana.Add('タ', 'ﾀ');
			_dictionary_ZenKana.Add('チ', 'ﾁ');
			_dictionary_ZenKana.Add('ッ', 'ｯ');
			_dictionary_ZenKana.Add('ツ', 'ﾂ');
			_dictionary_ZenKana.Add('テ', 'ﾃ');
			_dictionary_ZenKana.Add('ト', 'ﾄ');
			_dictionary_ZenKana.Add('ナ', 'ﾅ');
			_dictionary_ZenKana.Add('ニ', 'ﾆ');
			_dictionary_ZenKana.Add('ヌ', 'ﾇ');
			_dictionary_ZenKana.Add('ネ', 'ﾈ');
			_dictionary_ZenKana.Add('ノ', 'ﾉ');
			_dictionary_ZenKana.Add('ハ', 'ﾊ');
			_dictionary_ZenKana.Add('ヒ', 'ﾋ');
			_dictionary_ZenKana.Add('フ', 'ﾌ');
			_dictionary_ZenKana.Add('ヘ', 'ﾍ');
			_dictionary_ZenKana.Add('ホ', 'ﾎ');
			_dictionary_ZenKana.Add('マ', 'ﾏ');
			_dictionary_ZenKana.Add('ミ', 'ﾐ');
			_dictionary_ZenKana.Add('ム', 'ﾑ');
			_dictionary_ZenKana.Add('メ', 'ﾒ');
			_dictionary_ZenKana.Add('モ', 'ﾓ');
			_dictionary_ZenKana.Add('ャ', 'ｬ');
			_dictionary_ZenKana.Add('ヤ', 'ﾔ');
			_dictionary_ZenKana.Add('ュ', 'ｭ');
			_dictionary_ZenKana.Add('ユ', 'ﾕ');
			_dictionary_ZenKana.Add('ョ', 'ｮ');
			_dictionary_ZenKana.Add('ヨ', 'ﾖ');
			_dictionary_ZenKana.Add('ラ', 'ﾗ');
			_dictionary_ZenKana.Add('リ', 'ﾘ');
			_dictionary_ZenKana.Add('ル', 'ﾙ');
			_dictionary_ZenKana.Add('レ', 'ﾚ');
			_dictionary_ZenKana.Add('ロ', 'ﾛ');
			_dictionary_ZenKana.Add('ワ', 'ﾜ');
			_dictionary_ZenKana.Add('ヲ', 'ｦ');
			_dictionary_ZenKana.Add('ン', 'ﾝ');
			_dictionary_ZenKana.Add('ー', 'ｰ');
			_dictionary_ZenKana.Add('゛', 'ﾞ');
			_dictionary_ZenKana.Add('゜', 'ﾟ');

			#endregion


			#region _dictionary_HanDigit

			_dictionary_HanDigit.Add('0', '０');
			_dictionary_HanDigit.Add('1', '１');
			_dictionary_HanDigit.Add('2', '２');
			_dictionary_HanDigit.Add('3', '３');
			_dictionary_HanDigit.Add('4', '４');
			_dictionary_HanDigit.Add('5', '５');
			_dictionary_HanDigit.Add('6', '６');
			_dictionary_HanDigit.Add('7', '７');
			_dictionary_HanDigit.Add('8', '８');
			_dictionary_HanDigit.Add('9', '９');

			#endregion


			#region _dictionary_HanAlpha

			_dictionary_HanAlpha.Add('A', 'Ａ');
			_dictionary_HanAlpha.Add('B', 'Ｂ');
			_dictionary_HanAlpha.Add('C', 'Ｃ');
			_dictionary_HanAlpha.Add('D', 'Ｄ');
			_dictionary_HanAlpha.Add('E', 'Ｅ');
			_dictionary_HanAlpha.Add('F', 'Ｆ');
			_dictionary_HanAlpha.Add('G', 'Ｇ');
			_dictionary_HanAlpha.Add('H', 'Ｈ');
			_dictionary_HanAlpha.Add('I', 'Ｉ');
			_dictionary_HanAlpha.Add('J', 'Ｊ');
			_dictionary_HanAlpha.Add('K', 'Ｋ');
			_dictionary_HanAlpha.Add('L', 'Ｌ');
			_dictionary_HanAlpha.Add('M', 'Ｍ');
			_dictionary_HanAlpha.Add('N', 'Ｎ');
			_dictionary_HanAlpha.Add('O', 'Ｏ');
			_dictionary_HanAlpha.Add('P', 'Ｐ');
			_dictionary_HanAlpha.Add('Q', 'Ｑ');
			_dictionary_HanAlpha.Add('R', 'Ｒ');
			_dictionary_HanAlpha.Add('S', 'Ｓ');
			_dictionary_HanAlpha.Add('T', 'Ｔ');
			_dictionary_HanAlpha.Add('U', 'Ｕ');
			_dictionary_HanAlpha.Add('V', 'Ｖ');
			_dictionary_HanAlpha.Add('W', 'Ｗ');
			_dictionary_HanAlpha.Add('X', 'Ｘ');
			_dictionary_HanAlpha.Add('Y', 'Ｙ');
			_dictionary_HanAlpha.Add('Z', 'Ｚ');
			_dictionary_HanAlpha.Add('a', 'ａ');
			_dictionary_HanAlpha.Add('b', 'ｂ');
			_dictionary_HanAlpha.Add('c', 'ｃ');
			_dictionary_HanAlpha.Add('d', 'ｄ');
			_dictionary_HanAlpha.Add('e', 'ｅ');
			_dictionary_HanAlpha.Add('f', 'ｆ');
			_dictionary_HanAlpha.Add('g', 'ｇ');
			_dictionary_HanAlpha.Add('h', 'ｈ');
			_dictionary_HanAlpha.Add('i', 'ｉ');
			_dictionary_HanAlpha.Add('j', 'ｊ');
			_dictionary_HanAlpha.Add('k', 'ｋ');
			_dictionary_HanAlpha.Add('l', 'ｌ');
			_dictionary_HanAlpha.Add('m', 'ｍ');
			_dictionary_HanAlpha.Add('n', 'ｎ');
			_dictionary_HanAlpha.Add('o', 'ｏ');
			_dictionary_HanAlpha.Add('p', 'ｐ');
			_dictionary_HanAlpha.Add('q', 'ｑ');
			_dictionary_HanAlpha.Add('r', 'ｒ');
			_dictionary_HanAlpha.Add('s', 'ｓ');
			_dictionary_HanAlpha.Add('t', 'ｔ');
			_dictionary_HanAlpha.Add('u', 'ｕ');
			_dictionary_HanAlpha.Add('v', 'ｖ');
			_dictionary_HanAlpha.Add('w', 'ｗ');
			_dictionary_HanAlpha.Add('x', 'ｘ');
			_dictionary_HanAlpha.Add('y', 'ｙ');
			_dictionary_HanAlpha.Add('z', 'ｚ');

			#endregion


			#region _dictionary_HanSymbol

			_dictionary_HanSymbol.Add('､', '、');
			_dictionary_HanSymbol.Add('｡', '。');
			_dictionary_HanSymbol.Add(',', '，');
			_dictionary_HanSymbol.Add('.', '．');
			_dictionary_HanSymbol.Add('･', '・');
			_dictionary_HanSymbol.Add(':', '：');
			_dictionary_HanSymbol.Add(';', '；');
			_dictionary_HanSymbol.Add('?', '？');
			_dictionary_HanSymbol.Add('!', '！');
			_dictionary_HanSymbol.Add('`', '｀');
			_dictionary_HanSymbol.Add('^', '＾');
			_dictionary_HanSymbol.Add('_', '＿');
			_dictionary_HanSymbol.Add('/', '／');
			_dictionary_HanSymbol.Add('|', '｜');
			_dictionary_HanSymbol.Add('\'', '’');
			_dictionary_HanSymbol.Add('"', '”');
			_dictionary_HanSymbol.Add('(', '（');
			_dictionary_HanSymbol.Add(')', '）');
			_dictionary_HanSymbol.Add('[', '［');
			_dictionary_HanSymbol.Add(']', '］');
			_dictionary_HanSymbol.Add('{', '｛');
			_dictionary_HanSymbol.Add('}', '｝');
			_dictionary_HanSymbol.Add('｢', '「');
			_dictionary_HanSymbol.Add('｣', '」');
			_dictionary_HanSymbol.Add('+', '＋');
			_dictionary_HanSymbol.Add('-', '－');
			_dictionary_HanSymbol.Add('=', '＝');
			_dictionary_HanSymbol.Add('<', '＜');
			_dictionary_HanSymbol.Add('>', '＞');
			_dictionary_HanSymbol.Add('\\', '￥');
			_dictionary_HanSymbol.Add('$', '＄');
			_dictionary_HanSymbol.Add('%', '％');
			_dictionary_HanSymbol.Add('#', '＃');
			_dictionary_HanSymbol.Add('&', '＆');
			_dictionary_HanSymbol.Add('*', '＊');
			_dictionary_HanSymbol.Add('@', '＠');

			#endregion


			#region _list_HanKanaOpaqueCandidate

			// Every base listed here also has a single-character entry in _dictionary_HanKana,
			// which _IsHanKana relies on when no pair matches.
			_list_HanKanaOpaqueCandidate.Add('ｳ');
			_list_HanKanaOpaqueCandidate.Add('ｶ');
			_list_HanKanaOpaqueCandidate.Add('ｷ');
			_list_HanKanaOpaqueCandidate.Add('ｸ');
			_list_HanKanaOpaqueCandidate.Add('ｹ');
			_list_HanKanaOpaqueCandidate.Add('ｺ');
			_list_HanKanaOpaqueCandidate.Add('ｻ');
			_list_HanKanaOpaqueCandidate.Add('ｼ');
			_list_HanKanaOpaqueCandidate.Add('ｽ');
			_list_HanKanaOpaqueCandidate.Add('ｾ');
			_list_HanKanaOpaqueCandidate.Add('ｿ');
			_list_HanKanaOpaqueCandidate.Add('ﾀ');
			_list_HanKanaOpaqueCandidate.Add('ﾁ');
			_list_HanKanaOpaqueCandidate.Add('ﾂ');
			_list_HanKanaOpaqueCandidate.Add('ﾃ');
			_list_HanKanaOpaqueCandidate.Add('ﾄ');
			_list_HanKanaOpaqueCandidate.Add('ﾊ');
			_list_HanKanaOpaqueCandidate.Add('ﾋ');
			_list_HanKanaOpaqueCandidate.Add('ﾌ');
			_list_HanKanaOpaqueCandidate.Add('ﾍ');
			_list_HanKanaOpaqueCandidate.Add('ﾎ');

			#endregion


			#region _dictionary_HanKanaOpaque

			// Only ﾊ through ﾎ have a ﾟ entry; any other base followed by ﾟ is converted as two
			// separate characters.
			_dictionary_HanKanaOpaque.Add("ｳﾞ", 'ヴ');
			_dictionary_HanKanaOpaque.Add("ｶﾞ", 'ガ');
			_dictionary_HanKanaOpaque.Add("ｷﾞ", 'ギ');
			_dictionary_HanKanaOpaque.Add("ｸﾞ", 'グ');
			_dictionary_HanKanaOpaque.Add("ｹﾞ", 'ゲ');
			_dictionary_HanKanaOpaque.Add("ｺﾞ", 'ゴ');
			_dictionary_HanKanaOpaque.Add("ｻﾞ", 'ザ');
			_dictionary_HanKanaOpaque.Add("ｼﾞ", 'ジ');
			_dictionary_HanKanaOpaque.Add("ｽﾞ", 'ズ');
			_dictionary_HanKanaOpaque.Add("ｾﾞ", 'ゼ');
			_dictionary_HanKanaOpaque.Add("ｿﾞ", 'ゾ');
			_dictionary_HanKanaOpaque.Add("ﾀﾞ", 'ダ');
			_dictionary_HanKanaOpaque.Add("ﾁﾞ", 'ヂ');
			_dictionary_HanKanaOpaque.Add("ﾂﾞ", 'ヅ');
			_dictionary_HanKanaOpaque.Add("ﾃﾞ", 'デ');
			_dictionary_HanKanaOpaque.Add("ﾄﾞ", 'ド');
			_dictionary_HanKanaOpaque.Add("ﾊﾞ", 'バ');
			_dictionary_HanKanaOpaque.Add("ﾋﾞ", 'ビ');
			_dictionary_HanKanaOpaque.Add("ﾌﾞ", 'ブ');
			_dictionary_HanKanaOpaque.Add("ﾍﾞ", 'ベ');
			_dictionary_HanKanaOpaque.Add("ﾎﾞ", 'ボ');
			_dictionary_HanKanaOpaque.Add("ﾊﾟ", 'パ');
			_dictionary_HanKanaOpaque.Add("ﾋﾟ", 'ピ');
			_dictionary_HanKanaOpaque.Add("ﾌﾟ", 'プ');
			_dictionary_HanKanaOpaque.Add("ﾍﾟ", 'ペ');
			_dictionary_HanKanaOpaque.Add("ﾎﾟ", 'ポ');

			#endregion


			#region _dictionary_HanKana

			// Used both for lone half-width kana and as the fallback for a candidate base whose
			// following mark forms no listed pair.
			_dictionary_HanKana.Add('ｧ', 'ァ');
			_dictionary_HanKana.Add('ｱ', 'ア');
			_dictionary_HanKana.Add('ｨ', 'ィ');
			_dictionary_HanKana.Add('ｲ', 'イ');
			_dictionary_HanKana.Add('ｩ', 'ゥ');
			_dictionary_HanKana.Add('ｳ', 'ウ');
			_dictionary_HanKana.Add('ｪ', 'ェ');
			_dictionary_HanKana.Add('ｴ', 'エ');
			_dictionary_HanKana.Add('ｫ', 'ォ');
			_dictionary_HanKana.Add('ｵ', 'オ');
			_dictionary_HanKana.Add('ｶ', 'カ');
			_dictionary_HanKana.Add('ｷ', 'キ');
			_dictionary_HanKana.Add('ｸ', 'ク');
			_dictionary_HanKana.Add('ｹ', 'ケ');
			_dictionary_HanKana.Add('ｺ', 'コ');
			_dictionary_HanKana.Add('ｻ', 'サ');
			_dictionary_HanKana.Add('ｼ', 'シ');
			_dictionary_HanKana.Add('ｽ', 'ス');
			_dictionary_HanKana.Add('ｾ', 'セ');
			_dictionary_HanKana.Add('ｿ', 'ソ');
			_dictionary_HanKana.Add('ﾀ', 'タ');
			_dictionary_HanKana.Add('ﾁ', 'チ');
			_dictionary_HanKana.Add('ｯ', 'ッ');
			_dictionary_HanKana.Add('ﾂ', 'ツ');
			_dictionary_HanKana.Add('ﾃ', 'テ');
			_dictionary_HanKana.Add('ﾄ', 'ト');
			_dictionary_HanKana.Add('ﾅ', 'ナ');
			_dictionary_HanKana.Add('ﾆ', 'ニ');
			_dictionary_HanKana.Add('ﾇ', 'ヌ');
			_dictionary_HanKana.Add('ﾈ', 'ネ');
			_dictionary_HanKana.Add('ﾉ', 'ノ');
			_dictionary_HanKana.Add('ﾊ', 'ハ');
			_dictionary_HanKana.Add('ﾋ', 'ヒ');
			_dictionary_HanKana.Add('ﾌ', 'フ');
			_dictionary_HanKana.Add('ﾍ', 'ヘ');
			_dictionary_HanKana.Add('ﾎ', 'ホ');
			_dictionary_HanKana.Add('ﾏ', 'マ');
			_dictionary_HanKana.Add('ﾐ', 'ミ');
			_dictionary_HanKana.Add('ﾑ', 'ム');
			_dictionary_HanKana.Add('ﾒ', 'メ');
			_dictionary_HanKana.Add('ﾓ', 'モ');
			_dictionary_HanKana.Add('ｬ', 'ャ');
			_dictionary_HanKana.Add('ﾔ', 'ヤ');
			_dictionary_HanKana.Add('ｭ', 'ュ');
			_dictionary_HanKana.Add('ﾕ', 'ユ');
			_dictionary_HanKana.Add('ｮ', 'ョ');
			_dictionary_HanKana.Add('ﾖ', 'ヨ');
			_dictionary_HanKana.Add('ﾗ', 'ラ');
			_dictionary_HanKana.Add('ﾘ', 'リ');
			_dictionary_HanKana.Add('ﾙ', 'ル');
			_dictionary_HanKana.Add('ﾚ', 'レ');
			_dictionary_HanKana.Add('ﾛ', 'ロ');
			_dictionary_HanKana.Add('ﾜ', 'ワ');
			_dictionary_HanKana.Add('ｦ', 'ヲ');
			_dictionary_HanKana.Add('ﾝ', 'ン');
			_dictionary_HanKana.Add('ｰ', 'ー');
			_dictionary_HanKana.Add('ﾞ', '゛');
			_dictionary_HanKana.Add('ﾟ', '゜');

			#endregion
		}

	#endregion


	#region メソッド

		private void Form_ChStrconv_Load(object sender, EventArgs e)
		{
			// Adds the property item once the form has loaded; the guard inside stops a second
			// copy.
			InsertAlternatePropMenuItem();
		}

		public override void InsertAlternatePropMenuItem()
		{
			// The name check on the first item keeps repeated calls from inserting the property
			// item twice. It goes in at index 0, with its separator at index 1.
			if (ShowPropertyMenuItem && (contextMenuStrip_strconv.Items[0].Name != "AlternatePropMenuItem"))
			{
				ToolStripMenuItem	menu			= new ToolStripMenuItem("プロパティ(&P)...");
									menu.Name		= "AlternatePropMenuItem";
									menu.Click		+= new EventHandler(OnSetupMenuClick);
				ToolStripSeparator	separator		= new ToolStripSeparator();
				contextMenuStrip_strconv.Items.Insert(0, menu);
				contextMenuStrip_strconv.Items.Insert(1, separator);
			}
		}

		public override void RemoveAlternatePropMenuItem()
		{
			// The separator at index 1 is removed before the item at 0. Removing 0 first would
			// shift the separator to 0, and the second RemoveAt would then drop an exclude item.
			if (!ShowPropertyMenuItem && (contextMenuStrip_strconv.Items[0].Name == "AlternatePropMenuItem"))
			{
				contextMenuStrip_strconv.Items[0].Click -= new EventHandler(OnSetupMenuClick);
				contextMenuStrip_strconv.Items.RemoveAt(1);
				contextMenuStrip_strconv.Items.RemoveAt(0);
			}
		}

		private void Form_ChStrconv_DragEnter(object sender, DragEventArgs e)
		{
			// ドラッグされたデータ形式を調べ、ファイルのときはコピーになる
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				// For any other data Effect is left unset, so the drop is refused.
				e.Effect = DragDropEffects.Copy;
			}
		}

		private void Form_ChStrconv_DragDrop(object sender, DragEventArgs e)
		{
			// ドロップされたデータ形式を調べ、ファイルのときは処理する
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] drop_file_array = (string[])e.Data.GetData(DataFormats.FileDrop);
                // Batches of more than ten names go to the worker so the form stays responsive; up
                // to ten are renamed inline here.
                if (drop_file_array.Length > 10)
                {
					// RunWorkerAsync throws while the worker is still busy with an earlier drop.
					if (backgroundWorker1.IsBusy)
					{
						CsWin32.CsBeep();
						return;
					}
					// The busy cursor is restored in backgroundWorker1_RunWorkerCompleted.
					this.Cursor = Cursors.AppStarting;
					backgroundWorker1.RunWorkerAsync(drop_file_array);
                    return;
				}

				// Set once any rename succeeds, so a single sound plays per drop however many
				// files changed.
				bool succeeded = false;

				foreach (string drop_file in drop_file_array)
				{
					string	dir			= "";
                    string	file		= "";
                    string	extention	= "";
					// A name the Path helpers reject is skipped rather than aborting the whole
					// batch.
					try
                    {
						dir			= Path.GetDirectoryName(drop_file);
						file		= Path.GetFileNameWithoutExtension(drop_file);
						extention	= Path.GetExtension(drop_file);
					}
					catch
                    {
						continue;
					}

					// Only the name without its extension is converted, and the original extension
					// is reattached. For example, in ToHan mode ＡＢＣ.txt becomes ABC.txt, while a
					// full-width extension stays as it is.
					if (file != "")
                    {
						string	file_cnv	= _ConvertStrconv(file);
						// An unchanged name needs no move, and an empty result would leave nothing
						// but the extension.
						if ((file_cnv != file) && (file_cnv != ""))
                        {
							string	fullpath_cnv	= Path.Combine(dir, file_cnv + extention);
							try
                            {
								// A failed move is ignored and the remaining files are still
								// tried.
								File.Move(drop_file, fullpath_cnv);
								succeeded = true;
							}
							catch
                            {
							}
						}
					}
				}

				if (succeeded)
				{
					_PlaySound();
				}
			}
		}
		
		private void Form_ChStrconv_MouseClick(object sender, MouseEventArgs e)
		{
			// The context menu opens only on a right click with Shift not held.
			if ((e.Button == MouseButtons.Right) && (!CsWin32.CsGetAsyncKeyState(Keys.ShiftKey)))
			{
				//右クリックメニュー
				contextMenuStrip_strconv.Show(this, e.Location);
			}
		}

		private void Form_ChStrconv_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Shift+double-click steps _action_mode to the next mode, wrapping from MaxValue back
			// to MinValue, and repaints so the matching icon shows.
			if (CsWin32.CsGetAsyncKeyState(Keys.ShiftKey))
			{
				if (++_action_mode > (int)ActionValueStrconv.MaxValue)
				{
					_action_mode = (int)ActionValueStrconv.MinValue;
				}
				Refresh();
			}
			else
			{
				// Without Shift, the clipboard conversion runs only when it is enabled through
				// ActionParam.
				if (!_enable_doubleclick_conv)
				{
					return;
				}

				//クリップボードからテキストを得る
				IDataObject	dataObj = Clipboard.GetDataObject();
				// Either text format counts as text; GetText then reads the Unicode text.
				if (dataObj.GetDataPresent(DataFormats.Text) || dataObj.GetDataPresent(DataFormats.UnicodeText))
				{
					string	org_str	= Clipboard.GetText();
					string	cnv_str	= _ConvertStrconv(org_str);
					// The clipboard is written and the sound played only when the conversion
					// changed something.
					if ((cnv_str != org_str) && (cnv_str != ""))
					{
						Clipboard.SetText(cnv_str);
						_PlaySound();
					}
				}
			}
		}
		
		private void mnu_exclude_kana_Click(object sender, EventArgs e)
		{
			// Each menu handler flips its flag and mirrors it in the check mark; the new value
			// reaches callers through the ActionParam getter.
			_exclude_kana = !_exclude_kana;
			mnu_exclude_kana.Checked = _exclude_kana;
		}
		
		private void mnu_exclude_space_Click(object sender, EventArgs e)
		{
			_exclude_space = !_exclude_space;
			mnu_exclude_space.Checked = _exclude_space;
		}
		
		private void mnu_exclude_alpha_Click(object sender, EventArgs e)
		{
			_exclude_alpha = !_exclude_alpha;
			mnu_exclude_alpha.Checked = _exclude_alpha;
		}
		
		private void mnu_exclude_digit_Click(object sender, EventArgs e)
		{
			_exclude_digit = !_exclude_digit;
			mnu_exclude_digit.Checked = _exclude_digit;
		}
		
		private void mnu_exclude_symbol_Click(object sender, EventArgs e)
		{
			_exclude_symbol = !_exclude_symbol;
			mnu_exclude_symbol.Checked = _exclude_symbol;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics	grp		= e.Graphics;
			// Centers the icon horizontally, and vertically within the area below CaptionHeight.
			// For example, a 70-pixel-high form with a 20-pixel caption and a 32-pixel icon gives
			// top = (70 - 20 - 32) / 2 = 9, so it is drawn at y 29.
			int			left	= (this.Width - _icon_width) / 2;
			int			top		= (this.Height - CaptionHeight - _icon_width) / 2;

			grp.DrawIcon(_icon[_action_mode], left, top + CaptionHeight);

			base.OnPaint(e);
		}

		private void _PlaySound()
		{
			// Exceptions raised while creating or starting the player are swallowed, so a rename
			// or clipboard change is never undone by a sound problem.
			if (_action_sound != "")
			{
				try
				{
					SoundPlayer PLAYER = new SoundPlayer(_action_sound);
					PLAYER.Play();
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Picks the direction from _action_mode: ToHan converts to half-width, ToZen to
		/// full-width, and any other value returns the input unchanged. An empty string is returned
		/// as is.
		/// </summary>
		private string _ConvertStrconv(string org_str)
		{
			if (org_str == "")
			{
				return org_str;
			}

			string	cnv_str;
			switch ((ActionValueStrconv)_action_mode)
			{
				case ActionValueStrconv.ToHan:
					cnv_str = _ConvertHanCase(org_str);
					break;

				case ActionValueStrconv.ToZen:
					cnv_str = _ConvertZenCase(org_str);
					break;

				default:
					return org_str;
			}

			return cnv_str;
		}

		private string _ConvertHanCase(string org_str)
		{
			// One pass over the input: the first table that holds the character wins, and an
			// excluded category appends the original. Characters found in no table, such as kanji,
			// hiragana and text already half-width, are copied as is.
			StringBuilder	sb	= new StringBuilder();
			char			cc_cnv;
			char[]			cca_cnv;

			foreach (char cc in org_str)
			{
				// 全角数字
				if (_IsZenDigit(cc, out cc_cnv))
				{
					if (_exclude_digit)
					{
						sb.Append(cc);
					}
					else
					{
						sb.Append(cc_cnv);
					}
				}
				// 全角アルファベット
				else if (_IsZenAlpha(cc, out cc_cnv))
				{
					if (_exclude_alpha)
					{
						sb.Append(cc);
					}
					else
					{
						sb.Append(cc_cnv);
					}
				}
				// 全角記号
				else if (_IsZenSymbol(cc, out cc_cnv))
				{
					if (_exclude_symbol)
					{
						sb.Append(cc);
					}
					else
					{
						sb.Append(cc_cnv);
					}
				}
				// 全角カナ（2文字）
				else if (_IsZenKanaOpaque(cc, out cca_cnv))
				{
					if (_exclude_kana)
					{
						sb.Append(cc);
					}
					else
					{
						// Appends both characters, so e.g. パ becomes ﾊﾟ.
						sb.Append(cca_cnv);
					}
				}
				// 全角カナ（単一）
				else if (_IsZenKana(cc, out cc_cnv))
				{
					if (_exclude_kana)
					{
						sb.Append(cc);
					}
					else
					{
						sb.Append(cc_cnv);
					}
				}
				// 全角スペース
				else if (cc == '　')
				{
					if (_exclude_space)
					{
						sb.Append(cc);
					}
					else
					{
						// The ideographic space becomes an ASCII space.
						sb.Append(' ');
					}
				}
				else
				{
					sb.Append(cc);
				}
			}

			return sb.ToString();
		}

		private string _ConvertZenCase(string str)
		{
			// Walks by index because a half-width base and its following voicing mark may collapse
			// into one character. cc2 is '\0' past the end, which never matches a mark, so the
			// last character is always handled alone.
			StringBuilder	sb	= new StringBuilder();

			for (int idx = 0; idx < str.Length; idx++)
			{
				char	cc1		= str[idx];
				char	cc2		= ((idx + 1) < str.Length) ? str[idx + 1] : '\0';
				char	cc_cnv;

				// 半角カナ
				int	colapsed_flag	= _IsHanKana(cc1, cc2, out cc_cnv);
				// Kana is tested first and returns 2 for a joined pair, 1 for a single kana and 0
				// for no match.
				if (colapsed_flag > 0)
				{
					if (colapsed_flag == 2)
					{
						if (_exclude_kana)
						{
							sb.Append(cc1);
							sb.Append(cc2);
						}
						else
						{
							sb.Append(cc_cnv);
						}
						// Skips the mark just consumed. With _exclude_kana, the base and mark are
						// both copied unchanged instead.
						idx++;
					}
					else if (colapsed_flag == 1)
					{
						if (_exclude_kana)
						{
							sb.Append(cc1);
						}
						else
						{
							sb.Append(cc_cnv);
						}
					}
				}
				// 半角スペース
				else if (cc1 == ' ')
				{
					if (_exclude_space)
					{
						sb.Append(cc1);
					}
					else
					{
						// The ASCII space becomes the ideographic space.
						sb.Append('　');
					}
				}
				// 半角数字
				else if (_IsHanDigit(cc1, out cc_cnv))
				{
					if (_exclude_digit)
					{
						sb.Append(cc1);
					}
					else
					{
						sb.Append(cc_cnv);
					}
				}
				// 半角アルファベット
				else if (_IsHanAlpha(cc1, out cc_cnv))
				{
					if (_exclude_alpha)
					{
						sb.Append(cc1);
					}
					else
					{
						sb.Append(cc_cnv);
					}
				}
				// 半角記号
				else if (_IsHanSymbol(cc1, out cc_cnv))
				{
					if (_exclude_symbol)
					{
						sb.Append(cc1);
					}
					else
					{
						sb.Append(cc_cnv);
					}
				}
				else
				{
					sb.Append(cc1);
				}
			}

			return sb.ToString();
		}

		private bool _IsZenSymbol(char cc, out char cc_cnv)
		{
			// Every _Is* helper has this shape: on a hit it returns true with the mapped
			// character, on a miss false with '\0'.
			if (_dictionary_ZenSymbol.ContainsKey(cc))
			{
				cc_cnv = _dictionary_ZenSymbol[cc];
				return true;
			}
			else
			{
				cc_cnv = '\0';
				return false;
			}
		}

		private bool _IsZenKanaOpaque(char cc, out char[] cc_cnva)
		{
			// Returns the array stored in the table itself, so writing into it would alter later
			// conversions; _ConvertHanCase only appends it.
			if (_dictionary_ZenKanaOpaque.ContainsKey(cc))
			{
				cc_cnva = _dictionary_ZenKanaOpaque[cc];
				return true;
			}
			else
			{
				cc_cnva = null;
				return false;
			}
		}

		private bool _IsZenKana(char cc, out char cc_cnv)
		{
			if (_dictionary_ZenKana.ContainsKey(cc))
			{
				cc_cnv = _dictionary_ZenKana[cc];
				return true;
			}
			else
			{
				cc_cnv = '\0';
				return false;
			}
		}

		private bool _IsZenDigit(char cc, out char cc_cnv)
		{
			if (_dictionary_ZenDigit.ContainsKey(cc))
			{
				cc_cnv = _dictionary_ZenDigit[cc];
				return true;
			}
			else
			{
				cc_cnv = '\0';
				return false;
			}
		}

		private bool _IsZenAlpha(char cc, out char cc_cnv)
		{
			if (_dictionary_ZenAlpha.ContainsKey(cc))
			{
				cc_cnv = _dictionary_ZenAlpha[cc];
				return true;
			}
			else
			{
				cc_cnv = '\0';
				return false;
			}
		}

		private bool _IsHanSymbol(char cc, out char cc_cnv)
		{
			if (_dictionary_HanSymbol.ContainsKey(cc))
			{
				cc_cnv = _dictionary_HanSymbol[cc];
				return true;
			}
			else
			{
				cc_cnv = '\0';
				return false;
			}
		}

		private int _IsHanKana(char cc1, char cc2, out char cc_cnv)
		{
			// Traces: for ﾊ then ﾟ, the key ﾊﾟ is found, giving パ and 2. For ｶ then ﾟ, no key
			// matches, so ｶ becomes カ with 1 and the ﾟ becomes ゜ on the next step. For ｱ then ﾞ, ｱ
			// is no candidate, so it becomes ア with 1.
			if (_list_HanKanaOpaqueCandidate.Contains(cc1))
			{
				if ((cc2 == 'ﾞ') || (cc2 == 'ﾟ'))
				{
					string	cc_index = cc1.ToString() + cc2.ToString();
					if (_dictionary_HanKanaOpaque.ContainsKey(cc_index))
					{
						cc_cnv = _dictionary_HanKanaOpaque[cc_index];
						return 2;
					}
				}
				// Every candidate has an entry in _dictionary_HanKana, so this indexer finds a
				// value.
				cc_cnv = _dictionary_HanKana[cc1];
				return 1;
			}
			else
			{
				if (_dictionary_HanKana.ContainsKey(cc1))
				{
					cc_cnv = _dictionary_HanKana[cc1];
					return 1;
				}
			}
			cc_cnv = '\0';
			return 0;
		}

		private bool _IsHanDigit(char cc, out char cc_cnv)
		{
			if (_dictionary_HanDigit.ContainsKey(cc))
			{
				cc_cnv = _dictionary_HanDigit[cc];
				return true;
			}
			else
			{
				cc_cnv = '\0';
				return false;
			}
		}

		private bool _IsHanAlpha(char cc, out char cc_cnv)
		{
			if (_dictionary_HanAlpha.ContainsKey(cc))
			{
				cc_cnv = _dictionary_HanAlpha[cc];
				return true;
			}
			else
			{
				cc_cnv = '\0';
				return false;
			}
		}

		private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			bool	succeeded = false;

			// The same array that the drop handler passed to RunWorkerAsync.
			string[]	drop_file_array = (string[])e.Argument;
			// Runs the same rename loop as the inline drop path, but on a worker thread.
			foreach (string drop_file in drop_file_array)
			{
				string	dir			= "";
				string	file		= "";
				string	extention	= "";
				try
				{
					dir			= Path.GetDirectoryName(drop_file);
					file		= Path.GetFileNameWithoutExtension(drop_file);
					extention	= Path.GetExtension(drop_file);
				}
				catch
				{
					continue;
				}

				if (file != "")
				{
					string	file_cnv	= _ConvertStrconv(file);
					if ((file_cnv != file) && (file_cnv != ""))
					{
						string	fullpath_cnv	= Path.Combine(dir, file_cnv + extention);
						try
						{
							File.Move(drop_file, fullpath_cnv);
							succeeded = true;
						}
						catch
						{
						}
					}
				}
			}

			// "Nothing renamed" is reported through e.Cancel, which the worker surfaces as
			// Cancelled in the completion event.
			if (!succeeded)
			{
				e.Cancel = true;
			}
		}

		private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// The sound plays only when some rename succeeded, and the cursor set by the drop
			// handler is restored in either case.
			if (!e.Cancelled)
			{
				_PlaySound();
			}
			this.Cursor = Cursors.Arrow;
		}

	#endregion
	}
}
