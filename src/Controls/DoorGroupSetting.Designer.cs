using System;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks;
using C1.Win.C1FlexGrid;

using SupportTool.Commons;
using SupportTool.ConfigFiles;

namespace SupportTool.Controls
{
    public class DoorGroupSetting : UserControl
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DoorGroupSetting()
        {
            try
            {
                InitializeComponent();

                InitializeFontAndLabelText();

                InitializeDoorGroupListGrid();

                plDoorCallGroupGrid.Controls.Add(m_DoorGroupListGrid as Control);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region 初期化
        /// <summary>
        /// Font、LabelのText初期化
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            try
            {
                // Fontを設定
                lblDoorGroupSetting.Font =                 new System.Drawing.Font(SSCommon.g_DefaultFont, 14.25F);
                lblInputNumber.Font =                      new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                cmbInputNumber.Font =                      new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                btnIpTermRegist.Font =                     new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);

                m_DoorGroupListGrid.Styles[0].Font =       new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
      
                lblDoorGroupCaution1.Font =                new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                lblDoorGroupCaution2.Font =                new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                lblDoorGroupCaution3.Font =                new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                lblDoorGroupCaution4.Font =                new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);

                lblDoorGroupSetting.Text =                 SSConstLanguage.LanguageData.DtlCmnLblTitleMark + MainDataList.TreeMenuNodes["CA_DP_CONTACT_GROUP01_VER3"].NodeText;
                lblInputNumber.Text =                      SSConstLanguage.LanguageData.CaLblDoorGroupInputSettingNo;
                btnIpTermRegist.Text =                     SSConstLanguage.LanguageData.SiLblAddBookBtnIpTerminal;

                lblDoorGroupCaution1.Text =                SSConstLanguage.LanguageData.SelListCommon_2;
                lblDoorGroupCaution2.Text =                SSConstLanguage.LanguageData.SelListIPTermAnnotation;
                lblDoorGroupCaution3.Text =                SSConstLanguage.LanguageData.SelListIPTermCount;
                lblDoorGroupCaution4.Text =                SSConstLanguage.LanguageData.SelLinkDoorPhoneCaution_1;

                lineShape1.Y1 = lblDoorGroupSetting.Location.Y + lblDoorGroupSetting.Height / 2;
                lineShape1.Y2 = lineShape1.Y1;

            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// [ドアホン呼出先の設定]のドアホン呼出先グループ一覧グリッド初期化
        /// </summary>
        private void InitializeDoorGroupListGrid()
        {
            try
            {
                m_DoorGroupListGrid.BeginUpdate();
                m_DoorGroupListGrid.Rows.Count = ROWS_COUNT;
                // 固定行
                m_DoorGroupListGrid.Rows.Fixed = ROWS_FIXED;
                // スクロールしない行数
                m_DoorGroupListGrid.Rows.Frozen = ROWS_FROZEN;
                //列数
                m_DoorGroupListGrid.Cols.Count = COLS_COUNT;
                //固定列を定義
                m_DoorGroupListGrid.Cols.Fixed = COLS_FIXED;
                //スクロールしない列数を設定
                m_DoorGroupListGrid.Cols.Frozen = COLS_FROZEN;

                // カラムName定義
                m_DoorGroupListGrid.Cols[COL_CONST].Name = "DCG_CONST";
                m_DoorGroupListGrid.Cols[COL_TERMINAL_NO].Name = "DCG_TNO";
                m_DoorGroupListGrid.Cols[COL_TERMINAL_SELECT].Name = "DCG_SEL";
                m_DoorGroupListGrid.Cols[COL_IPV4].Name = "DCG_IPV4";
                m_DoorGroupListGrid.Cols[COL_IPV6].Name = "DCG_IPV6";
                m_DoorGroupListGrid.Cols[COL_TYPE].Name = "DCG_TYPE";
                m_DoorGroupListGrid.Cols[COL_COMMUNICATION].Name = "DCG_COMM";
                m_DoorGroupListGrid.Cols[COL_DELETE].Name = "DCG_DEL";

                m_DoorGroupListGrid.SetData(ROW_HEADER, COL_CONST, MainDataList.HeaderCaptions["DCG_CONST"].Code1);
                m_DoorGroupListGrid.SetData(ROW_HEADER, COL_TERMINAL_NO, MainDataList.HeaderCaptions["DCG_TNO"].Code1);
                m_DoorGroupListGrid.SetData(ROW_HEADER, COL_TERMINAL_SELECT, MainDataList.HeaderCaptions["DCG_SEL"].Code1);
                m_DoorGroupListGrid.SetData(ROW_HEADER, COL_IPV4, MainDataList.HeaderCaptions["DCG_IPV4"].Code1);
                m_DoorGroupListGrid.SetData(ROW_HEADER, COL_IPV6, MainDataList.HeaderCaptions["DCG_IPV6"].Code1);
                m_DoorGroupListGrid.SetData(ROW_HEADER, COL_TYPE, MainDataList.HeaderCaptions["DCG_TYPE"].Code1);
                m_DoorGroupListGrid.SetData(ROW_HEADER, COL_COMMUNICATION, MainDataList.HeaderCaptions["DCG_COMM"].Code1);
                m_DoorGroupListGrid.SetData(ROW_HEADER, COL_DELETE, MainDataList.HeaderCaptions["DCG_DEL"].Code1);

                // カラム幅を設定
                m_DoorGroupListGrid.Cols[COL_CONST].Width = MainDataList.HeaderStyles["DCG_CONST"].Width;
                m_DoorGroupListGrid.Cols[COL_TERMINAL_NO].Width = MainDataList.HeaderStyles["DCG_TNO"].Width;
                m_DoorGroupListGrid.Cols[COL_TERMINAL_SELECT].Width = MainDataList.HeaderStyles["DCG_SEL"].Width;
                m_DoorGroupListGrid.Cols[COL_IPV4].Width = MainDataList.HeaderStyles["DCG_IPV4"].Width;
                m_DoorGroupListGrid.Cols[COL_IPV6].Width = MainDataList.HeaderStyles["DCG_IPV6"].Width;
                m_DoorGroupListGrid.Cols[COL_TYPE].Width = MainDataList.HeaderStyles["DCG_TYPE"].Width;
                m_DoorGroupListGrid.Cols[COL_COMMUNICATION].Width = MainDataList.HeaderStyles["DCG_COMM"].Width;
                m_DoorGroupListGrid.Cols[COL_DELETE].Width = MainDataList.HeaderStyles["DCG_DEL"].Width;

                // 編集可能 / 不可能を設定 true:可能 false:不可能
                m_DoorGroupListGrid.Cols[COL_TERMINAL_NO].AllowEditing = true;
                m_DoorGroupListGrid.Cols[COL_TERMINAL_SELECT].AllowEditing = true;
                m_DoorGroupListGrid.Cols[COL_IPV4].AllowEditing = false;
                m_DoorGroupListGrid.Cols[COL_IPV6].AllowEditing = false;
                m_DoorGroupListGrid.Cols[COL_TYPE].AllowEditing = false;
                m_DoorGroupListGrid.Cols[COL_COMMUNICATION].AllowEditing = true;
                m_DoorGroupListGrid.Cols[COL_DELETE].AllowEditing = true;
            
                // 編集可能 / 不可能の背景色を設定
                for (int i = m_DoorGroupListGrid.Cols.Fixed; i < m_DoorGroupListGrid.Cols.Count; i++)
                {
                    if (m_DoorGroupListGrid.Cols[i].AllowEditing)
                    {
                        m_DoorGroupListGrid.Cols[i].StyleNew.BackColor = SSConst.m_ColorEditable;
                    }
                    else
                    {
                        m_DoorGroupListGrid.Cols[i].StyleNew.BackColor = SSConst.m_TitleGridColor;
                    }
                }

                // 不可領域を指定する。
                m_DoorGroupListGrid.Cols[COL_TERMINAL_SELECT].AllowEditing = false;
                m_DoorGroupListGrid.Cols[COL_DELETE].AllowEditing = false;
                CellRange rg = m_DoorGroupListGrid.GetCellRange(0, 0, Math.Max(0, 0), Math.Max(0, 0));
                rg.StyleNew.BackColor = SSConst.m_TitleGridColor;

                m_DoorGroupListGrid.Dock = System.Windows.Forms.DockStyle.Fill;
                m_DoorGroupListGrid.ScrollOptions = ScrollFlags.DelayedScroll | ScrollFlags.ShowScrollTips;
                m_DoorGroupListGrid.ScrollBars = System.Windows.Forms.ScrollBars.Both;

                int width = m_DoorGroupListGrid.Width - m_DoorGroupListGrid.DisplayRectangle.Width;
                for (int i = 0; i < COLS_COUNT; i++)
                {
                    width += m_DoorGroupListGrid.Cols[i].Width;
                    m_DoorGroupListGrid.Cols[i].AllowSorting = false;
                }

                // 文字寄せ設定
                m_DoorGroupListGrid.Cols[COL_CONST].TextAlign = TextAlignEnum.LeftCenter;
                m_DoorGroupListGrid.Cols[COL_TERMINAL_NO].TextAlign = TextAlignEnum.LeftCenter;
                m_DoorGroupListGrid.Cols[COL_TERMINAL_SELECT].ImageAlign = ImageAlignEnum.CenterCenter;
                m_DoorGroupListGrid.Cols[COL_DELETE].ImageAlign = ImageAlignEnum.CenterCenter;

                //グループ番号（両端数字）登録エディタ用 Combo
                System.Windows.Forms.ComboBox combo00 = new System.Windows.Forms.ComboBox();
                System.Windows.Forms.ComboBox combo01 = new System.Windows.Forms.ComboBox();
                System.Windows.Forms.ComboBox combo02 = new System.Windows.Forms.ComboBox();
                System.Windows.Forms.ComboBox combo03 = new System.Windows.Forms.ComboBox();

                //表示欄編集コンボボックスFont設定
                combo00.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                combo00.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                combo00.Items.Add("U");

                combo01.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                combo01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                combo01.Items.Add("U");
                combo01.Items.Add("M");

                combo02.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                combo02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                combo02.Items.Add("U");
                combo02.Items.Add("SIP");

                combo03.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                combo03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                combo03.Items.Add("U");
                combo03.Items.Add("M");
                combo03.Items.Add("SIP");

                // 背景色についての追加設定
                m_DoorGroupListGrid.Styles.Add(STYLE_NONE);
                m_DoorGroupListGrid.Styles[STYLE_NONE].Editor = null;
                m_DoorGroupListGrid.Styles[STYLE_NONE].BackColor = SSConst.m_TitleGridColor;

                // グループ種別-コンボボックス
                m_DoorGroupListGrid.Styles.Add(STYLE_UNICAST_ONLY);
                m_DoorGroupListGrid.Styles[STYLE_UNICAST_ONLY].Editor = combo00;
                m_DoorGroupListGrid.Styles[STYLE_UNICAST_ONLY].BackColor = SSConst.m_ColorEditable;

                m_DoorGroupListGrid.Styles.Add(STYLE_MULTICAST_ADD);
                m_DoorGroupListGrid.Styles[STYLE_MULTICAST_ADD].Editor = combo01;
                m_DoorGroupListGrid.Styles[STYLE_MULTICAST_ADD].BackColor = SSConst.m_ColorEditable;
             
                m_DoorGroupListGrid.Styles.Add(STYLE_UNICAST_SIP);
                m_DoorGroupListGrid.Styles[STYLE_UNICAST_SIP].Editor = combo02;
                m_DoorGroupListGrid.Styles[STYLE_UNICAST_SIP].BackColor = SSConst.m_ColorEditable;

                m_DoorGroupListGrid.Styles.Add(STYLE_UNICAST_MULTICAST_SIP);
                m_DoorGroupListGrid.Styles[STYLE_UNICAST_MULTICAST_SIP].Editor = combo03;
                m_DoorGroupListGrid.Styles[STYLE_UNICAST_MULTICAST_SIP].BackColor = SSConst.m_ColorEditable;

                // 編集可能の項目の背景
                m_DoorGroupListGrid.Styles.Add(STYLE_EDITABLE);
                m_DoorGroupListGrid.Styles[STYLE_EDITABLE].BackColor = SSConst.m_ColorEditable;
                //編集不可可能の項目の背景(標準)
                m_DoorGroupListGrid.Styles.Add(STYLE_UNEDITABLE);
                m_DoorGroupListGrid.Styles[STYLE_UNEDITABLE].BackColor = SSConst.m_TitleGridColor;
                // 入力エラー部分
                m_DoorGroupListGrid.Styles.Add(STYLE_ERROR);
                m_DoorGroupListGrid.Styles[STYLE_ERROR].BackColor = SSConst.m_ColorErr;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            finally
            {
                m_DoorGroupListGrid.EndUpdate();
            }
        }
        #endregion 初期化

        #region デザイナー
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネント デザイナー サポートに必要なメソッドです。このメソッドへ
        /// コードを変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDoorGroupSetting = new System.Windows.Forms.Label();
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lblInputNumber = new System.Windows.Forms.Label();
            this.gpDoorCallGroup = new System.Windows.Forms.GroupBox();
            this.plDoorCallGroupGrid = new System.Windows.Forms.Panel();
            this.btnIpTermRegist = new System.Windows.Forms.Button();
            this.lblDoorGroupCaution1 = new System.Windows.Forms.Label();
            this.lblDoorGroupCaution2 = new System.Windows.Forms.Label();
            this.lblDoorGroupCaution4 = new System.Windows.Forms.Label();
            this.lblDoorGroupCaution3 = new System.Windows.Forms.Label();
            this.cmbInputNumber = new SupportTool.Controls.BaseComboBoxNoEdit();
            this.gpDoorCallGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDoorGroupSetting
            // 
            this.lblDoorGroupSetting.AutoSize = true;
            this.lblDoorGroupSetting.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDoorGroupSetting.ForeColor = System.Drawing.Color.Blue;
            this.lblDoorGroupSetting.Location = new System.Drawing.Point(24, 20);
            this.lblDoorGroupSetting.Name = "lblDoorGroupSetting";
            this.lblDoorGroupSetting.Size = new System.Drawing.Size(294, 19);
            this.lblDoorGroupSetting.TabIndex = 1;
            this.lblDoorGroupSetting.Text = "●ﾄﾞｱﾎﾝ呼出先ｸﾞﾙｰﾌﾟ登録ﾘｽﾄ設定";
            // 
            // lineShape1
            // 
            this.lineShape1.BorderColor = System.Drawing.Color.Blue;
            this.lineShape1.Name = "lineShape1";
            this.lineShape1.X1 = 70;
            this.lineShape1.X2 = 1200;
            this.lineShape1.Y1 = 30;
            this.lineShape1.Y2 = 30;
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Location = new System.Drawing.Point(0, 0);
            this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.lineShape1});
            this.shapeContainer1.Size = new System.Drawing.Size(1260, 465);
            this.shapeContainer1.TabIndex = 0;
            this.shapeContainer1.TabStop = false;
            // 
            // lblInputNumber
            // 
            this.lblInputNumber.AutoSize = true;
            this.lblInputNumber.Location = new System.Drawing.Point(77, 171);
            this.lblInputNumber.Name = "lblInputNumber";
            this.lblInputNumber.Size = new System.Drawing.Size(83, 12);
            this.lblInputNumber.TabIndex = 6;
            this.lblInputNumber.Text = "入力設定番号：";
            // 
            // gpDoorCallGroup
            // 
            this.gpDoorCallGroup.Controls.Add(this.plDoorCallGroupGrid);
            this.gpDoorCallGroup.Location = new System.Drawing.Point(52, 195);
            this.gpDoorCallGroup.Name = "gpDoorCallGroup";
            this.gpDoorCallGroup.Size = new System.Drawing.Size(1145, 260);
            this.gpDoorCallGroup.TabIndex = 9;
            this.gpDoorCallGroup.TabStop = false;
            // 
            // plDoorCallGroupGrid
            // 
            this.plDoorCallGroupGrid.Location = new System.Drawing.Point(17, 14);
            this.plDoorCallGroupGrid.Name = "plDoorCallGroupGrid";
            this.plDoorCallGroupGrid.Size = new System.Drawing.Size(1070, 235);
            this.plDoorCallGroupGrid.TabIndex = 0;
            // 
            // btnIpTermRegist
            // 
            this.btnIpTermRegist.AutoSize = true;
            this.btnIpTermRegist.BackColor = System.Drawing.Color.Transparent;
            this.btnIpTermRegist.Location = new System.Drawing.Point(490, 168);
            this.btnIpTermRegist.Name = "btnIpTermRegist";
            this.btnIpTermRegist.Size = new System.Drawing.Size(151, 23);
            this.btnIpTermRegist.TabIndex = 8;
            this.btnIpTermRegist.Text = "IP端末登録";
            this.btnIpTermRegist.UseVisualStyleBackColor = false;
            // 
            // lblDoorGroupCaution1
            // 
            this.lblDoorGroupCaution1.AutoSize = true;
            this.lblDoorGroupCaution1.ForeColor = System.Drawing.Color.Red;
            this.lblDoorGroupCaution1.Location = new System.Drawing.Point(42, 61);
            this.lblDoorGroupCaution1.Name = "lblDoorGroupCaution1";
            this.lblDoorGroupCaution1.Size = new System.Drawing.Size(607, 12);
            this.lblDoorGroupCaution1.TabIndex = 2;
            this.lblDoorGroupCaution1.Text = "U:ﾕﾆｷｬｽﾄで送信、M:ﾏﾙﾁｷｬｽﾄで送信 \"M\"を選択した場合は、必ず「ﾈｯﾄﾜｰｸ設定の\"ﾏﾙﾁｷｬ" +
    "ｽﾄｱﾄﾞﾚｽ\"」を設定してください。";
            // 
            // lblDoorGroupCaution2
            // 
            this.lblDoorGroupCaution2.AutoSize = true;
            this.lblDoorGroupCaution2.ForeColor = System.Drawing.Color.Red;
            this.lblDoorGroupCaution2.Location = new System.Drawing.Point(42, 93);
            this.lblDoorGroupCaution2.Name = "lblDoorGroupCaution2";
            this.lblDoorGroupCaution2.Size = new System.Drawing.Size(385, 12);
            this.lblDoorGroupCaution2.TabIndex = 3;
            this.lblDoorGroupCaution2.Text = "IP電話機を登録する場合は、SIPﾌﾟﾗｲﾏﾘｰｻｰﾊﾞｰのIPｱﾄﾞﾚｽを設定してください。";
            // 
            // lblDoorGroupCaution4
            // 
            this.lblDoorGroupCaution4.AutoSize = true;
            this.lblDoorGroupCaution4.ForeColor = System.Drawing.Color.Red;
            this.lblDoorGroupCaution4.Location = new System.Drawing.Point(42, 125);
            this.lblDoorGroupCaution4.Name = "lblDoorGroupCaution4";
            this.lblDoorGroupCaution4.Size = new System.Drawing.Size(637, 12);
            this.lblDoorGroupCaution4.TabIndex = 5;
            this.lblDoorGroupCaution4.Text = "※IX-DA,IX-BAの「ﾄﾞｱﾎﾝの呼出先」設定は「ｸﾞﾙｰﾌﾟ番号10」を選択して下さい。 接点入力はｸﾞﾙｰﾌﾟ番" +
    "号01～09に登録してください。";
            // 
            // lblDoorGroupCaution3
            // 
            this.lblDoorGroupCaution3.AutoSize = true;
            this.lblDoorGroupCaution3.ForeColor = System.Drawing.Color.Red;
            this.lblDoorGroupCaution3.Location = new System.Drawing.Point(42, 109);
            this.lblDoorGroupCaution3.Name = "lblDoorGroupCaution3";
            this.lblDoorGroupCaution3.Size = new System.Drawing.Size(242, 12);
            this.lblDoorGroupCaution3.TabIndex = 4;
            this.lblDoorGroupCaution3.Text = "IP電話機は、ｸﾞﾙｰﾌﾟ内に1台しか設定できません。";
            // 
            // cmbInputNumber
            // 
            this.cmbInputNumber.BackColor = System.Drawing.Color.White;
            this.cmbInputNumber.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbInputNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInputNumber.FormattingEnabled = true;
            this.cmbInputNumber.KeyName = "";
            this.cmbInputNumber.Location = new System.Drawing.Point(294, 168);
            this.cmbInputNumber.Name = "cmbInputNumber";
            this.cmbInputNumber.Size = new System.Drawing.Size(138, 20);
            this.cmbInputNumber.TabIndex = 7;
            // 
            // DoorGroupSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.Controls.Add(this.lblDoorGroupCaution3);
            this.Controls.Add(this.lblDoorGroupCaution4);
            this.Controls.Add(this.lblDoorGroupCaution2);
            this.Controls.Add(this.lblDoorGroupCaution1);
            this.Controls.Add(this.btnIpTermRegist);
            this.Controls.Add(this.gpDoorCallGroup);
            this.Controls.Add(this.cmbInputNumber);
            this.Controls.Add(this.lblInputNumber);
            this.Controls.Add(this.lblDoorGroupSetting);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "DoorGroupSetting";
            this.Size = new System.Drawing.Size(1260, 465);
            this.gpDoorCallGroup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region フィールド
        // コンポーネント デザイナー変数です。
        private System.ComponentModel.IContainer components = null;

        // コントロール定義
        private Label                   lblDoorGroupSetting;
        private LineShape               lineShape1;
        private ShapeContainer          shapeContainer1;
        public BaseComboBoxNoEdit       cmbInputNumber;
        private Label                   lblInputNumber;
        private GroupBox                gpDoorCallGroup;
        private Panel                   plDoorCallGroupGrid;
        public Button                   btnIpTermRegist;
        private Label                   lblDoorGroupCaution1;
        private Label                   lblDoorGroupCaution2;
        public Label                    lblDoorGroupCaution4;
        public Label                    lblDoorGroupCaution3;

        private BaseGrid                m_DoorGroupListGrid = new BaseGrid();

        public const int                WIDTH_MARGIN = 3;
        public const int                HEIGTH_MARGIN = 3;

        public const int                ROWS_HEADER = 1;

        // 列数
        private const int               COLS_COUNT = 8;
        // 固定列
        private const int               COLS_FIXED = 1;
        // スクロールしない列数
        private const int               COLS_FROZEN = 2;

        // 行数
        public const int                ROWS_COUNT = 21;

        // 固定行
        private const int               ROWS_FIXED = 1;
        // スクロールしない行数
        private const int               ROWS_FROZEN = 0;

        //ヘッダ行
        private const int               ROW_HEADER = 0;

        // カラムの物理的添字。
        public const int                COL_CONST = 0;
        public const int                COL_TERMINAL_NO = 1;
        public const int                COL_TERMINAL_SELECT = 2;
        public const int                COL_IPV4 = 3;
        public const int                COL_IPV6 = 4;
        public const int                COL_TYPE = 5;
        public const int                COL_COMMUNICATION = 6;
        public const int                COL_DELETE = 7;

        public const string STYLE_NONE = "StyleNone";
        public const string STYLE_UNICAST_ONLY = "UnicastOnly";
        public const string STYLE_MULTICAST_ADD = "MulticastAdd";
        public const string STYLE_UNICAST_SIP = "UnicastSip";
        public const string STYLE_UNICAST_MULTICAST_SIP = "UnicastMulticastSip";
        public const string STYLE_EDITABLE = "Editable";
        public const string STYLE_UNEDITABLE = "UnEditable";
        public const string STYLE_ERROR = "Error";

        //IP端末
        private string                  m_DeviceTypeName = string.Empty;
        private string                  m_DeviceType = string.Empty;

        /// <summary>
        /// [カメラ画面の呼出先設定]のドアホン呼出先グループ一覧グリッド
        /// </summary>
        public BaseGrid DoorGroupListGrid
        {
            get{ return m_DoorGroupListGrid; }
        }
        #endregion フィールド
    }
}
