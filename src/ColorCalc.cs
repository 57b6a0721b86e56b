/*
 * Derives drawing colors from a base color: CalcColorByYUV picks a text color that contrasts with
 * a background by shifting its luma, and the grip helpers produce lighter and darker shades by
 * fixed offsets. Every channel passes through _ColVal before Color.FromArgb receives it.
 */
using System.Drawing;


namespace ULPipe3
{
    public static class ColorCalc
    {


		/// <summary>
		/// 背景色から文字色を計算する
		/// </summary>
		/// <param name="R">背景色のR配色</param>
		/// <param name="G">背景色のG配色</param>
		/// <param name="B">背景色のB配色</param>
		/// <returns>算出された文字色</returns>
		public static Color CalcColorByYUV( int R , int G , int B )
		{
			//背景色をYUV変換する
			int Y = (int)(0.299 * R + 0.587 * G + 0.114 * B);
			int U = (int)(-0.169 * R + -0.331* G + 0.5 * B);
			int V = (int)(0.5 * R + -0.419* G + -0.081 * B);

			//Yをコントラスト調整
			if( Y > 128 ) {
				Y -= 40;
			} else {
				Y += 40;
			}
			//YUVをRGBに逆変換
			int destR = _ColVal((int)( Y + 1.402 * V ));
			int destG = _ColVal((int)( Y - 0.344 * U + -0.714 * V ));
			int destB = _ColVal((int)( Y + 1.772 * U ));

			return Color.FromArgb( destR , destG , destB );
		}

		/// <summary>
		/// 基準色からグリップ描画用の4色を計算する
		/// </summary>
		/// <param name="col">基準色</param>
		/// <param name="col1">明るい色(+60)</param>
		/// <param name="col2">暗い色(-20)</param>
		/// <param name="col3">暗い色(-40)</param>
		/// <param name="col4">暗い色(-80)</param>
		public static void CalcGripColor4( Color col , out Color col1 , out Color col2 , out Color col3 , out Color col4 )
		{
      int R = col.R;
      int G = col.G;
      int B = col.B;
			col1 = Color.FromArgb( _ColVal( R + 60 ) , _ColVal( G + 60 ) , _ColVal( B + 60 ) );
			col2 = Color.FromArgb( _ColVal( R - 20 ) , _ColVal( G - 20 ) , _ColVal( B - 20 ) );
			col3 = Color.FromArgb( _ColVal( R - 40 ) , _ColVal( G - 40 ) , _ColVal( B - 40 ) );
			col4 = Color.FromArgb( _ColVal( R - 80 ) , _ColVal( G - 80 ) , _ColVal( B - 80 ) );
		}

		/// <summary>
		/// 基準色からグリップ描画用の2色を計算する
		/// </summary>
		/// <param name="col">基準色</param>
		/// <param name="col1">明るい色(+60)</param>
		/// <param name="col2">暗い色(-20)</param>
		public static void CalcGripColor2( Color col , out Color col1 , out Color col2 )
		{
      int R = col.R;
      int G = col.G;
      int B = col.B;
			col1 = Color.FromArgb( _ColVal( R + 60 ) , _ColVal( G + 60 ) , _ColVal( B + 60 ) );
			col2 = Color.FromArgb( _ColVal( R - 20 ) , _ColVal( G - 20 ) , _ColVal( B - 20 ) );
		}

		/// <summary>
		/// Clamps to 0..255 because Color.FromArgb rejects components outside that range. For
		/// example, 250+60=310 becomes 255 and 10-80=-70 becomes 0.
		/// </summary>
		private static int _ColVal( int value ) {
			if( value > 255 ) return 255;
			if( value < 0 ) return 0;
			return value;
		}

 }

}
