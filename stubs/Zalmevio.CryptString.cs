// stubs/: Zalmevio's string encryption, which is not to be had. Written for the password file
// (PasswordSet.Encrypt/Decrypt): AES with a key derived from the key string, Base64 text out.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Zalmevio.CsUtility
{
	public static class CryptString
	{
		private static readonly byte[] SALT = Encoding.ASCII.GetBytes( "ULPipe3.PasswordSet" ) ;

		/// <summary>
		/// 暗号化：IVと暗号文をつないだBase64文字列を返す
		/// </summary>
		public static string Encrypt( string text, string key )
		{
			using( Aes aes = _CreateAes( key ) ){
				aes.GenerateIV() ;
				using( MemoryStream ms = new MemoryStream() ){
					ms.Write( aes.IV, 0, aes.IV.Length ) ;
					using( CryptoStream cs = new CryptoStream( ms, aes.CreateEncryptor(), CryptoStreamMode.Write ) ){
						byte[] plain = Encoding.UTF8.GetBytes( text ) ;
						cs.Write( plain, 0, plain.Length ) ;
					}
					return Convert.ToBase64String( ms.ToArray() ) ;
				}
			}
		}

		/// <summary>
		/// 復号：Encryptの結果から元の文字列を返す
		/// </summary>
		public static string Decrypt( string text, string key )
		{
			byte[] data = Convert.FromBase64String( text ) ;
			using( Aes aes = _CreateAes( key ) ){
				byte[] iv = new byte[aes.BlockSize / 8] ;
				Array.Copy( data, iv, iv.Length ) ;
				aes.IV = iv ;
				using( ICryptoTransform dec = aes.CreateDecryptor() ){
					byte[] plain = dec.TransformFinalBlock( data, iv.Length, data.Length - iv.Length ) ;
					return Encoding.UTF8.GetString( plain ) ;
				}
			}
		}

		private static Aes _CreateAes( string key )
		{
			Aes aes = Aes.Create() ;
			using( Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes( key, SALT, 10000 ) ){
				aes.Key = kdf.GetBytes( 32 ) ;
			}
			return aes ;
		}
	}
}
