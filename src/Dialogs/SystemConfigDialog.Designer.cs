namespace SupportTool.Dialogs
{
    using System;
    using C1.Win.C1FlexGrid;
    using SupportTool.Commons;
    using SupportTool.ConfigFiles;
    using SupportTool.Forms;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// System Config Dialog.
    /// </summary>
    public partial class SystemConfigDialog : SizableDialogDisplay
    {
        #region Initialization
        /// <summary>
        /// Initialization Grid.
        /// </summary>
        public void InitializeGrid()
        {
            try
            {
                #region Setting list grid
                this.gdSettingList.AllowEditing = false;

                // Rows count
                this.gdSettingList.Rows.Count = ROWS_SET_COUNT;

                // Header rows count
                this.gdSettingList.Rows.Fixed = ROWS_SET_FIXED;

                // Cols Count
                this.gdSettingList.Cols.Count = COLS_SET_COUNT;

                // Header cols count
                this.gdSettingList.Cols.Fixed = COLS_SET_FIXED;
                this.gdSettingList.Cols.Frozen = COLS_SET_FROZEN;

                // Grid header display
                this.gdSettingList.SetData(0, 0, MainDataList.HeaderCaptions["CONS_SELECT"].Code5);
                this.gdSettingList.SetData(0, 1, MainDataList.HeaderCaptions["BI_NODE_NO"].Code5);
                this.gdSettingList.SetData(0, 2, MainDataList.HeaderCaptions["BI_DEVICE_NAME"].Code5);
                this.gdSettingList.SetData(0, 3, MainDataList.HeaderCaptions["BI_LOCATION"].Code5);
                this.gdSettingList.SetData(0, 4, MainDataList.HeaderCaptions["BI_DEVICE_TYPE"].Code5);
                this.gdSettingList.SetData(0, 5, SSConstLanguage.LanguageData.NeLblHostName);
                this.gdSettingList.SetData(0, 6, SSConstLanguage.LanguageData.DlgGridIpAddress);
                this.gdSettingList.SetData(0, 7, SSConstLanguage.LanguageData.NeLblIpIp4Subnetmask);
                this.gdSettingList.SetData(0, 8, SSConstLanguage.LanguageData.DlgGridAssociation);

                // Set width for column
                this.gdSettingList.Cols[0].Width = MainDataList.HeaderStyles["CONS_SELECT"].Width;
                this.gdSettingList.Cols[1].Width = MainDataList.HeaderStyles["BI_NODE_NO"].Width;
                this.gdSettingList.Cols[2].Width = MainDataList.HeaderStyles["BI_DEVICE_NAME"].Width;
                this.gdSettingList.Cols[3].Width = MainDataList.HeaderStyles["BI_LOCATION"].Width;
                this.gdSettingList.Cols[4].Width = MainDataList.HeaderStyles["BI_DEVICE_TYPE"].Width;
                this.gdSettingList.Cols[5].Width = MainDataList.HeaderStyles["NE_HOST_NAME"].Width;
                this.gdSettingList.Cols[6].Width = MainDataList.HeaderStyles["CONF_ASSOC_IP_ADDR"].Width;
                this.gdSettingList.Cols[7].Width = MainDataList.HeaderStyles["NE_SUBNET_MASK"].Width;
                this.gdSettingList.Cols[8].Width = MainDataList.HeaderStyles["CONF_ASSOC_ASSOC"].Width;
                this.gdSettingList.Cols[9].Visible = false;

                // Align the grid header
                this.gdSettingList.Cols[9].DataType = typeof(long);
                this.gdSettingList.Cols[0].Name = "CONS_SELECT";
                this.gdSettingList.Cols[1].Name = "BI_NODE_NO";
                this.gdSettingList.Cols[2].Name = "BI_DEVICE_NAME";
                this.gdSettingList.Cols[3].Name = "BI_LOCATION";
                this.gdSettingList.Cols[4].Name = "BI_DEVICE_TYPE";
                this.gdSettingList.Cols[5].Name = "NE_HOST_NAME";
                this.gdSettingList.Cols[6].Name = "CONF_ASSOC_IP_ADDR";
                this.gdSettingList.Cols[7].Name = "NE_SUBNET_MASK";
                this.gdSettingList.Cols[8].Name = "CONF_ASSOC_ASSOC";

                // Scroll bar
                this.gdSettingList.ScrollBars = ScrollBars.Both;

                // Alignment and style the cells in grid
                for (int i = 0; i < this.gdSettingList.Cols.Count; i++)
                {
                    this.gdSettingList.Cols[i].StyleNew.TextAlign = TextAlignEnum.LeftCenter;
                    if (i == 0)
                    {
                        this.gdSettingList.Cols[i].Style.BackColor = SSConst.m_ColorEditable;
                    }
                    else
                    {
                        this.gdSettingList.Cols[i].Style.BackColor = SSConst.m_TitleGridColor;
                    }
                }

                // Title table
                this.lblSetiingListTitle.Width = this.lblTitle.Width - 18;
                this.lblSetiingListTitle.BackColor = SSConst.m_TitleGridColor;

                this.gdSettingList.Width = this.lblTitle.Width;
                this.plSettingList.Width = this.gdSettingList.Width + 18;

                // Radiobutton of column 0 is displayed at center position.
                this.gdSettingList.Cols[0].ImageAlign = ImageAlignEnum.CenterCenter;

                // Title background color
                this.gdSettingList.Rows[0].StyleNew.BackColor = SSConst.m_TitleGridColor;

                // Grid click event
                this.gdSettingList.Click += new EventHandler(this.gdSettingList_Click);
                #endregion

                #region TER list grid
                this.gdTerList.Click += new EventHandler(this.gdTerList_Clicked);

                // Rows Count
                this.gdTerList.Rows.Count = ROWS_TER_COUNT;

                // Header rows count
                this.gdTerList.Rows.Fixed = ROWS_TER_FIXED;

                // Cols count
                this.gdTerList.Cols.Count = COLS_TER_COUNT;

                // Header cols count
                this.gdTerList.Cols.Fixed = COLS_TER_FIXED;
                this.gdTerList.Cols.Frozen = COLS_TER_FROZEN;

                // Grid header display
                this.gdTerList.SetData(0, 0, MainDataList.HeaderCaptions["CONS_SELECT"].Code5);
                this.gdTerList.SetData(0, 1, MainDataList.HeaderCaptions["BI_NODE_NO"].Code5);
                this.gdTerList.SetData(0, 2, MainDataList.HeaderCaptions["BI_DEVICE_NAME"].Code5);
                this.gdTerList.SetData(0, 3, MainDataList.HeaderCaptions["BI_LOCATION"].Code5);
                this.gdTerList.SetData(0, 4, MainDataList.HeaderCaptions["BI_DEVICE_TYPE"].Code5);
                this.gdTerList.SetData(0, 5, SSConstLanguage.LanguageData.DlgGridIpAddress);
                this.gdTerList.SetData(0, 6, SSConstLanguage.LanguageData.NeLblIpIp4Subnetmask);
                this.gdTerList.SetData(0, 7, SSConstLanguage.LanguageData.DlgGridMaxAdd);
                this.gdTerList.SetData(0, 8, SSConstLanguage.LanguageData.DlgGridAssociation);

                // Column width
                this.gdTerList.Cols[0].Width = MainDataList.HeaderStyles["CONS_SELECT"].Width;
                this.gdTerList.Cols[1].Width = MainDataList.HeaderStyles["BI_NODE_NO"].Width;
                this.gdTerList.Cols[2].Width = MainDataList.HeaderStyles["BI_DEVICE_NAME"].Width;
                this.gdTerList.Cols[3].Width = MainDataList.HeaderStyles["BI_LOCATION"].Width;
                this.gdTerList.Cols[4].Width = MainDataList.HeaderStyles["BI_DEVICE_TYPE"].Width;
                this.gdTerList.Cols[5].Width = MainDataList.HeaderStyles["NE_IPV4_SRC_ADDR"].Width;
                this.gdTerList.Cols[6].Width = MainDataList.HeaderStyles["NE_SUBNET_MASK"].Width;
                this.gdTerList.Cols[7].Width = MainDataList.HeaderStyles["CONF_ASSOC_MAC_ADDR"].Width;
                this.gdTerList.Cols[8].Width = MainDataList.HeaderStyles["CONF_ASSOC_ASSOC"].Width;

                // Align the grid head
                this.gdTerList.Cols[0].Name = "CONS_SELECT";
                this.gdTerList.Cols[1].Name = "BI_NODE_NO";
                this.gdTerList.Cols[2].Name = "BI_DEVICE_NAME";
                this.gdTerList.Cols[3].Name = "BI_LOCATION";
                this.gdTerList.Cols[4].Name = "BI_DEVICE_TYPE";
                this.gdTerList.Cols[5].Name = "CONF_ASSOC_IP_ADDR";
                this.gdTerList.Cols[6].Name = "NE_SUBNET_MASK";
                this.gdTerList.Cols[7].Name = "CONF_ASSOC_MAC_ADDR";
                this.gdTerList.Cols[8].Name = "CONF_ASSOC_ASSOC";

                // Scroll bar
                this.gdTerList.ScrollBars = ScrollBars.Both;

                // Alignment and style the cells in grid
                for (int j = 0; j < this.gdTerList.Cols.Count; j++)
                {
                    this.gdTerList.Cols[j].StyleNew.TextAlign = TextAlignEnum.LeftCenter;
                    if (j == 0)
                    {
                        this.gdTerList.Cols[j].Style.BackColor = SSConst.m_ColorEditable;
                    }
                    else
                    {
                        this.gdTerList.Cols[j].Style.BackColor = SSConst.m_TitleGridColor;
                    }

                    this.gdTerList.Cols[j].AllowEditing = false;
                }

                // Title table
                this.lblTerListTitle.Width = this.lblTitle.Width - 18;
                this.lblTerListTitle.BackColor = SSConst.m_TitleGridColor;

                this.gdTerList.Width = this.lblTitle.Width;
                this.plTerList.Width = this.gdTerList.Width + 18;
                this.grbTerList.Width = this.plTerList.Width + 1;

                // Radiobutton of column 0 is displayed at center position.
                this.gdTerList.Cols[0].ImageAlign = ImageAlignEnum.CenterCenter;

                // Title background color
                this.gdTerList.Rows[0].StyleNew.BackColor = SSConst.m_TitleGridColor;

                this.gdTerList.Cols[5].Visible = true;
                this.gdTerList.Cols[6].Visible = true;
                this.gdTerList.Cols[9].Visible = false;
                this.gdTerList.Cols[10].Visible = false;
                #endregion

                #region Association list grid
                // Rows Count
                this.gdAssociationList.Rows.Count = ROWS_RE_COUNT;

                // Header rows count
                this.gdAssociationList.Rows.Fixed = ROWS_RE_FIXED;

                // Cols Count
                this.gdAssociationList.Cols.Count = COLS_RE_COUNT;

                // Header cols count
                this.gdAssociationList.Cols.Fixed = COLS_RE_FIXED;
                this.gdAssociationList.Cols.Frozen = COLS_RE_FROZEN;

                // Grid header display
                this.gdAssociationList.SetData(0, 0, MainDataList.HeaderCaptions["CONS_SELECT"].Code5);
                this.gdAssociationList.SetData(0, 1, MainDataList.HeaderCaptions["BI_NODE_NO"].Code5);
                this.gdAssociationList.SetData(0, 2, MainDataList.HeaderCaptions["BI_DEVICE_NAME"].Code5);
                this.gdAssociationList.SetData(0, 3, MainDataList.HeaderCaptions["BI_LOCATION"].Code5);
                this.gdAssociationList.SetData(0, 4, MainDataList.HeaderCaptions["BI_DEVICE_TYPE"].Code5);
                this.gdAssociationList.SetData(0, 5, SSConstLanguage.LanguageData.DlgGridIpAddress);
                this.gdAssociationList.SetData(0, 6, SSConstLanguage.LanguageData.NeLblIpIp4Subnetmask);
                this.gdAssociationList.SetData(0, 7, SSConstLanguage.LanguageData.DlgGridMaxAdd);
                this.gdAssociationList.SetData(0, 8, SSConstLanguage.LanguageData.DlgGridStatus);

                // Column width
                this.gdAssociationList.Cols[0].Width = MainDataList.HeaderStyles["CONS_SELECT"].Width;
                this.gdAssociationList.Cols[1].Width = MainDataList.HeaderStyles["BI_NODE_NO"].Width;
                this.gdAssociationList.Cols[2].Width = MainDataList.HeaderStyles["BI_DEVICE_NAME"].Width;
                this.gdAssociationList.Cols[3].Width = MainDataList.HeaderStyles["BI_LOCATION"].Width;
                this.gdAssociationList.Cols[4].Width = MainDataList.HeaderStyles["BI_DEVICE_TYPE"].Width;
                this.gdAssociationList.Cols[5].Width = MainDataList.HeaderStyles["CONF_ASSOC_IP_ADDR"].Width;
                this.gdAssociationList.Cols[6].Width = MainDataList.HeaderStyles["NE_SUBNET_MASK"].Width;
                this.gdAssociationList.Cols[7].Width = MainDataList.HeaderStyles["CONF_ASSOC_MAC_ADDR"].Width;
                this.gdAssociationList.Cols[8].Width = MainDataList.HeaderStyles["CONF_ASSOC_ASSOC"].Width;
                this.gdAssociationList.Cols[9].Visible = false;

                // Align the grid head
                this.gdAssociationList.Cols[9].DataType = typeof(long);
                this.gdAssociationList.Cols[0].Name = "CONS_SELECT";

                // Alignment the cell
                for (int i = 0; i < this.gdAssociationList.Cols.Count; i++)
                {
                    this.gdAssociationList.Cols[i].StyleNew.TextAlign = TextAlignEnum.LeftCenter;
                    if (i != 0)
                    {
                        this.gdAssociationList.Cols[i].AllowEditing = false;
                    }
                }

                // Title table
                this.lblAssociationListTitle.Width = this.lblTitle.Width - 18;
                this.lblAssociationListTitle.BackColor = SSConst.m_TitleGridColor;

                this.gdAssociationList.Width = this.lblTitle.Width;
                this.gdAssociationList.ScrollBars = ScrollBars.Both;
                this.plAssociationList.Width = this.gdAssociationList.Width + 18;

                this.gdAssociationList.Cols[0].DataType = typeof(bool);
                this.gdAssociationList.Cols[0].Style.BackColor = SSConst.m_ColorEditable;
                this.gdAssociationList.Cols[1].Style.BackColor = SSConst.m_TitleGridColor;
                this.gdAssociationList.Cols[2].Style.BackColor = SSConst.m_TitleGridColor;
                this.gdAssociationList.Cols[3].Style.BackColor = SSConst.m_TitleGridColor;
                this.gdAssociationList.Cols[4].Style.BackColor = SSConst.m_TitleGridColor;
                this.gdAssociationList.Cols[5].Style.BackColor = SSConst.m_TitleGridColor;
                this.gdAssociationList.Cols[6].Style.BackColor = SSConst.m_TitleGridColor;
                this.gdAssociationList.Cols[7].Style.BackColor = SSConst.m_TitleGridColor;
                this.gdAssociationList.Cols[8].Style.BackColor = SSConst.m_TitleGridColor;
                #endregion
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }
        #endregion
    }
}
