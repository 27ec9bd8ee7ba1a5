namespace SupportTool.Controls {
    partial class AddressBookLocation {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナーのサポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.lblAddressLocationList = new System.Windows.Forms.Label();
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lblEssentialItem = new System.Windows.Forms.Label();
            this.btnLocation = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAddressLocationList
            // 
            this.lblAddressLocationList.AutoSize = true;
            this.lblAddressLocationList.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAddressLocationList.ForeColor = System.Drawing.Color.Blue;
            this.lblAddressLocationList.Location = new System.Drawing.Point(24, 20);
            this.lblAddressLocationList.Name = "lblAddressLocationList";
            this.lblAddressLocationList.Size = new System.Drawing.Size(142, 19);
            this.lblAddressLocationList.TabIndex = 2;
            this.lblAddressLocationList.Text = "●設置場所一覧";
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
            this.shapeContainer1.Size = new System.Drawing.Size(1350, 96);
            this.shapeContainer1.TabIndex = 0;
            this.shapeContainer1.TabStop = false;
            // 
            // lblEssentialItem
            // 
            this.lblEssentialItem.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblEssentialItem.ForeColor = System.Drawing.Color.Red;
            this.lblEssentialItem.Location = new System.Drawing.Point(1001, 5);
            this.lblEssentialItem.Name = "lblEssentialItem";
            this.lblEssentialItem.Size = new System.Drawing.Size(345, 19);
            this.lblEssentialItem.TabIndex = 1;
            this.lblEssentialItem.Text = "※入力必須項目";
            this.lblEssentialItem.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnLocation
            // 
            this.btnLocation.AutoSize = true;
            this.btnLocation.BackColor = System.Drawing.Color.Transparent;
            this.btnLocation.Location = new System.Drawing.Point(49, 50);
            this.btnLocation.Name = "btnLocation";
            this.btnLocation.Size = new System.Drawing.Size(230, 30);
            this.btnLocation.TabIndex = 3;
            this.btnLocation.Text = "設置場所一覧の作成";
            this.btnLocation.UseVisualStyleBackColor = false;
            // 
            // AddressBookLocation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.CausesValidation = false;
            this.Controls.Add(this.btnLocation);
            this.Controls.Add(this.lblAddressLocationList);
            this.Controls.Add(this.shapeContainer1);
            this.Controls.Add(this.lblEssentialItem);
            this.Name = "AddressBookLocation";
            this.Size = new System.Drawing.Size(1350, 96);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblAddressLocationList;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private System.Windows.Forms.Label lblEssentialItem;
        public System.Windows.Forms.Button btnLocation;
    }
}
