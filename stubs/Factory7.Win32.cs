// stubs/: Factory7's Win32 wrapper, which is not to be had. Written for Mono with the members that
// ULPipe3 calls: INI profiles (GetPrivateProfileString / WritePrivateProfileString rules), the
// key state of the modifier keys and the message beeps.
using System;
using System.Collections.Generic;
using System.IO;
using System.Media;
using System.Text;
using System.Windows.Forms;

namespace Factory7
{
	/// <summary>
	/// MessageBeepの音の種類
	/// </summary>
	public enum MbSounds {
		ICON_Exclamation	= 0x30,
		Warning				= 0x30,
	}
}

namespace Factory7.Win32
{
	/// <summary>
	/// Win32 APIの代替
	/// </summary>
	public static class CsWin32
	{
		/// <summary>
		/// キーが押されているか（呼び出し元が問うのはShiftキーのみ）
		/// </summary>
		public static bool CsGetAsyncKeyState( Keys key )
		{
			// In this stub only Shift is ever reported as down, and that is taken from the current
			// modifier state; Win32 GetAsyncKeyState reports any virtual key.
			return key == Keys.ShiftKey && (Control.ModifierKeys & Keys.Shift) != 0 ;
		}

		public static void CsBeep( )
		{
			SystemSounds.Beep.Play() ;
		}

		/// <summary>
		/// The sound argument is ignored here and the exclamation sound always plays, whereas Win32
		/// MessageBeep plays the sound its type names.
		/// </summary>
		public static void CsBeep( MbSounds sound )
		{
			SystemSounds.Exclamation.Play() ;
		}

		public static string CsGetProfile( string section, string key, string def, string file )
		{
			string value ;
			return _Read( file ).TryGetValue( (section + "\n" + key).ToLowerInvariant(), out value ) ? value : def ;
		}

		public static int CsGetProfile( string section, string key, int def, string file )
		{
			int value ;
			return int.TryParse( CsGetProfile( section, key, "", file ), out value ) ? value : def ;
		}

		public static bool CsGetProfile( string section, string key, bool def, string file )
		{
			return CsGetProfile( section, key, def ? 1 : 0, file ) != 0 ;
		}

		public static void CsWriteProfile( string section, string key, int value, string file )
		{
			CsWriteProfile( section, key, value.ToString(), file ) ;
		}

		public static void CsWriteProfile( string section, string key, bool value, string file )
		{
			CsWriteProfile( section, key, value ? "1" : "0", file ) ;
		}

		/// <summary>
		/// 書き込み：keyがnullならセクションを、valueがnullならキーを削除する
		/// </summary>
		public static void CsWriteProfile( string section, string key, string value, string file )
		{
			List<string> lines = File.Exists( file ) ? new List<string>( File.ReadAllLines( file, Encoding.UTF8 ) ) : new List<string>() ;
			int head = lines.FindIndex( l => _SectionOf( l ) == section.ToLowerInvariant() ) ;
			int end = head + 1 ;
			while( head >= 0 && end < lines.Count && _SectionOf( lines[end] ) == null ) end ++ ;

			if( key == null ){
				if( head >= 0 ) lines.RemoveRange( head, end - head ) ;
			}else{
				int at = -1 ;
				for( int i = head + 1 ; head >= 0 && i < end ; i ++ ){
					if( _KeyOf( lines[i] ) == key.ToLowerInvariant() ){ at = i ; break ; }
				}
				if( value == null ){
					if( at >= 0 ) lines.RemoveAt( at ) ;
				}else if( at >= 0 ){
					lines[at] = key + "=" + value ;
				}else if( head >= 0 ){
					lines.Insert( end, key + "=" + value ) ;
				}else{
					lines.Add( "[" + section + "]" ) ;
					lines.Add( key + "=" + value ) ;
				}
			}
			File.WriteAllLines( file, lines.ToArray(), Encoding.UTF8 ) ;
		}

		private static string _SectionOf( string line )
		{
			string t = line.Trim() ;
			return ( t.StartsWith( "[" ) && t.EndsWith( "]" ) ) ? t.Substring( 1, t.Length - 2 ).Trim().ToLowerInvariant() : null ;
		}

		private static string _KeyOf( string line )
		{
			int eq = line.IndexOf( '=' ) ;
			return eq < 0 ? null : line.Substring( 0, eq ).Trim().ToLowerInvariant() ;
		}

		/// <summary>
		/// 「セクション\nキー」（小文字）をキーとする値の辞書。最初に現れたものが有効。
		/// </summary>
		private static Dictionary<string,string> _Read( string file )
		{
			Dictionary<string,string> dic = new Dictionary<string,string>() ;
			if( ! File.Exists( file ) ) return dic ;
			string section = null ;
			foreach( string line in File.ReadAllLines( file, Encoding.UTF8 ) ){
				string sec = _SectionOf( line ) ;
				string key = _KeyOf( line ) ;
				if( sec != null ){
					section = sec ;
				}else if( section != null && key != null && ! dic.ContainsKey( section + "\n" + key ) ){
					dic.Add( section + "\n" + key, line.Substring( line.IndexOf( '=' ) + 1 ).Trim() ) ;
				}
			}
			return dic ;
		}
	}
}
