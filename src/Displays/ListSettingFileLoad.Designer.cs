using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using Microsoft.VisualBasic.PowerPacks;

using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;
using SupportTool.Sql;

namespace SupportTool.Displays
{
	public class ListSettingFileLoad : ChildDisplay
	{
        private bool m_SysExtErr;
        private System.ComponentModel.IContainer components;
        private Label lblInputRequired;
        private Panel plListSettingFile_Load;
        private RectangleShape rctTitle;
        private ShapeContainer shapeContainer1;
        private Label lblFileSelect;
        private Button btnLoadStart;
        private BaseTextBoxNoEdit txtReference;
        private Button btnReference;
        private Label lblTerminalSelect;
        private Label lblTerList;
        private Label lblTitle;

        /*-----------------------*/
        private BaseGrid m_Grid = new BaseGrid();
        private string m_SelectDevice = string.Empty;
        private int m_SelectRow = -1;

        private const int ROWS_COUNT = 1;
        private const int COLS_COUNT = 6;
        private const int ROWS_FIEXD = 1;
        private const int COLS_FIEXD = 0;

        private const int COL_SELECT = 0;
        private const int COL_NUMBER = 1;
        private const int COL_NAME = 2;
        private const int COL_LOCATION = 3;
        private const int COL_KIND = 4;
        private const int COL_STATUS = 5;
        /*-----------------------*/

		public ListSettingFileLoad()
		{
			try
			{
				this.InitializeComponent();

                InitializeFontAndLabelText();

                InitializeGrid();

                //フォント設定
                m_Grid.Styles[0].Font = new Font(SSCommon.g_DefaultFont, 9);

                //スクロールバーを表示
                m_Grid.ScrollBars = ScrollBars.Both;

                //スクロール更新の設定
                m_Grid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;

                /* イベント登録 */
                //読み込み開始ボタンクリック
                this.btnLoadStart.Click += new EventHandler(btnLoadStart_Click);

                //参照ボタンクリック
                this.btnReference.Click += new EventHandler(btnReference_Click);

                //グリッドクリックイベント
                this.m_Grid.Click += new EventHandler(gdTerList_Click);

                //グリッド値変更イベント
                this.m_Grid.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(m_Grid_CellChanged);

                //Rowカレント変更時のイベント追加
                this.m_Grid.SelChange += new EventHandler(m_Grid_SelChange);

                /* 子フォームタイトル設定 */
                this.Text = SSConstLanguage.LanguageData.TitleLoad + "] - [" + SSConstLanguage.LanguageData.SysLblSysName + ConfigFiles.MainDataList.SystemData.SystemName;

                /* メッセージ表示設定 */
                //メッセージ表示色
                lblInputRequired.BackColor = SSConst.m_TitleGridColor;
                //メッセージ
                lblInputRequired.Text = SSConstLanguage.LanguageData.DlgGridInputRequired;
                //メッセージラベルフォント
                lblInputRequired.Font = new Font(SSCommon.g_DefaultFont, 9);
                //メッセージラベル位置
                lblInputRequired.Location = new Point(
                    lblTerList.Location.X + lblTerList.Width - lblInputRequired.Width - 18,
                    lblTerList.Location.Y + 3);

                txtReference.Text = String.Empty;

                plListSettingFile_Load.Controls.Add(m_Grid);
                //カラム毎の文字表示位置を設定
                m_Grid.SetColsTextAlign();

                //コントロールの初期化
                SSCommon.SetControlText(this.Controls, this.Name);
			}
            catch (System.Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
		/// グリッドの初期化
		/// </summary>
		private void InitializeGrid()
		{
			try
			{
                /* Grid初期化 */
                this.m_Grid.Rows.Count = ROWS_COUNT;
                this.m_Grid.Cols.Count = COLS_COUNT;

                this.m_Grid.Rows.Fixed = ROWS_FIEXD;
                this.m_Grid.Cols.Fixed = COLS_FIEXD;

                this.m_Grid.Rows.Frozen = 0;
                this.m_Grid.Cols.Frozen = 0;

                //ヘッダ値設定
                this.m_Grid.SetData(0, COL_SELECT, (object)MainDataList.HeaderCaptions["CONS_SELECT"].Code5);
                this.m_Grid.SetData(0, COL_NUMBER, (object)MainDataList.HeaderCaptions["BI_NODE_NO"].Code5);
                this.m_Grid.SetData(0, COL_NAME, (object)MainDataList.HeaderCaptions["BI_DEVICE_NAME"].Code5);
                this.m_Grid.SetData(0, COL_LOCATION, (object)MainDataList.HeaderCaptions["BI_LOCATION"].Code5);
                this.m_Grid.SetData(0, COL_KIND, (object)MainDataList.HeaderCaptions["BI_DEVICE_TYPE"].Code5);
                this.m_Grid.SetData(0, COL_STATUS, (object)SSConstLanguage.LanguageData.DlgGridStatus);

                //画像カラム
                this.m_Grid.Cols[COL_SELECT].StyleNew.ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter;

                //値幅を初期化
                this.m_Grid.Cols[COL_SELECT].Width = MainDataList.HeaderStyles["CONS_SELECT"].Width;
                this.m_Grid.Cols[COL_NUMBER].Width = MainDataList.HeaderStyles["BI_NODE_NO"].Width;
                this.m_Grid.Cols[COL_NAME].Width = MainDataList.HeaderStyles["BI_DEVICE_NAME"].Width;
                this.m_Grid.Cols[COL_LOCATION].Width = MainDataList.HeaderStyles["BI_LOCATION"].Width;
                this.m_Grid.Cols[COL_KIND].Width = MainDataList.HeaderStyles["BI_DEVICE_TYPE"].Width;
                this.m_Grid.Cols[COL_STATUS].Width = MainDataList.HeaderStyles["FILELOAD_STATUS"].Width;

                //列名称を設定
                this.m_Grid.Cols[COL_SELECT].Name = "CONS_SELECT";
                this.m_Grid.Cols[COL_NUMBER].Name = "BI_NODE_NO";
                this.m_Grid.Cols[COL_NAME].Name = "BI_DEVICE_NAME";
                this.m_Grid.Cols[COL_LOCATION].Name = "BI_LOCATION";
                this.m_Grid.Cols[COL_KIND].Name = "BI_DEVICE_TYPE";
                this.m_Grid.Cols[COL_STATUS].Name = "FILELOAD_STATUS";

                this.lblTerList.BackColor = SSConst.m_TitleGridColor;

                /* 端末リスト作成 */
                m_Grid.Rows.Add(MainDataList.TerminalBaseList.Count);
                TerminalBaseDataList baseList = null;

                //先頭行取得
                int setrow = this.m_Grid.Rows.Fixed;
                string wKind = string.Empty;
                foreach (string key in MainDataList.TerminalBaseList.Keys)
                {
                    baseList = MainDataList.TerminalBaseList[key];

                    //選択行のRowを作成
                    CellRange crg = this.m_Grid.GetCellRange(setrow, 0);

                    //ラジオボタン選択
                    if (setrow == this.m_Grid.Rows.Fixed)
                    {
                        crg.Image = SSCommon.g_ImgOn;
                        //選択デバイス（端末集合ファイル）
                        m_SelectDevice = baseList.TerminalData["BI_NODE_NO"];
                        m_SelectRow = setrow;
                    }
                    else
                    {
                        crg.Image = SSCommon.g_ImgOff;
                    }
                    //デバイス種別
                    wKind = baseList.TerminalData["BI_DEVICE_TYPE"];
                    //デバイス番号
                    this.m_Grid.SetData(setrow, COL_NUMBER, SSCommon.TBDataListRead(baseList, "BI_NODE_NO"));
                    //デバイス名
                    this.m_Grid.SetData(setrow, COL_NAME, SSCommon.TBDataListRead(baseList, "BI_DEVICE_NAME"));
                    //場所名
                    this.m_Grid.SetData(setrow, COL_LOCATION, SSCommon.TBDataListRead(baseList, "BI_LOCATION"));
                    //デバイス種別
                    this.m_Grid.SetData(setrow, COL_KIND, Device.GetCompatibleTypeName(wKind));
                    //ステータス
                    this.m_Grid.SetData(setrow, COL_STATUS, SSConstLanguage.LanguageData.StGridNotExec);

                    //行数を進める
                    setrow++;
                }

                //グリッドEnable状態変更
                this.m_Grid.AllowEditing = false;

                //背景色変更
                this.m_Grid.Cols[COL_SELECT].StyleNew.BackColor = SSConst.m_ColorEditable;
                this.m_Grid.Cols[COL_NUMBER].StyleNew.BackColor = SSConst.m_TitleGridColor;
                this.m_Grid.Cols[COL_NAME].StyleNew.BackColor = SSConst.m_TitleGridColor;
                this.m_Grid.Cols[COL_LOCATION].StyleNew.BackColor = SSConst.m_TitleGridColor;
                this.m_Grid.Cols[COL_KIND].StyleNew.BackColor = SSConst.m_TitleGridColor;
                this.m_Grid.Cols[COL_STATUS].StyleNew.BackColor = SSConst.m_TitleGridColor;

                //グリッドサイズ修正
                m_Grid.Dock = DockStyle.Fill;
            }
			catch (System.Exception)
			{
				throw;
			}
		}

        /// <summary>
        /// フォント設定・ラベルテキスト設定
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            try
            {
                //フォント設定
                this.lblTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25F, FontStyle.Bold);
                this.lblFileSelect.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.txtReference.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnReference.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblTerminalSelect.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblTerList.Font = new Font(SSCommon.g_DefaultFont, 11.25F, FontStyle.Bold);
                this.btnLoadStart.Font = new Font(SSCommon.g_DefaultFont, 9F);

                //ラベルテキストを言語ファイルから取得して設定
                this.lblTitle.Text = SSConstLanguage.LanguageData.FileReadLblDisplayTitle;	        //Display/設定ﾌｧｲﾙの読み込み
                this.lblFileSelect.Text = SSConstLanguage.LanguageData.FileReadLblText_1;	        //Text/読み込みたい設定ﾌｧｲﾙを選択してください
                this.btnReference.Text = SSConstLanguage.LanguageData.FileReadBtnRefer;				//Button/参照
                this.lblTerminalSelect.Text = SSConstLanguage.LanguageData.FileReadLblText_2;		//Text/設定を更新する端末を選択してください
                this.lblTerList.Text = SSConstLanguage.LanguageData.DlgCommonLblTermList;	            //Text/端末List
                this.btnLoadStart.Text = SSConstLanguage.LanguageData.FileReadBtnStart;			    //Button/読み込み開始
            }
            catch (System.Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #region キー押下イベント

        ///============================================================================================================
        /// <summary>
        /// 【処理名】　参照ボタンクリック
        /// 【処理説明】ファイル選択ダイアログを表示する。
        /// 【引数】    なし
        /// 【戻値】    なし
        /// </summary>
        ///============================================================================================================
        private void btnReference_Click(object sender, EventArgs e)
        {
            try
            {
                string wTtl = SSConstLanguage.LanguageData.DlgTitleFileLoadSelect;          //Caption/日本語(デフォルト)
                string wFlt = SSConstLanguage.LanguageData.DlgFilterAllSelectDialog + "|" + SSConstLanguage.LanguageData.DlgFilterTxtSelectDialog;	//日本語(デフォルト)
                string wFname = String.Empty;
                string wInitDir = ConfigFiles.MainDataList.SupportData.BefSettingDirectory;
                bool wUseDirFlg = true;
                string wDirName = string.Empty;

                //ファイル選択ダイアログを表示
                if (SSCommon.DispOpenFileDialog(wTtl, wFlt, wInitDir, ref wFname, wUseDirFlg, wDirName) == DialogResult.OK)
                {
                    ConfigFiles.MainDataList.SupportData.BefSettingDirectory = Path.GetDirectoryName(wFname);
                    this.txtReference.Text = wFname;
                    Commons.SSCommon.WriteSupportSoftSettingFile();
                }
            }
            catch (System.Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region ボタン押下イベント

        /// <summary>
        /// 【処理名】　開始ボタンクリック
        /// 【処理説明】ファイル読み込み処理を行う。
        /// 【引数】    なし
        /// 【戻値】    なし
        /// </summary>
        private void btnLoadStart_Click(object sender, EventArgs e)
        {
            SQLiteConnection db = null;
            bool retFlg = false;

            FileStream stream = null;
            try
            {
                SSCommon.WriteLog("Response::ListSettingFileLoad::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");

                string sfile = string.Empty;
                if (File.Exists(txtReference.Text) == true)
                {
                    sfile = txtReference.Text;
                }
                else
                {
                    SSCommon.WriteLog("Error::ListSettingFileLoad::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + txtReference.Text + "]");
                    SSCommon.MessageWarning(MessageCommon.MsgWarFileLoadNotExistFile);
                    retFlg = true;
                    return;
                }

                //設定ファイルの読み込みを行いますか？
                if (SSCommon.MessageConfirm(MessageCommon.MsgConfFileLoad, true) != DialogResult.OK)
                {
                    retFlg = true;
                    return;
                }
                SSCommon.WriteLog("Response::ListSettingFileLoad::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::OK");

                //デバイスアップロード開始ステータス設定
                this.m_Grid.SetData(m_SelectRow, COL_STATUS, SSConstLanguage.LanguageData.StGridExec);

                //端末リストから動作環境情報取得
                TerminalBaseDataList baseList = MainDataList.TerminalBaseList[m_SelectDevice];

                //コピー元(ファイル選択時)，コピー先(端末の値)を比較し，異なるフォルダならおｋ
                string copyDir = Path.GetDirectoryName(sfile);
                string srcDir = Path.GetDirectoryName(baseList.TerminalData["LoadDirectory"]);
                if (copyDir.Equals(srcDir) == true)
                {
                    SSCommon.MessageError(MessageCommon.MsgWarFileLoadSame);
                    return;
                }

                //ファイルが存在した場合は，書き込み不可でないかのチェック
                if (File.Exists(baseList.TerminalData["LoadDirectory"]) == true)
                {
                    //ファイル読み取れるかチェック【書き込み不可時は、読み込んだファイル選択時のチェックで検⑨出来るのでここでは不要】
                    if ((stream = SSCommon.IsCanAccessSettingFile(baseList.TerminalData["LoadDirectory"])) == null)
                    {
                        SSCommon.MessageError(MessageCommon.MsgErrFileLoadFaile);
                        return;
                    }
                    stream.Dispose();
                    stream = null;
                }
                if ((stream = SSCommon.IsCanAccessSettingFile(sfile)) == null)
                {
                    SSCommon.MessageError(MessageCommon.MsgErrFileLoadFaile);
                    return;
                }
                stream.Dispose();
                stream = null;

                // 端末集合FilepathのCONS_NUMBERを新しく読み込んだファイルに反映させない
                string wDataNumber = string.Empty;
                wDataNumber = baseList.TerminalData["CONS_NUMBER"];
                string[] wReadCode5 = null;

                //読み込んだファイルを基本設定データに設定
                TerminalBaseDataList newBaseData = new TerminalBaseDataList();
                if (SSCommon.IsSettingBaseDataRead(sfile, ref newBaseData, ref wReadCode5, true) == false)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgErrFileLoadErrFile);
                    return;
                }
                //読み込んだファイルをデータに設定
                TerminalDataList newData = new TerminalDataList();
                if (SSCommon.IsSettingDataRead(sfile, ref newData, ref wReadCode5, true, false, null) == false)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgErrFileLoadErrFile);
                    return;
                }
                if (newData.TerminalData.ContainsKey("SoundDirectory") == false)
                {
                    newData.TerminalData.Add("SoundDirectory", SSCommon.g_LoadSystemDirectry + "\\Setting");
                }

                //対象の端末番号が存在するかチェック
                if (MainDataList.TerminalBaseList.ContainsKey(newBaseData.TerminalData["BI_NODE_NO"]) == false)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarFileLoadNotExistTerm);
                    return;
                }
                //デバイスIDが一致しているかのチェック
                if (m_SelectDevice.Equals(newBaseData.TerminalData["BI_NODE_NO"]) == false)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgErrFileLoadNotConsistency);
                    return;
                }
                //整合性チェック
                //念のためｼｽﾃﾑ名を送信開始時のﾒｯｾｰｼだけ表示する変数に格納
                SSCommon.g_WorkFormTitle = "FILE_LOAD";
                if (ErrChkCommon.IsConsistency(newBaseData) == false)
                {
                    SSCommon.MessageError(MessageCommon.MsgErrFileLoadNotConsistency);
                    return;
                }
                if (SSCommon.IsExistExtendMode() == false && SSCommon.TBDataListRead(newBaseData, "BI_SYSTEM_EXTEND_MODE") == "1")
                {
                    SSCommon.MessageError(MessageCommon.MsgErrFileLoadSystemExtend);
                    return;
                }

                //tempディレクトリ作成
                //作成したファイルは消さずに残しておく
                SSCommon.HiddenCreateFolder(SSCommon.g_LoadSystemDirectry + @"\temp\" + m_SelectDevice);
                //好きなｼｽﾃﾑのｱｯﾌﾟﾛｰﾄﾞを済ませて残っているかもしれないので上書きを許可してｺﾋﾟｰ
                string newFileName = SSCommon.g_LoadSystemDirectry + @"\temp\" + m_SelectDevice + "\\" + Path.GetFileName(sfile);
                MethodCommon.OverwriteCopyFile(sfile, newFileName);

                //音声ﾃﾞｰﾀを削除する場合は設定で読み込んだSoundListへ追加する為
                List<SoundList> exSoundList = new List<SoundList>();


                //設定ﾌｧｲﾙの反映
                db = SQLCommon.OpenDataBese(true);
                if (MethodCommon.FileDownloadOneBase(db, ref baseList, m_SelectDevice, newFileName, exSoundList, ref m_SysExtErr, false) == false)
                {
                    MethodCommon.DeleteFile(newFileName);
                    SSCommon.MessageError(MessageCommon.MsgErrFileLoadErrFile);
                    return;
                }
                //端末数が元のファイルとずれてしまうと端末リストでウインドウごとるのでそれを防ぐため
                baseList.TerminalData["CONS_NUMBER"] = wDataNumber;

                /*基本設定にのみ影響するﾃﾞｰﾀがあった時*/
                if (newData.AllSettingList.Contains("CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_SUN") == true)
                {
                    SSCommon.WriteScheduleDataContactOutput(m_SelectDevice, newData);
                }
                if (newData.AllSettingList.Contains("CA_CALL_WEEKLY_SCHED_SUN") == true)
                {
                    SSCommon.WriteScheduleDataCallSend(m_SelectDevice, newData);
                }
                if (newData.AllSettingList.Contains("FU_REC_WEEKLY_SCHED_SUN") == true)
                {
                    SSCommon.WriteScheduleDataRecording(m_SelectDevice, newData);
                }
                if (newData.AllSettingList.Contains("FU_CHIME_WEEKLY_SCHED_SUN") == true)
                {
                    SSCommon.WriteScheduleDataChime(m_SelectDevice, newData);
                }
                if (newData.AllSettingList.Contains("TS_CALL_REPORT_TRANSFER") == true)
                {
                    SSCommon.WriteScheduleDataTransfer(db, m_SelectDevice, newData);
                }

                string wKind = newBaseData.TerminalData["BI_DEVICE_TYPE"];
                //端末リストに表示している情報を更新する
                this.m_Grid.SetData(m_SelectRow, COL_NUMBER, newBaseData.TerminalData["BI_NODE_NO"]);
                this.m_Grid.SetData(m_SelectRow, COL_NAME, newBaseData.TerminalData["BI_DEVICE_NAME"]);
                this.m_Grid.SetData(m_SelectRow, COL_LOCATION, SSCommon.TBDataListRead(newBaseData, "BI_LOCATION"));
                this.m_Grid.SetData(m_SelectRow, COL_KIND, Device.GetCompatibleTypeName(wKind));
                this.m_Grid.SetData(m_SelectRow, COL_STATUS, SSConstLanguage.LanguageData.StGridFin);

                retFlg = true;
                return;
            }
            catch (System.Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SQLCommon.CloseDataBese(ref db);

                //変数初期化
                SSCommon.g_WorkFormTitle = string.Empty;

                // バージョンが正しくない場合等があれば失敗とする。（retFlag）
                if (retFlg == false)
                {
                    this.m_Grid.SetData(m_SelectRow, COL_STATUS, SSConstLanguage.LanguageData.StGridFailure);
                }

                if (stream != null)
                {
                    stream.Dispose();
                    stream = null;
                }


                SSCommon.WriteLog("Response::ListSettingFileLoad::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            }
        }
        #endregion

        /// <summary>
        /// 【処理名】　端末集合Gridのイベント
        /// 【処理説明】端末リストクリック時の処理。
        /// 【引数】    e	：イベント
        /// 【戻値】    なし
        /// </summary>
        private void gdTerList_Click(object sender, EventArgs e)
        {
            try
            {
                int row = this.m_Grid.MouseRow;
                int col = this.m_Grid.MouseCol;

                //指定行以外のマウスクリックを対象外とする
                if (row < 1)
                {
                    return;
                }
                //指定列以外のマウスクリックは対象外とする
                if (col < 0)
                {
                    return;
                }

                if (this.m_Grid.GetCellImage(row, COL_SELECT).Tag == SSCommon.g_ImgOff.Tag)
                {
                    //クリックした行以外の行は選択番号クリアを行う。
                    for (int i = this.m_Grid.Rows.Fixed; i < this.m_Grid.Rows.Count; i++)
                    {
                        this.m_Grid.SetCellImage(i, COL_SELECT, SSCommon.g_ImgOff);
                        if (i == row)
                        {
                            this.m_Grid.SetCellImage(i, COL_SELECT, SSCommon.g_ImgOn);
                            m_SelectDevice = SSCommon.TryParseString(this.m_Grid.GetData(row, COL_NUMBER));
                            m_SelectRow = row;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                return;
            }
        }

        /// <summary>
        /// 【処理名】　グリッド値変更イベント
        /// 【処理説明】グリッドの値の変更を検出し、対象セルの値 色変の処理を行う。
        /// 【引数】    sender：イベント引数
        /// 【戻値】    なし
        /// </summary>
        private void m_Grid_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                CellRange crg;

                string sData = string.Empty;

                //Column「ｽﾃｰﾀｽ」
                int col = e.Col;
                if (col == COL_STATUS)
                {
                    sData = SSCommon.TryParseString(this.m_Grid.GetData(e.Row, COL_STATUS));

                    //「完了」の場合は「青色」に変更
                    if (sData.Equals(SSConstLanguage.LanguageData.StGridFin) == true)
                    {
                        crg = this.m_Grid.GetCellRange(e.Row, e.Col);
                        crg.StyleNew.ForeColor = StatusCommon.ColorFin;
                    }
                    //「失敗」の場合は「赤色」に変更
                    else if (sData.Equals(SSConstLanguage.LanguageData.StGridFailure) == true)
                    {
                        crg = this.m_Grid.GetCellRange(e.Row, e.Col);
                        crg.StyleNew.ForeColor = StatusCommon.ColorFailure;
                    }
                    else
                    {
                        crg = this.m_Grid.GetCellRange(e.Row, e.Col);
                        crg.StyleNew.ForeColor = StatusCommon.ColorDefault;
                    }
                }
            }
            catch (System.Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 【処理名】　Rowカレント変更時のイベント
        /// 【処理説明】Rowカレントの値を変更した場合に発生するイベント
        /// 【引数】    e	：イベント
        /// 【戻値】    なし
        /// </summary>
        private void m_Grid_SelChange(object sender, EventArgs e)
        {
            try
            {
                if (this.m_Grid.Row >= this.m_Grid.Rows.Fixed + this.m_Grid.Rows.Frozen)
                {
                    Commons.SSCommon.g_TerminalNumber = Commons.SSCommon.TryParseString(this.m_Grid.GetData(m_Grid.Row, COL_NUMBER));
                }
                else
                {
                    Commons.SSCommon.g_TerminalNumber = string.Empty;
                }
                ((Parent)this.ParentForm).SetDeviceTypeLabel(Commons.SSCommon.g_TerminalNumber);
            }
            catch (System.Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// スクロール位置座標を設定する
        /// </summary>
        public void SetScrollPosition()
        {
            try
            {
                // スクロール位置を初期位置（一番上）にする
                this.AutoScrollPosition = new Point(0, 0);

                // フォーカスのあるコントロールを別にすることでスクロール位置が初期化される。
                this.lblTitle.Focus();
            }
            catch (Exception ex)
            {
                // エラー
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
		/// リソースを使用しているすべてのコンポーネントをクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースは破棄する場合は true を、破棄しない場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblInputRequired = new System.Windows.Forms.Label();
            this.plListSettingFile_Load = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblTerList = new System.Windows.Forms.Label();
            this.lblTerminalSelect = new System.Windows.Forms.Label();
            this.btnReference = new System.Windows.Forms.Button();
            this.btnLoadStart = new System.Windows.Forms.Button();
            this.txtReference = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.lblFileSelect = new System.Windows.Forms.Label();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rctTitle = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.SuspendLayout();
            // 
            // lblInputRequired
            // 
            this.lblInputRequired.AutoSize = true;
            this.lblInputRequired.BackColor = System.Drawing.Color.Transparent;
            this.lblInputRequired.ForeColor = System.Drawing.Color.Red;
            this.lblInputRequired.Location = new System.Drawing.Point(564, 165);
            this.lblInputRequired.Name = "lblInputRequired";
            this.lblInputRequired.Size = new System.Drawing.Size(111, 12);
            this.lblInputRequired.TabIndex = 7;
            this.lblInputRequired.Text = "赤字は入力必須項目";
            // 
            // plListSettingFile_Load
            // 
            this.plListSettingFile_Load.Location = new System.Drawing.Point(18, 179);
            this.plListSettingFile_Load.Name = "plListSettingFile_Load";
            this.plListSettingFile_Load.Size = new System.Drawing.Size(912, 231);
            this.plListSettingFile_Load.TabIndex = 8;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(19, 13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(917, 43);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "設定ﾌｧｲﾙの読み込み";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTerList
            // 
            this.lblTerList.BackColor = System.Drawing.Color.AliceBlue;
            this.lblTerList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTerList.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTerList.Location = new System.Drawing.Point(18, 159);
            this.lblTerList.Name = "lblTerList";
            this.lblTerList.Size = new System.Drawing.Size(892, 20);
            this.lblTerList.TabIndex = 6;
            this.lblTerList.Text = "端末List";
            this.lblTerList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTerminalSelect
            // 
            this.lblTerminalSelect.AutoSize = true;
            this.lblTerminalSelect.Location = new System.Drawing.Point(16, 137);
            this.lblTerminalSelect.Name = "lblTerminalSelect";
            this.lblTerminalSelect.Size = new System.Drawing.Size(189, 12);
            this.lblTerminalSelect.TabIndex = 5;
            this.lblTerminalSelect.Text = "設定を更新する端末を選択してください";
            // 
            // btnReference
            // 
            this.btnReference.BackColor = System.Drawing.Color.Transparent;
            this.btnReference.Location = new System.Drawing.Point(524, 94);
            this.btnReference.Name = "btnReference";
            this.btnReference.Size = new System.Drawing.Size(75, 23);
            this.btnReference.TabIndex = 4;
            this.btnReference.Text = "参照";
            this.btnReference.UseVisualStyleBackColor = false;
            // 
            // btnLoadStart
            // 
            this.btnLoadStart.BackColor = System.Drawing.Color.Transparent;
            this.btnLoadStart.Location = new System.Drawing.Point(840, 425);
            this.btnLoadStart.Name = "btnLoadStart";
            this.btnLoadStart.Size = new System.Drawing.Size(100, 40);
            this.btnLoadStart.TabIndex = 9;
            this.btnLoadStart.Text = "読み込み開始";
            this.btnLoadStart.UseVisualStyleBackColor = false;
            // 
            // txtReference
            // 
            this.txtReference.InputMask = "";
            this.txtReference.KeyName = "";
            this.txtReference.Location = new System.Drawing.Point(18, 96);
            this.txtReference.Name = "txtReference";
            this.txtReference.ReadOnly = true;
            this.txtReference.Size = new System.Drawing.Size(500, 19);
            this.txtReference.TabIndex = 3;
            this.txtReference.TabStop = false;
            // 
            // lblFileSelect
            // 
            this.lblFileSelect.AutoSize = true;
            this.lblFileSelect.Location = new System.Drawing.Point(16, 76);
            this.lblFileSelect.Name = "lblFileSelect";
            this.lblFileSelect.Size = new System.Drawing.Size(206, 12);
            this.lblFileSelect.TabIndex = 2;
            this.lblFileSelect.Text = "読み込みたい設定ﾌｧｲﾙを選択してください";
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Location = new System.Drawing.Point(0, 0);
            this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rctTitle});
            this.shapeContainer1.Size = new System.Drawing.Size(950, 477);
            this.shapeContainer1.TabIndex = 0;
            this.shapeContainer1.TabStop = false;
            // 
            // rctTitle
            // 
            this.rctTitle.BorderColor = System.Drawing.Color.DarkOrange;
            this.rctTitle.BorderWidth = 2;
            this.rctTitle.Location = new System.Drawing.Point(18, 12);
            this.rctTitle.Name = "rctTitle";
            this.rctTitle.Size = new System.Drawing.Size(921, 45);
            // 
            // ListSettingFileLoad
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(950, 477);
            this.Controls.Add(this.lblInputRequired);
            this.Controls.Add(this.plListSettingFile_Load);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblTerList);
            this.Controls.Add(this.lblTerminalSelect);
            this.Controls.Add(this.btnReference);
            this.Controls.Add(this.btnLoadStart);
            this.Controls.Add(this.txtReference);
            this.Controls.Add(this.lblFileSelect);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "ListSettingFileLoad";
            this.Text = "ListSettingFileLoad";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
	}
}
