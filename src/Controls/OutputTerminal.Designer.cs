using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    public partial class OutputTerminal : UserControl
    {

        private void InitializeWeeklyScheduleGrid()
        {
            try
            {
                gdWeeklySchedule.Cols[0].StyleNew.BackColor = SSConst.m_TitleGridColor;
                gdWeeklySchedule.BeginUpdate();

                gdWeeklySchedule.Rows.Count = WEEKLY_ROWS_COUNT;
                gdWeeklySchedule.Rows.Fixed = WEEKLY_ROWS_FIXED;
                gdWeeklySchedule.Rows.Frozen = WEEKLY_ROWS_FROZEN;

                gdWeeklySchedule.Cols.Count = WEEKLY_COLS_COUNT;
                gdWeeklySchedule.Cols.Fixed = WEEKLY_COLS_FIXED;
                gdWeeklySchedule.Cols.Frozen = WEEKLY_COLS_FROZEN;

                gdWeeklySchedule.Cols[0].Name = "OTW_NUM";
                gdWeeklySchedule.Cols[0].Width = MainDataList.HeaderStyles["OTW_NUM"].Width;

                for (int intLoop = 0; intLoop < 7; intLoop++)
                {
                    int intIndex = intLoop * 4 + 1;
                    gdWeeklySchedule.Cols[intIndex].Name = "OTW_HOUR_START_" + SSCommon.TryParseString(intLoop * 2);
                    gdWeeklySchedule.Cols[intIndex + 1].Name = "OTW_MIN_START_" + SSCommon.TryParseString(intLoop * 2);
                    gdWeeklySchedule.Cols[intIndex + 2].Name = "OTW_HOUR_END_" + SSCommon.TryParseString(intLoop * 2 + 1);
                    gdWeeklySchedule.Cols[intIndex + 3].Name = "OTW_MIN_END_" + SSCommon.TryParseString(intLoop * 2 + 1);

                    gdWeeklySchedule.Cols[intIndex].Width = MainDataList.HeaderStyles["OTW_HOUR_START"].Width;
                    gdWeeklySchedule.Cols[intIndex + 1].Width = MainDataList.HeaderStyles["OTW_MIN_START"].Width;
                    gdWeeklySchedule.Cols[intIndex + 2].Width = MainDataList.HeaderStyles["OTW_HOUR_END"].Width;
                    gdWeeklySchedule.Cols[intIndex + 3].Width = MainDataList.HeaderStyles["OTW_MIN_END"].Width;
                }

                Dictionary<int, string> dctDateTimeLang = new Dictionary<int, string>();
                dctDateTimeLang.Add(0, SSConstLanguage.LanguageData.DlgGridSunday);
                dctDateTimeLang.Add(1, SSConstLanguage.LanguageData.DlgGridMonday);
                dctDateTimeLang.Add(2, SSConstLanguage.LanguageData.DlgGridTuesday);
                dctDateTimeLang.Add(3, SSConstLanguage.LanguageData.DlgGridWednesday);
                dctDateTimeLang.Add(4, SSConstLanguage.LanguageData.DlgGridThursday);
                dctDateTimeLang.Add(5, SSConstLanguage.LanguageData.DlgGridFriday);
                dctDateTimeLang.Add(6, SSConstLanguage.LanguageData.DlgGridSaturday);

                for (int intLoop = 0; intLoop < 2; intLoop++)
                {
                    gdWeeklySchedule.SetData(intLoop, 0, MainDataList.HeaderCaptions["CONS_NUMBER"].Code5);
                }

                for (int intLoop = 2; intLoop < WEEKLY_ROWS_COUNT; intLoop++)
                {
                    gdWeeklySchedule.SetData(intLoop, 0, intLoop - 1);
                }

                gdWeeklySchedule.Cols[0].TextAlign = TextAlignEnum.LeftCenter;

                for (int intLoop = 0; intLoop < 7; intLoop++)
                {
                    int intColStart = intLoop * 4 + 1;
                    for (int i = intColStart; i < intColStart + 4; i++)
                    {
                        gdWeeklySchedule.SetData(0, i, dctDateTimeLang[intLoop]);
                    }

                    gdWeeklySchedule.SetData(1, intColStart, SSConstLanguage.LanguageData.DlgGridStartTime);
                    gdWeeklySchedule.SetData(1, intColStart + 1, SSConstLanguage.LanguageData.DlgGridStartTime);
                    gdWeeklySchedule.SetData(1, intColStart + 2, SSConstLanguage.LanguageData.DlgGridEndTime);
                    gdWeeklySchedule.SetData(1, intColStart + 3, SSConstLanguage.LanguageData.DlgGridEndTime);
                }

                gdWeeklySchedule.Rows[1].TextAlign = TextAlignEnum.CenterCenter;

                gdWeeklySchedule.AllowMergingFixed = AllowMergingEnum.Spill;
                gdWeeklySchedule.Cols[0].AllowMerging = true;
                for (int intLoop = 0; intLoop < 2; intLoop++)
                {
                    gdWeeklySchedule.Rows[intLoop].AllowMerging = true;
                }

                for (int intLoop = 1; intLoop < WEEKLY_COLS_COUNT; intLoop++)
                {
                    gdWeeklySchedule.Cols[intLoop].AllowEditing = true;
                    gdWeeklySchedule.Cols[intLoop].StyleNew.BackColor = SSConst.m_ColorEditable;
                }

                gdWeeklySchedule.SetColsTextAlign();
                gdWeeklySchedule.ScrollOptions = ScrollFlags.DelayedScroll | ScrollFlags.ShowScrollTips;
                gdWeeklySchedule.ScrollBars = ScrollBars.Both;

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                gdWeeklySchedule.EndUpdate();
            }
        }
        private void InitializeIndivScheduleGrid()
        {
            try
            {
                for (int intLoop = 0; intLoop <= 5; intLoop++)
                {
                    gdIndividualSchedule.Cols[intLoop].StyleNew.BackColor = SSConst.m_TitleGridColor;
                }
                gdIndividualSchedule.BeginUpdate();

                gdIndividualSchedule.Rows.Count = INDIV_ROWS_COUNT;
                gdIndividualSchedule.Rows.Fixed = INDIV_ROWS_FIXED;
                gdIndividualSchedule.Rows.Frozen = INDIV_ROWS_FROZEN;

                gdIndividualSchedule.Cols.Count = INDIV_COLS_COUNT;
                gdIndividualSchedule.Cols.Fixed = INDIV_COLS_FIXED;
                gdIndividualSchedule.Cols.Frozen = INDIV_COLS_FROZEN;

                gdIndividualSchedule.Cols[0].Name = "OTI_NUM";
                gdIndividualSchedule.Cols[1].Name = "OTI_KIND";
                gdIndividualSchedule.Cols[2].Name = "OTI_HOUR_START";
                gdIndividualSchedule.Cols[3].Name = "OTI_MIN_START";
                gdIndividualSchedule.Cols[4].Name = "OTI_HOUR_END";
                gdIndividualSchedule.Cols[5].Name = "OTI_MIN_END";
                gdIndividualSchedule.Cols[6].Name = "OTI_DEL";

                gdIndividualSchedule.Cols[0].Width = MainDataList.HeaderStyles["OTI_NUM"].Width;
                gdIndividualSchedule.Cols[1].Width = MainDataList.HeaderStyles["OTI_KIND"].Width;
                gdIndividualSchedule.Cols[2].Width = MainDataList.HeaderStyles["OTI_HOUR_START"].Width;
                gdIndividualSchedule.Cols[3].Width = MainDataList.HeaderStyles["OTI_MIN_START"].Width;
                gdIndividualSchedule.Cols[4].Width = MainDataList.HeaderStyles["OTI_HOUR_END"].Width;
                gdIndividualSchedule.Cols[5].Width = MainDataList.HeaderStyles["OTI_MIN_END"].Width;
                gdIndividualSchedule.Cols[6].Width = MainDataList.HeaderStyles["OTI_DEL"].Width;

                gdIndividualSchedule.SetData(0, 0, MainDataList.HeaderCaptions["CONS_NUMBER"].Code5);
                gdIndividualSchedule.SetData(0, 1, SSConstLanguage.LanguageData.DlgGridType);
                gdIndividualSchedule.SetData(0, 2, SSConstLanguage.LanguageData.DlgGridStartTime);
                gdIndividualSchedule.SetData(0, 3, SSConstLanguage.LanguageData.DlgGridStartTime);
                gdIndividualSchedule.SetData(0, 4, SSConstLanguage.LanguageData.DlgGridEndTime);
                gdIndividualSchedule.SetData(0, 5, SSConstLanguage.LanguageData.DlgGridEndTime);
                gdIndividualSchedule.SetData(0, 6, SSConstLanguage.LanguageData.DlgGridDelete);

                gdIndividualSchedule.Cols[0].TextAlign = TextAlignEnum.LeftCenter;
                for (int intLoop = 2; intLoop <= 5; intLoop++)
                {
                    gdIndividualSchedule.Cols[intLoop].TextAlignFixed = TextAlignEnum.CenterCenter;
                }

                gdIndividualSchedule.AllowMergingFixed = AllowMergingEnum.Spill;
                gdIndividualSchedule.Rows[0].AllowMerging = true;

                gdIndividualSchedule.Cols[6].ImageAlign = ImageAlignEnum.CenterCenter;
                gdIndividualSchedule.Cols[6].StyleNew.BackgroundImageLayout = ImageAlignEnum.Stretch;

                for (int intLoop = 1; intLoop < INDIV_ROWS_COUNT; intLoop++)
                {
                    gdIndividualSchedule.Rows[intLoop].Height = SSCommon.g_ImgDeleteButton.Height + 3;
                }

                for (int intLoop = 1; intLoop <= 5; intLoop++)
                {
                    chbLightTalkUrgent.BackColor = SSConst.m_ColorUnEditable;
                    chbLightCallSendUrgent.BackColor = SSConst.m_ColorUnEditable;
                    lblLightTalkUrgent.BackColor = SSConst.m_ColorUnEditable;
                    lblLightCallSendUrgent.BackColor = SSConst.m_ColorUnEditable;

                    chbLightTalkPriority.BackColor = SSConst.m_ColorUnEditable;
                    chbLightCallSendPriority.BackColor = SSConst.m_ColorUnEditable;
                    lblLightTalkPriority.BackColor = SSConst.m_ColorUnEditable;
                    lblLightCallSendPriority.BackColor = SSConst.m_ColorUnEditable;

                    chbLightTalkNormal.BackColor = SSConst.m_ColorUnEditable;
                    chbLightCallSendNormal.BackColor = SSConst.m_ColorUnEditable;
                    lblLightTalkNormal.BackColor = SSConst.m_ColorUnEditable;
                    lblLightCallSendNormal.BackColor = SSConst.m_ColorUnEditable;

                    lblLightTalk.BackColor = SSConst.m_TitleGridColor;
                    lblLightCallSend.BackColor = SSConst.m_TitleGridColor;
                    lblLightUrgent.BackColor = SSConst.m_TitleGridColor;
                    lblRevolvingLightTrigger.BackColor = SSConst.m_TitleGridColor;
                    lblLightPriority.BackColor = SSConst.m_TitleGridColor;
                    lblLightNormal.BackColor = SSConst.m_TitleGridColor;

                    lblMonitored.BackColor = SSConst.m_TitleGridColor;

                    chbPagingReceiveUrgent.BackColor = SSConst.m_ColorUnEditable;
                    lblPagingReceiveUrgent.BackColor = SSConst.m_ColorUnEditable;

                    chbPagingSendUrgent.BackColor = SSConst.m_ColorUnEditable;
                    lblPagingSendUrgent.BackColor = SSConst.m_ColorUnEditable;

                    chbTalkUrgent.BackColor = SSConst.m_ColorUnEditable;
                    lblTalkUrgent.BackColor = SSConst.m_ColorUnEditable;

                    chbCallReceiveUrgent.BackColor = SSConst.m_ColorUnEditable;
                    lblCallReceiveUrgent.BackColor = SSConst.m_ColorUnEditable;

                    chbCallSendUrgent.BackColor = SSConst.m_ColorUnEditable;
                    lblCallSendUrgent.BackColor = SSConst.m_ColorUnEditable;
                    lblMonitoredUrgent.BackColor = SSConst.m_ColorUnEditable;
                    lblTransOutputUrgent.BackColor = SSConst.m_TitleGridColor;

                    lblMonitoredPriority.BackColor = SSConst.m_ColorUnEditable;
                    lblPagingReceivePriority.BackColor = SSConst.m_ColorUnEditable;
                    lblPagingSendPriority.BackColor = SSConst.m_ColorUnEditable;
                    chbTalkPriority.BackColor = SSConst.m_ColorUnEditable;
                    lblTalkPriority.BackColor = SSConst.m_ColorUnEditable;
                    chbCallReceivePriority.BackColor = SSConst.m_ColorUnEditable;
                    lblCallReceivePriority.BackColor = SSConst.m_ColorUnEditable;
                    chbCallSendPriority.BackColor = SSConst.m_ColorUnEditable;
                    lblCallSendPriority.BackColor = SSConst.m_ColorUnEditable;
                    lblTransOutputPriority.BackColor = SSConst.m_TitleGridColor;

                    chbMonitoredNormal.BackColor = SSConst.m_ColorUnEditable;
                    lblMonitoredNormal.BackColor = SSConst.m_ColorUnEditable;
                    chbPagingReceiveNormal.BackColor = SSConst.m_ColorUnEditable;
                    lblPagingReceiveNormal.BackColor = SSConst.m_ColorUnEditable;
                    chbPagingSendNormal.BackColor = SSConst.m_ColorUnEditable;
                    lblPagingSendNormal.BackColor = SSConst.m_ColorUnEditable;
                    chbTalkNormal.BackColor = SSConst.m_ColorUnEditable;
                    lblTalkNormal.BackColor = SSConst.m_ColorUnEditable;
                    chbCallReceiveNormal.BackColor = SSConst.m_ColorUnEditable;
                    chbCallSendNormal.BackColor = SSConst.m_ColorUnEditable;
                    lblCallSendNormal.BackColor = SSConst.m_ColorUnEditable;
                    lblTransOutputNormal.BackColor = SSConst.m_TitleGridColor;

                    lblCallReceiveNormal.BackColor = SSConst.m_ColorUnEditable;
                    lblCallReceiveNormal.BackColor = SSConst.m_ColorUnEditable;
                    lblCallReceiveNormal.BackColor = SSConst.m_ColorUnEditable;


                    gdIndividualSchedule.Cols[intLoop].AllowEditing = false;
                    gdIndividualSchedule.Cols[intLoop].StyleNew.BackColor = SSConst.m_TitleGridColor;
                }

                gdIndividualSchedule.Cols[6].AllowEditing = false;
                gdIndividualSchedule.Cols[6].StyleNew.BackColor = SSConst.m_ColorEditable;

                gdIndividualSchedule.ScrollOptions = ScrollFlags.DelayedScroll | ScrollFlags.ShowScrollTips;
                gdIndividualSchedule.ScrollBars = ScrollBars.Vertical;

                int rowWidth = gdIndividualSchedule.Width - gdIndividualSchedule.DisplayRectangle.Width;
                for (int intLoop = 0; intLoop < 7; intLoop++)
                {
                    rowWidth += gdIndividualSchedule.Cols[intLoop].WidthDisplay;
                }
                gdIndividualSchedule.Width = rowWidth;

                gdIndividualSchedule.SetColsTextAlign();

                for (int intLoop = 0; intLoop < 7; intLoop++)
                {
                    gdIndividualSchedule.Cols[intLoop].AllowSorting = false;
                    gdIndividualSchedule.Cols[intLoop].AllowResizing = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                gdIndividualSchedule.EndUpdate();
            }
        }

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
