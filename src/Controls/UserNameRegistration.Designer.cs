namespace SupportTool.Controls
{
    using Commons;
    using ConfigFiles;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using static Commons.SSConstLanguage;

    /// <summary>
    /// 端末名登録親パネル
    /// </summary>
    public class UserNameRegistration : UserControl
    {
        #region コントロール
        /// <summary>
        /// コンポーネントの入れ場
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 端末番号コントロール
        /// </summary>
        public BaseTextBox txtTerNumber;

        /// <summary>
        /// 端末名称コントロール
        /// </summary>
        public BaseTextBox txtTerName;

        /// <summary>
        /// 端末名称ふりがなコントロール
        /// </summary>
        public BaseTextBox txtTerNameKana;

        /// <summary>
        /// 設置場所ドロップダウン
        /// </summary>
        public BaseComboBox cmbLocation;

        /// <summary>
        /// 設置場所ラベル
        /// </summary>
        public Label lblLocation;

        /// <summary>
        /// 端末名称ラベル
        /// </summary>
        public Label lblTerName;

        /// <summary>
        /// 端末名称表示範囲ラベル
        /// </summary>
        private Label lblTerNameRange;

        /// <summary>
        /// ユーザー名称ラベル
        /// </summary>
        private Label lblUserName;

        /// <summary>
        /// 端末番号(端末IDに表示変更)ラベル
        /// </summary>
        public Label lblTerNumber;

        /// <summary>
        /// 端末番号(端末IDに表示変更)表示範囲ラベル
        /// </summary>
        public Label lblTerNumberRange;

        /// <summary>
        /// 端末名称ふりがなラベル
        /// </summary>
        public Label lblTerNameKana;

        /// <summary>
        /// 端末名称ふりがな表示範囲ラベル
        /// </summary>
        private Label lblTerNameKanaRange;

        /// <summary>
        /// 影ライン
        /// </summary>
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;

        /// <summary>
        /// 影コンテナ
        /// </summary>
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;

        /// <summary>
        /// 端末番号(端末IDに表示変更)必須マークラベル
        /// </summary>
        private Label lblTerNumberMark;

        /// <summary>
        /// 必須ラベル
        /// </summary>
        private Label lblEssentialItem;

        /// <summary>
        /// 端末名称表示範囲ラベル(*1)
        /// </summary>
        public Label lblTerNameNotes;

        /// <summary>
        /// 端末名称ふりがな表示範囲ラベル(*1)
        /// </summary>
        public Label lblTerNameKanaNotes;

        /// <summary>
        /// フォント表示範囲ラベル(*1)
        /// </summary>
        public Label lblFontNotes;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 端末名称登録親パネルコンストラクタ
        /// </summary>
        public UserNameRegistration()
        {
            try
            {
                //コンポーネントの初期化
                this.InitializeComponent();

                //フォント情報を初期化
                this.InitializeFontAndLabelText();
            }
            catch (Exception ex)
            {
                // エラー出力
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        /// <summary>
        /// フォント情報を初期化する
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            // サポートツールで設定されたフォント情報を取得
            try
            {
                // アスタリスクラベル
                this.lblEssentialItem.Font = new Font(SSCommon.g_DefaultFont, 9);

                // ユーザー名称ラベル
                this.lblUserName.Font = new Font(SSCommon.g_DefaultFont, 14.25F);

                // 端末番号ラベル
                this.lblTerNumber.Font = new Font(SSCommon.g_DefaultFont, 9);

                // 端末番号テキストボックス
                this.txtTerNumber.Font = new Font(SSCommon.g_DefaultFont, 9);

                // 端末番号範囲表示ラベル
                this.lblTerNumberRange.Font = new Font(SSCommon.g_DefaultFont, 9);

                // 端末名称ラベル
                this.lblTerName.Font = new Font(SSCommon.g_DefaultFont, 9);

                // 端末名称テキストボックス
                this.txtTerName.Font = new Font(SSCommon.g_DefaultFont, 9);

                // 端末名称範囲表示ラベル
                this.lblTerNameRange.Font = new Font(SSCommon.g_DefaultFont, 9);

                // 端末名称備考ラベル
                this.lblTerNameNotes.Font = new Font(SSCommon.g_DefaultFont, 9);

                // 端末名称ふりがなラベル
                this.lblTerNameKana.Font = new Font(SSCommon.g_DefaultFont, 9);

                // 端末名称ふりがなテキストボックス
                this.txtTerNameKana.Font = new Font(SSCommon.g_DefaultFont, 9);

                // 端末名称ふりがな範囲表示ラベル
                this.lblTerNameKanaRange.Font = new Font(SSCommon.g_DefaultFont, 9);

                // 端末名称ふりがな表示範囲ラベル(*1)
                this.lblTerNameKanaNotes.Font = new Font(SSCommon.g_DefaultFont, 9);

                // 設置場所ラベル
                this.lblLocation.Font = new Font(SSCommon.g_DefaultFont, 9);

                // 設置場所ドロップダウン
                this.cmbLocation.Font = new Font(SSCommon.g_DefaultFont, 9);

                // 必須マークラベル
                this.lblTerNumberMark.Font = new Font(SSCommon.g_DefaultFont, 9);

                // フォント表示範囲ラベル(*1)
                this.lblFontNotes.Font = new Font(SSCommon.g_DefaultFont, 9);

                // -------ラベルを言語設定に変更して、初期化する-------
                // アスタリスクラベルラベル
                this.lblEssentialItem.Text = LanguageData.DtlValidation_01;     // ※入力必須項目

                // ユーザー名称ラベル
                this.lblUserName.Text = LanguageData.DtlCmnLblTitleMark + MainDataList.TreeMenuNodes["BI_NODE_NO"].NodeText;

                // 端末番号ラベル
                this.lblTerNumber.Text = LanguageData.DtlCommonLblTermNo;

                // 必須ラベル
                this.lblTerNumberMark.Text = LanguageData.DtlCommonLblReqMark;

                // 文字数範囲ラベル(半角数字3-32文字)
                this.lblTerNumberRange.Text = LanguageData.DtlValidation_02;

                // 端末名称ラベル
                this.lblTerName.Text = LanguageData.DtlCommonLblTermName;

                // 文字数範囲ラベル
                this.lblTerNameRange.Text = LanguageData.DtlValidation_03;  //全角1-12文字、半角英数ｶﾅ1-24文字

                // 端末名称備考ラベル
                this.lblTerNameNotes.Text = LanguageData.DtlValidation_27;

                // 端末名称ふりがなラベル
                this.lblTerNameKana.Text = LanguageData.BiLblUserFurigana;  // ユーザー名称フリガナ

                // 文字数範囲ラベル
                this.lblTerNameKanaRange.Text = LanguageData.DtlValidation_04;  //半角英数ｶﾅ1-24文字

                // 端末名称ふりがな表示範囲ラベル(*1)
                this.lblTerNameKanaNotes.Text = LanguageData.DtlValidation_27;

                // 設置場所ラベル
                this.lblLocation.Text = LanguageData.DtlCommonLblLocation;

                // フォント表示範囲ラベル(*1)
                this.lblFontNotes.Text = LanguageData.DtlValidation_27 + LanguageData.DtlValidationFont4;

                // 言語設定が1・6・7以外の場合はふりがな行(30px)を非表示にして、サイズとポジションを調整する
                if (!MainDataList.SupportData.Language.Equals("1") && !MainDataList.SupportData.Language.Equals("7") && !MainDataList.SupportData.Language.Equals("6"))
                {
                    // ユーザー名のふりがなの行を不可視にする
                    this.lblTerNameKana.Visible = false;
                    this.txtTerNameKana.Visible = false;
                    this.lblTerNameKanaRange.Visible = false;
                    this.lblTerNameKanaNotes.Visible = false;

                    // 30px上にシフトする 
                    this.lblLocation.Location = new Point(this.lblLocation.Location.X, this.lblLocation.Location.Y - 30);
                    this.cmbLocation.Location = new Point(this.cmbLocation.Location.X, this.cmbLocation.Location.Y - 30);

                    // フォント表示範囲ラベル(*1)
                    this.lblFontNotes.Location = new Point(this.lblFontNotes.Location.X, this.lblFontNotes.Location.Y - 30);

                    // 全体の高さを調整する
                    this.Height -= 30;
                }

                // 各ラベルの後ろに３px重ねて配置する
                int offset = 3;

                // 端末番号必須マークラベル
                int x = this.lblTerNumber.Location.X;
                int y = this.lblTerNumber.Location.Y;
                int width = this.lblTerNumber.Size.Width;
                this.lblTerNumberMark.Location = new Point(x + width - offset, y);

                // 端末名称表示範囲ラベル(*1)
                x = this.lblTerNameRange.Location.X;
                y = this.lblTerNameRange.Location.Y;
                width = this.lblTerNameRange.Size.Width;
                this.lblTerNameNotes.Location = new Point(x + width - offset, y);

                // 端末名称ふりがな表示範囲ラベル(*1)
                x = this.lblTerNameKanaRange.Location.X;
                y = this.lblTerNameKanaRange.Location.Y;
                width = this.lblTerNameKanaRange.Size.Width;
                this.lblTerNameKanaNotes.Location = new Point(x + width - offset, y);

                // 影の位置調整
                this.lineShape1.Y1 = this.lblUserName.Location.Y + (this.lblUserName.Height / 2);
                this.lineShape1.Y2 = this.lineShape1.Y1;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
          if (disposing && (components != null))
          {
            components.Dispose();
          }
          base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblTerNameRange = new System.Windows.Forms.Label();
            this.lblTerNumberRange = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblTerName = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblTerNumber = new System.Windows.Forms.Label();
            this.lblTerNameKanaRange = new System.Windows.Forms.Label();
            this.lblTerNameKana = new System.Windows.Forms.Label();
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lblTerNumberMark = new System.Windows.Forms.Label();
            this.lblEssentialItem = new System.Windows.Forms.Label();
            this.cmbLocation = new SupportTool.Controls.BaseComboBox();
            this.txtTerNameKana = new SupportTool.Controls.BaseTextBox();
            this.txtTerNumber = new SupportTool.Controls.BaseTextBox();
            this.txtTerName = new SupportTool.Controls.BaseTextBox();
            this.lblTerNameNotes = new System.Windows.Forms.Label();
            this.lblTerNameKanaNotes = new System.Windows.Forms.Label();
            this.lblFontNotes = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTerNameRange
            // 
            this.lblTerNameRange.AutoSize = true;
            this.lblTerNameRange.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblTerNameRange.ForeColor = System.Drawing.Color.Red;
            this.lblTerNameRange.Location = new System.Drawing.Point(550, 80);
            this.lblTerNameRange.Name = "lblTerNameRange";
            this.lblTerNameRange.Size = new System.Drawing.Size(196, 12);
            this.lblTerNameRange.TabIndex = 9;
            this.lblTerNameRange.Text = "全角1-12文字、半角英数ｶﾅ1-24文字";
            // 
            // lblTerNumberRange
            // 
            this.lblTerNumberRange.AutoSize = true;
            this.lblTerNumberRange.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblTerNumberRange.ForeColor = System.Drawing.Color.Red;
            this.lblTerNumberRange.Location = new System.Drawing.Point(550, 50);
            this.lblTerNumberRange.Name = "lblTerNumberRange";
            this.lblTerNumberRange.Size = new System.Drawing.Size(101, 12);
            this.lblTerNumberRange.TabIndex = 6;
            this.lblTerNumberRange.Text = "半角数字3-32文字";
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.BackColor = System.Drawing.Color.LightYellow;
            this.lblLocation.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblLocation.Location = new System.Drawing.Point(49, 140);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(53, 12);
            this.lblLocation.TabIndex = 13;
            this.lblLocation.Text = "設置場所";
            this.lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTerName
            // 
            this.lblTerName.AutoSize = true;
            this.lblTerName.BackColor = System.Drawing.Color.LightYellow;
            this.lblTerName.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblTerName.Location = new System.Drawing.Point(49, 80);
            this.lblTerName.Name = "lblTerName";
            this.lblTerName.Size = new System.Drawing.Size(53, 12);
            this.lblTerName.TabIndex = 7;
            this.lblTerName.Text = "端末名称";
            this.lblTerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUserName.ForeColor = System.Drawing.Color.Blue;
            this.lblUserName.Location = new System.Drawing.Point(24, 20);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(120, 19);
            this.lblUserName.TabIndex = 2;
            this.lblUserName.Text = "●ﾕｰｻﾞｰ名称";
            // 
            // lblTerNumber
            // 
            this.lblTerNumber.AutoSize = true;
            this.lblTerNumber.BackColor = System.Drawing.Color.LightYellow;
            this.lblTerNumber.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblTerNumber.Location = new System.Drawing.Point(49, 50);
            this.lblTerNumber.Name = "lblTerNumber";
            this.lblTerNumber.Size = new System.Drawing.Size(53, 12);
            this.lblTerNumber.TabIndex = 3;
            this.lblTerNumber.Text = "端末番号";
            this.lblTerNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTerNameKanaRange
            // 
            this.lblTerNameKanaRange.AutoSize = true;
            this.lblTerNameKanaRange.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblTerNameKanaRange.ForeColor = System.Drawing.Color.Red;
            this.lblTerNameKanaRange.Location = new System.Drawing.Point(550, 110);
            this.lblTerNameKanaRange.Name = "lblTerNameKanaRange";
            this.lblTerNameKanaRange.Size = new System.Drawing.Size(116, 12);
            this.lblTerNameKanaRange.TabIndex = 12;
            this.lblTerNameKanaRange.Text = "半角英数ｶﾅ1-24文字";
            // 
            // lblTerNameKana
            // 
            this.lblTerNameKana.AutoSize = true;
            this.lblTerNameKana.BackColor = System.Drawing.Color.LightYellow;
            this.lblTerNameKana.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblTerNameKana.Location = new System.Drawing.Point(49, 110);
            this.lblTerNameKana.Name = "lblTerNameKana";
            this.lblTerNameKana.Size = new System.Drawing.Size(84, 12);
            this.lblTerNameKana.TabIndex = 10;
            this.lblTerNameKana.Text = "端末名称ﾌﾘｶﾞﾅ";
            this.lblTerNameKana.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lineShape1
            // 
            this.lineShape1.BorderColor = System.Drawing.Color.Blue;
            this.lineShape1.Name = "lineShape1";
            this.lineShape1.X1 = 46;
            this.lineShape1.X2 = 1080;
            this.lineShape1.Y1 = 31;
            this.lineShape1.Y2 = 31;
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Location = new System.Drawing.Point(0, 0);
            this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.lineShape1});
            this.shapeContainer1.Size = new System.Drawing.Size(1080, 200);
            this.shapeContainer1.TabIndex = 0;
            this.shapeContainer1.TabStop = false;
            // 
            // lblTerNumberMark
            // 
            this.lblTerNumberMark.AutoSize = true;
            this.lblTerNumberMark.BackColor = System.Drawing.Color.LightYellow;
            this.lblTerNumberMark.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblTerNumberMark.ForeColor = System.Drawing.Color.Red;
            this.lblTerNumberMark.Location = new System.Drawing.Point(100, 50);
            this.lblTerNumberMark.Name = "lblTerNumberMark";
            this.lblTerNumberMark.Size = new System.Drawing.Size(17, 12);
            this.lblTerNumberMark.TabIndex = 4;
            this.lblTerNumberMark.Text = "※";
            this.lblTerNumberMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEssentialItem
            // 
            this.lblEssentialItem.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblEssentialItem.ForeColor = System.Drawing.Color.Red;
            this.lblEssentialItem.Location = new System.Drawing.Point(718, 5);
            this.lblEssentialItem.Name = "lblEssentialItem";
            this.lblEssentialItem.Size = new System.Drawing.Size(345, 19);
            this.lblEssentialItem.TabIndex = 1;
            this.lblEssentialItem.Text = "※入力必須項目";
            this.lblEssentialItem.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbLocation
            // 
            this.cmbLocation.BackColor = System.Drawing.Color.White;
            this.cmbLocation.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLocation.FormattingEnabled = true;
            this.cmbLocation.KeyName = "";
            this.cmbLocation.Location = new System.Drawing.Point(296, 137);
            this.cmbLocation.Name = "cmbLocation";
            this.cmbLocation.Size = new System.Drawing.Size(238, 20);
            this.cmbLocation.TabIndex = 14;
            // 
            // txtTerNameKana
            // 
            this.txtTerNameKana.BackColor = System.Drawing.SystemColors.Window;
            this.txtTerNameKana.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtTerNameKana.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTerNameKana.InputMask = "";
            this.txtTerNameKana.KeyName = "BI_DEVICE_PRONUNCIATION_NAME";
            this.txtTerNameKana.Location = new System.Drawing.Point(296, 107);
            this.txtTerNameKana.Name = "txtTerNameKana";
            this.txtTerNameKana.Size = new System.Drawing.Size(238, 19);
            this.txtTerNameKana.TabIndex = 11;
            // 
            // txtTerNumber
            // 
            this.txtTerNumber.BackColor = System.Drawing.SystemColors.Window;
            this.txtTerNumber.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtTerNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTerNumber.InputMask = "";
            this.txtTerNumber.KeyName = "BI_NODE_NO";
            this.txtTerNumber.Location = new System.Drawing.Point(296, 47);
            this.txtTerNumber.Name = "txtTerNumber";
            this.txtTerNumber.Size = new System.Drawing.Size(238, 19);
            this.txtTerNumber.TabIndex = 5;
            // 
            // txtTerName
            // 
            this.txtTerName.BackColor = System.Drawing.SystemColors.Window;
            this.txtTerName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtTerName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTerName.InputMask = "";
            this.txtTerName.KeyName = "BI_DEVICE_NAME";
            this.txtTerName.Location = new System.Drawing.Point(296, 77);
            this.txtTerName.Name = "txtTerName";
            this.txtTerName.Size = new System.Drawing.Size(238, 19);
            this.txtTerName.TabIndex = 8;
            // 
            // lblTerNameNotes
            // 
            this.lblTerNameNotes.AutoSize = true;
            this.lblTerNameNotes.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblTerNameNotes.ForeColor = System.Drawing.Color.Red;
            this.lblTerNameNotes.Location = new System.Drawing.Point(752, 80);
            this.lblTerNameNotes.Name = "lblTerNameNotes";
            this.lblTerNameNotes.Size = new System.Drawing.Size(25, 12);
            this.lblTerNameNotes.TabIndex = 261;
            this.lblTerNameNotes.Text = "(*1)";
            // 
            // lblTerNameKanaNotes
            // 
            this.lblTerNameKanaNotes.AutoSize = true;
            this.lblTerNameKanaNotes.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblTerNameKanaNotes.ForeColor = System.Drawing.Color.Red;
            this.lblTerNameKanaNotes.Location = new System.Drawing.Point(672, 110);
            this.lblTerNameKanaNotes.Name = "lblTerNameKanaNotes";
            this.lblTerNameKanaNotes.Size = new System.Drawing.Size(25, 12);
            this.lblTerNameKanaNotes.TabIndex = 262;
            this.lblTerNameKanaNotes.Text = "(*1)";
            // 
            // lblFontNotes
            // 
            this.lblFontNotes.AutoSize = true;
            this.lblFontNotes.ForeColor = System.Drawing.Color.Red;
            this.lblFontNotes.Location = new System.Drawing.Point(353, 171);
            this.lblFontNotes.Name = "lblFontNotes";
            this.lblFontNotes.Size = new System.Drawing.Size(488, 12);
            this.lblFontNotes.TabIndex = 263;
            this.lblFontNotes.Text = "(*1)ﾌｫﾝﾄの制約により、入力した文字がIX-MV、IX-MV7-*上では正しく表示されない場合があります。";
            // 
            // UserNameRegistration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.Controls.Add(this.lblFontNotes);
            this.Controls.Add(this.lblTerNameKanaNotes);
            this.Controls.Add(this.lblTerNameNotes);
            this.Controls.Add(this.cmbLocation);
            this.Controls.Add(this.lblEssentialItem);
            this.Controls.Add(this.lblTerNumberMark);
            this.Controls.Add(this.lblTerNameKanaRange);
            this.Controls.Add(this.lblTerNameKana);
            this.Controls.Add(this.txtTerNameKana);
            this.Controls.Add(this.lblTerNameRange);
            this.Controls.Add(this.lblTerNumberRange);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.lblTerName);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtTerNumber);
            this.Controls.Add(this.lblTerNumber);
            this.Controls.Add(this.txtTerName);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "UserNameRegistration";
            this.Size = new System.Drawing.Size(1080, 200);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
