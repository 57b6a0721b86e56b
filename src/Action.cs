namespace ULPipe3
{
	/// <summary>
	/// 画像ファイル分割＆統合処理
	/// </summary>
	public enum ActionValueFilediv {

		/// <summary>
		/// Bits 0x00FF hold the mode, kept within MinValue..MaxValue; higher bits are independent
		/// flags that may be ORed in.
		/// </summary>
		MinValue	= 0,

		/// <summary>
		/// 分割処理
		/// </summary>
		Divide = 0x00,
		/// <summary>
		/// 統合処理
		/// </summary>
		Merge = 0x01,

    MaxValue = 0x01,

		/// <summary>
		/// 分割後に分割元ファイルを削除する
		/// </summary>
		DeleteAfterDivide = 0x0100,
		/// <summary>
		/// Has the same role as DeleteAfterDivide but on its own bit, so both can be set together.
		/// </summary>
		DeleteAfterMerge = 0x0200,

	}

	/// <summary>
	/// フォルダ情報取得
	/// </summary>
	public enum ActionValueFilinfo : int {

		/// <summary>
		/// Output format, sort direction, sort key and display flags all share this one int value.
		/// </summary>
		MinValue	= 0,

		/// <summary>
		/// CSV形式
		/// </summary>
		OutCsv = 0x0000,

		/// <summary>
		/// HTML形式
		/// </summary>
		OutHtml = 0x0001,

    /// <summary>
    /// SortAscend shares the value 0x0001 with OutHtml and MaxValue, so a value alone can't tell
    /// them apart; mask with SortMASK1 for the direction and SortMASK2 for the key.
    /// </summary>
    MaxValue = 0x0001,

		/// <summary>
		/// 昇順
		/// </summary>
		SortAscend = 0x0001,
		
		/// <summary>
		/// 降順
		/// </summary>
		SortDescend = 0x0002,

		/// <summary>
		/// ソートマスク
		/// </summary>
		SortMASK1 = 0x0000000f,

		/// <summary>
		/// パス名でソート
		/// </summary>
		SortPathName = 0x0000010,

		/// <summary>
		/// 拡張子でソート
		/// </summary>
		SortExtension = 0x0000020,

		/// <summary>
		/// 日付でソート
		/// </summary>
		SortFileTime = 0x0000040,

		
		/// <summary>
		/// ファイルサイズでソート
		/// </summary>
		SortFileSize = 0x0000080,

		/// <summary>
		/// ソートマスク
		/// </summary>
		SortMASK2 = 0x00000f0,

		/// <summary>
		/// 再帰的に取得する
		/// </summary>
		FindRecursive = 0x00000100,

		/// <summary>
		/// ディレクトリを表示する
		/// </summary>
		ShowDirectory = 0x00000200,
		

		/// <summary>
		/// ファイルサイズを表示する
		/// </summary>
		ShowFileSize = 0x0000000400,

		/// <summary>
		/// 日付を表示する
		/// </summary>
		ShowFileTime = 0x0000000800,

		/// <summary>
		/// バージョンを表示する
		/// </summary>
		ShowFileVer = 0x00000001000,

	}

	/// <summary>
	/// 変換 - 項目:文字変換(半角全角)
	/// </summary>
	public enum ActionValueStrconv {

		/// <summary>
		/// The low bits pick half or full width; the flags from 0x0010 up combine freely with that
		/// choice.
		/// </summary>
		MinValue	= 0,

		/// <summary>
		/// 半角化
		/// </summary>
		ToHan = 0,

		/// <summary>
		/// 全角化
		/// </summary>
		ToZen = 0x01,

    /// <summary>
    /// ToZen and MaxValue share 0x01, so the mode is a value test, not a flag test.
    /// </summary>
    MaxValue = 0x01,

		/// <summary>
		/// ダブルクリックで変換対象リストにファイルを追加する
		/// </summary>
		EnableDoubleClick = 0x0010,

		/// <summary>
		/// ファイルをドロプして変換対象リストにファイルを追加する
		/// </summary>
		EnableFileDrop = 0x0020,

		/// <summary>
		/// "ｶﾞ"や"ﾊﾟ"などの語句を変換の対象から除外する
		/// </summary>
		ExcludeKana = 0x0100,

		/// <summary>
		/// ファイル名に含まれるスペース" "を変換の対象から除外する
		/// </summary>
		ExcludeSpace = 0x0200,

		/// <summary>
		/// ファイル名に含まれるアルファベットを変換の対象から除外する
		/// </summary>
		ExcludeAlpha = 0x0400,

		/// <summary>
		/// ファイル名に含まれる半角数値を変換の対象から除外する
		/// </summary>
		ExcludeDigit = 0x0800,

		/// <summary>
		/// ファイル名に含まれる記号を変換の対象から除外する
		/// </summary>
		ExcludeSymbol = 0x1000,

	}

	/// <summary>
	/// 変換 - 項目:大文字小文字変換
	/// </summary>
	public enum ActionValueUplow {
		
		/// <summary>
		/// Modes 0..2 occupy the low bits, flags start at 0x0010, so a value such as 0x0112 is
		/// ToTitle plus file drop plus extension only.
		/// </summary>
		MinValue	= 0,

		/// <summary>
		/// 小文字化
		/// </summary>
		ToLower = 0x00,

		/// <summary>
		/// 大文字化
		/// </summary>
		ToUpper = 0x01,

		/// <summary>
		/// ファイル名をタイトル化する
		/// </summary>
		ToTitle = 0x02,

    MaxValue = 0x02,

		/// <summary>
		/// ダブルクリックで変換対象リストにファイルを追加する
		/// </summary>
		EnableDoubleClick = 0x0010,

		/// <summary>
		/// ファイルをドロプして変換対象リストにファイルを追加する
		/// </summary>
		EnableFileDrop = 0x0020,

		/// <summary>
		/// 拡張子のみの変換とする
		/// </summary>
		ExtensionOnly = 0x0100,

		/// <summary>
		/// 拡張子を変換から除外する
		/// </summary>
		ExcludeExtension = 0x0200,

		/// <summary>
		/// 全角のアルファベットを変換の対象から除外する
		/// </summary>
		ExcludeZenAlpha = 0x0400,

		/// <summary>
		/// 変換時にJPEGファイルに変換する
		/// </summary>
		ConvertJpeg = 0x0800,
	}

}
