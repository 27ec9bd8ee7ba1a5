namespace SupportTool.Controls
{
    partial class InputTerminal
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblInputTerminalSpec = new System.Windows.Forms.Label();
            this.lblEssentialItem = new System.Windows.Forms.Label();
            this.lblInputSettingNumber = new System.Windows.Forms.Label();
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.cmbInputNumber = new BaseComboBoxNoEdit();
            this.lblTerminalName = new System.Windows.Forms.Label();
            this.lblFunctionSelect = new System.Windows.Forms.Label();
            this.plFunctionSelection = new System.Windows.Forms.Panel();
            this.lblInputPagingNotesOnlyOne = new System.Windows.Forms.Label();
            this.lblInputPagingNotes = new System.Windows.Forms.Label();
            this.lblMessagePagingNotes = new System.Windows.Forms.Label();
            this.lblPagingNotes = new System.Windows.Forms.Label();
            this.lblCallingNotes = new System.Windows.Forms.Label();
            this.rbApiLink = new BaseRadioButton();
            this.rbToiletIndicator = new BaseRadioButton();
            this.rbRevolvingLight = new BaseRadioButton();
            this.rbLcdBackLight = new BaseRadioButton();
            this.rbInputPaging = new BaseRadioButton();
            this.rbMessagePaging = new BaseRadioButton();
            this.rbPaging = new BaseRadioButton();
            this.rbCallResponse = new BaseRadioButton();
            this.rbCalling = new BaseRadioButton();
            this.rbFunctionNone = new BaseRadioButton();
            this.lblDetectionMethod = new System.Windows.Forms.Label();
            this.plDecisionMethod = new System.Windows.Forms.Panel();
            this.rbBreak = new BaseRadioButton();
            this.rbMake = new BaseRadioButton();
            this.lblDecisionTimeUnit = new System.Windows.Forms.Label();
            this.plTimeUnit = new System.Windows.Forms.Panel();
            this.lblDecisionTimeRange = new System.Windows.Forms.Label();
            this.rbTimeUnitSec = new BaseRadioButton();
            this.txtDecisionTime = new BaseTextBox();
            this.rbTimeUnitMsec = new BaseRadioButton();
            this.rbTimeUnitZero = new BaseRadioButton();
            this.lblDecisionTime = new System.Windows.Forms.Label();
            this.lblApiLink1 = new System.Windows.Forms.Label();
            this.plApiLink1 = new System.Windows.Forms.Panel();
            this.lblCommandRange1 = new System.Windows.Forms.Label();
            this.txtCommand1 = new BaseTextBox();
            this.lblCommand1 = new System.Windows.Forms.Label();
            this.lblApiLink2 = new System.Windows.Forms.Label();
            this.lblCommand2 = new System.Windows.Forms.Label();
            this.plApiLink2 = new System.Windows.Forms.Panel();
            this.lblCommandRange2 = new System.Windows.Forms.Label();
            this.txtCommand2 = new BaseTextBox();
            this.lblTerminalNameRange = new System.Windows.Forms.Label();
            this.gpInputTerminal = new System.Windows.Forms.GroupBox();
            this.lblDecisionTimeMark = new System.Windows.Forms.Label();
            this.txtTerminalName = new BaseTextBox();
            this.lblSecretAttention = new System.Windows.Forms.Label();
            this.lblFontNotes = new System.Windows.Forms.Label();
            this.plFunctionSelection.SuspendLayout();
            this.plDecisionMethod.SuspendLayout();
            this.plTimeUnit.SuspendLayout();
            this.plApiLink1.SuspendLayout();
            this.plApiLink2.SuspendLayout();
            this.gpInputTerminal.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInputTerminalSpec
            // 
            this.lblInputTerminalSpec.AutoSize = true;
            this.lblInputTerminalSpec.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblInputTerminalSpec.ForeColor = System.Drawing.Color.Blue;
            this.lblInputTerminalSpec.Location = new System.Drawing.Point(24, 20);
            this.lblInputTerminalSpec.Name = "lblInputTerminalSpec";
            this.lblInputTerminalSpec.Size = new System.Drawing.Size(142, 19);
            this.lblInputTerminalSpec.TabIndex = 2;
            this.lblInputTerminalSpec.Text = "●入力端子仕様";
            // 
            // lblEssentialItem
            // 
            this.lblEssentialItem.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblEssentialItem.ForeColor = System.Drawing.Color.Red;
            this.lblEssentialItem.Location = new System.Drawing.Point(881, 5);
            this.lblEssentialItem.Name = "lblEssentialItem";
            this.lblEssentialItem.Size = new System.Drawing.Size(345, 19);
            this.lblEssentialItem.TabIndex = 1;
            this.lblEssentialItem.Text = "※入力必須項目";
            this.lblEssentialItem.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblInputSettingNumber
            // 
            this.lblInputSettingNumber.AutoSize = true;
            this.lblInputSettingNumber.Location = new System.Drawing.Point(77, 57);
            this.lblInputSettingNumber.Name = "lblInputSettingNumber";
            this.lblInputSettingNumber.Size = new System.Drawing.Size(83, 12);
            this.lblInputSettingNumber.TabIndex = 3;
            this.lblInputSettingNumber.Text = "入力設定番号：";
            // 
            // lineShape1
            // 
            this.lineShape1.BorderColor = System.Drawing.Color.Blue;
            this.lineShape1.Name = "lineShape1";
            this.lineShape1.X1 = 70;
            this.lineShape1.X2 = 1450;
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
            this.shapeContainer1.Size = new System.Drawing.Size(1450, 695);
            this.shapeContainer1.TabIndex = 0;
            this.shapeContainer1.TabStop = false;
            // 
            // cmbInputNumber
            // 
            this.cmbInputNumber.BackColor = System.Drawing.Color.White;
            this.cmbInputNumber.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbInputNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInputNumber.FormattingEnabled = true;
            this.cmbInputNumber.KeyName = "";
            this.cmbInputNumber.Location = new System.Drawing.Point(269, 54);
            this.cmbInputNumber.Name = "cmbInputNumber";
            this.cmbInputNumber.Size = new System.Drawing.Size(138, 20);
            this.cmbInputNumber.TabIndex = 4;
            // 
            // lblTerminalName
            // 
            this.lblTerminalName.AutoSize = true;
            this.lblTerminalName.Location = new System.Drawing.Point(27, 16);
            this.lblTerminalName.Name = "lblTerminalName";
            this.lblTerminalName.Size = new System.Drawing.Size(53, 12);
            this.lblTerminalName.TabIndex = 0;
            this.lblTerminalName.Text = "端子名称";
            // 
            // lblFunctionSelect
            // 
            this.lblFunctionSelect.AutoSize = true;
            this.lblFunctionSelect.Location = new System.Drawing.Point(27, 74);
            this.lblFunctionSelect.Name = "lblFunctionSelect";
            this.lblFunctionSelect.Size = new System.Drawing.Size(53, 12);
            this.lblFunctionSelect.TabIndex = 3;
            this.lblFunctionSelect.Text = "機能選択";
            // 
            // plFunctionSelection
            // 
            this.plFunctionSelection.Controls.Add(this.lblInputPagingNotesOnlyOne);
            this.plFunctionSelection.Controls.Add(this.lblInputPagingNotes);
            this.plFunctionSelection.Controls.Add(this.lblMessagePagingNotes);
            this.plFunctionSelection.Controls.Add(this.lblPagingNotes);
            this.plFunctionSelection.Controls.Add(this.lblCallingNotes);
            this.plFunctionSelection.Controls.Add(this.rbApiLink);
            this.plFunctionSelection.Controls.Add(this.rbToiletIndicator);
            this.plFunctionSelection.Controls.Add(this.rbRevolvingLight);
            this.plFunctionSelection.Controls.Add(this.rbLcdBackLight);
            this.plFunctionSelection.Controls.Add(this.rbInputPaging);
            this.plFunctionSelection.Controls.Add(this.rbMessagePaging);
            this.plFunctionSelection.Controls.Add(this.rbPaging);
            this.plFunctionSelection.Controls.Add(this.rbCallResponse);
            this.plFunctionSelection.Controls.Add(this.rbCalling);
            this.plFunctionSelection.Controls.Add(this.rbFunctionNone);
            this.plFunctionSelection.Location = new System.Drawing.Point(302, 64);
            this.plFunctionSelection.Name = "plFunctionSelection";
            this.plFunctionSelection.Size = new System.Drawing.Size(956, 303);
            this.plFunctionSelection.TabIndex = 4;
            // 
            // lblInputPagingNotesOnlyOne
            // 
            this.lblInputPagingNotesOnlyOne.AutoSize = true;
            this.lblInputPagingNotesOnlyOne.ForeColor = System.Drawing.Color.Red;
            this.lblInputPagingNotesOnlyOne.Location = new System.Drawing.Point(75, 192);
            this.lblInputPagingNotesOnlyOne.Name = "lblInputPagingNotesOnlyOne";
            this.lblInputPagingNotesOnlyOne.Size = new System.Drawing.Size(264, 12);
            this.lblInputPagingNotesOnlyOne.TabIndex = 10;
            this.lblInputPagingNotesOnlyOne.Text = "(*) 外部入力ﾍﾟｰｼﾞﾝｸﾞは、1接点のみ設定して下さい。";
            // 
            // lblInputPagingNotes
            // 
            this.lblInputPagingNotes.AutoSize = true;
            this.lblInputPagingNotes.ForeColor = System.Drawing.Color.Red;
            this.lblInputPagingNotes.Location = new System.Drawing.Point(75, 174);
            this.lblInputPagingNotes.Name = "lblInputPagingNotes";
            this.lblInputPagingNotes.Size = new System.Drawing.Size(312, 12);
            this.lblInputPagingNotes.TabIndex = 9;
            this.lblInputPagingNotes.Text = "(*) ﾍﾟｰｼﾞﾝｸﾞ先・優先度は、「ﾍﾟｰｼﾞﾝｸﾞ設定」で設定してください。";
            // 
            // lblMessagePagingNotes
            // 
            this.lblMessagePagingNotes.AutoSize = true;
            this.lblMessagePagingNotes.ForeColor = System.Drawing.Color.Red;
            this.lblMessagePagingNotes.Location = new System.Drawing.Point(75, 137);
            this.lblMessagePagingNotes.Name = "lblMessagePagingNotes";
            this.lblMessagePagingNotes.Size = new System.Drawing.Size(404, 12);
            this.lblMessagePagingNotes.TabIndex = 7;
            this.lblMessagePagingNotes.Text = "(*) ﾍﾟｰｼﾞﾝｸﾞ先・優先度、ﾌｧｲﾙ、鳴動回数は、「ﾍﾟｰｼﾞﾝｸﾞ設定」で設定してください。";
            // 
            // lblPagingNotes
            // 
            this.lblPagingNotes.AutoSize = true;
            this.lblPagingNotes.ForeColor = System.Drawing.Color.Red;
            this.lblPagingNotes.Location = new System.Drawing.Point(75, 101);
            this.lblPagingNotes.Name = "lblPagingNotes";
            this.lblPagingNotes.Size = new System.Drawing.Size(312, 12);
            this.lblPagingNotes.TabIndex = 5;
            this.lblPagingNotes.Text = "(*) ﾍﾟｰｼﾞﾝｸﾞ先・優先度は、「ﾍﾟｰｼﾞﾝｸﾞ設定」で設定してください。";
            // 
            // lblCallingNotes
            // 
            this.lblCallingNotes.AutoSize = true;
            this.lblCallingNotes.ForeColor = System.Drawing.Color.Red;
            this.lblCallingNotes.Location = new System.Drawing.Point(75, 48);
            this.lblCallingNotes.Name = "lblCallingNotes";
            this.lblCallingNotes.Size = new System.Drawing.Size(296, 12);
            this.lblCallingNotes.TabIndex = 2;
            this.lblCallingNotes.Text = "(*) 呼出先・優先度は、「呼出通話設定」で設定してください。";
            // 
            // rbApiLink
            // 
            this.rbApiLink.AutoSize = true;
            this.rbApiLink.BackColor = System.Drawing.Color.Transparent;
            this.rbApiLink.KeyName = "";
            this.rbApiLink.Location = new System.Drawing.Point(6, 282);
            this.rbApiLink.Name = "rbApiLink";
            this.rbApiLink.Size = new System.Drawing.Size(65, 16);
            this.rbApiLink.TabIndex = 14;
            this.rbApiLink.TabStop = true;
            this.rbApiLink.Text = "API連携";
            this.rbApiLink.UseVisualStyleBackColor = false;
            this.rbApiLink.Value = null;
            // 
            // rbToiletIndicator
            // 
            this.rbToiletIndicator.AutoSize = true;
            this.rbToiletIndicator.BackColor = System.Drawing.Color.Transparent;
            this.rbToiletIndicator.KeyName = "";
            this.rbToiletIndicator.Location = new System.Drawing.Point(6, 259);
            this.rbToiletIndicator.Name = "rbToiletIndicator";
            this.rbToiletIndicator.Size = new System.Drawing.Size(127, 16);
            this.rbToiletIndicator.TabIndex = 13;
            this.rbToiletIndicator.TabStop = true;
            this.rbToiletIndicator.Text = "ﾄｲﾚ表示器連動復旧";
            this.rbToiletIndicator.UseVisualStyleBackColor = false;
            this.rbToiletIndicator.Value = null;
            // 
            // rbRevolvingLight
            // 
            this.rbRevolvingLight.AutoSize = true;
            this.rbRevolvingLight.BackColor = System.Drawing.Color.Transparent;
            this.rbRevolvingLight.KeyName = "";
            this.rbRevolvingLight.Location = new System.Drawing.Point(6, 236);
            this.rbRevolvingLight.Name = "rbRevolvingLight";
            this.rbRevolvingLight.Size = new System.Drawing.Size(107, 16);
            this.rbRevolvingLight.TabIndex = 12;
            this.rbRevolvingLight.TabStop = true;
            this.rbRevolvingLight.Text = "回転灯連動復旧";
            this.rbRevolvingLight.UseVisualStyleBackColor = false;
            this.rbRevolvingLight.Value = null;
            // 
            // rbLcdBackLight
            // 
            this.rbLcdBackLight.AutoSize = true;
            this.rbLcdBackLight.BackColor = System.Drawing.Color.Transparent;
            this.rbLcdBackLight.KeyName = "";
            this.rbLcdBackLight.Location = new System.Drawing.Point(6, 213);
            this.rbLcdBackLight.Name = "rbLcdBackLight";
            this.rbLcdBackLight.Size = new System.Drawing.Size(112, 16);
            this.rbLcdBackLight.TabIndex = 11;
            this.rbLcdBackLight.TabStop = true;
            this.rbLcdBackLight.Text = "LCDﾊﾞｯｸﾗｲﾄ点灯";
            this.rbLcdBackLight.UseVisualStyleBackColor = false;
            this.rbLcdBackLight.Value = null;
            // 
            // rbInputPaging
            // 
            this.rbInputPaging.AutoSize = true;
            this.rbInputPaging.BackColor = System.Drawing.Color.Transparent;
            this.rbInputPaging.KeyName = "";
            this.rbInputPaging.Location = new System.Drawing.Point(6, 154);
            this.rbInputPaging.Name = "rbInputPaging";
            this.rbInputPaging.Size = new System.Drawing.Size(115, 16);
            this.rbInputPaging.TabIndex = 8;
            this.rbInputPaging.TabStop = true;
            this.rbInputPaging.Text = "外部入力ﾍﾟｰｼﾞﾝｸﾞ";
            this.rbInputPaging.UseVisualStyleBackColor = false;
            this.rbInputPaging.Value = null;
            // 
            // rbMessagePaging
            // 
            this.rbMessagePaging.AutoSize = true;
            this.rbMessagePaging.BackColor = System.Drawing.Color.Transparent;
            this.rbMessagePaging.KeyName = "";
            this.rbMessagePaging.Location = new System.Drawing.Point(6, 118);
            this.rbMessagePaging.Name = "rbMessagePaging";
            this.rbMessagePaging.Size = new System.Drawing.Size(105, 16);
            this.rbMessagePaging.TabIndex = 6;
            this.rbMessagePaging.TabStop = true;
            this.rbMessagePaging.Text = "ﾒｯｾｰｼﾞﾍﾟｰｼﾞﾝｸﾞ";
            this.rbMessagePaging.UseVisualStyleBackColor = false;
            this.rbMessagePaging.Value = null;
            // 
            // rbPaging
            // 
            this.rbPaging.AutoSize = true;
            this.rbPaging.BackColor = System.Drawing.Color.Transparent;
            this.rbPaging.KeyName = "";
            this.rbPaging.Location = new System.Drawing.Point(6, 83);
            this.rbPaging.Name = "rbPaging";
            this.rbPaging.Size = new System.Drawing.Size(67, 16);
            this.rbPaging.TabIndex = 4;
            this.rbPaging.TabStop = true;
            this.rbPaging.Text = "ﾍﾟｰｼﾞﾝｸﾞ";
            this.rbPaging.UseVisualStyleBackColor = false;
            this.rbPaging.Value = null;
            // 
            // rbCallResponse
            // 
            this.rbCallResponse.AutoSize = true;
            this.rbCallResponse.BackColor = System.Drawing.Color.Transparent;
            this.rbCallResponse.KeyName = "";
            this.rbCallResponse.Location = new System.Drawing.Point(6, 63);
            this.rbCallResponse.Name = "rbCallResponse";
            this.rbCallResponse.Size = new System.Drawing.Size(71, 16);
            this.rbCallResponse.TabIndex = 3;
            this.rbCallResponse.TabStop = true;
            this.rbCallResponse.Text = "通話応答";
            this.rbCallResponse.UseVisualStyleBackColor = false;
            this.rbCallResponse.Value = null;
            // 
            // rbCalling
            // 
            this.rbCalling.AutoSize = true;
            this.rbCalling.BackColor = System.Drawing.Color.Transparent;
            this.rbCalling.KeyName = "";
            this.rbCalling.Location = new System.Drawing.Point(6, 28);
            this.rbCalling.Name = "rbCalling";
            this.rbCalling.Size = new System.Drawing.Size(47, 16);
            this.rbCalling.TabIndex = 1;
            this.rbCalling.TabStop = true;
            this.rbCalling.Text = "呼出";
            this.rbCalling.UseVisualStyleBackColor = false;
            this.rbCalling.Value = null;
            // 
            // rbFunctionNone
            // 
            this.rbFunctionNone.AutoSize = true;
            this.rbFunctionNone.BackColor = System.Drawing.Color.Transparent;
            this.rbFunctionNone.KeyName = "";
            this.rbFunctionNone.Location = new System.Drawing.Point(6, 9);
            this.rbFunctionNone.Name = "rbFunctionNone";
            this.rbFunctionNone.Size = new System.Drawing.Size(66, 16);
            this.rbFunctionNone.TabIndex = 0;
            this.rbFunctionNone.TabStop = true;
            this.rbFunctionNone.Text = "機能なし";
            this.rbFunctionNone.UseVisualStyleBackColor = false;
            this.rbFunctionNone.Value = null;
            // 
            // lblDetectionMethod
            // 
            this.lblDetectionMethod.AutoSize = true;
            this.lblDetectionMethod.Location = new System.Drawing.Point(27, 378);
            this.lblDetectionMethod.Name = "lblDetectionMethod";
            this.lblDetectionMethod.Size = new System.Drawing.Size(53, 12);
            this.lblDetectionMethod.TabIndex = 5;
            this.lblDetectionMethod.Text = "検出方法";
            // 
            // plDecisionMethod
            // 
            this.plDecisionMethod.Controls.Add(this.rbBreak);
            this.plDecisionMethod.Controls.Add(this.rbMake);
            this.plDecisionMethod.Location = new System.Drawing.Point(302, 371);
            this.plDecisionMethod.Name = "plDecisionMethod";
            this.plDecisionMethod.Size = new System.Drawing.Size(956, 26);
            this.plDecisionMethod.TabIndex = 6;
            // 
            // rbBreak
            // 
            this.rbBreak.AutoSize = true;
            this.rbBreak.BackColor = System.Drawing.Color.Transparent;
            this.rbBreak.KeyName = "";
            this.rbBreak.Location = new System.Drawing.Point(108, 5);
            this.rbBreak.Name = "rbBreak";
            this.rbBreak.Size = new System.Drawing.Size(51, 16);
            this.rbBreak.TabIndex = 1;
            this.rbBreak.TabStop = true;
            this.rbBreak.Text = "break";
            this.rbBreak.UseVisualStyleBackColor = false;
            this.rbBreak.Value = null;
            // 
            // rbMake
            // 
            this.rbMake.AutoSize = true;
            this.rbMake.BackColor = System.Drawing.Color.Transparent;
            this.rbMake.KeyName = "";
            this.rbMake.Location = new System.Drawing.Point(6, 5);
            this.rbMake.Name = "rbMake";
            this.rbMake.Size = new System.Drawing.Size(50, 16);
            this.rbMake.TabIndex = 0;
            this.rbMake.TabStop = true;
            this.rbMake.Text = "make";
            this.rbMake.UseVisualStyleBackColor = false;
            this.rbMake.Value = null;
            // 
            // lblDecisionTimeUnit
            // 
            this.lblDecisionTimeUnit.AutoSize = true;
            this.lblDecisionTimeUnit.Location = new System.Drawing.Point(27, 408);
            this.lblDecisionTimeUnit.Name = "lblDecisionTimeUnit";
            this.lblDecisionTimeUnit.Size = new System.Drawing.Size(101, 12);
            this.lblDecisionTimeUnit.TabIndex = 7;
            this.lblDecisionTimeUnit.Text = "検出確定時間単位";
            // 
            // plTimeUnit
            // 
            this.plTimeUnit.Controls.Add(this.lblDecisionTimeRange);
            this.plTimeUnit.Controls.Add(this.rbTimeUnitSec);
            this.plTimeUnit.Controls.Add(this.txtDecisionTime);
            this.plTimeUnit.Controls.Add(this.rbTimeUnitMsec);
            this.plTimeUnit.Controls.Add(this.rbTimeUnitZero);
            this.plTimeUnit.Location = new System.Drawing.Point(302, 400);
            this.plTimeUnit.Name = "plTimeUnit";
            this.plTimeUnit.Size = new System.Drawing.Size(956, 109);
            this.plTimeUnit.TabIndex = 9;
            // 
            // lblDecisionTimeRange
            // 
            this.lblDecisionTimeRange.AutoSize = true;
            this.lblDecisionTimeRange.ForeColor = System.Drawing.Color.Red;
            this.lblDecisionTimeRange.Location = new System.Drawing.Point(181, 78);
            this.lblDecisionTimeRange.Name = "lblDecisionTimeRange";
            this.lblDecisionTimeRange.Size = new System.Drawing.Size(161, 24);
            this.lblDecisionTimeRange.TabIndex = 4;
            this.lblDecisionTimeRange.Text = "200-2000msec (100msec単位)\r\n3-600sec (1sec単位)";
            // 
            // rbTimeUnitSec
            // 
            this.rbTimeUnitSec.AutoSize = true;
            this.rbTimeUnitSec.BackColor = System.Drawing.Color.Transparent;
            this.rbTimeUnitSec.KeyName = "";
            this.rbTimeUnitSec.Location = new System.Drawing.Point(6, 54);
            this.rbTimeUnitSec.Name = "rbTimeUnitSec";
            this.rbTimeUnitSec.Size = new System.Drawing.Size(105, 16);
            this.rbTimeUnitSec.TabIndex = 2;
            this.rbTimeUnitSec.TabStop = true;
            this.rbTimeUnitSec.Text = "3[sec]-600[sec]";
            this.rbTimeUnitSec.UseVisualStyleBackColor = false;
            this.rbTimeUnitSec.Value = "2";
            // 
            // txtDecisionTime
            // 
            this.txtDecisionTime.InputMask = "";
            this.txtDecisionTime.KeyName = "";
            this.txtDecisionTime.Location = new System.Drawing.Point(116, 75);
            this.txtDecisionTime.Name = "txtDecisionTime";
            this.txtDecisionTime.Size = new System.Drawing.Size(48, 19);
            this.txtDecisionTime.TabIndex = 3;
            // 
            // rbTimeUnitMsec
            // 
            this.rbTimeUnitMsec.AutoSize = true;
            this.rbTimeUnitMsec.BackColor = System.Drawing.Color.Transparent;
            this.rbTimeUnitMsec.KeyName = "";
            this.rbTimeUnitMsec.Location = new System.Drawing.Point(6, 29);
            this.rbTimeUnitMsec.Name = "rbTimeUnitMsec";
            this.rbTimeUnitMsec.Size = new System.Drawing.Size(141, 16);
            this.rbTimeUnitMsec.TabIndex = 1;
            this.rbTimeUnitMsec.TabStop = true;
            this.rbTimeUnitMsec.Text = "200[msec]-2000[msec]";
            this.rbTimeUnitMsec.UseVisualStyleBackColor = false;
            this.rbTimeUnitMsec.Value = "1";
            // 
            // rbTimeUnitZero
            // 
            this.rbTimeUnitZero.AutoSize = true;
            this.rbTimeUnitZero.BackColor = System.Drawing.Color.Transparent;
            this.rbTimeUnitZero.KeyName = "";
            this.rbTimeUnitZero.Location = new System.Drawing.Point(6, 6);
            this.rbTimeUnitZero.Name = "rbTimeUnitZero";
            this.rbTimeUnitZero.Size = new System.Drawing.Size(61, 16);
            this.rbTimeUnitZero.TabIndex = 0;
            this.rbTimeUnitZero.TabStop = true;
            this.rbTimeUnitZero.Text = "0(edge)";
            this.rbTimeUnitZero.UseVisualStyleBackColor = false;
            this.rbTimeUnitZero.Value = "0";
            // 
            // lblDecisionTime
            // 
            this.lblDecisionTime.AutoSize = true;
            this.lblDecisionTime.Location = new System.Drawing.Point(46, 478);
            this.lblDecisionTime.Name = "lblDecisionTime";
            this.lblDecisionTime.Size = new System.Drawing.Size(114, 12);
            this.lblDecisionTime.TabIndex = 8;
            this.lblDecisionTime.Text = "検出時間[msec/sec]:";
            // 
            // lblApiLink1
            // 
            this.lblApiLink1.AutoSize = true;
            this.lblApiLink1.Location = new System.Drawing.Point(29, 505);
            this.lblApiLink1.Name = "lblApiLink1";
            this.lblApiLink1.Size = new System.Drawing.Size(53, 12);
            this.lblApiLink1.TabIndex = 10;
            this.lblApiLink1.Text = "API連携1";
            // 
            // plApiLink1
            // 
            this.plApiLink1.Controls.Add(this.lblCommandRange1);
            this.plApiLink1.Controls.Add(this.txtCommand1);
            this.plApiLink1.Location = new System.Drawing.Point(302, 517);
            this.plApiLink1.Name = "plApiLink1";
            this.plApiLink1.Size = new System.Drawing.Size(956, 32);
            this.plApiLink1.TabIndex = 12;
            // 
            // lblCommandRange1
            // 
            this.lblCommandRange1.AutoSize = true;
            this.lblCommandRange1.ForeColor = System.Drawing.Color.Red;
            this.lblCommandRange1.Location = new System.Drawing.Point(362, 9);
            this.lblCommandRange1.Name = "lblCommandRange1";
            this.lblCommandRange1.Size = new System.Drawing.Size(59, 12);
            this.lblCommandRange1.TabIndex = 1;
            this.lblCommandRange1.Text = "1-128文字";
            // 
            // txtCommand1
            // 
            this.txtCommand1.InputMask = "";
            this.txtCommand1.KeyName = "";
            this.txtCommand1.Location = new System.Drawing.Point(6, 6);
            this.txtCommand1.Name = "txtCommand1";
            this.txtCommand1.Size = new System.Drawing.Size(346, 19);
            this.txtCommand1.TabIndex = 0;
            // 
            // lblCommand1
            // 
            this.lblCommand1.AutoSize = true;
            this.lblCommand1.Location = new System.Drawing.Point(46, 526);
            this.lblCommand1.Name = "lblCommand1";
            this.lblCommand1.Size = new System.Drawing.Size(34, 12);
            this.lblCommand1.TabIndex = 11;
            this.lblCommand1.Text = "ｺﾏﾝﾄﾞ";
            // 
            // lblApiLink2
            // 
            this.lblApiLink2.AutoSize = true;
            this.lblApiLink2.Location = new System.Drawing.Point(27, 561);
            this.lblApiLink2.Name = "lblApiLink2";
            this.lblApiLink2.Size = new System.Drawing.Size(53, 12);
            this.lblApiLink2.TabIndex = 13;
            this.lblApiLink2.Text = "API連携2";
            // 
            // lblCommand2
            // 
            this.lblCommand2.AutoSize = true;
            this.lblCommand2.Location = new System.Drawing.Point(44, 582);
            this.lblCommand2.Name = "lblCommand2";
            this.lblCommand2.Size = new System.Drawing.Size(34, 12);
            this.lblCommand2.TabIndex = 14;
            this.lblCommand2.Text = "ｺﾏﾝﾄﾞ";
            // 
            // plApiLink2
            // 
            this.plApiLink2.Controls.Add(this.lblCommandRange2);
            this.plApiLink2.Controls.Add(this.txtCommand2);
            this.plApiLink2.Location = new System.Drawing.Point(302, 573);
            this.plApiLink2.Name = "plApiLink2";
            this.plApiLink2.Size = new System.Drawing.Size(956, 32);
            this.plApiLink2.TabIndex = 15;
            // 
            // lblCommandRange2
            // 
            this.lblCommandRange2.AutoSize = true;
            this.lblCommandRange2.ForeColor = System.Drawing.Color.Red;
            this.lblCommandRange2.Location = new System.Drawing.Point(362, 9);
            this.lblCommandRange2.Name = "lblCommandRange2";
            this.lblCommandRange2.Size = new System.Drawing.Size(59, 12);
            this.lblCommandRange2.TabIndex = 1;
            this.lblCommandRange2.Text = "1-128文字";
            // 
            // txtCommand2
            // 
            this.txtCommand2.InputMask = "";
            this.txtCommand2.KeyName = "";
            this.txtCommand2.Location = new System.Drawing.Point(6, 6);
            this.txtCommand2.Name = "txtCommand2";
            this.txtCommand2.Size = new System.Drawing.Size(346, 19);
            this.txtCommand2.TabIndex = 0;
            // 
            // lblTerminalNameRange
            // 
            this.lblTerminalNameRange.AutoSize = true;
            this.lblTerminalNameRange.ForeColor = System.Drawing.Color.Red;
            this.lblTerminalNameRange.Location = new System.Drawing.Point(522, 15);
            this.lblTerminalNameRange.Name = "lblTerminalNameRange";
            this.lblTerminalNameRange.Size = new System.Drawing.Size(196, 12);
            this.lblTerminalNameRange.TabIndex = 2;
            this.lblTerminalNameRange.Text = "全角1-12文字、半角英数ｶﾅ1-24文字";
            // 
            // gpInputTerminal
            // 
            this.gpInputTerminal.Controls.Add(this.lblFontNotes);
            this.gpInputTerminal.Controls.Add(this.lblDecisionTimeMark);
            this.gpInputTerminal.Controls.Add(this.lblTerminalNameRange);
            this.gpInputTerminal.Controls.Add(this.plApiLink2);
            this.gpInputTerminal.Controls.Add(this.lblCommand2);
            this.gpInputTerminal.Controls.Add(this.lblApiLink2);
            this.gpInputTerminal.Controls.Add(this.lblCommand1);
            this.gpInputTerminal.Controls.Add(this.plApiLink1);
            this.gpInputTerminal.Controls.Add(this.lblApiLink1);
            this.gpInputTerminal.Controls.Add(this.lblDecisionTime);
            this.gpInputTerminal.Controls.Add(this.plTimeUnit);
            this.gpInputTerminal.Controls.Add(this.lblDecisionTimeUnit);
            this.gpInputTerminal.Controls.Add(this.plDecisionMethod);
            this.gpInputTerminal.Controls.Add(this.lblDetectionMethod);
            this.gpInputTerminal.Controls.Add(this.plFunctionSelection);
            this.gpInputTerminal.Controls.Add(this.lblFunctionSelect);
            this.gpInputTerminal.Controls.Add(this.txtTerminalName);
            this.gpInputTerminal.Controls.Add(this.lblTerminalName);
            this.gpInputTerminal.Location = new System.Drawing.Point(48, 80);
            this.gpInputTerminal.Name = "gpInputTerminal";
            this.gpInputTerminal.Size = new System.Drawing.Size(1350, 610);
            this.gpInputTerminal.TabIndex = 6;
            this.gpInputTerminal.TabStop = false;
            // 
            // lblDecisionTimeMark
            // 
            this.lblDecisionTimeMark.AutoSize = true;
            this.lblDecisionTimeMark.ForeColor = System.Drawing.Color.Red;
            this.lblDecisionTimeMark.Location = new System.Drawing.Point(166, 478);
            this.lblDecisionTimeMark.Name = "lblDecisionTimeMark";
            this.lblDecisionTimeMark.Size = new System.Drawing.Size(17, 12);
            this.lblDecisionTimeMark.TabIndex = 24;
            this.lblDecisionTimeMark.Text = "※";
            // 
            // txtTerminalName
            // 
            this.txtTerminalName.InputMask = "";
            this.txtTerminalName.KeyName = "";
            this.txtTerminalName.Location = new System.Drawing.Point(302, 13);
            this.txtTerminalName.Name = "txtTerminalName";
            this.txtTerminalName.Size = new System.Drawing.Size(200, 19);
            this.txtTerminalName.TabIndex = 1;
            // 
            // lblSecretAttention
            // 
            this.lblSecretAttention.AutoSize = true;
            this.lblSecretAttention.ForeColor = System.Drawing.Color.Red;
            this.lblSecretAttention.Location = new System.Drawing.Point(425, 57);
            this.lblSecretAttention.Name = "lblSecretAttention";
            this.lblSecretAttention.Size = new System.Drawing.Size(0, 12);
            this.lblSecretAttention.TabIndex = 5;
            // 
            // lblFontNotes
            // 
            this.lblFontNotes.AutoSize = true;
            this.lblFontNotes.ForeColor = System.Drawing.Color.Red;
            this.lblFontNotes.Location = new System.Drawing.Point(522, 36);
            this.lblFontNotes.Name = "lblFontNotes";
            this.lblFontNotes.Size = new System.Drawing.Size(486, 12);
            this.lblFontNotes.TabIndex = 265;
            this.lblFontNotes.Text = "(*) ﾌｫﾝﾄの制約により、入力した文字がIX-MV、IX-MV7-*上では正しく表示されない場合があります。";
            // 
            // InputTerminal
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.Controls.Add(this.lblSecretAttention);
            this.Controls.Add(this.gpInputTerminal);
            this.Controls.Add(this.cmbInputNumber);
            this.Controls.Add(this.lblInputSettingNumber);
            this.Controls.Add(this.lblEssentialItem);
            this.Controls.Add(this.lblInputTerminalSpec);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "InputTerminal";
            this.Size = new System.Drawing.Size(1450, 695);
            this.plFunctionSelection.ResumeLayout(false);
            this.plFunctionSelection.PerformLayout();
            this.plDecisionMethod.ResumeLayout(false);
            this.plDecisionMethod.PerformLayout();
            this.plTimeUnit.ResumeLayout(false);
            this.plTimeUnit.PerformLayout();
            this.plApiLink1.ResumeLayout(false);
            this.plApiLink1.PerformLayout();
            this.plApiLink2.ResumeLayout(false);
            this.plApiLink2.PerformLayout();
            this.gpInputTerminal.ResumeLayout(false);
            this.gpInputTerminal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblInputTerminalSpec;
        private System.Windows.Forms.Label lblEssentialItem;
        private System.Windows.Forms.Label lblInputSettingNumber;
        public BaseComboBoxNoEdit cmbInputNumber;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        public System.Windows.Forms.Label lblTerminalName;
        public BaseTextBox txtTerminalName;
        private System.Windows.Forms.Label lblFunctionSelect;
        public System.Windows.Forms.Panel plFunctionSelection;
        private System.Windows.Forms.Label lblInputPagingNotes;
        private System.Windows.Forms.Label lblMessagePagingNotes;
        private System.Windows.Forms.Label lblPagingNotes;
        private System.Windows.Forms.Label lblCallingNotes;
        public BaseRadioButton rbApiLink;
        public BaseRadioButton rbToiletIndicator;
        public BaseRadioButton rbRevolvingLight;
        public BaseRadioButton rbLcdBackLight;
        public BaseRadioButton rbInputPaging;
        public BaseRadioButton rbMessagePaging;
        public BaseRadioButton rbPaging;
        public BaseRadioButton rbCallResponse;
        public BaseRadioButton rbCalling;
        public BaseRadioButton rbFunctionNone;
        private System.Windows.Forms.Label lblDetectionMethod;
        public System.Windows.Forms.Panel plDecisionMethod;
        public BaseRadioButton rbBreak;
        public BaseRadioButton rbMake;
        private System.Windows.Forms.Label lblDecisionTimeUnit;
        public System.Windows.Forms.Panel plTimeUnit;
        public System.Windows.Forms.Label lblDecisionTimeRange;
        public BaseRadioButton rbTimeUnitSec;
        public BaseTextBox txtDecisionTime;
        public BaseRadioButton rbTimeUnitMsec;
        public BaseRadioButton rbTimeUnitZero;
        public System.Windows.Forms.Label lblDecisionTime;
        private System.Windows.Forms.Label lblApiLink1;
        public System.Windows.Forms.Panel plApiLink1;
        private System.Windows.Forms.Label lblCommandRange1;
        public BaseTextBox txtCommand1;
        public System.Windows.Forms.Label lblCommand1;
        private System.Windows.Forms.Label lblApiLink2;
        public System.Windows.Forms.Label lblCommand2;
        public System.Windows.Forms.Panel plApiLink2;
        private System.Windows.Forms.Label lblCommandRange2;
        public BaseTextBox txtCommand2;
        private System.Windows.Forms.Label lblTerminalNameRange;
        private System.Windows.Forms.GroupBox gpInputTerminal;
        private System.Windows.Forms.Label lblInputPagingNotesOnlyOne;
        public System.Windows.Forms.Label lblDecisionTimeMark;
        public System.Windows.Forms.Label lblSecretAttention;
        public System.Windows.Forms.Label lblFontNotes;
    }
}
