/*
 * Holds the icon and the text for one balloon tip in two public fields. The parameterless
 * constructor gives no icon and empty text, and the second constructor takes both values.
 */
using System.Windows.Forms;

namespace ULPipe3
{
	//=========================================================================
	// public class: BalloonTip
	// remarks:		バルーンチップの表示内容を保存
	//=========================================================================
	public class BalloonTip
	{
		//--------------------------------------------------------
		// public property: 
		//--------------------------------------------------------
		public ToolTipIcon	TipIcon;
		public string		TipText;

		//--------------------------------------------------------
		// constructor 
		//--------------------------------------------------------
		public BalloonTip()
		{
			this.TipIcon = ToolTipIcon.None;
			// The default is an empty string, not null, so code that reads TipText from a default
			// instance gets a usable string.
			this.TipText = "";
		}

		//--------------------------------------------------------
		// constructor
		//--------------------------------------------------------
		public BalloonTip(ToolTipIcon icon, string text)
		{
			this.TipIcon = icon;
			this.TipText = text;
		}
		
	}
}
