/*
 * Switches the speed-dial button list to another display number and rebuilds its grid. The
 * three-argument DispChange first asks the parent form whether the switch may happen. If it may,
 * it optionally shows the change message, rebuilds the grid through RedisplayGrid and stores the
 * new number in m_BtnNo. Otherwise it writes the current number back to the parent's previous
 * combo index and returns false. The one-argument overload rebuilds for the current m_BtnNo.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace SupportTool.Displays
{
    public partial class ListSpeedDialBtn : Forms.ChildDisplay
    {
        /// <summary>
        /// row色変更
        /// </summary>
        private void SetPrevEditColor(int iRow, string strBtnName, Color SetColor)
        {
            try
            {
                // Colors only the one cell at that row and named column; an unknown column name
                // throws and is reported through MessageError rather than propagated.
                gdBase.GetCellRange(iRow, gdBase.Cols[strBtnName].Index).StyleNew.BackColor = SetColor;
            }
            catch (Exception ex)
            {
                Commons.SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        public void DispChange(System.Data.SQLite.SQLiteConnection SqlConn)
        {
            try
            {
                this.RedisplayGrid(SqlConn, this.m_BtnNo);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 表示切替
        /// </summary>
        public bool DispChange(System.Data.SQLite.SQLiteConnection SqlConn, int intDspNo, bool blnDispForm)
        {
            bool blnRtn = true;
            // The cast runs before the try, so a host form that is not Parent throws here and
            // skips the finally cleanup.
            Parent frm = (Parent)this.ParentForm;

            try
            {
                //ラベルリストは使用しないのでdgvLabelListは処理なし
                gdBase.BeginUpdate();

                //表示切替前の確認
                if (frm.PrepareChgDsp(SqlConn))
                {
                    //dispchangefromの確認メッセージをだす
                    if (blnDispForm)
                    {
                        frm.CreateDispChangeMessage();
                    }

                    //リスト一覧の画面クリア
                    this.RedisplayGrid(SqlConn, intDspNo);

                    //表示番号の設定
                    this.m_BtnNo = intDspNo;
                }
                else
                {
                    //前回値にリンクパネル番号を戻す
                    frm.m_SelLinkPanelComboPrevIndex = this.m_BtnNo;
                    // False tells the caller the switch was refused and the grid was not rebuilt.
                    blnRtn = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                //dispchangefromのメッセージを破棄
                frm.EndDispChangeMessage();
                // Runs on success, refusal and exception, so the message is always closed and grid
                // updates resume.
                gdBase.EndUpdate();
            }

            return blnRtn;
        }

        /// <summary>
        /// グリッド再描画
        /// </summary>
        private void RedisplayGrid(System.Data.SQLite.SQLiteConnection SqlConn, int intChgNo)
        {
            try
            {
                //表示行列数リセット
                gdBase.Cols.Count = 5;
                gdBase.Rows.Count = 5;
                // With Count and Fixed both 5, no data rows remain until SettingGrid adds them.
                gdBase.Rows.Fixed = 5;
                gdBase.Rows.Frozen = 0;

                //初期設定を保存
                m_BtnNo = intChgNo;

                //グリッドの作成
                this.SettingGrid(SqlConn, m_BtnNo);

                //右寄せの再設定
                gdBase.SetColsTextAlign();
            }
            catch (Exception ex)
            {
                // Logged and then rethrown, so both DispChange overloads still pass the exception
                // to their callers.
                Commons.SSCommon.WriteLog("Exception::ListSpeedDialBtn::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }
    }
}
