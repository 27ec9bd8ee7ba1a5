/*
 * A WinForms user control for the call button function switch setting: a title with a blue
 * horizontal line, a red required-item note, a labelled combo box and a red notes label. The
 * constructor builds the designer layout first, then replaces the fonts with the shared default
 * font and the texts with language data, so the designer texts are only placeholders. Exceptions
 * from either step are reported through SSCommon.MessageError instead of being rethrown.
 */
using Microsoft.VisualBasic.PowerPacks;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;

namespace SupportTool.Controls
{
    public class CallBasicSetting : UserControl
    {
        #region Constructor

        /// <summary>
        /// InitializeComponent must run before InitializeFontAndLabelText, because the second step
        /// sets properties on the controls that the first one creates.
        /// </summary>
        public CallBasicSetting()
        {
            try
            {
                // Designer
                InitializeComponent();

                // 独自
                this.InitializeFontAndLabelText();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        // フォント、テキストの初期化
        private void InitializeFontAndLabelText()
        {
            try
            {
                // フォント初期化
                this.lblEssentialItem.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.lblCallBasicSetting.Font = new Font(SSCommon.g_DefaultFont, 14.25f);
                this.lblCallButtonChange.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.cmbCallButtonChange.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.lblCallButtonChangeNotes.Font = new Font(SSCommon.g_DefaultFont, 9);

                // テキスト初期化
                this.lblEssentialItem.Text = SSConstLanguage.LanguageData.DtlValidation_01;                                                 // ※入力必須項目
                // The title is the title mark followed by the text of the tree menu node stored
                // under "CA_CALLBTN_FUNC".
                this.lblCallBasicSetting.Text = SSConstLanguage.LanguageData.DtlCmnLblTitleMark + MainDataList.TreeMenuNodes["CA_CALLBTN_FUNC"].NodeText;  // 基本設定
                this.lblCallButtonChange.Text = SSConstLanguage.LanguageData.CaLblTransCallButton;                                          // 呼出ﾎﾞﾀﾝ機能切替
                this.lblCallButtonChangeNotes.Text = SSConstLanguage.LanguageData.CaLblCallButtonChangeNotes;                               // ※注意事項説明文

                // システム名ライン初期化
                this.lineShape1.Y1 = (this.lblCallBasicSetting.Location.Y + (this.lblCallBasicSetting.Height / 2));
                // The line runs through the vertical middle of the title label. With the designer
                // values (Y 20, height 19), Y1 = 20 + 19/2 = 29 by integer division. Y2 copies Y1
                // so the line stays horizontal.
                this.lineShape1.Y2 = this.lineShape1.Y1;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // The designer container is released only when disposing is true, meaning a Dispose
            // call rather than finalization.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        /// <summary>
        /// Designer用処理
        /// </summary>
        private IContainer components;

        private void InitializeComponent()
        {
            this.lblEssentialItem = new System.Windows.Forms.Label();
            this.lblCallBasicSetting = new System.Windows.Forms.Label();
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lblCallButtonChange = new System.Windows.Forms.Label();
            this.lblCallButtonChangeNotes = new System.Windows.Forms.Label();
            this.cmbCallButtonChange = new SupportTool.Controls.BaseComboBox();
            this.SuspendLayout();
            // 
            // lblEssentialItem
            // 
            this.lblEssentialItem.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblEssentialItem.ForeColor = System.Drawing.Color.Red;
            this.lblEssentialItem.Location = new System.Drawing.Point(742, 5);
            this.lblEssentialItem.Name = "lblEssentialItem";
            this.lblEssentialItem.Size = new System.Drawing.Size(345, 19);
            this.lblEssentialItem.TabIndex = 1;
            this.lblEssentialItem.Text = "※入力必須項目";
            this.lblEssentialItem.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCallBasicSetting
            // 
            this.lblCallBasicSetting.AutoSize = true;
            this.lblCallBasicSetting.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCallBasicSetting.ForeColor = System.Drawing.Color.Blue;
            this.lblCallBasicSetting.Location = new System.Drawing.Point(24, 20);
            this.lblCallBasicSetting.Name = "lblCallBasicSetting";
            this.lblCallBasicSetting.Size = new System.Drawing.Size(104, 19);
            this.lblCallBasicSetting.TabIndex = 2;
            this.lblCallBasicSetting.Text = "●基本設定";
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
            this.shapeContainer1.Size = new System.Drawing.Size(1200, 130);
            this.shapeContainer1.TabIndex = 0;
            this.shapeContainer1.TabStop = false;
            // 
            // lblCallButtonChange
            // 
            this.lblCallButtonChange.AutoSize = true;
            this.lblCallButtonChange.Location = new System.Drawing.Point(65, 58);
            this.lblCallButtonChange.Name = "lblCallButtonChange";
            this.lblCallButtonChange.Size = new System.Drawing.Size(101, 12);
            this.lblCallButtonChange.TabIndex = 3;
            this.lblCallButtonChange.Text = "呼出ﾎﾞﾀﾝ機能切替";
            // 
            // lblCallButtonChangeNotes
            // 
            this.lblCallButtonChangeNotes.AutoSize = true;
            this.lblCallButtonChangeNotes.ForeColor = System.Drawing.Color.Red;
            this.lblCallButtonChangeNotes.Location = new System.Drawing.Point(294, 86);
            this.lblCallButtonChangeNotes.Name = "lblCallButtonChangeNotes";
            this.lblCallButtonChangeNotes.Size = new System.Drawing.Size(139, 12);
            this.lblCallButtonChangeNotes.TabIndex = 5;
            this.lblCallButtonChangeNotes.Text = "lblCallButtonChangeNotes";
            // 
            // cmbCallButtonChange
            // 
            this.cmbCallButtonChange.BackColor = System.Drawing.Color.White;
            this.cmbCallButtonChange.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCallButtonChange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCallButtonChange.FormattingEnabled = true;
            this.cmbCallButtonChange.KeyName = "";
            this.cmbCallButtonChange.Location = new System.Drawing.Point(296, 55);
            this.cmbCallButtonChange.Name = "cmbCallButtonChange";
            this.cmbCallButtonChange.Size = new System.Drawing.Size(450, 20);
            this.cmbCallButtonChange.TabIndex = 4;
            // 
            // CallBasicSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.Controls.Add(this.cmbCallButtonChange);
            this.Controls.Add(this.lblCallButtonChange);
            this.Controls.Add(this.lblCallButtonChangeNotes);
            this.Controls.Add(this.lblEssentialItem);
            this.Controls.Add(this.lblCallBasicSetting);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "CallBasicSetting";
            this.Size = new System.Drawing.Size(1200, 130);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblEssentialItem;
        private System.Windows.Forms.Label lblCallBasicSetting;
        private LineShape lineShape1;
        private ShapeContainer shapeContainer1;

        #endregion

        /// <summary>
        /// The combo box is public, so code outside this control can reach it.
        /// </summary>
        public BaseComboBox cmbCallButtonChange;
        private Label lblCallButtonChange;
        private Label lblCallButtonChangeNotes;
    }
}
