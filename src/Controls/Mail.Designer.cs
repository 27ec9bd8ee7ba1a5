using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace SupportTool.Controls
{
    public partial class Mail : UserControl
    {
        /// <summary>
        /// 設定用グリッドの初期化
        /// </summary>
        /// <changeHistory>
        /// 20241007：　新規作成
        /// </changeHistory>
        private void InitializeTriggerGrid()
        {
            int iRow = 0;
            int iCol = 0;

            try
            {
                this.gdTrigger.BeginUpdate();

                // 行数,列数を設定
                // Row
                gdTrigger.Rows.Count = ROWS_COUNT;
                gdTrigger.Rows.Fixed = 2;
                gdTrigger.Rows.Frozen = 0;
                // column
                gdTrigger.Cols.Count = COLS_COUNT;
                gdTrigger.Cols.Fixed = 1;
                gdTrigger.Cols.Frozen = 0;

                // Gridスタイルに設定を追加
                gdTrigger.Cols[0].Name = "MAIL_TRIGER";
                gdTrigger.Cols[0].Width = ConfigFiles.MainDataList.HeaderStyles["MAIL_TRIGER"].Width;

                for (iCol = 1; iCol < gdTrigger.Cols.Count; iCol++)
                {
                    gdTrigger.Cols[iCol].Name = "MAIL_USE_" + Commons.SSCommon.TryParseString(iCol);
                    gdTrigger.Cols[iCol].Width = ConfigFiles.MainDataList.HeaderStyles["MAIL_USE"].Width;
                }

                //*****Edit Start 20241112 Adjust UI:Mail tab*****
                // grid 連動 captionを設定
                for (iRow = 0; iRow < 2; iRow++)
                {
                    gdTrigger.SetData(iRow, 0, ConfigFiles.MainDataList.HeaderCaptions["MAIL_TRIGER"].Code1);
                }
                gdTrigger.SetData(0, 1, ConfigFiles.MainDataList.HeaderCaptions["MAIL_USE"].Code1);
                gdTrigger.SetData(1, 1, Commons.SSConstLanguage.LanguageData.FuLblMailSubmitTrigger1);

                gdTrigger.SetData(0, 2, ConfigFiles.MainDataList.HeaderCaptions["MAIL_USE"].Code1);
                gdTrigger.SetData(1, 2, Commons.SSConstLanguage.LanguageData.FuLblMailSubmitTrigger2);

                gdTrigger.SetData(0, 3, ConfigFiles.MainDataList.HeaderCaptions["MAIL_USE"].Code1);
                gdTrigger.SetData(1, 3, Commons.SSConstLanguage.LanguageData.FuLblMailSubmitTrigger3);

                gdTrigger.SetData(0, 4, ConfigFiles.MainDataList.HeaderCaptions["MAIL_USE"].Code1);
                gdTrigger.SetData(1, 4, Commons.SSConstLanguage.LanguageData.FuLblMailSubmitTrigger4);

                gdTrigger.SetData(0, 5, ConfigFiles.MainDataList.HeaderCaptions["MAIL_USE"].Code1);
                gdTrigger.SetData(1, 5, Commons.SSConstLanguage.LanguageData.FuLblMailSubmitTrigger5);

                gdTrigger.SetData(0, 6, ConfigFiles.MainDataList.HeaderCaptions["MAIL_USE"].Code1);
                gdTrigger.SetData(1, 6, Commons.SSConstLanguage.LanguageData.FuLblMailSubmitTrigger6);

                gdTrigger.SetData(0, 7, ConfigFiles.MainDataList.HeaderCaptions["MAIL_USE"].Code1);
                gdTrigger.SetData(1, 7, Commons.SSConstLanguage.LanguageData.FuLblMailSubmitTrigger7);

                gdTrigger.SetData(0, 8, ConfigFiles.MainDataList.HeaderCaptions["MAIL_USE"].Code1);
                gdTrigger.SetData(1, 8, Commons.SSConstLanguage.LanguageData.FuLblMailSubmitTrigger8);

                gdTrigger.SetData(0, 9, ConfigFiles.MainDataList.HeaderCaptions["MAIL_USE"].Code1);
                gdTrigger.SetData(1, 9, Commons.SSConstLanguage.LanguageData.FuLblMailSubmitTrigger9);

                gdTrigger.SetData(0, 10, ConfigFiles.MainDataList.HeaderCaptions["MAIL_USE"].Code1);
                gdTrigger.SetData(1, 10, Commons.SSConstLanguage.LanguageData.FuLblMailSubmitTrigger10);
                //*****Edit End 20241112 Adjust UI:Mail tab*****

                // 固定セルの結合を許可
                this.gdTrigger.AllowMergingFixed = AllowMergingEnum.Free;
                gdTrigger.Cols[0].AllowMerging = true;
                gdTrigger.Rows[0].AllowMerging = true;

                //背景色(モード)
                for (iCol = 1; iCol < gdTrigger.Cols.Count; iCol++)
                {
                    gdTrigger.Cols[iCol].StyleNew.BackColor = Commons.SSConst.m_ColorEditable;
                }

                //背景色(項目名)
                for (iRow = 0; iRow < gdTrigger.Rows.Count; iRow++)
                {
                    gdTrigger.GetCellRange(iRow, 0).StyleNew.BackColor = Commons.SSConst.m_TitleGridColor;
                }

                // 見出し行は中央揃え
                gdTrigger.Rows[0].TextAlign = TextAlignEnum.CenterCenter;
                gdTrigger.Rows[1].TextAlign = TextAlignEnum.CenterCenter;
                gdTrigger.ScrollOptions = ScrollFlags.AlwaysVisible;
                gdTrigger.ScrollBars = ScrollBars.Both;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.gdTrigger.EndUpdate();
            }
        }

        /// <summary> 
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
