/*
 * Builds the group settings panel. After the designer layout loads, it sets every label to the
 * application default font, fills the captions from the language data, and prepares a grid whose
 * first column labels the group number, name, furigana and total rows. The constructor runs the
 * designer setup, then the font and text pass, then the grid setup, and only then puts the grid
 * inside plGroupGrid. The grid is created with the control and exposed read-only, so outside code
 * works on that same instance. Each step reports its errors through MessageError.
 */
using System;
using C1.Win.C1FlexGrid;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.ConfigFiles;
using SupportTool.Commons;
using static SupportTool.Commons.SSCommon;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Controls
{
    public partial class Group : UserControl
    {
        #region Constant
        //==========================================================
        //共通関数で使用する項目index
        //==========================================================
        public const int ROWS_COUNT = 8;
        /// <summary>
        /// Rows 0–3 are header rows. The next four, the label rows 4–7, are frozen so they stay in
        /// view while the grid scrolls vertically. With ROWS_COUNT = 8, the grid starts with no row
        /// below them.
        /// </summary>
        public const int ROWS_FIXED = 4;
        public const int ROWS_FROZEN = 4;
        public const int COLS_BASIC_INFO = 5;

        /// <summary>
        /// Row indices of the label rows, each captioned in column 0 by InitializeGroupListGrid.
        /// ROW_DATA_START is 8, equal to ROWS_COUNT, so it is the first index past the initial
        /// rows.
        /// </summary>
        public const int ROW_GROUP_NO = 4;
        public const int ROW_GROUP_NAME = 5;
        public const int ROW_GROUP_KANA = 6;
        public const int ROW_TOTAL = 7;
        public const int ROW_DATA_START = 8;

        public const int COL_IP_TERM_CHECK = 4;

        /// <summary>
        /// Width in pixels of column 0, which holds the row captions, and the height given to the
        /// furigana row.
        /// </summary>
        private const int WIDTH_CONST = 110;
        private const int HEIGHT_GROUP_KANA = 40;

        #endregion
        #region Propery Of Base
        //================================================
        // グループ内グリッド
        //================================================
        private BaseGrid m_GroupListGrid = new BaseGrid();

        /// <summary>
        /// Has no setter, so callers always see the one grid instance that the panel hosts.
        /// </summary>
        public BaseGrid GroupListGrid
        {
            get { return this.m_GroupListGrid; }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Order matters: the designer controls must exist before fonts and texts change. A grid
        /// setup error is rethrown into this catch, which skips the Add below and leaves
        /// plGroupGrid empty.
        /// </summary>
        public Group()
        {
            try
            {
                //デザイナーで設定したコントロールを読込
                InitializeComponent();

                //画面表示初期化(ﾌｫﾝﾄ変更とラベル表示用)
                InitializeFontAndLabelText();

                //グループ内リスト
                InitializeGroupListGrid();

                plGroupGrid.Controls.Add(m_GroupListGrid);
            }
            catch (Exception ex)
            {
                MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion
        #region Method
        /// <summary>
        /// グラフィックカードなどのハードウェアを原因としているのかはっきりとした原因は分からないのですが、
        /// ユーザー設定の拡大率が125％や150％に設定している方がフォームを開いた時に「Component Initialization Error」という画面を見る事が今まで何件かございました。
        /// initializecomponentより後にサイズ変更
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            try
            {
                // フォント設定
                this.lblGroup.Font = new Font(g_DefaultFont, 14.25F);
                this.lblRangeNotes1.Font = new Font(g_DefaultFont, 9F);
                this.lblFontNotes.Font = new Font(g_DefaultFont, 9F);
                this.lblRangeNotes2.Font = new Font(g_DefaultFont, 9F);
                this.lblGroupNotes1.Font = new Font(g_DefaultFont, 9F);
                this.lblGroupNotes2.Font = new Font(g_DefaultFont, 9F);
                this.lblGroupNotes3.Font = new Font(g_DefaultFont, 9F);
                // The grid field is created at declaration, so its Normal style can take the font
                // here even though InitializeGroupListGrid has not run yet.
                this.m_GroupListGrid.Styles[CellStyleEnum.Normal].Font = new Font(g_DefaultFont, 9F);

                //多国語対応
                this.lblGroup.Text = LanguageData.DtlCmnLblTitleMark + MainDataList.TreeMenuNodes["SI_CALL_GROUP_INFO"].NodeText;
                this.lblRangeNotes1.Text = LanguageData.SiLblGroupRangeNotes1;
                // The font warning text holds a [ReplaceString] placeholder, which is filled with
                // the grid's group name caption so the warning names that field.
                this.lblFontNotes.Text = LanguageData.DtlValidationFont2.Replace("[ReplaceString]", LanguageData.DlgGridGroupName);
                this.lblRangeNotes2.Text = LanguageData.SiLblGroupRangeNotes2;
                this.lblGroupNotes1.Text = LanguageData.SelListCommon_2;
                this.lblGroupNotes2.Text = LanguageData.SelListIPTermAnnotation;
                this.lblGroupNotes3.Text = LanguageData.SelListIPTermCount;

                // 改行処理
                lineShape1.Y1 = this.lblGroup.Location.Y + (this.lblGroup.Height / 2);
                // Centers the divider line on the title label after its new font may have resized
                // it. For example, Y = 20 and Height = 19 give Y1 = 20 + 9 = 29 by integer
                // division.
                lineShape1.Y2 = lineShape1.Y1;

                // 他言語はサイズを切る
                // [1]台湾、[6]韓国、[7]日本 以外
                if (!(MainDataList.SupportData.Language.Equals("1")
                    || MainDataList.SupportData.Language.Equals("7")
                    || MainDataList.SupportData.Language.Equals("6")))
                {
                    this.lblRangeNotes2.Visible = false;
                    this.lblGroupNotes1.Location = new Point(this.lblGroupNotes1.Location.X, this.lblGroupNotes1.Location.Y - 16);
                    this.lblGroupNotes2.Location = new Point(this.lblGroupNotes2.Location.X, this.lblGroupNotes2.Location.Y - 16);
                    this.lblGroupNotes3.Location = new Point(this.lblGroupNotes3.Location.X, this.lblGroupNotes3.Location.Y - 16);
                    this.gpGroup.Location = new Point(this.gpGroup.Location.X, this.gpGroup.Location.Y - 16);
                    this.Height -= 16;
                }
            }
            catch (Exception ex)
            {
                // Reported and not rethrown, so the constructor still goes on to set up the grid.
                MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// グループ一覧グリッド初期化
        /// </summary>
        private void InitializeGroupListGrid()
        {
            try
            {
                // Redraw stays suspended until EndUpdate in the finally block, which runs even
                // when the error is rethrown.
                m_GroupListGrid.BeginUpdate();
                m_GroupListGrid.AllowMergingFixed = AllowMergingEnum.FixedOnly;
                // Fixed rows may merge among themselves, while other cells merge only where a row
                // or column sets AllowMerging, as header row 2 does next.
                m_GroupListGrid.AllowMerging = AllowMergingEnum.Custom;

                m_GroupListGrid.Rows.Count = ROWS_COUNT;
                m_GroupListGrid.Rows.Fixed = ROWS_FIXED;
                m_GroupListGrid.Rows.Frozen = ROWS_FROZEN;

                // ヘッダ作成
                m_GroupListGrid.MakeHeader();

                // ヘッダーのマージ対象を指定
                m_GroupListGrid.Rows[2].AllowMerging = true;

                // Each label row gets its caption in column 0 from the language data.
                m_GroupListGrid.SetData(ROW_GROUP_NO, 0, LanguageData.DlgGridGroupNo);
                m_GroupListGrid.SetData(ROW_GROUP_NAME, 0, LanguageData.DlgGridGroupName);
                m_GroupListGrid.SetData(ROW_GROUP_KANA, 0, LanguageData.DlgGridFurigana);
                m_GroupListGrid.SetData(ROW_TOTAL, 0, LanguageData.DlgGridTotal);

                // 各行・列のサイズ
                m_GroupListGrid.Cols[0].Width = WIDTH_CONST;
                m_GroupListGrid.Rows[ROW_GROUP_KANA].Height = HEIGHT_GROUP_KANA;
                // Only the number and name rows can be edited; the furigana and total rows are
                // read-only.
                m_GroupListGrid.Rows[ROW_GROUP_NO].AllowEditing = true;
                m_GroupListGrid.Rows[ROW_GROUP_NAME].AllowEditing = true;
                m_GroupListGrid.Rows[ROW_GROUP_KANA].AllowEditing = false;
                m_GroupListGrid.Rows[ROW_TOTAL].AllowEditing = false;

                // The counter named col walks row indices 4 through 7. Because of the AllowEditing
                // flags just set, rows 4 and 5 get the editable color and rows 6 and 7 the title
                // color.
                for (int col = ROW_GROUP_NO; col <= ROW_TOTAL; col++)
                {
                    // 編集可能なら背景色を変える
                    if (m_GroupListGrid.Rows[col].AllowEditing)
                    {
                        m_GroupListGrid.Rows[col].StyleNew.BackColor = SSConst.m_ColorEditable;
                    }
                    else
                    {
                        m_GroupListGrid.Rows[col].StyleNew.BackColor = SSConst.m_TitleGridColor;
                    }
                }

                // Fills plGroupGrid once added there, with both scroll bars always shown and
                // scrolling applied on thumb release.
                m_GroupListGrid.Dock = System.Windows.Forms.DockStyle.Fill;
                m_GroupListGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible | C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
                m_GroupListGrid.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            }
            catch (Exception ex)
            {
                MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                // Rethrown after reporting, so the constructor's catch also sees the failure and
                // does not add the grid to the panel.
                throw;
            }
            finally
            {
                m_GroupListGrid.EndUpdate();
            }
        }
        #endregion
    }
}
