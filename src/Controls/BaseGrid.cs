/*
 * Turns the C1FlexGrid control into an editable settings grid. Five frozen identity columns and
 * five header rows are built first, setting columns keyed by MainDataList header entries are
 * appended, and rows are filled from terminal data lists. Cell background color carries the state:
 * the title and uneditable colors block editing, clicks, paste and buttons, and the editing color
 * marks a changed cell, which also sets the EDIT_ROW column and SSCommon.g_EditFlag. Edits arrive
 * by typing, check box clicks, clipboard paste and selection dialogs opened from button cells.
 * Static SSCommon fields (current terminal number, help window, click flag) link these handlers.
 */
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Dialogs;
using SupportTool.Sql;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    /// <summary>
    /// 基底Gridクラス
    /// </summary>
    public class BaseGrid : C1.Win.C1FlexGrid.C1FlexGrid
    {
        /// <summary>ヘッダ（連番）</summary>
        private const int COL_CONS_NUM = 0;
        /// <summary>
        /// Validator shared by the keystroke filter and both paste routines. It is asked, per
        /// column key, whether one typed character or one whole pasted string fits that key's input
        /// rules.
        /// </summary>
        private ErrChkCommon m_ErrChk = new ErrChkCommon();

        #region 初期化
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BaseGrid()
        {
            // Indexes header rows 0 to 4 and columns 0 to 4 directly, so the grid must already
            // have at least five rows and five columns when this runs. MakeListHeaderDetail later
            // writes captions into the same five rows, and Cols.Frozen of 5 keeps the identity
            // columns in place.
            try
            {
                //フォーカス時背景色
                this.Styles.Focus.BackColor = SSConst.m_GridSelect;
                //デフォルト1列スタイル
                Cols[0].StyleNew.BackColor = SSConst.m_TitleGridColor;
                //デフォルト4行スタイル
                for (int i = 0; i < 5; i++)
                {
                    // Rows 0 to 4 get the title color. BeforeEdit, the click handlers and paste
                    // all treat that color as not editable, so these header rows are never edited.
                    Rows[i].StyleNew.BackColor = SSConst.m_TitleGridColor;
                }
                //固定列の設定
                this.Cols.Frozen = 5;

                #region ヘッダスタイル初期化
                //デフォルト2列以降
                for (int i = 1; i < 5; i++)
                {
                    // Each identity column from 1 to 4 gets its own style, registered under the
                    // column's name, and copies column 0's title background. Each column can then
                    // be restyled on its own.
                    Cols[i].Style = this.Styles.Add(Cols[i].Name);
                    Cols[i].Style.BackColor = Cols[0].Style.BackColor;
                }
                #endregion

                //クリップボードの使用可能
                this.AutoClipboard = true;
                //セル結合可能
                this.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
                //列の移動を失敗させます
                this.AllowDragging = AllowDraggingEnum.None;

                //Bookライブラリ削除の為、以下を使用
                ////空領域の背景色を設定します
                this.Styles.EmptyArea.BackColor = SSConst.m_GridBackColor;

                ////スクロール情報フラグの設定です
                this.ScrollOptions = ScrollFlags.DelayedScroll;
                ////スクロールバーの表示状態を設定します
                this.ScrollBars = ScrollBars.Vertical;

                ////全ての行の高さを設定します
                this.Rows.DefaultSize = 25;

                //総対的な tab キー デフォルト動作の設定です
                this.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;

                //列の幅を変更した後に発生します
                this.AfterResizeColumn += new RowColEventHandler(this.BaseGrid_AfterResizeColumn);
                //現在のセルが変更された後に発生します
                this.SelChange += new EventHandler(this.BaseGrid_SelChange);

                //テキスト ボックスのキーストロークが押下された後、つまり keypresseventargs が完了した後に発生します
                this.KeyPressEdit += new KeyPressEditEventHandler(this.BaseGrid_KeyPressEdit);

                //コントロールにキーが押下された後に発生します
                this.KeyDown += new KeyEventHandler(this.BaseGrid_KeyDown);
                //コンポーネントを解放するときに発生します
                this.Disposed += new EventHandler(this.BaseGrid_Disposed);
                //編集モードが開始される前に発生します
                this.SetupEditor += new RowColEventHandler(this.BaseGrid_SetupEditor);
                ////編集を開始しようとすると発生します
                this.BeforeEdit += new RowColEventHandler(this.BaseGrid_BeforeEdit);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 値のタイプと寄せ方向をセットする
        /// </summary>
        public void SetColsTextAlign()
        {
            // Re-applies the grid-wide settings from the constructor, then sets alignment and
            // value type for each column from MainDataList.InputStyle. The columns must already
            // exist and be named, because each is looked up by name. Columns added after this call
            // keep the defaults.
            try
            {
                //フォーカス時背景色
                this.Styles.Focus.BackColor = SSConst.m_GridSelect;
                //空領域の背景色を設定します
                this.Styles.EmptyArea.BackColor = SSConst.m_GridBackColor;
                //クリップボードの使用可能
                this.AutoClipboard = true;
                //セル結合可能
                this.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
                ////全ての行の高さを設定します
                this.Rows.DefaultSize = 25;
                //列の移動を失敗させます
                this.AllowDragging = AllowDraggingEnum.None;

                //列数分をループ
                string strKeyName = string.Empty;
                // Every column is visited, including column 0 and the other identity columns, and
                // each is keyed by its current name.
                for (int col = 0; col < Cols.Count; col++)
                {
                    strKeyName = Cols[col].Name;

                    #region 数値以外の可能性がある項目の設定
                    //数値のみの入力項目
                    if (MainDataList.InputStyle.ContainsKey(strKeyName))
                    {
                        // The configured DataType decides the column. "Numeric" is only
                        // right-aligned and keeps whatever value type it had. "Decimal", "UInt"
                        // and "Int" are right-aligned and given float, uint and int value types.
                        // Any other text is left-aligned.
                        switch (MainDataList.InputStyle[strKeyName].DataType)
                        {
                            case "Numeric":
                                Cols[strKeyName].TextAlign = TextAlignEnum.RightCenter;
                                break;
                            case "Decimal":
                                Cols[strKeyName].TextAlign = TextAlignEnum.RightCenter;
                                // Type.GetType with these full names returns the runtime types
                                // float, uint and int.
                                Cols[strKeyName].DataType = Type.GetType("System.Single");
                                break;
                            case "UInt":
                                Cols[strKeyName].TextAlign = TextAlignEnum.RightCenter;
                                Cols[strKeyName].DataType = Type.GetType("System.UInt32");
                                break;
                            case "Int":
                                Cols[strKeyName].TextAlign = TextAlignEnum.RightCenter;
                                Cols[strKeyName].DataType = Type.GetType("System.Int32");
                                break;
                            default:
                                Cols[strKeyName].TextAlign = TextAlignEnum.LeftCenter;
                                break;
                        }
                        // After an InputStyle match the loop moves on. The name-based branch below
                        // runs only for columns that have no InputStyle entry.
                        continue;
                    }
                    else
                    {
                        // Columns without an InputStyle entry are all left-aligned. The
                        // CONS_NUMBER column is addressed by name and the others by index, with
                        // the same result.
                        if (strKeyName.Equals(MainDataList.CONS_NUMBER))
                        {
                            Cols[strKeyName].TextAlign = TextAlignEnum.LeftCenter;
                        }
                        else
                        {
                            Cols[col].TextAlign = TextAlignEnum.LeftCenter;
                        }
                    }
                    #endregion
                }

            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region セルスタイル設定関連メソッド
        /// <summary>
        /// このコントロールの(Width,Height)をセットします
        /// </summary>
        /// <param name="Width"></param>
        /// <param name="Height"></param>
        public void SetGridSize(int Width, int Height)
        {
            // Sizes the control to the requested height and to the requested width plus 18 pixels.
            // For example, SetGridSize(600, 400) gives a 618 x 400 control.
            try
            {
                Size = new System.Drawing.Size(Width + 18, Height);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ベースとなるグリッドのヘッダ部分の作成
        /// </summary>
        public void MakeHeader()
        {
            // Rebuilds the identity block. Setting Cols.Count to 5 drops any columns after the
            // first five, so call this before the MakeListHeader methods, which append after it.
            // Fixed columns go to zero, and all five columns are frozen instead.
            try
            {
                //column挿入対応
                this.AllowMergingFixed = AllowMergingEnum.Free;
                Cols.Count = 5;
                Cols.Fixed = 0;
                Cols.Frozen = Cols.Count;

                //This code assumes the same-named column exists in the FlexGrid
                Cols[0].Name = MainDataList.CONS_NUMBER;
                // The rest of the class relies on these names. SetTermData, ChangeRowVisible,
                // MouseClick and paste look up columns or cells by MainDataList.BI_NODE_NO and the
                // other names. MakeHeaderData and SetCursor address the same columns by index 0 to
                // 4, so names and positions must keep matching.
                Cols[1].Name = MainDataList.BI_NODE_NO;
                Cols[2].Name = MainDataList.BI_DEVICE_NAME;
                Cols[3].Name = MainDataList.BI_LOCATION;
                Cols[4].Name = MainDataList.BI_DEVICE_TYPE;

                //ヘッダセルの値設定
                for (int i = 0; i < Rows.Fixed; i++)
                {
                    // Each fixed row first gets the Code5 caption in every identity column, then
                    // rows 0 and 1 of columns 1 to 4 are overwritten with Code1 and Code2. With
                    // merging on, equal adjacent captions join. Column 0 therefore shows one tall
                    // Code5 cell. Columns 1 to 4 show Code1, Code2, and one Code5 cell spanning
                    // the remaining fixed rows (rows 2 to 4 when there are five).
                    SetData(i, 0, MainDataList.HeaderCaptions[MainDataList.CONS_NUMBER].Code5);
                    SetData(i, 1, MainDataList.HeaderCaptions[MainDataList.BI_NODE_NO].Code5);
                    SetData(i, 2, MainDataList.HeaderCaptions[MainDataList.BI_DEVICE_NAME].Code5);
                    SetData(i, 3, MainDataList.HeaderCaptions[MainDataList.BI_LOCATION].Code5);
                    SetData(i, 4, MainDataList.HeaderCaptions[MainDataList.BI_DEVICE_TYPE].Code5);
                }
                SetData(0, 1, MainDataList.HeaderCaptions[MainDataList.BI_NODE_NO].Code1);
                SetData(0, 2, MainDataList.HeaderCaptions[MainDataList.BI_DEVICE_NAME].Code1);
                SetData(0, 3, MainDataList.HeaderCaptions[MainDataList.BI_LOCATION].Code1);
                SetData(0, 4, MainDataList.HeaderCaptions[MainDataList.BI_DEVICE_TYPE].Code1);
                SetData(1, 1, MainDataList.HeaderCaptions[MainDataList.BI_NODE_NO].Code2);
                SetData(1, 2, MainDataList.HeaderCaptions[MainDataList.BI_DEVICE_NAME].Code2);
                SetData(1, 3, MainDataList.HeaderCaptions[MainDataList.BI_LOCATION].Code2);
                SetData(1, 4, MainDataList.HeaderCaptions[MainDataList.BI_DEVICE_TYPE].Code2);

                //ヘッダの幅を合わせる
                Cols[0].Width = MainDataList.HeaderStyles[MainDataList.CONS_NUMBER].Width;
                // Widths come from the shared HeaderStyles entries. BaseGrid_AfterResizeColumn
                // updates those entries when a user drags a column edge, so a resized width
                // carries over to the next grid built from them.
                Cols[1].Width = MainDataList.HeaderStyles[MainDataList.BI_NODE_NO].Width;
                Cols[2].Width = MainDataList.HeaderStyles[MainDataList.BI_DEVICE_NAME].Width;
                Cols[3].Width = MainDataList.HeaderStyles[MainDataList.BI_LOCATION].Width;
                Cols[4].Width = MainDataList.HeaderStyles[MainDataList.BI_DEVICE_TYPE].Width;

                //結合可能
                Rows[0].AllowMerging = true;
                Rows[1].AllowMerging = true;
                //列
                Cols[0].AllowMerging = true;
                Cols[1].AllowMerging = true;
                Cols[2].AllowMerging = true;
                Cols[3].AllowMerging = true;
                Cols[4].AllowMerging = true;

                //ヘッダーの背景
                Cols[0].StyleNew.BackColor = SSConst.m_TitleGridColor;
                Cols[1].StyleNew.BackColor = SSConst.m_TitleGridColor;
                Cols[2].StyleNew.BackColor = SSConst.m_TitleGridColor;
                Cols[3].StyleNew.BackColor = SSConst.m_TitleGridColor;
                Cols[4].StyleNew.BackColor = SSConst.m_TitleGridColor;

                //テキスト位置
                Cols[0].TextAlign = TextAlignEnum.LeftCenter;
                Cols[1].TextAlign = TextAlignEnum.LeftCenter;
                Cols[2].TextAlign = TextAlignEnum.LeftCenter;
                Cols[3].TextAlign = TextAlignEnum.LeftCenter;
                Cols[4].TextAlign = TextAlignEnum.LeftCenter;
            }
            catch (Exception ex)
            {
                // Logs the exception together with the method name, then rethrows it unchanged to
                // the caller.
                SSCommon.WriteLog("Exception::BaseGrid::" + MethodInfo.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }

        /// <summary>
        /// ヘッダの作成
        /// </summary>
        /// <param name="strDatakey">メインキー名</param>
        /// <param name="strAddString">追加の文字列（なければ空）追加文字列には_を含む事</param>
        /// <param name="strCode1">title1</param>
        /// <param name="strCode2">title2</param>
        /// <param name="strCode3">title3</param>
        /// <param name="strCode4">title4</param>
        /// <param name="strCode5">title5</param>
        private void MakeListHeaderDetail(string strDatakey, string strAddString
            , string strCode1, string strCode2, string strCode3, string strCode4, string strCode5)
        {
            // Appends one setting column. Captions go into header rows 0 to 4, and the column is
            // named strDatakey + strAddString. Width, required marking, visibility and value type
            // come from the entry for the bare strDatakey. The public MakeListHeader callers
            // differ only in which caption row receives extra text.
            try
            {
                // The combined name lets one base key appear in several columns. Other handlers
                // recover the base key by cutting at the last underscore, so a suffix meant for
                // that lookup should start with "_". For example, "KEY" + "_3" becomes "KEY_3",
                // which is cut back to "KEY".
                string strKeyAddNow = strDatakey + strAddString;
                int intNewColIndex = 0;

                // A key missing from HeaderStyles adds no column and is only logged. The merge
                // flags at the end are still applied to the existing columns.
                if (MainDataList.HeaderStyles.ContainsKey(strDatakey))
                {
                    //列追加
                    this.Cols.Add();
                    // Cols.Add appends at the right end, so the new column is always the last
                    // index.
                    intNewColIndex = this.Cols.Count - 1;

                    //ヘッダ名称代入
                    SetData(0, intNewColIndex, strCode1); //１行目
                    SetData(1, intNewColIndex, strCode2); //２行目
                    SetData(2, intNewColIndex, strCode3); //３行目
                    SetData(3, intNewColIndex, strCode4); //４行目
                    SetData(4, intNewColIndex, strCode5); //５行目

                    //列名をセット
                    Cols[intNewColIndex].Name = strKeyAddNow;

                    //列の幅を設定します
                    Cols[intNewColIndex].Width = MainDataList.HeaderStyles[strDatakey].Width;

                    //BaseGridにRequiredを使う項目が無い時もあるので
                    SSCommon.RequiredChangeColor(strDatakey, strKeyAddNow, this);

                    //非表示の場合は、抜けます
                    if (!MainDataList.HeaderStyles[strDatakey].Visible)
                    {
                        // A hidden column keeps its default value type and returns here, so this
                        // call does not run the merge loops below. The next call for a visible
                        // column sets the merge flags again for every non-fixed column, which
                        // covers this one too.
                        Cols[intNewColIndex].Visible = false;
                        return;
                    }
                    else
                    {
                        // SetControl picks the value type. "COMBOBOX" and "BUTTON" leave the type
                        // unset, so values stay text. "CHECKBOX" makes the column bool, so cells
                        // draw as centered check boxes; SetTermData, BaseGrid_Click and
                        // ValidateEdit test that bool type. Anything else becomes a string column
                        // with left-aligned header text.
                        switch (MainDataList.HeaderStyles[strDatakey].SetControl)
                        {
                            case "COMBOBOX":	//コンボボックスはstring
                            case "BUTTON":      //ボタンはstring
                                break;
                            case "CHECKBOX":	//チェックボックスはbool
                                Cols[intNewColIndex].DataType = typeof(bool);
                                Cols[intNewColIndex].ImageAlign = ImageAlignEnum.CenterCenter;
                                break;
                            default:
                                Cols[intNewColIndex].DataType = typeof(string);
                                Cols[intNewColIndex].TextAlignFixed = TextAlignEnum.LeftCenter;
                                break;
                        }
                    }
                }
                else
                {
                    SSCommon.WriteLog("Error::BaseGrid::" + MethodInfo.GetCurrentMethod().Name
                        + "::strDatakey:strDispName=[" + strDatakey + ":" + strAddString + "] ListHeaderStyle Nothing ");
                }
                //結合可能
                for (int i = 0; i < 5; i++)
                {
                    // Merge flags go on header rows 0 to 4 and on every non-fixed column, so equal
                    // caption text in neighbouring header cells joins across the whole grid.
                    Rows[i].AllowMerging = true;
                }
                //列
                for (int col = Cols.Fixed; col < Cols.Count; col++)
                {
                    Cols[col].AllowMerging = true;
                }
            }
            catch (Exception ex)
            {
                // Shows the error through SSCommon.MessageError and then rethrows, so the caller
                // still sees the failure.
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// ヘッダの作成
        /// </summary>
        /// <param name="strDatakey">メインキー名</param>
        /// <param name="strAddString">追加の文字列（なければ空）</param>
        public void MakeListHeaderCode5(string strDatakey, string strAddString = "")
        {
            // Adds a column for strDatakey whose bottom caption row shows Code5 followed by
            // strAddString. With the default empty string, the column name and captions are
            // exactly the configured ones.
            try
            {
                MakeListHeaderDetail(strDatakey, strAddString
                    , MainDataList.HeaderCaptions[strDatakey].Code1
                    , MainDataList.HeaderCaptions[strDatakey].Code2
                    , MainDataList.HeaderCaptions[strDatakey].Code3
                    , MainDataList.HeaderCaptions[strDatakey].Code4
                    , MainDataList.HeaderCaptions[strDatakey].Code5 + strAddString);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ヘッダの作成
        /// </summary>
        /// <param name="strDatakey">メインキー名</param>
        /// <param name="strAddString">追加の文字列（なければ空）</param>
        public void MakeListHeaderCode4(string strDatakey, string strAddString)
        {
            // Same as MakeListHeaderCode5, except that the extra text goes onto the Code4 caption
            // row, and strAddString has no default.
            try
            {
                MakeListHeaderDetail(strDatakey, strAddString
                    , MainDataList.HeaderCaptions[strDatakey].Code1
                    , MainDataList.HeaderCaptions[strDatakey].Code2
                    , MainDataList.HeaderCaptions[strDatakey].Code3
                    , MainDataList.HeaderCaptions[strDatakey].Code4 + strAddString
                    , MainDataList.HeaderCaptions[strDatakey].Code5);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ヘッダの作成
        /// </summary>
        /// <param name="strDatakey">メインキー名</param>
        /// <param name="strAddString">追加の文字列（なければ空）</param>
        public void MakeListHeaderCode3(string strDatakey, string strAddString = "")
        {
            // Appends the extra text to the Code3 caption row. AddTransScheduleData and
            // AddScheduleDataFromString build on this method.
            try
            {
                MakeListHeaderDetail(strDatakey, strAddString
                    , MainDataList.HeaderCaptions[strDatakey].Code1
                    , MainDataList.HeaderCaptions[strDatakey].Code2
                    , MainDataList.HeaderCaptions[strDatakey].Code3 + strAddString
                    , MainDataList.HeaderCaptions[strDatakey].Code4
                    , MainDataList.HeaderCaptions[strDatakey].Code5);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ヘッダの作成
        /// </summary>
        /// <param name="strDatakey">メインキー名</param>
        /// <param name="intNum">連番</param>
        public void MakeListHeaderCode43(string strDatakey, int intNum)
        {
            // Adds a numbered copy of strDatakey. The column name gets "_" plus the number as
            // converted by SSCommon.TryParseString. The Code4 caption row is replaced outright by
            // the number zero-filled to width 3 by SSCommon.ZeroFillFormat.
            try
            {
                MakeListHeaderDetail(strDatakey, "_" + SSCommon.TryParseString(intNum)
                    , MainDataList.HeaderCaptions[strDatakey].Code1
                    , MainDataList.HeaderCaptions[strDatakey].Code2
                    , MainDataList.HeaderCaptions[strDatakey].Code3
                    , SSCommon.ZeroFillFormat(intNum, 3)
                    , MainDataList.HeaderCaptions[strDatakey].Code5);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// スケジュールデータ生成（ｺｰﾄﾞ4）
        /// </summary>
        /// <param name="strGridKeyName">グリッドデータキー</param>
        /// <param name="strBaseXmlKeyName">ベースとなるヘッダのキー名</param>
        /// <param name="strNo">２桁製連番 / MainDataList.ScheduleNums.Itemキーに指定できる値</param>
        public void AddScheduleData(string strGridKeyName, string strBaseXmlKeyName, string strNo)
        {
            // Adds a column from strBaseXmlKeyName with " " + strNo appended to its Code4 caption,
            // then renames it to strGridKeyName. The temporary name built here must equal the one
            // MakeListHeaderDetail built: base key, a space, then strNo. After the rename, only
            // strGridKeyName finds the column.
            try
            {
                //ヘッダ作成
                MakeListHeaderCode4(strBaseXmlKeyName, " " + strNo);
                string strKeyAddNow = strBaseXmlKeyName + " " + strNo;
                // If the base key had no HeaderStyles entry, no column was added, and this lookup
                // by the temporary name throws, as any missing column name does.
                Cols[strKeyAddNow].Name = strGridKeyName;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// スケジュールデータ生成（ｺｰﾄﾞ3）
        /// </summary>
        /// <param name="strGridKeyName">グリッドデータキー</param>
        /// <param name="strBaseXmlKeyName">ベースとなるヘッダのキー名</param>
        /// <param name="strNo">２桁製連番 / MainDataList.ScheduleNums.Itemキーに指定できる値</param>
        public void AddTransScheduleData(string strGridKeyName, string strBaseXmlKeyName, string strNo)
        {
            // Same as AddScheduleData, but the " " + strNo text goes onto the Code3 caption row.
            try
            {
                //ヘッダ作成
                MakeListHeaderCode3(strBaseXmlKeyName, " " + strNo);
                string strKeyAddNow = strBaseXmlKeyName + " " + strNo;
                Cols[strKeyAddNow].Name = strGridKeyName;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// スケジュールデータ生成（文字列）
        /// </summary>
        /// <param name="strGridKeyName">グリッドデータキー</param>
        /// <param name="strBaseXmlKeyName">ベースとなるヘッダのキー名</param>
        /// <param name="strConnectName">追加する文字列</param>
        public void AddScheduleDataFromString(string strGridKeyName, string strBaseXmlKeyName, string strConnectName)
        {
            // Like AddTransScheduleData, but strConnectName is appended to the key and the Code3
            // caption exactly as given, with no space inserted. The caller supplies any separator.
            try
            {
                //ヘッダ名
                MakeListHeaderCode3(strBaseXmlKeyName, strConnectName);
                string strKeyAddNow = strBaseXmlKeyName + strConnectName;
                Cols[strKeyAddNow].Name = strGridKeyName;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region セルデータ設定関連メソッド
        /// <summary>
        /// 指定位置にヘッダデータ作成
        /// </summary>
        /// <param name="intRowCnt">挿入位置となる行</param>
        /// <param name="TBDataList">設定値が入ったリストのクラス</param>
        /// <param name="intConsNum">連番データ（連番が作成されない画面の場合は０）</param>
        public void MakeHeaderData(int intRowCnt, TerminalBaseDataList TBDataList, int intConsNum)
        {
            // Fills the five identity cells of one data row by column index, so it depends on the
            // MakeHeader layout: 0 serial, 1 node number, 2 device name, 3 location, 4 device
            // type.
            try
            {
                string TBData;

                // Zero means no serial is shown, and column 0 keeps whatever it held. Any other
                // number is zero-filled to the digit count SSCommon returns for 9999.
                if (intConsNum != 0)
                {
                    int iconDispNumNumDigits = SSCommon.GetMaximumNumberOfDisplayDigits(9999);

                    this.SetData(intRowCnt, 0, SSCommon.ZeroFillFormat(intConsNum, iconDispNumNumDigits)); //連番
                }
                this.SetData(intRowCnt, 1, SSCommon.TBDataListRead(TBDataList, "BI_NODE_NO")); //ノードNo
                this.SetData(intRowCnt, 2, SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_NAME")); //機器名称
                this.SetData(intRowCnt, 3, SSCommon.TBDataListRead(TBDataList, "BI_LOCATION")); //設置場所
                TBData = SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                // An empty device type leaves column 4 untouched. A present one is shown in the
                // form Device.GetCompatibleTypeName returns for it; MouseClick later compares this
                // shown text with "IX-MV".
                if (!string.IsNullOrEmpty(TBData))
                {
                    this.SetData(intRowCnt, 4, Device.GetCompatibleTypeName(TBData)); //機器種別
                }
                // Row height 25 matches the Rows.DefaultSize set in the constructor.
                this.Rows[intRowCnt].Height = 25;//グリッドの行高さ指定
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 指定位置にヘッダデータ作成(IP端子用)
        /// </summary>
        /// <param name="intRowCnt">挿入位置となる行</param>
        /// <param name="IPTDataList">設定値が入ったリストのクラス</param>
        /// <param name="intConsNum">連番データ（連番が作成されない画面の場合は０）</param>
        public void MakeIPHeaderData(int intRowCnt, TerminalBaseDataList IPTDataList, int intConsNum)
        {
            // IP terminal variant of MakeHeaderData. The same identity columns are filled from the
            // SI_IP_TERMINAL_* entries, and the type column always gets one fixed language text
            // instead of a value from the list.
            try
            {
                if (intConsNum != 0)
                {
                    int iconDispNumNumDigits = SSCommon.GetMaximumNumberOfDisplayDigits(9999);

                    this.SetData(intRowCnt, 0, SSCommon.ZeroFillFormat(intConsNum, iconDispNumNumDigits)); //連番
                }
                this.SetData(intRowCnt, 1, SSCommon.TBDataListRead(IPTDataList, "SI_IP_TERMINAL_NO"));		//ノードNo
                this.SetData(intRowCnt, 2, SSCommon.TBDataListRead(IPTDataList, "SI_IP_TERMINAL_NAME"));	//機器名称
                this.SetData(intRowCnt, 3, SSCommon.TBDataListRead(IPTDataList, "SI_IP_TERMINAL_LOC"));	//設置場所
                this.SetData(intRowCnt, 4, SSConstLanguage.LanguageData.DlgGridIpTermType);					//機器種別
                this.Rows[intRowCnt].Height = 25;//グリッドの行高さ指定
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 指定行のデータリスト項目作成
        /// </summary>
        /// <param name="intRowCnt">対象となる行</param>
        /// <param name="TDataList">設定値が入ったリストのクラス</param>
        /// <param name="aryMidList">中項目鍵名の配列</param>
        public void MakeListData(int intRowCnt, TerminalDataList TDataList, List<string> aryMidList, string strReleaseType)
        {
            // Fills one row by calling SetTermData for each key in aryMidList, in list order. Each
            // call colors and fills only its own cell.
            try
            {
                //中項目ループ
                for (int i = 0; i < aryMidList.Count; i++)
                {
                    SetTermData(intRowCnt, aryMidList[i], TDataList, strReleaseType);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 指定行のデータリスト項目作成
        /// </summary>
        /// <param name="intRowCnt">対象となる行</param>
        /// <param name="strDispkey">表示行名鍵名</param>
        /// <param name="TDataList">設定値が入ったリストのクラス</param>
        public void MakeListDataSingle(int intRowCnt, string strDispkey, TerminalDataList TDataList, string strReleaseType)
        {
            // Adds strDispkey to the caller's AllSettingList when it is missing, then fills the
            // cell. The add matters: SetTermData treats a key absent from that list as not
            // applicable and colors the cell uneditable instead of filling it. The caller's list
            // stays changed after the call.
            try
            {
                //タイトルあり
                if (!TDataList.AllSettingList.Contains(strDispkey))
                {
                    TDataList.AllSettingList.Add(strDispkey);
                }
                SetTermData(intRowCnt, strDispkey, TDataList, strReleaseType);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 指定した行のデータを作成します。
        /// </summary>
        /// <param name="intRow">設定行</param>
        /// <param name="strColName">項目名</param>
        /// <param name="TDataList">設定値が入ったリストのクラス</param>
        public void SetTermData(int intRow, string strColName, TerminalDataList TDataList, string strReleaseType)
        {
            try
            {
                // Fills one cell from a terminal's setting list and colors it editable or
                // uneditable. The row's node number is read from the BI_NODE_NO column and used to
                // look up the device type in MainDataList. The row must therefore already hold a
                // node number known to TerminalBaseList, which MakeHeaderData provides.
                string strKeyName = string.Empty;

                //解除方法キー名取得
                string strKeyNodeNo = SSCommon.TryParseString(this.GetData(intRow, MainDataList.BI_NODE_NO));
                string strDevType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strKeyNodeNo], MainDataList.BI_DEVICE_TYPE);
                string strDevTypeKey = MainDataList.DeviceTypes[strDevType].KeyName;
                // This is the only key remap. For CU_CONTACT_OUTPUT_1_UNLOCK_KEY on release type
                // "IX", the value is read from FU_UNLOCK_KEY, while the cell written stays the one
                // under strColName.
                if (strColName.Equals(MainDataList.CU_CONTACT_OUTPUT_1_UNLOCK_KEY) && strReleaseType == "IX")
                {
                    strKeyName = MainDataList.FU_UNLOCK_KEY;
                }
                else
                {
                    strKeyName = strColName;
                }

                //なければ終了（色変更は行うため）
                // As in Station View, only contact models that are neither IX terminals nor IXW-MA
                // have input and output names.
                if (!TDataList.AllSettingList.Contains(strColName)
                    || (strColName.StartsWith("CU_CONTACT_") && strColName.EndsWith("_NAME")
                        && !Device.HasContactName(strDevTypeKey)))
                {
                    //表示項目でなければ終了
                    if (!Cols[strColName].Visible) { return; }

                    // Two cases get the uneditable color and no value: a key not in
                    // AllSettingList, and a contact name key on a device without contact names.
                    // BeforeEdit, the click handlers, paste and AddButton all check that color, so
                    // the cell stays locked and gets no button. Hidden columns return first and
                    // are not colored.
                    this.GetCellRange(intRow, Cols[strColName].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                    return;
                }

                //表示項目でなければ終了
                if (!Cols[strColName].Visible) { return; }

                // The editable color is set before the value, for every visible applicable cell.
                // This replaces an editing or error color left from an earlier load of the same
                // row.
                this.GetCellRange(intRow, Cols[strColName].Index).StyleNew.BackColor = SSConst.m_ColorEditable;

                //タイトルあり
                if (Cols[strColName].DataMap != null)
                {
                    // A column with a DataMap stores the raw value, and the grid displays the
                    // mapped text for it.
                    this.SetData(intRow, strColName, SSCommon.TDataListRead(TDataList, strKeyName));
                }

                //１．セルデータにスタイル・型が設定されている場合
                else if (this.GetCellRange(intRow, Cols[strColName].Index).StyleNew.Editor != null)
                {
                    // A cell with its own ComboBox editor gets its value from
                    // SSCommon.GetComboData. That call receives the name of the column just to the
                    // right, the release type and the device key. Cells with any other editor
                    // receive the raw value.
                    if (this.GetCellRange(intRow, Cols[strColName].Index).StyleNew.Editor.GetType().Equals(typeof(ComboBox)))
                    {
                        this.SetData(intRow, strColName, SSCommon.GetComboData(TDataList, strKeyName, this.Cols[Cols[strColName].Index + 1].Name, strReleaseType, strDevTypeKey)); //コンボボックス
                    }
                    else
                    {
                        this.SetData(intRow, strColName, SSCommon.TDataListRead(TDataList, strKeyName)); //文字列・数値
                    }
                }
                //タイトルなしで、スタイルがコンボボックス、もしくはチェックボックスの場合
                else if (Cols[strColName].DataType != null)
                {
                    // For bool columns the stored text maps to a check state: "1" is checked, "2"
                    // is unchecked, and anything else is unchecked. Only a non-empty unexpected
                    // value is logged, so "" is quietly unchecked, while "0" is unchecked and
                    // logged.
                    if (Cols[strColName].DataType.Equals(typeof(bool)))
                    {
                        string strValue = SSCommon.TDataListRead(TDataList, strKeyName);//チェックボックス
                        if (strValue.Equals("1"))
                        {
                            this.SetCellCheck(intRow, Cols[strColName].Index, CheckEnum.Checked);
                        }
                        else if (strValue.Equals("2"))
                        {
                            this.SetCellCheck(intRow, Cols[strColName].Index, CheckEnum.Unchecked);
                        }
                        else
                        {
                            this.SetCellCheck(intRow, Cols[strColName].Index, CheckEnum.Unchecked);
                            if (!string.IsNullOrEmpty(strValue))
                            {
                                SSCommon.WriteLog("Error::BaseGrid::" + MethodInfo.GetCurrentMethod().Name
                                    + "::intRow=[" + intRow
                                    + "] strKeyName=[" + strColName
                                    + "] CHECKBOX=[" + strValue + "] Value NG");
                            }
                        }
                    }
                    //タイトルなし必須にならない場合で、数値入力無しの場合を考慮
                    else
                    {
                        // Non-bool typed columns here, and untyped columns in the final branch,
                        // both take the raw text read from the list.
                        this.SetData(intRow, strColName, SSCommon.TDataListRead(TDataList, strKeyName)); //ボタン、文字列・数値
                    }
                }
                //タイトルなし必須にならない場合で、スタイルがコンボボックス、もしくはチェックボックスでない場合を考慮
                else
                {
                    this.SetData(intRow, strColName, SSCommon.TDataListRead(TDataList, strKeyName)); //ボタン、文字列・数値
                }
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::BaseGrid::" + MethodInfo.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }

        /// <summary>
        /// 指定した行、列のセル状態変更
        /// </summary>
        /// <param name="intRow">行 C1FlexGridなら０起算</param>
        /// <param name="intCol">列 C1FlexGridなら０起算</param>
        /// <param name="strNew">新Value</param>
        public void CellEditable(int intRow, int intCol, string strNew)
        {
            // Marks a cell as edited when strNew differs from the value the cell holds now. The
            // "CHECKBOX" marker always counts as a change. Callers must call this before writing
            // the new value, as the dialog helpers do, or the comparison sees the new value and
            // marks nothing. Any call for the BI_NODE_NO column also sets
            // SSCommon.g_ChangeNodeNoFlag, changed or not.
            try
            {
                // Example: the cell holds "12". strNew "12" leaves it alone, while strNew "13"
                // turns it to the editing color.
                if (!SSCommon.TryParseString(this.GetData(intRow, intCol)).Equals(strNew)
                    || strNew.Equals("CHECKBOX"))
                {
                    this.GetCellRange(intRow, intCol).StyleNew.BackColor = SSConst.m_ColorEditing;
                    //注記）コレクションに存在しないキーを指定した時に、ListIndexOutOfRangeExceptionが発生するので、必ず処理する
                    if (this.Cols.Contains("EDIT_ROW"))
                    {
                        // The row flag and SSCommon.g_EditFlag are set only when the grid has an
                        // EDIT_ROW column. Without that column, only the cell color changes.
                        this.SetData(intRow, "EDIT_ROW", true);
                        SSCommon.g_EditFlag = true; //エラーNo.007用
                    }
                }

                //NHM-7066 IPA0000かつIPS1000の場合の対応
                if (this.Cols[intCol].Name.Equals(MainDataList.BI_NODE_NO))
                {
                    //NHM-7066 表示番号の編集フラグを立てる
                    SSCommon.g_ChangeNodeNoFlag = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ユーザーサウンド専用変数処理
        /// </summary>
        /// <param name="TDataList"></param>
        /// <param name="intRow"></param>
        /// <param name="intCol"></param>
        /// <param name="strNewNo"></param>
        /// <param name="strNewCustom"></param>
        private void CellEditableSound(TerminalDataList TDataList, int intRow, int intCol, string strNewNo, string strNewCustom)
        {
            // User sound variant of CellEditable. It compares the new number and custom value
            // against the values stored in the terminal list, not the grid. The custom value is
            // read under the key of the column to the right when the list has that key; otherwise
            // it is empty.
            try
            {
                string strOldNo = SSCommon.TDataListRead(TDataList, this.Cols[intCol].Name);
                string strOldCustom = string.Empty;
                if (TDataList.TerminalData.ContainsKey(this.Cols[intCol + 1].Name))
                {
                    strOldCustom = SSCommon.TDataListRead(TDataList, this.Cols[intCol + 1].Name);
                }

                SSCommon.WriteLog("Debug::BaseGrid::" + MethodInfo.GetCurrentMethod().Name
                    + "::intRow:strKeyName=[" + intRow + ":" + this.Cols[intCol].Name
                    + "] strOld→strNew=[" + strOldNo + ":" + strOldCustom
                    + "→" + strNewNo + ":" + strNewCustom + "]");

                // Empty new values count as "0" before the comparison, while the stored values are
                // compared as read. Example: stored "0" and "0" against new "" and "" gives "0"
                // and "0", so nothing is marked.
                if (string.IsNullOrEmpty(strNewNo))
                {
                    strNewNo = "0";
                }
                if (string.IsNullOrEmpty(strNewCustom))
                {
                    strNewCustom = "0";
                }
                //値が違えば
                if (!strOldNo.Equals(strNewNo) || !strOldCustom.Equals(strNewCustom))
                {
                    // On a change, this sets the cell color, the row's EDIT_ROW cell and
                    // SSCommon.g_EditFlag. It writes EDIT_ROW without checking that the column
                    // exists, so grids using this path need that column.
                    this.GetCellRange(intRow, intCol).StyleNew.BackColor = SSConst.m_ColorEditing;
                    this.SetData(intRow, "EDIT_ROW", true);
                    SSCommon.g_EditFlag = true; //エラーNo.007用
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 指定したキーの列にアイテムをセットする（キーはint型）
        /// </summary>
        /// <param name="dics">追加するアイテム</param>
        /// <param name="strKeyName">XMLキー名</param>
        public void SetCellDataMap(Dictionary<string, string> dics, string strKeyName)
        {
            // Column-level map with integer keys; see the typed overload below.
            try
            {
                SetCellDataMap(dics, strKeyName, typeof(int));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// セルに指定したキー、指定した型でアイテムをセットする
        /// </summary>
        /// <param name="dics">追加するアイテム</param>
        /// <param name="strKeyName">XMLキー名</param>
        /// <param name="typKey">キー属性</param>
        public void SetCellDataMap(Dictionary<string, string> dics, string strKeyName, Type typKey)
        {
            try
            {
                // SortedList orders the dropdown by key, not by the dictionary's order. Int keys
                // "2" and "10" sort as 2 then 10. String keys use the default comparer, so "10"
                // comes before "2". SortedList.Add throws on a duplicate key, so two strings that
                // parse to the same int raise an exception.
                SortedList slList = new SortedList();

                String[] keys = dics.Keys.ToArray();
                for (int i = 0; i < keys.Length; i++)
                {
                    // A typKey other than string or int adds no items, which leaves an empty map
                    // on the column.
                    if (typKey.Equals(typeof(string)))
                    {
                        slList.Add(keys[i], dics[keys[i]]);
                    }
                    else if (typKey.Equals(typeof(int)))
                    {
                        int intTmp = SSCommon.TryParseInt32(keys[i]);
                        slList.Add(intTmp, dics[keys[i]]);
                    }
                }
                // A column configured as anything other than COMBOBOX is only logged, and the map
                // is still applied.
                if (MainDataList.HeaderStyles.ContainsKey(strKeyName))
                {
                    if (MainDataList.HeaderStyles[strKeyName].SetControl != "COMBOBOX")
                    {
                        SSCommon.WriteLog("Error::BaseGrid::" + MethodInfo.GetCurrentMethod().Name
                            + "::HeaderStyles[" + strKeyName + "].SetControl=[" + MainDataList.HeaderStyles[strKeyName].SetControl + "]");
                    }
                }

                // These are the column-level DataType and DataMap: the cell stores the key and
                // shows the mapped text. ValidateEdit and both paste routines translate shown text
                // back to the key by searching the map's values.
                Cols[strKeyName].DataType = typKey;
                Cols[strKeyName].DataMap = slList;
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::BaseGrid::" + MethodInfo.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }

        /// <summary>
        /// 指定の行、キー名にアイテムセットを行う
        /// </summary>
        /// <param name="dics">アイテムが指定されているリスト</param>
        /// <param name="intRow">行</param>
        /// <param name="strKeyName">キー名</param>
        public void SetCellDataMap(Dictionary<string, string> dics, int intRow, string strKeyName)
        {
            // Per-cell map with int keys for one row. int.Parse throws FormatException for a key
            // that is not an integer, and the exception reaches the caller.
            try
            {
                SortedList slList = new SortedList();

                String[] keys = dics.Keys.ToArray();

                //int型で登録
                for (int i = 0; i < keys.Length; i++)
                {
                    slList.Add(int.Parse(keys[i]), dics[keys[i]]);
                }

                if (MainDataList.HeaderStyles.ContainsKey(strKeyName))
                {
                    if (MainDataList.HeaderStyles[strKeyName].SetControl != "COMBOBOX")
                    {
                        SSCommon.WriteLog("Error::BaseGrid::" + MethodInfo.GetCurrentMethod().Name
                            + "::HeaderStyles[" + strKeyName + "].SetControl=[" + MainDataList.HeaderStyles[strKeyName].SetControl + "]");
                    }
                }

                // Only this cell's own style gets the map and the int type. ValidateEdit and both
                // paste routines look at the column-level map first, and fall back to a cell map
                // only when the column has none.
                CellRange sc = this.GetCellRange(intRow, this.Cols[strKeyName].Index);
                sc.StyleNew.DataType = typeof(int); //int型に変更
                sc.StyleNew.DataMap = slList;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 指定の行、キー名にアイテムセットを行う（順序変更なし）
        /// </summary>
        /// <param name="dics">アイテムが指定されているリスト</param>
        /// <param name="intRow">行</param>
        /// <param name="strKeyName">キー名</param>
        public void SetCellDataMap_NonSort(Dictionary<string, string> dics, int intRow, string strKeyName)
        {
            // Per-cell map with string keys that keeps the dictionary's enumeration order.
            // OrderedDictionary keeps insertion order and is filled in that order, so use this
            // method where the list must not be sorted.
            try
            {
                //データタイプ、データマップはストリングに設定
                System.Collections.Specialized.OrderedDictionary odicList = new System.Collections.Specialized.OrderedDictionary();

                String[] keys = dics.Keys.ToArray();

                for (int i = 0; i < keys.Length; i++)
                {
                    odicList.Add(keys[i], dics[keys[i]]);
                }

                if (MainDataList.HeaderStyles.ContainsKey(strKeyName))
                {
                    if (MainDataList.HeaderStyles[strKeyName].SetControl != "COMBOBOX")
                    {
                        SSCommon.WriteLog("Error::BaseGrid::" + MethodInfo.GetCurrentMethod().Name
                            + "::HeaderStyles[" + strKeyName + "].SetControl=[" + MainDataList.HeaderStyles[strKeyName].SetControl + "]");
                    }
                }

                CellRange sc = this.GetCellRange(intRow, this.Cols[strKeyName].Index);
                sc.StyleNew.DataType = typeof(string); //string型に変更
                sc.StyleNew.DataMap = odicList;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 指定のセルにIP端末名称コンボボックスをセットする
        /// </summary>
        /// <param name="dics">アイテムが指定されているリスト</param>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        public void SetCellDataMap_IP(Dictionary<string, string> dics, int iRow, int iCol)
        {
            // Puts the dictionary itself in as the cell's string-keyed map, left-aligned. The
            // order shown is the dictionary's enumeration order.
            try
            {
                //データタイプ、データマップはストリングに設定
                CellRange sc = this.GetCellRange(iRow, iCol);
                sc.StyleNew.DataType = typeof(string);
                sc.StyleNew.DataMap = dics;
                sc.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 指定のセルにIP端末グループコンボボックスをセットする
        /// </summary>
        /// <param name="dics">アイテムが指定されているリスト</param>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        public void SetCellDataMap_SIP(Dictionary<string, string> dics, int iRow, int iCol, TerminalDataList TDataList, string strKey, int intDspNo, string strKeyName)
        {
            try
            {
                // Like SetCellDataMap_IP, but it first reads the contact group data for display
                // number intDspNo + 1, since the argument counts from zero. When the entry for
                // strKey exists and its second element is "1", the cell value is set to "3" before
                // the map is attached.
                Dictionary<string, List<string>> dicContact = null;
                //データ取得
                string strDispNo = SSCommon.TryParseString(intDspNo + 1);
                dicContact = SSCommon.GetDpContactGroup(TDataList, strDispNo, strKeyName);

                if (dicContact.ContainsKey(strKey) && dicContact[strKey][1] == "1")
                {
                    this.SetData(iRow, iCol, "3");
                }

                //データタイプ、データマップはストリングに設定
                CellRange sc = this.GetCellRange(iRow, iCol);
                sc.StyleNew.DataType = typeof(string);
                sc.StyleNew.DataMap = dics;
                sc.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ArrayListの項目を行・列指定にてComboBoxをセットする
        /// </summary>
        /// <param name="Array">設定する項目リスト</param>
        /// <param name="intSetRow">行</param>
        /// <param name="iCol">列</param>
        public void SetCellCmbData(List<string> Array, int intSetRow, int iCol)
        {
            // Gives one cell a new drop-down-list ComboBox editor filled with the strings. A
            // DropDownList style accepts only the listed items. ValidateEdit and both paste
            // routines recognise such cells by the editor's type being exactly ComboBox.
            try
            {
                // The column name is used only for the configuration warning below.
                string strKeyName = this.Cols[iCol].Name;

                if (MainDataList.HeaderStyles.ContainsKey(strKeyName))
                {
                    if (MainDataList.HeaderStyles[strKeyName].SetControl != "COMBOBOX")
                    {
                        SSCommon.WriteLog("Error::BaseGrid::" + MethodInfo.GetCurrentMethod().Name
                            + "::HeaderStyles[" + strKeyName + "].SetControl=[" + MainDataList.HeaderStyles[strKeyName].SetControl + "]");
                    }
                }

                //行と列を指定
                CellRange sc = GetCellRange(intSetRow, iCol);
                ComboBox cb = new ComboBox();
                cb.DropDownStyle = ComboBoxStyle.DropDownList; //ドロップダウンリストの表示スタイル
                cb.Items.AddRange(Array.ToArray()); //ArrayListの文字列をComboBoxアイテムへセット
                sc.StyleNew.Editor = cb;//行、列にComboBoxをセット
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ArrayListの項目を行・列指定にてComboBoxをセットする
        /// </summary>
        /// <param name="Array">設定する項目リスト</param>
        /// <param name="intSetRow">行</param>
        /// <param name="iColSta">列：開始</param>
        /// <param name="iColEnd">列：終了</param>
        public void SetCellCmbData(List<string> Array, int intSetRow, int iColSta, int iColEnd)
        {
            // Range version. One ComboBox instance is shared by all cells from iColSta to iColEnd
            // on the row, and only the first column's configuration is checked for the warning.
            try
            {
                string strKeyName = this.Cols[iColSta].Name;

                if (MainDataList.HeaderStyles.ContainsKey(strKeyName))
                {
                    if (MainDataList.HeaderStyles[strKeyName].SetControl != "COMBOBOX")
                    {
                        SSCommon.WriteLog("Error::BaseGrid::" + MethodInfo.GetCurrentMethod().Name
                            + "::HeaderStyles[" + strKeyName + "].SetControl=[" + MainDataList.HeaderStyles[strKeyName].SetControl + "]");
                    }
                }

                //行と列を指定
                CellRange sc = GetCellRange(intSetRow, iColSta, intSetRow, iColEnd);
                ComboBox cb = new ComboBox();
                cb.DropDownStyle = ComboBoxStyle.DropDownList; //ドロップダウンリストの表示スタイル
                cb.Items.AddRange(Array.ToArray()); //ArrayListの文字列をComboBoxアイテムへセット
                sc.StyleNew.Editor = cb;//行、列にComboBoxをセット
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ArrayListの項目を行・列指定にてComboBoxをセットする
        /// </summary>
        /// <param name="Array">設定する項目リスト</param>
        /// <param name="intSetRow">行</param>
        /// <param name="iCol">列</param>
        public void SetCellCmbData(ArrayList Array, int intSetRow, int iCol)
        {
            // ArrayList version of the single-cell overload. Items are added as the objects they
            // are, not converted to strings.
            try
            {
                string strKeyName = this.Cols[iCol].Name;

                if (MainDataList.HeaderStyles.ContainsKey(strKeyName))
                {
                    if (MainDataList.HeaderStyles[strKeyName].SetControl != "COMBOBOX")
                    {
                        SSCommon.WriteLog("Error::BaseGrid::" + MethodInfo.GetCurrentMethod().Name
                            + "::HeaderStyles[" + strKeyName + "].SetControl=[" + MainDataList.HeaderStyles[strKeyName].SetControl + "]");
                    }
                }

                //行と列を指定
                CellRange sc = GetCellRange(intSetRow, iCol);
                ComboBox cb = new ComboBox();
                cb.DropDownStyle = ComboBoxStyle.DropDownList; //ドロップダウンリストの表示スタイル
                cb.Items.AddRange(Array.ToArray()); //ArrayListの文字列をComboBoxアイテムへセット
                sc.StyleNew.Editor = cb;//行、列にComboBoxをセット
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 指定の行、列を操作不可にし、値を"-"にする
        /// </summary>
        /// <param name="intRow">行</param>
        /// <param name="intCol">列</param>
        public void SetNoData(int intRow, int intCol)
        {
            // Marks one cell as not applicable with the uneditable color and the text "-". The
            // color blocks editing, clicks, paste and buttons, and IsCellEditable returns false
            // for the cell.
            try
            {
                GetCellRange(intRow, intCol).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                //"-"をセルに入れる
                SetData(intRow, intCol, "-");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 指定の行、列を操作不可にし、値を"-"にする
        /// </summary>
        /// <param name="intRow">行</param>
        /// <param name="iColSta">列：開始</param>
        /// <param name="iColEnd">列：終了</param>
        public void SetNoData(int intRow, int iColSta, int iColEnd)
        {
            // Range version: one style change and one SetData over columns iColSta to iColEnd of
            // the row.
            try
            {
                CellRange sc = GetCellRange(intRow, iColSta, intRow, iColEnd);
                sc.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                //"-"をセルに入れる
                SetData(sc, "-");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 指定行、列の編集を行う可能があるのかチェックする
        /// </summary>
        /// <param name="intRow">行</param>
        /// <param name="intCol">列</param>
        /// <returns>true:編集可能 false:編集不可</returns>
        public bool IsCellEditable(int intRow, int intCol)
        {
            // Starts false, so a title-colored cell returns false without entering the inner test.
            bool bRet = false;
            try
            {
                // Reads the cell's own style through StyleNew. BeforeEdit instead reads
                // StyleDisplay, which also reflects row and column styles, so the two checks can
                // differ for cells colored only at column level.
                CellRange sc = GetCellRange(intRow, intCol);

                //タイトル列
                if (sc.StyleNew.BackColor != SSConst.m_TitleGridColor)
                {
                    //編集不可項目
                    if (sc.StyleNew.BackColor != SSConst.m_ColorUnEditable)
                    {
                        // True only when the color is neither the title color nor the uneditable
                        // color. The editing and error colors count as editable.
                        bRet = true;
                    }
                    else
                    {
                        bRet = false;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return bRet;
        }

        /// <summary>
        /// 指定の端末に、グリッドのカーソルを移動させる
        /// </summary>
        /// <param name="strTermNo">端末情報</param>
        public void SetCursor(string strTermNo)
        {
            // Scans the data rows for the first one whose column 1 (the node number in the
            // MakeHeader layout) matches strTermNo as text. It selects that node cell and scrolls
            // the row to the top. With no match nothing moves. Hidden rows can match too.
            int i;
            string strNodeNo = string.Empty;
            //検索開始
            for (i = Rows.Fixed; i < Rows.Count; i++)
            {
                strNodeNo = SSCommon.TryParseString(GetData(i, 1));
                //一致
                if (strTermNo == strNodeNo)
                {
                    this.Select(i, 1, true);
                    // TopRow makes the found row the first visible data row.
                    this.TopRow = i;
                    break;
                }
                else
                {
                    continue;
                }
            }
        }

        /// <summary>
        /// 指定の端末のグリッドを表示可能状態にする
        /// </summary>
        /// <param name="strTermNo">端末情報</param>
        public bool ChangeRowVisible(string strTermNo)
        {
            // Returns true when the caller should redraw with a new row offset. After the scan,
            // the terminal is looked up in TerminalBaseList on its own. An unknown terminal gets a
            // warning. A terminal whose type is not displayed for SSCommon.g_NextSelectName gets
            // another warning and false.
            bool bRedrawFlag = false;

            try
            {
                for (int intRowCnt = Rows.Fixed; intRowCnt < Rows.Count; intRowCnt++)
                {
                    //一致
                    if (strTermNo == SSCommon.TryParseString(this.GetData(intRowCnt, MainDataList.BI_NODE_NO)))
                    {
                        // A hidden matching row only records the terminal in
                        // SSCommon.g_TerminalNumber, and the scan goes on. A visible matching row
                        // is selected and ends the scan. In both cases the offset step below still
                        // runs.
                        if (!Rows[intRowCnt].Visible)
                        {
                            if (MainDataList.TerminalBaseList.ContainsKey(strTermNo))
                            {
                                //中項目再表示・タイトル・必須・背景色再表示用
                                SSCommon.g_TerminalNumber = strTermNo;
                            }
                        }
                        else
                        {
                            this.Select(intRowCnt, 1, true);
                            break;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
                // This check does not depend on the scan, so a terminal without a grid row can
                // still set the offset.
                if (!MainDataList.TerminalBaseList.ContainsKey(strTermNo))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgComWarTermNotFound);
                }
                else
                {
                    // Reads the device type straight from the terminal's data dictionary, then
                    // maps it to a device key for the display permission check.
                    string strDevType = MainDataList.TerminalBaseList[strTermNo].TerminalData[MainDataList.BI_DEVICE_TYPE];
                    if (SSCommon.CheckDisplayTermType(SSCommon.g_NextSelectName, MainDataList.DeviceTypes[strDevType].KeyName))
                    {
                        //オフセット調整
                        string[] aryTmpList = MainDataList.TerminalBaseList.Keys.ToArray();
                        // The offset is the terminal's position in TerminalBaseList key order.
                        // Keys "100", "101", "205" with strTermNo "101" give offset 1.
                        for (int i = 0; i < aryTmpList.Count(); i++)
                        {
                            if (strTermNo == aryTmpList[i])
                            {
                                SSCommon.g_TerminalDispRowsOffset = i;
                                //中項目再表示・タイトル・必須・背景色再表示用
                                SSCommon.g_TerminalNumber = strTermNo;
                                // True only after the offset and the terminal number are both
                                // stored.
                                bRedrawFlag = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        SSCommon.MessageWarning(MessageCommon.MsgComWarTermNotPermit);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return bRedrawFlag;
        }

        /// <summary>
        /// TextBoxIPv6専用の入力制限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void txtIpv6_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // Tests each typed character alone against the pattern. One hexadecimal digit or
                // ':' passes; anything else, such as 'g' or '-', is discarded by setting Handled.
                // Backspace (0x08) always passes. Errors are shown, not rethrown, because this
                // runs as an event handler.
                string ch = e.KeyChar.ToString();
                // 16進数、コロン、バックスペース以外は入力を拒否する
                string pattern = @"^[0-9A-Fa-f:]+$";
                //使用不可文字であれば
                if ((e.KeyChar != 0x08) && (!Regex.IsMatch(ch, pattern)))
                    e.Handled = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        #region NHM-3650 ConKV対応①
        /// <summary>
        /// TextBoxUInt専用の入力制限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void txtUInt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // Digits only. '-', '.' and letters are discarded, and backspace passes.
                string ch = e.KeyChar.ToString();

                // 0~9以外は入力を拒否する
                string pattern = @"^[0-9]+$";
                //使用不可文字であれば
                if ((e.KeyChar != 0x08) && (!Regex.IsMatch(ch, pattern)))
                    e.Handled = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }
        #endregion


        #region NHM-3651 ConKV対応②
        /// <summary>
        /// TextBoxNumeric専用の入力制限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void txtNumeric_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // Same digit-only rule as txtUInt_KeyPress.
                string ch = e.KeyChar.ToString();

                // 0~9以外は入力を拒否する
                string pattern = @"^[0-9]+$";
                //使用不可文字であれば
                if ((e.KeyChar != 0x08) && (!Regex.IsMatch(ch, pattern)))
                    e.Handled = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #endregion

        #region イベント
        /// <summary>
        /// 編集開始前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseGrid_BeforeEdit(object sender, RowColEventArgs e)
        {
            // Editing is guarded here rather than through EditOptions. StyleDisplay includes row
            // and column styles, so an uneditable or title color on the cell, its row or its
            // column cancels editing. This covers the identity columns colored in MakeHeader.
            CellRange sc = this.GetCellRange(e.Row, e.Col);

            try
            {
                //編集不可への対応「EditOptions」のプロパティーは使用しない。
                //チェックボックス系、コンボボックス系、ボタン系の対応に時間が掛かった為
                //TextBase系の編集不可を、使用できなくさせる為。
                if (sc.StyleDisplay.BackColor == SSConst.m_ColorUnEditable
                    || sc.StyleDisplay.BackColor == SSConst.m_TitleGridColor)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 項目変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseGrid_SelChange(object sender, EventArgs e)
        {
            try
            {
                // The help window exists only after F1 created it in BaseGrid_KeyDown. From then
                // on, every selection change in any grid points it at this grid's parent and shows
                // it.
                if (SSCommon.frmHelp != null)
                {
                    HelpDisplay hpTempControl = (HelpDisplay)SSCommon.frmHelp;
                    hpTempControl.m_Parent = this.Parent;
                    hpTempControl.SetHelpText(this);

                    hpTempControl.Show();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 編集モードが開始される前に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void BaseGrid_SetupEditor(object sender, RowColEventArgs e)
        {
            try
            {
                // Finds the InputStyle key for the column. A name not found as it is gets its last
                // "_" part cut off, so "KEY_3" becomes "KEY". Only one part is cut, and a name
                // with no "_" after position 0 stays as it is.
                string strColName = this.Cols[e.Col].Name;
                if (!MainDataList.InputStyle.ContainsKey(strColName))
                {
                    //項目名-行番号@の場合
                    int intLastPos = strColName.LastIndexOf("_");
                    if (intLastPos > 0)
                    {
                        strColName = strColName.Substring(0, intLastPos);
                    }
                }
                if (MainDataList.InputStyle.ContainsKey(strColName))
                {
                    #region GRP_GROUP_SOUND or SI_CALL_GROUP_INFO_GROUP_NO対応
                    //フローティングエディタ＊サイズ変更：多行入力 時必要
                    // テキストの折返しを行うかの設定
                    //xml(SoundNameMatsudan.xml・SIPCallGroupMatsudan.xml)の仕様で、項目名-行番号@形式へ設定
                    if (strColName == MainDataList.GRP_GROUP_SOUND
                        || strColName == MainDataList.SI_CALL_GROUP_INFO_GROUP_NO)
                    {
                        // In these two columns, one column holds different fields on different
                        // rows. Rows 4, 5 and 6 therefore use the GRP_ROW_* keys instead, and
                        // other rows keep the column key. The indexer below does not check for the
                        // swapped key, so it must also be in InputStyle.
                        switch (e.Row)
                        {
                            case 4: //詳細画面のグループ番号
                                strColName = MainDataList.GRP_ROW_GROUP_NO;
                                break;
                            case 5: //詳細画面のグループ名称
                                strColName = MainDataList.GRP_ROW_GROUP_NAME;
                                break;
                            case 6: //詳細画面のかな文字
                                strColName = MainDataList.GRP_ROW_GROUP_KANA;
                                break;
                            default:
                                break;
                        }
                    }
                    #endregion GRP_GROUP_SOUND対応

                    InputStyleList InputLength = MainDataList.InputStyle[strColName];

                    //最大文字数が-1ではないなら、また、只のTextBoxの時のみ、最大文字数を指定する
                    if ((InputLength.MaxLength > -1) && (this.Editor is TextBox))
                    {
                        // MaxLength applies only when the editor is a plain TextBox and the
                        // configured value is not -1, which means no limit.
                        TextBox editBox = this.Editor as TextBox;
                        editBox.MaxLength = InputLength.MaxLength;

                        // The keys listed below override the configured length; any key not listed
                        // keeps it.
                        switch (strColName)
                        {
                            // The node number allows 5 characters unless
                            // SSCommon.IsExistExtendMode() is true, in which case the configured
                            // length stays.
                            case MainDataList.BI_NODE_NO: //NHM-3921 5桁対応
                                {
                                    if (!SSCommon.IsExistExtendMode())
                                    {
                                        editBox.MaxLength = 5;
                                    }
                                    break;
                                }
                            case MainDataList.DS_SPEEDDIAL_BTN_1_TNO:
                            case MainDataList.DS_SPEEDDIAL_BTN_2_TNO:
                            case MainDataList.DS_SPEEDDIAL_BTN_3_TNO:
                            case MainDataList.DS_SPEEDDIAL_BTN_4_TNO:
                            case MainDataList.DS_SPEEDDIAL_BTN_5_TNO:
                            case MainDataList.DS_SPEEDDIAL_BTN_6_TNO:
                            case MainDataList.TS_WEEKLY_SCHED_TRANSFER_SUN_DST_NODE_NO01://NHM-3580対応
                                {
                                    // These speed dial and transfer targets allow 5 characters
                                    // only when the terminal in SSCommon.g_TerminalNumber (set on
                                    // cell click) has release type "IX". Otherwise the configured
                                    // length stays.
                                    if (MainDataList.TerminalBaseList.ContainsKey(SSCommon.g_TerminalNumber)
                                        && ("IX" == SSCommon.ChkReleaseType(MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber])))
                                    {
                                        editBox.MaxLength = 5;
                                    }
                                    break;
                                }
                            case MainDataList.CU_CONTACT_OUTPUT_1_SIF_EVENT_NODE_NO:
                            case MainDataList.CU_CONTACT_OUTPUT_2_SIF_EVENT_NODE_NO:
                            case MainDataList.CU_CONTACT_OUTPUT_3_SIF_EVENT_NODE_NO:
                            case MainDataList.CU_CONTACT_OUTPUT_4_SIF_EVENT_NODE_NO:
                            case MainDataList.CU_CONTACT_OUTPUT_5_SIF_EVENT_NODE_NO:
                            case MainDataList.CU_CONTACT_OUTPUT_6_SIF_EVENT_NODE_NO:
                            case MainDataList.CU_CONTACT_OUTPUT_7_SIF_EVENT_NODE_NO:
                            case MainDataList.CU_CONTACT_OUTPUT_8_SIF_EVENT_NODE_NO:
                            case MainDataList.CU_CONTACT_OUTPUT_9_SIF_EVENT_NODE_NO:
                            case MainDataList.CU_CONTACT_OUTPUT_10_SIF_EVENT_NODE_NO:
                            case MainDataList.DS_SPEEDDIAL_BTN_1_MON_TNO:   //5桁対応
                            case MainDataList.DS_SPEEDDIAL_BTN_2_MON_TNO:   //5桁対応
                            case MainDataList.DS_SPEEDDIAL_BTN_3_MON_TNO:   //5桁対応
                            case MainDataList.DS_SPEEDDIAL_BTN_4_MON_TNO:   //5桁対応
                            case MainDataList.DS_SPEEDDIAL_BTN_5_MON_TNO:   //5桁対応
                            case MainDataList.DS_SPEEDDIAL_BTN_6_MON_TNO:   //5桁対応
                            case MainDataList.DS_SPEEDDIAL_BTN_7_MON_TNO:   //5桁対応
                            case MainDataList.DS_SPEEDDIAL_BTN_8_MON_TNO:   //5桁対応
                                {
                                    if (!SSCommon.IsExistExtendMode())
                                    {
                                        editBox.MaxLength = 5;
                                    }
                                    break;
                                }
                            case MainDataList.CU_CONTACT_OUTPUT_1_UNLOCK_KEY:
                            case MainDataList.CU_CONTACT_OUTPUT_2_UNLOCK_KEY:
                            case MainDataList.FU_IP_UNLOCK_SET_KEY:
                            case MainDataList.ELECT_LOCK_UNLOCK:
                            case MainDataList.DLG_UNLOCK_SET:
                                {
                                    // Unlock keys allow 4 characters when the current terminal's
                                    // device key is "IX-MV". strColName is reused here to hold
                                    // that device key, and nothing after the switch reads it on
                                    // this path.
                                    if (!MainDataList.TerminalBaseList.ContainsKey(SSCommon.g_TerminalNumber))
                                    {
                                        break;
                                    }
                                    string strDevType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber], MainDataList.BI_DEVICE_TYPE);
                                    strColName = MainDataList.DeviceTypes[strDevType].KeyName;
                                    //解除方法　ONLYマスター端末でのみの対応
                                    if (MainDataList.TerminalBaseList.ContainsKey(SSCommon.g_TerminalNumber)
                                        && (strColName == "IX-MV"))
                                    {
                                        editBox.MaxLength = 4;
                                    }
                                    break;
                                }
                            case MainDataList.DS_SCAN_MONITORING_TNO:  //NHM-8973
                            case MainDataList.MON_TNO:  //呼出確認 5桁対応
                                {
                                    // Monitoring targets follow the node number rule: 5 characters
                                    // unless extend mode is on.
                                    if (!SSCommon.IsExistExtendMode())
                                    {
                                        editBox.MaxLength = 5; //NHM-7181 IPA0000用Adapterのフリーズ対応修正
                                    }
                                    break;
                                }
                            default:
                                break;
                        }
                    }
                }
                else
                {
                    // Reached when neither the column name nor its cut form is an InputStyle key,
                    // so no length is set.
                    SSCommon.WriteLog("Error::BaseGrid::" + MethodInfo.GetCurrentMethod().Name +
                        "::strKeyName=[" + strColName + "] this.Cols[" + e.Col + "].Name=[" + this.Cols[e.Col].Name + "] InputStyle Nothing MaxLength NG");
                }

                //マルチライン
                TextBox editBox2 = this.Editor as TextBox;
                // Any TextBox editor is forced to one line, whether or not a length was set above.
                if (editBox2 != null)
                {
                    editBox2.Multiline = false;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 編集モードが開始される前に発生コンテキストメニューが使用できる様に「拡張」
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void BaseGrid_SetupEditor_Context(object sender, RowColEventArgs e)
        {
            try
            {
                // Attaches a new copy/paste menu to the TextBox editor each time an editor opens.
                // The constructor does not subscribe this handler; it runs only where a caller
                // adds it to SetupEditor.
                if (this.Editor is TextBox)
                {
                    ContextMenuStrip cms = new ContextMenuStrip();
                    cms.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                    cms.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);

                    //ToolStripMenuItemのClickイベントを処理するイベント・ハンドラ
                    //コピー
                    cms.Items[0].Click += new EventHandler((sender2, e2) =>
                        {
                            base.FinishEditing(); //編集が終了しないと複数行コピーが適切に実施出来ない為
                                                        //コピー処理
                            CellRangeCopy();
                        });

                    //ペースト
                    cms.Items[1].Click += new EventHandler((sender2, e2) =>
                        {
                            base.FinishEditing(); //編集が終了しないと複数行ペーストが適切に実施出来ない為
                                                        //ペースト処理
                            CellRangePaste();
                        });

                    //コンテキストメニューをグリッドの編集ボックスにセット
                    this.Editor.ContextMenuStrip = cms;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 編集モードが開始される前に発生コンテキストメニューが使用できる様に「拡張」
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void TerminalData_SetupEditor_Context(object sender, RowColEventArgs e)
        {
            try
            {
                // Same menu as BaseGrid_SetupEditor_Context, except that paste goes to
                // TerminalData_CellRangePaste.
                if (Editor is TextBox)
                {
                    ContextMenuStrip cms = new ContextMenuStrip();
                    cms.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                    cms.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);

                    //ToolStripMenuItemのClickイベントを処理するイベント・ハンドラ
                    //コピー
                    cms.Items[0].Click += new EventHandler((sender2, e2) =>
                        {
                            base.FinishEditing(); //編集が終了しないと複数行コピーが適切に実施出来ない為
                                                        //コピー処理
                            this.CellRangeCopy();
                        });

                    //ペースト
                    cms.Items[1].Click += new EventHandler((sender2, e2) =>
                        {
                            base.FinishEditing(); //編集が終了しないと複数行ペーストが適切に実施出来ない為
                                                        //ペースト処理
                            this.TerminalData_CellRangePaste();
                        });

                    //コンテキストメニューをグリッドの編集ボックスにセット
                    Editor.ContextMenuStrip = cms;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// テキストボックスをマスクした。(グリッド表示転記用)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void BaseGrid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            try
            {
                // Masks password columns at draw time, for data rows only. A column whose name, or
                // its name cut at the last "_", is one of the listed password keys shows one '*'
                // per character, so "abc1" draws as "****". The stored cell value is unchanged.
                if (e.Row >= Rows.Fixed)
                {
                    string strColName = this.Cols[e.Col].Name;
                    if (!MainDataList.InputStyle.ContainsKey(strColName))
                    {
                        //項目名-行番号@の場合
                        int intLastPos = strColName.LastIndexOf("_");
                        if (intLastPos > 0)
                        {
                            strColName = strColName.Substring(0, intLastPos);
                        }
                    }

                    //NHM-2916対応：パスワード項目の場合は表示時のみマスクする
                    if ((strColName == MainDataList.FU_NW_CAMERA_INTERLOCK_VER3_PASSWORD)
                        || (strColName == MainDataList.BI_ADMIN_PASS)
                        || (strColName == MainDataList.DLG_NW_CAMERA_PASS)
                        || (strColName == MainDataList.SI_OTHER_PRODUCT_BOOK_PW)
                        || (strColName == MainDataList.NCLE_PASSWD)
                        || (strColName == MainDataList.ADR_NC_PASS))
                    {
                        e.Text = new String('*', e.Text.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// キー押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void BaseGrid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // F1 opens help only for parents whose Name is in the list below. The window is
                // created once, kept in SSCommon.frmHelp, shared by all grids, and then pointed at
                // this grid.
                if ((e.KeyData == Keys.F1))
                {
                    // Reads this.Parent.Name, so the grid must have a parent when F1 is pressed.
                    string parentControlName = this.Parent.Name;
                    bool bLoadHelp = false;

                    switch (parentControlName)
                    {
                        case "ListUnlockSetting":
                        case "ListMonitoring":
                        case "ListSpeedDialBtn":
                        case "ListUserSound":
                        case "ListElectricKeySetting":
                        case "ListChimeSetting":
                        case "ListSIFSetting":
                        case "ListScheduleTransfer":
                        case "ListAllPaging":
                        case "ListCallSend":
                        case "ListAddressCreate":
                        case "ListNwCameraEvent":
                        case "ListNetworkCameraAddressCreate":
                        case "ListContactOutput":
                        case "ListSettingFileUpload":
                        case "ListFirmwareVersionUp":
                        case "ListRecordingSetting":
                        case "ListSettingFileDownload":
                        case "ListDoorphoneContactGroup":
                        case "ListToiletNotice":
                        case "ListToiletConnected":
                        case "ListRegisteredNetworkCamera":
                        case "plListSettingFile_Load":
                        case "ListCallToneRegist": //着信音確認
                        case "ListCertificateUpload": //証明書アップロード
                        case "IPTermAddressCreate": //NHM-3934 IP端末通話対応　機器追加一覧（表形式）
                        case "GroupCreate":
                        case "LocationRegistration":
                        case "TerminalSearch":
                            bLoadHelp = true;
                            break;
                        default:
                            bLoadHelp = false;
                            break;
                    }
                    if (bLoadHelp)
                    {
                        if (SSCommon.frmHelp == null)
                        {
                            SSCommon.frmHelp = new HelpDisplay();
                        }

                        HelpDisplay hpTempControl = (HelpDisplay)SSCommon.frmHelp;
                        hpTempControl.m_Parent = this.Parent;
                        hpTempControl.SetHelpText(this);

                        hpTempControl.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// テキストボックスへのキーストロークが押下された後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void BaseGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            try
            {
                //colがちゃんとコンバートできる値かをチェック
                string strColName = this.Cols[e.Col].Name;
                if (!MainDataList.InputStyle.ContainsKey(strColName))
                {
                    //項目名-行番号@の場合
                    int intLastPos = strColName.LastIndexOf("_");
                    if (intLastPos > 0)
                    {
                        strColName = strColName.Substring(0, intLastPos);
                    }
                }

                //制御キー入力可(Ctrl+C、Ctrl+V対応(シフト対応に変更))
                if (char.IsControl(e.KeyChar))
                {
                    // Control characters, including Ctrl+C and Ctrl+V, skip the filter so
                    // clipboard shortcuts keep working.
                    return;
                }

                if (MainDataList.InputStyle.ContainsKey(strColName))
                {
                    //フローティングエディタ＊サイズ変更：多行入力 時必要
                    // テキストの折返しを行うかの設定
                    //xml(SoundNameMatsudan.xml・SIPCallGroupMatsudan.xml)の仕様で、項目名-行番号@形式へ設定
                    if (strColName == MainDataList.GRP_GROUP_SOUND
                        || strColName == MainDataList.SI_CALL_GROUP_INFO_GROUP_NO)
                    {
                        switch (e.Row)
                        {
                            case 4: //詳細画面のグループ番号
                                strColName = MainDataList.GRP_ROW_GROUP_NO;
                                break;
                            case 5: //詳細画面のグループ名称
                                strColName = MainDataList.GRP_ROW_GROUP_NAME;
                                break;
                            case 6: //詳細画面のかな文字
                                strColName = MainDataList.GRP_ROW_GROUP_KANA;
                                break;
                            default:
                                break;
                        }
                    }
                    //colがちゃんとコンバートできる値かをチェック
                    if ((e.KeyChar != 0x08) &&
                        (!m_ErrChk.IsPreesKeyFormat(strColName, e.KeyChar)))
                    {
                        // m_ErrChk checks each typed character alone against the key's rules, and
                        // backspace is exempt. A refused character is discarded through Handled.
                        e.Handled = true;
                    }
                }
                else
                {
                    // An unknown key is logged, and the character is let through.
                    SSCommon.WriteLog("Error::BaseGrid::" + MethodInfo.GetCurrentMethod().Name +
                        "::strColName=[" + strColName + "] InputStyle Nothing");
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// テキストボックスで削除系のキーが押下された後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void BaseGrid_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            // Backspace and Delete return at once. They edit the text normally and never reach the
            // paste check below.
            try
            {
                //「←」や「Delete」キー押下時にペーストが怒らない様に対応(Ctrl+C、Ctrl+V対応)
                if (e.KeyCode == System.Windows.Forms.Keys.Back
                    || e.KeyCode == Keys.Delete)
                {
                    return;
                }

                //Alt＋Enterは使わないので、禁止にする
                if ((ModifierKeys == Keys.Alt) && (e.KeyCode == Keys.Enter))
                {
                    e.Handled = true;
                }

                //Ctrl＋Vで貼り付ける(=ペーストする)
                if ((e.KeyData == (Keys.Control | Keys.V)) || (e.KeyData == (Keys.LButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Shift)))
                {
                    // Matches Ctrl+V, or a second value: LButton 1, MButton 4, Back 8 and Space 32
                    // add up to 45, which is Keys.Insert, so it is Shift+Insert. Handled stops the
                    // TextBox pasting into the one cell. The edit is finished, and CellRangePaste
                    // spreads the clipboard over the grid from the current cell.
                    e.Handled = true;
                    //編集が終了しないと複数行ペーストが適切に実施出来ない為
                    this.FinishEditing();
                    this.CellRangePaste();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// テキストボックスで削除系のキーが押下された後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void TerminalData_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            // Same key handling as BaseGrid_KeyDownEdit, but pasting through
            // TerminalData_CellRangePaste.
            try
            {
                //「←」や「Delete」キー押下時にペーストが怒らない様に対応(Ctrl+C、Ctrl+V対応)
                if (e.KeyCode == Keys.Back
                    || e.KeyCode == Keys.Delete)
                {
                    return;
                }
                //Alt＋Enterは使わないので、禁止にする
                if ((ModifierKeys == Keys.Alt) && (e.KeyCode == Keys.Enter))
                {
                    e.Handled = true;
                }
                //↓ Ctrlのみで良いが、互換性を考慮し、「LButton|MButton|Back|Space|Shift」の5つを追加中
                //Ctrl＋Vで貼り付ける(=ペーストする)
                if ((e.KeyData == (Keys.Control | Keys.V)) || (e.KeyData == (Keys.LButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Shift)))
                {
                    e.Handled = true;
                    //編集が終了しないと複数行ペーストが適切に実施出来ない為
                    this.FinishEditing();
                    this.TerminalData_CellRangePaste();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ビットマスクのクリック時のセル状態を保持
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void BaseGrid_CellChecked(object sender, RowColEventArgs e)
        {
            // Set when the grid toggles a check box itself. BaseGrid_Click and
            // BaseGrid_SelectClick read the flag for the same click, clear it and do nothing more,
            // so the box is not toggled twice.
            try
            {
                //チェックボックスのクリックフラグ
                SSCommon.g_CheckClick = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// クリック時（チェックボックス反転）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void BaseGrid_Click(object sender, EventArgs e)
        {
            // Toggles a bool cell by hand only when the grid did not. If BaseGrid_CellChecked set
            // the flag, this clears it and returns. This relies on CellChecked firing before Click
            // for the same mouse click.
            try
            {
                //クリック起因の場合はチェックボックスも期待通り動作する為
                if (SSCommon.g_CheckClick)
                {
                    //チェックボックスのクリックフラグをOFFにするのみ
                    SSCommon.g_CheckClick = false;
                    return;
                }

                //クリック時の行、列取得
                int intRow = this.MouseRow;
                int intCol = this.MouseCol;

                bool bChecked = false;

                if ((intRow < 0) || (intCol < 0))
                {
                    return;
                }

                //データがあるかチェック
                if (Rows.Count > Rows.Fixed)
                {

                    //見出し項目クリックは反応しない
                    //ヘッダ行クリックは反応しない
                    if ((intRow < Rows.Fixed) || (intCol < Cols.Fixed))
                    {
                        // Header rows and fixed columns never toggle.
                        return;
                    }

                    // Only bool columns toggle. The title, uneditable and unselect colors on the
                    // cell's own style block the toggle.
                    if (Cols[intCol].DataType != null && Cols[intCol].DataType.Equals(typeof(bool)))
                    {
                        //背景色
                        if (GetCellRange(intRow, intCol).StyleNew.BackColor == SSConst.m_ColorUnEditable
                            || GetCellRange(intRow, intCol).StyleNew.BackColor == SSConst.m_TitleGridColor
                            || GetCellRange(intRow, intCol).StyleNew.BackColor == SSConst.m_ColorUnSelect)
                        {
                            return;
                        }

                        //現状のチェック状態を保持
                        if (GetCellCheck(intRow, intCol) == CheckEnum.Checked)
                        {
                            bChecked = true;
                        }
                        else
                        {
                            bChecked = false;
                        }

                        CellRange sc = GetCellRange(intRow, intCol);
                        // The cell style is also given the bool type, so the value set below shows
                        // as a check box.
                        sc.StyleNew.DataType = typeof(bool);//チェックボックス

                        //状態を逆転させる
                        bChecked = !bChecked;
                        // Any state other than Checked counts as not checked, so such a cell
                        // always ends checked after the toggle.
                        SetData(intRow, intCol, bChecked);

                        //色変更
                        sc.StyleNew.BackColor = SSConst.m_ColorEditing;
                        // Writes EDIT_ROW without checking that the column exists, unlike
                        // CellEditable, so grids using this handler need that column.
                        SetData(intRow, "EDIT_ROW", true);
                        SSCommon.g_EditFlag = true; //エラーNo.007用
                    }

                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// クリック時（選択列のチェック反転）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void BaseGrid_SelectClick(object sender, EventArgs e)
        {
            // A click anywhere in a data row toggles that row's CONS_SELECT check box, except on
            // the admin ID and password columns. The same click flag as BaseGrid_Click prevents a
            // double toggle when the check box itself was clicked.
            try
            {
                //クリック起因の場合はチェックボックスも期待通り動作する為
                if (SSCommon.g_CheckClick)
                {
                    //チェックボックスのクリックフラグをOFFにするのみ
                    SSCommon.g_CheckClick = false;
                    return;
                }

                //クリック時の行、列取得
                int intRow = this.MouseRow;
                int intCol = this.MouseCol;

                bool bChecked = false;
                //選択列を取得
                int intSelectCol = this.Cols[MainDataList.CONS_SELECT].Index;

                if ((intRow < 0) || (intCol < 0))
                {
                    return;
                }

                //管理者ID・パスワード列のクリックは反応しない
                if (this.Cols[intCol].Name == MainDataList.BI_ADMIN_ID || this.Cols[intCol].Name == MainDataList.BI_ADMIN_PASS)
                {
                    return;
                }

                //データがあるかチェック
                if (Rows.Count > Rows.Fixed)
                {
                    //見出し項目クリックは反応しない
                    //ヘッダ行クリックは反応しない
                    if ((intRow < Rows.Fixed) || (intCol < Cols.Fixed))
                    {
                        return;
                    }
                    //背景色
                    if (GetCellRange(intRow, intSelectCol).StyleNew.BackColor == SSConst.m_ColorUnEditable
                        || GetCellRange(intRow, intSelectCol).StyleNew.BackColor == SSConst.m_TitleGridColor
                        || GetCellRange(intRow, intSelectCol).StyleNew.BackColor == SSConst.m_ColorUnSelect)
                    {
                        // The colors tested are those of the select cell, not of the cell that was
                        // clicked.
                        return;
                    }

                    //現状のチェック状態を保持
                    if (GetCellCheck(intRow, intSelectCol) == CheckEnum.Checked)
                    {
                        bChecked = true;
                    }
                    else
                    {
                        bChecked = false;
                    }
                    //状態を逆転させる
                    bChecked = !bChecked;
                    // Unlike BaseGrid_Click, this sets neither the editing color, EDIT_ROW nor
                    // SSCommon.g_EditFlag.
                    SetData(intRow, intSelectCol, bChecked);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// マウスクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void BaseGrid_MouseClick(object sender, MouseEventArgs e)
        {
            //○検出タイミング変更 SQLiteに移行 2013/02/20課題№22対応
            SQLiteConnection SqlConn = SQLConst.g_SqlConn;
            // When the shared SQLite connection is null, bOpenFlag records that this call owns any
            // connection it opens. The finally block closes only that connection and leaves a
            // shared one open.
            bool bOpenFlag = false;
            if (SqlConn == null)
            {
                bOpenFlag = true;
            }
            try
            {
                // Each early return below logs why the click is ignored: outside the cells, a
                // header row, an unnamed column, the location column, or a title or uneditable
                // color in the cell's own or displayed style.
                HitTestInfo htInfo = HitTest(e.X, e.Y);
                string strParentName = string.Empty;
                string strAccessKind = string.Empty;
                if ((htInfo.Column == -1) || (htInfo.Row == -1))
                {
                    // マウスポインタがヘッダー部分に位置している場合、-1
                    SSCommon.WriteLog("Debug::BaseGrid::" + MethodInfo.GetCurrentMethod().Name + "::htInfo.Column:htInfo.Row=["
                        + htInfo.Column + ":" + htInfo.Row + "] -1");
                    // HitTest reports -1 for a row or column outside the cell area.
                    return;
                }

                if (htInfo.Row < this.Rows.Fixed)
                {
                    SSCommon.WriteLog("Debug::BaseGrid::" + MethodInfo.GetCurrentMethod().Name + "::htInfo.Column:htInfo.Row=["
                        + htInfo.Row + ":" + Rows.Fixed + "]");
                    return;
                }

                if (string.IsNullOrEmpty(this.Cols[htInfo.Column].Name))
                {
                    SSCommon.WriteLog("Debug::BaseGrid::" + MethodInfo.GetCurrentMethod().Name + "::this.Cols[htInfo.Column].Name["
                        + this.Cols[htInfo.Column].Name + "] Key Nothing");
                    return;
                }

                // The location column never opens a dialog.
                if (this.Cols[htInfo.Column].Name.Equals(MainDataList.BI_LOCATION))
                {
                    SSCommon.WriteLog("Debug::BaseGrid::" + MethodInfo.GetCurrentMethod().Name + "::this.Cols[htInfo.Column].Name["
                        + this.Cols[htInfo.Column].Name + "] Term Nothing");
                    return;
                }

                if (this.GetCellRange(htInfo.Row, htInfo.Column).StyleNew.BackColor == SSConst.m_TitleGridColor
                    || this.GetCellRange(htInfo.Row, htInfo.Column).StyleNew.BackColor == SSConst.m_ColorUnEditable)
                {

                    SSCommon.WriteLog("Debug::BaseGrid::" + MethodInfo.GetCurrentMethod().Name + "::this.Cols[htInfo.Column].Name["
                        + this.Cols[htInfo.Column].Name + "] StyleNew m_TitleGridColor");
                    return;
                }

                if (this.GetCellRange(htInfo.Row, htInfo.Column).StyleDisplay.BackColor == SSConst.m_TitleGridColor
                   || this.GetCellRange(htInfo.Row, htInfo.Column).StyleDisplay.BackColor == SSConst.m_ColorUnEditable)
                {

                    SSCommon.WriteLog("Debug::BaseGrid::" + MethodInfo.GetCurrentMethod().Name + "::this.Cols[htInfo.Column].Name["
                        + this.Cols[htInfo.Column].Name + "] StyleDisplay m_TitleGridColor");
                    return;
                }

                #region 対象行のTerminalNoチェック
                // Checks that a BI_NODE_NO column exists before reading it by name, since indexing
                // a missing name throws.
                bool bCheck = false;
                for (int i = 0; i < this.Cols.Count; i++)
                {
                    if (this.Cols[i].Name.Equals(MainDataList.BI_NODE_NO))
                    {
                        bCheck = true;
                        break;
                    }
                }

                string strNode = string.Empty;
                if (bCheck)
                {
                    // The node is read from the current row (this.Row), not from the hit-test row.
                    strNode = SSCommon.TryParseString(this.GetData(Row, MainDataList.BI_NODE_NO));
                }
                else
                {
                    SSCommon.WriteLog("Debug::BaseGrid::" + MethodInfo.GetCurrentMethod().Name + "::KEY_DATA_NODE_NO=[" + MainDataList.BI_NODE_NO + "] Nothing");
                }

                if (string.IsNullOrEmpty(strNode))
                {
                    SSCommon.WriteLog("Debug::BaseGrid::" + MethodInfo.GetCurrentMethod().Name + "::strNode Empty");
                    // Rows with no node number never open a dialog.
                    return;
                }

                //一覧に存在しない場合は処理しない
                if (!MainDataList.TerminalBaseList.ContainsKey(strNode))
                {
                    // A node missing from TerminalBaseList may continue only for the IP camera
                    // select family. strAccessKind is filled as a side effect.
                    strParentName = SSCommon.IsSameKeyCheck(this.Cols[htInfo.Column].Name, MainDataList.SI_ADDRESS_ASSO_IPCAMERA_SELECT, ref strAccessKind);
                    if (strParentName != MainDataList.SI_ADDRESS_ASSO_IPCAMERA_SELECT)
                    {
                        SSCommon.WriteLog("Debug::BaseGrid::" + MethodInfo.GetCurrentMethod().Name + "::strNode TerminalList Empty");
                        return;
                    }
                }

                // The current cell is checked as well as the hit cell.
                CellRange cr = this.GetCellRange(this.Row, this.Col);
                if (cr.StyleDisplay.BackColor == SSConst.m_TitleGridColor
                    || cr.StyleDisplay.BackColor == SSConst.m_ColorUnEditable)
                {
                    SSCommon.WriteLog("Debug::BaseGrid::" + MethodInfo.GetCurrentMethod().Name
                        + "::this.Row=[" + this.Row
                        + "] this.Cols[" + this.Col + "].Name["
                        + this.Cols[htInfo.Column].Name + "] BackColor m_TitleGridColor");
                    return;
                }

                #endregion
                //ボタン系以外の場合処理しない
                if (MainDataList.HeaderStyles.ContainsKey(this.Cols[htInfo.Column].Name) &&
                    MainDataList.HeaderStyles[this.Cols[htInfo.Column].Name].SetControl != "BUTTON")
                {
                    // A column with a HeaderStyles entry continues only if it is configured as
                    // BUTTON. A column with no entry, such as a suffixed name, continues, and the
                    // switch below decides.
                    return;
                }

                //○検出タイミング変更 SQLiteに移行 2013/02/20課題№22対応
                if (SqlConn == null)
                {
                    // The connection is opened only once the click has passed every check above,
                    // so ignored clicks open nothing.
                    SqlConn = SQLCommon.ROpenDataBese();
                }
                // The clicked row's node becomes the current terminal. The dialogs, the
                // SetupEditor length rules and the paste checks read it from
                // SSCommon.g_TerminalNumber.
                SSCommon.g_TerminalNumber = strNode;

                //カレンダーの日付
                string strDate = SSCommon.g_dtCalendarDate.Year + "/"
                               + SSCommon.ZeroFillFormat(SSCommon.g_dtCalendarDate.Month, 2) + "/"
                               + SSCommon.ZeroFillFormat(SSCommon.g_dtCalendarDate.Day, 2);
                // The date text above is year, month and day joined by "/", with month and day
                // zero-filled to two digits. Only the schedule dialogs use it.
                int intPos = 0;
                string strNumber = string.Empty;
                string strResult = string.Empty;
                int intColIndex = 0;
                int intStartColPos = -1;
                int intWeekIndex = -1;
                TerminalSelectMode selectMode;
                // Only the left button acts; any other button is logged.
                switch (e.Button)
                {
                    //左ボタン
                    case MouseButtons.Left:
                        {
                            #region 列色判定
                            // Resolves the column to a family key. Each IsSameKeyCheck returns the
                            // family name when the column belongs to it and empty otherwise, and
                            // also sets strAccessKind. Families are tried in order and the first
                            // hit wins. With no hit, the column's own name is used.
                            strParentName = SSCommon.IsSameKeyCheck(this.Cols[htInfo.Column].Name, MainDataList.DS_SCAN_MONITORING_SELECT, ref strAccessKind);
                            if (string.IsNullOrEmpty(strParentName))
                            {
                                strParentName = SSCommon.IsSameKeyCheck(this.Cols[htInfo.Column].Name, MainDataList.DS_SCAN_MONITORING_CAMERA_LIST, ref strAccessKind);
                            }
                            if (string.IsNullOrEmpty(strParentName))
                            {
                                strParentName = SSCommon.IsSameKeyCheck(this.Cols[htInfo.Column].Name, MainDataList.SI_ADDRESS_ASSO_IPCAMERA_SELECT, ref strAccessKind);
                            }
                            if (string.IsNullOrEmpty(strParentName))
                            {
                                strParentName = SSCommon.IsSameKeyCheck(this.Cols[htInfo.Column].Name, MainDataList.FU_NW_CAMERA_INTERLOCK_VER3_TM_SELECT, ref strAccessKind);
                            }
                            if (string.IsNullOrEmpty(strParentName))
                            {
                                strParentName = SSCommon.IsSameKeyCheck(this.Cols[htInfo.Column].Name, MainDataList.TS_WEEKLY_SCHED_TRANSFER_, ref strAccessKind);
                                if (!string.IsNullOrEmpty(strParentName))
                                {
                                    // For weekly transfer columns, each of the seven day base
                                    // names is tried with _DST_NODE_NO_BTN, then with
                                    // _RE_DST_NODE_NO_BTN. If none matches, the name is empty and
                                    // the checks below continue.
                                    for (int i = 0; i < 7; i++)
                                    {
                                        strParentName = SSCommon.IsSameKeyCheck(this.Cols[htInfo.Column].Name, SSConst.aryWeeklyScheBaseName_Transfer[i] + "_DST_NODE_NO_BTN", ref strAccessKind);
                                        if (!string.IsNullOrEmpty(strParentName))
                                        {
                                            break;
                                        }

                                        strParentName = SSCommon.IsSameKeyCheck(this.Cols[htInfo.Column].Name, SSConst.aryWeeklyScheBaseName_Transfer[i] + "_RE_DST_NODE_NO_BTN", ref strAccessKind);
                                        if (!string.IsNullOrEmpty(strParentName))
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                            if (string.IsNullOrEmpty(strParentName))
                            {
                                strParentName = SSCommon.IsSameKeyCheck(this.Cols[htInfo.Column].Name, MainDataList.TS_INDIVIDUAL_SCHED_TRANSFER_DST_NODE_NO_BTN, ref strAccessKind);
                            }
                            if (string.IsNullOrEmpty(strParentName))
                            {
                                strParentName = SSCommon.IsSameKeyCheck(this.Cols[htInfo.Column].Name, MainDataList.TS_INDIVIDUAL_SCHED_TRANSFER_RE_DST_NODE_NO_BTN, ref strAccessKind);
                            }
                            if (string.IsNullOrEmpty(strParentName))
                            {
                                strParentName = this.Cols[htInfo.Column].Name;
                            }
                            //クリック位置に若干の制限あり必ずセル値も同時取得を行うので、ここでの部分には配置しない
                            if (this.GetCellRange(htInfo.Row, htInfo.Column).Image != null)
                            {
                                // Selecting the hit cell makes Row and Col point at the button,
                                // and the dialog helpers read those values. DispTerminalSelect
                                // with SelectKind writes its count to Col - 1.
                                this.Select(htInfo.Row, htInfo.Column);
                            }
                            //列判定専用
                            switch (strParentName)
                            {
                                case MainDataList.CU_CONTACT_OUTPUT_1_SIF_EVENT_NODE_NO_BTN:
                                case MainDataList.CU_CONTACT_OUTPUT_2_SIF_EVENT_NODE_NO_BTN:
                                case MainDataList.CU_CONTACT_OUTPUT_3_SIF_EVENT_NODE_NO_BTN:
                                case MainDataList.CU_CONTACT_OUTPUT_4_SIF_EVENT_NODE_NO_BTN:
                                case MainDataList.CU_CONTACT_OUTPUT_5_SIF_EVENT_NODE_NO_BTN:
                                case MainDataList.CU_CONTACT_OUTPUT_6_SIF_EVENT_NODE_NO_BTN:
                                case MainDataList.CU_CONTACT_OUTPUT_7_SIF_EVENT_NODE_NO_BTN:
                                case MainDataList.CU_CONTACT_OUTPUT_8_SIF_EVENT_NODE_NO_BTN:
                                case MainDataList.CU_CONTACT_OUTPUT_9_SIF_EVENT_NODE_NO_BTN:
                                case MainDataList.CU_CONTACT_OUTPUT_10_SIF_EVENT_NODE_NO_BTN:
                                    // Contact output event buttons edit the column just left of
                                    // the button column.
                                    selectMode = TerminalSelectMode.AllSelect | TerminalSelectMode.ExistMonMem | TerminalSelectMode.UnknownMem | TerminalSelectMode.ExclusionTerm;
                                    DispTerminalSelect(SqlConn, this.Cols[this.Cols[strParentName].Index - 1].Name, selectMode);
                                    break;
                                case MainDataList.DS_SCAN_MONITORING_SELECT:
                                    // The part of the column name after the family key is the item
                                    // number. For a column named family + "5", strNumber is "5",
                                    // and the dialog edits DS_SCAN_MONITORING_TNO + "5".
                                    intPos = this.Cols[htInfo.Column].Name.Length - MainDataList.DS_SCAN_MONITORING_SELECT.Length;
                                    strNumber = this.Cols[htInfo.Column].Name.Substring(MainDataList.DS_SCAN_MONITORING_SELECT.Length, intPos);
                                    selectMode = TerminalSelectMode.AllSelect | TerminalSelectMode.ExistMonMem | TerminalSelectMode.UnknownMem | TerminalSelectMode.ExclusionTerm | TerminalSelectMode.ExMemberTerm;
                                    DispTerminalSelect(SqlConn, MainDataList.DS_SCAN_MONITORING_TNO + strNumber, selectMode);
                                    break;
                                case MainDataList.DS_SCAN_MONITORING_CAMERA_LIST:  //NHM-9569対応
                                    intPos = this.Cols[htInfo.Column].Name.Length - MainDataList.DS_SCAN_MONITORING_CAMERA_LIST.Length;
                                    strNumber = this.Cols[htInfo.Column].Name.Substring(MainDataList.DS_SCAN_MONITORING_CAMERA_LIST.Length, intPos);
                                    // Camera list buttons use the same suffix rule but open the
                                    // network camera dialog.
                                    DispNwCameraSelect(SqlConn, MainDataList.DS_SCAN_MONITORING_CAMERA + strNumber);
                                    break;
                                case MainDataList.SI_ADDRESS_ASSO_IPCAMERA_SELECT:
                                    intPos = this.Cols[htInfo.Column].Name.Length - MainDataList.SI_ADDRESS_ASSO_IPCAMERA_SELECT.Length;
                                    strNumber = this.Cols[htInfo.Column].Name.Substring(MainDataList.SI_ADDRESS_ASSO_IPCAMERA_SELECT.Length, intPos);
                                    // IP camera select buttons reach this point even for nodes
                                    // outside TerminalBaseList, through the exception above.
                                    DispNwCameraSelect(SqlConn, MainDataList.SI_ADDRESS_ASSO_IPCAMERA + strNumber);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_1_TNO_SEL:
                                    // Buttons 1 to 8 name their target constants directly; buttons
                                    // 9 to 50 derive their targets below.
                                    selectMode = TerminalSelectMode.AllSelect | TerminalSelectMode.ExMemberTerm | TerminalSelectMode.StdMemberTerm;
                                    DispTerminalSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_1_TNO, selectMode);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_2_TNO_SEL:
                                    selectMode = TerminalSelectMode.AllSelect | TerminalSelectMode.ExMemberTerm | TerminalSelectMode.StdMemberTerm;
                                    DispTerminalSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_2_TNO, selectMode);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_3_TNO_SEL:
                                    selectMode = TerminalSelectMode.AllSelect | TerminalSelectMode.ExMemberTerm | TerminalSelectMode.StdMemberTerm;
                                    DispTerminalSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_3_TNO, selectMode);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_4_TNO_SEL:
                                    selectMode = TerminalSelectMode.AllSelect | TerminalSelectMode.ExMemberTerm | TerminalSelectMode.StdMemberTerm;
                                    DispTerminalSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_4_TNO, selectMode);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_5_TNO_SEL:
                                    selectMode = TerminalSelectMode.AllSelect | TerminalSelectMode.ExMemberTerm | TerminalSelectMode.StdMemberTerm;
                                    DispTerminalSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_5_TNO, selectMode);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_6_TNO_SEL:
                                    selectMode = TerminalSelectMode.AllSelect | TerminalSelectMode.ExMemberTerm | TerminalSelectMode.StdMemberTerm;
                                    DispTerminalSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_6_TNO, selectMode);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_7_TNO_SEL:
                                    selectMode = TerminalSelectMode.AllSelect | TerminalSelectMode.ExMemberTerm | TerminalSelectMode.StdMemberTerm;
                                    DispTerminalSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_7_TNO, selectMode);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_8_TNO_SEL:
                                    selectMode = TerminalSelectMode.AllSelect | TerminalSelectMode.ExMemberTerm | TerminalSelectMode.StdMemberTerm;
                                    DispTerminalSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_8_TNO, selectMode);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_9_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_10_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_11_TNO_SEL:  //5桁対応
                                case MainDataList.DS_SPEEDDIAL_BTN_12_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_13_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_14_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_15_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_16_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_17_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_18_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_19_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_20_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_21_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_22_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_23_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_24_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_25_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_26_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_27_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_28_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_29_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_30_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_31_TNO_SEL:  //5桁対応
                                case MainDataList.DS_SPEEDDIAL_BTN_32_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_33_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_34_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_35_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_36_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_37_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_38_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_39_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_40_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_41_TNO_SEL:  //5桁対応
                                case MainDataList.DS_SPEEDDIAL_BTN_42_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_43_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_44_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_45_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_46_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_47_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_48_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_49_TNO_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_50_TNO_SEL:
                                    selectMode = TerminalSelectMode.AllSelect | TerminalSelectMode.StdMemberTerm | TerminalSelectMode.ExMemberTerm;
                                    // Splits the family key on '_' and takes element 3. If the
                                    // value has the form DS_SPEEDDIAL_BTN_12_TNO_SEL, element 3 is
                                    // "12" and the target is DS_SPEEDDIAL_BTN_12_TNO. The same
                                    // split serves the group, paging, monitor and camera cases
                                    // below.
                                    string[] aryOldKeyName = strParentName.Split('_');
                                    string strOldKeyName = "DS_SPEEDDIAL_BTN_" + aryOldKeyName[3] + "_TNO";
                                    DispTerminalSelect(SqlConn, strOldKeyName, selectMode);
                                    break;

                                case MainDataList.DS_SPEEDDIAL_BTN_1_GRP_SEL:
                                    // Group buttons open the group dialog on the matching GNO
                                    // column.
                                    DispGroupSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_1_GRP_GNO);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_2_GRP_SEL:
                                    DispGroupSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_2_GRP_GNO);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_3_GRP_SEL:
                                    DispGroupSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_3_GRP_GNO);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_4_GRP_SEL:
                                    DispGroupSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_4_GRP_GNO);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_5_GRP_SEL:
                                    DispGroupSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_5_GRP_GNO);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_6_GRP_SEL:
                                    DispGroupSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_6_GRP_GNO);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_7_GRP_SEL:
                                    DispGroupSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_7_GRP_GNO);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_8_GRP_SEL:
                                    DispGroupSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_8_GRP_GNO);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_9_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_10_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_11_GRP_SEL:  //5桁対応
                                case MainDataList.DS_SPEEDDIAL_BTN_12_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_13_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_14_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_15_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_16_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_17_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_18_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_19_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_20_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_21_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_22_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_23_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_24_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_25_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_26_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_27_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_28_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_29_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_30_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_31_GRP_SEL:  //5桁対応
                                case MainDataList.DS_SPEEDDIAL_BTN_32_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_33_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_34_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_35_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_36_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_37_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_38_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_39_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_40_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_41_GRP_SEL:  //5桁対応
                                case MainDataList.DS_SPEEDDIAL_BTN_42_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_43_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_44_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_45_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_46_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_47_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_48_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_49_GRP_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_50_GRP_SEL:
                                    // Same derivation as the terminal case: element 3 of the split
                                    // key gives the button number for the _GRP_GNO target.
                                    aryOldKeyName = strParentName.Split('_');
                                    string strNewKeyGRP = "DS_SPEEDDIAL_BTN_" + aryOldKeyName[3] + "_GRP_GNO";
                                    DispGroupSelect(SqlConn, strNewKeyGRP);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_1_GPA_SEL:
                                    DispGroupSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_1_GPA_GNO);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_2_GPA_SEL:
                                    DispGroupSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_2_GPA_GNO);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_3_GPA_SEL:
                                    DispGroupSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_3_GPA_GNO);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_4_GPA_SEL:
                                    DispGroupSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_4_GPA_GNO);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_5_GPA_SEL:
                                    DispGroupSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_5_GPA_GNO);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_6_GPA_SEL:
                                    DispGroupSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_6_GPA_GNO);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_7_GPA_SEL:
                                    DispGroupSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_7_GPA_GNO);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_8_GPA_SEL:
                                    DispGroupSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_8_GPA_GNO);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_9_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_10_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_11_GPA_SEL:  //5桁対応
                                case MainDataList.DS_SPEEDDIAL_BTN_12_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_13_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_14_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_15_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_16_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_17_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_18_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_19_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_20_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_21_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_22_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_23_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_24_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_25_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_26_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_27_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_28_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_29_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_30_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_31_GPA_SEL:  //5桁対応
                                case MainDataList.DS_SPEEDDIAL_BTN_32_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_33_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_34_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_35_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_36_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_37_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_38_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_39_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_40_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_41_GPA_SEL:  //5桁対応
                                case MainDataList.DS_SPEEDDIAL_BTN_42_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_43_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_44_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_45_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_46_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_47_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_48_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_49_GPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_50_GPA_SEL:
                                    // Button number from element 3, with the target ending
                                    // _GPA_GNO.
                                    aryOldKeyName = strParentName.Split('_');
                                    string strNewKeyGPA = "DS_SPEEDDIAL_BTN_" + aryOldKeyName[3] + "_GPA_GNO";
                                    DispGroupSelect(SqlConn, strNewKeyGPA);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_1_MPA_SEL:
                                    DispGroupSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_1_MPA_GNO);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_2_MPA_SEL:
                                    DispGroupSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_2_MPA_GNO);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_3_MPA_SEL:
                                    DispGroupSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_3_MPA_GNO);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_4_MPA_SEL:
                                    DispGroupSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_4_MPA_GNO);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_5_MPA_SEL:
                                    DispGroupSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_5_MPA_GNO);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_6_MPA_SEL:
                                    DispGroupSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_6_MPA_GNO);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_7_MPA_SEL:
                                    DispGroupSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_7_MPA_GNO);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_8_MPA_SEL:
                                    DispGroupSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_8_MPA_GNO);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_9_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_10_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_11_MPA_SEL:  //5桁対応
                                case MainDataList.DS_SPEEDDIAL_BTN_12_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_13_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_14_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_15_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_16_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_17_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_18_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_19_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_20_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_21_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_22_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_23_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_24_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_25_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_26_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_27_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_28_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_29_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_30_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_31_MPA_SEL:  //5桁対応
                                case MainDataList.DS_SPEEDDIAL_BTN_32_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_33_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_34_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_35_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_36_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_37_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_38_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_39_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_40_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_41_MPA_SEL:  //5桁対応
                                case MainDataList.DS_SPEEDDIAL_BTN_42_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_43_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_44_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_45_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_46_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_47_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_48_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_49_MPA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_50_MPA_SEL:
                                    // Button number from element 3, with the target ending
                                    // _MPA_GNO.
                                    aryOldKeyName = strParentName.Split('_');
                                    string strNewKeyMPA = "DS_SPEEDDIAL_BTN_" + aryOldKeyName[3] + "_MPA_GNO";
                                    DispGroupSelect(SqlConn, strNewKeyMPA);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_1_MON_SEL:
                                    selectMode = TerminalSelectMode.AllSelect | TerminalSelectMode.ExistMonMem | TerminalSelectMode.UnknownMem | TerminalSelectMode.ExclusionTerm | TerminalSelectMode.ExMemberTerm;
                                    // Monitor buttons use the wider mode set, which includes
                                    // ExistMonMem, UnknownMem and ExclusionTerm.
                                    DispTerminalSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_1_MON_TNO, selectMode);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_2_MON_SEL:
                                    selectMode = TerminalSelectMode.AllSelect | TerminalSelectMode.ExistMonMem | TerminalSelectMode.UnknownMem | TerminalSelectMode.ExclusionTerm | TerminalSelectMode.ExMemberTerm;
                                    DispTerminalSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_2_MON_TNO, selectMode);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_3_MON_SEL:
                                    selectMode = TerminalSelectMode.AllSelect | TerminalSelectMode.ExistMonMem | TerminalSelectMode.UnknownMem | TerminalSelectMode.ExclusionTerm | TerminalSelectMode.ExMemberTerm;
                                    DispTerminalSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_3_MON_TNO, selectMode);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_4_MON_SEL:
                                    selectMode = TerminalSelectMode.AllSelect | TerminalSelectMode.ExistMonMem | TerminalSelectMode.UnknownMem | TerminalSelectMode.ExclusionTerm | TerminalSelectMode.ExMemberTerm;
                                    DispTerminalSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_4_MON_TNO, selectMode);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_5_MON_SEL:
                                    selectMode = TerminalSelectMode.AllSelect | TerminalSelectMode.ExistMonMem | TerminalSelectMode.UnknownMem | TerminalSelectMode.ExclusionTerm | TerminalSelectMode.ExMemberTerm;
                                    DispTerminalSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_5_MON_TNO, selectMode);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_6_MON_SEL:
                                    selectMode = TerminalSelectMode.AllSelect | TerminalSelectMode.ExistMonMem | TerminalSelectMode.UnknownMem | TerminalSelectMode.ExclusionTerm | TerminalSelectMode.ExMemberTerm;
                                    DispTerminalSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_6_MON_TNO, selectMode);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_7_MON_SEL:
                                    selectMode = TerminalSelectMode.AllSelect | TerminalSelectMode.ExistMonMem | TerminalSelectMode.UnknownMem | TerminalSelectMode.ExclusionTerm | TerminalSelectMode.ExMemberTerm;
                                    DispTerminalSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_7_MON_TNO, selectMode);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_8_MON_SEL:
                                    selectMode = TerminalSelectMode.AllSelect | TerminalSelectMode.ExistMonMem | TerminalSelectMode.UnknownMem | TerminalSelectMode.ExclusionTerm | TerminalSelectMode.ExMemberTerm;
                                    DispTerminalSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_8_MON_TNO, selectMode);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_9_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_10_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_11_MON_SEL:  //5桁対応
                                case MainDataList.DS_SPEEDDIAL_BTN_12_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_13_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_14_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_15_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_16_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_17_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_18_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_19_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_20_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_21_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_22_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_23_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_24_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_25_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_26_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_27_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_28_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_29_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_30_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_31_MON_SEL:  //5桁対応
                                case MainDataList.DS_SPEEDDIAL_BTN_32_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_33_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_34_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_35_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_36_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_37_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_38_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_39_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_40_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_41_MON_SEL:  //5桁対応
                                case MainDataList.DS_SPEEDDIAL_BTN_42_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_43_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_44_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_45_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_46_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_47_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_48_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_49_MON_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_50_MON_SEL:
                                    selectMode = TerminalSelectMode.AllSelect | TerminalSelectMode.ExistMonMem | TerminalSelectMode.UnknownMem | TerminalSelectMode.ExclusionTerm | TerminalSelectMode.ExMemberTerm;
                                    aryOldKeyName = strParentName.Split('_');
                                    string strNewKeyMONTNO = "DS_SPEEDDIAL_BTN_" + aryOldKeyName[3] + "_MON_TNO";
                                    DispTerminalSelect(SqlConn, strNewKeyMONTNO, selectMode);
                                    break;

                                case MainDataList.DS_SPEEDDIAL_BTN_1_CAMERA_SEL:
                                    // Camera buttons open the network camera dialog for the
                                    // terminal in SSCommon.g_TerminalNumber.
                                    DispNwCameraSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_1_CAMERA);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_2_CAMERA_SEL:
                                    DispNwCameraSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_2_CAMERA);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_3_CAMERA_SEL:
                                    DispNwCameraSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_3_CAMERA);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_4_CAMERA_SEL:
                                    DispNwCameraSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_4_CAMERA);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_5_CAMERA_SEL:
                                    DispNwCameraSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_5_CAMERA);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_6_CAMERA_SEL:
                                    DispNwCameraSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_6_CAMERA);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_7_CAMERA_SEL:
                                    DispNwCameraSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_7_CAMERA);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_8_CAMERA_SEL:
                                    DispNwCameraSelect(SqlConn, MainDataList.DS_SPEEDDIAL_BTN_8_CAMERA);
                                    break;
                                case MainDataList.DS_SPEEDDIAL_BTN_9_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_10_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_11_CAMERA_SEL:  //5桁対応
                                case MainDataList.DS_SPEEDDIAL_BTN_12_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_13_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_14_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_15_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_16_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_17_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_18_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_19_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_20_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_21_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_22_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_23_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_24_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_25_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_26_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_27_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_28_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_29_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_30_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_31_CAMERA_SEL:  //5桁対応
                                case MainDataList.DS_SPEEDDIAL_BTN_32_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_33_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_34_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_35_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_36_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_37_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_38_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_39_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_40_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_41_CAMERA_SEL:  //5桁対応
                                case MainDataList.DS_SPEEDDIAL_BTN_42_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_43_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_44_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_45_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_46_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_47_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_48_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_49_CAMERA_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_50_CAMERA_SEL:
                                    aryOldKeyName = strParentName.Split('_');
                                    string strNewKeyCAMERA = "DS_SPEEDDIAL_BTN_" + aryOldKeyName[3] + "_CAMERA";
                                    DispNwCameraSelect(SqlConn, strNewKeyCAMERA);
                                    break;

                                case MainDataList.DS_SPEEDDIAL_BTN_1_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_2_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_3_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_4_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_5_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_6_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_7_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_8_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_9_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_10_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_11_DEVICE_LIST_SEL:  //5桁対応
                                case MainDataList.DS_SPEEDDIAL_BTN_12_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_13_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_14_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_15_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_16_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_17_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_18_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_19_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_20_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_21_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_22_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_23_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_24_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_25_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_26_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_27_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_28_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_29_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_30_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_31_DEVICE_LIST_SEL:  //5桁対応
                                case MainDataList.DS_SPEEDDIAL_BTN_32_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_33_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_34_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_35_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_36_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_37_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_38_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_39_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_40_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_41_DEVICE_LIST_SEL:  //5桁対応
                                case MainDataList.DS_SPEEDDIAL_BTN_42_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_43_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_44_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_45_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_46_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_47_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_48_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_49_DEVICE_LIST_SEL:
                                case MainDataList.DS_SPEEDDIAL_BTN_50_DEVICE_LIST_SEL:
                                    //セルの内容（List<string>）を取得して制約表示にセットする
                                    List<string> lstData = this.GetUserData(htInfo.Row, htInfo.Column - 1) as List<string>;
                                    DispTerminalSelect(SqlConn, ref lstData, SelectKind.SelectOptionRelay);
                                    this.SetUserData(htInfo.Row, htInfo.Column - 1, lstData);
                                    break;
                                case MainDataList.CA_CONTACT_INPUT1_GROUP_BUTTON:
                                    // Contact input group buttons 1 to 6 map one to one to their
                                    // group columns.
                                    DispGroupSelect(SqlConn, MainDataList.CA_CONTACT_INPUT1_GROUP);
                                    break;
                                case MainDataList.CA_CONTACT_INPUT2_GROUP_BUTTON:
                                    DispGroupSelect(SqlConn, MainDataList.CA_CONTACT_INPUT2_GROUP);
                                    break;
                                case MainDataList.CA_CONTACT_INPUT3_GROUP_BUTTON:
                                    DispGroupSelect(SqlConn, MainDataList.CA_CONTACT_INPUT3_GROUP);
                                    break;
                                case MainDataList.CA_CONTACT_INPUT4_GROUP_BUTTON:
                                    DispGroupSelect(SqlConn, MainDataList.CA_CONTACT_INPUT4_GROUP);
                                    break;
                                case MainDataList.CA_CONTACT_INPUT5_GROUP_BUTTON:
                                    DispGroupSelect(SqlConn, MainDataList.CA_CONTACT_INPUT5_GROUP);
                                    break;
                                case MainDataList.CA_CONTACT_INPUT6_GROUP_BUTTON:
                                    DispGroupSelect(SqlConn, MainDataList.CA_CONTACT_INPUT6_GROUP);
                                    break;
                                case MainDataList.FU_NW_CAMERA_INTERLOCK_VER3_TM_SELECT:
                                    // Uses the overload with no mode flags.
                                    intPos = this.Cols[htInfo.Column].Name.Length - MainDataList.FU_NW_CAMERA_INTERLOCK_VER3_TM_SELECT.Length;
                                    strNumber = this.Cols[htInfo.Column].Name.Substring(MainDataList.FU_NW_CAMERA_INTERLOCK_VER3_TM_SELECT.Length, intPos);
                                    // The target is the call terminal key plus the number taken
                                    // from the column name.
                                    DispTerminalSelect(SqlConn, MainDataList.FU_NW_CAMERA_INTERLOCK_VER3_CALL_TERMINAL + strNumber);
                                    break;
                                case MainDataList.TS_WEEKLY_SCHED_TRANSFER_SUN_DST_NODE_NO_BTN:
                                case MainDataList.TS_WEEKLY_SCHED_TRANSFER_MON_DST_NODE_NO_BTN:
                                case MainDataList.TS_WEEKLY_SCHED_TRANSFER_TUE_DST_NODE_NO_BTN:
                                case MainDataList.TS_WEEKLY_SCHED_TRANSFER_WED_DST_NODE_NO_BTN:
                                case MainDataList.TS_WEEKLY_SCHED_TRANSFER_THR_DST_NODE_NO_BTN:
                                case MainDataList.TS_WEEKLY_SCHED_TRANSFER_FRI_DST_NODE_NO_BTN:
                                case MainDataList.TS_WEEKLY_SCHED_TRANSFER_SAT_DST_NODE_NO_BTN:
                                    // For a row whose device type cell reads "IX-MV", the weekly
                                    // button edits one cell: the key without "_BTN", plus "01_01".
                                    if (SSCommon.TryParseString(GetData(Row, MainDataList.BI_DEVICE_TYPE)).Equals("IX-MV"))
                                    {
                                        //最大値はデータ確認済みの為、把握可能
                                        selectMode = TerminalSelectMode.AllSelect | TerminalSelectMode.ExMemberTerm | TerminalSelectMode.StdMemberTerm;
                                        DispTerminalSelect(SqlConn, strParentName.Remove(strParentName.Length - "_BTN".Length)
                                            + "01_01", selectMode);
                                        break;
                                    }
                                    // Otherwise, the last digits of the column name give the
                                    // column index, with the digit count SSCommon returns for 12;
                                    // if that count is 2, a name ending "07" gives 7.
                                    // MakeScheduleDstNodeList lists the keys for that weekday and
                                    // column for a multi-select dialog. The SUN constant marks the
                                    // weekly mode, and intWeekIndex carries the actual day.
                                    intPos = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                    intWeekIndex = SSCommon.GetWeekIndex(strParentName, MainDataList.TS_WEEKLY_SCHED_TRANSFER_);
                                    intColIndex = SSCommon.TryParseInt32(this.Cols[htInfo.Column].Name.Remove(0, this.Cols[htInfo.Column].Name.Length - intPos));
                                    //選択している項目の日時を解析
                                    List<string> strValues = new List<string>();
                                    SSCommon.MakeScheduleDstNodeList(intWeekIndex, intColIndex, ref strValues);

                                    selectMode = TerminalSelectMode.AllSelect | TerminalSelectMode.ExMemberTerm | TerminalSelectMode.StdMemberTerm;
                                    selectMode = TerminalSelectMode.AllSelect | TerminalSelectMode.ExMemberTerm | TerminalSelectMode.StdMemberTerm;
                                    DispTerminalSelect(SqlConn, MainDataList.TS_WEEKLY_SCHED_TRANSFER_SUN,
                                        intWeekIndex, intColIndex, strDate, strValues, selectMode);
                                    break;
                                case MainDataList.TS_INDIVIDUAL_SCHED_TRANSFER_DST_NODE_NO_BTN:
                                    intPos = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                                    intColIndex = SSCommon.TryParseInt32(this.Cols[htInfo.Column].Name.Remove(0, this.Cols[htInfo.Column].Name.Length - intPos));
                                    //選択している項目の日時を解析
                                    List<string> strInValues = new List<string>();
                                    string strInValue = string.Empty;
                                    // Builds ten keys: TS_INDIVIDUAL_SCHED_TRANSFER_DST_NODE_NO,
                                    // then i zero-filled to the digit count for 10, then "_" and
                                    // the zero-filled column index. If both widths are 2, i = 1
                                    // and column 3 give the base key + "01_03".
                                    strResult = "_" + SSCommon.ZeroFillFormat(intColIndex, intPos);
                                    intStartColPos = SSCommon.GetMaximumNumberOfDisplayDigits(10);
                                    for (int i = 1; i <= 10; i++)
                                    {
                                        strInValue = MainDataList.TS_INDIVIDUAL_SCHED_TRANSFER_DST_NODE_NO +
                                            SSCommon.ZeroFillFormat(i, intStartColPos) + strResult;
                                        strInValues.Add(strInValue);
                                    }
                                    selectMode = TerminalSelectMode.AllSelect | TerminalSelectMode.ExMemberTerm | TerminalSelectMode.StdMemberTerm;
                                    DispTerminalSelect(SqlConn, MainDataList.TS_INDIVIDUAL_SCHED_TRANSFER, 0, intColIndex, strDate, strInValues, selectMode);
                                    break;
                                case MainDataList.TS_WEEKLY_SCHED_TRANSFER_SUN_RE_DST_NODE_NO_BTN:
                                case MainDataList.TS_WEEKLY_SCHED_TRANSFER_MON_RE_DST_NODE_NO_BTN:
                                case MainDataList.TS_WEEKLY_SCHED_TRANSFER_TUE_RE_DST_NODE_NO_BTN:
                                case MainDataList.TS_WEEKLY_SCHED_TRANSFER_WED_RE_DST_NODE_NO_BTN:
                                case MainDataList.TS_WEEKLY_SCHED_TRANSFER_THR_RE_DST_NODE_NO_BTN:
                                case MainDataList.TS_WEEKLY_SCHED_TRANSFER_FRI_RE_DST_NODE_NO_BTN:
                                case MainDataList.TS_WEEKLY_SCHED_TRANSFER_SAT_RE_DST_NODE_NO_BTN:
                                case MainDataList.TS_INDIVIDUAL_SCHED_TRANSFER_RE_DST_NODE_NO_BTN:
                                    // Re-destination buttons drop the trailing "_BTN" and append
                                    // the strAccessKind returned by IsSameKeyCheck to get the
                                    // target key.
                                    intStartColPos = strParentName.Length - "_BTN".Length;
                                    selectMode = TerminalSelectMode.AllSelect | TerminalSelectMode.ExMemberTerm | TerminalSelectMode.StdMemberTerm;
                                    // This is the only case that uses strAccessKind.
                                    DispTerminalSelect(SqlConn, strParentName.Remove(intStartColPos, "_BTN".Length) + strAccessKind, selectMode);
                                    break;
                                default:
                                    break;
                            }
                            // Returns after any left-button case; the finally block still closes
                            // an owned connection.
                            return;
                            #endregion
                        }
                    default:
                        {
                            SSCommon.WriteLog("Debug::BaseGrid::" + MethodInfo.GetCurrentMethod().Name +
                                ":MouseButtons=[" + e.Button + "]:Name=[" + this.Cols[htInfo.Column].Name + "] Nothing");
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::BaseGrid::" + MethodInfo.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            finally
            {
                if (bOpenFlag) { SQLCommon.CloseDataBese(ref SqlConn); } //○
            }
        }

        /// <summary>
        /// セル編集の確定時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void BaseGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            //○検出タイミング変更 SQLiteに移行 2013/02/20課題№22対応
            SQLiteConnection SqlConn = SQLConst.g_SqlConn;
            // Runs before the grid stores the edited value, so CellEditable compares against the
            // old cell value. The connection ownership rule is the same as in BaseGrid_MouseClick.
            bool bOpenFlag = false;
            if (SqlConn == null)
            {
                bOpenFlag = true;
            }
            try
            {
                int col = e.Col;
                int row = e.Row;
                string strKey = this.Cols[col].Name;
                string strNewVal = string.Empty;
                string strCustomNewVal = string.Empty;
                bool bCheckSound = false;

                CellRange sc = this.GetCellRange(row, col);

                if (string.IsNullOrEmpty(strKey))
                {
                    return;
                }

                // Bool columns always pass "CHECKBOX", which CellEditable treats as a change,
                // unless the cell is uneditable.
                if (Cols[col].DataType != null && Cols[col].DataType.Equals(typeof(bool))) //チェックボックス系の処理
                {
                    //編集不可以外の場合（CheckBoxは、反転してないので）
                    if (sc.StyleNew.BackColor != SSConst.m_ColorUnEditable)
                    {
                        strNewVal = "CHECKBOX"; //コンボ以外の場合（固定ならCHECKBOXも有り得るが一番近い）
                        CellEditable(row, col, strNewVal);
                    }
                    return;
                }
                else if (GetCellRange(row, Cols[strKey].Index).StyleNew.Editor != null //コンボボックス
                    && GetCellRange(row, Cols[strKey].Index).StyleNew.Editor.GetType().Equals(typeof(ComboBox)))
                {
                    // A ComboBox cell for a known terminal is resolved against that terminal's
                    // stored data, read from the database into a new list.
                    string strNode = SSCommon.TryParseString(this.GetData(Row, MainDataList.BI_NODE_NO));

                    //NHM-7066 IPA0000かつIPS1000の場合の対応
                    if (!string.IsNullOrEmpty(strNode))
                    {
                        if (MainDataList.TerminalBaseList.ContainsKey(strNode))
                        {
                            //テンポラリーに現在一覧から機器情報を取得する
                            TerminalBaseDataList TermData = MainDataList.TerminalBaseList[strNode];
                            //対象機器が異なるとこまるため
                            if (SqlConn == null)
                            {
                                // The connection is opened only for this database read.
                                SqlConn = SQLCommon.ROpenDataBese();
                            }
                            TerminalDataList TDataList = new TerminalDataList();
                            SSCommon.SettingDataInit(ref TDataList);
                            // SSCommon.g_NextSelectName is passed along with the node for the
                            // read.
                            SSCommon.IsDBDataMinimumRead(SqlConn, strNode, ref TDataList, SSCommon.g_NextSelectName);
                            if (TDataList.TerminalData.ContainsKey(strKey))
                            {
                                strCustomNewVal = string.Empty;
                                //★ﾊﾟﾀｰﾝ分け
                                string strReleaseType = SSCommon.ChkReleaseType(TermData);
                                string strBiDeviceType = SSCommon.TBDataListRead(TermData, MainDataList.BI_DEVICE_TYPE);
                                // The device type gives both the item flag and the device key for
                                // GetComboValue. That call turns the shown text into the stored
                                // value, fills the custom part, and raises bCheckSound for user
                                // sound items.
                                string strListFlag = MainDataList.DeviceTypes[strBiDeviceType].ItemFlag;
                                string strDevType = MainDataList.DeviceTypes[strBiDeviceType].KeyName;
                                //現在選ばれている該当項目の取得用
                                strNewVal = SSCommon.GetComboValue(TDataList.UserSounds, strKey,
                                    Editor.Text, strReleaseType, strListFlag, strDevType, ref strCustomNewVal, ref bCheckSound);
                                // User sound items are compared by CellEditableSound against the
                                // stored values and end here.
                                if (bCheckSound)
                                {
                                    CellEditableSound(TDataList, row, col, strNewVal, strCustomNewVal); //ﾌﾟﾛﾊﾟﾃｨ化
                                    return;
                                }
                            }
                        }
                        //IP端末系は保持しない為
                        else if (MainDataList.IPTerminalList.ContainsKey(strNode))
                        {
                            // IP terminals compare the editor text directly. Other combo cases
                            // fall through to the map lookup below.
                            strCustomNewVal = string.Empty;
                            strNewVal = Editor.Text;
                            CellEditable(row, col, strNewVal);
                            return;
                        }
                    }
                }
                // Turns the editor text back into the stored key. The column map is searched
                // first, then the cell's own map, and a plain text cell uses the text itself. With
                // map {1:"On", 2:"Off"} and text "Off", the value is "2". Text found in no map
                // leaves strNewVal empty.
                if (this.Editor != null)
                {
                    string strEditorVal = string.Empty;
                    //タイトル有りの場合
                    if (Cols[col].DataMap != null)
                    {
                        foreach (object obj in Cols[col].DataMap.Keys)
                        {
                            // Map values are cast to string, so maps used here must hold string
                            // values.
                            strEditorVal = (string)(Cols[col].DataMap[obj]); //項目名称

                            if (Editor.Text.Equals(strEditorVal))
                            {
                                strNewVal = SSCommon.TryParseString(obj); //項目の値
                                SSCommon.WriteLog("Debug::BaseGrid::" + MethodInfo.GetCurrentMethod().Name
                                    + "::strKeyName=[" + strKey + "] strValue:strChkValue:objKey=["
                                    + strEditorVal + ":" + strNewVal + ":" + obj + "] DataMap");
                                // The first label that matches wins.
                                break;
                            }
                        }
                    }
                    //タイトルがない場合
                    else
                    {
                        if (GetCellRange(row, col).StyleNew.DataMap != null)
                        {
                            foreach (object obj in GetCellRange(row, col).StyleNew.DataMap.Keys)
                            {
                                strEditorVal = (string)(GetCellRange(row, col).StyleNew.DataMap[obj]); //項目名称
                                if (Editor.Text.Equals(strEditorVal))
                                {
                                    strNewVal = SSCommon.TryParseString(obj); //項目の値
                                    SSCommon.WriteLog("Debug::BaseGrid::" + MethodInfo.GetCurrentMethod().Name
                                        + "::strKeyName=[" + strKey + "] strValue:strChkValue:objKey=["
                                        + strEditorVal + ":" + strNewVal + ":" + obj + "] StyleNew");
                                    break;
                                }
                            }
                        }
                        else //文字列
                        {
                            // A cell with no map compares the typed text as it is.
                            strNewVal = Editor.Text;
                        }
                    }
                }
                CellEditable(row, col, strNewVal);
                return;
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::BaseGrid::" + MethodInfo.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            finally
            {
                if (bOpenFlag) { SQLCommon.CloseDataBese(ref SqlConn); } //○
            }
        }

        /// <summary>
        /// オリジナルのソート処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void BaseGrid_BeforeSort(object sender, C1.Win.C1FlexGrid.SortColEventArgs e)
        {
            // Replaces the built-in sort. BaseGrid_OriginalSortCompare orders rows by the clicked
            // column, and Handled stops the grid's own sort. Sorting column 0 also refreshes and
            // scrolls the current row to the top. Errors are only logged.
            try
            {
                BaseGrid_OriginalSortCompare Sorter = new BaseGrid_OriginalSortCompare();
                Sorter.Col = e.Col;
                this.Sort(Sorter);
                if (e.Col == this.Cols[0].Index)
                {
                    this.Refresh();
                    this.TopRow = this.Row;
                }
                e.Handled = true;
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::BaseGrid::" + MethodInfo.GetCurrentMethod().Name + ex);
            }
        }

        /// <summary>
        /// 列の幅を変更した後に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseGrid_AfterResizeColumn(object sender, RowColEventArgs e)
        {
            try
            {
                //列名取得
                string strKey = this.Cols[e.Col].Name;
                string strInKey = this.Cols[e.Col].Name;
                if (!MainDataList.HeaderStyles.ContainsKey(strKey))
                {
                    //項目名-行番号@の場合
                    int intLastPos = strKey.LastIndexOf("_");
                    if (intLastPos > 0)
                    {
                        strKey = strKey.Substring(0, intLastPos);
                    }
                }
                if (MainDataList.HeaderStyles.ContainsKey(strKey))
                {
                    // The entry stores the width of the resized column, read through its full
                    // name.
                    MainDataList.HeaderStyles[strKey].Width = this.Cols[strInKey].Width;
                }
                else
                {
                    // If even the cut name is unknown, every visible HeaderStyles key contained in
                    // the name gets the width, so one resize can update several entries.
                    string[] strKeyArray = MainDataList.HeaderStyles.Keys.ToArray();
                    for (int i = 0; i < strKeyArray.Length; i++)
                    {
                        if (strKey.Contains(strKeyArray[i]))
                        {
                            if (MainDataList.HeaderStyles[strKeyArray[i]].Visible)
                            {
                                MainDataList.HeaderStyles[strKeyArray[i]].Width = this.Cols[strInKey].Width;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// コンテキストメニュー表示前に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void BaseGrid_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                //複数選択で一部属性組み合わせによる制限を解消
                int intRow = this.Row, intCol = this.Col, intRowEnd = this.RowSel, intColEnd = this.ColSel;
                if (intRow > intRowEnd)
                {
                    int intNowRow = intRow;
                    intRow = intRowEnd;
                    intRowEnd = intNowRow;
                }
                if (intCol > intColEnd)
                {
                    int intNowCol = intCol;
                    intCol = intColEnd;
                    intColEnd = intNowCol;
                }
                if ((intRow != intRowEnd) || (intCol != intColEnd))
                {
                    if ((this.MouseRow >= intRow) && (this.MouseRow <= intRowEnd)
                    && (this.MouseCol >= intCol) && (this.MouseCol <= intColEnd))
                    {
                        // A right-click inside a multi-cell selection keeps that selection and
                        // opens the menu for it.
                        return;
                    }
                }

                intRow = this.MouseRow;
                intCol = this.MouseCol;

                // Otherwise the menu needs the pointer on a data cell that is not title-colored
                // and has no button image.
                if ((intRow < 0) || (intCol < 0))
                {
                    e.Cancel = true;
                    return;
                }

                //ヘッダ行クリックは反応しない
                if (intRow < this.Rows.Fixed)
                {
                    e.Cancel = true;
                    return;
                }

                CellRange sc = this.GetCellRange(intRow, intCol);
                if (sc.StyleNew.BackColor == SSConst.m_TitleGridColor)
                {
                    e.Cancel = true;
                    return;
                }

                if (sc.StyleDisplay.BackColor == SSConst.m_TitleGridColor)
                {
                    e.Cancel = true;
                    return;
                }

                //ボタン系を含む
                if (sc.Image != null)
                {
                    // Button cells hold an image, so they never show the copy/paste menu.
                    e.Cancel = true;
                    return;
                }

                this.Select(intRow, intCol);
                // The pointed cell is selected and focused, so copy and paste act on it.
                this.Focus();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// コントロールが破棄された後に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseGrid_Disposed(object sender, EventArgs e)
        {
            try
            {
                // Disposing any grid closes the shared help window, after pointing it at this
                // grid.
                if (SSCommon.frmHelp != null)
                {
                    HelpDisplay hpTempControl = (HelpDisplay)SSCommon.frmHelp;
                    hpTempControl.m_Parent = this.Parent;
                    hpTempControl.SetHelpText(this);

                    hpTempControl.Close();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 端末数値用検査
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void textTermNumeric_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // Digit-only filter for a TextBox sender; the cast requires the sender to be a
                // TextBox.
                string ch = e.KeyChar.ToString();

                // 0~9以外は入力を拒否する
                string pattern = @"^[0-9]+$";
                if (e.KeyChar != 0x08)
                {
                    //使用不可文字であれば
                    if (!Regex.IsMatch(ch, pattern))
                    {
                        e.Handled = true;
                    }
                    else
                    {//覆いかぶせ動作
                        // An accepted digit on a box drawn in the thin placeholder color first
                        // clears the text and restores the default color, so the digit replaces
                        // the placeholder.
                        TextBox tmpBox = (TextBox)sender;
                        //プレースホルダ(薄いなら)
                        if (tmpBox.ForeColor == SSConst.m_ColorThin)
                        {
                            if (!string.IsNullOrEmpty(tmpBox.Text))
                            {
                                tmpBox.Text = string.Empty;
                            }
                            tmpBox.ForeColor = SSConst.m_ColorDefault;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 行に対してボタンを追加します
        /// </summary>
        /// <param name="intSetRow">設定行</param>
        /// <param name="strDispKey">列</param>
        /// <param name="imgBtn">ボタンイメージ</param>
        private void AddButton(int intSetRow, string strDispKey, Image imgBtn)
        {
            try
            {
                // The image is set only when the cell's own color is neither the title color nor
                // the uneditable color. Call this after SetTermData or SetNoData have colored the
                // row; a cell colored later keeps its button. MouseClick selects image cells
                // before opening a dialog, and paste and the context menu skip them.
                if (GetCellRange(intSetRow, Cols[strDispKey].Index).StyleNew != null)
                {
                    if (GetCellRange(intSetRow, Cols[strDispKey].Index).StyleNew.BackColor != SSConst.m_TitleGridColor)
                    {
                        if (GetCellRange(intSetRow, Cols[strDispKey].Index).StyleNew.BackColor != SSConst.m_ColorUnEditable)
                        {
                            // The alignment is set on the whole column's style.
                            Cols[strDispKey].StyleNew.ImageAlign = ImageAlignEnum.CenterCenter;
                            this.SetCellImage(intSetRow, Cols[strDispKey].Index, imgBtn);
                        }
                    }
                }
                else
                {
                    Cols[strDispKey].StyleNew.ImageAlign = ImageAlignEnum.CenterCenter;
                    this.SetCellImage(intSetRow, Cols[strDispKey].Index, imgBtn);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 行に対して[削除]ボタンを削除
        /// </summary>
        /// <param name="intSetRow">設定行</param>
        /// <param name="strDispKey">列</param>
        /// <param name="imgBtn">ボタンイメージ</param>
        private void DelButton(int intSetRow, string strDispKey, Image imgBtn)
        {
            try
            {
                // Places the image with no color check.
                Cols[strDispKey].StyleNew.ImageAlign = ImageAlignEnum.CenterCenter;
                this.SetCellImage(intSetRow, Cols[strDispKey].Index, imgBtn);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 行に対して端末選択のボタンを追加します
        /// </summary>
        /// <param name="intSetRow">設定行</param>
        /// <param name="strDispKey">列</param>
        public void AddTerSelBtn(int intSetRow, string strDispKey)
        {
            try
            {
                //画像は保持して使い回しを考慮
                AddButton(intSetRow, strDispKey, SSCommon.g_ImgTermSelectButton);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 行に対してグループ選択のボタンを追加します
        /// </summary>
        /// <param name="intSetRow">設定行</param>
        /// <param name="strDispKey">列</param>
        public void AddGrpSelBtn(int intSetRow, string strDispKey)
        {
            try
            {
                //画像は保持して使い回しを考慮
                AddButton(intSetRow, strDispKey, SSCommon.g_ImgGroupSelectButton);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 行に対して削除のボタンを追加します
        /// </summary>
        /// <param name="intSetRow">設定行</param>
        /// <param name="strDispKey">列</param>
        public void AddDelBtn(int intSetRow, string strDispKey)
        {
            try
            {
                //画像は保持して使い回しを考慮
                AddButton(intSetRow, strDispKey, SSCommon.g_ImgDeleteButton);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 行に対して参照のボタンを追加します
        /// </summary>
        /// <param name="intSetRow">設定行</param>
        /// <param name="strDispKey">列</param>
        public void AddReferBtn(int intSetRow, string strDispKey)
        {
            try
            {
                //画像は保持して使い回しを考慮
                AddButton(intSetRow, strDispKey, SSCommon.g_ImgReferButton);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 行に対してカメラ選択のボタンを追加します
        /// </summary>
        /// <param name="intSetRow">設定行</param>
        /// <param name="strDispKey">列</param>
        public void AddCamSelBtn(int intSetRow, string strDispKey)
        {
            try
            {
                //画像は保持して使い回しを考慮
                AddButton(intSetRow, strDispKey, SSCommon.g_ImgCamSelectButton);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 端末選択画面の呼出(普通の形式）
        /// </summary>
        /// <param name="strKey">親のキー名（PARENT_KEY）</param>
        private void DispTerminalSelect(SQLiteConnection SqlConn, string strKey)
        {
            try
            {
                // Single-terminal dialog. The help window is closed before the modal dialog opens,
                // and the current cell value is preselected. On OK with a different value,
                // CellEditable runs before SetData, so the old value is still in the cell to
                // compare. The using block disposes the dialog.
                using (TerminalSelect hpDialog = new TerminalSelect(SqlConn))
                {
                    //ヘルプ画面を閉じる
                    if (SSCommon.frmHelp != null)
                    {
                        SSCommon.frmHelp.Close();
                    }

                    //端末表示の対象、現在の端末番号（複数選択なので弐引数）
                    hpDialog.SelectDevice = SSCommon.TryParseString(this.GetData(Row, strKey));

                    // Cancel or any other result leaves the cell as it was.
                    DialogResult dResult = hpDialog.ShowDialog();

                    //正常に選択画面から処理が行われたか
                    if (DialogResult.OK == dResult)
                    {
                        //端末は未入力もあり得る為
                        if (!SSCommon.TryParseString(this.GetData(Row, strKey)).Equals(hpDialog.SelectDevice))
                        {
                            // Empty selections count as values too, so clearing a terminal is
                            // marked as an edit.
                            CellEditable(Row, this.Cols[strKey].Index, hpDialog.SelectDevice);
                            this.SetData(Row, strKey, hpDialog.SelectDevice);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 端末選択画面の呼出(指定モードがある場合)
        /// </summary>
        /// <param name="strKey">親のキー名（PARENT_KEY）</param>
        /// <param name="mode">端末選択画面の動作モード指定</param>
        private void DispTerminalSelect(SQLiteConnection SqlConn, string strKey,
            TerminalSelectMode mode)
        {
            // Same as the previous overload, with the given mode flags.
            try
            {
                using (TerminalSelect hpDialog = new TerminalSelect(SqlConn, mode))
                {
                    //ヘルプ画面を閉じる
                    if (SSCommon.frmHelp != null)
                    {
                        SSCommon.frmHelp.Close();
                    }

                    //端末表示の対象、現在の端末番号（複数選択なので弐引数）
                    hpDialog.SelectDevice = SSCommon.TryParseString(this.GetData(Row, strKey));

                    DialogResult dResult = hpDialog.ShowDialog();

                    //正常に選択画面から処理が行われたか
                    if (DialogResult.OK == dResult)
                    {
                        //端末は未入力もあり得る為
                        if (!SSCommon.TryParseString(this.GetData(Row, strKey)).Equals(hpDialog.SelectDevice))
                        {
                            CellEditable(Row, this.Cols[strKey].Index, hpDialog.SelectDevice);
                            this.SetData(Row, strKey, hpDialog.SelectDevice);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 端末選択画面の呼出(指定モードがある場合追加)
        /// </summary>
        /// <param name="strSchedMode">親のスケジュールモード(TS_WEEKLY_SCHED_TRANSFER ：TS_INDIVIDUAL_SCHED_TRANSFER)</param>
        /// <param name="intWeek">対象週(SUN～SAT)</param>
        /// <param name="intPos">対象列</param>
        /// <param name="strKeyNameDateValue">日付のNode(個別スケジュールのみ使用)</param>
        /// <param name="aryColKey">該当するkeyのリスト</param>
        /// <param name="mode">端末選択画面の動作モード指定</param>
        private void DispTerminalSelect(SQLiteConnection SqlConn, string strSchedMode,
            int intWeek, int intPos, string strKeyNameDateValue, List<string> aryColKey, TerminalSelectMode mode)
        {
            // Multi-slot schedule dialog. The slots are the keys in aryColKey on the current row.
            try
            {
                using (TerminalSelect hpDialog = new TerminalSelect(SqlConn, mode))
                {
                    List<string> aryData = new List<string>();
                    string strGetKeyName = string.Empty;
                    string strSelDevice = string.Empty;
                    for (int i = 0; i < aryColKey.Count; i++) //配列 ⇒ ﾘｽﾄへの移行
                    {
                        strGetKeyName = SSCommon.GetArrayItem(aryColKey, i);
                        // Only the non-empty slot values go to the dialog, so gaps close up.
                        strSelDevice = SSCommon.TryParseString(this.GetData(Row, strGetKeyName));
                        if (!string.IsNullOrEmpty(strSelDevice))
                        {
                            aryData.Add(strSelDevice);
                        }
                    }

                    //ヘルプ画面を閉じる
                    if (SSCommon.frmHelp != null)
                    {
                        SSCommon.frmHelp.Close();
                    }

                    //端末表示の対象、現在の端末番号（複数選択なので弐引数）
                    hpDialog.SelectDevices = aryData;
                    // The slot count is the maximum number of selections.
                    hpDialog.NumSelectDevices = aryColKey.Count;

                    DialogResult dResult = hpDialog.ShowDialog();

                    //正常に選択画面から処理が行われたか
                    if (DialogResult.OK == dResult)
                    {
                        List<string> aryFormer = null;
                        List<string> aryNow = new List<string>();
                        string strDispNode = string.Empty;
                        TerminalDataList TDataList = null;
                        SSCommon.SettingDataInit(ref TDataList);
                        // On OK, the stored schedule is read from the database for
                        // SSCommon.g_TerminalNumber. Weekly mode uses day intWeek, entry intPos;
                        // individual mode uses the date key, then entry intPos.
                        SSCommon.IsScheduleDataReadTrandfer(SqlConn, SSCommon.g_TerminalNumber, ref TDataList);
                        switch (strSchedMode)
                        {
                            case MainDataList.TS_WEEKLY_SCHED_TRANSFER_SUN:
                                {
                                    // Items 2 to 11 of the stored record, the ten destinations,
                                    // form the stored list; empty items are dropped.
                                    if (TDataList.TransferWeeklySched[intWeek].ContainsKey(intPos))
                                    {
                                        aryFormer = SSCommon.SubStringData(TDataList.TransferWeeklySched[intWeek][intPos]);
                                        for (int i = 2; i < 12; i++) //配列 ⇒ ﾘｽﾄへの移行
                                        {
                                            strDispNode = SSCommon.GetArrayItem(aryFormer, i);
                                            if (!string.IsNullOrEmpty(strDispNode))
                                            {
                                                aryNow.Add(strDispNode);
                                            }
                                        }
                                    }
                                    break;
                                }
                            case MainDataList.TS_INDIVIDUAL_SCHED_TRANSFER:
                                {
                                    if (TDataList.TransferIndividualSched.ContainsKey(strKeyNameDateValue))
                                    {
                                        if (TDataList.TransferIndividualSched[strKeyNameDateValue].ContainsKey(intPos))
                                        {
                                            aryFormer = SSCommon.SubStringData(TDataList.TransferIndividualSched[strKeyNameDateValue][intPos]);
                                            for (int i = 2; i < 12; i++) //配列 ⇒ ﾘｽﾄへの移行
                                            {
                                                strDispNode = SSCommon.GetArrayItem(aryFormer, i);
                                                if (!string.IsNullOrEmpty(strDispNode))
                                                {
                                                    aryNow.Add(strDispNode);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                }
                            default:
                                break;
                        }

                        // Each slot is written in order. A returned device found anywhere in the
                        // stored list is painted editable, not edited, and any other returned
                        // device is marked edited. A slot past the dialog's count is cleared. It
                        // is marked edited when the stored list reached that slot, otherwise
                        // painted editable. Example: stored [A, B, C], dialog [C]: slot 0
                        // editable, slots 1 and 2 edited and empty, slot 3 editable.
                        for (int i = 0; i < aryColKey.Count; i++) //配列から削除されていれば無条件で更新
                        {
                            strGetKeyName = SSCommon.GetArrayItem(aryColKey, i);
                            if (i + 1 <= hpDialog.SelectDevices.Count)
                            {
                                if (aryNow.Contains(hpDialog.SelectDevices[i]))
                                {
                                    this.GetCellRange(Row, this.Cols[strGetKeyName].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                else
                                {
                                    CellEditable(Row, this.Cols[strGetKeyName].Index, SSCommon.TryParseString(hpDialog.SelectDevices[i]));
                                }
                                this.SetData(Row, strGetKeyName, hpDialog.SelectDevices[i]);
                            }
                            else
                            {
                                if (i + 1 <= aryNow.Count)
                                {
                                    CellEditable(Row, this.Cols[strGetKeyName].Index, string.Empty);
                                }
                                else
                                {
                                    this.GetCellRange(Row, this.Cols[strGetKeyName].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                this.SetData(Row, strGetKeyName, string.Empty);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here are shown and not rethrown, unlike the other dialog helpers.
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 端末選択画面の呼出(指定モードがある場合追加)
        /// </summary>
        /// <param name="SqlConn">○</param>
        /// <param name="aryData">取得できたデータ</param>
        /// <param name="kind">端末選択画面の動作モード指定</param>
        private void DispTerminalSelect(SQLiteConnection SqlConn, ref List<string> aryData, SelectKind kind)
        {
            try
            {
                // Picks mode flags by kind. SelectDevice, SelectAdapter and any other value share
                // one set. SelectOptionRelay drops StdMemberTerm and adds MultipleTerm. In the
                // calls shown, only SelectOptionRelay is passed.
                TerminalSelectMode SelectMode;
                switch (kind)
                {
                    case SelectKind.SelectDevice:
                        SelectMode = TerminalSelectMode.AllSelect | TerminalSelectMode.ExMemberTerm | TerminalSelectMode.StdMemberTerm | TerminalSelectMode.ExclusionTerm;
                        break;
                    case SelectKind.SelectAdapter:
                        SelectMode = TerminalSelectMode.AllSelect | TerminalSelectMode.ExMemberTerm | TerminalSelectMode.StdMemberTerm | TerminalSelectMode.ExclusionTerm;
                        break;
                    case SelectKind.SelectOptionRelay:
                        SelectMode = TerminalSelectMode.AllSelect | TerminalSelectMode.ExMemberTerm | TerminalSelectMode.ExclusionTerm | TerminalSelectMode.MultipleTerm;
                        break;
                    default:
                        SelectMode = TerminalSelectMode.AllSelect | TerminalSelectMode.ExMemberTerm | TerminalSelectMode.StdMemberTerm | TerminalSelectMode.ExclusionTerm;
                        break;
                }

                //拡張とMultipleの誤差を飛ばしてしまう
                if ((kind != SelectKind.SelectOptionRelay) || !SSCommon.IsExistExtendMode())
                {
                    // Relay selection in extend mode takes the branch below, with a cap of 500
                    // terminals and a caption. Every other case uses this dialog with no cap set.
                    using (TerminalSelect hpDialog = new TerminalSelect(SqlConn, SelectMode))
                    {
                        //ヘルプ画面を閉じる
                        if (SSCommon.frmHelp != null)
                        {
                            SSCommon.frmHelp.Close();
                        }

                        //端末表示の対象、現在の端末番号（複数選択なので弐引数）
                        hpDialog.SelectDevices = aryData;

                        DialogResult dResult = hpDialog.ShowDialog();

                        //正常に選択画面から処理が行われたか
                        if (DialogResult.OK == dResult)
                        {
                            //端末は未入力もあり得る為
                            if (!aryData.SequenceEqual(hpDialog.SelectDevices))
                            {
                                // SequenceEqual compares in order, so the same devices in another
                                // order count as a change. The new list goes back through aryData.
                                // The cell left of the current column gets the list's count and is
                                // marked edited; MouseClick selected the button cell first, so Col
                                // - 1 is the list cell.
                                aryData = hpDialog.SelectDevices;
                                CellEditable(Row, Col - 1, SSCommon.TryParseString(aryData.Count));
                                // The cell value becomes the count, such as 3 for three devices,
                                // while the list itself stays in user data.
                                this.SetData(Row, Col - 1, aryData.Count);
                                this.SetData(Row, "EDIT_ROW", true);
                                SSCommon.g_EditFlag = true; //エラーNo.007用
                            }
                        }
                    }
                }
                else //NHM-3902 500設置対応（拡張モード対応）
                {
                    // The "[ReplaceString]" placeholder in the caption text is replaced with 500,
                    // the same number set as SelectMaxTerm.
                    string strCaption = SSConstLanguage.LanguageData.DlgCmnSelectMaxTerm
                        .Replace("[ReplaceString]", SSCommon.TryParseString(500));
                    using (TerminalSelect hpDialog = new TerminalSelect(SqlConn, SelectMode, strCaption))
                    {
                        //ヘルプ画面を閉じる
                        if (SSCommon.frmHelp != null)
                        {
                            SSCommon.frmHelp.Close();
                        }

                        //設定最大数
                        hpDialog.SelectMaxTerm = 500;

                        //端末表示の対象、現在の端末番号（複数選択なので弐引数）
                        hpDialog.SelectDevices = aryData;

                        DialogResult dResult = hpDialog.ShowDialog();

                        //正常に選択画面から処理が行われたか
                        if (DialogResult.OK == dResult)
                        {
                            //端末は未入力もあり得る為
                            if (!aryData.SequenceEqual(hpDialog.SelectDevices))
                            {
                                aryData = hpDialog.SelectDevices;
                                CellEditable(Row, Col - 1, SSCommon.TryParseString(aryData.Count));
                                this.SetData(Row, Col - 1, aryData.Count);
                                this.SetData(Row, "EDIT_ROW", true);
                                SSCommon.g_EditFlag = true; //エラーNo.007用
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ネットワークカメラの照会画面を表示します。
        /// </summary>
        /// <param name="SqlConn"></param>
        private void DispNwCameraSelect(SQLiteConnection SqlConn, string strKey)
        {
            try
            {
                // Camera dialog for the current terminal, with the same compare-then-write order.
                // It also sets EDIT_ROW, which requires that column, and SSCommon.g_EditFlag.
                using (NetworkCameraSelect hpDialog = new NetworkCameraSelect(SqlConn, SSCommon.g_TerminalNumber))
                {
                    //ヘルプ画面を閉じる
                    if (SSCommon.frmHelp != null)
                    {
                        SSCommon.frmHelp.Close();
                    }

                    // Preselects the camera currently in the cell.
                    hpDialog.SelectCamera = SSCommon.TryParseString(this.GetData(Row, strKey));

                    DialogResult dResult = hpDialog.ShowDialog();

                    //正常に選択画面から処理が行われたか
                    if (DialogResult.OK == dResult)
                    {
                        if (!SSCommon.TryParseString(this.GetData(Row, strKey)).Equals(hpDialog.SelectCamera))
                        {
                            CellEditable(Row, this.Cols[strKey].Index, hpDialog.SelectCamera);
                            this.SetData(Row, strKey, hpDialog.SelectCamera);
                            this.SetData(Row, "EDIT_ROW", true);
                            SSCommon.g_EditFlag = true; //エラーNo.007用
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// グループ選択画面の呼出
        /// </summary>
        /// <param name="strKey">親のキー名（PARENT_KEY）</param>
        private void DispGroupSelect(SQLiteConnection SqlConn, string strKey)
        {
            try
            {
                // Group dialog. The old value is kept in strGroup, compared after OK, then marked
                // and written in that order.
                using (GroupSelect hpDialog = new GroupSelect(SqlConn))
                {
                    //ヘルプ画面を閉じる
                    if (SSCommon.frmHelp != null)
                    {
                        SSCommon.frmHelp.Close();
                    }

                    string strGroup = SSCommon.TryParseString(GetData(Row, strKey));
                    hpDialog.SelectGroup = strGroup;

                    DialogResult dResult = hpDialog.ShowDialog();

                    //正常に選択画面から処理が行われたか
                    if (DialogResult.OK == dResult)
                    {
                        // A plain string comparison, so "" and a null selection differ.
                        if (strGroup != hpDialog.SelectGroup)
                        {
                            CellEditable(Row, this.Cols[strKey].Index, hpDialog.SelectGroup);
                            this.SetData(Row, strKey, hpDialog.SelectGroup);
                            this.SetData(Row, "EDIT_ROW", true);
                            SSCommon.g_EditFlag = true; //エラーNo.007用
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// グリッドにコンテキストメニュー設定
        /// </summary>
        public void InitializeContextMenu()
        {
            try
            {
                // A grid-level menu, unlike the editor menus. No edit is active here, so copy and
                // paste run directly. Each call builds a new menu that replaces the previous one.
                ContextMenuStrip cms = new ContextMenuStrip();
                cms.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                cms.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);

                //ToolStripMenuItemのClickイベントを処理するイベント・ハンドラ
                //コピー
                cms.Items[0].Click += new EventHandler((sender, e) =>
                    {
                        //コピー処理
                        CellRangeCopy();
                    });

                //ペースト
                cms.Items[1].Click += new EventHandler((sender, e) =>
                    {
                        //ペースト処理
                        CellRangePaste();
                    });

                //コンテキストメニューをグリッドにセット
                this.ContextMenuStrip = cms;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// グリッドにコンテキストメニュー設定
        /// </summary>
        public void TerminalData_InitializeContextMenu()
        {
            try
            {
                // Same as InitializeContextMenu, but paste goes to TerminalData_CellRangePaste.
                ContextMenuStrip cms = new ContextMenuStrip();
                cms.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                cms.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);

                //ToolStripMenuItemのClickイベントを処理するイベント・ハンドラ
                //コピー
                cms.Items[0].Click += new EventHandler((sender, e) =>
                    {
                        //コピー処理
                        CellRangeCopy();
                    });

                //ペースト
                cms.Items[1].Click += new EventHandler((sender, e) =>
                    {
                        //ペースト処理
                        TerminalData_CellRangePaste();
                    });

                //コンテキストメニューをグリッドにセット
                this.ContextMenuStrip = cms;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        ///カレントセルをコピーする
        /// </summary>
        public void CellRangeCopy()
        {
            try
            {
                // Copies the selection as tab-separated text, one line per row ending in "\n", and
                // skips hidden rows and columns. Selection gives ordered corners, r1 to r2 and c1
                // to c2.
                CellRange sc = this.Selection;
                string copyStr = "";
                for (int rowindex = sc.r1; rowindex <= sc.r2; rowindex++)
                {
                    //visibleで除外
                    if (Rows[rowindex].Visible)
                    {
                        // bolFirstCol puts a tab only between visible cells, never before the
                        // first.
                        bool bolFirstCol = true;
                        for (int colindex = sc.c1; colindex <= sc.c2; colindex++)
                        {
                            //visibleで除外
                            if (Cols[colindex].Visible)
                            {
                                if (!bolFirstCol)
                                {
                                    copyStr += "\t"; //タブとしてクリップボードに取り込む
                                }
                                bolFirstCol = false;
                                // DataDisplay is the shown text, so mapped cells copy as their
                                // labels and paste maps them back. A 2 x 2 block gives
                                // "a\tb\nc\td\n".
                                copyStr += SSCommon.TryParseString(this.GetCellRange(rowindex, colindex).DataDisplay);
                            }
                        }
                        // Every row, the last included, ends with "\n".
                        copyStr += "\n";
                    }
                }
                // Places plain text on the clipboard, which both paste routines read back.
                System.Windows.Forms.Clipboard.SetDataObject(copyStr);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// クリップボードから貼り付ける
        /// 開始地点からペーストできる行列数が足りない場合は無視。
        /// ペーストする行列数が充分ある場合は、開始地点を起点に
        /// ぺーストできる数分貼り付ける
        /// </summary>
        public void CellRangePaste()
        {
            try
            {
                // Pastes from the current cell. Lines split on "\n" give the rows, the first
                // line's tabs give the column count, and the end is clipped to the grid.
                int intRow = this.Row, intCol = this.Col, intRowEnd = this.RowSel, intColEnd = this.ColSel;
                int rowOffset = 0;

                //クリップボードから該当データを生成
                System.Windows.Forms.IDataObject iData = System.Windows.Forms.Clipboard.GetDataObject();

                //テキスト形式でなければ
                if (!iData.GetDataPresent(System.Windows.Forms.DataFormats.Text))
                {
                    //終了
                    return;
                }
                //まずは、改行文字で分割する
                string[] arrayChangeLine = SSCommon.RemoveEndLineFeed((String)iData.GetData(System.Windows.Forms.DataFormats.UnicodeText)).Split('\n');
                //次に分割したデータから、タブ文字で分割する
                string[] arrayTab = arrayChangeLine[0].Split('\t');

                // Example: starting at row 3, column 2 with two lines of three fields gives end
                // row 4 and end column 4.
                intRowEnd = intRow + arrayChangeLine.Length - 1;
                intColEnd = intCol + arrayTab.Length - 1;

                //グリッドの範囲を超えて貼り付けない
                if (intRowEnd >= this.Rows.Count)
                {
                    // Rows past the grid's end are dropped.
                    intRowEnd = this.Rows.Count - 1;
                }
                if (intColEnd >= this.Cols.Count)
                {
                    intColEnd = this.Cols.Count - 1;
                }

                // 正常に処理が行えた数
                int intSetRowMemory = 0;
                // intSetColMemory is the field index into the current line, and rowOffset is the
                // line index. tmpColEnd holds the clipped end column, so each row starts again
                // from it.
                int intSetColMemory = 0;
                //開始位置（列）
                int tmpColEnd = intColEnd;

                //ループ。タブ毎、改行毎に処理を行う
                for (int rowindex = intRow; rowindex <= intRowEnd; rowindex++)
                {
                    // Also stops when hidden rows have pushed the end past the grid.
                    if (this.Rows.Count - 1 < rowindex)
                    {
                        //処理行数を訂正
                        intRowEnd = this.Rows.Count - 1;
                        break;
                    }

                    try
                    {
                        //列のズレ制御
                        intColEnd = tmpColEnd;

                        //非表示行は除外
                        if (!this.Rows[rowindex].Visible)
                        {
                            // A hidden row extends the range by one and uses no clipboard line,
                            // because the continue also skips the rowOffset step at the bottom.
                            intRowEnd++;
                            continue;
                        }

                        //調整用変数の初期化
                        intSetColMemory = 0;
                        //配列を改行毎に取得（処理行数不足時はこの関数が呼ばれない為、問題は発生しない）
                        arrayTab = arrayChangeLine[rowOffset].Split('\t');

                        for (int colindex = intCol; colindex <= intColEnd; colindex++)
                        {
                            // Carriage returns left from "\r\n" line ends are removed from each
                            // field. If a line has fewer fields than the first, this index throws.
                            // The inner catch shows the error and rethrows, and the
                            // IndexOutOfRangeException catch at the end stops the paste without
                            // the final select.
                            arrayTab[intSetColMemory] = arrayTab[intSetColMemory].Replace("\r", string.Empty);
                            //処理列数を訂正
                            if (this.Cols.Count - 1 < colindex)
                            {
                                // Stops the row when the columns run past the grid.
                                intColEnd--;
                                break;
                            }
                            CellRange sc = this.GetCellRange(rowindex, colindex);
                            CellStyle oCellStyle = sc.StyleDisplay;

                            //列判定
                            if (!Cols[colindex].Visible)
                            {
                                // A hidden column extends the range and uses no field.
                                intColEnd++;
                                continue;
                            }
                            //visibleと存在判定の組み合わせ禁止。列が存在しない為
                            if (Cols[colindex].StyleDisplay.BackColor == SSConst.m_ColorUnEditable
                                || Cols[colindex].StyleDisplay.BackColor == SSConst.m_TitleGridColor)
                            {
                                // Uneditable or title-colored columns, then cells, then button
                                // cells, each use up one field without writing, so the remaining
                                // columns stay aligned with the clipboard fields.
                                intSetColMemory++;
                                continue;
                            }

                            //列inデータ判定
                            if (oCellStyle.BackColor == SSConst.m_ColorUnEditable
                                || oCellStyle.BackColor == SSConst.m_TitleGridColor)
                            {
                                intSetColMemory++;
                                continue;
                            }

                            //行判定
                            if (sc.Image != null) //ボタン対応
                            {
                                intSetColMemory++;
                                continue;
                            }

                            // A column map is searched by label, and the matching key is stored;
                            // unmatched text writes nothing. For the FU_REC_MODE column the parent
                            // must be a ListRecordingSetting, whose RecModeChange is called right
                            // away.
                            if (Cols[colindex].DataMap != null)
                            {
                                foreach (object obj in Cols[colindex].DataMap.Keys)
                                {
                                    if ((string)(Cols[colindex].DataMap[obj]) == arrayTab[intSetColMemory])	//ここを文字列で変換し、柔軟性をもたせる
                                    {
                                        //出力前に一度型に当てはめた値をセット
                                        this[rowindex, colindex] = obj;
                                        //NHM-6992 Change of display order shall be displayed immediately
                                        if (this.Cols[colindex].Name == MainDataList.FU_REC_MODE)
                                        {
                                            ((Displays.ListRecordingSetting)this.Parent).RecModeChange(rowindex, colindex); //画面を全部更新
                                        }
                                        break; //存在したのでこのループを抜ける
                                    }
                                }
                            }
                            else if (Cols[colindex].Editor != null &&
                                Cols[colindex].Editor.GetType().Equals(typeof(ComboBox)))
                            {
                                // For a column ComboBox, the displayed style's editor is cast.
                                // Every item whose text equals the field is written, so the last
                                // match stands.
                                ComboBox cmbBox = (ComboBox)(object)sc.StyleDisplay.Editor;	//キャストが必要
                                for (int i = 0; i < cmbBox.Items.Count; i++)
                                {
                                    if (SSCommon.TryParseString(cmbBox.Items[i]).Equals(arrayTab[intSetColMemory]))
                                    {
                                        this[rowindex, colindex] = cmbBox.Items[i];
                                    }
                                }
                            }
                            else if (sc.StyleDisplay.Editor != null &&
                                sc.StyleDisplay.Editor.GetType().Equals(typeof(ComboBox)))
                            {
                                ComboBox cmbTemp = (ComboBox)(object)sc.StyleDisplay.Editor;	//キャストが必要
                                if (cmbTemp != null)
                                {
                                    for (int i = 0; i < cmbTemp.Items.Count; i++)
                                    {
                                        if (SSCommon.TryParseString(cmbTemp.Items[i]).Equals(arrayTab[intSetColMemory]))
                                        {
                                            this[rowindex, colindex] = cmbTemp.Items[i];
                                        }
                                    }
                                }
                            }
                            else if (sc.StyleDisplay.DataMap != null && sc.StyleDisplay.DataMap.Count > 0)
                            {
                                // Cell map without an editor: the cell's DataType picks string or
                                // int keys. These branches color the cell and advance the field
                                // themselves, and skip the common tail.
                                ComboBox cmbTemp = (ComboBox)(object)sc.StyleDisplay.Editor;	//キャストが必要
                                if (cmbTemp == null)
                                {
                                    if (sc.StyleDisplay.DataType == typeof(string))
                                    {
                                        foreach (string keystr in sc.StyleDisplay.DataMap.Keys)
                                        {
                                            if (SSCommon.TryParseString(sc.StyleDisplay.DataMap[keystr]) == arrayTab[intSetColMemory])
                                            {
                                                //出力前に一度型に当てはめた値をセット
                                                SetData(rowindex, colindex, keystr);
                                            }
                                        }
                                        // The cell is colored as edited even if no label matched.
                                        sc.StyleNew.BackColor = SSConst.m_ColorEditing;
                                        intSetColMemory++;
                                        continue;
                                    }
                                    // Keys are read as int here, so non-string cell maps must have
                                    // int keys, as SetCellDataMap with a row gives.
                                    foreach (int keyint in sc.StyleDisplay.DataMap.Keys)
                                    {
                                        if (SSCommon.TryParseString(sc.StyleDisplay.DataMap[keyint]) == arrayTab[intSetColMemory])
                                        {
                                            //出力前に一度型に当てはめた値をセット
                                            SetData(rowindex, colindex, keyint);
                                        }
                                    }
                                    sc.StyleNew.BackColor = SSConst.m_ColorEditing;
                                    intSetColMemory++;
                                    continue;
                                }

                                for (int i = 0; i < cmbTemp.Items.Count; i++)
                                {
                                    if (SSCommon.TryParseString(cmbTemp.Items[i]) == arrayTab[intSetColMemory])
                                    {
                                        SetData(rowindex, colindex, cmbTemp.Items[i]);
                                    }
                                }
                            }
                            else  //文字列
                            {
                                // NHM-3902 isExtendMode
                                if (MainDataList.InputStyle.ContainsKey(Cols[colindex].Name))
                                {
                                    // Free text is written only after validation for its key. A
                                    // refused value uses up its field and leaves the cell
                                    // unchanged.
                                    if (!m_ErrChk.IsStringFormat(Cols[colindex].Name, arrayTab[intSetColMemory]))
                                    {
                                        intSetColMemory++;
                                        continue;
                                    }

                                    //解除方法　ONLYマスター端末でのみの対応
                                    if (MainDataList.ELECT_LOCK_UNLOCK == Cols[colindex].Name)
                                    {
                                        // Unlock text for a terminal with release type "IX" is
                                        // limited to 4 characters. The terminal comes from
                                        // SSCommon.g_TerminalNumber, not from the row.
                                        string tmpKeyName = SSCommon.g_TerminalNumber; //対象が複数なのがﾈｯｸ
                                        if (MainDataList.TerminalBaseList.ContainsKey(tmpKeyName))
                                        {
                                            string tmpReleaseType = SSCommon.ChkReleaseType(MainDataList.TerminalBaseList[tmpKeyName]);
                                            if ((tmpReleaseType == "IX") && (4 < arrayTab[intSetColMemory].Length))
                                            {
                                                intSetColMemory++;
                                                continue;
                                            }
                                        }
                                    }
                                }
                                else if (Cols[colindex].Name.Contains(MainDataList.FU_NW_CAMERA_INTERLOCK_VER3_CALL_NUMBER))
                                {
                                    // Columns containing the call number key are checked with the
                                    // SI_CALL_GROUP_INFO_GROUP_NO rules, and columns containing
                                    // the call terminal key with the SI_IP_TERMINAL_NO rules.
                                    if (!m_ErrChk.IsStringFormat(MainDataList.SI_CALL_GROUP_INFO_GROUP_NO, arrayTab[intSetColMemory]))
                                    {
                                        intSetColMemory++;
                                        continue;
                                    }
                                }
                                else if (Cols[colindex].Name.Contains(MainDataList.FU_NW_CAMERA_INTERLOCK_VER3_CALL_TERMINAL))
                                {
                                    if (!m_ErrChk.IsStringFormat(MainDataList.SI_IP_TERMINAL_NO, arrayTab[intSetColMemory]))
                                    {
                                        intSetColMemory++;
                                        continue;
                                    }
                                }
                                else
                                {
                                    // Other columns are checked under the name cut at the last
                                    // "_". The IX limits below read the row's own node: 4
                                    // characters for FU_IP_UNLOCK_SET_KEY and 5 for the weekly
                                    // transfer destination. Lookup failures are swallowed, and the
                                    // value is pasted.
                                    string strKeyL = Cols[colindex].Name;
                                    int intLastPos = strKeyL.LastIndexOf("_");
                                    if (intLastPos > 0)
                                    {
                                        strKeyL = strKeyL.Substring(0, intLastPos);
                                    }
                                    if (MainDataList.InputStyle.ContainsKey(strKeyL) && !m_ErrChk.IsStringFormat(strKeyL, arrayTab[intSetColMemory]))
                                    {
                                        intSetColMemory++;
                                        continue;
                                    }
                                    else if (MainDataList.FU_IP_UNLOCK_SET_KEY == strKeyL)
                                    {
                                        try
                                        {
                                            if (Cols.Contains(MainDataList.BI_NODE_NO))
                                            {
                                                string tmpKeyName = SSCommon.TryParseString(GetData(rowindex, MainDataList.BI_NODE_NO));
                                                if (MainDataList.TerminalBaseList.ContainsKey(tmpKeyName))
                                                {
                                                    string tmpReleaseType = SSCommon.ChkReleaseType(MainDataList.TerminalBaseList[tmpKeyName]);
                                                    if ((tmpReleaseType == "IX") && (4 < arrayTab[intSetColMemory].Length))
                                                    {
                                                        intSetColMemory++;
                                                        continue;
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception) //どこかの要因で存在していない場合を考慮
                                        {
                                        }
                                    }
                                    else if (MainDataList.TS_WEEKLY_SCHED_TRANSFER_SUN_DST_NODE_NO01 == strKeyL)
                                    {
                                        //NHM-3580対応
                                        try
                                        {
                                            if (Cols.Contains(MainDataList.BI_NODE_NO))
                                            {
                                                string strNode = SSCommon.TryParseString(GetData(rowindex, MainDataList.BI_NODE_NO));
                                                if (MainDataList.TerminalBaseList.ContainsKey(strNode))
                                                {
                                                    string tmpReleaseType = SSCommon.ChkReleaseType(MainDataList.TerminalBaseList[strNode]);
                                                    if ((tmpReleaseType == "IX") && (5 < arrayTab[intSetColMemory].Length))
                                                    {
                                                        intSetColMemory++;
                                                        continue;
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception) //どこかの要因で存在していない場合を考慮
                                        {
                                        }
                                    }

                                }
                                this[rowindex, colindex] = arrayTab[intSetColMemory];
                            }
                            // Every cell that reaches this point is colored as edited, including
                            // map cells where no label matched.
                            sc.StyleNew.BackColor = SSConst.m_ColorEditing;
                            intSetColMemory++;
                        }
                        // After each visible row, EDIT_ROW (if the column exists) and
                        // SSCommon.g_EditFlag are set, whether or not any cell took a value.
                        if (Cols.Contains("EDIT_ROW"))
                        {
                            this.SetData(rowindex, "EDIT_ROW", true);
                        }
                        SSCommon.g_EditFlag = true; //エラーNo.007用
                    }
                    catch (Exception ex)
                    {
                        SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
                        throw;
                    }
                    // Both counters advance only for visible rows.
                    intSetRowMemory++; //次の行に進める
                    rowOffset++;
                }
                // Selects the pasted block, widened by any hidden rows and columns that were
                // skipped.
                this.Select(intRow, intCol, intRowEnd, intColEnd, true);
            }
            catch (System.IndexOutOfRangeException) //これが発生するのは行に問題がある場合のみ
            {
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// クリップボードから貼り付ける
        /// 開始地点からペーストできる行列数が足りない場合は無視。
        /// ペーストする行列数が充分ある場合は、開始地点を起点に
        /// ぺーストできる数分貼り付ける
        /// </summary>
        public void TerminalData_CellRangePaste()
        {
            try
            {
                // Same paste as CellRangePaste, with these differences. Lines are indexed by
                // intSetRowMemory, and there is no FU_REC_MODE hook. The call number and call
                // terminal columns are validated under their own keys, and only the
                // ELECT_LOCK_UNLOCK length rule applies. Any exception, including one from a short
                // line, is shown rather than silently ending the paste.
                int intRow = this.Row, intCol = this.Col, intRowEnd = this.RowSel, intColEnd = this.ColSel;

                //クリップボードから該当データを生成
                System.Windows.Forms.IDataObject iData = System.Windows.Forms.Clipboard.GetDataObject();

                //テキスト形式でなければ
                if (!iData.GetDataPresent(System.Windows.Forms.DataFormats.Text))
                {
                    //終了
                    return;
                }
                //まずは、改行文字で分割する
                string[] arrayChangeLine = SSCommon.RemoveEndLineFeed((String)iData.GetData(System.Windows.Forms.DataFormats.UnicodeText)).Split('\n');
                //次に分割したデータから、タブ文字で分割する
                string[] arrayTab = arrayChangeLine[0].Split('\t');

                intRowEnd = intRow + arrayChangeLine.Length - 1;
                intColEnd = intCol + arrayTab.Length - 1;

                //グリッドの範囲を超えて貼り付けない
                if (intRowEnd >= this.Rows.Count)
                {
                    intRowEnd = this.Rows.Count - 1;
                }
                if (intColEnd >= this.Cols.Count)
                {
                    intColEnd = this.Cols.Count - 1;
                }

                // 正常に処理が行えた数
                int intSetRowMemory = 0;
                int intSetColMemory = 0;
                //開始位置（列）
                int tmpColEnd = intColEnd;

                //クリップボードリセットの為に予めコピー
                CellRange tmpRange = this.Selection;

                //ループ。タブ毎、改行毎に処理を行う
                for (int rowindex = intRow; rowindex <= intRowEnd; rowindex++)
                {

                    // Stops when hidden rows have pushed the end past the grid.
                    if (this.Rows.Count - 1 < rowindex)
                    {
                        //処理行数を訂正
                        intRowEnd = this.Rows.Count - 1;
                        break;
                    }

                    try
                    {
                        //列のズレ制御
                        intColEnd = tmpColEnd;

                        //visibleで除外
                        if (!this.Rows[rowindex].Visible)
                        {
                            // Here a hidden row is skipped, the end row moves down by one, and
                            // intSetRowMemory is not advanced. The next visible row therefore
                            // takes the line the hidden row would have taken.
                            intRowEnd++;
                            continue;
                        }

                        //調整用変数の初期化
                        intSetColMemory = 0;
                        //配列を改行毎に取得（処理行数不足時はこの関数が呼ばれない為、問題は発生しない）
                        arrayTab = arrayChangeLine[intSetRowMemory].Split('\t');

                        // Fields are matched to visible, editable columns in order, as in
                        // CellRangePaste.
                        for (int colindex = intCol; colindex <= intColEnd; colindex++)
                        {
                            arrayTab[intSetColMemory] = arrayTab[intSetColMemory].Replace("\r", string.Empty);
                            //処理列数を訂正
                            if (this.Cols.Count - 1 < colindex)
                            {
                                intColEnd--;
                                break;
                            }
                            CellRange sc = this.GetCellRange(rowindex, colindex);
                            CellStyle oCellStyle = sc.StyleDisplay;

                            //列判定
                            if (!Cols[colindex].Visible)
                            {
                                intColEnd++;
                                continue;
                            }
                            //visibleと存在判定の組み合わせ禁止。列が存在しない為
                            if (Cols[colindex].StyleDisplay.BackColor == SSConst.m_TitleGridColor
                                || Cols[colindex].StyleDisplay.BackColor == SSConst.m_ColorUnEditable)
                            {
                                intSetColMemory++;
                                continue;
                            }

                            //列inデータ判定
                            if (oCellStyle.BackColor == SSConst.m_TitleGridColor
                                || oCellStyle.BackColor == SSConst.m_ColorUnEditable)
                            {
                                intSetColMemory++;
                                continue;
                            }

                            //行判定
                            if (sc.Image != null) //ボタン対応
                            {
                                intSetColMemory++;
                                continue;
                            }

                            // A column map stores the key whose label equals the field.
                            if (Cols[colindex].DataMap != null)
                            {
                                foreach (object obj in Cols[colindex].DataMap.Keys)
                                {
                                    if ((string)(Cols[colindex].DataMap[obj]) == arrayTab[intSetColMemory])	//ここを文字列で変換し、柔軟性をもたせる
                                    {
                                        //出力前に一度型に当てはめた値をセット
                                        this[rowindex, colindex] = obj;
                                        break; //存在したのでこのループを抜ける
                                    }
                                }
                            }
                            else if (Cols[colindex].Editor != null &&
                                Cols[colindex].Editor.GetType().Equals(typeof(ComboBox)))
                            {
                                ComboBox cmbBox = (ComboBox)(object)sc.StyleDisplay.Editor;	//キャストが必要
                                for (int i = 0; i < cmbBox.Items.Count; i++)
                                {
                                    if (SSCommon.TryParseString(cmbBox.Items[i]).Equals(arrayTab[intSetColMemory]))
                                    {
                                        this[rowindex, colindex] = cmbBox.Items[i];
                                    }
                                }
                            }
                            else if (sc.StyleDisplay.Editor != null &&
                                sc.StyleDisplay.Editor.GetType().Equals(typeof(ComboBox)))
                            {
                                ComboBox cmbTemp = (ComboBox)(object)sc.StyleDisplay.Editor;	//キャストが必要
                                if (cmbTemp != null)
                                {
                                    for (int i = 0; i < cmbTemp.Items.Count; i++)
                                    {
                                        if (SSCommon.TryParseString(cmbTemp.Items[i]).Equals(arrayTab[intSetColMemory]))
                                        {
                                            this[rowindex, colindex] = cmbTemp.Items[i];
                                        }
                                    }
                                }
                            }
                            else if (sc.StyleDisplay.DataMap != null && sc.StyleDisplay.DataMap.Count > 0)
                            {
                                // In this paste the choice between string and int keys comes from
                                // the DataType of the target cell.
                                ComboBox cmbTemp = (ComboBox)(object)sc.StyleDisplay.Editor;	//キャストが必要
                                // The string or int key choice follows the cell's DataType.
                                if (cmbTemp == null)
                                {
                                    if (sc.StyleDisplay.DataType == typeof(string))
                                    {
                                        foreach (string keystr in sc.StyleDisplay.DataMap.Keys)
                                        {
                                            if (SSCommon.TryParseString(sc.StyleDisplay.DataMap[keystr]) == arrayTab[intSetColMemory])
                                            {
                                                //出力前に一度型に当てはめた値をセット
                                                SetData(rowindex, colindex, keystr);
                                            }
                                        }
                                        sc.StyleNew.BackColor = SSConst.m_ColorEditing;
                                        intSetColMemory++;
                                        continue;
                                    }
                                    foreach (int keyint in sc.StyleDisplay.DataMap.Keys)
                                    {
                                        if (SSCommon.TryParseString(sc.StyleDisplay.DataMap[keyint]) == arrayTab[intSetColMemory])
                                        {
                                            //出力前に一度型に当てはめた値をセット
                                            SetData(rowindex, colindex, keyint);
                                        }
                                    }
                                    sc.StyleNew.BackColor = SSConst.m_ColorEditing;
                                    intSetColMemory++;
                                    continue;
                                }

                                for (int i = 0; i < cmbTemp.Items.Count; i++)
                                {
                                    if (SSCommon.TryParseString(cmbTemp.Items[i]) == arrayTab[intSetColMemory])
                                    {
                                        SetData(rowindex, colindex, cmbTemp.Items[i]);
                                    }
                                }
                            }
                            else  //文字列
                            {
                                // NHM-3902 isExtendMode
                                if (MainDataList.InputStyle.ContainsKey(Cols[colindex].Name))
                                {
                                    //arrayTabが規約違反だとしてもErrIsTypeとはならないのでここは無視する_
                                    if (!m_ErrChk.IsStringFormat(Cols[colindex].Name, arrayTab[intSetColMemory]))
                                    {
                                        intSetColMemory++;
                                        continue;
                                    }
                                    else if ("ELECT_LOCK_UNLOCK" == Cols[colindex].Name) //解除方法　ONLYマスター端末でのみの対応
                                    {
                                        // The terminal for the IX length rule comes from
                                        // SSCommon.g_TerminalNumber.
                                        string tmpKeyName = SSCommon.g_TerminalNumber;
                                        if (MainDataList.TerminalBaseList.ContainsKey(tmpKeyName))
                                        {
                                            //ONLYマスター端末でのみの対応
                                            string tmpReleaseType = SSCommon.ChkReleaseType(MainDataList.TerminalBaseList[tmpKeyName]);
                                            if ((tmpReleaseType == "IX") && (4 < arrayTab[intSetColMemory].Length))
                                            {
                                                //文字数が多いと送られない場合がある為
                                                intSetColMemory++;
                                                continue;
                                            }
                                        }
                                    }
                                }
                                else if (Cols[colindex].Name.Contains(MainDataList.FU_NW_CAMERA_INTERLOCK_VER3_CALL_NUMBER))
                                {//グループ番号
                                    if (!m_ErrChk.IsStringFormat(MainDataList.FU_NW_CAMERA_INTERLOCK_VER3_CALL_NUMBER, arrayTab[intSetColMemory]))
                                    {
                                        intSetColMemory++;
                                        continue;
                                    }
                                }
                                else if (Cols[colindex].Name.Contains(MainDataList.FU_NW_CAMERA_INTERLOCK_VER3_CALL_TERMINAL))
                                {//ノードNoを考慮
                                    // Validated with the call terminal key's own rules.
                                    if (!m_ErrChk.IsStringFormat(MainDataList.FU_NW_CAMERA_INTERLOCK_VER3_CALL_TERMINAL, arrayTab[intSetColMemory]))
                                    {
                                        intSetColMemory++;
                                        continue;
                                    }
                                }
                                else
                                {
                                    // Other columns are validated under the name cut at the last
                                    // "_", when that name is an InputStyle key.
                                    string strKey = Cols[colindex].Name;
                                    int intLastPos = strKey.LastIndexOf("_");
                                    if (intLastPos > 0)
                                    {
                                        strKey = strKey.Substring(0, intLastPos);
                                    }
                                    if (MainDataList.InputStyle.ContainsKey(strKey) && !m_ErrChk.IsStringFormat(strKey, arrayTab[intSetColMemory]))
                                    {
                                        intSetColMemory++;
                                        continue;
                                    }
                                }
                                this[rowindex, colindex] = arrayTab[intSetColMemory];
                            }
                            sc.StyleNew.BackColor = SSConst.m_ColorEditing;
                            intSetColMemory++;
                        }
                        if (Cols.Contains("EDIT_ROW"))
                        {
                            this.SetData(rowindex, "EDIT_ROW", true);
                        }
                        // Set for every visible row processed.
                        SSCommon.g_EditFlag = true; //エラーNo.007用
                    }
                    catch (Exception ex)
                    {
                        SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
                        throw;
                    }
                    // A hidden row does not advance this, so it consumes no clipboard line.
                    intSetRowMemory++; //次の行に進める
                }
                this.Select(intRow, intCol, intRowEnd, intColEnd, true);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 指定行、指定列のセルの色をエラー色にする
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        public void SetErrColor(int iRow, int iCol)
        {
            try
            {
                // Paints one cell in the error color, then selects it and scrolls it into view.
                // The error color is not one of the blocking colors, so the cell stays editable.
                this.GetCellRange(iRow, iCol).StyleNew.BackColor = SSConst.m_ColorErr;
                this.Select(iRow, iCol, true);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 指定行、指定列のセルの色をエラー色にする
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="strColname">列名</param>
        public void SetErrColor(int iRow, string strColname)
        {
            try
            {
                // Name version; an unknown column name throws.
                this.GetCellRange(iRow, Cols[strColname].Index).StyleNew.BackColor = SSConst.m_ColorErr;
                this.Select(iRow, Cols[strColname].Index, true);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Kinds of terminal selection, mapped to mode flags in the DispTerminalSelect overload
        /// that takes a list.
        /// </summary>
        private enum SelectKind
        {
            SelectDevice,
            SelectAdapter,
            SelectOptionRelay
        }
    }
}
