/*
 * Edits one PasswordSet entry in a modal dialog. The caller may assign EditValue before showing
 * it, and the Shown handler copies that entry into the fields. The OK handler checks the trimmed
 * input, then either writes it back into the same object or creates a new one, and closes with OK.
 * After an OK close the caller reads the result from EditValue. An entry whose registered name is
 * <separator> is shown with only its menu flag editable.
 */
using System;
using System.Windows.Forms;

namespace ULPipe3
{
    /// <summary>
    /// Passwordsetエントリ編集ダイアログボックスクラス
    /// </summary>
    public partial class Dialog_PasswdEdit : Form
    {
        /// <summary>
        /// Null means a new entry is being added. Set it before the dialog is shown, because it is
        /// read only in the Shown handler and again on OK.
        /// </summary>
        public PasswordSet EditValue
        {
            get { return _passwdset; }  // PasswordSetエントリを取得
            set { _passwdset = value; } // PasswordSetエントリを設定
        }

        private PasswordSet _passwdset;

        // コンストラクタ(デザイナで使用))
        public Dialog_PasswdEdit()
        {
            InitializeComponent();

            _passwdset = null;
        }

        // ロード処理
        private void Dialog_PasswdEdit_Load(object sender, EventArgs e)
        {
            // The show-characters box starts unchecked in the designer, so the password starts
            // masked.
            txt_pwd.UseSystemPasswordChar = (chk_nowildchar.Checked == false);
        }

        // 表示処理を行う
        private void Dialog_PasswdEdit_Shown(object sender, EventArgs e)
        {
            // Filling the fields in Shown rather than in the constructor lets the caller assign
            // EditValue after creating the dialog.
            if (_passwdset != null)
            {
                txt_register.Text = _passwdset.RegisteredName;
                txt_uid.Text = _passwdset.UserName;
                txt_pwd.Text = _passwdset.Password;
                txt_cmn.Text = _passwdset.Comment;
                chk_show_menu.Checked = _passwdset.ShowInMenu;

                // 区切り項目だったら
                if (_passwdset.RegisteredName == "<separator>")
                {
                    // 区切り項目のための登録名以外は編集不能にする
                    txt_register.Enabled = false;
                    // For a separator the registered-name box is disabled as well, so only the
                    // menu checkbox and the buttons remain usable.
                    txt_uid.Enabled = false;
                    txt_pwd.Enabled = false;
                    txt_cmn.Enabled = false;
                    chk_nowildchar.Enabled = false;
                }
            }
            else // パスワード登録項目を追加登録するとき
            {
                chk_show_menu.Checked = true;           // ポップアップメニュー表示をONにしておく
                txt_register.Focus(); // 登録名にフォーカスを設定する
            }
        }

        // パスワード入力中のパスワード文字の表示チェック処理
        private void chk_nowildchar_CheckedChanged(object sender, EventArgs e)
        {
            txt_pwd.UseSystemPasswordChar = (chk_nowildchar.Checked == false); // 入力中のパスワード文字のワイルドカード表示
        }

        // ダイアログOK処理
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // 登録名に何か値がないと閉じない
            if (txt_register.Text.Trim() == "")
            {
                // Returning without setting DialogResult leaves the dialog open for correction; a
                // name made only of spaces counts as empty.
                return;
            }
            // 区切り以外でユーザIDに何か値がないと閉じない
            if ((txt_register.Text.Trim() != "<separator>") && (txt_uid.Text.Trim() == ""))
            {
                // Separator entries need no user ID.
                return;
            }

            // パスワードセットに値を入れる
            if (_passwdset != null)
            {
                // 既存のPasswordSetを撮ってくる場合
                _passwdset.RegisteredName = txt_register.Text.Trim();
                // The caller's object is changed in place, so any list that holds it sees the new
                // values without reassignment.
                _passwdset.UserName = txt_uid.Text.Trim();
                _passwdset.Password = txt_pwd.Text.Trim();
                _passwdset.Comment = txt_cmn.Text.Trim();
                _passwdset.ShowInMenu = chk_show_menu.Checked;
            }
            else
            {
                // 新規にPasswordSetを登録する場合
                _passwdset = new PasswordSet(txt_register.Text.Trim(), txt_uid.Text.Trim(),
                    txt_pwd.Text.Trim(), txt_cmn.Text.Trim(), chk_show_menu.Checked);
            }

            // OKでダイアログを閉じる
            DialogResult = DialogResult.OK;
        }
    }
}
