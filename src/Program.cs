using System;
using System.Windows.Forms;


namespace ULPipe3
{
	static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイント
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles() ;
			Application.Run( new Form1() ) ;
		}
	}
}
