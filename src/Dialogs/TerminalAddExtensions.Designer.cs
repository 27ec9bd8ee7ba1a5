namespace SupportTool.Dialogs
{
	partial class TerminalAddExtensions
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerminalAddExtensions));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnExe = new System.Windows.Forms.Button();
			this.lblTitle = new System.Windows.Forms.Label();
			this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
			this.Rect2 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
			this.lblTerList = new System.Windows.Forms.Label();
			this.lblAdd = new System.Windows.Forms.Label();
			this.gdTerList = new SupportTool.Controls.BaseGrid();
			this.lblNumber = new System.Windows.Forms.Label();
			this.txtNumber = new SupportTool.Controls.BaseTextBoxNoEdit();
			this.btnAdd = new System.Windows.Forms.Button();
			this.cmbDeviceType = new SupportTool.Controls.BaseComboBoxNoEdit();
			this.lblKindSelect = new System.Windows.Forms.Label();
			this.lblInputRequired = new System.Windows.Forms.Label();
			this.lblAdd2 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.gdTerList)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.Location = new System.Drawing.Point(685, 389);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(95, 40);
			this.btnCancel.TabIndex = 13;
			this.btnCancel.Text = "ｷｬﾝｾﾙ";
			this.btnCancel.UseVisualStyleBackColor = false;
			// 
			// btnExe
			// 
			this.btnExe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnExe.BackColor = System.Drawing.Color.Transparent;
			this.btnExe.Location = new System.Drawing.Point(584, 389);
			this.btnExe.Name = "btnExe";
			this.btnExe.Size = new System.Drawing.Size(95, 40);
			this.btnExe.TabIndex = 12;
			this.btnExe.Text = "OK";
			this.btnExe.UseVisualStyleBackColor = false;
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(20, 10);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(757, 43);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "端末追加";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// shapeContainer1
			// 
			this.shapeContainer1.Location = new System.Drawing.Point(0, 0);
			this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
			this.shapeContainer1.Name = "shapeContainer1";
			this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
			this.Rect2});
			this.shapeContainer1.Size = new System.Drawing.Size(804, 441);
			this.shapeContainer1.TabIndex = 0;
			this.shapeContainer1.TabStop = false;
			// 
			// Rect2
			// 
			this.Rect2.BorderColor = System.Drawing.Color.DarkOrange;
			this.Rect2.BorderWidth = 2;
			this.Rect2.Location = new System.Drawing.Point(19, 9);
			this.Rect2.Name = "Rect2";
			this.Rect2.Size = new System.Drawing.Size(759, 45);
			// 
			// lblTerList
			// 
			this.lblTerList.BackColor = System.Drawing.Color.AliceBlue;
			this.lblTerList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTerList.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTerList.Location = new System.Drawing.Point(19, 154);
			this.lblTerList.Name = "lblTerList";
			this.lblTerList.Size = new System.Drawing.Size(742, 20);
			this.lblTerList.TabIndex = 9;
			this.lblTerList.Text = "基本情報登録List";
			this.lblTerList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblAdd
			// 
			this.lblAdd.AutoSize = true;
			this.lblAdd.Location = new System.Drawing.Point(17, 69);
			this.lblAdd.Name = "lblAdd";
			this.lblAdd.Size = new System.Drawing.Size(411, 12);
			this.lblAdd.TabIndex = 2;
			this.lblAdd.Text = "システムに追加する端末の種別を選択し、台数を入力後、追加ボタンを押してください。";
			// 
			// gdTerList
			// 
			this.gdTerList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.gdTerList.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
			this.gdTerList.AutoClipboard = true;
			this.gdTerList.ColumnInfo = "5,0,0,0,0,90,Columns:0{Style:\"BackColor:AliceBlue;\";}\t1{Style:\"BackColor:AliceBlue;\";}\t2{Style:\"BackColor:AliceBlue;\";}\t3{Style:\"BackColor:AliceBlue;\";}\t4{Style:\"BackColor:AliceBlue;\";}\t";
			this.gdTerList.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.gdTerList.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
			this.gdTerList.Location = new System.Drawing.Point(19, 170);
			this.gdTerList.Name = "gdTerList";
			this.gdTerList.Rows.Count = 0;
			this.gdTerList.Rows.DefaultSize = 18;
			this.gdTerList.Rows.Fixed = 0;
			this.gdTerList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.gdTerList.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
			this.gdTerList.Size = new System.Drawing.Size(GRID_WIDTH, 203);
			this.gdTerList.StyleInfo = resources.GetString("gdTerList.StyleInfo");
			this.gdTerList.TabIndex = 11;
			// 
			// lblNumber
			// 
			this.lblNumber.AutoSize = true;
			this.lblNumber.Location = new System.Drawing.Point(449, 118);
			this.lblNumber.Name = "lblNumber";
			this.lblNumber.Size = new System.Drawing.Size(17, 12);
			this.lblNumber.TabIndex = 7;
			this.lblNumber.Text = "台";
			// 
			// txtNumber
			// 
			this.txtNumber.InputMask = "";
			this.txtNumber.KeyName = "";
			this.txtNumber.Location = new System.Drawing.Point(383, 116);
			this.txtNumber.Name = "txtNumber";
			this.txtNumber.Size = new System.Drawing.Size(60, 19);
			this.txtNumber.TabIndex = 6;
			// 
			// btnAdd
			// 
			this.btnAdd.BackColor = System.Drawing.Color.Transparent;
			this.btnAdd.Location = new System.Drawing.Point(584, 105);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(90, 40);
			this.btnAdd.TabIndex = 8;
			this.btnAdd.Text = "追加";
			this.btnAdd.UseVisualStyleBackColor = false;
			// 
			// cmbDeviceType
			// 
			this.cmbDeviceType.BackColor = System.Drawing.Color.White;
			this.cmbDeviceType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDeviceType.FormattingEnabled = true;
			this.cmbDeviceType.KeyName = "";
			this.cmbDeviceType.Location = new System.Drawing.Point(139, 116);
			this.cmbDeviceType.Name = "cmbDeviceType";
			this.cmbDeviceType.Size = new System.Drawing.Size(216, 20);
			this.cmbDeviceType.TabIndex = 5;
			// 
			// lblKindSelect
			// 
			this.lblKindSelect.AutoSize = true;
			this.lblKindSelect.Location = new System.Drawing.Point(17, 119);
			this.lblKindSelect.Name = "lblKindSelect";
			this.lblKindSelect.Size = new System.Drawing.Size(53, 12);
			this.lblKindSelect.TabIndex = 4;
			this.lblKindSelect.Text = "端末種別";
			// 
			// lblInputRequired
			// 
			this.lblInputRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblInputRequired.AutoSize = true;
			this.lblInputRequired.BackColor = System.Drawing.Color.Transparent;
			this.lblInputRequired.ForeColor = System.Drawing.Color.Red;
			this.lblInputRequired.Location = new System.Drawing.Point(593, 157);
			this.lblInputRequired.Name = "lblInputRequired";
			this.lblInputRequired.Size = new System.Drawing.Size(35, 12);
			this.lblInputRequired.TabIndex = 10;
			this.lblInputRequired.Text = "label1";
			// 
			// lblAdd2
			// 
			this.lblAdd2.AutoSize = true;
			this.lblAdd2.Location = new System.Drawing.Point(17, 87);
			this.lblAdd2.Name = "lblAdd2";
			this.lblAdd2.Size = new System.Drawing.Size(249, 12);
			this.lblAdd2.TabIndex = 3;
			this.lblAdd2.Text = "1回の端末追加にて追加できる端末数は50台です。";
			// 
			// TerminalAddExtensions
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(804, 441);
			this.Controls.Add(this.lblAdd2);
			this.Controls.Add(this.lblInputRequired);
			this.Controls.Add(this.lblNumber);
			this.Controls.Add(this.txtNumber);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.cmbDeviceType);
			this.Controls.Add(this.lblKindSelect);
			this.Controls.Add(this.lblTerList);
			this.Controls.Add(this.lblAdd);
			this.Controls.Add(this.gdTerList);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnExe);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.shapeContainer1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "TerminalAddExtensions";
			this.Text = "TerminalAddExtensions";
			((System.ComponentModel.ISupportInitialize)(this.gdTerList)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private Microsoft.VisualBasic.PowerPacks.RectangleShape Rect2;
		private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Button btnExe;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblTerList;
		private System.Windows.Forms.Label lblAdd;
		private SupportTool.Controls.BaseGrid gdTerList;
		private System.Windows.Forms.Label lblNumber;
		private SupportTool.Controls.BaseTextBoxNoEdit txtNumber;
		private System.Windows.Forms.Button btnAdd;
		private SupportTool.Controls.BaseComboBoxNoEdit cmbDeviceType;
		private System.Windows.Forms.Label lblKindSelect;
		private System.Windows.Forms.Label lblInputRequired;
		private System.Windows.Forms.Label lblAdd2;
	}
}
