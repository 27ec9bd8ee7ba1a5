#pragma warning disable CS1591
namespace SupportTool.Controls
{
	partial class UserSound
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Release the resources used by the control
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.lblCustomSoundRegistration = new System.Windows.Forms.Label();
			this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
			this.plUserSound = new System.Windows.Forms.Panel();
			this.lblCustomSoundNotes = new System.Windows.Forms.Label();
			this.lblCustomSoundFileNotes = new System.Windows.Forms.Label();
			this.lblCustomSoundFile1 = new System.Windows.Forms.Label();
			this.lblCustomSoundFile5 = new System.Windows.Forms.Label();
			this.lblCustomSoundFile4 = new System.Windows.Forms.Label();
			this.lblCustomSoundFile3 = new System.Windows.Forms.Label();
			this.lblCustomSoundFile2 = new System.Windows.Forms.Label();
			this.lblCustomSoundFile6 = new System.Windows.Forms.Label();
			this.lblCustomSoundNotes2 = new System.Windows.Forms.Label();
			this.lblAttachmentMark = new System.Windows.Forms.Label();
			this.lblFontNotes = new System.Windows.Forms.Label();
			this.lblVolumeNotes = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblCustomSoundRegistration
			// 
			this.lblCustomSoundRegistration.AutoSize = true;
			this.lblCustomSoundRegistration.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblCustomSoundRegistration.ForeColor = System.Drawing.Color.Blue;
			this.lblCustomSoundRegistration.Location = new System.Drawing.Point(24, 20);
			this.lblCustomSoundRegistration.Name = "lblCustomSoundRegistration";
			this.lblCustomSoundRegistration.Size = new System.Drawing.Size(131, 19);
			this.lblCustomSoundRegistration.TabIndex = 1;
			this.lblCustomSoundRegistration.Text = "●ｶｽﾀﾑ音登録";
			// 
			// lineShape1
			// 
			this.lineShape1.BorderColor = System.Drawing.Color.Blue;
			this.lineShape1.Name = "lineShape1";
			this.lineShape1.X1 = 70;
			this.lineShape1.X2 = 1350;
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
			this.shapeContainer1.Size = new System.Drawing.Size(1350, 630);
			this.shapeContainer1.TabIndex = 0;
			this.shapeContainer1.TabStop = false;
			// 
			// plUserSound
			// 
			this.plUserSound.Location = new System.Drawing.Point(49, 133);
			this.plUserSound.Name = "plUserSound";
			this.plUserSound.Size = new System.Drawing.Size(1259, 370);
			this.plUserSound.TabIndex = 5;
			// 
			// lblCustomSoundNotes
			// 
			this.lblCustomSoundNotes.AutoSize = true;
			this.lblCustomSoundNotes.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.lblCustomSoundNotes.ForeColor = System.Drawing.Color.Red;
			this.lblCustomSoundNotes.Location = new System.Drawing.Point(68, 55);
			this.lblCustomSoundNotes.Name = "lblCustomSoundNotes";
			this.lblCustomSoundNotes.Size = new System.Drawing.Size(657, 12);
			this.lblCustomSoundNotes.TabIndex = 2;
			this.lblCustomSoundNotes.Text = "「ﾈｯﾄﾜｰｸ設定の音声の音声ｺｰﾃﾞｯｸ」の設定で指定したｺｰﾃﾞｯｸ(G.711:8kHz G722:16kHz)のｻﾝﾌﾟﾘﾝｸﾞ周波数のﾌｧｲ" +
    "ﾙを登録してください。";
			//
			// lblCustomSoundFileNotes
			//
			this.lblCustomSoundFileNotes.AutoSize = true;
			this.lblCustomSoundFileNotes.ForeColor = System.Drawing.Color.Red;
			this.lblCustomSoundFileNotes.Location = new System.Drawing.Point(68, 506);
			this.lblCustomSoundFileNotes.Name = "lblCustomSoundFileNotes";
			this.lblCustomSoundFileNotes.Size = new System.Drawing.Size(81, 12);
			this.lblCustomSoundFileNotes.TabIndex = 6;
			this.lblCustomSoundFileNotes.Text = "登録可能ﾌｧｲﾙ";
			//
			// lblCustomSoundFile1
			//
			this.lblCustomSoundFile1.AutoSize = true;
			this.lblCustomSoundFile1.ForeColor = System.Drawing.Color.Red;
			this.lblCustomSoundFile1.Location = new System.Drawing.Point(78, 521);
			this.lblCustomSoundFile1.Name = "lblCustomSoundFile1";
			this.lblCustomSoundFile1.Size = new System.Drawing.Size(112, 12);
			this.lblCustomSoundFile1.TabIndex = 7;
			this.lblCustomSoundFile1.Text = "･ﾌｧｲﾙ種別:wavﾌｧｲﾙ";
			//
			// lblCustomSoundFile5
			//
			this.lblCustomSoundFile5.AutoSize = true;
			this.lblCustomSoundFile5.ForeColor = System.Drawing.Color.Red;
			this.lblCustomSoundFile5.Location = new System.Drawing.Point(78, 596);
			this.lblCustomSoundFile5.Name = "lblCustomSoundFile5";
			this.lblCustomSoundFile5.Size = new System.Drawing.Size(375, 12);
			this.lblCustomSoundFile5.TabIndex = 12;
			this.lblCustomSoundFile5.Text = "･時間:200秒以内(1ﾌｧｲﾙあたり) or ･時間:200秒以内(設定するﾌｧｲﾙの合計)";
			//
			// lblCustomSoundFile4
			//
			this.lblCustomSoundFile4.AutoSize = true;
			this.lblCustomSoundFile4.ForeColor = System.Drawing.Color.Red;
			this.lblCustomSoundFile4.Location = new System.Drawing.Point(78, 581);
			this.lblCustomSoundFile4.Name = "lblCustomSoundFile4";
			this.lblCustomSoundFile4.Size = new System.Drawing.Size(90, 12);
			this.lblCustomSoundFile4.TabIndex = 11;
			this.lblCustomSoundFile4.Text = "･ﾁｬﾝﾈﾙ:1(ﾓﾉﾗﾙ)";
			//
			// lblCustomSoundFile3
			//
			this.lblCustomSoundFile3.AutoSize = true;
			this.lblCustomSoundFile3.ForeColor = System.Drawing.Color.Red;
			this.lblCustomSoundFile3.Location = new System.Drawing.Point(78, 566);
			this.lblCustomSoundFile3.Name = "lblCustomSoundFile3";
			this.lblCustomSoundFile3.Size = new System.Drawing.Size(169, 12);
			this.lblCustomSoundFile3.TabIndex = 10;
			this.lblCustomSoundFile3.Text = "･ｵｰﾃﾞｨｵｻﾝﾌﾟﾙﾚｰﾄ:8kHz、16kHz";
			//
			// lblCustomSoundFile2
			//
			this.lblCustomSoundFile2.AutoSize = true;
			this.lblCustomSoundFile2.ForeColor = System.Drawing.Color.Red;
			this.lblCustomSoundFile2.Location = new System.Drawing.Point(78, 551);
			this.lblCustomSoundFile2.Name = "lblCustomSoundFile2";
			this.lblCustomSoundFile2.Size = new System.Drawing.Size(143, 12);
			this.lblCustomSoundFile2.TabIndex = 9;
			this.lblCustomSoundFile2.Text = "･ｵｰﾃﾞｨｵｻﾝﾌﾟﾙｻｲｽﾞ:16ﾋﾞｯﾄ";
			//
			// lblCustomSoundFile6
			//
			this.lblCustomSoundFile6.AutoSize = true;
			this.lblCustomSoundFile6.ForeColor = System.Drawing.Color.Red;
			this.lblCustomSoundFile6.Location = new System.Drawing.Point(78, 536);
			this.lblCustomSoundFile6.Name = "lblCustomSoundFile6";
			this.lblCustomSoundFile6.Size = new System.Drawing.Size(314, 12);
			this.lblCustomSoundFile6.TabIndex = 8;
			this.lblCustomSoundFile6.Text = "･ﾌｧｲﾙ名:全角1-41文字、半角英数ｶﾅ1-82文字(拡張子を除く)";
			//
			// lblCustomSoundNotes2
			//
			this.lblCustomSoundNotes2.AutoSize = true;
			this.lblCustomSoundNotes2.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.lblCustomSoundNotes2.ForeColor = System.Drawing.Color.Red;
			this.lblCustomSoundNotes2.Location = new System.Drawing.Point(68, 91);
			this.lblCustomSoundNotes2.Name = "lblCustomSoundNotes2";
			this.lblCustomSoundNotes2.Size = new System.Drawing.Size(123, 12);
			this.lblCustomSoundNotes2.TabIndex = 3;
			this.lblCustomSoundNotes2.Text = "lblCustomSoundNotes2";
			// 
			// lblAttachmentMark
			// 
			this.lblAttachmentMark.AutoSize = true;
			this.lblAttachmentMark.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.lblAttachmentMark.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.lblAttachmentMark.ForeColor = System.Drawing.Color.Red;
			this.lblAttachmentMark.Location = new System.Drawing.Point(1239, 91);
			this.lblAttachmentMark.Name = "lblAttachmentMark";
			this.lblAttachmentMark.Size = new System.Drawing.Size(17, 12);
			this.lblAttachmentMark.TabIndex = 4;
			this.lblAttachmentMark.Text = "◎";
			this.lblAttachmentMark.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblFontNotes
			// 
			this.lblFontNotes.AutoSize = true;
			this.lblFontNotes.ForeColor = System.Drawing.Color.Red;
			this.lblFontNotes.Location = new System.Drawing.Point(68, 73);
			this.lblFontNotes.Name = "lblFontNotes";
			this.lblFontNotes.Size = new System.Drawing.Size(468, 12);
			this.lblFontNotes.TabIndex = 265;
			this.lblFontNotes.Text = "ﾌｫﾝﾄの制約により、入力した文字がIX-MV、IX-MV7-*上では正しく表示されない場合がありま" +
    "す。";
			// 
			// lblVolumeNotes
			// 
			this.lblVolumeNotes.AutoSize = true;
			this.lblVolumeNotes.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.lblVolumeNotes.ForeColor = System.Drawing.Color.Red;
			this.lblVolumeNotes.Location = new System.Drawing.Point(68, 109);
			this.lblVolumeNotes.Name = "lblVolumeNotes";
			this.lblVolumeNotes.Size = new System.Drawing.Size(548, 12);
			this.lblVolumeNotes.TabIndex = 3;
			this.lblVolumeNotes.Text = "著しく音量が大きいﾌｧｲﾙを登録すると、登録に失敗する可能性があります。 音量を小さくして再度登録し" +
    "てください。";
			// 
			// UserSound
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.LightYellow;
			this.Controls.Add(this.lblVolumeNotes);
			this.Controls.Add(this.lblFontNotes);
			this.Controls.Add(this.lblAttachmentMark);
			this.Controls.Add(this.lblCustomSoundNotes2);
			this.Controls.Add(this.lblCustomSoundFile6);
			this.Controls.Add(this.lblCustomSoundFile2);
			this.Controls.Add(this.lblCustomSoundFile3);
			this.Controls.Add(this.lblCustomSoundFile4);
			this.Controls.Add(this.lblCustomSoundFile5);
			this.Controls.Add(this.lblCustomSoundFile1);
			this.Controls.Add(this.lblCustomSoundFileNotes);
			this.Controls.Add(this.lblCustomSoundNotes);
			this.Controls.Add(this.plUserSound);
			this.Controls.Add(this.lblCustomSoundRegistration);
			this.Controls.Add(this.shapeContainer1);
			this.Name = "UserSound";
			this.Size = new System.Drawing.Size(1350, 630);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblCustomSoundRegistration;
		private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;
		private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
		private System.Windows.Forms.Panel plUserSound;
		private System.Windows.Forms.Label lblCustomSoundNotes;
		private System.Windows.Forms.Label lblCustomSoundFileNotes;
		private System.Windows.Forms.Label lblCustomSoundFile1;
		public System.Windows.Forms.Label lblCustomSoundFile5;
		private System.Windows.Forms.Label lblCustomSoundFile4;
		public System.Windows.Forms.Label lblCustomSoundFile3;
		private System.Windows.Forms.Label lblCustomSoundFile2;
		private System.Windows.Forms.Label lblCustomSoundFile6;
		private System.Windows.Forms.Label lblCustomSoundNotes2;
		public System.Windows.Forms.Label lblAttachmentMark;
		public System.Windows.Forms.Label lblFontNotes;
		private System.Windows.Forms.Label lblVolumeNotes;
	}
}
#pragma warning restore CS1591
