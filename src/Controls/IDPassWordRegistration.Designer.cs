namespace SupportTool.Controls{
    partial class IDPassWordRegistration
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblUserId = new System.Windows.Forms.Label();
            this.lblAdminPass = new System.Windows.Forms.Label();
            this.lblIdPassword = new System.Windows.Forms.Label();
            this.lblAdminId = new System.Windows.Forms.Label();
            this.lblUserPass = new System.Windows.Forms.Label();
            this.lblAdminPassRange = new System.Windows.Forms.Label();
            this.lblAdminIdRange = new System.Windows.Forms.Label();
            this.lblUserPassRange = new System.Windows.Forms.Label();
            this.lblUserIdRange = new System.Windows.Forms.Label();
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lblAdminIdMark = new System.Windows.Forms.Label();
            this.lblAdminPassMark = new System.Windows.Forms.Label();
            this.lblUserIdMark = new System.Windows.Forms.Label();
            this.lblUserPassMark = new System.Windows.Forms.Label();
            this.lblOnvifId = new System.Windows.Forms.Label();
            this.lblOnvifIdMark = new System.Windows.Forms.Label();
            this.lblOnvifIdRange = new System.Windows.Forms.Label();
            this.lblOnvifPassRange = new System.Windows.Forms.Label();
            this.lblOnvifPassMark = new System.Windows.Forms.Label();
            this.lblOnvifPass = new System.Windows.Forms.Label();
            this.lblRtspPassRange = new System.Windows.Forms.Label();
            this.lblRtspPassMark = new System.Windows.Forms.Label();
            this.lblRtspPass = new System.Windows.Forms.Label();
            this.lblRtspIdRange = new System.Windows.Forms.Label();
            this.lblRtspIdMark = new System.Windows.Forms.Label();
            this.lblRtspId = new System.Windows.Forms.Label();
            this.lblWarningMsg = new System.Windows.Forms.Label();
            this.lbl11 = new System.Windows.Forms.Label();
            this.lbl12 = new System.Windows.Forms.Label();
            this.lbl21 = new System.Windows.Forms.Label();
            this.lbl22 = new System.Windows.Forms.Label();
            this.lbl31 = new System.Windows.Forms.Label();
            this.lbl32 = new System.Windows.Forms.Label();
            this.lbl41 = new System.Windows.Forms.Label();
            this.lbl42 = new System.Windows.Forms.Label();
            this.lblCommNotOverlap = new System.Windows.Forms.Label();
            this.lblDifficultToGuess = new System.Windows.Forms.Label();
            this.txtRtspPass = new BaseTextBox();
            this.txtRtspId = new BaseTextBox();
            this.txtOnvifPass = new BaseTextBox();
            this.txtOnvifId = new BaseTextBox();
            this.txtUserPass = new BaseTextBox();
            this.txtAdminId = new BaseTextBox();
            this.txtUserId = new BaseTextBox();
            this.txtAdminPass = new BaseTextBox();
            this.SuspendLayout();
            // 
            // lblUserId
            // 
            this.lblUserId.AutoSize = true;
            this.lblUserId.BackColor = System.Drawing.Color.LightYellow;
            this.lblUserId.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblUserId.Location = new System.Drawing.Point(50, 150);
            this.lblUserId.Name = "lblUserId";
            this.lblUserId.Size = new System.Drawing.Size(76, 12);
            this.lblUserId.TabIndex = 10;
            this.lblUserId.Text = "一般利用者ID";
            this.lblUserId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAdminPass
            // 
            this.lblAdminPass.AutoSize = true;
            this.lblAdminPass.BackColor = System.Drawing.Color.LightYellow;
            this.lblAdminPass.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblAdminPass.Location = new System.Drawing.Point(50, 120);
            this.lblAdminPass.Name = "lblAdminPass";
            this.lblAdminPass.Size = new System.Drawing.Size(84, 12);
            this.lblAdminPass.TabIndex = 6;
            this.lblAdminPass.Text = "管理者ﾊﾟｽﾜｰﾄﾞ";
            this.lblAdminPass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIdPassword
            // 
            this.lblIdPassword.AutoSize = true;
            this.lblIdPassword.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblIdPassword.ForeColor = System.Drawing.Color.Blue;
            this.lblIdPassword.Location = new System.Drawing.Point(24, 20);
            this.lblIdPassword.Name = "lblIdPassword";
            this.lblIdPassword.Size = new System.Drawing.Size(123, 19);
            this.lblIdPassword.TabIndex = 1;
            this.lblIdPassword.Text = "●ID、ﾊﾟｽﾜｰﾄﾞ";
            // 
            // lblAdminId
            // 
            this.lblAdminId.AutoSize = true;
            this.lblAdminId.BackColor = System.Drawing.Color.LightYellow;
            this.lblAdminId.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblAdminId.Location = new System.Drawing.Point(50, 90);
            this.lblAdminId.Name = "lblAdminId";
            this.lblAdminId.Size = new System.Drawing.Size(52, 12);
            this.lblAdminId.TabIndex = 2;
            this.lblAdminId.Text = "管理者ID";
            this.lblAdminId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUserPass
            // 
            this.lblUserPass.AutoSize = true;
            this.lblUserPass.BackColor = System.Drawing.Color.LightYellow;
            this.lblUserPass.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblUserPass.Location = new System.Drawing.Point(50, 180);
            this.lblUserPass.Name = "lblUserPass";
            this.lblUserPass.Size = new System.Drawing.Size(108, 12);
            this.lblUserPass.TabIndex = 14;
            this.lblUserPass.Text = "一般利用者ﾊﾟｽﾜｰﾄﾞ";
            this.lblUserPass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAdminPassRange
            // 
            this.lblAdminPassRange.AutoSize = true;
            this.lblAdminPassRange.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblAdminPassRange.ForeColor = System.Drawing.Color.Red;
            this.lblAdminPassRange.Location = new System.Drawing.Point(550, 120);
            this.lblAdminPassRange.Name = "lblAdminPassRange";
            this.lblAdminPassRange.Size = new System.Drawing.Size(101, 12);
            this.lblAdminPassRange.TabIndex = 9;
            this.lblAdminPassRange.Text = "半角英数1-32文字";
            // 
            // lblAdminIdRange
            // 
            this.lblAdminIdRange.AutoSize = true;
            this.lblAdminIdRange.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblAdminIdRange.ForeColor = System.Drawing.Color.Red;
            this.lblAdminIdRange.Location = new System.Drawing.Point(550, 90);
            this.lblAdminIdRange.Name = "lblAdminIdRange";
            this.lblAdminIdRange.Size = new System.Drawing.Size(101, 12);
            this.lblAdminIdRange.TabIndex = 5;
            this.lblAdminIdRange.Text = "半角英数1-32文字";
            // 
            // lblUserPassRange
            // 
            this.lblUserPassRange.AutoSize = true;
            this.lblUserPassRange.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblUserPassRange.ForeColor = System.Drawing.Color.Red;
            this.lblUserPassRange.Location = new System.Drawing.Point(550, 180);
            this.lblUserPassRange.Name = "lblUserPassRange";
            this.lblUserPassRange.Size = new System.Drawing.Size(101, 12);
            this.lblUserPassRange.TabIndex = 17;
            this.lblUserPassRange.Text = "半角英数1-32文字";
            // 
            // lblUserIdRange
            // 
            this.lblUserIdRange.AutoSize = true;
            this.lblUserIdRange.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblUserIdRange.ForeColor = System.Drawing.Color.Red;
            this.lblUserIdRange.Location = new System.Drawing.Point(550, 150);
            this.lblUserIdRange.Name = "lblUserIdRange";
            this.lblUserIdRange.Size = new System.Drawing.Size(101, 12);
            this.lblUserIdRange.TabIndex = 13;
            this.lblUserIdRange.Text = "半角英数1-32文字";
            // 
            // lineShape1
            // 
            this.lineShape1.BorderColor = System.Drawing.Color.Blue;
            this.lineShape1.Name = "lineShape1";
            this.lineShape1.X1 = 53;
            this.lineShape1.X2 = 1080;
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
            this.shapeContainer1.Size = new System.Drawing.Size(1080, 440);
            this.shapeContainer1.TabIndex = 0;
            this.shapeContainer1.TabStop = false;
            // 
            // lblAdminIdMark
            // 
            this.lblAdminIdMark.AutoSize = true;
            this.lblAdminIdMark.BackColor = System.Drawing.Color.LightYellow;
            this.lblAdminIdMark.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblAdminIdMark.ForeColor = System.Drawing.Color.Red;
            this.lblAdminIdMark.Location = new System.Drawing.Point(100, 90);
            this.lblAdminIdMark.Name = "lblAdminIdMark";
            this.lblAdminIdMark.Size = new System.Drawing.Size(29, 12);
            this.lblAdminIdMark.TabIndex = 3;
            this.lblAdminIdMark.Text = "※◎";
            this.lblAdminIdMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAdminPassMark
            // 
            this.lblAdminPassMark.AutoSize = true;
            this.lblAdminPassMark.BackColor = System.Drawing.Color.LightYellow;
            this.lblAdminPassMark.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblAdminPassMark.ForeColor = System.Drawing.Color.Red;
            this.lblAdminPassMark.Location = new System.Drawing.Point(140, 120);
            this.lblAdminPassMark.Name = "lblAdminPassMark";
            this.lblAdminPassMark.Size = new System.Drawing.Size(29, 12);
            this.lblAdminPassMark.TabIndex = 7;
            this.lblAdminPassMark.Text = "※◎";
            this.lblAdminPassMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUserIdMark
            // 
            this.lblUserIdMark.AutoSize = true;
            this.lblUserIdMark.BackColor = System.Drawing.Color.LightYellow;
            this.lblUserIdMark.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblUserIdMark.ForeColor = System.Drawing.Color.Red;
            this.lblUserIdMark.Location = new System.Drawing.Point(125, 150);
            this.lblUserIdMark.Name = "lblUserIdMark";
            this.lblUserIdMark.Size = new System.Drawing.Size(29, 12);
            this.lblUserIdMark.TabIndex = 11;
            this.lblUserIdMark.Text = "※◎";
            this.lblUserIdMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUserPassMark
            // 
            this.lblUserPassMark.AutoSize = true;
            this.lblUserPassMark.BackColor = System.Drawing.Color.LightYellow;
            this.lblUserPassMark.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblUserPassMark.ForeColor = System.Drawing.Color.Red;
            this.lblUserPassMark.Location = new System.Drawing.Point(160, 180);
            this.lblUserPassMark.Name = "lblUserPassMark";
            this.lblUserPassMark.Size = new System.Drawing.Size(29, 12);
            this.lblUserPassMark.TabIndex = 15;
            this.lblUserPassMark.Text = "※◎";
            this.lblUserPassMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOnvifId
            // 
            this.lblOnvifId.AutoSize = true;
            this.lblOnvifId.Location = new System.Drawing.Point(50, 210);
            this.lblOnvifId.Name = "lblOnvifId";
            this.lblOnvifId.Size = new System.Drawing.Size(54, 12);
            this.lblOnvifId.TabIndex = 18;
            this.lblOnvifId.Text = "ONVIF ID";
            // 
            // lblOnvifIdMark
            // 
            this.lblOnvifIdMark.AutoSize = true;
            this.lblOnvifIdMark.BackColor = System.Drawing.Color.LightYellow;
            this.lblOnvifIdMark.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblOnvifIdMark.ForeColor = System.Drawing.Color.Red;
            this.lblOnvifIdMark.Location = new System.Drawing.Point(110, 210);
            this.lblOnvifIdMark.Name = "lblOnvifIdMark";
            this.lblOnvifIdMark.Size = new System.Drawing.Size(29, 12);
            this.lblOnvifIdMark.TabIndex = 19;
            this.lblOnvifIdMark.Text = "※◎";
            this.lblOnvifIdMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOnvifIdRange
            // 
            this.lblOnvifIdRange.AutoSize = true;
            this.lblOnvifIdRange.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblOnvifIdRange.ForeColor = System.Drawing.Color.Red;
            this.lblOnvifIdRange.Location = new System.Drawing.Point(550, 210);
            this.lblOnvifIdRange.Name = "lblOnvifIdRange";
            this.lblOnvifIdRange.Size = new System.Drawing.Size(101, 12);
            this.lblOnvifIdRange.TabIndex = 21;
            this.lblOnvifIdRange.Text = "半角英数1-32文字";
            // 
            // lblOnvifPassRange
            // 
            this.lblOnvifPassRange.AutoSize = true;
            this.lblOnvifPassRange.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblOnvifPassRange.ForeColor = System.Drawing.Color.Red;
            this.lblOnvifPassRange.Location = new System.Drawing.Point(550, 240);
            this.lblOnvifPassRange.Name = "lblOnvifPassRange";
            this.lblOnvifPassRange.Size = new System.Drawing.Size(101, 12);
            this.lblOnvifPassRange.TabIndex = 25;
            this.lblOnvifPassRange.Text = "半角英数1-32文字";
            // 
            // lblOnvifPassMark
            // 
            this.lblOnvifPassMark.AutoSize = true;
            this.lblOnvifPassMark.BackColor = System.Drawing.Color.LightYellow;
            this.lblOnvifPassMark.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblOnvifPassMark.ForeColor = System.Drawing.Color.Red;
            this.lblOnvifPassMark.Location = new System.Drawing.Point(140, 240);
            this.lblOnvifPassMark.Name = "lblOnvifPassMark";
            this.lblOnvifPassMark.Size = new System.Drawing.Size(29, 12);
            this.lblOnvifPassMark.TabIndex = 23;
            this.lblOnvifPassMark.Text = "※◎";
            this.lblOnvifPassMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOnvifPass
            // 
            this.lblOnvifPass.AutoSize = true;
            this.lblOnvifPass.Location = new System.Drawing.Point(50, 240);
            this.lblOnvifPass.Name = "lblOnvifPass";
            this.lblOnvifPass.Size = new System.Drawing.Size(86, 12);
            this.lblOnvifPass.TabIndex = 22;
            this.lblOnvifPass.Text = "ONVIF ﾊﾟｽﾜｰﾄﾞ";
            // 
            // lblRtspPassRange
            // 
            this.lblRtspPassRange.AutoSize = true;
            this.lblRtspPassRange.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblRtspPassRange.ForeColor = System.Drawing.Color.Red;
            this.lblRtspPassRange.Location = new System.Drawing.Point(550, 300);
            this.lblRtspPassRange.Name = "lblRtspPassRange";
            this.lblRtspPassRange.Size = new System.Drawing.Size(101, 12);
            this.lblRtspPassRange.TabIndex = 33;
            this.lblRtspPassRange.Text = "半角英数1-32文字";
            // 
            // lblRtspPassMark
            // 
            this.lblRtspPassMark.AutoSize = true;
            this.lblRtspPassMark.BackColor = System.Drawing.Color.LightYellow;
            this.lblRtspPassMark.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblRtspPassMark.ForeColor = System.Drawing.Color.Red;
            this.lblRtspPassMark.Location = new System.Drawing.Point(135, 300);
            this.lblRtspPassMark.Name = "lblRtspPassMark";
            this.lblRtspPassMark.Size = new System.Drawing.Size(29, 12);
            this.lblRtspPassMark.TabIndex = 31;
            this.lblRtspPassMark.Text = "※◎";
            this.lblRtspPassMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRtspPass
            // 
            this.lblRtspPass.AutoSize = true;
            this.lblRtspPass.Location = new System.Drawing.Point(50, 300);
            this.lblRtspPass.Name = "lblRtspPass";
            this.lblRtspPass.Size = new System.Drawing.Size(81, 12);
            this.lblRtspPass.TabIndex = 30;
            this.lblRtspPass.Text = "RTSP ﾊﾟｽﾜｰﾄﾞ";
            // 
            // lblRtspIdRange
            // 
            this.lblRtspIdRange.AutoSize = true;
            this.lblRtspIdRange.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblRtspIdRange.ForeColor = System.Drawing.Color.Red;
            this.lblRtspIdRange.Location = new System.Drawing.Point(550, 270);
            this.lblRtspIdRange.Name = "lblRtspIdRange";
            this.lblRtspIdRange.Size = new System.Drawing.Size(101, 12);
            this.lblRtspIdRange.TabIndex = 29;
            this.lblRtspIdRange.Text = "半角英数1-32文字";
            // 
            // lblRtspIdMark
            // 
            this.lblRtspIdMark.AutoSize = true;
            this.lblRtspIdMark.BackColor = System.Drawing.Color.LightYellow;
            this.lblRtspIdMark.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblRtspIdMark.ForeColor = System.Drawing.Color.Red;
            this.lblRtspIdMark.Location = new System.Drawing.Point(110, 270);
            this.lblRtspIdMark.Name = "lblRtspIdMark";
            this.lblRtspIdMark.Size = new System.Drawing.Size(29, 12);
            this.lblRtspIdMark.TabIndex = 27;
            this.lblRtspIdMark.Text = "※◎";
            this.lblRtspIdMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRtspId
            // 
            this.lblRtspId.AutoSize = true;
            this.lblRtspId.Location = new System.Drawing.Point(50, 270);
            this.lblRtspId.Name = "lblRtspId";
            this.lblRtspId.Size = new System.Drawing.Size(49, 12);
            this.lblRtspId.TabIndex = 26;
            this.lblRtspId.Text = "RTSP ID";
            // 
            // lblWarningMsg
            // 
            this.lblWarningMsg.AutoSize = true;
            this.lblWarningMsg.ForeColor = System.Drawing.Color.Red;
            this.lblWarningMsg.Location = new System.Drawing.Point(293, 330);
            this.lblWarningMsg.Name = "lblWarningMsg";
            this.lblWarningMsg.Size = new System.Drawing.Size(398, 60);
            this.lblWarningMsg.TabIndex = 34;
            this.lblWarningMsg.Text = "(*1)管理者IDまたはパスワードが初期値のままです。\r\n(*2)一般利用者IDまたはパスワードが初期値のままです。\r\n(*3)ONVIF IDまたはパ" +
    "スワードが初期値のままです。\r\n(*4)RTSP IDまたはパスワードが初期値のままです。\r\n初期値のまま運用されると脆弱性に問題がある" +
    "ため、変更することをおすすめします。\r\n";
            // 
            // lbl11
            // 
            this.lbl11.AutoSize = true;
            this.lbl11.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lbl11.ForeColor = System.Drawing.Color.Red;
            this.lbl11.Location = new System.Drawing.Point(660, 90);
            this.lbl11.Name = "lbl11";
            this.lbl11.Size = new System.Drawing.Size(25, 12);
            this.lbl11.TabIndex = 260;
            this.lbl11.Text = "(*1)";
            // 
            // lbl12
            // 
            this.lbl12.AutoSize = true;
            this.lbl12.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lbl12.ForeColor = System.Drawing.Color.Red;
            this.lbl12.Location = new System.Drawing.Point(660, 120);
            this.lbl12.Name = "lbl12";
            this.lbl12.Size = new System.Drawing.Size(25, 12);
            this.lbl12.TabIndex = 261;
            this.lbl12.Text = "(*1)";
            // 
            // lbl21
            // 
            this.lbl21.AutoSize = true;
            this.lbl21.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lbl21.ForeColor = System.Drawing.Color.Red;
            this.lbl21.Location = new System.Drawing.Point(660, 150);
            this.lbl21.Name = "lbl21";
            this.lbl21.Size = new System.Drawing.Size(25, 12);
            this.lbl21.TabIndex = 262;
            this.lbl21.Text = "(*2)";
            // 
            // lbl22
            // 
            this.lbl22.AutoSize = true;
            this.lbl22.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lbl22.ForeColor = System.Drawing.Color.Red;
            this.lbl22.Location = new System.Drawing.Point(660, 180);
            this.lbl22.Name = "lbl22";
            this.lbl22.Size = new System.Drawing.Size(25, 12);
            this.lbl22.TabIndex = 263;
            this.lbl22.Text = "(*2)";
            // 
            // lbl31
            // 
            this.lbl31.AutoSize = true;
            this.lbl31.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lbl31.ForeColor = System.Drawing.Color.Red;
            this.lbl31.Location = new System.Drawing.Point(660, 210);
            this.lbl31.Name = "lbl31";
            this.lbl31.Size = new System.Drawing.Size(25, 12);
            this.lbl31.TabIndex = 264;
            this.lbl31.Text = "(*3)";
            // 
            // lbl32
            // 
            this.lbl32.AutoSize = true;
            this.lbl32.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lbl32.ForeColor = System.Drawing.Color.Red;
            this.lbl32.Location = new System.Drawing.Point(660, 240);
            this.lbl32.Name = "lbl32";
            this.lbl32.Size = new System.Drawing.Size(25, 12);
            this.lbl32.TabIndex = 265;
            this.lbl32.Text = "(*3)";
            // 
            // lbl41
            // 
            this.lbl41.AutoSize = true;
            this.lbl41.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lbl41.ForeColor = System.Drawing.Color.Red;
            this.lbl41.Location = new System.Drawing.Point(660, 270);
            this.lbl41.Name = "lbl41";
            this.lbl41.Size = new System.Drawing.Size(25, 12);
            this.lbl41.TabIndex = 266;
            this.lbl41.Text = "(*4)";
            // 
            // lbl42
            // 
            this.lbl42.AutoSize = true;
            this.lbl42.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lbl42.ForeColor = System.Drawing.Color.Red;
            this.lbl42.Location = new System.Drawing.Point(660, 300);
            this.lbl42.Name = "lbl42";
            this.lbl42.Size = new System.Drawing.Size(25, 12);
            this.lbl42.TabIndex = 267;
            this.lbl42.Text = "(*4)";
            // 
            // lblCommNotOverlap
            // 
            this.lblCommNotOverlap.AutoSize = true;
            this.lblCommNotOverlap.BackColor = System.Drawing.Color.LightYellow;
            this.lblCommNotOverlap.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblCommNotOverlap.ForeColor = System.Drawing.Color.Red;
            this.lblCommNotOverlap.Location = new System.Drawing.Point(50, 45);
            this.lblCommNotOverlap.Name = "lblCommNotOverlap";
            this.lblCommNotOverlap.Size = new System.Drawing.Size(83, 12);
            this.lblCommNotOverlap.TabIndex = 268;
            this.lblCommNotOverlap.Text = "他の端末と重複";
            this.lblCommNotOverlap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDifficultToGuess
            // 
            this.lblDifficultToGuess.AutoSize = true;
            this.lblDifficultToGuess.BackColor = System.Drawing.Color.LightYellow;
            this.lblDifficultToGuess.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblDifficultToGuess.ForeColor = System.Drawing.Color.Red;
            this.lblDifficultToGuess.Location = new System.Drawing.Point(50, 65);
            this.lblDifficultToGuess.Name = "lblDifficultToGuess";
            this.lblDifficultToGuess.Size = new System.Drawing.Size(85, 12);
            this.lblDifficultToGuess.TabIndex = 269;
            this.lblDifficultToGuess.Text = "推測が困難な値";
            this.lblDifficultToGuess.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRtspPass
            // 
            this.txtRtspPass.BackColor = System.Drawing.SystemColors.Window;
            this.txtRtspPass.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtRtspPass.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtRtspPass.InputMask = "";
            this.txtRtspPass.KeyName = "";
            this.txtRtspPass.Location = new System.Drawing.Point(295, 300);
            this.txtRtspPass.Name = "txtRtspPass";
            this.txtRtspPass.Size = new System.Drawing.Size(238, 19);
            this.txtRtspPass.TabIndex = 32;
            // 
            // txtRtspId
            // 
            this.txtRtspId.BackColor = System.Drawing.SystemColors.Window;
            this.txtRtspId.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtRtspId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtRtspId.InputMask = "";
            this.txtRtspId.KeyName = "";
            this.txtRtspId.Location = new System.Drawing.Point(295, 270);
            this.txtRtspId.Name = "txtRtspId";
            this.txtRtspId.Size = new System.Drawing.Size(238, 19);
            this.txtRtspId.TabIndex = 28;
            // 
            // txtOnvifPass
            // 
            this.txtOnvifPass.BackColor = System.Drawing.SystemColors.Window;
            this.txtOnvifPass.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtOnvifPass.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtOnvifPass.InputMask = "";
            this.txtOnvifPass.KeyName = "";
            this.txtOnvifPass.Location = new System.Drawing.Point(295, 240);
            this.txtOnvifPass.Name = "txtOnvifPass";
            this.txtOnvifPass.Size = new System.Drawing.Size(238, 19);
            this.txtOnvifPass.TabIndex = 24;
            // 
            // txtOnvifId
            // 
            this.txtOnvifId.BackColor = System.Drawing.SystemColors.Window;
            this.txtOnvifId.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtOnvifId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtOnvifId.InputMask = "";
            this.txtOnvifId.KeyName = "";
            this.txtOnvifId.Location = new System.Drawing.Point(295, 210);
            this.txtOnvifId.Name = "txtOnvifId";
            this.txtOnvifId.Size = new System.Drawing.Size(238, 19);
            this.txtOnvifId.TabIndex = 20;
            // 
            // txtUserPass
            // 
            this.txtUserPass.BackColor = System.Drawing.SystemColors.Window;
            this.txtUserPass.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtUserPass.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtUserPass.InputMask = "";
            this.txtUserPass.KeyName = "";
            this.txtUserPass.Location = new System.Drawing.Point(295, 180);
            this.txtUserPass.Name = "txtUserPass";
            this.txtUserPass.Size = new System.Drawing.Size(238, 19);
            this.txtUserPass.TabIndex = 16;
            // 
            // txtAdminId
            // 
            this.txtAdminId.BackColor = System.Drawing.SystemColors.Window;
            this.txtAdminId.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtAdminId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtAdminId.InputMask = "";
            this.txtAdminId.KeyName = "";
            this.txtAdminId.Location = new System.Drawing.Point(295, 90);
            this.txtAdminId.Name = "txtAdminId";
            this.txtAdminId.Size = new System.Drawing.Size(238, 19);
            this.txtAdminId.TabIndex = 4;
            // 
            // txtUserId
            // 
            this.txtUserId.BackColor = System.Drawing.SystemColors.Window;
            this.txtUserId.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtUserId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtUserId.InputMask = "";
            this.txtUserId.KeyName = "";
            this.txtUserId.Location = new System.Drawing.Point(295, 150);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(238, 19);
            this.txtUserId.TabIndex = 12;
            // 
            // txtAdminPass
            // 
            this.txtAdminPass.BackColor = System.Drawing.SystemColors.Window;
            this.txtAdminPass.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtAdminPass.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtAdminPass.InputMask = "";
            this.txtAdminPass.KeyName = "";
            this.txtAdminPass.Location = new System.Drawing.Point(295, 120);
            this.txtAdminPass.Name = "txtAdminPass";
            this.txtAdminPass.Size = new System.Drawing.Size(238, 19);
            this.txtAdminPass.TabIndex = 8;
            // 
            // IDPassWordRegistration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.Controls.Add(this.lblDifficultToGuess);
            this.Controls.Add(this.lblCommNotOverlap);
            this.Controls.Add(this.lbl42);
            this.Controls.Add(this.lbl41);
            this.Controls.Add(this.lbl32);
            this.Controls.Add(this.lbl31);
            this.Controls.Add(this.lbl22);
            this.Controls.Add(this.lbl21);
            this.Controls.Add(this.lbl12);
            this.Controls.Add(this.lbl11);
            this.Controls.Add(this.lblWarningMsg);
            this.Controls.Add(this.lblRtspPassRange);
            this.Controls.Add(this.txtRtspPass);
            this.Controls.Add(this.lblRtspPassMark);
            this.Controls.Add(this.lblRtspPass);
            this.Controls.Add(this.lblRtspIdRange);
            this.Controls.Add(this.txtRtspId);
            this.Controls.Add(this.lblRtspIdMark);
            this.Controls.Add(this.lblRtspId);
            this.Controls.Add(this.lblOnvifPassRange);
            this.Controls.Add(this.txtOnvifPass);
            this.Controls.Add(this.lblOnvifPassMark);
            this.Controls.Add(this.lblOnvifPass);
            this.Controls.Add(this.lblOnvifIdRange);
            this.Controls.Add(this.txtOnvifId);
            this.Controls.Add(this.lblOnvifIdMark);
            this.Controls.Add(this.lblOnvifId);
            this.Controls.Add(this.lblUserPassMark);
            this.Controls.Add(this.lblUserIdMark);
            this.Controls.Add(this.lblAdminPassMark);
            this.Controls.Add(this.lblAdminIdMark);
            this.Controls.Add(this.lblUserPassRange);
            this.Controls.Add(this.lblUserIdRange);
            this.Controls.Add(this.lblAdminPassRange);
            this.Controls.Add(this.lblAdminIdRange);
            this.Controls.Add(this.lblUserPass);
            this.Controls.Add(this.txtUserPass);
            this.Controls.Add(this.lblUserId);
            this.Controls.Add(this.lblAdminPass);
            this.Controls.Add(this.lblIdPassword);
            this.Controls.Add(this.txtAdminId);
            this.Controls.Add(this.lblAdminId);
            this.Controls.Add(this.txtUserId);
            this.Controls.Add(this.txtAdminPass);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "IDPassWordRegistration";
            this.Size = new System.Drawing.Size(1080, 440);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public System.Windows.Forms.Label lblUserId;
        public System.Windows.Forms.Label lblAdminPass;
        private System.Windows.Forms.Label lblIdPassword;
        public System.Windows.Forms.Label lblAdminId;
        public System.Windows.Forms.Label lblUserPass;
        private System.Windows.Forms.Label lblAdminPassRange;
        private System.Windows.Forms.Label lblAdminIdRange;
        private System.Windows.Forms.Label lblUserPassRange;
        private System.Windows.Forms.Label lblUserIdRange;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private System.Windows.Forms.Label lblAdminIdMark;
        private System.Windows.Forms.Label lblAdminPassMark;
        private System.Windows.Forms.Label lblUserIdMark;
        private System.Windows.Forms.Label lblUserPassMark;
        public BaseTextBox txtAdminId;
        public BaseTextBox txtUserId;
        public BaseTextBox txtAdminPass;
        public BaseTextBox txtUserPass;
        public System.Windows.Forms.Label lblOnvifId;
        public BaseTextBox txtOnvifId;
        private System.Windows.Forms.Label lblOnvifIdRange;
        private System.Windows.Forms.Label lblOnvifPassRange;
        public BaseTextBox txtOnvifPass;
        public System.Windows.Forms.Label lblOnvifPass;
        private System.Windows.Forms.Label lblRtspPassRange;
        public BaseTextBox txtRtspPass;
        public System.Windows.Forms.Label lblRtspPass;
        private System.Windows.Forms.Label lblRtspIdRange;
        public BaseTextBox txtRtspId;
        public System.Windows.Forms.Label lblRtspId;
        public System.Windows.Forms.Label lblWarningMsg;
        public System.Windows.Forms.Label lbl11;
        public System.Windows.Forms.Label lbl12;
        public System.Windows.Forms.Label lbl21;
        public System.Windows.Forms.Label lbl22;
        public System.Windows.Forms.Label lbl31;
        public System.Windows.Forms.Label lbl32;
        public System.Windows.Forms.Label lbl41;
        public System.Windows.Forms.Label lbl42;
        public System.Windows.Forms.Label lblOnvifIdMark;
        public System.Windows.Forms.Label lblOnvifPassMark;
        public System.Windows.Forms.Label lblRtspPassMark;
        public System.Windows.Forms.Label lblRtspIdMark;
        private System.Windows.Forms.Label lblCommNotOverlap;
        private System.Windows.Forms.Label lblDifficultToGuess;
    }
}
