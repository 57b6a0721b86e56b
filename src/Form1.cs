/*
 * Runs a hidden, minimized host form that owns a tray icon, a row of function panels (CFormBase
 * subclasses) and any number of desktop memo windows. The constructor reads ULPipe3.ini from a
 * folder under the user's application data into the m_ fields, builds panels from the configured
 * class names and rebuilds memos from DesktopMemo.bfm; Form1_Shown then hides the host and shows
 * them all as owned windows. Panels and memos report back through CommandNotify and BalloonNotify
 * events, and the tray menu calls the same private helpers, most of them wrapped in
 * OverCall.LockHandling/UnlockHandling. The three exit paths (tray Exit, a panel's Quit command,
 * logoff or shutdown) save memos, copy live panel settings into the m_option fields and set
 * m_safety_exit before Close, and FormClosed then writes the ini file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;

using Factory7.Win32;

namespace ULPipe3
{
	/// <summary>
	/// 隠しウィンドウクラス
	/// </summary>
	public class Form1 : Form
	{
	#region "メンバー変数"
	//──────────────────────────────
		/// <summary>子ウインドウ数の最大値</summary>
		private const int MAX_PANEL = 6 ;

		/// <summary>
		/// Panel class names in layout order, as read from the PanelSpawn section or returned by
		/// the setup dialog; names _SpawnPanels does not recognise are kept here but produce no
		/// panel.
		/// </summary>
		private List<string>	m_spawn_child_names	= new List<string>();		/**< 子ウィンドウのクラス名 */
		/// <summary>
		/// Live panels in layout order; index 0 is the anchor whose position the others follow, and
		/// each panel's Tag holds its index as a string, renumbered whenever a panel is removed.
		/// </summary>
		private List<CFormBase>	m_children	= new List<CFormBase>();			/**< 子ウィンドウ */
		/// <summary>
		/// Starting value kept when the profile's PanelStyle is out of range.
		/// </summary>
		private PanelBorderStyle m_child_borderstyle = PanelBorderStyle.Raised;	/**< 子ウィンドウの枠のスタイル */
		/// <summary>
		/// Defaults here match the defaults _LoadProfile passes, so a missing ini gives the same
		/// sizes.
		/// </summary>
		private int		m_child_capheight = 8;				/**< 子ウィンドウのキャプション高 */
		private int		m_child_width = 50;					/**< 子ウィンドウの幅 */
		private int		m_child_height = 50;				/**< 子ウィンドウの高さ */
		/// <summary>
		/// Pushed to every panel as ShowPropertyMenuItem and decides whether the alternate property
		/// item is inserted or removed.
		/// </summary>
		private bool	m_showsetupitem = true;				/**< プロパティメニューを出すか */

		/// <summary>
		/// The whole list object is replaced by the memo loader and by the setup dialog, so code
		/// must read the field afresh instead of keeping a reference to the old list.
		/// </summary>
		private List<DesktopMemo> m_deskmemos = new List<DesktopMemo>();	/**< デスクトップメモのリスト */
		/// <summary>
		/// Filled with three tokens in the constructor, then shared by reference with every launch
		/// panel and the setup dialog.
		/// </summary>
		private KeywordDictionary m_sfdictionary = new KeywordDictionary();	/**< キーワードの参照辞書 */

		/// <summary>各種設定を記録するフォルダのフルパス名</summary>
		private string	m_path_appdata ;
		/// <summary>各種設定を記録したファイルのフルパス名</summary>
		private string	m_profile ;
		/// <summary>デスクトップメモを記録したファイルのフルパス名</summary>
		private string	m_profile_memo ;
		/// <summary>ログオフもしくはWindowsシャットダウン終了の印</summary>
		private bool	m_safety_exit ;

		/// <summary>デスクトップメモに異動があったかどうかの印</summary>
		private bool	m_touched_memo ;
		/// <summary>子パネルの配置方向</summary>
		private ChildAlignment m_child_alignment ;
		/// <summary>子パネルの上下左右マージン</summary>
		private int		m_child_gap = 0 ;
		/// <summary>子パネルのTopMost属性</summary>
		private bool	m_child_topmost ;
		/// <summary>子パネル[0]の開始上位置</summary>
		private int		m_panel0_top ;
		/// <summary>子パネル[0]の開始左位置</summary>
		private int		m_panel0_left ;
		/// <summary>選別比較の実行モード設定</summary>
		private int		m_option_uplow_actionmode ;
		/// <summary>選別比較の基準値設定値</summary>
		private int		m_option_uplow_actionParam ;
		/// <summary>選別比較のサウンドファイル</summary>
		private string	m_option_uplow_actionSound ;

		/// <summary>文字列削除系演算メニュー実行モード設定</summary>
		private int		m_option_strconv_actionmode ;
		/// <summary>文字列削除系演算メニューの演算モード設定値</summary>
		private int		m_option_strconv_actionParam ;
		/// <summary>文字列削除系演算メニューのサウンドファイル</summary>
		private string	m_option_strconv_actionSound ;

		/// <summary>ファイル情報演算メニュー実行モード設定</summary>
		private int		m_option_filinfo_actionmode ;
		/// <summary>ファイル情報演算メニューの演算モード設定値</summary>
		private int		m_option_filinfo_actionParam ;
		/// <summary>ファイル情報演算メニューのサウンドファイル</summary>
		private string	m_option_filinfo_actionSound ;

		/// <summary>ファイル分割メニュー実行モード設定</summary>
		private int		m_option_filediv_actionmode ;
		/// <summary>ファイル分割メニューのファイル名生成方法</summary>
		private int		m_option_filediv_actionParam ;
		/// <summary>ファイル分割メニューのサウンドファイル</summary>
		private string	m_option_filediv_actionSound ;
		/// <summary>ファイル分割メニューの分割単位のバイト数</summary>
		private int		m_option_filediv_divideBytes ;

		/// <summary>ランチャーメニュー実行モード設定</summary>
		private int		m_option_launch_actionmode ;
		/// <summary>ランチャーメニューのパラメータ</summary>
		private int		m_option_launch_selectedindex ;

		/// <summary>パスワード通知メニュー実現モード設定</summary>
		private int		m_option_passwd_actionmode ;

		/// <summary>新規デスクトップメモのID</summary>
		private int		m_deskmemo_id = 0 ;

		/// <summary>プラグイン「ファイル名連番部の桁数拡張」</summary>
		private Form_PlugIn1 m_form_plugin1 = null ;
		/// <summary>プラグイン「連番を含む文字列の生成」</summary>
		private Form_PlugIn2 m_form_plugin2 = null ;
		/// <summary>プラグイン「ファイル名の文字列置換」</summary>
		private Form_PlugIn3 m_form_plugin3 = null ;
		/// <summary>プラグイン「パスワード文字列の生成」</summary>
		private Form_PlugIn4 m_form_plugin4 = null ;

	//──────────────────────────────
	#endregion

	#region [デザイナコード]
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components;
	/// <summary>
	/// The tray icon is the only visible entry point of this form; its menu items and click
	/// handlers call the same helpers that panel commands use.
	/// </summary>
	private System.Windows.Forms.NotifyIcon notifyIcon1;
	private System.Windows.Forms.ContextMenuStrip contextMenuStrip_notifyicon;
	private System.Windows.Forms.ToolStripMenuItem mnu_exit;
	private System.Windows.Forms.ToolStripMenuItem mnu_about;
	private System.Windows.Forms.ToolStripMenuItem mnu_setup;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	private System.Windows.Forms.ToolStripMenuItem mnu_memo_new;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
	private System.Windows.Forms.ToolStripMenuItem mnu_children_redisplay;
	private System.Windows.Forms.ToolStripMenuItem mnu_memo_redisplay;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
	private System.Windows.Forms.ToolStripMenuItem mnu_plugin1;
	private System.Windows.Forms.ToolStripMenuItem mnu_plugin2;
	private System.Windows.Forms.ToolStripMenuItem mnu_plugin3;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
	private System.Windows.Forms.ToolStripMenuItem mnu_plugin4;


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Standard designer pattern: managed components (tray icon, context menu) are released
			// only on an explicit Dispose, never from the finalizer path.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components			= new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.notifyIcon1		= new System.Windows.Forms.NotifyIcon(this.components);
			this.contextMenuStrip_notifyicon = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnu_setup			= new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnu_plugin1		= new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_plugin2		= new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_plugin3		= new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_plugin4		= new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.mnu_memo_new		= new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnu_memo_redisplay	= new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_children_redisplay = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnu_about			= new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_exit			= new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip_notifyicon.SuspendLayout();
			this.SuspendLayout();
			// 
			// notifyIcon1
			// 
			this.notifyIcon1.BalloonTipTitle	= "ULパイプ3からのお知らせ";
			this.notifyIcon1.ContextMenuStrip	= this.contextMenuStrip_notifyicon;
			this.notifyIcon1.Icon				= ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
			this.notifyIcon1.Text				= "ULパイプ3";
			this.notifyIcon1.Visible			= true;
			this.notifyIcon1.MouseClick			+= new System.Windows.Forms.MouseEventHandler(this.NotifyIcon_MouseClick);
			this.notifyIcon1.MouseDoubleClick	+= new System.Windows.Forms.MouseEventHandler(this.NotifyIcon_MouseDoubleClick);
			// 
			// contextMenuStrip_notifyicon
			// 
			this.contextMenuStrip_notifyicon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnu_setup,
			this.toolStripSeparator1,
			this.mnu_plugin1,
			this.mnu_plugin2,
			this.mnu_plugin3,
			this.mnu_plugin4,
			this.toolStripSeparator4,
			this.mnu_memo_new,
			this.toolStripSeparator2,
			this.mnu_memo_redisplay,
			this.mnu_children_redisplay,
			this.toolStripSeparator3,
			this.mnu_about,
			this.mnu_exit});
			this.contextMenuStrip_notifyicon.Name	= "contextMenuStrip1";
			this.contextMenuStrip_notifyicon.Size	= new System.Drawing.Size(264, 248);
			// 
			// mnu_setup
			// 
			this.mnu_setup.Name						= "mnu_setup";
			this.mnu_setup.Size						= new System.Drawing.Size(263, 22);
			this.mnu_setup.Text						= "プロパティ(&P)...";
			this.mnu_setup.Click					+= new System.EventHandler(this.mnu_setup_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name			= "toolStripSeparator1";
			this.toolStripSeparator1.Size			= new System.Drawing.Size(260, 6);
			// 
			// mnu_plugin1
			// 
			this.mnu_plugin1.Name					= "mnu_plugin1";
			this.mnu_plugin1.Size					= new System.Drawing.Size(263, 22);
			this.mnu_plugin1.Text					= "ファイル名連番部の桁数拡張(&1)...";
			this.mnu_plugin1.Click					+= new System.EventHandler(this.mnu_plugin1_Click);
			// 
			// mnu_plugin2
			// 
			this.mnu_plugin2.Name					= "mnu_plugin2";
			this.mnu_plugin2.Size					= new System.Drawing.Size(263, 22);
			this.mnu_plugin2.Text					= "連番を含む文字列の生成(&2)...";
			this.mnu_plugin2.Click					+= new System.EventHandler(this.mnu_plugin2_Click);
			// 
			// mnu_plugin3
			// 
			this.mnu_plugin3.Name					= "mnu_plugin3";
			this.mnu_plugin3.Size					= new System.Drawing.Size(263, 22);
			this.mnu_plugin3.Text					= "ファイル名の文字列置換(&3)...";
			this.mnu_plugin3.Click					+= new System.EventHandler(this.mnu_plugin3_Click);
			// 
			// mnu_plugin4
			// 
			this.mnu_plugin4.Name					= "mnu_plugin4";
			this.mnu_plugin4.Size					= new System.Drawing.Size(263, 22);
			this.mnu_plugin4.Text					= "パスワード文字列の生成(&4)...";
			this.mnu_plugin4.Click					+= new System.EventHandler(this.mnu_plugin4_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name			= "toolStripSeparator4";
			this.toolStripSeparator4.Size			= new System.Drawing.Size(260, 6);
			// 
			// mnu_memo_new
			// 
			this.mnu_memo_new.Name					= "mnu_memo_new";
			this.mnu_memo_new.Size					= new System.Drawing.Size(263, 22);
			this.mnu_memo_new.Text					= "新しいデスクトップメモの作成(&N)";
			this.mnu_memo_new.Click					+= new System.EventHandler(this.mnu_memo_new_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name			= "toolStripSeparator2";
			this.toolStripSeparator2.Size			= new System.Drawing.Size(260, 6);
			// 
			// mnu_memo_redisplay
			// 
			this.mnu_memo_redisplay.Name			= "mnu_memo_redisplay";
			this.mnu_memo_redisplay.Size			= new System.Drawing.Size(263, 22);
			this.mnu_memo_redisplay.Text			= "デスクトップメモの再表示(&M)";
			this.mnu_memo_redisplay.Click			+= new System.EventHandler(this.mnu_memo_redisplay_Click);
			// 
			// mnu_children_redisplay
			// 
			this.mnu_children_redisplay.Name		= "mnu_children_redisplay";
			this.mnu_children_redisplay.Size		= new System.Drawing.Size(263, 22);
			this.mnu_children_redisplay.Text		= "機能パネルの再表示(&R)";
			this.mnu_children_redisplay.Click		+= new System.EventHandler(this.mnu_children_redisplay_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name			= "toolStripSeparator3";
			this.toolStripSeparator3.Size			= new System.Drawing.Size(260, 6);
			// 
			// mnu_about
			// 
			this.mnu_about.Name						= "mnu_about";
			this.mnu_about.Size						= new System.Drawing.Size(263, 22);
			this.mnu_about.Text						= "バージョン情報(&A)...";
			this.mnu_about.Click					+= new System.EventHandler(this.mnu_about_Click);
			// 
			// mnu_exit
			// 
			this.mnu_exit.Name						= "mnu_exit";
			this.mnu_exit.Size						= new System.Drawing.Size(263, 22);
			this.mnu_exit.Text						= "ULパイプ3の終了(&X)";
			this.mnu_exit.Click						+= new System.EventHandler(this.mnu_exit_Click);
			// 
			// Form1
			// 
			this.AutoScaleMode						= System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize							= new System.Drawing.Size(194, 32);
			this.ControlBox							= false;
			this.FormBorderStyle					= System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox						= false;
			this.MinimizeBox						= false;
			this.Name								= "Form1";
			this.ShowInTaskbar						= false;
			this.Tag								= "-1";
			this.Text								= "ULPipe3の隠しフォーム";
			this.WindowState						= System.Windows.Forms.FormWindowState.Minimized;
			this.Load								+= new System.EventHandler(this.Form1_Load);
			this.Shown								+= new System.EventHandler(this.Form1_Shown);
			this.FormClosed							+= new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
			this.contextMenuStrip_notifyicon.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	#endregion

	#region [コンストラクタとフォームイベント]
	//────────────────────────────────────────────────
	/// <summary>
	/// コンストラクタ
	/// </summary>
		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Both flags start cleared: nothing needs saving yet, and panel close notifications
			// are handled normally until an exit path sets m_safety_exit.
			m_touched_memo	= false ;
			m_safety_exit	= false ;

			//	辞書登録
			m_sfdictionary.Register( "<WINDIR>", System.Environment.GetEnvironmentVariable("windir") ) ;
			// Only three tokens are registered; the dictionary is later handed to launch panels
			// and the setup dialog.
			m_sfdictionary.Register( "<WINSYSDIR>", System.Environment.GetFolderPath(System.Environment.SpecialFolder.System) ) ;
			m_sfdictionary.Register( "<PROGDIR>", System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles) ) ;

			// The settings folder is created up front so that later profile and memo writes have a
			// folder to land in.
			m_path_appdata = System.IO.Path.Combine( System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) , "SampleWorks\\ULPipe3" ) ;
			if( ! System.IO.Directory.Exists(m_path_appdata) ){
				System.IO.Directory.CreateDirectory(m_path_appdata) ;
			}

			// The ini file and the binary memo file both live in the same application data folder.
			m_profile		= System.IO.Path.Combine( m_path_appdata, "ULPipe3.ini" ) ;
			m_profile_memo	= System.IO.Path.Combine( m_path_appdata, "DesktopMemo.bfm" ) ;

			// Must run before _SpawnPanels, which reads the sizes, alignment, start position and
			// per-panel options that this call fills in.
			_LoadProfile( m_profile ) ;

			// Panels and memos are only created here; they stay hidden until Form1_Shown shows
			// them with this form as owner.
			_SpawnPanels( m_spawn_child_names ) ;
			_SpawnDesktopMemo( m_profile_memo ) ;
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// フォームロードイベント
	/// </summary>
		private void Form1_Load(object sender, System.EventArgs e)
		{
			// セッション終了イベント
			SystemEvents.SessionEnding += new Microsoft.Win32.SessionEndingEventHandler(SystemEvents_SessionEnding);

			// With no panels configured the re-display item is disabled; nothing here enables it
			// again later.
			if( m_children.Count == 0 ) mnu_children_redisplay.Enabled = false ;
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// フォーム表示イベント
	/// </summary>
		private void Form1_Shown(object sender, System.EventArgs e)
		{
			// Hides the host form itself as soon as it appears; the panels and memos are the only
			// windows the user sees.
			this.Visible = false ;	//	意味のないリソース使用を防ぐ
			// Show(this) makes each panel an owned window of the host, so they close together with
			// it.
			foreach( CFormBase child in m_children ) child.Show(this) ;
			foreach( DesktopMemo desk in m_deskmemos ) desk.FormMemo.Show(this) ;
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// フォーム終了イベント
	/// </summary>
		private void Form1_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// セッション終了イベント
			SystemEvents.SessionEnding -= new SessionEndingEventHandler(SystemEvents_SessionEnding);

			// Writes whatever the m_ fields hold at this point; the exit paths refresh them from
			// the live panels first via _GetPanelsActionModeParam.
			_SaveProfile( m_profile ) ;
			// Hides the tray icon explicitly so it does not linger in the notification area after
			// the process ends.
			notifyIcon1.Visible = false ;
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// セッション終了イベント処理
	/// </summary>
		private void SystemEvents_SessionEnding(object sender, Microsoft.Win32.SessionEndingEventArgs e)
		{
			// Only logoff and shutdown are handled; for any other reason the session event is
			// ignored and the app keeps running.
			if( e.Reason == SessionEndReasons.Logoff || e.Reason == SessionEndReasons.SystemShutdown ){
				_SaveDesktopMemo( m_profile_memo ) ;

				//	プラグインパラメータを取得する
				_GetPanelsActionModeParam() ;

				// Set before Close so that the owned panels closing with this form return early
				// from CFormBase_FormClosed instead of unhooking, removing and re-laying out.
				m_safety_exit = true ;	//	終了フォーム通知を無視する

				//	終了する
				Close() ;
			}
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// 各パネルの終了処理
	/// </summary>
		private void CFormBase_FormClosed(Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// During an exit the list is left alone; otherwise a panel the user closed is
			// unhooked, dropped and the rest are closed up behind panel 0.
			if( m_safety_exit ) return ;	//	システムオフのときは無視する。

			bool zero = false ;
			// Only panels created by _SpawnPanels subscribe to this handler, so sender is always a
			// CFormBase.
			CFormBase work = (CFormBase)sender ;

			// Detaching the three handlers lets the closed panel be collected and stops late
			// events from reaching this form.
			work.CommandNotify	-= new CFormBase.CommandNotifyEventHandler( this.CFormBase_CommandNotify ) ;
			work.BalloonNotify	-= new CFormBase.BalloonNotifyEventHandler( this.CFormBase_BalloonNotify ) ;
			work.FormClosed		-= new System.Windows.Forms.FormClosedEventHandler( this.CFormBase_FormClosed ) ;

			// When the anchor panel closes, its ResizeEnd hook must move to the panel that becomes
			// the new index 0.
			if( work == m_children[0] ){
				zero = true ;
				work.ResizeEnd -= new System.EventHandler( this.Form_Child0_ResizeEnd ) ;
			}

			// Remove shifts the rest down; for example with panels A,B,C and A closed, B becomes
			// index 0 and gets the ResizeEnd hook below.
			m_children.Remove( work ) ;	//	リストから削除

			// If the last panel was closed the list is simply left empty and no layout is done.
			if( m_children.Count > 0 ){
				if(zero) m_children[0].ResizeEnd += new System.EventHandler( this.Form_Child0_ResizeEnd ) ;

				//	子工程の再配置
				for( int i = 0 ; i < m_children.Count ; i ++ ) {
					// Tags are renumbered so they match list positions again after the removal.
					m_children[i].Tag = i.ToString() ;
				}
				// Closes the gap by laying the remaining panels out again from panel 0's current
				// position.
				_ChildrenAlignment() ;
			}
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// コマンドハドラー
	/// </summary>
		private void CFormBase_CommandNotify(object sender, PopupMenuCommand cmd )
		{
			// Commands come from panels' popup menus; every case that touches m_children[0]
			// assumes at least one panel exists, which holds because a panel sent the command.
			switch( cmd ){
				// Same shutdown order as the tray Exit item: save memos, pull live panel settings
				// into fields, set the exit flag, then close.
				case PopupMenuCommand.Quit :
					_SaveDesktopMemo( m_profile_memo ) ;

					//	プラグインパラメータを取得する
					_GetPanelsActionModeParam() ;

					m_safety_exit = true ;	//	終了フォーム通知を無視する

					//	終了する
					Close() ;
					break ;

				// Moves panel 0 so its bottom edge sits on the working-area height; for a height
				// of 1040 and a panel 50 high, y becomes 990.
				case PopupMenuCommand.JumpBottomLeft :
					//*------------------------------------------
					//*	メインパネル[0]を左下へ移動する
					//*------------------------------------------
					int bottom = System.Windows.Forms.Screen.GetWorkingArea(this).Height ;
					// X is fixed at 0; the other panels are then placed relative to this new
					// position.
					m_children[0].Location = new System.Drawing.Point( 0, bottom - m_children[0].Height ) ;

					//	子工程の再配置
					_ChildrenAlignment() ;

					break ;

				// Both coordinates are taken from the working area size; with a 1920x1040 area and
				// a 50x50 panel the panel lands at (1870, 990).
				case PopupMenuCommand.JumpBottomRight :
					//*------------------------------------------
					//*	メインパネル[0]を右下へ移動する
					//*------------------------------------------
					int r_width = System.Windows.Forms.Screen.GetWorkingArea(this).Width ;
					int r_bottom = System.Windows.Forms.Screen.GetWorkingArea(this).Height ;
					// Subtracting the panel's own size keeps it fully inside the working area at
					// the corner.
					m_children[0].Location = new System.Drawing.Point( r_width - m_children[0].Width, r_bottom - m_children[0].Height ) ;

					//	子工程の再配置
					_ChildrenAlignment() ;

					break ;

				// The top-left jump needs no screen metrics because the target is always (0, 0).
				case PopupMenuCommand.JumpTopLeft :
					//*------------------------------------------
					//*	メインパネル[0]を左上へ移動する
					//*------------------------------------------
					m_children[0].Location = new System.Drawing.Point( 0, 0 ) ;

					//	子工程の再配置
					_ChildrenAlignment() ;

					break ;

				// Here the variable named top actually holds the working-area width, used as the
				// right edge for x.
				case PopupMenuCommand.JumpTopRight :
					//*------------------------------------------
					//*	メインパネル[0]を右上へ移動する
					//*------------------------------------------
					int top = System.Windows.Forms.Screen.GetWorkingArea(this).Width ;
					// With a width of 1920 and a panel 50 wide, panel 0 goes to (1870, 0).
					m_children[0].Location = new System.Drawing.Point( top - m_children[0].Width, 0 ) ;

					//	子工程の再配置
					_ChildrenAlignment() ;

					break ;

				// The version dialog takes the same re-entry lock as the tray menu, so it cannot
				// open twice at once.
				case PopupMenuCommand.AboutBox :
					//*------------------------------------------
					//*	ABOUT BOX
					//*------------------------------------------
					_ShowVersionDialog() ;
					break ;

				// Passing the sender lets the setup dialog open on the tab of the panel that asked
				// for it.
				case PopupMenuCommand.SetupBox :
					//*------------------------------------------
					//*	SETUP BOX
					//*------------------------------------------
					_ShowSetupDialog( (CFormBase)sender ) ;
					break ;

				// A panel can create a blank memo; unlike the tray item, this path does not take
				// the re-entry lock.
				case PopupMenuCommand.NewMemo :
					_New_DeskMemo( null ) ;
					break ;

				// All four plugin commands share one helper, which keeps at most one window per
				// plugin.
				case PopupMenuCommand.PluginStart1 : case PopupMenuCommand.PluginStart2 :
				case PopupMenuCommand.PluginStart3 : case PopupMenuCommand.PluginStart4 :
					_ShowPluginDialog( cmd ) ;
					break ;

				default :
					break ;
			}
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// バルーン通知ハンドラー
	/// </summary>
		private void CFormBase_BalloonNotify(object sender, BalloonTip balloontip )
		{
			// Icon and text come from the panel's BalloonTip; the title stays the one set on the
			// tray icon in InitializeComponent.
			notifyIcon1.BalloonTipIcon = balloontip.TipIcon ;
			notifyIcon1.BalloonTipText = balloontip.TipText ;
			// The timeout is in milliseconds.
			notifyIcon1.ShowBalloonTip( 20000 /* 20sec */ ) ;
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// デスクトップメモコマンドハンドラー
	/// </summary>
		private void CFormMemo_CommandNotify(object sender, PopupMenuCommand cmd )
		{
			// Memo windows report user actions here so the DesktopMemo list, which is what gets
			// saved, stays in step with the visible forms.
			switch( cmd ){
				//　　新規デスクトップメモの生成
				case PopupMenuCommand.NewMemo :
					_New_DeskMemo( null ) ;
					break ;

				//	同一デスクトップメモの生成
				case PopupMenuCommand.DuplicateMemo :
					// The sending memo serves as the template; _New_DeskMemo copies its look and
					// text but not its position.
					_New_DeskMemo( (CFormMemo)sender ) ;
					break ;

				//	デスクトップメモの削除
				case PopupMenuCommand.DeleteMemo :
					CFormMemo work1 = (CFormMemo)sender ;
					// Memos are matched by form reference, a linear search over the list.
					foreach( DesktopMemo memo in m_deskmemos ){
						if( memo.FormMemo == work1 ){
							work1.Close() ;
							m_touched_memo = true ;
							// Removing during foreach is safe only because the break follows at
							// once; continuing the loop after Remove would throw.
							m_deskmemos.Remove(memo) ;
							break ;
						}
					}
					break ;

				//　　クリップボードへ複写
				case PopupMenuCommand.ClipCopyMemo :
					string clip = ((CFormMemo)sender).MemoText ;
					// Empty text is skipped, which Clipboard.SetText would reject.
					if( clip != "" ) System.Windows.Forms.Clipboard.SetText( clip ) ;
					break ;

				//	デスクトップメモの更新
				case PopupMenuCommand.MemoUpdated :
					// A full update copies every setting from the form back into its DesktopMemo
					// and marks the list dirty so the next save writes it.
					CFormMemo work2 = (CFormMemo)sender ;
					foreach( DesktopMemo memo in m_deskmemos ){
						if( memo.FormMemo == work2 ){
							m_touched_memo = true ;
							memo.CaptionBackColor	= work2.CaptionBackColor ;
							memo.CaptionColor		= work2.CaptionColor ;
							memo.CaptionFont		= work2.CaptionFont ;
							memo.CaptionText		= work2.CaptionText ;
							memo.MemoBackColor		= work2.BackColor ;
							memo.MemoColor			= work2.MemoColor ;
							memo.MemoFont			= work2.MemoFont ;
							memo.MemoText			= work2.MemoText ;
							memo.Location			= work2.Location ;
							memo.Size				= work2.Size ;
							memo.ShowCaption		= work2.ShowCaption ;
							memo.CaptionLine		= work2.CaptionLine ;
							memo.CaptionHeight		= work2.CaptionHeight ;
							break ;
						}
					}
					break ;

				//	簡易更新
				//		＊　キャプションの有無だけ更新
				case PopupMenuCommand.MemoUpdatedEz :
					// The quick update copies only the caption on/off flag, leaving everything
					// else in the record untouched.
					CFormMemo work3 = (CFormMemo)sender ;
					foreach( DesktopMemo memo in m_deskmemos ){
						if( memo.FormMemo == work3 ){
							m_touched_memo = true ;
							memo.ShowCaption		= work3.ShowCaption ;
							break ;
						}
					}
					break ;

				//	デスクトップメモの移動
				case PopupMenuCommand.MemoMoved :
					// A move or resize copies only location and size.
					CFormMemo work4 = (CFormMemo)sender ;
					foreach( DesktopMemo memo in m_deskmemos ){
						if( memo.FormMemo == work4 ){
							m_touched_memo = true ;
							memo.Location			= work4.Location ;
							memo.Size				= work4.Size ;
							break ;
						}
					}
					break ;

				//	デスクトップメモの表示/非表示切り替え
				case PopupMenuCommand.MemoBackVisible :
				// Visibility commands are accepted but need no work here; they fall through to the
				// empty default.
				case PopupMenuCommand.MemoFrontVisible :
				case PopupMenuCommand.MemoHide :
				case PopupMenuCommand.MemoBackView :
				case PopupMenuCommand.MemoFrontView :
				case PopupMenuCommand.MemoShow :
				default :
					break ;
			}
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// 単一クリックイベント（作業中の優先パネルを最前列に置かす脱出）
	/// </summary>
		private void NotifyIcon_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//*----------------------------------
			//*	[左クリック]
			//*----------------------------------
			if( e.Button == MouseButtons.Left ){
				// Activates each panel in list order, bringing all of them forward; the last panel
				// in the list ends up as the active window.
				foreach( CFormBase child in m_children ) child.Activate() ;
			}
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// ダブルクリックイベント（プロパティ起動）
	/// </summary>
		private void NotifyIcon_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//*----------------------------------
			//*	[左ダブルクリック]
			//*----------------------------------
			if( e.Button == MouseButtons.Left ){
				// Opens the setup dialog with no sender, so its starting tab is not chosen from a
				// panel.
				_ShowSetupDialog( null ) ;
			}
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// 静的な配置情報のリサイズは、子工程の再配置を行う
	/// </summary>
		private void Form_Child0_ResizeEnd(object sender, System.EventArgs e)
		{
			//	子工程の再配置
			_ChildrenAlignment() ;
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// プロパティメニュークリックリックイベント
	/// </summary>
		private void mnu_setup_Click(object sender, System.EventArgs e)
		{
			// Same entry as a tray double-click: null sender, default tab.
			_ShowSetupDialog( null ) ;
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// プラグインメニュー
	/// </summary>
		private void mnu_plugin1_Click(object sender, System.EventArgs e)
		{
			// The four tray plugin items map one-to-one onto the plugin commands panels can send.
			_ShowPluginDialog( PopupMenuCommand.PluginStart1 ) ;
		}
		private void mnu_plugin2_Click(object sender, System.EventArgs e)
		{
			_ShowPluginDialog( PopupMenuCommand.PluginStart2 ) ;
		}
		private void mnu_plugin3_Click(object sender, System.EventArgs e)
		{
			_ShowPluginDialog( PopupMenuCommand.PluginStart3 ) ;
		}
		private void mnu_plugin4_Click(object sender, System.EventArgs e)
		{
			_ShowPluginDialog( PopupMenuCommand.PluginStart4 ) ;
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// メモ追加メニュークリックイベント
	/// </summary>
		private void mnu_memo_new_Click(object sender, System.EventArgs e)
		{
			// When the lock is already held another handler is running; the click just beeps and
			// does nothing.
			if( ! OverCall.LockHandling() ){ CsWin32.CsBeep() ; return ; }//	起動競合を防止

			_New_DeskMemo( null ) ;

			//*------------------------------------------
			//*	重複起動防止ロック解除
			//*------------------------------------------
			OverCall.UnlockHandling() ;
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// 再表示メニュークリックイベント
	/// </summary>
		private void mnu_memo_redisplay_Click(object sender, System.EventArgs e)
		{
			// The tray re-display passes true, which makes every memo visible again, including
			// ones hidden through the setup dialog.
			if( ! OverCall.LockHandling() ){ CsWin32.CsBeep() ; return ; }//	起動競合を防止

			_ReDisplayDesktopMemo(true) ;

			//*------------------------------------------
			//*	重複起動防止ロック解除
			//*------------------------------------------
			OverCall.UnlockHandling() ;
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// 機能パネル再表示メニュークリックイベント
	/// </summary>
		private void mnu_children_redisplay_Click(object sender, System.EventArgs e)
		{
			// Rebuilding closes the existing panels and creates a fresh set from the saved name
			// list.
			if( ! OverCall.LockHandling() ){ CsWin32.CsBeep() ; return ; }//	起動競合を防止

			_SpawnPanels( m_spawn_child_names ) ;	//	子工程を再生成し

			// New panels must be shown here because _SpawnPanels only constructs them.
			foreach( CFormBase child in m_children ) child.Show(this) ;	//	パネルを表示する

			//*------------------------------------------
			//*	重複起動防止ロック解除
			//*------------------------------------------
			OverCall.UnlockHandling() ;
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// バージョン情報クリックイベント
	/// </summary>
		private void mnu_about_Click(object sender, System.EventArgs e)
		{
			// The version dialog handles its own locking inside _ShowVersionDialog.
			_ShowVersionDialog() ;
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// 終了ハンドルクリックイベント
	/// </summary>
		private void mnu_exit_Click(object sender, System.EventArgs e)
		{
			// Memos are saved before Close because Form1_FormClosed writes only the ini file.
			_SaveDesktopMemo( m_profile_memo ) ;

			//	プラグインパラメータを取得する
			_GetPanelsActionModeParam() ;

			// Keeps the owned panels that close with this form from being removed and re-laid out
			// one by one.
			m_safety_exit = true ;	//	終了フォーム通知を無視する

			//	終了する
			Close() ;
		}
	//────────────────────────────────────────────────
	#endregion

	#region [内部処理]
	//────────────────────────────────────────────────
	/// <summary>
	/// プロパティメニューの表示/消去を指示して反映させる
	/// </summary>
		private void _ChildrenAlternatePropItemChange( )
		{
			// Sets the flag and then adds or removes the menu item on each panel so the flag and
			// the menus agree.
			foreach( CFormBase panel in m_children ){
				panel.ShowPropertyMenuItem = m_showsetupitem ;
				if( m_showsetupitem ){
					panel.InsertAlternatePropMenuItem() ;
				}else{
					panel.RemoveAlternatePropMenuItem() ;
				}
			}
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// 子工程ウィンドウの大きさを設定する
	/// </summary>
		private void _ChildrenResize( )
		{
			// Applies the shared appearance fields to all live panels; used after the setup dialog
			// changes general settings.
			foreach( CFormBase child in m_children ){
				child.TopMost		= m_child_topmost ;
				child.CaptionHeight	= m_child_capheight ;
				child.BorderStyle	= m_child_borderstyle ;
				child.Size			= new System.Drawing.Size( m_child_width, m_child_height ) ;
				// Passing true repaints child controls too, so the new caption height and border
				// show at once.
				child.Invalidate( true /* 再描画 */ ) ;
			}
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// 子工程を再配置する
	/// </summary>
		private void _ChildrenAlignment( )
		{
			//*----------------------------------
			//*	特殊対応（パネルが存在しない場合）
			//*----------------------------------
			if( m_children.Count == 0 ) return ;

			// Reading panel 0's position back into the fields is what lets _SaveProfile store
			// where the user left the row.
			m_panel0_left	= m_children[0].Left ;
			m_panel0_top	= m_children[0].Top ;

			int cur_left	= m_panel0_left ;
			int cur_top		= m_panel0_top ;
			// Starts at index 1 because panel 0 keeps its own position; each further panel steps
			// one size plus gap from the one before.
			for( int i = 1 ; i < m_children.Count ; i ++ ){
				switch( m_child_alignment ){
					case ChildAlignment.Right :
						// Example: panel 0 at (100, 200), width 50, gap 4, Right: panel 1 goes to
						// (154, 200), panel 2 to (208, 200).
						cur_left	+= (m_child_width + m_child_gap) ;
						break ;
					case ChildAlignment.Left  :
						cur_left	-= (m_child_width + m_child_gap) ;
						break ;
					case ChildAlignment.Down  :
						// Down steps by the panel height instead; with height 50 and gap 4 the
						// tops are 200, 254, 308.
						cur_top	+= (m_child_height + m_child_gap) ;
						break ;
					case ChildAlignment.Up    :
						cur_top	-= (m_child_height + m_child_gap) ;
						break ;
				}
				// Only location changes here; size is set separately by _ChildrenResize.
				m_children[i].Location = new System.Drawing.Point( cur_left, cur_top ) ;
			}
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// デスクトップメモ新規作成
	/// </summary>
		private void _New_DeskMemo( CFormMemo org )
		{
			// With no template the memo gets a fixed default font and black text; with a template
			// it copies look, text and size but not location.
			CFormMemo form = new CFormMemo() ;
			if( org == null ){
				form.MemoFont	= new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
				form.MemoColor	= System.Drawing.Color.Black ;
			}else{
				form.BackColor			= org.BackColor ;
				form.CaptionBackColor	= org.CaptionBackColor ;
				form.CaptionText		= org.CaptionText ;
				form.CaptionFont		= org.CaptionFont ;
				form.CaptionColor		= org.CaptionColor ;
				form.MemoText			= org.MemoText ;
				form.MemoFont			= org.MemoFont ;
				form.MemoColor			= org.MemoColor ;
				form.CaptionHeight		= org.CaptionHeight ;
				form.ShowCaption		= org.ShowCaption ;
				form.CaptionLine		= org.CaptionLine ;
				form.Size				= org.Size ;
			}
			// The Tag carries the memo's id as a string; the same id is stored in the DesktopMemo
			// record below.
			form.Tag	= m_deskmemo_id.ToString() ;	//	削除時に使用する

			form.CommandNotify	+= new CFormMemo.CommandNotifyEventHandler( this.CFormMemo_CommandNotify ) ;
			// Shown before the record is built so the record captures the location the form
			// actually got.
			form.Show( this ) ;	//　実体をフォームに表示する

			//	領域保存用構造設定
			DesktopMemo deskmemo = new DesktopMemo( form.CaptionBackColor,
													form.CaptionColor,
													form.CaptionFont,
													form.CaptionText,
													form.BackColor,
													form.MemoColor,
													form.MemoFont,
													form.MemoText	) ;
			// Location and size are copied after Show, so they reflect where the window was
			// placed.
			deskmemo.Location		= form.Location ;
			deskmemo.Size			= form.Size ;
			deskmemo.ShowCaption	= form.ShowCaption ;
			deskmemo.CaptionHeight	= form.CaptionHeight ;
			deskmemo.CaptionLine	= form.CaptionLine ;
			deskmemo.MemoID			= m_deskmemo_id ;
			deskmemo.FormMemo		= form ;
			deskmemo.Visible		= true ;
			m_deskmemos.Add( deskmemo ) ;
			// Marks the list dirty so the next _SaveDesktopMemo writes the new memo.
			m_touched_memo	= true ;

			// Ids only increase during a session; _SpawnDesktopMemo assigns the first ones
			// starting from 0 to the memos loaded at startup.
			m_deskmemo_id ++ ;
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// バージョン情報ダイアログ表示
	/// </summary>
		private void _ShowVersionDialog( )
		{
			//*----------------------------------
			//*	[対象物に関する共通処理]
			//*----------------------------------
			if( ! OverCall.LockHandling() ){ CsWin32.CsBeep() ; return ; }//	起動競合を防止

			//*----------------------------------
			//*	選択オプション表示ダイアログ
			//*----------------------------------
			using( Dialog_Version dlg = new Dialog_Version() ) {

				// Modal and owned by this form; the using block disposes the dialog before the
				// lock is released.
				dlg.ShowDialog( this ) ;

			}

			//*------------------------------------------
			//*	重複起動防止ロック解除
			//*------------------------------------------
			OverCall.UnlockHandling() ;
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// プロパティ情報ダイアログ表示
	/// </summary>
		private void _ShowSetupDialog( CFormBase sender )
		{
			//*----------------------------------
			//*	[対象物に関する共通処理]
			//*----------------------------------
			if( ! OverCall.LockHandling() ){ CsWin32.CsBeep() ; return ; }//	起動競合を防止

			// These hold the live panel of each type, if spawned, so the dialog's results can be
			// pushed back after it closes.
			Form_ChUplow form_uplow		= null ;	//	$@uplow
			Form_ChStrconv form_strconv	= null ;	//	$@strconv
			Form_ChFilinfo form_filinfo	= null ;	//	$@filinfo
			Form_ChFilediv form_filediv	= null ;	//	$@filediv
			Form_ChLaunch form_launch	= null ;	//	$@launch
			Form_ChPasswd form_passwd	= null ;	//	$@passwd

			//*----------------------------------
			//*	プロパティシートダイアログ
			//*----------------------------------
			using( Dialog_Setup dlg = new Dialog_Setup() ) {

				//	シート１用のパラメータ設定
				dlg.SpecialFolderDictionary	= m_sfdictionary ;
				// The dialog receives the live list objects rather than copies made here.
				dlg.ListSpawnPanels			= m_spawn_child_names ;
				dlg.PanelCaptionHeight		= m_child_capheight ;
				dlg.PanelAlignment			= m_child_alignment ;
				dlg.PanelSize				= new System.Drawing.Size( m_child_width, m_child_height ) ;
				dlg.PanelBorderStyle		= m_child_borderstyle ;
				dlg.PanelGap				= m_child_gap ;
				dlg.PanelTopMost			= m_child_topmost ;
				dlg.ShowSetupMenuItem		= m_showsetupitem ;

				//	シート２用のパラメータ設定
				dlg.ListDesktopMemo			= m_deskmemos ;

				//	シート３用〜シート８用のパラメータ設定
				//		指示のあった子工程種別を探し、該当するインスタンスからパラメータを呼び出す。
				//		ダイアログに渡せないものについては、呼出完了後インスタンスから呼び出す。
				foreach( CFormBase thform in m_children ){
					// Panels are told apart by ChTypeName; a match is cast to its concrete type to
					// reach type-specific settings.
					if( thform.ChTypeName == "Uplow" ){
						// When the sender is this panel the dialog opens on its tab: Uplow 1,
						// Strconv 2, Filinfo 3, Filediv 4, Launch 5, Passwd 6.
						if( thform == sender ) dlg.InitTabIndex = 1 ;
						form_uplow							= (Form_ChUplow)thform ;
						dlg.ActionModeUplow					= form_uplow.ActionMode ;
						dlg.ActionParamUplow				= form_uplow.ActionParam ;
						dlg.ActionSoundUplow				= form_uplow.ActionSound ;
					}else if( thform.ChTypeName == "Strconv" ){
						if( thform == sender ) dlg.InitTabIndex = 2 ;
						form_strconv						= (Form_ChStrconv)thform ;
						dlg.ActionModeStrconv				= form_strconv.ActionMode ;
						dlg.ActionParamStrconv				= form_strconv.ActionParam ;
						dlg.ActionSoundStrconv				= form_strconv.ActionSound ;
					}else if( thform.ChTypeName == "Filinfo" ){
						if( thform == sender ) dlg.InitTabIndex = 3 ;
						form_filinfo						= (Form_ChFilinfo)thform ;
						dlg.ActionModeFilinfo				= form_filinfo.ActionMode ;
						dlg.ActionParamFilinfo				= form_filinfo.ActionParam ;
						dlg.ActionSoundFilinfo				= form_filinfo.ActionSound ;
					}else if( thform.ChTypeName == "Filediv" ){
						if( thform == sender ) dlg.InitTabIndex = 4 ;
						form_filediv						= (Form_ChFilediv)thform ;
						dlg.ActionModeFilediv				= form_filediv.ActionMode ;
						dlg.ActionParamFilediv				= form_filediv.ActionParam ;
						dlg.ActionSoundFilediv				= form_filediv.ActionSound ;
						dlg.DivideBytesFilediv				= form_filediv.DivideBytes ;
						// The divide-size choices come from the live Filediv panel, not from the
						// profile.
						dlg.ListDivideBytes					= form_filediv.ListDivideBytes ;
					}else if( thform.ChTypeName == "Launch" ){
						if( thform == sender ) dlg.InitTabIndex = 5 ;
						form_launch							= (Form_ChLaunch)thform ;
						dlg.ListLaunch						= form_launch.ListLaunch ;
						dlg.ActionModeLaunch				= form_launch.ActionMode ;
					}else if( thform.ChTypeName == "Passwd" ){
						if( thform == sender ) dlg.InitTabIndex = 6 ;
						form_passwd							= (Form_ChPasswd)thform ;
						dlg.ListPasswd						= form_passwd.ListPasswd ;
						dlg.ActionModePasswd				= form_passwd.ActionMode ;
					}
				}

				// Anything other than OK discards all changes; the fields and panels stay as they
				// were.
				if( dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK ){
					//*----------------------------------
					//*	選別比較用パネルのパラメータを更新する
					//*----------------------------------
					if( dlg.TouchedUplow && form_uplow!=null ){
						// Settings are kept only when the page was touched and a panel of that
						// type exists, so a page for an absent panel changes nothing.
						m_option_uplow_actionmode	= dlg.ActionModeUplow ;
						m_option_uplow_actionParam	= dlg.ActionParamUplow ;
						m_option_uplow_actionSound	= dlg.ActionSoundUplow ;
						form_uplow.ActionMode	= m_option_uplow_actionmode ;
						form_uplow.ActionParam	= m_option_uplow_actionParam ;
						form_uplow.ActionSound	= m_option_uplow_actionSound ;
						// Each changed panel is repainted so it shows its new mode straight away.
						form_uplow.Invalidate() ;
					}

					//*----------------------------------
					//*　漢字コード変換用パネルのパラメータを更新する
					//*----------------------------------
					if( dlg.TouchedStrconv && form_strconv!=null ){
						m_option_strconv_actionmode		= dlg.ActionModeStrconv ;
						m_option_strconv_actionParam	= dlg.ActionParamStrconv ;
						m_option_strconv_actionSound	= dlg.ActionSoundStrconv ;
						form_strconv.ActionMode			= m_option_strconv_actionmode ;
						form_strconv.ActionParam		= m_option_strconv_actionParam ;
						form_strconv.ActionSound		= m_option_strconv_actionSound ;
						form_strconv.Invalidate() ;
					}

					//*----------------------------------
					//*　ファイル情報取得用のパラメータを更新する
					//*----------------------------------
					if( dlg.TouchedFilinfo && form_filinfo!=null ){
						m_option_filinfo_actionmode		= dlg.ActionModeFilinfo ;
						m_option_filinfo_actionParam	= dlg.ActionParamFilinfo ;
						m_option_filinfo_actionSound	= dlg.ActionSoundFilinfo ;
						form_filinfo.ActionMode			= m_option_filinfo_actionmode ;
						form_filinfo.ActionParam		= m_option_filinfo_actionParam ;
						form_filinfo.ActionSound		= m_option_filinfo_actionSound ;
						form_filinfo.Invalidate() ;
					}

					//*----------------------------------
					//*　ファイル分割用のパラメータを更新する
					//*----------------------------------
					if( dlg.TouchedFilediv && form_filediv!=null ){
						// Filediv also carries the byte size of each part, saved and pushed like
						// the other three values.
						m_option_filediv_actionmode		= dlg.ActionModeFilediv ;
						m_option_filediv_actionParam	= dlg.ActionParamFilediv ;
						m_option_filediv_actionSound	= dlg.ActionSoundFilediv ;
						m_option_filediv_divideBytes	= dlg.DivideBytesFilediv ;
						form_filediv.ActionMode			= m_option_filediv_actionmode ;
						form_filediv.ActionParam		= m_option_filediv_actionParam ;
						form_filediv.ActionSound		= m_option_filediv_actionSound ;
						form_filediv.DivideBytes		= m_option_filediv_divideBytes ;
						form_filediv.Invalidate() ;
					}

					//*----------------------------------
					//*	ランチャー用パラメータを更新する
					//*----------------------------------
					if( dlg.TouchedLaunch && form_launch!=null ){
						// Only the launch mode is kept in a field; the launch list itself is
						// stored by the panel through SaveLaunchList.
						m_option_launch_actionmode			= dlg.ActionModeLaunch ;
						form_launch.ActionMode				= m_option_launch_actionmode ;

						// Old menu items are disposed before the list is swapped, then regenerated
						// from the new list and saved.
						form_launch.DisposeMenuItems() ;
						form_launch.ListLaunch				= dlg.ListLaunch ;
						form_launch.GenerateMenuItems() ;
						form_launch.SaveLaunchList() ;

						form_launch.Invalidate() ;
					}

					//*----------------------------------
					//*	パスワード通知用パラメータを更新する
					//*----------------------------------
					if( dlg.TouchedPasswd && form_passwd!=null ){
						m_option_passwd_actionmode			= dlg.ActionModePasswd ;
						form_passwd.ActionMode				= m_option_passwd_actionmode ;

						// Same dispose, replace, regenerate, save order for the password list.
						form_passwd.DisposeMenuItems() ;
						form_passwd.ListPasswd				= dlg.ListPasswd ;
						form_passwd.GenerateMenuItems() ;
						form_passwd.SavePasswdBfm() ;

						form_passwd.Invalidate() ;
					}

					//*----------------------------------
					//*	デスクトップメモの配置を変更する
					//*----------------------------------
					if( dlg.TouchedDtpMemo ){
						// The dialog's list replaces the field, then the memo windows are rebuilt;
						// false keeps each memo's Visible flag as the dialog left it.
						m_deskmemos			= dlg.ListDesktopMemo ;
						_ReDisplayDesktopMemo(false) ;
					}

					//*----------------------------------
					//*	子工程ウィンドウを変更する必要がある場合
					//*----------------------------------
					if( dlg.TouchedSpawnPanels ){
						// Runs before the general settings below, so the new panels get the new
						// sizes and alignment once that block applies them.
						m_spawn_child_names	= dlg.ListSpawnPanels ;
						_SpawnPanels( m_spawn_child_names ) ;	//	子工程を再生成し
						foreach( CFormBase child in m_children ){
							// Rebuilt panels must be shown here since _SpawnPanels only creates
							// them.
							child.Show(this) ;	//	パネルを表示する
						}
					}

					//*----------------------------------
					//*	配置を変更する（子工程ウィンドウに反映）
					//*----------------------------------
					if( dlg.TouchedGeneral ){
						// All general panel settings are copied from the dialog before any panel
						// is touched.
						m_child_alignment			= dlg.PanelAlignment ;
						m_child_borderstyle			= dlg.PanelBorderStyle ;
						m_child_capheight			= dlg.PanelCaptionHeight ;
						m_child_width				= dlg.PanelSize.Width ;
						m_child_height				= dlg.PanelSize.Height ;
						m_child_gap					= dlg.PanelGap ;
						m_child_topmost				= dlg.PanelTopMost ;
						m_showsetupitem				= dlg.ShowSetupMenuItem ;

						// Menu items first, then size, then positions, because the layout steps
						// use the new width, height and gap.
						_ChildrenAlternatePropItemChange() ;	//	プロパティメニューの表示/消去と反映

						//	現在のパネルにリサイズを反映
						_ChildrenResize() ;
						// Repositions from panel 0's current location using the updated size and
						// gap.
						_ChildrenAlignment() ;
					}
				}
			}

			//*------------------------------------------
			//*	重複起動防止ロック解除
			//*------------------------------------------
			OverCall.UnlockHandling() ;
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// プラグイン起動ダイアログ表示
	/// </summary>
		private void _ShowPluginDialog( PopupMenuCommand cmd )
		{
			//	モードメニューと一致しないときは何もできない
			switch( cmd ){
				//　▼ファイル名連番部の桁数拡張
				case PopupMenuCommand.PluginStart1 :
					// A null field means that plugin window is not open: create, hook its close
					// event and show it; otherwise just bring the open one forward.
					if( m_form_plugin1 == null ){
						m_form_plugin1 = new Form_PlugIn1() ;
						m_form_plugin1.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_plugin1_FormClosed) ;
						// Shown modeless and owned by this form, so several plugins can be open at
						// once.
						m_form_plugin1.Show( this ) ;
					}else{
						m_form_plugin1.Activate() ;
					}
					break ;
				//　▼連番を含む文字列の生成
				case PopupMenuCommand.PluginStart2 :
					if( m_form_plugin2 == null ){
						m_form_plugin2 = new Form_PlugIn2() ;
						m_form_plugin2.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_plugin2_FormClosed) ;
						m_form_plugin2.Show( this ) ;
					}else{
						m_form_plugin2.Activate() ;
					}
					break ;
				//　▼ファイル名の文字列置換
				case PopupMenuCommand.PluginStart3 :
					if( m_form_plugin3 == null ){
						m_form_plugin3 = new Form_PlugIn3() ;
						m_form_plugin3.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_plugin3_FormClosed) ;
						m_form_plugin3.Show( this ) ;
					}else{
						m_form_plugin3.Activate() ;
					}
					break ;
				//　▼パスワード文字列の生成
				case PopupMenuCommand.PluginStart4 :
					if( m_form_plugin4 == null ){
						m_form_plugin4 = new Form_PlugIn4() ;
						m_form_plugin4.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_plugin4_FormClosed) ;
						m_form_plugin4.Show( this ) ;
					}else{
						m_form_plugin4.Activate() ;
					}
					break ;
				// Any other command value is ignored.
				default :
					break ;
			}
		}

		/// <summary>
		/// Clearing the field on close lets the next menu click create a fresh window; the handler
		/// is unhooked first.
		/// </summary>
		private void Form_plugin1_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			m_form_plugin1.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(this.Form_plugin1_FormClosed) ;
			m_form_plugin1 = null ;
		}

		/// <summary>
		/// Same close bookkeeping for the second plugin window.
		/// </summary>
		private void Form_plugin2_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			m_form_plugin2.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(this.Form_plugin2_FormClosed) ;
			m_form_plugin2 = null ;
		}

		/// <summary>
		/// Same close bookkeeping for the third plugin window.
		/// </summary>
		private void Form_plugin3_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			m_form_plugin3.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(this.Form_plugin3_FormClosed) ;
			m_form_plugin3 = null ;
		}

		/// <summary>
		/// Same close bookkeeping for the fourth plugin window.
		/// </summary>
		private void Form_plugin4_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			m_form_plugin4.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(this.Form_plugin4_FormClosed) ;
			m_form_plugin4 = null ;
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// OPTIONファイルの取得
	/// </summary>
		private void _LoadProfile( string profnm )
		{
			//	送り屋用サイズ情報
			m_child_capheight	= CsWin32.CsGetProfile( "PanelForm", "CaptionHeight", 8 , profnm ) ;
			// Each value falls back to the given default when the profile lacks it, so a first run
			// starts with 50x50 panels and no gap.
			m_child_width		= CsWin32.CsGetProfile( "PanelForm", "Width", 50 , profnm ) ;
			m_child_height		= CsWin32.CsGetProfile( "PanelForm", "Height", 50 , profnm ) ;
			m_child_gap			= CsWin32.CsGetProfile( "PanelForm", "PanelGap", 0 , profnm ) ;

			//	子ウインドウ配置情報
			int align			= CsWin32.CsGetProfile( "PanelForm", "Alignment", 0 , profnm ) ;
			// Read into a local and range-checked below instead of cast directly.
			int style			= CsWin32.CsGetProfile( "PanelForm", "PanelStyle", 3 , profnm ) ;

			m_child_topmost		= CsWin32.CsGetProfile( "PanelForm", "PanelTopMost", false , profnm ) ;
			m_showsetupitem		= CsWin32.CsGetProfile( "PanelForm", "ShowSetupMenu", true , profnm ) ;

			// Start position of panel 0; _SpawnPanels lays the whole row out from here.
			m_panel0_top		= CsWin32.CsGetProfile( "PanelForm", "Top", 0 , profnm ) ;
			m_panel0_left		= CsWin32.CsGetProfile( "PanelForm", "Left", 0 , profnm ) ;

			//	子工程配置方法
			if( align >= 0 && align <= (int)ChildAlignment.Up ){	//　不正値検査
				// Values from 0 to Up are accepted; anything else leaves the field at its default
				// value.
				m_child_alignment = (ChildAlignment)align ;
			}

			//	子工程の枠スタイル
			if( style >= 0 && style <= (int)PanelBorderStyle.Modern ){	//　不正値検査
				// Out-of-range styles keep the Raised value set in the field initializer.
				m_child_borderstyle = (PanelBorderStyle)style ;
			}

			//	子工程ウィンドウのクラス名
			string[] spawndef = { "Uplow" , "Strconv" , "Filinfo" , "Filediv" , "Launch" , "Passwd" } ;
			// Reads slots Panel.1 to Panel.6; an absent slot defaults to the matching built-in
			// name, so a first run spawns all six panel types in this order.
			for( int i = 1 ; i <= MAX_PANEL ; i ++ ){
				// Profile keys are 1-based while spawndef is 0-based, hence spawndef[i-1].
				string anchor1 = String.Format(  "Panel.{0}", i ) ;
				string child_class = CsWin32.CsGetProfile( "PanelSpawn", anchor1, spawndef[i-1] , profnm ) ;
				// Entries that come back empty are skipped, so the list stays packed with no
				// blanks.
				if( child_class != "" ){
					m_spawn_child_names.Add( child_class ) ;
				}
			}

			//*--------------------------------------
			//*　格パネルの設定値を取得する
			//*--------------------------------------
			//*--------------------------------------
			//*　選択文字列 or 行連結
			m_option_uplow_actionmode	= CsWin32.CsGetProfile( "Option.Uplow", "ActionMode", 0 , profnm ) ;
			m_option_uplow_actionParam	= CsWin32.CsGetProfile( "Option.Uplow", "ActionParam", 0 , profnm ) ;
			m_option_uplow_actionSound	= CsWin32.CsGetProfile( "Option.Uplow", "SoundFile", "" , profnm ) ;

			//*--------------------------------------
			//*	文字列削除系演算メニュー
			m_option_strconv_actionmode	= CsWin32.CsGetProfile( "Option.Strconv", "ActionMode", 0 , profnm ) ;
			m_option_strconv_actionParam= CsWin32.CsGetProfile( "Option.Strconv", "ActionParam", 0 , profnm ) ;
			m_option_strconv_actionSound= CsWin32.CsGetProfile( "Option.Strconv", "SoundFile", "" , profnm ) ;

			//*--------------------------------------
			//*	ファイル情報演算メニュー
			m_option_filinfo_actionmode	= CsWin32.CsGetProfile( "Option.Filinfo", "ActionMode", 0 , profnm ) ;
			// This is the only ActionParam with a non-zero default.
			m_option_filinfo_actionParam= CsWin32.CsGetProfile( "Option.Filinfo", "ActionParam", 17 , profnm ) ;
			m_option_filinfo_actionSound= CsWin32.CsGetProfile( "Option.Filinfo", "SoundFile", "" , profnm ) ;

			//*--------------------------------------
			//*	ファイル分割メニュー
			m_option_filediv_actionmode	= CsWin32.CsGetProfile( "Option.Filediv", "ActionMode", 0 , profnm ) ;
			m_option_filediv_actionParam= CsWin32.CsGetProfile( "Option.Filediv", "ActionParam", 0 , profnm ) ;
			m_option_filediv_actionSound= CsWin32.CsGetProfile( "Option.Filediv", "SoundFile", "" , profnm ) ;
			// Default size of each part when the profile has no value.
			m_option_filediv_divideBytes= CsWin32.CsGetProfile( "Option.Filediv", "DivideBytes", 1024 , profnm ) ;

			//*--------------------------------------
			//*	ランチャーメニュー
			m_option_launch_actionmode	= CsWin32.CsGetProfile( "Option.Launch", "ActionMode", 0 , profnm ) ;
			// Stored only for the launch panel, which receives it in _SpawnPanels.
			m_option_launch_selectedindex=CsWin32.CsGetProfile( "Option.Launch", "SelectedIndex", 0 , profnm ) ;


			//*--------------------------------------
			//*	パスワード通知メニュー
			m_option_passwd_actionmode	= CsWin32.CsGetProfile( "Option.Passwd", "ActionMode", 0 , profnm ) ;
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// OPTIONファイルの保存
	/// </summary>
		private void _SaveProfile( string profnm )
		{
			//	子ウインドウクラス名
			for( int i = 0 ; i < MAX_PANEL ; i ++ ){
				// Always writes all six slots, filling the ones past the list's end with empty
				// strings, so the loader drops them on the next start instead of restoring old
				// names.
				string anchor1 = String.Format( "Panel.{0}", i+1 ) ;
				if( i < m_spawn_child_names.Count ){
					// For example names [Uplow, Launch] give Panel.1=Uplow, Panel.2=Launch and
					// empty Panel.3 to Panel.6.
					CsWin32.CsWriteProfile( "PanelSpawn", anchor1, m_spawn_child_names[i] , profnm ) ;
				}else{
					CsWin32.CsWriteProfile( "PanelSpawn", anchor1, "" , profnm ) ;
				}
			}

			//	送り屋用サイズ情報
			CsWin32.CsWriteProfile( "PanelForm", "CaptionHeight", m_child_capheight , profnm ) ;
			// Written as plain integers; _LoadProfile reads them back with the same keys.
			CsWin32.CsWriteProfile( "PanelForm", "Width", m_child_width , profnm ) ;
			CsWin32.CsWriteProfile( "PanelForm", "Height", m_child_height , profnm ) ;
			CsWin32.CsWriteProfile( "PanelForm", "PanelGap", m_child_gap , profnm ) ;

			//	子パネル情報
			CsWin32.CsWriteProfile( "PanelForm", "Alignment", (int)m_child_alignment , profnm ) ;

			// Enums are stored as their integer values; the loader range-checks them on the way
			// back in.
			CsWin32.CsWriteProfile( "PanelForm", "PanelStyle", (int)m_child_borderstyle , profnm ) ;
			CsWin32.CsWriteProfile( "PanelForm", "PanelTopMost", m_child_topmost , profnm ) ;
			CsWin32.CsWriteProfile( "PanelForm", "ShowSetupMenu", m_showsetupitem , profnm ) ;

			// The start position is written only when panels are configured; with none, the
			// previously stored position is left in the file.
			if( m_spawn_child_names.Count > 0 ){
				CsWin32.CsWriteProfile( "PanelForm", "Top", m_panel0_top , profnm ) ;
				CsWin32.CsWriteProfile( "PanelForm", "Left", m_panel0_left , profnm ) ;
			}

			//*--------------------------------------
			//*　格パネルの設定値を保存する
			//*--------------------------------------
			//*--------------------------------------
			//*　選択文字列 or 行連結
			CsWin32.CsWriteProfile( "Option.Uplow", "ActionMode", m_option_uplow_actionmode , profnm ) ;
			// The sound file names written here are the ones last set by _LoadProfile or the setup
			// dialog.
			CsWin32.CsWriteProfile( "Option.Uplow", "ActionParam", m_option_uplow_actionParam , profnm ) ;
			CsWin32.CsWriteProfile( "Option.Uplow", "SoundFile", m_option_uplow_actionSound , profnm ) ;

			//*--------------------------------------
			//*	文字列削除系演算メニュー
			CsWin32.CsWriteProfile( "Option.Strconv", "ActionMode", m_option_strconv_actionmode , profnm ) ;
			CsWin32.CsWriteProfile( "Option.Strconv", "ActionParam", m_option_strconv_actionParam , profnm ) ;
			CsWin32.CsWriteProfile( "Option.Strconv", "SoundFile", m_option_strconv_actionSound , profnm ) ;

			//*--------------------------------------
			//*	ファイル名演算メニュー
			CsWin32.CsWriteProfile( "Option.Filinfo", "ActionMode", m_option_filinfo_actionmode , profnm ) ;
			CsWin32.CsWriteProfile( "Option.Filinfo", "ActionParam", m_option_filinfo_actionParam , profnm ) ;
			CsWin32.CsWriteProfile( "Option.Filinfo", "SoundFile", m_option_filinfo_actionSound , profnm ) ;

			//*--------------------------------------
			//*	ファイル分割メニュー
			CsWin32.CsWriteProfile( "Option.Filediv", "ActionMode", m_option_filediv_actionmode , profnm ) ;
			CsWin32.CsWriteProfile( "Option.Filediv", "ActionParam", m_option_filediv_actionParam , profnm ) ;
			CsWin32.CsWriteProfile( "Option.Filediv", "SoundFile", m_option_filediv_actionSound , profnm ) ;
			// Part size saved under its own key next to the other Filediv options.
			CsWin32.CsWriteProfile( "Option.Filediv", "DivideBytes", m_option_filediv_divideBytes , profnm ) ;

			//*--------------------------------------
			//*	ランチャーメニュー
			CsWin32.CsWriteProfile( "Option.Launch", "ActionMode", m_option_launch_actionmode , profnm ) ;
			// Holds the value last pulled from the launch panel by _GetPanelsActionModeParam.
			CsWin32.CsWriteProfile( "Option.Launch", "SelectedIndex", m_option_launch_selectedindex , profnm ) ;

			//*--------------------------------------
			//*	パスワード通知メニュー
			CsWin32.CsWriteProfile( "Option.Passwd", "ActionMode", m_option_passwd_actionmode , profnm ) ;
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// 子工程から各パネルの基本パラメータを取得する
	/// </summary>
		private void _GetPanelsActionModeParam( )
		{
			// Pulls mode and parameter values from the live panels into the fields just before
			// exit, so settings changed on the panels themselves reach the ini file.
			foreach( CFormBase thform in m_children ){
				// Sound file names are not read back here; the fields keep what was last loaded or
				// set in the setup dialog.
				if( thform.ChTypeName == "Uplow" ){
					m_option_uplow_actionmode	= ((Form_ChUplow)thform).ActionMode ;
					m_option_uplow_actionParam	= ((Form_ChUplow)thform).ActionParam ;
				}else if( thform.ChTypeName == "Strconv" ){
					m_option_strconv_actionmode	= ((Form_ChStrconv)thform).ActionMode ;
					m_option_strconv_actionParam= ((Form_ChStrconv)thform).ActionParam ;
				}else if( thform.ChTypeName == "Filinfo" ){
					m_option_filinfo_actionmode	= ((Form_ChFilinfo)thform).ActionMode ;
					m_option_filinfo_actionParam= ((Form_ChFilinfo)thform).ActionParam ;
				}else if( thform.ChTypeName == "Filediv" ){
					m_option_filediv_actionmode	= ((Form_ChFilediv)thform).ActionMode ;
					m_option_filediv_actionParam= ((Form_ChFilediv)thform).ActionParam ;
					m_option_filediv_divideBytes= ((Form_ChFilediv)thform).DivideBytes ;
				}else if( thform.ChTypeName == "Launch" ){
					m_option_launch_actionmode	= ((Form_ChLaunch)thform).ActionMode ;
					// SelectedIndex is only ever taken from the panel here, right before the
					// profile is saved.
					m_option_launch_selectedindex= ((Form_ChLaunch)thform).SelectedIndex ;
				}else if( thform.ChTypeName == "Passwd" ){
					m_option_passwd_actionmode	= ((Form_ChPasswd)thform).ActionMode ;
				}
			}
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// 子工程ウィンドウを生成する
	/// </summary>
		private void _SpawnPanels( List<string> spawn_list)
		{
			//	既存の子工程ウィンドウフォームを可能なら解体する。
			for( int i = 0 ; i < m_children.Count ; i ++ ) {
				//　カウンタ０だけはイベントハンドラをデタッチする
				if( i == 0 ){
					// Only panel 0 carries the ResizeEnd hook, so only it is detached from that
					// event.
					m_children[i].ResizeEnd	-= new System.EventHandler( this.Form_Child0_ResizeEnd ) ;
				}

				//	イベントハンドラをデタッチする
				m_children[i].CommandNotify	-= new CFormBase.CommandNotifyEventHandler( this.CFormBase_CommandNotify ) ;
				m_children[i].BalloonNotify	-= new CFormBase.BalloonNotifyEventHandler( this.CFormBase_BalloonNotify ) ;
				// FormClosed is detached before Close so closing old panels does not run
				// CFormBase_FormClosed, which would modify m_children during this loop.
				m_children[i].FormClosed	-= new System.Windows.Forms.FormClosedEventHandler( this.CFormBase_FormClosed ) ;
				m_children[i].Close() ;	//	閉じる
			}

			//	リストをクリアする
			m_children.Clear() ;

			//　コンストラクト
			foreach( string formname in spawn_list ){
				// Each known name creates its panel type and seeds it with the saved options;
				// unknown names hit default and create nothing.
				switch( formname ){
					case "Uplow" :
					{
						Form_ChUplow	work = new Form_ChUplow() ;
						work.ActionMode		= m_option_uplow_actionmode ;
						work.ActionParam	= m_option_uplow_actionParam ;
						work.ActionSound	= m_option_uplow_actionSound ;
						m_children.Add( work ) ;
						break ;
					}
					case "Strconv" :
					{
						Form_ChStrconv	work = new Form_ChStrconv() ;
						work.ActionMode		= m_option_strconv_actionmode ;
						work.ActionParam	= m_option_strconv_actionParam ;
						work.ActionSound	= m_option_strconv_actionSound ;
						m_children.Add( work ) ;
						break ;
					}
					case "Filinfo" :
					{
						Form_ChFilinfo	work = new Form_ChFilinfo() ;
						work.ActionMode		= m_option_filinfo_actionmode ;
						work.ActionParam	= m_option_filinfo_actionParam ;
						work.ActionSound	= m_option_filinfo_actionSound ;
						m_children.Add( work ) ;
						break ;
					}
					case "Filediv" :
					{
						Form_ChFilediv	work = new Form_ChFilediv() ;
						work.ActionMode		= m_option_filediv_actionmode ;
						work.ActionParam	= m_option_filediv_actionParam ;
						work.ActionSound	= m_option_filediv_actionSound ;
						work.DivideBytes	= m_option_filediv_divideBytes ;
						m_children.Add( work ) ;
						break ;
					}
					case "Launch" :
					{
						Form_ChLaunch	work = new Form_ChLaunch() ;
						work.ActionMode			= m_option_launch_actionmode ;
						work.SelectedIndex		= m_option_launch_selectedindex ;
						// Launch panels share the same token dictionary as the setup dialog.
						work.SpecialFolderDictionary = m_sfdictionary ;

						m_children.Add( work ) ;
						break ;
					}
					case "Passwd" :
					{
						Form_ChPasswd	work = new Form_ChPasswd() ;
						work.ActionMode		= m_option_passwd_actionmode ;
						// Passwd panels receive only their action mode from the fields.
						m_children.Add( work ) ;
						break ;
					}
					default :
						break ;
				}
			}

			//*----------------------
			//*	ウィンドウ領域確定
			//*----------------------

			int cur_left = m_panel0_left ;
			// Layout starts from the saved panel 0 position, stepping one panel size plus gap per
			// panel as in _ChildrenAlignment.
			int cur_top  = m_panel0_top ;
			// Every panel gets the shared data path, border, caption height, top-most flag and
			// menu flag before it is placed.
			int fx ;
			for( fx = 0 ; fx < m_children.Count ; fx ++ ){
				//	パネルの実体に初期値を設定する
				m_children[fx].AppDataPath	= m_path_appdata ;
				m_children[fx].BorderStyle	= m_child_borderstyle ;
				m_children[fx].CaptionHeight= m_child_capheight ;
				m_children[fx].TopMost		= m_child_topmost ;
				m_children[fx].ShowPropertyMenuItem	= m_showsetupitem ;

				//	パネル同士はＴａｇ値で関連づける
				m_children[fx].Tag		= fx.ToString() ;
		
				//	子工程の配置情報を展開する
				m_children[fx].InitSize	= new System.Drawing.Size( m_child_width, m_child_height ) ;
				// Example: start (0, 0), width 50, gap 2, Right: panels go to x = 0, 52, 104.
				m_children[fx].Location	= new System.Drawing.Point( cur_left, cur_top ) ;
				// Manual start position is needed or Windows would ignore the Location just set.
				m_children[fx].StartPosition = FormStartPosition.Manual ;

				// Unlike _ChildrenAlignment this sets panel 0 too, then advances the cursor for
				// the next one.
				switch( m_child_alignment ){
					case ChildAlignment.Right :
						cur_left	+= (m_child_width + m_child_gap) ;
						break ;
					case ChildAlignment.Left  :
						cur_left	-= (m_child_width + m_child_gap) ;
						break ;
					case ChildAlignment.Down  :
						cur_top	+= (m_child_height + m_child_gap) ;
						break ;
					case ChildAlignment.Up    :
						cur_top	-= (m_child_height + m_child_gap) ;
						break ;
				}

				//	子工程と通信する
				m_children[fx].CommandNotify	+= new CFormBase.CommandNotifyEventHandler( this.CFormBase_CommandNotify ) ;
				m_children[fx].BalloonNotify	+= new CFormBase.BalloonNotifyEventHandler( this.CFormBase_BalloonNotify ) ;
				// Each panel reports commands, balloon texts and its own closing to this form.
				m_children[fx].FormClosed		+= new System.Windows.Forms.FormClosedEventHandler( this.CFormBase_FormClosed ) ;

				//　カウンタ０だけはイベントハンドラをアタッチする
				if( fx == 0 ){
					// Dragging or resizing panel 0 fires ResizeEnd, which re-lays out the others
					// behind it.
					m_children[0].ResizeEnd		+= new System.EventHandler( this.Form_Child0_ResizeEnd ) ;
				}
			}
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// デスクトップメモ生成
	/// </summary>
		private void _SpawnDesktopMemo( string profnm )
		{
			//	保存領域からデスクトップメモを再生する
			object obj = DesktopMemo.LoadFromBinaryFile( profnm ) ;
			// When nothing is loaded the existing, initially empty list is kept.
			if( obj != null ){
				// The cast assumes the file holds a List<DesktopMemo>, as written by
				// _SaveDesktopMemo.
				m_deskmemos = (List<DesktopMemo>)obj ;
			}

			//	デスクトップメモを生成する
			foreach( DesktopMemo desk in m_deskmemos ){
				// Loaded memos get fresh ids from the counter, starting at 0 on a clean start;
				// every memo is made visible at startup.
				desk.MemoID		= m_deskmemo_id ++ ;
				desk.Visible	= true ;

				//　デスクトップメモフォームの実体化
				CFormMemo form = new CFormMemo() ;
				// Forms are only created here; Form1_Shown shows them later.
				form.SetDesktopMemoParam( desk ) ;

				form.CommandNotify	+= new CFormMemo.CommandNotifyEventHandler( this.CFormMemo_CommandNotify ) ;
				// The record keeps a reference to its form so command handlers can find it.
				desk.FormMemo		= form ;
			}
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// デスクトップメモ表示
	/// </summary>
		private void _ReDisplayDesktopMemo( bool force_show )
		{
			//	再生していたデスクトップメモを一度終了する
			foreach( DesktopMemo desk in m_deskmemos ){
				//　デスクトップメモフォームの終了
				if( desk.FormMemo != null ){
					// Old forms are unhooked before closing so they send no more commands to this
					// form.
					desk.FormMemo.CommandNotify	-= new CFormMemo.CommandNotifyEventHandler( this.CFormMemo_CommandNotify ) ;
					// All forms are closed in a first pass before any are recreated, so no memo is
					// shown twice.
					desk.FormMemo.Close() ;
					desk.FormMemo		= null ;
				}
				// With force_show every memo is made visible; without it, each record's own
				// Visible flag decides.
				if( force_show ) desk.Visible = true ;	//　表示設定する
			}

			//	その後、再生しおなおす
			foreach( DesktopMemo desk in m_deskmemos ){

				// Hidden memos keep their record but get no form, so their FormMemo stays null.
				if( desk.Visible == true ){
					//　デスクトップメモフォームの実体化
					CFormMemo form = new CFormMemo() ;
					form.SetDesktopMemoParam( desk ) ;
					form.CommandNotify += new CFormMemo.CommandNotifyEventHandler( this.CFormMemo_CommandNotify ) ;
					// Shown at once here because this runs after startup, when Form1_Shown will
					// not run again.
					form.Show( this ) ;
					desk.FormMemo = form ;
				}

			}
		}

	//────────────────────────────────────────────────
	/// <summary>
	/// デスクトップメモ保存
	/// </summary>
		private void _SaveDesktopMemo( string profnm )
		{
			// Writes only when something changed since the last save, clearing the flag first;
			// with no changes the file is not touched.
			if( m_touched_memo ){
				m_touched_memo = false ;
				DesktopMemo.SaveToBinaryFile( m_deskmemos, profnm ) ;
			}
		}

	#endregion
	}
}
