/*
 * Builds and runs a system-configuration list screen: a grid control with 5 fixed header rows and
 * up to 500 rows by 5200 columns, plus a red "required input" label pinned to the grid's upper
 * right. The parameterless constructor reuses header captions and styles already held in
 * MainDataList and also sets the frozen columns and row heights. The constructor that takes the
 * main form always rebuilds headers for a language change. Both paths number the data rows and
 * subscribe the selection handler, which copies the selected row's node number into
 * SSCommon.g_TerminalNumber and passes it to the parent form.
 */
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Forms;
using System;
using System.Reflection;

namespace SupportTool.Displays
{
    public partial class ListSetting : ChildDisplay
    {
        /// <summary>一覧グリッドの大きさ</summary>
        private static class SSConstVal
        {
            /// <summary>
            /// With 5 fixed rows in 500 rows, 495 data rows remain; INT0 is the zero used to test
            /// whether MainDataList lists are empty.
            /// </summary>
            public const int INT0 = 0, MAXROW5 = 5, MAXROW500 = 500, MAXCOL5200 = 5200;
        }

        /// <summary>
        /// Any exception during setup, including one rethrown by InitializeGrid, is reported and
        /// the display is closed.
        /// </summary>
        public ListSetting()
        {
            try
            {
                SSCommon.WriteLog("Debug::ListSetting::" + MethodBase.GetCurrentMethod().Name + "::START:");

                InitializeComponent();

                //Load時
                InitializeGrid();
                // add by 20201203 for bug1215 start
                //フォント設定
                this.lblInputRequired.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                // Replaces the font the designer set on the grid's normal style, so every cell
                // without its own font uses SSCommon.g_DefaultFont.
                gdSysConf.Styles[CellStyleEnum.Normal].Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                // add by 20201203 for bug1215 end
                //必須項目ラベル
                this.lblInputRequired.BackColor = SSConst.m_TitleGridColor;
                this.lblInputRequired.Text = SSConstLanguage.LanguageData.DlgGridInputRequired;
                // The label is placed after its text is set so its current width is used; for a
                // grid 1029 wide and a label 111 wide, x is 1029 - 111 - 18 = 900 and y is the
                // grid's top plus 5.
                this.lblInputRequired.Location = new System.Drawing.Point(gdSysConf.Width - lblInputRequired.Width - 18, gdSysConf.Location.Y + 5);

                SSCommon.SetControlText(this.Controls, this.Name);
                SSCommon.WriteLog("Debug::ListSetting::" + MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                this.Close();
            }
        }

        /// <summary>
        /// Differs from the parameterless constructor only in using InitializeGrid_ChangeLanguage,
        /// so headers are rebuilt rather than read back.
        /// </summary>
        public ListSetting(Parent mainForm)
        {
            try
            {
                SSCommon.WriteLog("Debug::ListSetting:mainForm:" + MethodBase.GetCurrentMethod().Name + "::START:");

                InitializeComponent();

                //言語変更時
                InitializeGrid_ChangeLanguage();
                // add by 20201203 for bug1215 start
                //フォント設定
                this.lblInputRequired.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                gdSysConf.Styles[CellStyleEnum.Normal].Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                // add by 20201203 for bug1215 end
                //必須項目ラベル
                this.lblInputRequired.BackColor = SSConst.m_TitleGridColor;
                this.lblInputRequired.Text = SSConstLanguage.LanguageData.DlgGridInputRequired;
                this.lblInputRequired.Location = new System.Drawing.Point(gdSysConf.Width - lblInputRequired.Width - 18, gdSysConf.Location.Y + 5);


                SSCommon.SetControlText(this.Controls, this.Name);
                SSCommon.WriteLog("Debug::ListSetting:mainForm:" + MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                this.Close();
            }
        }

        /// <summary>
        /// Grid初期化
        /// </summary>
        private void InitializeGrid()
        {
            try
            {
                SSCommon.WriteLog("Debug::ListSetting::" + MethodBase.GetCurrentMethod().Name + "::START ");

                // Paired with EndUpdate in the finally block, so repainting resumes even when
                // setup throws.
                gdSysConf.BeginUpdate();

                gdSysConf.Rows.Fixed = SSConstVal.MAXROW5;
                gdSysConf.Rows.Count = SSConstVal.MAXROW500;
                gdSysConf.Cols.Fixed = 0;
                gdSysConf.Cols.Count = SSConstVal.MAXCOL5200;
                SSCommon.WriteLog("Debug::ListSetting::" + MethodBase.GetCurrentMethod().Name + "::Rows.Fixed:Rows.Count:Cols.Fixed:Cols.Count=[" + gdSysConf.Rows.Fixed + ":" + gdSysConf.Rows.Count + ":" + gdSysConf.Cols.Fixed
                    + ":" + gdSysConf.Cols.Count + "]");

                //ヘッダー&スタイル初期化
                if (MainDataList.HeaderCaptions.Count == SSConstVal.INT0) { gdSysConf.CreateHeaderCaption(); }
                else { gdSysConf.ReadHeaderCaption(); }
                // Header captions above and header styles here follow the same rule: existing
                // entries in MainDataList are read back, and an empty list makes the grid create
                // them.
                if (MainDataList.HeaderStyles.Count == SSConstVal.INT0) { gdSysConf.CreateHeaderStyle(); }
                else { gdSysConf.ReadHeaderStyle(); }

                //helpデータ作成
                ListHelpData.CreateHelpData();

                //ドラッグ列移動不可
                gdSysConf.DragMode = DragModeEnum.Manual;

                // 列ヘッダにチェックボックス挿入のため表示列を指定
                gdSysConf.SwitchColVisible(gdSysConf.Cols[1].Name);

                // add by 20201109 for v20.02 start
                //固定列及び固定列の色と外観
                gdSysConf.Cols.Frozen = 6;

                //グレー背景色
                for (int i = 1; i < gdSysConf.Cols.Frozen; i++)
                {
                    // update by 20201216 for v20.02 改行対応
                    gdSysConf.Cols[i].Style = gdSysConf.Styles.Add(gdSysConf.Cols[i].Name);
                    // Columns 1 to 5 (below Frozen = 6) each get a named style of their own before
                    // coloring, so setting BackColor does not touch a shared style; column 0 keeps
                    // the designer's AliceBlue style.
                    gdSysConf.Cols[i].Style.BackColor = SSConst.m_ColorEditable;
                }
                // add by 20201109 for v20.02 end
                SSCommon.WriteLog("Debug::ListSetting::" + MethodBase.GetCurrentMethod().Name + "::Rows.Fixed:Rows.Count:Cols.Fixed:Cols.Count=[" + gdSysConf.Rows.Fixed + ":" + gdSysConf.Rows.Count + ":" + gdSysConf.Cols.Fixed
                    + ":" + gdSysConf.Cols.Count + "]");
                //行高を指定(初期処理の高速化のため)
                for (int i = 0; i < gdSysConf.Rows.Fixed; i++) { gdSysConf.Rows[i].Height = 25; }
                //ユニットNo.
                int nUnitNo = 1;
                // Data rows start after the fixed rows, so row 5 gets unit number 1 and row 499
                // gets 495, each formatted by ZeroFillFormat with width SSConst.INT4.
                for (int i = gdSysConf.Rows.Fixed; i < gdSysConf.Rows.Count; i++)
                {
                    gdSysConf.Rows[i].Height = 25;
                    gdSysConf.SetData(i, 0, SSCommon.ZeroFillFormat(nUnitNo, SSConst.INT4));
                    nUnitNo += 1;
                }

                // Both initialisation paths subscribe this handler, so the terminal number
                // follows the selection, and calling InitializeGrid twice would subscribe it twice.
                gdSysConf.SelChange += SysConfGrid_SelChange;

                //SetColsTextAlign
                gdSysConf.SetColsTextAlign();

                SSCommon.WriteLog("Debug::ListSetting::" + MethodBase.GetCurrentMethod().Name + "::END   ");
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                // After showing the error, the exception is rethrown so the calling constructor's
                // catch also runs and closes the display.
                throw;
            }
            finally
            {
                gdSysConf.EndUpdate();
            }
        }

        /// <summary>
        /// Grid初期化
        /// </summary>
        private void InitializeGrid_ChangeLanguage()
        {
            try
            {
                SSCommon.WriteLog("Debug::ListSetting::" + MethodBase.GetCurrentMethod().Name + "::START ");

                // The grid is also hidden during the rebuild and shown again at the end of the try
                // block.
                gdSysConf.BeginUpdate();

                // update by 20201113 for v20.02 start 共通変数対応
                gdSysConf.Visible = false;
                // update by 20201113 for v20.02 end 共通変数対応

                gdSysConf.Rows.Fixed = SSConstVal.MAXROW5;
                gdSysConf.Rows.Count = SSConstVal.MAXROW500;
                gdSysConf.Cols.Fixed = 0;
                gdSysConf.Cols.Count = SSConstVal.MAXCOL5200;

                //ヘッダー&スタイル初期化
                gdSysConf.CreateHeaderCaption();
                // Unlike InitializeGrid, captions and styles are always recreated here, so text in
                // the newly selected language replaces any stored headers.
                gdSysConf.CreateHeaderStyle();

                //helpデータ作成
                ListHelpData.CreateHelpData();

                //ドラッグ列移動不可
                gdSysConf.DragMode = DragModeEnum.Manual;

                //ユニットNo.
                int nUnitNo = 1;
                // Only the unit numbers in column 0 are written here; row heights, frozen columns
                // and column colors are not set on this path.
                for (int i = gdSysConf.Rows.Fixed; i < gdSysConf.Rows.Count; i++)
                {
                    //ユニットNo.
                    gdSysConf.SetData(i, 0, SSCommon.ZeroFillFormat(nUnitNo, SSConst.INT4));
                    nUnitNo += 1;
                }

                gdSysConf.SelChange += SysConfGrid_SelChange;

                //SetColsTextAlign
                gdSysConf.SetColsTextAlign();

                // add by 20201113 for v20.02 start 共通変数対応
                gdSysConf.Visible = true;
                // add by 20201113 for v20.02 end 共通変数対応

                SSCommon.WriteLog("Debug::ListSetting::" + MethodBase.GetCurrentMethod().Name + "::END   ");
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            finally
            {
                gdSysConf.EndUpdate();
            }
        }

        /// <summary>
        /// 画面遷移時カーソルが表示上にある項目を左上に移動
        /// </summary>
        /// <param name="strColName"></param>
        // update by 20201109 for v20.02 start
        public void LinkMove(string strColName)
        {
            try
            {
                // An empty or null name scrolls to the first column after the frozen ones, which
                // is column 6 while Frozen is 6.
                if (string.IsNullOrEmpty(strColName))
                {
                    strColName = gdSysConf.Cols[gdSysConf.Cols.Frozen].Name;
                }
                // Setting LeftCol makes the named column the leftmost scrollable column, next to
                // the frozen area.
                gdSysConf.LeftCol = gdSysConf.Cols[strColName].Index;
            }
            catch (Exception)
            {
                throw;
            }
        }
        // update by 20201109 for v20.02 end

        /// <summary>
        /// [v1.21]TerminalNumberを更新するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SysConfGrid_SelChange(object sender, EventArgs e)
        {
            try
            {
                // Selections inside the 5 header rows are ignored, so the terminal number changes
                // only when a data row is selected.
                if (gdSysConf.Row >= gdSysConf.Rows.Fixed)
                {
                    // By default the terminal number is read from the node number column of the
                    // selected row.
                    string changeNodeColName = "BI_NODE_NO";   //TerminalNumberに設定する列名
                    // 編集モード時、入力文字の妥当性チェック。ただし、未入力文字はスルー
                    if (gdSysConf.Cols["BI_NODE_NO"].Visible && gdSysConf.Cols["BI_NODE_NO"].AllowEditing)
                    {
                        CellRange currentNodeCell = gdSysConf.GetCellRange(gdSysConf.Row, gdSysConf.Cols["BI_NODE_NO"].Index);
                        // An error or editing background on the node cell means its displayed
                        // value may be unconfirmed input, so the pre-edit copy is read instead
                        // when that column exists.
                        if (SSConst.m_ColorErr == currentNodeCell.StyleDisplay.BackColor || SSConst.m_ColorEditing == currentNodeCell.StyleDisplay.BackColor)
                        {
                            if (gdSysConf.Cols.Contains("BEFORE_EDIT_NODE"))
                            {
                                changeNodeColName = "BEFORE_EDIT_NODE";
                            }
                        }
                    }
                    // The value read is converted with SSCommon.TryParseString and shared through
                    // the static g_TerminalNumber; the cast needs ParentForm to be a Parent.
                    SSCommon.g_TerminalNumber = SSCommon.TryParseString(gdSysConf.GetData(gdSysConf.Row, changeNodeColName));
                    ((Parent)this.ParentForm).SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
                }
            }
            catch (Exception ex)
            {
                // Errors are shown but not rethrown, so a failed update leaves the previous
                // terminal number in place and the grid keeps working.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
