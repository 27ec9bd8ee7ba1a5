using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using Microsoft.VisualBasic.PowerPacks;
using static SupportTool.Commons.SSCommon;
using static SupportTool.Commons.SSConstLanguage;
using System.Windows;

namespace SupportTool.Controls
{
    public class PageBasicSetting : UserControl
    {
        /// <summary>ツリーメニューのキー</summary>
        private static class TreeViewConst
        {
            internal const string PA_PAGING_MAX = "PA_PAGING_MAX";
        }

        private System.ComponentModel.IContainer components;
        private Label lblBasicSetting;
        private LineShape lineShape1;
        private ShapeContainer shapeContainer1;
        private System.Windows.Forms.Label lblEssentialItem;
        private Label lblUrgentCallFunc;
        private Panel plUrgentCallFunc;
        public BaseTextBox txtSendTime;
        public BaseTextBox txtWaitTime;
        public BaseRadioButton rbUrgentCallFuncOn;
        public BaseRadioButton rbUrgentCallFuncOff;
        private Label lblSendTimeRage;
        private Label lblWaitTimeRange;
        public Label lblSendTime;
        public Label lblWaitTime;
        public Label lblSendTimeMark;
        public Label lblWaitTimeMark;
        private Panel plPagingLock;
        public BaseRadioButton rbPagingLockOff;
        public BaseRadioButton rbPagingLockOn;
        private Label lblPagingLock;

        public PageBasicSetting()
        {
            InitializeComponent();
            InitializeFontAndLabelText();
        }
        /// <summary>
        /// 各ラベル設定
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            try
            {
                // 各ラベルにフォントを適応させる
                this.lblEssentialItem.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblBasicSetting.Font = new Font(SSCommon.g_DefaultFont, 14.25f);
                this.lblSendTime.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblSendTimeMark.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.txtSendTime.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblSendTimeRage.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblWaitTime.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblWaitTimeMark.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.txtWaitTime.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblWaitTimeRange.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblUrgentCallFunc.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.rbUrgentCallFuncOn.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.rbUrgentCallFuncOff.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.lblPagingLock.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.rbPagingLockOn.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                this.rbPagingLockOff.Font = new Font(SSCommon.g_DefaultFont, 9.0f);

                // 任意のメニュー名表示

                lblEssentialItem.Text = LanguageData.DtlValidation_01;
                lblBasicSetting.Text = LanguageData.DtlCmnLblTitleMark + MainDataList.TreeMenuNodes[nameof(TreeViewConst.PA_PAGING_MAX)].NodeText;
                /*各ラベルにテキストを設定*/
                this.lblSendTime.Text = LanguageData.PaLblBasePagingSendTime;
                this.lblSendTimeMark.Text = LanguageData.DtlCommonLblReqCanCopyMark;
                this.lblSendTimeRage.Text = LanguageData.PaLblBasePagingSendTimeRange;

                this.lblWaitTime.Text = LanguageData.PaLblBasePagingWaitTime;
                this.lblWaitTimeMark.Text = LanguageData.DtlCommonLblReqCanCopyMark;
                this.lblWaitTimeRange.Text = LanguageData.PaLblBasePagingWaitTimeRange;

                this.lblUrgentCallFunc.Text = LanguageData.PaLblBaseUrgentCallFunc;
                this.rbUrgentCallFuncOn.Text = LanguageData.PaLblBaseUrgentCallFuncRdoEnable;
                this.rbUrgentCallFuncOff.Text = LanguageData.PaLblBaseUrgentCallFuncRdoDisable;
                this.lblPagingLock.Text = LanguageData.PaLblBasePagingLock;
                this.rbPagingLockOn.Text = LanguageData.PaLblBasePagingLockRdoYes;
                this.rbPagingLockOff.Text = LanguageData.PaLblBasePagingLockRdoNo;
                int setOffset = 3;
                /*各ラベル要素の位置移動 */
                int posX = lblSendTime.Location.X; // X座標
                int posY = lblSendTime.Location.Y; // Y座標
                int sizeX = lblSendTime.Size.Width; // 横幅
                lblSendTimeMark.Location = new System.Drawing.Point((posX + sizeX) - setOffset, posY);
                
                posX = lblWaitTime.Location.X;
                posY = lblWaitTime.Location.Y;

                sizeX = lblWaitTime.Size.Width;
                lblWaitTimeMark.Location = new System.Drawing.Point((posX + sizeX) - setOffset, posY);

                this.lineShape1.Y1 = lblBasicSetting.Location.Y + (lblBasicSetting.Height / 2);
                this.lineShape1.Y2 = this.lineShape1.Y1;
            }
            catch (Exception ex)
            {
                MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblBasicSetting = new System.Windows.Forms.Label();
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lblEssentialItem = new System.Windows.Forms.Label();
            this.lblSendTime = new System.Windows.Forms.Label();
            this.lblWaitTime = new System.Windows.Forms.Label();
            this.lblUrgentCallFunc = new System.Windows.Forms.Label();
            this.plUrgentCallFunc = new System.Windows.Forms.Panel();
            this.rbUrgentCallFuncOff = new SupportTool.Controls.BaseRadioButton();
            this.rbUrgentCallFuncOn = new SupportTool.Controls.BaseRadioButton();
            this.lblSendTimeRage = new System.Windows.Forms.Label();
            this.lblWaitTimeRange = new System.Windows.Forms.Label();
            this.lblSendTimeMark = new System.Windows.Forms.Label();
            this.lblWaitTimeMark = new System.Windows.Forms.Label();
            this.plPagingLock = new System.Windows.Forms.Panel();
            this.rbPagingLockOff = new SupportTool.Controls.BaseRadioButton();
            this.rbPagingLockOn = new SupportTool.Controls.BaseRadioButton();
            this.lblPagingLock = new System.Windows.Forms.Label();
            this.txtWaitTime = new SupportTool.Controls.BaseTextBox();
            this.txtSendTime = new SupportTool.Controls.BaseTextBox();
            this.plUrgentCallFunc.SuspendLayout();
            this.plPagingLock.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBasicSetting
            // 
            this.lblBasicSetting.AutoSize = true;
            this.lblBasicSetting.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBasicSetting.ForeColor = System.Drawing.Color.Blue;
            this.lblBasicSetting.Location = new System.Drawing.Point(24, 20);
            this.lblBasicSetting.Name = "lblBasicSetting";
            this.lblBasicSetting.Size = new System.Drawing.Size(104, 19);
            this.lblBasicSetting.TabIndex = 2;
            this.lblBasicSetting.Text = "●基本設定";
            // 
            // lineShape1
            // 
            this.lineShape1.BorderColor = System.Drawing.Color.Blue;
            this.lineShape1.Name = "lineShape1";
            this.lineShape1.X1 = 70;
            this.lineShape1.X2 = 1090;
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
            this.shapeContainer1.Size = new System.Drawing.Size(1090, 181);
            this.shapeContainer1.TabIndex = 0;
            this.shapeContainer1.TabStop = false;
            // 
            // lblEssentialItem
            // 
            this.lblEssentialItem.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblEssentialItem.ForeColor = System.Drawing.Color.Red;
            this.lblEssentialItem.Location = new System.Drawing.Point(457, 5);
            this.lblEssentialItem.Name = "lblEssentialItem";
            this.lblEssentialItem.Size = new System.Drawing.Size(345, 19);
            this.lblEssentialItem.TabIndex = 1;
            this.lblEssentialItem.Text = "※入力必須項目";
            this.lblEssentialItem.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSendTime
            // 
            this.lblSendTime.AutoSize = true;
            this.lblSendTime.Location = new System.Drawing.Point(58, 61);
            this.lblSendTime.Name = "lblSendTime";
            this.lblSendTime.Size = new System.Drawing.Size(123, 12);
            this.lblSendTime.TabIndex = 3;
            this.lblSendTime.Text = "ﾍﾟｰｼﾞﾝｸﾞ発信時間[sec]";
            // 
            // lblWaitTime
            // 
            this.lblWaitTime.AutoSize = true;
            this.lblWaitTime.Location = new System.Drawing.Point(58, 88);
            this.lblWaitTime.Name = "lblWaitTime";
            this.lblWaitTime.Size = new System.Drawing.Size(120, 12);
            this.lblWaitTime.TabIndex = 7;
            this.lblWaitTime.Text = "ﾍﾟｰｼﾞﾝｸﾞ待ち時間[sec]";
            // 
            // lblUrgentCallFunc
            // 
            this.lblUrgentCallFunc.AutoSize = true;
            this.lblUrgentCallFunc.Location = new System.Drawing.Point(60, 115);
            this.lblUrgentCallFunc.Name = "lblUrgentCallFunc";
            this.lblUrgentCallFunc.Size = new System.Drawing.Size(145, 12);
            this.lblUrgentCallFunc.TabIndex = 11;
            this.lblUrgentCallFunc.Text = "緊急ﾍﾟｰｼﾞﾝｸﾞ通話応答拒否";
            // 
            // plUrgentCallFunc
            // 
            this.plUrgentCallFunc.Controls.Add(this.rbUrgentCallFuncOff);
            this.plUrgentCallFunc.Controls.Add(this.rbUrgentCallFuncOn);
            this.plUrgentCallFunc.Location = new System.Drawing.Point(427, 111);
            this.plUrgentCallFunc.Name = "plUrgentCallFunc";
            this.plUrgentCallFunc.Size = new System.Drawing.Size(268, 28);
            this.plUrgentCallFunc.TabIndex = 12;
            // 
            // rbUrgentCallFuncOff
            // 
            this.rbUrgentCallFuncOff.AutoSize = true;
            this.rbUrgentCallFuncOff.BackColor = System.Drawing.Color.Transparent;
            this.rbUrgentCallFuncOff.KeyName = "";
            this.rbUrgentCallFuncOff.Location = new System.Drawing.Point(118, 6);
            this.rbUrgentCallFuncOff.Name = "rbUrgentCallFuncOff";
            this.rbUrgentCallFuncOff.Size = new System.Drawing.Size(47, 16);
            this.rbUrgentCallFuncOff.TabIndex = 1;
            this.rbUrgentCallFuncOff.TabStop = true;
            this.rbUrgentCallFuncOff.Text = "無効";
            this.rbUrgentCallFuncOff.UseVisualStyleBackColor = false;
            this.rbUrgentCallFuncOff.Value = null;
            // 
            // rbUrgentCallFuncOn
            // 
            this.rbUrgentCallFuncOn.AutoSize = true;
            this.rbUrgentCallFuncOn.BackColor = System.Drawing.Color.Transparent;
            this.rbUrgentCallFuncOn.KeyName = "";
            this.rbUrgentCallFuncOn.Location = new System.Drawing.Point(11, 6);
            this.rbUrgentCallFuncOn.Name = "rbUrgentCallFuncOn";
            this.rbUrgentCallFuncOn.Size = new System.Drawing.Size(47, 16);
            this.rbUrgentCallFuncOn.TabIndex = 0;
            this.rbUrgentCallFuncOn.TabStop = true;
            this.rbUrgentCallFuncOn.Text = "有効";
            this.rbUrgentCallFuncOn.UseVisualStyleBackColor = false;
            this.rbUrgentCallFuncOn.Value = null;
            // 
            // lblSendTimeRage
            // 
            this.lblSendTimeRage.AutoSize = true;
            this.lblSendTimeRage.ForeColor = System.Drawing.Color.Red;
            this.lblSendTimeRage.Location = new System.Drawing.Point(526, 61);
            this.lblSendTimeRage.Name = "lblSendTimeRage";
            this.lblSendTimeRage.Size = new System.Drawing.Size(59, 12);
            this.lblSendTimeRage.TabIndex = 6;
            this.lblSendTimeRage.Text = "10-600sec";
            // 
            // lblWaitTimeRange
            // 
            this.lblWaitTimeRange.AutoSize = true;
            this.lblWaitTimeRange.ForeColor = System.Drawing.Color.Red;
            this.lblWaitTimeRange.Location = new System.Drawing.Point(526, 88);
            this.lblWaitTimeRange.Name = "lblWaitTimeRange";
            this.lblWaitTimeRange.Size = new System.Drawing.Size(47, 12);
            this.lblWaitTimeRange.TabIndex = 10;
            this.lblWaitTimeRange.Text = "0-20sec";
            // 
            // lblSendTimeMark
            // 
            this.lblSendTimeMark.AutoSize = true;
            this.lblSendTimeMark.ForeColor = System.Drawing.Color.Red;
            this.lblSendTimeMark.Location = new System.Drawing.Point(180, 61);
            this.lblSendTimeMark.Name = "lblSendTimeMark";
            this.lblSendTimeMark.Size = new System.Drawing.Size(29, 12);
            this.lblSendTimeMark.TabIndex = 4;
            this.lblSendTimeMark.Text = "※◎";
            // 
            // lblWaitTimeMark
            // 
            this.lblWaitTimeMark.AutoSize = true;
            this.lblWaitTimeMark.ForeColor = System.Drawing.Color.Red;
            this.lblWaitTimeMark.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblWaitTimeMark.Location = new System.Drawing.Point(184, 88);
            this.lblWaitTimeMark.Name = "lblWaitTimeMark";
            this.lblWaitTimeMark.Size = new System.Drawing.Size(29, 12);
            this.lblWaitTimeMark.TabIndex = 8;
            this.lblWaitTimeMark.Text = "※◎";
            this.lblWaitTimeMark.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // plPagingLock
            // 
            this.plPagingLock.Controls.Add(this.rbPagingLockOff);
            this.plPagingLock.Controls.Add(this.rbPagingLockOn);
            this.plPagingLock.Location = new System.Drawing.Point(427, 140);
            this.plPagingLock.Name = "plPagingLock";
            this.plPagingLock.Size = new System.Drawing.Size(268, 28);
            this.plPagingLock.TabIndex = 14;
            // 
            // rbPagingLockOff
            // 
            this.rbPagingLockOff.AutoSize = true;
            this.rbPagingLockOff.BackColor = System.Drawing.Color.Transparent;
            this.rbPagingLockOff.KeyName = "";
            this.rbPagingLockOff.Location = new System.Drawing.Point(118, 6);
            this.rbPagingLockOff.Name = "rbPagingLockOff";
            this.rbPagingLockOff.Size = new System.Drawing.Size(71, 16);
            this.rbPagingLockOff.TabIndex = 1;
            this.rbPagingLockOff.TabStop = true;
            this.rbPagingLockOff.Text = "ﾛｯｸしない";
            this.rbPagingLockOff.UseVisualStyleBackColor = false;
            this.rbPagingLockOff.Value = null;
            // 
            // rbPagingLockOn
            // 
            this.rbPagingLockOn.AutoSize = true;
            this.rbPagingLockOn.BackColor = System.Drawing.Color.Transparent;
            this.rbPagingLockOn.KeyName = "";
            this.rbPagingLockOn.Location = new System.Drawing.Point(11, 6);
            this.rbPagingLockOn.Name = "rbPagingLockOn";
            this.rbPagingLockOn.Size = new System.Drawing.Size(61, 16);
            this.rbPagingLockOn.TabIndex = 0;
            this.rbPagingLockOn.TabStop = true;
            this.rbPagingLockOn.Text = "ﾛｯｸする";
            this.rbPagingLockOn.UseVisualStyleBackColor = false;
            this.rbPagingLockOn.Value = null;
            // 
            // lblPagingLock
            // 
            this.lblPagingLock.AutoSize = true;
            this.lblPagingLock.Location = new System.Drawing.Point(60, 144);
            this.lblPagingLock.Name = "lblPagingLock";
            this.lblPagingLock.Size = new System.Drawing.Size(97, 12);
            this.lblPagingLock.TabIndex = 13;
            this.lblPagingLock.Text = "ﾍﾟｰｼﾞﾝｸﾞ発信制約";
            // 
            // txtWaitTime
            // 
            this.txtWaitTime.InputMask = "";
            this.txtWaitTime.KeyName = "";
            this.txtWaitTime.Location = new System.Drawing.Point(438, 85);
            this.txtWaitTime.Name = "txtWaitTime";
            this.txtWaitTime.Size = new System.Drawing.Size(81, 19);
            this.txtWaitTime.TabIndex = 9;
            // 
            // txtSendTime
            // 
            this.txtSendTime.InputMask = "";
            this.txtSendTime.KeyName = "";
            this.txtSendTime.Location = new System.Drawing.Point(438, 58);
            this.txtSendTime.Name = "txtSendTime";
            this.txtSendTime.Size = new System.Drawing.Size(81, 19);
            this.txtSendTime.TabIndex = 5;
            // 
            // PageBasicSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.Controls.Add(this.plPagingLock);
            this.Controls.Add(this.lblPagingLock);
            this.Controls.Add(this.lblWaitTimeMark);
            this.Controls.Add(this.lblSendTimeMark);
            this.Controls.Add(this.lblWaitTimeRange);
            this.Controls.Add(this.lblSendTimeRage);
            this.Controls.Add(this.plUrgentCallFunc);
            this.Controls.Add(this.lblUrgentCallFunc);
            this.Controls.Add(this.txtWaitTime);
            this.Controls.Add(this.lblWaitTime);
            this.Controls.Add(this.txtSendTime);
            this.Controls.Add(this.lblSendTime);
            this.Controls.Add(this.lblEssentialItem);
            this.Controls.Add(this.lblBasicSetting);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "PageBasicSetting";
            this.Size = new System.Drawing.Size(1090, 181);
            this.plUrgentCallFunc.ResumeLayout(false);
            this.plUrgentCallFunc.PerformLayout();
            this.plPagingLock.ResumeLayout(false);
            this.plPagingLock.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
