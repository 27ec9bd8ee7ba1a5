/*
 * Builds the header layout of the SI send trigger grid on the SIF control and frees the control's
 * components when it is disposed. InitializeSendTriggerGrid sizes the grid, names its columns,
 * writes two header rows, merges the title cells, colours the cells and turns on scrolling, all
 * between BeginUpdate and EndUpdate. Dispose releases components and then calls the base disposal.
 */
using System;
using SupportTool.Commons;
using System.Windows.Forms;
using static SupportTool.ConfigFiles.MainDataList;

namespace SupportTool.Controls
{
    public partial class SIF : UserControl
    {
        /// <summary>
        /// SI送信トリガ　一覧初期化
        /// </summary>
        private void InitializeSendTriggerGrid()
        {
            int localI = 0;
            int localJ = 0;

            try
            {
                gdSifSendTrigger.BeginUpdate();

                // 行
                gdSifSendTrigger.Rows.Count = ROWS_COUNT;
                // The two fixed rows form the header: row 0 holds the caption and row 1 holds the
                // column sequence numbers.
                gdSifSendTrigger.Rows.Fixed = 2;
                gdSifSendTrigger.Rows.Frozen = 0;

                // 列
                gdSifSendTrigger.Cols.Count = COLS_COUNT;
                gdSifSendTrigger.Cols.Fixed = 1;
                gdSifSendTrigger.Cols.Frozen = 0;

                // 列　名称
                gdSifSendTrigger.Cols[0].Name = "SIF_TRIGER";
                // Column 0 is the title column; each later column is named from its index, giving
                // SIF_USE_1, SIF_USE_2 and so on.
                gdSifSendTrigger.Cols[0].Width = HeaderStyles["SIF_TRIGER"].Width;
                for (localJ = 1; localJ < gdSifSendTrigger.Cols.Count; localJ++)
                {
                    gdSifSendTrigger.Cols[localJ].Name = "SIF_USE_" + SSCommon.TryParseString(localJ);
                    gdSifSendTrigger.Cols[localJ].Width = HeaderStyles["SIF_USE"].Width;
                }

                // seq numbers the data columns from 1, so three data columns show 01, 02 and 03 in
                // row 1.
                int seq = 1;
                // Both header rows of column 0 get the same text so that free merging can join
                // them into one cell.
                for (localI = 0; localI < 2; localI++)
                    gdSifSendTrigger.SetData(localI, 0, SSConstLanguage.LanguageData.FuLblSifSendTrigger2);

                for (localJ = 1; localJ < gdSifSendTrigger.Cols.Count; localJ++)
                {
                    gdSifSendTrigger.SetData(0, localJ, HeaderCaptions["SIF_TRIGER"].Code1);
                    gdSifSendTrigger.SetData(1, localJ, SSCommon.ZeroFillFormat(seq++, 2));
                }

                // 1行目、2行目の C0:[SI送信トリガ]　は結合
                gdSifSendTrigger.AllowMergingFixed = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
                // Merging on column 0 joins its equal header cells, and merging on row 0 joins the
                // repeated caption across the data columns.
                gdSifSendTrigger.Cols[0].AllowMerging = true;
                gdSifSendTrigger.Rows[0].AllowMerging = true;

                for (localJ = 1; localJ < gdSifSendTrigger.Cols.Count; localJ++)
                    gdSifSendTrigger.Cols[localJ].StyleNew.BackColor = SSConst.m_ColorEditable;

                // The loop covers every row, not only the header, so all of column 0 keeps the
                // title colour.
                for (localI = 0; localI < gdSifSendTrigger.Rows.Count; localI++)
                    gdSifSendTrigger.GetCellRange(localI, 0).StyleNew.BackColor = SSConst.m_TitleGridColor;

                gdSifSendTrigger.Rows[0].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                gdSifSendTrigger.Rows[1].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

                gdSifSendTrigger.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
                gdSifSendTrigger.ScrollBars = ScrollBars.Both;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Ending the update in finally lets the grid repaint even when setup throws.
                gdSifSendTrigger.EndUpdate();
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose and only when it was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
