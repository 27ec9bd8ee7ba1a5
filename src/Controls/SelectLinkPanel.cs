using SupportTool.Commons;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    /// <summary>
    /// SelectLinkPanelの説明です
    /// </summary>
    public partial class SelectLinkPanel : Panel
    {
        #region メンバ変数

        /// <summary>
        ///  決定ボタン
        /// </summary>
        private Button btnButton1;

        /// <summary>
        /// 積算用ボタン
        /// </summary>
        private Button btnButton2;

        /// <summary>
        /// 条件文目印ラベル
        /// </summary>
        private Label lblCondition_T1;

        /// <summary>
        /// 条件文目印ラベル
        /// </summary>
        private Label lblCondition_T2;

        /// <summary>
        /// 条件文目印ラベル
        /// </summary>
        private Label lblCondition_T3;

        /// <summary>
        /// Combobox1
        /// </summary>
        public BaseComboBoxNoEdit cmbBox1;

        /// <summary>
        /// リンクラベル
        /// </summary>
        private LinkLabel linkLabel_L1;

        /// <summary>
        /// 動的条件ラベル（付帯文字初期置換）
        /// </summary>
        private Label lblCondition_M1;

        /// <summary>
        /// 動的条件ラベルのリンクラベル初期置換
        /// </summary>
        private LinkLabel linkLabel_L2;

        /// <summary>
        /// 動的条件ラベル（初期置換）
        /// </summary>
        private Label lblCondition_L1;

        /// <summary>
        /// textbox1
        /// </summary>
        private BaseTextBoxNoEdit txtBox1;

        /// <summary>
        /// 条件リンクラベル
        /// </summary>
        private LinkLabel linkLabel_L3;

        /// <summary>
        /// 付帯文字初期置換（BaseComboBoxNoEdit)
        /// </summary>
        private BaseComboBoxNoEdit cmbBox2;

        /// <summary>
        /// 付帯文字初期置換（ComboBox)
        /// </summary>
        private BaseComboBoxNoEdit cmbBox3;

        /// <summary>
        /// 付帯文字初期置換
        /// </summary>
        private Label lblCondition_M2;

        /// <summary>
        /// CalendarControlPicker
        /// </summary>
        public DateTimePicker dateTimePicker1;

        /// <summary>
        /// カレンダーリンクラベル
        /// </summary>
        private LinkLabel linkLabel_L9;

        /// <summary>
        /// 取消ボタン
        /// </summary>
        private Button btnButton3;

        /// <summary>
        /// リンクラベル
        /// </summary>
        private LinkLabel linkLabel_L10;

        /// <summary>
        /// 動的ラベル
        /// </summary>
        private Label lblCondition_L2;

        /// <summary>
        /// BaseTextBoxNoEdit
        /// </summary>
        public BaseTextBoxNoEdit txtBox2;

        /// <summary>
        /// リンクラベル
        /// </summary>
        private LinkLabel linkLabel_L11;

        /// <summary>
        /// ベースインデックスキー
        /// </summary>
        private const string BASE_INDEX_KEY = "1";

        /// <summary>
        /// BaseComboBoxNoEdit4
        /// </summary>
        private BaseComboBoxNoEdit cmbBox4;

        /// <summary>
        /// 付帯文字初期置換（ComboBox4)
        /// </summary>
        private Label lblCondition_M3;

        /// <summary>
        /// カレンダー
        /// </summary>
        private DateTime dtCalendarDate;

        /// <summary>
        /// コラムボタン左端オフセット位置
        /// </summary>
        private const Int32 COLUMN_BUTTON_OFFSET_X = 80;

        /// <summary>
        /// コラムボタン左端オフセット位置（MONI）
        /// </summary>
        private const Int32 COLUMN_BUTTON_OFFSET_X_MONI = 150;

        /// <summary>
        /// 条件モード
        /// </summary>
        private SSConst.MainPanel m_SelMode;

        /// <summary>
        /// 余白の幅
        /// </summary>
        private const Int32 MARGIN_INTERVAL = 10;

        /// <summary>
        /// ボタンYポジション
        /// </summary>
        private const Int32 BTN_Y_POSITION = 15;

        /// <summary>
        /// 文字列ラベルYポジション　１段目
        /// </summary>
        private const Int32 TOP_LABEL_Y_POSITION = 0;

        /// <summary>
        /// 文字列ラベルYポジション　２段目
        /// </summary>
        private const Int32 MID_LABEL_Y_POSITION = 20;

        /// <summary>
        /// 文字列ラベルYポジション 3段目
        /// </summary>
        private const Int32 LOW_LABEL_Y_POSITION = 40;

        /// <summary>
        /// テキストボックスYポジション
        /// </summary>
        private const Int32 TEXTBOX_Y_POSITION = 38;

        /// <summary>
        /// リストコンボボックスフォーカス自動透化抑止フラグ
        /// </summary>
        private Boolean m_ComboBackStatus;

        /// <summary>
        /// 矢印長さ１２０
        /// </summary>
        private const Int32 VERTICAL_LONG_SIZE = 120;

        /// <summary>
        /// 矢印長さ８０
        /// </summary>
        private const Int32 VERTICAL_NORMAL_SIZE = 80;

        /// <summary>
        /// リンクオフセット値 存在リスト
        /// </summary>
        private const Int32 MARGIN_LABEL_EXIST_LIST = 60;

        /// <summary>
        /// リンクオフセット値 非存在リスト
        /// </summary>
        private const Int32 MARGIN_LABEL_NOT_EXIST_LIST = 50;

        /// <summary>
        /// 文字列の幅
        /// </summary>
        private const Int32 MARGIN_INTERVAL_LINK = 100;

        /// <summary>
        /// 矢印の幅
        /// </summary>
        private const Int32 ARROW_WIDTH = 65;

        /// <summary>
        /// リストコンボボックスフォーカス自動透化抑止フラグ
        /// </summary>
        private Boolean m_ComboListChangeStatus;

        /// <summary>
        /// コンボボックスサイズ_Ｙ軸
        /// </summary>
        private const Int32 COMBO_Y_SIZE = 20;

        /// <summary>
        /// ボタンスペース
        /// </summary>
        private const Int32 BUTTON_SPACE = 20;

        #endregion メンバ変数

        #region フォーム開発ツールにより自動生成されたコード

        /// <summary>
        ///  デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            try
            {
                btnButton1 = new Button();
                btnButton2 = new Button();
                lblCondition_T1 = new Label();
                cmbBox1 = new BaseComboBoxNoEdit();
                cmbBox2 = new BaseComboBoxNoEdit();
                cmbBox3 = new BaseComboBoxNoEdit();
                linkLabel_L1 = new LinkLabel();
                lblCondition_M1 = new Label();
                linkLabel_L2 = new LinkLabel();
                lblCondition_L1 = new Label();
                txtBox1 = new BaseTextBoxNoEdit();
                linkLabel_L3 = new LinkLabel();
                lblCondition_M2 = new Label();
                dateTimePicker1 = new DateTimePicker();
                linkLabel_L9 = new LinkLabel();
                btnButton3 = new Button();
                linkLabel_L10 = new LinkLabel();
                lblCondition_L2 = new Label();
                txtBox2 = new BaseTextBoxNoEdit();
                linkLabel_L11 = new LinkLabel();
                lblCondition_T2 = new Label();
                lblCondition_T3 = new Label();
                cmbBox4 = new BaseComboBoxNoEdit();
                lblCondition_M3 = new Label();
                SuspendLayout();
                //
                // btnButton1
                //
                btnButton1.AutoSize = false;
                btnButton1.Font = new Font(SSCommon.g_DefaultFont, 9);
                btnButton1.BackColor = SystemColors.Control;
                btnButton1.Location = new Point(0, 0);
                btnButton1.Name = "btnButton1";
                btnButton1.Size = new Size(MARGIN_INTERVAL_LINK, 23);
                btnButton1.TabIndex = 0;
                btnButton1.TabStop = true;
                btnButton1.UseVisualStyleBackColor = false;
                btnButton1.Visible = false;
                //
                // btnButton2
                //
                btnButton2.AutoSize = false;
                btnButton2.Font = new Font(SSCommon.g_DefaultFont, 9);
                btnButton2.BackColor = SystemColors.Control;
                btnButton2.Location = new Point(0, 0);
                btnButton2.Name = "btnButton2";
                btnButton2.Size = new Size(MARGIN_INTERVAL_LINK, 23);
                btnButton2.TabIndex = 0;
                btnButton2.TabStop = true;
                btnButton2.UseVisualStyleBackColor = false;
                btnButton2.Visible = false;
                //
                // lblCondition_T1
                //
                lblCondition_T1.AutoSize = true;
                lblCondition_T1.Location = new Point(MARGIN_INTERVAL, 5);
                lblCondition_T1.Name = "lblCondition_T1";
                lblCondition_T1.Size = new Size(0, 12);
                lblCondition_T1.TabIndex = 0;
                lblCondition_T1.Visible = false;
                //
                // cmbBox1
                //
                cmbBox1.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbBox1.FormattingEnabled = true;
                cmbBox1.ItemHeight = 16;
                cmbBox1.Location = new Point(MARGIN_INTERVAL, 35);
                cmbBox1.Name = "cmbBox1";
                cmbBox1.Size = new Size(80, 22);
                cmbBox1.TabIndex = 0;
                cmbBox1.TabStop = true;
                cmbBox1.Visible = false;
                //
                // cmbBox2
                //
                cmbBox2.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbBox2.FormattingEnabled = true;
                cmbBox2.ItemHeight = 16;
                cmbBox2.Location = new Point(MARGIN_INTERVAL, 35);
                cmbBox2.Name = "cmbBox2";
                cmbBox2.Size = new Size(80, 22);
                cmbBox2.TabIndex = 0;
                cmbBox2.TabStop = true;
                cmbBox2.Visible = false;
                //
                // cmbBox3
                //
                cmbBox3.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbBox3.FormattingEnabled = true;
                cmbBox3.Location = new Point(MARGIN_INTERVAL, 35);
                cmbBox3.Name = "cmbBox3";
                cmbBox3.Size = new Size(80, 20);
                cmbBox3.TabIndex = 0;
                cmbBox3.TabStop = true;
                cmbBox3.Visible = false;
                //
                // linkLabel_L1
                //
                linkLabel_L1.Location = new Point(0, 0);
                linkLabel_L1.Name = "linkLabel_L1";
                linkLabel_L1.Size = new Size(MARGIN_INTERVAL_LINK, 23);
                linkLabel_L1.TabIndex = 0;
                linkLabel_L1.Visible = false;
                //
                // lblCondition_M1
                //
                lblCondition_M1.Location = new Point(0, 0);
                lblCondition_M1.Name = "lblCondition_M1";
                lblCondition_M1.Size = new Size(MARGIN_INTERVAL_LINK, 23);
                lblCondition_M1.TabIndex = 0;
                lblCondition_M1.Visible = false;
                //
                // linkLabel_L2
                //
                linkLabel_L2.Location = new Point(0, 0);
                linkLabel_L2.Name = "linkLabel_L2";
                linkLabel_L2.Size = new Size(MARGIN_INTERVAL_LINK, 23);
                linkLabel_L2.TabIndex = 0;
                linkLabel_L2.Visible = false;
                //
                // lblCondition_L1
                //
                lblCondition_L1.Location = new Point(0, 0);
                lblCondition_L1.Name = "lblCondition_L1";
                lblCondition_L1.Size = new Size(MARGIN_INTERVAL_LINK, 23);
                lblCondition_L1.TabIndex = 0;
                lblCondition_L1.Visible = false;
                //
                // txtBox1
                //
                txtBox1.Location = new Point(0, 0);
                txtBox1.Name = "txtBox1";
                txtBox1.Size = new Size(MARGIN_INTERVAL_LINK, 19);
                txtBox1.TabIndex = 0;
                txtBox1.TabStop = true;
                txtBox1.Visible = false;
                //
                // linkLabel_L3
                //
                linkLabel_L3.Location = new Point(0, 0);
                linkLabel_L3.Name = "linkLabel_L3";
                linkLabel_L3.Size = new Size(MARGIN_INTERVAL_LINK, 23);
                linkLabel_L3.TabIndex = 0;
                linkLabel_L3.Visible = false;
                //
                // lblCondition_M2
                //
                lblCondition_M2.Location = new Point(0, 0);
                lblCondition_M2.Name = "lblCondition_M2";
                lblCondition_M2.Size = new Size(MARGIN_INTERVAL_LINK, 23);
                lblCondition_M2.TabIndex = 0;
                lblCondition_M2.Visible = false;
                //
                // dateTimePicker1
                //
                dateTimePicker1.Location = new Point(0, 0);
                dateTimePicker1.Name = "dateTimePicker1";
                dateTimePicker1.Font = new Font(SSCommon.g_DefaultFont, 9);
                dateTimePicker1.Size = new Size(105, 19);
                dateTimePicker1.TabIndex = 0;
                dateTimePicker1.TabStop = true;
                dateTimePicker1.Visible = false;
                //
                // linkLabel_L9
                //
                linkLabel_L9.Location = new Point(0, 0);
                linkLabel_L9.Name = "linkLabel_L9";
                linkLabel_L9.Size = new Size(MARGIN_INTERVAL_LINK, 23);
                linkLabel_L9.TabIndex = 0;
                linkLabel_L9.Visible = false;
                //
                // btnButton3
                //
                btnButton3.BackColor = SystemColors.Control;
                btnButton3.Font = new Font(SSCommon.g_DefaultFont, 9);
                btnButton3.Location = new Point(0, 0);
                btnButton3.Name = "btnButton3";
                btnButton3.Size = new Size(75, 23);
                btnButton3.TabIndex = 0;
                btnButton3.TabStop = true;
                btnButton3.UseVisualStyleBackColor = false;
                btnButton3.Visible = false;
                //
                // linkLabel_L10
                //
                linkLabel_L10.Location = new Point(0, 0);
                linkLabel_L10.Name = "linkLabel_L10";
                linkLabel_L10.Size = new Size(MARGIN_INTERVAL_LINK, 23);
                linkLabel_L10.TabIndex = 0;
                linkLabel_L10.Visible = false;
                //
                // lblCondition_L2
                //
                lblCondition_L2.Location = new Point(0, 0);
                lblCondition_L2.Name = "lblCondition_L2";
                lblCondition_L2.Size = new Size(MARGIN_INTERVAL_LINK, 23);
                lblCondition_L2.TabIndex = 0;
                lblCondition_L2.Visible = false;
                //
                // txtBox2
                //
                txtBox2.Location = new Point(0, 0);
                txtBox2.Name = "txtBox2";
                txtBox2.Size = new Size(MARGIN_INTERVAL_LINK, 19);
                txtBox2.TabIndex = 0;
                txtBox2.TabStop = true;
                txtBox2.Visible = false;
                //
                // linkLabel_L11
                //
                linkLabel_L11.Location = new Point(0, 0);
                linkLabel_L11.Name = "linkLabel_L11";
                linkLabel_L11.Size = new Size(MARGIN_INTERVAL_LINK, 23);
                linkLabel_L11.TabIndex = 0;
                linkLabel_L11.Visible = false;
                //
                // lblCondition_T2
                //
                lblCondition_T2.AutoSize = true;
                lblCondition_T2.Location = new Point(0, 0);
                lblCondition_T2.Name = "lblCondition_T2";
                lblCondition_T2.Size = new Size(0, 12);
                lblCondition_T2.TabIndex = 0;
                lblCondition_T2.Visible = false;
                //
                // lblCondition_T3
                //
                lblCondition_T3.AutoSize = true;
                lblCondition_T3.Location = new Point(0, 0);
                lblCondition_T3.Name = "lblCondition_T3";
                lblCondition_T3.Size = new Size(0, 12);
                lblCondition_T3.TabIndex = 0;
                lblCondition_T3.Visible = false;
                //
                // cmbBox4
                //
                cmbBox4.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbBox4.FormattingEnabled = true;
                cmbBox4.Location = new Point(MARGIN_INTERVAL, 35);
                cmbBox4.Name = "cmbBox4";
                cmbBox4.Size = new Size(80, 20);
                cmbBox4.TabIndex = 0;
                cmbBox4.TabStop = true;
                cmbBox4.Visible = false;
                //
                // lblCondition_M3
                //
                lblCondition_M3.Location = new Point(0, 0);
                lblCondition_M3.Name = "lblCondition_M3";
                lblCondition_M3.Size = new Size(MARGIN_INTERVAL_LINK, 23);
                lblCondition_M3.TabIndex = 0;
                lblCondition_M3.Visible = false;
                //
                // フォント設定
                //
                lblCondition_M3.Font = new Font(SSCommon.g_DefaultFont, 9);
                //
                // SelectLinkPanel
                //
                AutoScroll = true;
                Controls.Add(btnButton1);
                Controls.Add(btnButton2);
                Controls.Add(lblCondition_T1);
                Controls.Add(lblCondition_T2);
                Controls.Add(cmbBox1);
                Controls.Add(cmbBox2);
                Controls.Add(cmbBox3);
                Controls.Add(linkLabel_L1);
                Controls.Add(lblCondition_M1);
                Controls.Add(linkLabel_L2);
                Controls.Add(lblCondition_L1);
                Controls.Add(txtBox1);
                Controls.Add(linkLabel_L3);
                Controls.Add(lblCondition_M2);
                Controls.Add(dateTimePicker1);
                Controls.Add(linkLabel_L9);
                Controls.Add(btnButton3);
                Controls.Add(linkLabel_L10);
                Controls.Add(lblCondition_L2);
                Controls.Add(txtBox2);
                Controls.Add(linkLabel_L11);
                Controls.Add(lblCondition_T3);
                Controls.Add(cmbBox4);
                Controls.Add(lblCondition_M3);
                Dock = DockStyle.Fill;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                ResumeLayout(false);
                PerformLayout();
            }
        }

        #endregion フォーム開発ツールにより自動生成されたコード
    }
}
