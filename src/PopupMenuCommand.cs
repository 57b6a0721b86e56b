using System.Windows.Forms;


namespace ULPipe3
{
	/// <summary>
	/// Menuコマンド
	/// </summary>
	public enum PopupMenuCommand {

		// 設定系
		Quit					= 0,	// 終了
		/// <summary>
		/// Corner codes follow numeric-keypad positions, 1, 3, 7, 9.
		/// </summary>
		JumpBottomLeft		   = 1,	// パネル移動：左下へ
		JumpBottomRight		  = 3,	// パネル移動：右下へ
		JumpTopLeft			 = 7,	// パネル移動：左上へ
		JumpTopRight			= 9,	// パネル移動：右上へ

		// 情報
		AboutBox				= 101,
		SetupBox				= 102,

		// メモ機能
		NewMemo				 = 201,	// 新規追加
		DuplicateMemo		   = 202,
		DeleteMemo			  = 203,
		ClipCopyMemo			= 204,	// 現在選択しているメモをクリップボードに転送する
		/// <summary>
		/// Notification codes start at 211, apart from the user commands at 201..204.
		/// </summary>
		MemoUpdated			 = 211,	// 自動メモ更新通知モード
		MemoUpdatedEz		   = 212,	// 簡易画面更新モード
		MemoMoved				= 213,
		MemoBackVisible			= 221,	// 背面に表示
		MemoFrontVisible		= 222,	// 前面に表示
		MemoHide				= 223,	// 非表示
		MemoBackView			= 224,
		MemoFrontView			= 225,
		MemoShow				= 226,	// 表示

		// プラギンstart
		PluginStart1			= 301,
		PluginStart2			= 302,
		PluginStart3			= 303,
		PluginStart4			= 304,
	}

}
