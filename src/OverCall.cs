using System;


namespace ULPipe3
{
	/// <summary>
	/// トレイ・パネル操作の重複起動防止ロック
	/// </summary>
	public static class OverCall
	{
		private static bool m_locked = false ;

		/// <summary>
		/// ロックを取得する（既にロック中ならfalse）
		/// </summary>
		public static bool LockHandling( )
		{
			if( m_locked ) return false ;
			m_locked = true ;
			return true ;
		}

		/// <summary>
		/// ロックを解除する
		/// </summary>
		public static void UnlockHandling( )
		{
			m_locked = false ;
		}
	}
}
