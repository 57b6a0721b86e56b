/*
 * Holds one password-menu entry: registered name, user name, password, comment and menu flags,
 * with the same "<separator>" sentinel that blanks the other fields. The plain password is
 * NonSerialized, so it reaches a binary file only as the encrypted copy. Call Encrypt before
 * SaveToBinaryFile and Decrypt after LoadFromBinaryFile; otherwise the saved entry lacks its
 * password or the loaded one has none. The encryption is keyed with the user name, so both calls
 * must see the same UserName.
 */
using System;
using System.Windows.Forms;				// ToolStripItem
using System.Runtime.Serialization.Formatters.Binary;      // Use for binarry serializing
using System.IO;                                           // Use for binarry serializing

namespace ULPipe3
{
	//=========================================================================
	// public class: PasswordSet
	// remarks:		パスワードメニュー::登録済みのユーザ名、パスワードのファイル保存＆呼出する
	//=========================================================================
	[Serializable]
	public class PasswordSet : ICloneable
	{
		//--------------------------------------------------------
		// プロパティ: 
		//--------------------------------------------------------
		public string RegisteredName
		{
			get { return _registered; }
			set { _registered = value; }
		}
		public string UserName
		{
			get { return _username; }
			set { _username = value; }
		}
		public string Password
		{
			get { return _password; }
			set { _password = value; }
		}
		public string Comment
		{
			get { return _comment; }
			set { _comment = value; }
		}
		public bool ShowInMenu
		{
			get { return _showflag; }
			set { _showflag = value; }
		}
		public bool Separator
		{
			get { return _separator; }
			set { _separator = value; }
		}
		public ToolStripItem MenuItem
		{
			get { return _menu_item; }
			set { _menu_item = value; }
		}
		#region private member

		//--------- 保存対象メンバー
		private	string _registered;						// 登録用ファイル名
		private	string _username;						// ユーザ名
		private	string _password_encrypted;				// パスワード, 暗号化 for save
		private	string _comment;						// パスワード用コメント
		private bool _separator;						// true=mnuPassword:Separatorを挿入
		//--------- bit
		private bool _showflag;							// true=メニューに表示

		//--------- 保存非対象メンバー
		[NonSerialized]private string _password;		// パスワード, 平文 for app
		/// <summary>
		/// After a load, this field and _password are null until they are set again.
		/// </summary>
		[NonSerialized]private ToolStripItem _menu_item;

		#endregion private member

		//======================================
		// コンストラクタ
		//======================================
		public PasswordSet(string registered, string username, string password, string comment, bool showflag)
		{
			if (registered == "<separator>") {
				_separator = true;
				_registered = registered;
				_username=""; _password="";
				_comment = "";
			} else {
				_separator = false;
				_registered = registered;
				_username = username;
				_password = password;
				_comment = comment;
			}
			// _password_encrypted is left null; only Encrypt fills it.
			_showflag = showflag;
			_menu_item = null;
		}

		//--------------------------------------------------------
		// 機能	: 情報の更新
		//--------------------------------------------------------
		public void Update(string registered, string username, string password, string comment, bool showflag)
		{
			// Update changes only the plain password. The encrypted copy keeps its old value until
			// Encrypt runs again.
			if (registered == "<separator>") {				
				_separator = true;
				_registered = registered;
				_username="";
				_password="";
				_comment = "";
			} else {
				_separator = false;
				_registered = registered;
				_username = username;
				_password = password;
				_comment = comment;
			}
			_showflag = showflag;
		}

		//--------------------------------------------------------
		// 機能	: オブジェクトを複写して新たな同一オブジェクト生成
		// 戻り値: 複写されたパスワード設定
		//--------------------------------------------------------
		public object Clone()
		{
			// The copy carries the plain password but not the encrypted one, and it has no menu
			// item.
			return new PasswordSet(_registered, _username, _password, _comment, _showflag);
		}

		//--------------------------------------------------------
		// 機能	: パスワードを暗号化しておく
		// "_password"内の平文を暗号化して"_password_encrypted"に格納
		//--------------------------------------------------------
		public void Encrypt()
		{
			// _username is used as the key, so changing UserName between this call and Decrypt
			// makes Decrypt use a different key.
			_password_encrypted = Zalmevio.CsUtility.CryptString.Encrypt(_password, _username);
		}

		//--------------------------------------------------------
		// 機能	: 暗号を解除してパスワード文字列を取得しておく
		//--------------------------------------------------------
		public void Decrypt()
		{
			_password = Zalmevio.CsUtility.CryptString.Decrypt(_password_encrypted, _username);
		}

		//--------------------------------------------------------
		// 機能	: オブジェクトを指定したファイルへバイナリファイルとして保存
		// 引数	:[in]obj=バイナリ化したいオブジェクト
		//		:[in]fnm=ファイル名
		// 戻り値: 成功=true
		//--------------------------------------------------------
		static public bool SaveToBinaryFile(object obj, string fnm)
		{
			BinaryFormatter bf = new BinaryFormatter();

			try {
				// Overwrites any existing file, and every exception returns false.
				using (FileStream fs = new FileStream(fnm, FileMode.Create, FileAccess.Write)) {
					bf.Serialize(fs, obj);
					fs.Close();
				}
				}
			catch {
				return false;
			}
			return true;
		}

		//--------------------------------------------------------
		// 機能	: ファイルを読み込んでオブジェクトを生成
		// 引数	:[in]fnm=ファイル名
		// 戻り値: 成功=オブジェクト, 失敗=null
		//--------------------------------------------------------
		static public object LoadFromBinaryFile(string fnm)
		{
			BinaryFormatter bf = new BinaryFormatter();
			FileStream fs;
			try {
				// Any failure returns null, so callers must check the result before casting it.
				using (fs = new FileStream(fnm, FileMode.Open, FileAccess.Read)) {
					object obj = bf.Deserialize(fs);
					fs.Close();
					return obj;
				}
				}
			catch {
				return null;
				}
		}
	}
}
