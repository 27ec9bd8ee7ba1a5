using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SupportTool.Displays
{
    partial class ListInitialize
    {
        private delegate void ChangeSelectDelegate(int row);
        private delegate void ChangeStatusDelegate(int row, string status);
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、それ以外の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupportTool.Displays.ListInitialize));
            this.btnInit = new System.Windows.Forms.Button();
            this.btnUserInit = new System.Windows.Forms.Button();
            this.btnAllRelease = new System.Windows.Forms.Button();
            this.btnAllSelect = new System.Windows.Forms.Button();
            this.lblSelectKind = new System.Windows.Forms.Label();
            this.cmbDeviceType = new SupportTool.Controls.BaseComboBoxNoEdit();
            this.lblSelect = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblTerList = new System.Windows.Forms.Label();
            this.gdBase = new SupportTool.Controls.BaseGrid();
            this.shcTitle = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rctTitle = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.lblInputRequired = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).BeginInit();
            this.SuspendLayout();
            // 
            // btnInit
            // 
            this.btnInit.BackColor = System.Drawing.Color.Transparent;
            this.btnInit.Location = new System.Drawing.Point(702, 463);
            this.btnInit.Name = "btnInit";
            this.btnInit.Size = new System.Drawing.Size(179, 40);
            this.btnInit.TabIndex = 11;
            this.btnInit.Text = "初期化";
            this.btnInit.UseVisualStyleBackColor = false;
            // 
            // btnUserInit
            // 
            this.btnUserInit.BackColor = System.Drawing.Color.Transparent;
            this.btnUserInit.Location = new System.Drawing.Point(519, 463);
            this.btnUserInit.Name = "btnUserInit";
            this.btnUserInit.Size = new System.Drawing.Size(179, 40);
            this.btnUserInit.TabIndex = 10;
            this.btnUserInit.Text = "ユーザ設定初期化";
            this.btnUserInit.UseVisualStyleBackColor = false;
            // 
            // btnAllRelease
            // 
            this.btnAllRelease.BackColor = System.Drawing.Color.Transparent;
            this.btnAllRelease.Location = new System.Drawing.Point(394, 412);
            this.btnAllRelease.Name = "btnAllRelease";
            this.btnAllRelease.Size = new System.Drawing.Size(165, 25);
            this.btnAllRelease.TabIndex = 9;
            this.btnAllRelease.Text = "一括解除";
            this.btnAllRelease.UseVisualStyleBackColor = false;
            // 
            // btnAllSelect
            // 
            this.btnAllSelect.BackColor = System.Drawing.Color.Transparent;
            this.btnAllSelect.Location = new System.Drawing.Point(231, 412);
            this.btnAllSelect.Name = "btnAllSelect";
            this.btnAllSelect.Size = new System.Drawing.Size(162, 25);
            this.btnAllSelect.TabIndex = 8;
            this.btnAllSelect.Text = "一括選択";
            this.btnAllSelect.UseVisualStyleBackColor = false;
            // 
            // lblSelectKind
            // 
            this.lblSelectKind.AutoSize = true;
            this.lblSelectKind.Location = new System.Drawing.Point(12, 396);
            this.lblSelectKind.Name = "lblSelectKind";
            this.lblSelectKind.Size = new System.Drawing.Size(180, 12);
            this.lblSelectKind.TabIndex = 6;
            this.lblSelectKind.Text = "一括選択する機種を選択してください";
            // 
            // cmbDeviceType
            // 
            this.cmbDeviceType.BackColor = System.Drawing.Color.White;
            this.cmbDeviceType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeviceType.FormattingEnabled = true;
            this.cmbDeviceType.KeyName = "";
            this.cmbDeviceType.Location = new System.Drawing.Point(13, 413);
            this.cmbDeviceType.Name = "cmbDeviceType";
            this.cmbDeviceType.Size = new System.Drawing.Size(216, 20);
            this.cmbDeviceType.TabIndex = 7;
            // 
            // lblSelect
            // 
            this.lblSelect.AutoSize = true;
            this.lblSelect.Location = new System.Drawing.Point(12, 85);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(113, 12);
            this.lblSelect.TabIndex = 2;
            this.lblSelect.Text = "初期化対象機器選択";
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(16, 17);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(865, 43);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "端末の初期化";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTerList
            // 
            this.lblTerList.BackColor = System.Drawing.Color.AliceBlue;
            this.lblTerList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTerList.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTerList.Location = new System.Drawing.Point(14, 106);
            this.lblTerList.Name = "lblTerList";
            this.lblTerList.Size = new System.Drawing.Size(835, 20);
            this.lblTerList.TabIndex = 3;
            this.lblTerList.Text = "端末List";
            this.lblTerList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gdBase
            // 
            this.gdBase.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gdBase.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.gdBase.AutoClipboard = true;
            this.gdBase.ColumnInfo = "0,0,0,0,0,90,Columns:";
            this.gdBase.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.gdBase.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gdBase.Location = new System.Drawing.Point(14, 125);
            this.gdBase.Name = "gdBase";
            this.gdBase.Rows.Count = 2;
            this.gdBase.Rows.DefaultSize = 18;
            this.gdBase.Rows.Fixed = 2;
            this.gdBase.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gdBase.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.gdBase.Size = new System.Drawing.Size(855, 256);
            this.gdBase.StyleInfo = resources.GetString("gdBase.StyleInfo");
            this.gdBase.TabIndex = 5;
            // 
            // shcTitle
            // 
            this.shcTitle.Location = new System.Drawing.Point(0, 0);
            this.shcTitle.Margin = new System.Windows.Forms.Padding(0);
            this.shcTitle.Name = "shcTitle";
            this.shcTitle.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rctTitle});
            this.shcTitle.Size = new System.Drawing.Size(901, 515);
            this.shcTitle.TabIndex = 0;
            this.shcTitle.TabStop = false;
            // 
            // rctTitle
            // 
            this.rctTitle.BorderColor = System.Drawing.Color.DarkOrange;
            this.rctTitle.BorderWidth = 2;
            this.rctTitle.Location = new System.Drawing.Point(14, 16);
            this.rctTitle.Name = "rctTitle";
            this.rctTitle.Size = new System.Drawing.Size(870, 45);
            // 
            // lblInputRequired
            // 
            this.lblInputRequired.AutoSize = true;
            this.lblInputRequired.BackColor = System.Drawing.Color.Transparent;
            this.lblInputRequired.ForeColor = System.Drawing.Color.Red;
            this.lblInputRequired.Location = new System.Drawing.Point(771, 112);
            this.lblInputRequired.Name = "lblInputRequired";
            this.lblInputRequired.Size = new System.Drawing.Size(35, 12);
            this.lblInputRequired.TabIndex = 4;
            this.lblInputRequired.Text = "label1";
            // 
            // ListInitialize
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(901, 515);
            this.Controls.Add(this.lblInputRequired);
            this.Controls.Add(this.btnInit);
            this.Controls.Add(this.btnUserInit);
            this.Controls.Add(this.btnAllRelease);
            this.Controls.Add(this.btnAllSelect);
            this.Controls.Add(this.lblSelectKind);
            this.Controls.Add(this.cmbDeviceType);
            this.Controls.Add(this.lblSelect);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblTerList);
            this.Controls.Add(this.gdBase);
            this.Controls.Add(this.shcTitle);
            this.Name = "ListInitialize";
            this.Text = "ListInitialize";
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
