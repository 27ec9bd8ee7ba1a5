/*
 * Builds the custom sound registration page, which is a panel holding a sound list grid beside a
 * set of red note labels. The constructor first runs the designer layout. It then replaces the
 * label fonts and texts with the shared default font and language strings, shapes the grid's
 * columns, and last docks the grid into the panel. The grid starts with only its header row. The
 * public column constants and SD_GRID_COL let callers address cells through SoundListGrid. Errors
 * in these steps go to SSCommon.MessageError and do not leave the constructor.
 */
using C1.Win.C1FlexGrid;
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;

#pragma warning disable CS1591
namespace SupportTool.Controls
{
	public partial class UserSound : UserControl
	{
        #region Constant

        /// <summary>
        /// Row 0 is the caption row that InitializeGrid fills with header texts.
        /// </summary>
        public const int ROWS_TITLE = 0;
        public const int WIDTH_MARGIN = 4;
        public const int HEIGHT_MARGIN = 3;
        public const int ROWS_HEADER = 1;
        /// <summary>
        /// ROWS_COUNT equals ROWS_FIEXD, so the grid begins with its single fixed header row and no
        /// data rows.
        /// </summary>
        public const int ROWS_COUNT = 1;
        private const int COLS_COUNT = 6;
        private const int ROWS_FIEXD = 1;
        private const int ROW_FROZEN = 0;
        public const int COLS_FIEXD = 0;
        /// <summary>
        /// Column indexes run 0 to 5, matching COLS_COUNT of 6; COL_FULL_PATH is the last one and
        /// is hidden.
        /// </summary>
        public const int COL_NUMBER = 0;
        public const int COL_NAME = 1;
        public const int COL_FILE = 2;
        public const int COL_DIALOG = 3;
        public const int COL_DELETE = 4;
        public const int COL_FULL_PATH = 5;

        /// <summary>
        /// 保存・読込で使う列（UserSounds の値: 行番号, 名称, ファイル, カスタム）
        /// </summary>
        public enum SD_GRID_COL
        {
            /// <summary>
            /// Each member maps onto a grid column index, for example CUSTOM is 4, the COL_DELETE
            /// column. Column 3, the dialog column, has no member here.
            /// </summary>
            HIDDEN_FILE_NAME = COL_NUMBER,
            BELL = COL_NAME,
            FILE_NAME = COL_FILE,
            CUSTOM = COL_DELETE,
            FILE_PATH = COL_FULL_PATH
        }
        #endregion Constant

        #region property  
        /// <summary>
        /// Returns the one grid instance created by the field initializer, the same grid that is
        /// docked into plUserSound.
        /// </summary>
        public BaseGrid SoundListGrid { get { return m_SoundListGrid; } }

        /// <summary>
        /// The field initializer runs before the constructor body, so InitializeFontAndLabelText
        /// can already set the grid's style font.
        /// </summary>
        private BaseGrid m_SoundListGrid = new BaseGrid();

        #endregion property

        /// <summary>
        /// User sound control
        /// </summary>
        public UserSound()
        {
            try
            {
                // The order matters: labels must exist before their fonts and texts are set, and
                // the grid is shaped before it is added to the panel.
                InitializeComponent();
                InitializeFontAndLabelText();
                InitializeGrid();
                //Add GRID control into panel
                plUserSound.Controls.Add(m_SoundListGrid);
            }
            catch (Exception ex)
            {
                // The error is reported and not rethrown, so the control is still created with
                // whatever steps had finished.
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        #region FlexGrid

        /// <summary>
        /// Initialize Grid
        /// </summary>
        private void InitializeGrid()
        {
            try
            {
                // BeginUpdate holds off repainting during setup and is paired with EndUpdate in
                // the finally block.
                m_SoundListGrid.BeginUpdate();
                //Set GRID Size
                m_SoundListGrid.Dock = DockStyle.Fill;

                m_SoundListGrid.ScrollOptions =
                    C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;

                // With one row that is also fixed, only the caption row exists until rows are
                // added elsewhere.
                m_SoundListGrid.Rows.Count = ROWS_COUNT;
                m_SoundListGrid.Rows.Fixed = ROWS_FIEXD;
                m_SoundListGrid.Rows.Frozen = ROW_FROZEN;

                m_SoundListGrid.Cols.Count = COLS_COUNT;
                m_SoundListGrid.Cols.Fixed = COLS_FIEXD;
                m_SoundListGrid.Cols.Frozen = COLS_FIEXD;

                // Column names come from the same SSConst keys that pick captions and widths
                // below, so the name, caption and width of each column stay matched.
                m_SoundListGrid.Cols[COL_NUMBER].Name = SSConst.USND_NUM;
                m_SoundListGrid.Cols[COL_NAME].Name = SSConst.USND_NAME;
                m_SoundListGrid.Cols[COL_FILE].Name = SSConst.USND_FILE;
                m_SoundListGrid.Cols[COL_DIALOG].Name = SSConst.USND_DLG;
                m_SoundListGrid.Cols[COL_DELETE].Name = SSConst.USND_DEL;

                // Captions are written into row 0 from MainDataList.HeaderCaptions. The hidden
                // full path column gets no caption.
                m_SoundListGrid.SetData(ROWS_TITLE, COL_NUMBER, MainDataList.HeaderCaptions[SSConst.USND_NUM].Code1);
                m_SoundListGrid.SetData(ROWS_TITLE, COL_NAME, MainDataList.HeaderCaptions[SSConst.USND_NAME].Code1);
                m_SoundListGrid.SetData(ROWS_TITLE, COL_FILE, MainDataList.HeaderCaptions[SSConst.USND_FILE].Code1);
                m_SoundListGrid.SetData(ROWS_TITLE, COL_DIALOG, MainDataList.HeaderCaptions[SSConst.USND_DLG].Code1);
                m_SoundListGrid.SetData(ROWS_TITLE, COL_DELETE, MainDataList.HeaderCaptions[SSConst.USND_DEL].Code1);

                m_SoundListGrid.Cols[COL_NUMBER].Width = MainDataList.HeaderStyles[SSConst.USND_NUM].Width;
                m_SoundListGrid.Cols[COL_NAME].Width = MainDataList.HeaderStyles[SSConst.USND_NAME].Width;
                m_SoundListGrid.Cols[COL_FILE].Width = MainDataList.HeaderStyles[SSConst.USND_FILE].Width;
                m_SoundListGrid.Cols[COL_DIALOG].Width = MainDataList.HeaderStyles[SSConst.USND_DLG].Width;
                m_SoundListGrid.Cols[COL_DELETE].Width = MainDataList.HeaderStyles[SSConst.USND_DEL].Width;
                lblAttachmentMark.BackColor = SSConst.m_TitleGridColor;
                // StyleNew creates a column style when the column has none, so the back color can
                // be set on the file column.
                m_SoundListGrid.Cols[COL_FILE].StyleNew.BackColor = SSConst.m_TitleGridColor;
                m_SoundListGrid.Cols[COL_DIALOG].Style.BackColor = SSConst.m_TitleGridColor;
                m_SoundListGrid.Cols[COL_DELETE].Style.BackColor = SSConst.m_TitleGridColor;


                // In C1FlexGrid a Boolean column shows as a check box, so the delete column is
                // toggled and not typed.
                m_SoundListGrid.Cols[COL_DELETE].DataType = typeof(System.Boolean);
                m_SoundListGrid.Cols[COL_NUMBER].TextAlign = TextAlignEnum.LeftCenter;
                m_SoundListGrid.Cols[COL_FILE].TextAlign = TextAlignEnum.LeftCenter;
                m_SoundListGrid.Cols[COL_NAME].TextAlign = TextAlignEnum.LeftCenter;
                m_SoundListGrid.Cols[COL_DELETE].TextAlign = TextAlignEnum.CenterCenter;
                m_SoundListGrid.Cols[COL_DIALOG].TextAlign = TextAlignEnum.CenterCenter;
                m_SoundListGrid.Cols[COL_DIALOG].ImageAlign = ImageAlignEnum.CenterCenter;
                m_SoundListGrid.Cols[COL_DIALOG].StyleNew.BackgroundImageLayout = ImageAlignEnum.Stretch;
                // The file and dialog cells cannot be typed into.
                m_SoundListGrid.Cols[COL_FILE].AllowEditing = false;
                // The full path stays in the grid as data but is not shown.
                m_SoundListGrid.Cols[COL_FULL_PATH].Visible = false;
                m_SoundListGrid.Cols[COL_DIALOG].AllowEditing = false;
                //Disable Sort for COL
                for (int iCount = 0; iCount < m_SoundListGrid.Cols.Count; iCount++)
                {
                    // Sorting is turned off for all six columns, the hidden one included.
                    m_SoundListGrid.Cols[iCount].AllowSorting = false;
                }
                // This replaces the earlier DelayedScroll setting and also keeps the scroll bars
                // always shown.
                m_SoundListGrid.ScrollOptions =
                    C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll |
                    C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;

                m_SoundListGrid.ScrollBars = ScrollBars.Both;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
                // The error is rethrown after reporting, so the constructor's catch also receives
                // it.
                throw;
            }
            finally
            {
                // EndUpdate runs even when setup throws, so the grid does not stay with repainting
                // suspended.
                m_SoundListGrid.EndUpdate();
            }
        }

        #endregion

        /// <summary>
        /// Initialize all screen element font
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            try
            {
                // Replaces the designer fonts with the shared default face at the same sizes,
                // 14.25 for the title and 9 for the rest.
                lblCustomSoundRegistration.Font = new Font(SSCommon.g_DefaultFont, 14.25f);
                lblFontNotes.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblAttachmentMark.Font = new Font(SSCommon.g_DefaultFont, 9f);
                m_SoundListGrid.Styles[0].Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblCustomSoundNotes.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblCustomSoundNotes2.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblVolumeNotes.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblCustomSoundFileNotes.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblCustomSoundFile1.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblCustomSoundFile6.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblCustomSoundFile2.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblCustomSoundFile3.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblCustomSoundFile4.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblCustomSoundFile5.Font = new Font(SSCommon.g_DefaultFont, 9f);
                //Initialize screen label text
                lblCustomSoundRegistration.Text = SSConstLanguage.LanguageData.DtlCmnLblTitleMark + MainDataList.TreeMenuNodes[SSConst.SI_USR_SOUND_SET_NO].NodeText;
                lblFontNotes.Text = SSConstLanguage.LanguageData.DtlValidationFont6;
                lblAttachmentMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                lblCustomSoundNotes.Text = SSConstLanguage.LanguageData.SiLblCustomSoundNotes;
                lblCustomSoundNotes2.Text = SSConstLanguage.LanguageData.SelLinkUploadUserSound;
                lblVolumeNotes.Text=SSConstLanguage.LanguageData.SiLblCustomSoundVolumeNotes;
                lblCustomSoundFileNotes.Text = SSConstLanguage.LanguageData.SiLblCustomSoundFileNotes;
                lblCustomSoundFile1.Text = SSConstLanguage.LanguageData.SiLblCustomSoundFile1;
                lblCustomSoundFile6.Text = SSConstLanguage.LanguageData.SiLblCustomSoundFile6;
                lblCustomSoundFile2.Text = SSConstLanguage.LanguageData.SiLblCustomSoundFile2;
                lblCustomSoundFile3.Text = SSConstLanguage.LanguageData.SiLblCustomSoundFile3;
                lblCustomSoundFile4.Text = SSConstLanguage.LanguageData.SiLblCustomSoundFile4;
                // This label takes the "5A" language string and not a plain "5" one.
                lblCustomSoundFile5.Text = SSConstLanguage.LanguageData.SiLblCustomSoundFile5A;

                // Spill lets text in a fixed cell run into empty neighbouring cells. The loop then
                // enables merging on the one fixed row.
                m_SoundListGrid.AllowMergingFixed = AllowMergingEnum.Spill;
                // This loop runs before InitializeGrid sets Rows.Count, so it depends on row 0
                // existing in the grid as first built.
                for (int iCount = 0; iCount < ROWS_FIEXD; iCount++)
                {
                    m_SoundListGrid.Rows[iCount].AllowMerging = true;
                }
                // This is computed after the label's text and font are set, so its AutoSize width
                // is current. With a width of 17: X = 49 + 1259 - 17 - 5 - 18 = 1268, and Y = 133
                // + 5 = 138, at the panel's top right.
                lblAttachmentMark.Location = new Point(plUserSound.Location.X + plUserSound.Width - lblAttachmentMark.Width - 5 - 18, plUserSound.Location.Y + 5);
                // This puts the rule line at the title label's vertical middle. With the designer
                // values 20 and 19, the result is 20 + 19/2 = 29 by integer division. Setting Y2
                // to the same value keeps the line level.
                lineShape1.Y1 = lblCustomSoundRegistration.Location.Y + lblCustomSoundRegistration.Height / 2;
                lineShape1.Y2 = lineShape1.Y1;

            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }
    }
}
#pragma warning restore CS1591
