namespace SupportTool.Controls
{
    partial class Group
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.lblGroup = new System.Windows.Forms.Label();
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lblGroupNotes1 = new System.Windows.Forms.Label();
            this.lblGroupNotes3 = new System.Windows.Forms.Label();
            this.lblGroupNotes2 = new System.Windows.Forms.Label();
            this.lblRangeNotes2 = new System.Windows.Forms.Label();
            this.lblRangeNotes1 = new System.Windows.Forms.Label();
            this.gpGroup = new System.Windows.Forms.GroupBox();
            this.plGroupGrid = new System.Windows.Forms.Panel();
            this.lblFontNotes = new System.Windows.Forms.Label();
            this.gpGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblGroup.ForeColor = System.Drawing.Color.Blue;
            this.lblGroup.Location = new System.Drawing.Point(24, 20);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(81, 19);
            this.lblGroup.TabIndex = 1;
            this.lblGroup.Text = "●ｸﾞﾙｰﾌﾟ";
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
            this.shapeContainer1.Size = new System.Drawing.Size(1350, 647);
            this.shapeContainer1.TabIndex = 0;
            this.shapeContainer1.TabStop = false;
            // 
            // lblGroupNotes1
            // 
            this.lblGroupNotes1.AutoSize = true;
            this.lblGroupNotes1.BackColor = System.Drawing.Color.LightYellow;
            this.lblGroupNotes1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblGroupNotes1.ForeColor = System.Drawing.Color.Red;
            this.lblGroupNotes1.Location = new System.Drawing.Point(46, 104);
            this.lblGroupNotes1.Name = "lblGroupNotes1";
            this.lblGroupNotes1.Size = new System.Drawing.Size(407, 24);
            this.lblGroupNotes1.TabIndex = 6;
            this.lblGroupNotes1.Text = "登録端末ごとに「空欄・U・M」を選択可能、IP端末を選択できるのは1台だけです。\r\n”M”を選択した場合は、必ず「ﾈｯﾄﾜｰｸ設定の”ﾏﾙﾁｷｬｽﾄｱﾄﾞﾚｽ”を設定してください。";
            this.lblGroupNotes1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGroupNotes3
            // 
            this.lblGroupNotes3.AutoSize = true;
            this.lblGroupNotes3.ForeColor = System.Drawing.Color.Red;
            this.lblGroupNotes3.Location = new System.Drawing.Point(46, 151);
            this.lblGroupNotes3.Name = "lblGroupNotes3";
            this.lblGroupNotes3.Size = new System.Drawing.Size(242, 12);
            this.lblGroupNotes3.TabIndex = 8;
            this.lblGroupNotes3.Text = "IP電話機は、ｸﾞﾙｰﾌﾟ内に1台しか設定できません。";
            // 
            // lblGroupNotes2
            // 
            this.lblGroupNotes2.AutoSize = true;
            this.lblGroupNotes2.ForeColor = System.Drawing.Color.Red;
            this.lblGroupNotes2.Location = new System.Drawing.Point(46, 135);
            this.lblGroupNotes2.Name = "lblGroupNotes2";
            this.lblGroupNotes2.Size = new System.Drawing.Size(385, 12);
            this.lblGroupNotes2.TabIndex = 7;
            this.lblGroupNotes2.Text = "IP電話機を登録する場合は、SIPﾌﾟﾗｲﾏﾘｰｻｰﾊﾞｰのIPｱﾄﾞﾚｽを設定してください。";
            // 
            // lblRangeNotes2
            // 
            this.lblRangeNotes2.AutoSize = true;
            this.lblRangeNotes2.ForeColor = System.Drawing.Color.Red;
            this.lblRangeNotes2.Location = new System.Drawing.Point(46, 88);
            this.lblRangeNotes2.Name = "lblRangeNotes2";
            this.lblRangeNotes2.Size = new System.Drawing.Size(228, 12);
            this.lblRangeNotes2.TabIndex = 5;
            this.lblRangeNotes2.Text = "「ｸﾞﾙｰﾌﾟ名称ﾌﾘｶﾞﾅ」は半角英数ｶﾅ1-24文字";
            // 
            // lblRangeNotes1
            // 
            this.lblRangeNotes1.AutoSize = true;
            this.lblRangeNotes1.ForeColor = System.Drawing.Color.Red;
            this.lblRangeNotes1.Location = new System.Drawing.Point(46, 56);
            this.lblRangeNotes1.Name = "lblRangeNotes1";
            this.lblRangeNotes1.Size = new System.Drawing.Size(285, 12);
            this.lblRangeNotes1.TabIndex = 4;
            this.lblRangeNotes1.Text = "「ｸﾞﾙｰﾌﾟ名称」は、全角1-12文字、半角英数ｶﾅ1-24文字";
            // 
            // gpGroup
            // 
            this.gpGroup.Controls.Add(this.plGroupGrid);
            this.gpGroup.Location = new System.Drawing.Point(48, 172);
            this.gpGroup.Name = "gpGroup";
            this.gpGroup.Size = new System.Drawing.Size(1299, 472);
            this.gpGroup.TabIndex = 9;
            this.gpGroup.TabStop = false;
            // 
            // plGroupGrid
            // 
            this.plGroupGrid.Location = new System.Drawing.Point(17, 14);
            this.plGroupGrid.Name = "plGroupGrid";
            this.plGroupGrid.Size = new System.Drawing.Size(1276, 447);
            this.plGroupGrid.TabIndex = 0;
            // 
            // lblFontNotes
            // 
            this.lblFontNotes.AutoSize = true;
            this.lblFontNotes.ForeColor = System.Drawing.Color.Red;
            this.lblFontNotes.Location = new System.Drawing.Point(46, 72);
            this.lblFontNotes.Name = "lblFontNotes";
            this.lblFontNotes.Size = new System.Drawing.Size(468, 12);
            this.lblFontNotes.TabIndex = 265;
            this.lblFontNotes.Text = "ﾌｫﾝﾄの制約により、入力した文字がIX-MV、IX-MV7-*上では正しく表示されない場合があります。";
            // 
            // Group
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.Controls.Add(this.lblFontNotes);
            this.Controls.Add(this.gpGroup);
            this.Controls.Add(this.lblRangeNotes1);
            this.Controls.Add(this.lblRangeNotes2);
            this.Controls.Add(this.lblGroupNotes2);
            this.Controls.Add(this.lblGroupNotes3);
            this.Controls.Add(this.lblGroupNotes1);
            this.Controls.Add(this.lblGroup);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "Group";
            this.Size = new System.Drawing.Size(1350, 647);
            this.gpGroup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblGroup;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        public System.Windows.Forms.Label lblGroupNotes1;
        public System.Windows.Forms.Label lblGroupNotes3;
        private System.Windows.Forms.Label lblGroupNotes2;
        public System.Windows.Forms.Label lblRangeNotes2;
        public System.Windows.Forms.Label lblRangeNotes1;
        private System.Windows.Forms.GroupBox gpGroup;
        private System.Windows.Forms.Panel plGroupGrid;
        public System.Windows.Forms.Label lblFontNotes;
    }
}
