using System.Windows.Forms;

namespace SupportTool.Controls
{
    partial class TransAbsence
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblTransAbsenceMain = new System.Windows.Forms.Label();
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lblAbsence = new System.Windows.Forms.Label();
            this.lblReTransTermNum = new System.Windows.Forms.Label();
            this.plAbsence = new System.Windows.Forms.Panel();
            this.rbTransAbsenceUse = new SupportTool.Controls.BaseRadioButton();
            this.rbTransAbsenceNotUse = new SupportTool.Controls.BaseRadioButton();
            this.plReTransTerm = new System.Windows.Forms.Panel();
            this.txtReTransTermNum = new SupportTool.Controls.BaseTextBox();
            this.btnReTransTermSelection = new System.Windows.Forms.Button();
            this.lblTermNumRange = new System.Windows.Forms.Label();
            this.lblInputEssentialItem = new System.Windows.Forms.Label();
            this.plTransTermList = new System.Windows.Forms.Panel();
            this.lblTermListTermNoRange = new System.Windows.Forms.Label();
            this.btnTransTermSelection = new System.Windows.Forms.Button();
            this.txtTermNum10 = new SupportTool.Controls.BaseTextBox();
            this.lblTermNum10 = new System.Windows.Forms.Label();
            this.lblNum10 = new System.Windows.Forms.Label();
            this.txtTermNum09 = new SupportTool.Controls.BaseTextBox();
            this.lblTermNum09 = new System.Windows.Forms.Label();
            this.lblNum09 = new System.Windows.Forms.Label();
            this.txtTermNum08 = new SupportTool.Controls.BaseTextBox();
            this.lblTermNum08 = new System.Windows.Forms.Label();
            this.lblNum08 = new System.Windows.Forms.Label();
            this.txtTermNum07 = new SupportTool.Controls.BaseTextBox();
            this.lblTermNum07 = new System.Windows.Forms.Label();
            this.lblNum07 = new System.Windows.Forms.Label();
            this.txtTermNum06 = new SupportTool.Controls.BaseTextBox();
            this.lblTermNum06 = new System.Windows.Forms.Label();
            this.lblNum06 = new System.Windows.Forms.Label();
            this.txtTermNum05 = new SupportTool.Controls.BaseTextBox();
            this.lblTermNum05 = new System.Windows.Forms.Label();
            this.lblNum05 = new System.Windows.Forms.Label();
            this.txtTermNum04 = new SupportTool.Controls.BaseTextBox();
            this.lblTermNum04 = new System.Windows.Forms.Label();
            this.lblNum04 = new System.Windows.Forms.Label();
            this.txtTermNum03 = new SupportTool.Controls.BaseTextBox();
            this.lblTermNum03 = new System.Windows.Forms.Label();
            this.lblNum03 = new System.Windows.Forms.Label();
            this.txtTermNum02 = new SupportTool.Controls.BaseTextBox();
            this.lblTermNum02 = new System.Windows.Forms.Label();
            this.lblNum02 = new System.Windows.Forms.Label();
            this.txtTermNum01 = new SupportTool.Controls.BaseTextBox();
            this.lblTermNum01 = new System.Windows.Forms.Label();
            this.lblNum01 = new System.Windows.Forms.Label();
            this.lblNum = new System.Windows.Forms.Label();
            this.lblTermNum = new System.Windows.Forms.Label();
            this.lblTransferDestination = new System.Windows.Forms.Label();
            this.plAbsence.SuspendLayout();
            this.plReTransTerm.SuspendLayout();
            this.plTransTermList.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTransAbsenceMain
            // 
            this.lblTransAbsenceMain.AutoSize = true;
            this.lblTransAbsenceMain.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTransAbsenceMain.ForeColor = System.Drawing.Color.Blue;
            this.lblTransAbsenceMain.Location = new System.Drawing.Point(24, 20);
            this.lblTransAbsenceMain.Name = "lblTransAbsenceMain";
            this.lblTransAbsenceMain.Size = new System.Drawing.Size(104, 19);
            this.lblTransAbsenceMain.TabIndex = 2;
            this.lblTransAbsenceMain.Text = "●不在転送";
            // 
            // lineShape1
            // 
            this.lineShape1.BorderColor = System.Drawing.Color.Blue;
            this.lineShape1.Name = "lineShape1";
            this.lineShape1.X1 = 70;
            this.lineShape1.X2 = 1600;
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
            this.shapeContainer1.Size = new System.Drawing.Size(1600, 564);
            this.shapeContainer1.TabIndex = 0;
            this.shapeContainer1.TabStop = false;
            // 
            // lblAbsence
            // 
            this.lblAbsence.AutoSize = true;
            this.lblAbsence.Location = new System.Drawing.Point(48, 54);
            this.lblAbsence.Name = "lblAbsence";
            this.lblAbsence.Size = new System.Drawing.Size(53, 12);
            this.lblAbsence.TabIndex = 3;
            this.lblAbsence.Text = "不在転送";
            // 
            // lblReTransTermNum
            // 
            this.lblReTransTermNum.AutoSize = true;
            this.lblReTransTermNum.Location = new System.Drawing.Point(48, 492);
            this.lblReTransTermNum.Name = "lblReTransTermNum";
            this.lblReTransTermNum.Size = new System.Drawing.Size(101, 12);
            this.lblReTransTermNum.TabIndex = 7;
            this.lblReTransTermNum.Text = "再転送先端末番号";
            // 
            // plAbsence
            // 
            this.plAbsence.Controls.Add(this.rbTransAbsenceUse);
            this.plAbsence.Controls.Add(this.rbTransAbsenceNotUse);
            this.plAbsence.Location = new System.Drawing.Point(335, 48);
            this.plAbsence.Name = "plAbsence";
            this.plAbsence.Size = new System.Drawing.Size(281, 23);
            this.plAbsence.TabIndex = 4;
            // 
            // rbTransAbsenceUse
            // 
            this.rbTransAbsenceUse.AutoSize = true;
            this.rbTransAbsenceUse.BackColor = System.Drawing.Color.Transparent;
            this.rbTransAbsenceUse.KeyName = "";
            this.rbTransAbsenceUse.Location = new System.Drawing.Point(3, 4);
            this.rbTransAbsenceUse.Name = "rbTransAbsenceUse";
            this.rbTransAbsenceUse.Size = new System.Drawing.Size(66, 16);
            this.rbTransAbsenceUse.TabIndex = 0;
            this.rbTransAbsenceUse.Text = "使用する";
            this.rbTransAbsenceUse.UseVisualStyleBackColor = false;
            this.rbTransAbsenceUse.Value = null;
            // 
            // rbTransAbsenceNotUse
            // 
            this.rbTransAbsenceNotUse.AutoSize = true;
            this.rbTransAbsenceNotUse.BackColor = System.Drawing.Color.Transparent;
            this.rbTransAbsenceNotUse.Checked = true;
            this.rbTransAbsenceNotUse.KeyName = "";
            this.rbTransAbsenceNotUse.Location = new System.Drawing.Point(137, 4);
            this.rbTransAbsenceNotUse.Name = "rbTransAbsenceNotUse";
            this.rbTransAbsenceNotUse.Size = new System.Drawing.Size(76, 16);
            this.rbTransAbsenceNotUse.TabIndex = 1;
            this.rbTransAbsenceNotUse.TabStop = true;
            this.rbTransAbsenceNotUse.Text = "使用しない";
            this.rbTransAbsenceNotUse.UseVisualStyleBackColor = false;
            this.rbTransAbsenceNotUse.Value = "1";
            // 
            // plReTransTerm
            // 
            this.plReTransTerm.Controls.Add(this.txtReTransTermNum);
            this.plReTransTerm.Controls.Add(this.btnReTransTermSelection);
            this.plReTransTerm.Location = new System.Drawing.Point(311, 511);
            this.plReTransTerm.Name = "plReTransTerm";
            this.plReTransTerm.Size = new System.Drawing.Size(410, 33);
            this.plReTransTerm.TabIndex = 8;
            // 
            // txtReTransTermNum
            // 
            this.txtReTransTermNum.InputMask = "";
            this.txtReTransTermNum.KeyName = "";
            this.txtReTransTermNum.Location = new System.Drawing.Point(8, 5);
            this.txtReTransTermNum.Name = "txtReTransTermNum";
            this.txtReTransTermNum.Size = new System.Drawing.Size(242, 19);
            this.txtReTransTermNum.TabIndex = 0;
            // 
            // btnReTransTermSelection
            // 
            this.btnReTransTermSelection.BackColor = System.Drawing.Color.Transparent;
            this.btnReTransTermSelection.Location = new System.Drawing.Point(253, 3);
            this.btnReTransTermSelection.Name = "btnReTransTermSelection";
            this.btnReTransTermSelection.Size = new System.Drawing.Size(154, 23);
            this.btnReTransTermSelection.TabIndex = 1;
            this.btnReTransTermSelection.Text = "端末選択";
            this.btnReTransTermSelection.UseVisualStyleBackColor = false;
            // 
            // lblTermNumRange
            // 
            this.lblTermNumRange.AutoSize = true;
            this.lblTermNumRange.ForeColor = System.Drawing.Color.Red;
            this.lblTermNumRange.Location = new System.Drawing.Point(752, 518);
            this.lblTermNumRange.Name = "lblTermNumRange";
            this.lblTermNumRange.Size = new System.Drawing.Size(101, 12);
            this.lblTermNumRange.TabIndex = 9;
            this.lblTermNumRange.Text = "半角数字3-32文字";
            // 
            // lblInputEssentialItem
            // 
            this.lblInputEssentialItem.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblInputEssentialItem.ForeColor = System.Drawing.Color.Red;
            this.lblInputEssentialItem.Location = new System.Drawing.Point(1248, 0);
            this.lblInputEssentialItem.Name = "lblInputEssentialItem";
            this.lblInputEssentialItem.Size = new System.Drawing.Size(345, 19);
            this.lblInputEssentialItem.TabIndex = 1;
            this.lblInputEssentialItem.Text = "※入力必須項目";
            this.lblInputEssentialItem.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // plTransTermList
            // 
            this.plTransTermList.Controls.Add(this.lblTermListTermNoRange);
            this.plTransTermList.Controls.Add(this.btnTransTermSelection);
            this.plTransTermList.Controls.Add(this.txtTermNum10);
            this.plTransTermList.Controls.Add(this.lblTermNum10);
            this.plTransTermList.Controls.Add(this.lblNum10);
            this.plTransTermList.Controls.Add(this.txtTermNum09);
            this.plTransTermList.Controls.Add(this.lblTermNum09);
            this.plTransTermList.Controls.Add(this.lblNum09);
            this.plTransTermList.Controls.Add(this.txtTermNum08);
            this.plTransTermList.Controls.Add(this.lblTermNum08);
            this.plTransTermList.Controls.Add(this.lblNum08);
            this.plTransTermList.Controls.Add(this.txtTermNum07);
            this.plTransTermList.Controls.Add(this.lblTermNum07);
            this.plTransTermList.Controls.Add(this.lblNum07);
            this.plTransTermList.Controls.Add(this.txtTermNum06);
            this.plTransTermList.Controls.Add(this.lblTermNum06);
            this.plTransTermList.Controls.Add(this.lblNum06);
            this.plTransTermList.Controls.Add(this.txtTermNum05);
            this.plTransTermList.Controls.Add(this.lblTermNum05);
            this.plTransTermList.Controls.Add(this.lblNum05);
            this.plTransTermList.Controls.Add(this.txtTermNum04);
            this.plTransTermList.Controls.Add(this.lblTermNum04);
            this.plTransTermList.Controls.Add(this.lblNum04);
            this.plTransTermList.Controls.Add(this.txtTermNum03);
            this.plTransTermList.Controls.Add(this.lblTermNum03);
            this.plTransTermList.Controls.Add(this.lblNum03);
            this.plTransTermList.Controls.Add(this.txtTermNum02);
            this.plTransTermList.Controls.Add(this.lblTermNum02);
            this.plTransTermList.Controls.Add(this.lblNum02);
            this.plTransTermList.Controls.Add(this.txtTermNum01);
            this.plTransTermList.Controls.Add(this.lblTermNum01);
            this.plTransTermList.Controls.Add(this.lblNum01);
            this.plTransTermList.Controls.Add(this.lblNum);
            this.plTransTermList.Controls.Add(this.lblTermNum);
            this.plTransTermList.Location = new System.Drawing.Point(151, 109);
            this.plTransTermList.Name = "plTransTermList";
            this.plTransTermList.Size = new System.Drawing.Size(579, 367);
            this.plTransTermList.TabIndex = 6;
            // 
            // lblTermListTermNoRange
            // 
            this.lblTermListTermNoRange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblTermListTermNoRange.ForeColor = System.Drawing.Color.Red;
            this.lblTermListTermNoRange.Location = new System.Drawing.Point(158, 23);
            this.lblTermListTermNoRange.Name = "lblTermListTermNoRange";
            this.lblTermListTermNoRange.Size = new System.Drawing.Size(250, 18);
            this.lblTermListTermNoRange.TabIndex = 2;
            this.lblTermListTermNoRange.Text = "半角数字3-32文字";
            this.lblTermListTermNoRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnTransTermSelection
            // 
            this.btnTransTermSelection.BackColor = System.Drawing.Color.Transparent;
            this.btnTransTermSelection.Location = new System.Drawing.Point(413, 49);
            this.btnTransTermSelection.Name = "btnTransTermSelection";
            this.btnTransTermSelection.Size = new System.Drawing.Size(154, 23);
            this.btnTransTermSelection.TabIndex = 33;
            this.btnTransTermSelection.Text = "端末選択";
            this.btnTransTermSelection.UseVisualStyleBackColor = false;
            // 
            // txtTermNum10
            // 
            this.txtTermNum10.InputMask = "";
            this.txtTermNum10.KeyName = "";
            this.txtTermNum10.Location = new System.Drawing.Point(162, 338);
            this.txtTermNum10.Name = "txtTermNum10";
            this.txtTermNum10.ReadOnly = true;
            this.txtTermNum10.Size = new System.Drawing.Size(242, 19);
            this.txtTermNum10.TabIndex = 32;
            this.txtTermNum10.TabStop = false;
            // 
            // lblTermNum10
            // 
            this.lblTermNum10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblTermNum10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTermNum10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTermNum10.Location = new System.Drawing.Point(155, 332);
            this.lblTermNum10.Name = "lblTermNum10";
            this.lblTermNum10.Size = new System.Drawing.Size(256, 33);
            this.lblTermNum10.TabIndex = 31;
            this.lblTermNum10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNum10
            // 
            this.lblNum10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblNum10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNum10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNum10.Location = new System.Drawing.Point(0, 332);
            this.lblNum10.Name = "lblNum10";
            this.lblNum10.Size = new System.Drawing.Size(156, 33);
            this.lblNum10.TabIndex = 30;
            this.lblNum10.Text = "10";
            this.lblNum10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTermNum09
            // 
            this.txtTermNum09.InputMask = "";
            this.txtTermNum09.KeyName = "";
            this.txtTermNum09.Location = new System.Drawing.Point(162, 306);
            this.txtTermNum09.Name = "txtTermNum09";
            this.txtTermNum09.ReadOnly = true;
            this.txtTermNum09.Size = new System.Drawing.Size(242, 19);
            this.txtTermNum09.TabIndex = 29;
            this.txtTermNum09.TabStop = false;
            // 
            // lblTermNum09
            // 
            this.lblTermNum09.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblTermNum09.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTermNum09.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTermNum09.Location = new System.Drawing.Point(155, 300);
            this.lblTermNum09.Name = "lblTermNum09";
            this.lblTermNum09.Size = new System.Drawing.Size(256, 33);
            this.lblTermNum09.TabIndex = 28;
            this.lblTermNum09.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNum09
            // 
            this.lblNum09.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblNum09.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNum09.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNum09.Location = new System.Drawing.Point(0, 300);
            this.lblNum09.Name = "lblNum09";
            this.lblNum09.Size = new System.Drawing.Size(156, 33);
            this.lblNum09.TabIndex = 27;
            this.lblNum09.Text = "9";
            this.lblNum09.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTermNum08
            // 
            this.txtTermNum08.InputMask = "";
            this.txtTermNum08.KeyName = "";
            this.txtTermNum08.Location = new System.Drawing.Point(162, 274);
            this.txtTermNum08.Name = "txtTermNum08";
            this.txtTermNum08.ReadOnly = true;
            this.txtTermNum08.Size = new System.Drawing.Size(242, 19);
            this.txtTermNum08.TabIndex = 26;
            this.txtTermNum08.TabStop = false;
            // 
            // lblTermNum08
            // 
            this.lblTermNum08.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblTermNum08.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTermNum08.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTermNum08.Location = new System.Drawing.Point(155, 268);
            this.lblTermNum08.Name = "lblTermNum08";
            this.lblTermNum08.Size = new System.Drawing.Size(256, 33);
            this.lblTermNum08.TabIndex = 25;
            this.lblTermNum08.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNum08
            // 
            this.lblNum08.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblNum08.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNum08.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNum08.Location = new System.Drawing.Point(0, 268);
            this.lblNum08.Name = "lblNum08";
            this.lblNum08.Size = new System.Drawing.Size(156, 33);
            this.lblNum08.TabIndex = 24;
            this.lblNum08.Text = "8";
            this.lblNum08.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTermNum07
            // 
            this.txtTermNum07.InputMask = "";
            this.txtTermNum07.KeyName = "";
            this.txtTermNum07.Location = new System.Drawing.Point(162, 242);
            this.txtTermNum07.Name = "txtTermNum07";
            this.txtTermNum07.ReadOnly = true;
            this.txtTermNum07.Size = new System.Drawing.Size(242, 19);
            this.txtTermNum07.TabIndex = 23;
            this.txtTermNum07.TabStop = false;
            // 
            // lblTermNum07
            // 
            this.lblTermNum07.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblTermNum07.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTermNum07.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTermNum07.Location = new System.Drawing.Point(155, 236);
            this.lblTermNum07.Name = "lblTermNum07";
            this.lblTermNum07.Size = new System.Drawing.Size(256, 33);
            this.lblTermNum07.TabIndex = 22;
            this.lblTermNum07.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNum07
            // 
            this.lblNum07.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblNum07.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNum07.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNum07.Location = new System.Drawing.Point(0, 236);
            this.lblNum07.Name = "lblNum07";
            this.lblNum07.Size = new System.Drawing.Size(156, 33);
            this.lblNum07.TabIndex = 21;
            this.lblNum07.Text = "7";
            this.lblNum07.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTermNum06
            // 
            this.txtTermNum06.InputMask = "";
            this.txtTermNum06.KeyName = "";
            this.txtTermNum06.Location = new System.Drawing.Point(162, 210);
            this.txtTermNum06.Name = "txtTermNum06";
            this.txtTermNum06.ReadOnly = true;
            this.txtTermNum06.Size = new System.Drawing.Size(242, 19);
            this.txtTermNum06.TabIndex = 20;
            this.txtTermNum06.TabStop = false;
            // 
            // lblTermNum06
            // 
            this.lblTermNum06.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblTermNum06.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTermNum06.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTermNum06.Location = new System.Drawing.Point(155, 204);
            this.lblTermNum06.Name = "lblTermNum06";
            this.lblTermNum06.Size = new System.Drawing.Size(256, 33);
            this.lblTermNum06.TabIndex = 19;
            this.lblTermNum06.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNum06
            // 
            this.lblNum06.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblNum06.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNum06.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNum06.Location = new System.Drawing.Point(0, 204);
            this.lblNum06.Name = "lblNum06";
            this.lblNum06.Size = new System.Drawing.Size(156, 33);
            this.lblNum06.TabIndex = 18;
            this.lblNum06.Text = "6";
            this.lblNum06.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTermNum05
            // 
            this.txtTermNum05.InputMask = "";
            this.txtTermNum05.KeyName = "";
            this.txtTermNum05.Location = new System.Drawing.Point(162, 178);
            this.txtTermNum05.Name = "txtTermNum05";
            this.txtTermNum05.ReadOnly = true;
            this.txtTermNum05.Size = new System.Drawing.Size(242, 19);
            this.txtTermNum05.TabIndex = 17;
            this.txtTermNum05.TabStop = false;
            // 
            // lblTermNum05
            // 
            this.lblTermNum05.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblTermNum05.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTermNum05.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTermNum05.Location = new System.Drawing.Point(155, 172);
            this.lblTermNum05.Name = "lblTermNum05";
            this.lblTermNum05.Size = new System.Drawing.Size(256, 33);
            this.lblTermNum05.TabIndex = 16;
            this.lblTermNum05.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNum05
            // 
            this.lblNum05.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblNum05.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNum05.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNum05.Location = new System.Drawing.Point(0, 172);
            this.lblNum05.Name = "lblNum05";
            this.lblNum05.Size = new System.Drawing.Size(156, 33);
            this.lblNum05.TabIndex = 15;
            this.lblNum05.Text = "5";
            this.lblNum05.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTermNum04
            // 
            this.txtTermNum04.InputMask = "";
            this.txtTermNum04.KeyName = "";
            this.txtTermNum04.Location = new System.Drawing.Point(162, 146);
            this.txtTermNum04.Name = "txtTermNum04";
            this.txtTermNum04.ReadOnly = true;
            this.txtTermNum04.Size = new System.Drawing.Size(242, 19);
            this.txtTermNum04.TabIndex = 14;
            this.txtTermNum04.TabStop = false;
            // 
            // lblTermNum04
            // 
            this.lblTermNum04.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblTermNum04.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTermNum04.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTermNum04.Location = new System.Drawing.Point(155, 140);
            this.lblTermNum04.Name = "lblTermNum04";
            this.lblTermNum04.Size = new System.Drawing.Size(256, 33);
            this.lblTermNum04.TabIndex = 13;
            this.lblTermNum04.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNum04
            // 
            this.lblNum04.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblNum04.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNum04.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNum04.Location = new System.Drawing.Point(0, 140);
            this.lblNum04.Name = "lblNum04";
            this.lblNum04.Size = new System.Drawing.Size(156, 33);
            this.lblNum04.TabIndex = 12;
            this.lblNum04.Text = "4";
            this.lblNum04.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTermNum03
            // 
            this.txtTermNum03.InputMask = "";
            this.txtTermNum03.KeyName = "";
            this.txtTermNum03.Location = new System.Drawing.Point(162, 114);
            this.txtTermNum03.Name = "txtTermNum03";
            this.txtTermNum03.ReadOnly = true;
            this.txtTermNum03.Size = new System.Drawing.Size(242, 19);
            this.txtTermNum03.TabIndex = 11;
            this.txtTermNum03.TabStop = false;
            // 
            // lblTermNum03
            // 
            this.lblTermNum03.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblTermNum03.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTermNum03.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTermNum03.Location = new System.Drawing.Point(155, 108);
            this.lblTermNum03.Name = "lblTermNum03";
            this.lblTermNum03.Size = new System.Drawing.Size(256, 33);
            this.lblTermNum03.TabIndex = 10;
            this.lblTermNum03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNum03
            // 
            this.lblNum03.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblNum03.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNum03.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNum03.Location = new System.Drawing.Point(0, 108);
            this.lblNum03.Name = "lblNum03";
            this.lblNum03.Size = new System.Drawing.Size(156, 33);
            this.lblNum03.TabIndex = 9;
            this.lblNum03.Text = "3";
            this.lblNum03.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTermNum02
            // 
            this.txtTermNum02.InputMask = "";
            this.txtTermNum02.KeyName = "";
            this.txtTermNum02.Location = new System.Drawing.Point(162, 82);
            this.txtTermNum02.Name = "txtTermNum02";
            this.txtTermNum02.ReadOnly = true;
            this.txtTermNum02.Size = new System.Drawing.Size(242, 19);
            this.txtTermNum02.TabIndex = 8;
            this.txtTermNum02.TabStop = false;
            // 
            // lblTermNum02
            // 
            this.lblTermNum02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblTermNum02.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTermNum02.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTermNum02.Location = new System.Drawing.Point(155, 76);
            this.lblTermNum02.Name = "lblTermNum02";
            this.lblTermNum02.Size = new System.Drawing.Size(256, 33);
            this.lblTermNum02.TabIndex = 7;
            this.lblTermNum02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNum02
            // 
            this.lblNum02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblNum02.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNum02.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNum02.Location = new System.Drawing.Point(0, 76);
            this.lblNum02.Name = "lblNum02";
            this.lblNum02.Size = new System.Drawing.Size(156, 33);
            this.lblNum02.TabIndex = 6;
            this.lblNum02.Text = "2";
            this.lblNum02.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTermNum01
            // 
            this.txtTermNum01.InputMask = "";
            this.txtTermNum01.KeyName = "";
            this.txtTermNum01.Location = new System.Drawing.Point(162, 50);
            this.txtTermNum01.Name = "txtTermNum01";
            this.txtTermNum01.ReadOnly = true;
            this.txtTermNum01.Size = new System.Drawing.Size(242, 19);
            this.txtTermNum01.TabIndex = 5;
            this.txtTermNum01.TabStop = false;
            // 
            // lblTermNum01
            // 
            this.lblTermNum01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblTermNum01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTermNum01.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTermNum01.Location = new System.Drawing.Point(155, 44);
            this.lblTermNum01.Name = "lblTermNum01";
            this.lblTermNum01.Size = new System.Drawing.Size(256, 33);
            this.lblTermNum01.TabIndex = 4;
            this.lblTermNum01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNum01
            // 
            this.lblNum01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblNum01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNum01.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNum01.Location = new System.Drawing.Point(0, 44);
            this.lblNum01.Name = "lblNum01";
            this.lblNum01.Size = new System.Drawing.Size(156, 33);
            this.lblNum01.TabIndex = 3;
            this.lblNum01.Text = "1";
            this.lblNum01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNum
            // 
            this.lblNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNum.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNum.Location = new System.Drawing.Point(0, 0);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(156, 45);
            this.lblNum.TabIndex = 0;
            this.lblNum.Text = "連番";
            this.lblNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTermNum
            // 
            this.lblTermNum.AccessibleRole = System.Windows.Forms.AccessibleRole.SplitButton;
            this.lblTermNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblTermNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTermNum.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTermNum.Location = new System.Drawing.Point(155, 0);
            this.lblTermNum.Name = "lblTermNum";
            this.lblTermNum.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblTermNum.Size = new System.Drawing.Size(256, 45);
            this.lblTermNum.TabIndex = 1;
            this.lblTermNum.Text = "端末番号";
            this.lblTermNum.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTransferDestination
            // 
            this.lblTransferDestination.AutoSize = true;
            this.lblTransferDestination.Location = new System.Drawing.Point(48, 84);
            this.lblTransferDestination.Name = "lblTransferDestination";
            this.lblTransferDestination.Size = new System.Drawing.Size(65, 12);
            this.lblTransferDestination.TabIndex = 5;
            this.lblTransferDestination.Text = "転送先端末";
            // 
            // TransAbsence
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.Controls.Add(this.lblTransferDestination);
            this.Controls.Add(this.plTransTermList);
            this.Controls.Add(this.lblInputEssentialItem);
            this.Controls.Add(this.lblTermNumRange);
            this.Controls.Add(this.plReTransTerm);
            this.Controls.Add(this.plAbsence);
            this.Controls.Add(this.lblReTransTermNum);
            this.Controls.Add(this.lblAbsence);
            this.Controls.Add(this.lblTransAbsenceMain);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "TransAbsence";
            this.Size = new System.Drawing.Size(1600, 564);
            this.plAbsence.ResumeLayout(false);
            this.plAbsence.PerformLayout();
            this.plReTransTerm.ResumeLayout(false);
            this.plReTransTerm.PerformLayout();
            this.plTransTermList.ResumeLayout(false);
            this.plTransTermList.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTransAbsenceMain;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private System.Windows.Forms.Label lblInputEssentialItem;
        public SupportTool.Controls.BaseRadioButton rbTransAbsenceUse;
        public SupportTool.Controls.BaseRadioButton rbTransAbsenceNotUse;
        public BaseTextBox txtReTransTermNum;
        public System.Windows.Forms.Panel plReTransTerm;
        public Button btnReTransTermSelection;
        public Label lblAbsence;
        public Label lblReTransTermNum;
        public Panel plAbsence;
        private Panel plTransTermList;
        private Label lblNum;
        public BaseTextBox txtTermNum10;
        public Label lblTermNum10;
        private Label lblNum10;
        public BaseTextBox txtTermNum09;
        public Label lblTermNum09;
        private Label lblNum09;
        public BaseTextBox txtTermNum08;
        public Label lblTermNum08;
        private Label lblNum08;
        public BaseTextBox txtTermNum07;
        public Label lblTermNum07;
        private Label lblNum07;
        public BaseTextBox txtTermNum06;
        public Label lblTermNum06;
        private Label lblNum06;
        public BaseTextBox txtTermNum05;
        public Label lblTermNum05;
        private Label lblNum05;
        public BaseTextBox txtTermNum04;
        public Label lblTermNum04;
        private Label lblNum04;
        public BaseTextBox txtTermNum03;
        public Label lblTermNum03;
        private Label lblNum03;
        public BaseTextBox txtTermNum02;
        public Label lblTermNum02;
        private Label lblNum02;
        public BaseTextBox txtTermNum01;
        public Label lblTermNum01;
        private Label lblNum01;
        public Label lblTermNumRange;
        public Label lblTermListTermNoRange;
        public Button btnTransTermSelection;
        public Label lblTermNum;
        public Label lblTransferDestination;

    }
}
