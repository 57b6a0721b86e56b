/*
 * Declares the border shapes for a panel board and the choices for where a child screen is drawn.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Forms;


namespace ULPipe3
{
	/// <summary>
	/// パネルボードのボーダー形状
	/// </summary>
	public enum PanelBorderStyle {
		None = 0,
		Single,
		Sunken,
		Raised,
		Modern
	}

	/// <summary>
	/// 子画面の描画位置
	/// </summary>
	public enum ChildAlignment {
		Right = 0,
		Left,
		Down,
		Up
	}

}
