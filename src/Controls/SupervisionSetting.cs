/*
 * Builds a settings panel with two groups, automatic line monitoring and automatic failure
 * monitoring, each holding interval and day combo boxes and an hour/minute start-time pair. The
 * constructor first creates the designer layout, then swaps in the shared default font and
 * language-specific label texts, and finally re-centers the blue divider line on the title. Any
 * exception in either step is handed to SSCommon.MessageError instead of escaping the constructor.
 * The combo boxes are public and get no items here, so filling and reading them is left to
 * callers.
 */
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using System;

namespace SupportTool.Controls
{
    /**
    *****************************************************************************************
    * @brief Class with design of Supervision Setting
    * @from 2019/02/18
    * @date 2019/02/18
    * @since 1.0.0
    * @attention none
    * @note none
    *****************************************************************************************
    */
    public partial class SupervisionSetting : System.Windows.Forms.UserControl
    {
        /**
        *************************************************************************************
        * @brief SupervisionSetting UserControl constructor
        *************************************************************************************
        */
        public SupervisionSetting()
        {
            // If the designer step fails, the exception is reported here and construction still
            // completes, so the control can be left partly built.
            try
            {
                // Must run first, because it creates every label, combo box and the line shape
                // that the next call assigns to; if the order were reversed, those fields would
                // still be null.
                this.InitializeComponent();
                // Replaces the designer's fixed font family and its hard-coded texts at run time.
                this.InitializeFontAndLabelText();
            }
            catch (Exception _e)
            {
                // Reports with this class's name and the constructor's method name.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, _e);
            }
        }

        /**
        *************************************************************************************
        * @brief Set font for label
        * @return none
        * @attention none
        * @note none
        *************************************************************************************
        */
        private void InitializeFontAndLabelText()
        {
            // This method has its own catch, so a failure such as a missing TreeMenuNodes key or
            // language entry is reported from here. The constructor never sees it, and every
            // assignment after the failing one is skipped.
            try
            {
                // Font setting
                this.lblSupervisionSetting.Font                 = new System.Drawing.Font(SSCommon.g_DefaultFont, 14.25F);
                // Only the font family changes. The title above keeps its 14.25-point size, and
                // every other control gets 9 points.
                this.lblLineSetting.Font                        = new System.Drawing.Font(SSCommon.g_DefaultFont,  9.00F);
                this.cmbLineInterval.Font                       = new System.Drawing.Font(SSCommon.g_DefaultFont,  9.00F);
                this.cmbLineDay.Font                            = new System.Drawing.Font(SSCommon.g_DefaultFont,  9.00F);
                this.lblLineSettingNotes.Font                   = new System.Drawing.Font(SSCommon.g_DefaultFont,  9.00F);
                this.lblLineStartTime.Font                      = new System.Drawing.Font(SSCommon.g_DefaultFont,  9.00F);
                this.cmbLineStartHour.Font                      = new System.Drawing.Font(SSCommon.g_DefaultFont,  9.00F);
                this.lblLineStartHour.Font                      = new System.Drawing.Font(SSCommon.g_DefaultFont,  9.00F);
                this.cmbLineStartMinute.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont,  9.00F);
                this.lblLineStartMinute.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont,  9.00F);
                this.lblLineStartTimeNotes.Font                 = new System.Drawing.Font(SSCommon.g_DefaultFont,  9.00F);
                this.lblFailureSetting.Font                     = new System.Drawing.Font(SSCommon.g_DefaultFont,  9.00F);
                this.cmbFailureInterval.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont,  9.00F);
                this.cmbFailureDay.Font                         = new System.Drawing.Font(SSCommon.g_DefaultFont,  9.00F);
                this.lblFailureSettingNotes.Font                = new System.Drawing.Font(SSCommon.g_DefaultFont,  9.00F);
                this.lblFailureStartTime.Font                   = new System.Drawing.Font(SSCommon.g_DefaultFont,  9.00F);
                this.cmbFailureStartHour.Font                   = new System.Drawing.Font(SSCommon.g_DefaultFont,  9.00F);
                this.lblFailureStartHour.Font                   = new System.Drawing.Font(SSCommon.g_DefaultFont,  9.00F);
                this.cmbFailureStartMinute.Font                 = new System.Drawing.Font(SSCommon.g_DefaultFont,  9.00F);
                this.lblFailureStartMinute.Font                 = new System.Drawing.Font(SSCommon.g_DefaultFont,  9.00F);
                this.lblFailureStartTimeNotes.Font              = new System.Drawing.Font(SSCommon.g_DefaultFont,  9.00F);
                // Label text setting
                this.lblSupervisionSetting.Text                 = SSConstLanguage.LanguageData.DtlCmnLblTitleMark + MainDataList.TreeMenuNodes["DS_AUTO_LINE_SUPERVISION_INTERVAL"].NodeText;
                // The title line above joins the title mark with a tree menu node's text. The line
                // and failure groups share the same hour, minute and both notes entries.
                this.lblLineSetting.Text                        = SSConstLanguage.LanguageData.DsLblSupervisionLineSetting;
                this.lblLineStartTime.Text                      = SSConstLanguage.LanguageData.DsLblSupervisionLineStartTime;
                this.lblLineStartHour.Text                      = SSConstLanguage.LanguageData.DtlCommonLblHour;
                this.lblLineStartMinute.Text                    = SSConstLanguage.LanguageData.DtlCommonLblMinute;
                this.lblLineSettingNotes.Text                   = SSConstLanguage.LanguageData.DsLblSupervisionSettingNotes;
                this.lblLineStartTimeNotes.Text                 = SSConstLanguage.LanguageData.DsLblSupervisionStartTimeNotes;
                this.lblFailureSetting.Text                     = SSConstLanguage.LanguageData.DsLblSupervisionFailureSetting;
                this.lblFailureStartTime.Text                   = SSConstLanguage.LanguageData.DsLblSupervisionFailureStartTime;
                this.lblFailureStartHour.Text                   = SSConstLanguage.LanguageData.DtlCommonLblHour;
                this.lblFailureStartMinute.Text                 = SSConstLanguage.LanguageData.DtlCommonLblMinute;
                this.lblFailureSettingNotes.Text                = SSConstLanguage.LanguageData.DsLblSupervisionSettingNotes;
                this.lblFailureStartTimeNotes.Text              = SSConstLanguage.LanguageData.DsLblSupervisionStartTimeNotes;
                // Centers the line vertically on the title. With the designer's values, Y=20 and
                // height 19, this gives 20 + 19/2 = 29 in integer math. It must follow the font
                // and text changes, because the AutoSize title's height can change with them.
                this.lineShape1.Y1 = this.lblSupervisionSetting.Location.Y + (this.lblSupervisionSetting.Height / 2);
                // Setting Y2 equal to Y1 keeps the line horizontal.
                this.lineShape1.Y2 = this.lineShape1.Y1;
            }
            catch (Exception _e)
            {
                // Reports with this method's name, not the constructor's.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, _e);
            }
        }
    }
}
