using System.Windows.Forms;
using SupportTool.Commons;
using C1.Win.C1FlexGrid;

namespace SupportTool.Displays
{
    partial class ListContactOutput
    {
        /// <summary>
        /// コンボボックスの設定
        /// </summary>
        /// <param name="intChgNo">対象モニター</param>
        private void SetCmnCmbBox(int intChgNo)
        {
            try
            {
                switch (intChgNo)
                {
                    case 0:
                        // ﾄｲﾚ呼出ﾗﾝﾌﾟ回復解除
                        this.gdBase.SetCellDataMap(ConfigFiles.ComboBoxItems.ToiletRecovery,
                                                            "CU_CONTACT_OUTPUT_1_FLASHLIGHT_RECOVERY");
                        // オプションリレー
                        this.gdBase.SetCellDataMap(ConfigFiles.ComboBoxItems.EnableOrDisable,
                                                            "CU_CONTACT_OUTPUT_1_OPTIONRELAY");
                        // 継続出力時間
                        this.gdBase.SetCellDataMap(ConfigFiles.ComboBoxItems.OutputTimeSelectVer3,
                                                            "CU_CONTACT_OUTPUT_1_OUTPUT_TIME_SEL");
                        break;
                    case 1:
                        // ﾄｲﾚ呼出ﾗﾝﾌﾟ回復解除
                        this.gdBase.SetCellDataMap(ConfigFiles.ComboBoxItems.ToiletRecovery,
                                                            "CU_CONTACT_OUTPUT_2_FLASHLIGHT_RECOVERY");
                        // オプションリレー
                        this.gdBase.SetCellDataMap(ConfigFiles.ComboBoxItems.EnableOrDisable,
                                                            "CU_CONTACT_OUTPUT_2_OPTIONRELAY");
                        // 継続出力時間
                        this.gdBase.SetCellDataMap(ConfigFiles.ComboBoxItems.OutputTimeSelectVer3,
                                                            "CU_CONTACT_OUTPUT_2_OUTPUT_TIME_SEL");
                        break;
                    case 2:
                        // オプションリレー
                        this.gdBase.SetCellDataMap(ConfigFiles.ComboBoxItems.EnableOrDisable,
                                                            "CU_CONTACT_OUTPUT_3_OPTIONRELAY");
                        // 継続出力時間
                        this.gdBase.SetCellDataMap(ConfigFiles.ComboBoxItems.OutputTimeSelectVer3,
                                                            "CU_CONTACT_OUTPUT_3_OUTPUT_TIME_SEL");
                        break;
                    case 3:
                        // オプションリレー
                        this.gdBase.SetCellDataMap(ConfigFiles.ComboBoxItems.EnableOrDisable,
                                                            "CU_CONTACT_OUTPUT_4_OPTIONRELAY");
                        // 継続出力時間
                        this.gdBase.SetCellDataMap(ConfigFiles.ComboBoxItems.OutputTimeSelectVer3,
                                                            "CU_CONTACT_OUTPUT_4_OUTPUT_TIME_SEL");
                        break;
                    case 4:
                        // オプションリレー
                        this.gdBase.SetCellDataMap(ConfigFiles.ComboBoxItems.EnableOrDisable,
                                                            "CU_CONTACT_OUTPUT_5_OPTIONRELAY");
                        // 継続出力時間
                        this.gdBase.SetCellDataMap(ConfigFiles.ComboBoxItems.OutputTimeSelectVer3,
                                                            "CU_CONTACT_OUTPUT_5_OUTPUT_TIME_SEL");
                        break;
                    case 5:
                        // オプションリレー
                        this.gdBase.SetCellDataMap(ConfigFiles.ComboBoxItems.EnableOrDisable,
                                                            "CU_CONTACT_OUTPUT_6_OPTIONRELAY");
                        // 継続出力時間
                        this.gdBase.SetCellDataMap(ConfigFiles.ComboBoxItems.OutputTimeSelectVer3,
                                                            "CU_CONTACT_OUTPUT_6_OUTPUT_TIME_SEL");
                        break;
                    case 6:
                        // オプションリレー
                        this.gdBase.SetCellDataMap(ConfigFiles.ComboBoxItems.EnableOrDisable,
                                                            "CU_CONTACT_OUTPUT_7_OPTIONRELAY");
                        // 継続出力時間
                        this.gdBase.SetCellDataMap(ConfigFiles.ComboBoxItems.OutputTimeSelectVer3,
                                                            "CU_CONTACT_OUTPUT_7_OUTPUT_TIME_SEL");
                        break;
                    case 7:
                        // オプションリレー
                        this.gdBase.SetCellDataMap(ConfigFiles.ComboBoxItems.EnableOrDisable,
                                                            "CU_CONTACT_OUTPUT_8_OPTIONRELAY");
                        // 継続出力時間
                        this.gdBase.SetCellDataMap(ConfigFiles.ComboBoxItems.OutputTimeSelectVer3,
                                                            "CU_CONTACT_OUTPUT_8_OUTPUT_TIME_SEL");
                        break;
                    case 8:
                        // オプションリレー
                        this.gdBase.SetCellDataMap(ConfigFiles.ComboBoxItems.EnableOrDisable,
                                                            "CU_CONTACT_OUTPUT_9_OPTIONRELAY");
                        // 継続出力時間
                        this.gdBase.SetCellDataMap(ConfigFiles.ComboBoxItems.OutputTimeSelectVer3,
                                                            "CU_CONTACT_OUTPUT_9_OUTPUT_TIME_SEL");
                        break;
                    case 9:
                        // オプションリレー
                        this.gdBase.SetCellDataMap(ConfigFiles.ComboBoxItems.EnableOrDisable,
                                                            "CU_CONTACT_OUTPUT_10_OPTIONRELAY");
                        // 継続出力時間
                        this.gdBase.SetCellDataMap(ConfigFiles.ComboBoxItems.OutputTimeSelectVer3,
                                                            "CU_CONTACT_OUTPUT_10_OUTPUT_TIME_SEL");
                        break;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 使用設備プルダウンを設定する
        /// </summary>
        /// <param name="intChgNo">対象モニター</param>
        private void SetDataRange(int intChgNo, int intRow,
                                    ConfigFiles.TerminalDataList TDataList,
                                    string strKeyName)
        {
            try
            {
                switch (intChgNo)
                {
                    case 0:
                        // 拡張設定の使用設備が存在しない場合
                        if (!TDataList.AllSettingList.Contains("CU_CONTACT_OUTPUT_1_USAGE_VER3"))
                        {
                            // 未使用カラーに変更
                            this.gdBase.GetCellRange(intRow,
                                gdBase.Cols["CU_CONTACT_OUTPUT_1_USAGE_VER3"].Index)
                                .StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            break;
                        }

                        // 使用設備プルダウンの設定
                        this.gdBase.SetCellDataMap(SSCommon.CreateContactOutputUseComboList(strKeyName),
                             intRow, "CU_CONTACT_OUTPUT_1_USAGE_VER3");
                        break;
                    case 1:
                        // 拡張設定の使用設備が存在しない場合
                        if (!TDataList.AllSettingList.Contains("CU_CONTACT_OUTPUT_2_USAGE_VER3"))
                        {
                            // 未使用カラーに変更
                            this.gdBase.GetCellRange(intRow,
                                gdBase.Cols["CU_CONTACT_OUTPUT_2_USAGE_VER3"].Index)
                                .StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            break;
                        }

                        // 使用設備プルダウンの設定
                        this.gdBase.SetCellDataMap(SSCommon.CreateContactOutputUseComboList(strKeyName),
                             intRow, "CU_CONTACT_OUTPUT_2_USAGE_VER3");
                        break;
                    case 2:
                        // 拡張設定の使用設備が存在しない場合
                        if (!TDataList.AllSettingList.Contains("CU_CONTACT_OUTPUT_3_USAGE_VER3"))
                        {
                            // 未使用カラーに変更
                            this.gdBase.GetCellRange(intRow,
                                gdBase.Cols["CU_CONTACT_OUTPUT_3_USAGE_VER3"].Index)
                                .StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            break;
                        }

                        // 使用設備プルダウンの設定
                        this.gdBase.SetCellDataMap(SSCommon.CreateContactOutputUseComboList(strKeyName),
                             intRow, "CU_CONTACT_OUTPUT_3_USAGE_VER3");
                        break;
                    case 3:
                        // 拡張設定の使用設備が存在しない場合
                        if (!TDataList.AllSettingList.Contains("CU_CONTACT_OUTPUT_4_USAGE_VER3"))
                        {
                            // 未使用カラーに変更
                            this.gdBase.GetCellRange(intRow,
                                gdBase.Cols["CU_CONTACT_OUTPUT_4_USAGE_VER3"].Index)
                                .StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            break;
                        }

                        // 使用設備プルダウンの設定
                        this.gdBase.SetCellDataMap(SSCommon.CreateContactOutputUseComboList(strKeyName),
                             intRow, "CU_CONTACT_OUTPUT_4_USAGE_VER3");
                        break;
                    case 4:
                        // 拡張設定の使用設備が存在しない場合
                        if (!TDataList.AllSettingList.Contains("CU_CONTACT_OUTPUT_5_USAGE_VER3"))
                        {
                            // 未使用カラーに変更
                            this.gdBase.GetCellRange(intRow,
                                gdBase.Cols["CU_CONTACT_OUTPUT_5_USAGE_VER3"].Index)
                                .StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            break;
                        }

                        // 使用設備プルダウンの設定
                        this.gdBase.SetCellDataMap(SSCommon.CreateContactOutputUseComboList(strKeyName),
                             intRow, "CU_CONTACT_OUTPUT_5_USAGE_VER3");
                        break;
                    case 5:
                        // 拡張設定の使用設備が存在しない場合
                        if (!TDataList.AllSettingList.Contains("CU_CONTACT_OUTPUT_6_USAGE_VER3"))
                        {
                            // 未使用カラーに変更
                            this.gdBase.GetCellRange(intRow,
                                gdBase.Cols["CU_CONTACT_OUTPUT_6_USAGE_VER3"].Index)
                                .StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            break;
                        }

                        // 使用設備プルダウンの設定
                        this.gdBase.SetCellDataMap(SSCommon.CreateContactOutputUseComboList(strKeyName),
                             intRow, "CU_CONTACT_OUTPUT_6_USAGE_VER3");
                        break;
                    case 6:
                        // 拡張設定の使用設備が存在しない場合
                        if (!TDataList.AllSettingList.Contains("CU_CONTACT_OUTPUT_7_USAGE_VER3"))
                        {
                            // 未使用カラーに変更
                            this.gdBase.GetCellRange(intRow,
                                gdBase.Cols["CU_CONTACT_OUTPUT_7_USAGE_VER3"].Index)
                                .StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            break;
                        }

                        // 使用設備プルダウンの設定
                        this.gdBase.SetCellDataMap(SSCommon.CreateContactOutputUseComboList(strKeyName),
                             intRow, "CU_CONTACT_OUTPUT_7_USAGE_VER3");
                        break;
                    case 7:
                        // 拡張設定の使用設備が存在しない場合
                        if (!TDataList.AllSettingList.Contains("CU_CONTACT_OUTPUT_8_USAGE_VER3"))
                        {
                            // 未使用カラーに変更
                            this.gdBase.GetCellRange(intRow,
                                gdBase.Cols["CU_CONTACT_OUTPUT_8_USAGE_VER3"].Index)
                                .StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            break;
                        }

                        // 使用設備プルダウンの設定
                        this.gdBase.SetCellDataMap(SSCommon.CreateContactOutputUseComboList(strKeyName),
                             intRow, "CU_CONTACT_OUTPUT_8_USAGE_VER3");
                        break;
                    case 8:
                        // 拡張設定の使用設備が存在しない場合
                        if (!TDataList.AllSettingList.Contains("CU_CONTACT_OUTPUT_9_USAGE_VER3"))
                        {
                            // 未使用カラーに変更
                            this.gdBase.GetCellRange(intRow,
                                gdBase.Cols["CU_CONTACT_OUTPUT_9_USAGE_VER3"].Index)
                                .StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            break;
                        }

                        // 使用設備プルダウンの設定
                        this.gdBase.SetCellDataMap(SSCommon.CreateContactOutputUseComboList(strKeyName),
                             intRow, "CU_CONTACT_OUTPUT_9_USAGE_VER3");
                        break;
                    case 9:
                        // 拡張設定の使用設備が存在しない場合
                        if (!TDataList.AllSettingList.Contains("CU_CONTACT_OUTPUT_10_USAGE_VER3"))
                        {
                            // 未使用カラーに変更
                            this.gdBase.GetCellRange(intRow,
                                gdBase.Cols["CU_CONTACT_OUTPUT_10_USAGE_VER3"].Index)
                                .StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            break;
                        }

                        // 使用設備プルダウンの設定
                        this.gdBase.SetCellDataMap(SSCommon.CreateContactOutputUseComboList(strKeyName),
                             intRow, "CU_CONTACT_OUTPUT_10_USAGE_VER3");
                        break;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 継続出力時間が0の行が存在するかを確認するメソッド
        /// </summary>
        public bool CheckConditionZeroManual()
        {
            bool blResult = false;

            try
            {
                // 初期化
                string strDate = string.Empty;

                // Ixステーションと新Ixステーションが共に存在し、継続出力時間列が表示されている時のみ確認
                if (false == (ConfigFiles.MainDataList.SystemData.IxStationExist
                                    && ConfigFiles.MainDataList.SystemData.NewIxStationExist)
                    || false == this.gdBase.Cols.Contains("CU_CONTACT_OUTPUT_1_OUTPUT_TIME_SEL")
                    || false == this.gdBase.Cols["CU_CONTACT_OUTPUT_1_OUTPUT_TIME_SEL"].Visible)
                {
                    return blResult;
                }

                // データ行分ループ
                for (int i = this.gdBase.Rows.Fixed + this.gdBase.Rows.Frozen; i < this.gdBase.Rows.Count; i++)
                {
                    // 該当行のデータを取得
                    strDate = SupportTool.Commons.SSCommon.TryParseString(
                        this.gdBase.GetData(i,
                            "CU_CONTACT_OUTPUT_1_OUTPUT_TIME_SEL"));

                    // 継続出力時間が0の行があればtrueを返す
                    if ("0" == strDate)
                    {
                        blResult = true;

                        break;
                    }
                }
            }
            catch
            {
                throw;
            }

            return blResult;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region デザナー定義コード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListContactOutput));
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
            this.gdBase.ColumnInfo = "5,0,0,0,0,90,Columns:0{Style:\"BackColor:AliceBlue;\";}\t1{Style:\"BackColor:AliceBlue;" +
    "\";}\t2{Style:\"BackColor:AliceBlue;\";}\t3{Style:\"BackColor:AliceBlue;\";}\t4{Style:\"B" +
    "ackColor:AliceBlue;\";}\t";
            this.gdBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdBase.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.gdBase.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gdBase.Location = new System.Drawing.Point(0, 0);
            this.gdBase.Name = "gdBase";
            this.gdBase.Rows.Count = 5;
            this.gdBase.Rows.DefaultSize = 18;
            this.gdBase.Rows.Fixed = 5;
            this.gdBase.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gdBase.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.gdBase.Size = new System.Drawing.Size(496, 396);
            this.gdBase.StyleInfo = resources.GetString("gdBase.StyleInfo");
            this.gdBase.TabIndex = 1;
            // 
            // lblInputRequired
            // 
            this.lblInputRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInputRequired.AutoSize = true;
            this.lblInputRequired.BackColor = System.Drawing.Color.Transparent;
            this.lblInputRequired.ForeColor = System.Drawing.Color.Red;
            this.lblInputRequired.Location = new System.Drawing.Point(418, 9);
            this.lblInputRequired.Name = "lblInputRequired";
            this.lblInputRequired.Size = new System.Drawing.Size(35, 12);
            this.lblInputRequired.TabIndex = 0;
            this.lblInputRequired.Text = "label1";
            // 
            // ListContactOutput
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(496, 396);
            this.Controls.Add(this.lblInputRequired);
            this.Controls.Add(this.gdBase);
            this.Name = "ListContactOutput";
            this.Text = "ListContactOutput";
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
