// stubs/: Factory7's imaging helper, which is not to be had. Written with the one member that
// ULPipe3 calls (Form_ChLaunch's menu icons).
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Factory7.Imaging
{
	public static class Imaging7
	{
		/// <summary>
		/// ビットマップを指定の大きさに拡大縮小した新しいビットマップを返す
		/// </summary>
		public static Bitmap ResizeBitmap( Bitmap src, int width, int height )
		{
			Bitmap dst = new Bitmap( width, height ) ;
			using( Graphics g = Graphics.FromImage( dst ) ){
				g.InterpolationMode = InterpolationMode.HighQualityBicubic ;
				g.DrawImage( src, 0, 0, width, height ) ;
			}
			return dst ;
		}
	}
}
