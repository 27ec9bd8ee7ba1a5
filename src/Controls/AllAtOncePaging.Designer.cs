namespace SupportTool.Controls {
    partial class AllAtOncePaging {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lblAllAtOncePaging = new System.Windows.Forms.Label();
            this.plGrid = new System.Windows.Forms.Panel();
            this.lblAllPagingNotes = new System.Windows.Forms.Label();
            this.btnTerminalSelect = new System.Windows.Forms.Button();
            this.SuspendLayout();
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
            this.shapeContainer1.Size = new System.Drawing.Size(1090, 430);
            this.shapeContainer1.TabIndex = 0;
            this.shapeContainer1.TabStop = false;
            // 
            // lblAllAtOncePaging
            // 
            this.lblAllAtOncePaging.AutoSize = true;
            this.lblAllAtOncePaging.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAllAtOncePaging.ForeColor = System.Drawing.Color.Blue;
            this.lblAllAtOncePaging.Location = new System.Drawing.Point(24, 20);
            this.lblAllAtOncePaging.Name = "lblAllAtOncePaging";
            this.lblAllAtOncePaging.Size = new System.Drawing.Size(136, 19);
            this.lblAllAtOncePaging.TabIndex = 1;
            this.lblAllAtOncePaging.Text = "●一斉ﾍﾟｰｼﾞﾝｸﾞ";
            // 
            // plGrid
            // 
            this.plGrid.Location = new System.Drawing.Point(55, 117);
            this.plGrid.Name = "plGrid";
            this.plGrid.Size = new System.Drawing.Size(1002, 300);
            this.plGrid.TabIndex = 4;
            // 
            // lblAllPagingNotes
            // 
            this.lblAllPagingNotes.ForeColor = System.Drawing.Color.Red;
            this.lblAllPagingNotes.Location = new System.Drawing.Point(29, 50);
            this.lblAllPagingNotes.Name = "lblAllPagingNotes";
            this.lblAllPagingNotes.Size = new System.Drawing.Size(1028, 60);
            this.lblAllPagingNotes.TabIndex = 2;
            this.lblAllPagingNotes.Text = "ﾕﾆｷｬｽﾄで送信できる端末は50台までです。ﾕﾆｷｬｽﾄで送信したい端末を" +
    "選択してください。選択されていない端末にはﾏﾙﾁｷｬｽﾄで送信します。\r\nﾏﾙﾁｷｬｽﾄを使用する場合" +
    "は、必ず「ﾈｯﾄﾜｰｸ設定の\"ﾏﾙﾁｷｬｽﾄｱﾄﾞﾚｽ\"」を設定してください。";
            // 
            // btnTerminalSelect
            // 
            this.btnTerminalSelect.AutoSize = true;
            this.btnTerminalSelect.Location = new System.Drawing.Point(56, 85);
            this.btnTerminalSelect.Name = "btnTerminalSelect";
            this.btnTerminalSelect.Size = new System.Drawing.Size(85, 25);
            this.btnTerminalSelect.TabIndex = 3;
            this.btnTerminalSelect.Text = "端末選択";
            this.btnTerminalSelect.UseVisualStyleBackColor = true;
            // 
            // AllAtOncePaging
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.Controls.Add(this.btnTerminalSelect);
            this.Controls.Add(this.plGrid);
            this.Controls.Add(this.lblAllAtOncePaging);
            this.Controls.Add(this.shapeContainer1);
            this.Controls.Add(this.lblAllPagingNotes);
            this.Name = "AllAtOncePaging";
            this.Size = new System.Drawing.Size(1090, 430);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private System.Windows.Forms.Label lblAllAtOncePaging;
        public System.Windows.Forms.Panel plGrid;
        private System.Windows.Forms.Label lblAllPagingNotes;
        public System.Windows.Forms.Button btnTerminalSelect;
    }
}
