using System;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using SupportTool.Commons;

namespace SupportTool.Displays
{
    partial class ListSpeedDialBtn
    {
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースは破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListSpeedDialBtn));
            this.gdBase = new SupportTool.Controls.BaseGrid();
            this.lblInputRequired = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).BeginInit();
            this.SuspendLayout();
            // 
            // gdBase
            // 
            this.gdBase.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gdBase.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.gdBase.AutoClipboard = true;
            this.gdBase.ColumnInfo = "5,0,0,0,0,90,Columns:0{Style:\"BackColor:AliceBlue;\";}\t1{Style:\"BackColor:AliceBlue" +
    ";\";}\t2{Style:\"BackColor:AliceBlue;\";}\t3{Style:\"BackColor:AliceBlue;\";}\t4{Style:\"" +
    "BackColor:AliceBlue;\";}\t";
            this.gdBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdBase.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gdBase.Location = new System.Drawing.Point(0, 0);
            this.gdBase.Name = "gdBase";
            this.gdBase.Rows.Count = 5;
            this.gdBase.Rows.DefaultSize = 18;
            this.gdBase.Rows.Fixed = 5;
            this.gdBase.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gdBase.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.gdBase.Size = new System.Drawing.Size(300, 300);
            this.gdBase.StyleInfo = resources.GetString("gdBase.StyleInfo");
            this.gdBase.TabIndex = 1;
            // 
            // lblInputRequired
            // 
            this.lblInputRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInputRequired.AutoSize = true;
            this.lblInputRequired.BackColor = System.Drawing.Color.Transparent;
            this.lblInputRequired.ForeColor = System.Drawing.Color.Red;
            this.lblInputRequired.Location = new System.Drawing.Point(235, 9);
            this.lblInputRequired.Name = "lblInputRequired";
            this.lblInputRequired.Size = new System.Drawing.Size(35, 12);
            this.lblInputRequired.TabIndex = 0;
            this.lblInputRequired.Text = "label1";
            // 
            // ListSpeedDialBtn
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Controls.Add(this.lblInputRequired);
            this.Controls.Add(this.gdBase);
            this.Name = "ListSpeedDialBtn";
            this.Text = "ListSpeedDialBtn";
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private void gdBase_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                var hit = this.gdBase.HitTest(e.X, e.Y);
                if (hit.Row == -1 || hit.Column == -1)
                {
                    return;
                }
                if (hit.Row < this.gdBase.Rows.Fixed)
                {
                    return;
                }
                if (string.IsNullOrEmpty(this.gdBase.Cols[hit.Column].Name))
                {
                    return;
                }

                if ("BI_LOCATION".Equals(this.gdBase.Cols[hit.Column].Name))
                {
                    return;
                }

                var node_no = this.gdBase.GetData(hit.Row, "BI_NODE_NO").TryParseString();
                switch (this.gdBase.Cols[hit.Column].Name)
                {
                    case "DS_SPEEDDIAL_BTN_1_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_2_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_3_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_4_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_5_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_6_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_7_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_8_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_9_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_10_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_11_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_12_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_13_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_14_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_15_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_16_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_17_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_18_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_19_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_20_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_21_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_22_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_23_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_24_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_25_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_26_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_27_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_28_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_29_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_30_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_31_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_32_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_33_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_34_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_35_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_36_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_37_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_38_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_39_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_40_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_41_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_42_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_43_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_44_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_45_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_46_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_47_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_48_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_49_DEVICE_LIST_SEL":
                    case "DS_SPEEDDIAL_BTN_50_DEVICE_LIST_SEL":
                        if (this.gdBase.GetCellRange(hit.Row, hit.Column - 1).StyleNew.BackColor == SSConst.m_ColorEditing)
                        {
                            this.m_1st_opt_cnt[m_BtnNo][node_no] = false;
                        }
                        break;
                }

            } catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        enum SelectKind
        {
            SelectTerminal =0,
            SelectGroup = 1,
            SelectCamera =2,
            SelectDevice =3,
        }
    }
}
