/*
 * Builds a docked panel holding three paging group boxes, one for rows and two for columns. Each
 * group has Prev, Next and Disp buttons, a text box and a red label. The panel also holds a
 * caution label and a read-only RichTextBoxEx for warning lines. InitializeComponent creates the
 * controls and takes their texts from SSConstLanguage; the constructor then sizes, places, orders
 * and styles them. All three group boxes and both caution controls start hidden, and
 * SetCautionList fills and shows the caution area from a list of strings.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;

namespace SupportTool.Controls
{
	//表用Panelクラス
	public class BasePanel : Panel
	{
		/// <summary>
		/// Controls of the row paging group; created in InitializeComponent and laid out in the
		/// constructor, so they are null until the constructor has run.
		/// </summary>
		public Button btnButtonRowsPrev;
		public Button btnButtonRowsNext;
		public Button btnButtonRowsDisp;
		public TextBox txtBoxTermRowsNo;
		public Label lblDispRows;
		public GroupBox gpDispRows;

		/// <summary>
		/// Same set for the first column paging group, placed at BUTTON_LOCATIN_PTN1.
		/// </summary>
		public Button btnButtonColsPrev;
		public Button btnButtonColsNext;
		public Button btnButtonColsDisp;
		public TextBox txtBoxTermColsNo;
		public Label lblDispCols;
		public GroupBox gpDispCols;

		/// <summary>
		/// Same set for the second column paging group, placed at BUTTON_LOCATIN_PTN2.
		/// </summary>
		public Button btnButtonColsPrev2;
		public Button btnButtonColsNext2;
		public Button btnButtonColsDisp2;
		public TextBox txtBoxTermColsNo2;
		public Label lblDispCols2;
		public GroupBox gpDispCols2;

		/// <summary>
		/// Caution count label and the box listing the cautions; both stay hidden until
		/// SetCautionList receives at least one non-empty entry.
		/// </summary>
		public Label lblCaution = null;
		public RichTextBoxEx rTextCaution = null;

		// 行データ数のLabel.location
		public const int ROW_DISP_LOCATION = 4;
		// 行データ数のGroupSize
		public const int ROW_DISP_SIZE = 360;
		// 列データ数のGroupSize
		public const int COL_DISP_SIZE_MONI = 430;
		// 表の左余白
		public const int ROW_COLS_MARGIN_SIZE = 20;
		// [Prev]と[Next]の見やすさを確保するための余白
		public const int BUTTON_MARGIN_SIZE = 10;
		//画面上のボタンの位置
		public const int BUTTON_LOCATIN_PTN1 = ROW_DISP_LOCATION + ROW_DISP_SIZE + ROW_COLS_MARGIN_SIZE;
		/// <summary>
		/// Each position adds one group width plus the left margin to the one before: PTN1 = 4 +
		/// 360 + 20 = 384, PTN2 = 384 + 360 + 20 = 764, PTN3 = 764 + 380 = 1144. PTN2_MONI uses the
		/// 430-wide group instead, giving 384 + 430 + 20 = 834.
		/// </summary>
		public const int BUTTON_LOCATIN_PTN2 = BUTTON_LOCATIN_PTN1 + ROW_DISP_SIZE + ROW_COLS_MARGIN_SIZE;
		public const int BUTTON_LOCATIN_PTN2_MONI = BUTTON_LOCATIN_PTN1 + COL_DISP_SIZE_MONI + ROW_COLS_MARGIN_SIZE;
		public const int BUTTON_LOCATIN_PTN3 = BUTTON_LOCATIN_PTN2 + ROW_DISP_SIZE + ROW_COLS_MARGIN_SIZE;
		// 警告メッセージ表示調整
		private const int MARGIN_CAUTION_WIDE = 20;
		/// <summary>
		/// Y position shared by the caution label and, after SetCautionList, by the caution text
		/// box.
		/// </summary>
		private const int CAUTION_Y_POSITION = 65;
		/// <summary>
		/// Initial width of the caution text box.
		/// </summary>
		private const int CAUTION_X_SIZE = 817;


		/// <summary>
		/// Vertical offsets in steps of 20; LOW_LABEL_Y_POSITION is also used in the constructor as
		/// the 40-pixel width of every paging button.
		/// </summary>
		public const int TOP_LABEL_Y_POSITION = 0;
		public const int MID_LABEL_Y_POSITION = 20;
		public const int LOW_LABEL_Y_POSITION = 40;
		public const int MARGIN_INTERVAL = 10;

		/// <summary>
		/// Each group box has SuspendLayout called right after it is created, and the finally block
		/// resumes all three whether or not setup fails, so adding the child controls does not lay
		/// out the group per control. Button and label texts come from
		/// SSConstLanguage.LanguageData, so they follow the loaded language data.
		/// </summary>
		private void InitializeComponent()
		{
			try
			{
				this.btnButtonRowsPrev = new System.Windows.Forms.Button();
				this.btnButtonRowsNext = new System.Windows.Forms.Button();
				this.btnButtonRowsDisp = new System.Windows.Forms.Button();
				this.txtBoxTermRowsNo = new System.Windows.Forms.TextBox();
				this.lblDispRows = new System.Windows.Forms.Label();
				this.gpDispRows = new System.Windows.Forms.GroupBox();
				this.gpDispRows.SuspendLayout();
				this.btnButtonColsPrev = new System.Windows.Forms.Button();
				this.btnButtonColsNext = new System.Windows.Forms.Button();
				this.btnButtonColsDisp = new System.Windows.Forms.Button();
				this.txtBoxTermColsNo = new System.Windows.Forms.TextBox();
				this.lblDispCols = new System.Windows.Forms.Label();
				this.gpDispCols = new System.Windows.Forms.GroupBox();
				this.gpDispCols.SuspendLayout();
				this.btnButtonColsPrev2 = new System.Windows.Forms.Button();
				this.btnButtonColsNext2 = new System.Windows.Forms.Button();
				this.btnButtonColsDisp2 = new System.Windows.Forms.Button();
				this.txtBoxTermColsNo2 = new System.Windows.Forms.TextBox();
				this.lblDispCols2 = new System.Windows.Forms.Label();
				this.gpDispCols2 = new System.Windows.Forms.GroupBox();
				this.gpDispCols2.SuspendLayout();
				this.lblCaution = new System.Windows.Forms.Label();
				this.rTextCaution = new RichTextBoxEx();

				this.btnButtonRowsPrev.BackColor = System.Drawing.SystemColors.Control;
				this.btnButtonRowsNext.BackColor = System.Drawing.SystemColors.Control;
				this.btnButtonRowsDisp.BackColor = System.Drawing.SystemColors.Control;

				this.btnButtonColsPrev.BackColor = System.Drawing.SystemColors.Control;
				this.btnButtonColsNext.BackColor = System.Drawing.SystemColors.Control;
				this.btnButtonColsDisp.BackColor = System.Drawing.SystemColors.Control;

				this.btnButtonColsPrev2.BackColor = System.Drawing.SystemColors.Control;
				this.btnButtonColsNext2.BackColor = System.Drawing.SystemColors.Control;
				this.btnButtonColsDisp2.BackColor = System.Drawing.SystemColors.Control;

				this.rTextCaution.BackColor = System.Drawing.Color.LightYellow;

				this.btnButtonRowsPrev.Text = SSConstLanguage.LanguageData.DlgCommonBtnPrevDisp;
				this.btnButtonRowsPrev.AutoSize = true;
				this.btnButtonRowsNext.Text = SSConstLanguage.LanguageData.DlgCommonBtnNextDisp;
				this.btnButtonRowsNext.AutoSize = true;
				this.btnButtonRowsDisp.Text = SSConstLanguage.LanguageData.DlgCommonBtnTermDisp;
				this.btnButtonRowsDisp.AutoSize = true;
				this.btnButtonColsPrev.Text = SSConstLanguage.LanguageData.DlgCommonBtnPrevDisp;
				this.btnButtonColsPrev.AutoSize = true;
				this.btnButtonColsNext.Text = SSConstLanguage.LanguageData.DlgCommonBtnNextDisp;
				this.btnButtonColsNext.AutoSize = true;
				this.btnButtonColsDisp.Text = SSConstLanguage.LanguageData.DlgCommonBtnTermDisp;
				this.btnButtonColsDisp.AutoSize = true;
				this.btnButtonColsPrev2.Text = SSConstLanguage.LanguageData.DlgCommonBtnPrevDisp;
				this.btnButtonColsPrev2.AutoSize = true;
				this.btnButtonColsNext2.Text = SSConstLanguage.LanguageData.DlgCommonBtnNextDisp;
				this.btnButtonColsNext2.AutoSize = true;
				this.btnButtonColsDisp2.Text = SSConstLanguage.LanguageData.DlgCommonBtnTermDisp;
				this.btnButtonColsDisp2.AutoSize = true;
				this.lblDispRows.Text = SSConstLanguage.LanguageData.DlgCommonLblDispRows;
				this.lblDispRows.Location = new System.Drawing.Point(ROW_COLS_MARGIN_SIZE, MARGIN_INTERVAL);
				this.lblDispRows.ForeColor = System.Drawing.Color.Red;
				this.lblDispRows.FlatStyle = FlatStyle.Standard;
				this.lblDispCols.Text = SSConstLanguage.LanguageData.DlgCommonLblDispCols;
				this.lblDispCols.Location = new System.Drawing.Point(ROW_COLS_MARGIN_SIZE, MARGIN_INTERVAL);
				this.lblDispCols.ForeColor = System.Drawing.Color.Red;
				this.lblDispCols.FlatStyle = FlatStyle.Standard;
				this.lblDispCols2.Text = SSConstLanguage.LanguageData.DlgCommonLblDispCols;
				this.lblDispCols2.Location = new System.Drawing.Point(ROW_COLS_MARGIN_SIZE, MARGIN_INTERVAL);
				this.lblDispCols2.ForeColor = System.Drawing.Color.Red;
				this.lblDispCols2.FlatStyle = FlatStyle.Standard;

				this.gpDispRows.Controls.Add(this.btnButtonRowsPrev);
				this.gpDispRows.Controls.Add(this.btnButtonRowsNext);
				this.gpDispRows.Controls.Add(this.btnButtonRowsDisp);
				this.gpDispRows.Controls.Add(this.txtBoxTermRowsNo);
				this.gpDispRows.Controls.Add(this.lblDispRows);

				this.gpDispCols.Controls.Add(this.btnButtonColsPrev);
				this.gpDispCols.Controls.Add(this.btnButtonColsNext);
				this.gpDispCols.Controls.Add(this.btnButtonColsDisp);
				this.gpDispCols.Controls.Add(this.txtBoxTermColsNo);
				this.gpDispCols.Controls.Add(this.lblDispCols);

				this.gpDispCols2.Controls.Add(this.btnButtonColsPrev2);
				this.gpDispCols2.Controls.Add(this.btnButtonColsNext2);
				this.gpDispCols2.Controls.Add(this.btnButtonColsDisp2);
				this.gpDispCols2.Controls.Add(this.txtBoxTermColsNo2);
				this.gpDispCols2.Controls.Add(this.lblDispCols2);

				this.Dock = System.Windows.Forms.DockStyle.Fill;
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				this.gpDispRows.ResumeLayout(false);
				this.gpDispCols.ResumeLayout(false);
				this.gpDispCols2.ResumeLayout(false);
			}
		}

		//コンストラクタ
		public BasePanel()
		{
			// Any exception is reported through SSCommon.MessageError and rethrown, so a failed
			// build stops creation of the panel.
			try
			{
				InitializeComponent();
				// Width comes from LOW_LABEL_Y_POSITION (40) and height is 20; all nine paging
				// buttons share this size.
				this.btnButtonRowsPrev.Size = new System.Drawing.Size(LOW_LABEL_Y_POSITION, 20);
				this.btnButtonRowsNext.Size = new System.Drawing.Size(LOW_LABEL_Y_POSITION, 20);
				this.btnButtonRowsDisp.Size = new System.Drawing.Size(LOW_LABEL_Y_POSITION, 20);
				this.txtBoxTermRowsNo.Size = new System.Drawing.Size(230, 20);
				this.gpDispRows.Size = new System.Drawing.Size(ROW_DISP_SIZE, 64);
				this.btnButtonColsPrev.Size = new System.Drawing.Size(LOW_LABEL_Y_POSITION, 20);
				this.btnButtonColsNext.Size = new System.Drawing.Size(LOW_LABEL_Y_POSITION, 20);
				this.btnButtonColsDisp.Size = new System.Drawing.Size(LOW_LABEL_Y_POSITION, 20);
				this.txtBoxTermColsNo.Size = new System.Drawing.Size(230, 20);
				this.gpDispCols.Size = new System.Drawing.Size(ROW_DISP_SIZE, 64);
				this.btnButtonColsPrev2.Size = new System.Drawing.Size(LOW_LABEL_Y_POSITION, 20);
				this.btnButtonColsNext2.Size = new System.Drawing.Size(LOW_LABEL_Y_POSITION, 20);
				this.btnButtonColsDisp2.Size = new System.Drawing.Size(LOW_LABEL_Y_POSITION, 20);
				this.txtBoxTermColsNo2.Size = new System.Drawing.Size(230, 20);
				this.gpDispCols2.Size = new System.Drawing.Size(ROW_DISP_SIZE, 64);
				this.rTextCaution.Size = new System.Drawing.Size(CAUTION_X_SIZE, 38);
				this.lblDispRows.TabIndex = 0;
				// Tab order inside each group is label 0, Prev 1, Next 2, text box 3, Disp 4, and
				// the groups themselves take 0, 1, 2 from left to right.
				this.btnButtonRowsPrev.Location = new System.Drawing.Point(130, 8);
				this.btnButtonRowsPrev.TabIndex = 1;
				this.btnButtonRowsPrev.TabStop = true;
				// Next is placed after Prev's current width plus BUTTON_MARGIN_SIZE; with a width
				// of 40 that is 130 + 40 + 10 = 180, so this must run after Prev's location and
				// size are set.
				this.btnButtonRowsNext.Location = new System.Drawing.Point(this.btnButtonRowsPrev.Location.X + this.btnButtonRowsPrev.Width + BUTTON_MARGIN_SIZE, 8);
				this.btnButtonRowsNext.TabIndex = 2;
				this.btnButtonRowsNext.TabStop = true;
				this.txtBoxTermRowsNo.Location = new System.Drawing.Point(10, 36);
				this.txtBoxTermRowsNo.TabIndex = 3;
				this.txtBoxTermRowsNo.TabStop = true;
				this.btnButtonRowsDisp.Location = new System.Drawing.Point(240, 34);
				this.btnButtonRowsDisp.TabIndex = 4;
				this.btnButtonRowsDisp.TabStop = true;
				this.gpDispRows.Location = new System.Drawing.Point(ROW_DISP_LOCATION, 0);
				this.gpDispRows.TabIndex = 0;
				this.gpDispRows.TabStop = true;
				this.lblDispCols.TabIndex = 0;
				this.btnButtonColsPrev.Location = new System.Drawing.Point(130, 8);
				this.btnButtonColsPrev.TabIndex = 1;
				this.btnButtonColsPrev.TabStop = true;
				this.btnButtonColsNext.Location = new System.Drawing.Point(this.btnButtonColsPrev.Location.X + this.btnButtonColsPrev.Width + BUTTON_MARGIN_SIZE, 8);
				this.btnButtonColsNext.TabIndex = 2;
				this.btnButtonColsNext.TabStop = true;
				this.txtBoxTermColsNo.Location = new System.Drawing.Point(10, 36);
				this.txtBoxTermColsNo.TabIndex = 3;
				this.txtBoxTermColsNo.TabStop = true;
				this.btnButtonColsDisp.Location = new System.Drawing.Point(240, 34);
				this.btnButtonColsDisp.TabIndex = 4;
				this.btnButtonColsDisp.TabStop = true;
				// The column groups sit at fixed x positions 384 and 764, to the right of the row
				// group at x = 4.
				this.gpDispCols.Location = new System.Drawing.Point(BUTTON_LOCATIN_PTN1, 0);
				this.gpDispCols.TabIndex = 1;
				this.gpDispCols.TabStop = true;
				this.lblDispCols2.TabIndex = 0;
				this.btnButtonColsPrev2.Location = new System.Drawing.Point(130, 8);
				this.btnButtonColsPrev2.TabIndex = 1;
				this.btnButtonColsPrev2.TabStop = true;
				this.btnButtonColsNext2.Location = new System.Drawing.Point(this.btnButtonColsPrev2.Location.X + this.btnButtonColsPrev2.Width + BUTTON_MARGIN_SIZE, 8);
				this.btnButtonColsNext2.TabIndex = 2;
				this.btnButtonColsNext2.TabStop = true;
				this.txtBoxTermColsNo2.Location = new System.Drawing.Point(10, 36);
				this.txtBoxTermColsNo2.TabIndex = 3;
				this.txtBoxTermColsNo2.TabStop = true;
				this.btnButtonColsDisp2.Location = new System.Drawing.Point(240, 34);
				this.btnButtonColsDisp2.TabIndex = 4;
				this.btnButtonColsDisp2.TabStop = true;
				this.gpDispCols2.Location = new System.Drawing.Point(BUTTON_LOCATIN_PTN2, 0);
				this.gpDispCols2.TabIndex = 2;
				this.gpDispCols2.TabStop = true;
				this.lblCaution.Location = new System.Drawing.Point(MARGIN_INTERVAL, CAUTION_Y_POSITION);
				// This starting position is replaced in SetCautionList, which moves the box to
				// just after the caution label.
				this.rTextCaution.Location = new System.Drawing.Point(50 , 63);
				this.btnButtonRowsPrev.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F, FontStyle.Regular);
				this.btnButtonRowsNext.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F, FontStyle.Regular);
				this.btnButtonRowsDisp.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F, FontStyle.Regular);
				this.txtBoxTermRowsNo.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F,  FontStyle.Regular);
				this.lblDispRows.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 12F, FontStyle.Regular);
				this.btnButtonColsPrev.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F, FontStyle.Regular);
				this.btnButtonColsNext.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F, FontStyle.Regular);
				this.btnButtonColsDisp.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F, FontStyle.Regular);
				this.txtBoxTermColsNo.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F, FontStyle.Regular);
				this.lblDispCols.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 12F, FontStyle.Regular);
				this.btnButtonColsPrev2.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F, FontStyle.Regular);
				this.btnButtonColsNext2.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F, FontStyle.Regular);
				this.btnButtonColsDisp2.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F, FontStyle.Regular);
				this.txtBoxTermColsNo2.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F, FontStyle.Regular);
				this.lblDispCols2.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 12F, FontStyle.Regular);
				this.lblCaution.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F, FontStyle.Regular);
				this.lblCaution.ForeColor = System.Drawing.Color.Red;
				this.rTextCaution.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F, FontStyle.Regular);

				// Limits typed input in each jump text box to 32 characters.
				this.txtBoxTermRowsNo.MaxLength = 32;
				this.txtBoxTermColsNo.MaxLength = 32;
				this.txtBoxTermColsNo2.MaxLength = 32;
				// Visible
				this.btnButtonRowsPrev.Visible = true;
				this.btnButtonRowsNext.Visible = true;
				this.btnButtonRowsDisp.Visible = true;
				this.txtBoxTermRowsNo.Visible = true;
				this.lblDispRows.Visible = true;
				this.lblDispRows.AutoSize = true;
				// The groups are hidden even though their children are set visible, so the
				// children show as soon as a group is made visible.
				this.gpDispRows.Visible = false;
				this.btnButtonColsPrev.Visible = true;
				this.btnButtonColsNext.Visible = true;
				this.btnButtonColsDisp.Visible = true;
				this.txtBoxTermColsNo.Visible = true;
				this.lblDispCols.Visible = true;
				this.lblDispCols.AutoSize = true;
				this.gpDispCols.Visible = false;
				this.btnButtonColsPrev2.Visible = true;
				this.btnButtonColsNext2.Visible = true;
				this.btnButtonColsDisp2.Visible = true;
				this.txtBoxTermColsNo2.Visible = true;
				this.lblDispCols2.Visible = true;
				this.lblDispCols2.AutoSize = true;
				this.gpDispCols2.Visible = false;
				this.lblCaution.Visible = false;
				this.lblCaution.AutoSize = true;
				this.rTextCaution.Visible = false;
				this.rTextCaution.ForeColor = System.Drawing.Color.Red;
				this.rTextCaution.Multiline = true;
				this.rTextCaution.ReadOnly = true;
				// Read-only with a forced vertical scroll bar, so long caution lists scroll inside
				// the fixed 38-pixel height.
				this.rTextCaution.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;

				// Shows the default arrow cursor over the box rather than the text cursor.
				this.rTextCaution.Cursor = System.Windows.Forms.Cursors.Default;
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
				throw;
			}
		}

		/// <summary>
		/// Null or empty entries are dropped and the rest are numbered from 1, e.g. ["a", "", "b"]
		/// gives lines "1. a" and "2. b" and a label ending in ":2". An empty list, or one with
		/// only empty entries, returns without touching the current display, so earlier cautions
		/// stay shown. Exceptions, including those from a null list, are reported through
		/// SSCommon.MessageError and not rethrown.
		/// </summary>
		public void SetCautionList(List<string> aryCaution)
		{
			try
			{
				if (aryCaution.Count == 0)
				{
					return;
				}
				List<string> lCaution = new List<string>();
				for (int i = 0; i < aryCaution.Count; i++)
				{
					if (!string.IsNullOrEmpty(aryCaution[i]))
					{
						lCaution.Add(aryCaution[i]);
					}
				}
				if (lCaution.Count == 0)
				{
					return;
				}
				string strCaution = string.Empty;
				string[] mess = new string[lCaution.Count];
				for (int i = 0; i < lCaution.Count; i++)
				{
					strCaution = SSCommon.TryParseString((i + 1)) + ". " + lCaution[i];
					mess.SetValue(strCaution, i);
				}
				this.lblCaution.Text = SSConstLanguage.LanguageData.SelLinkCautionCnt + ":" + SSCommon.TryParseString(lCaution.Count);
				this.lblCaution.Visible = true;
				this.rTextCaution.Lines = mess;
				// Selecting all text lets SelectionFont apply the font to every line; Select(0, 0)
				// then clears the selection and puts the caret at the start.
				this.rTextCaution.SelectAll();
				this.rTextCaution.SelectionFont = new Font(SSCommon.g_DefaultFont, 9, FontStyle.Regular);
				this.rTextCaution.Select(0, 0);
				// Placed at the label's width plus 20, so it follows the label text that was set
				// just before.
				this.rTextCaution.Location = new System.Drawing.Point(lblCaution.Width + MARGIN_CAUTION_WIDE, CAUTION_Y_POSITION);
				this.rTextCaution.Visible = true;
				//明細グリッドの横スクロール対応(Right追加)
				this.rTextCaution.Anchor = (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}
	}
}
