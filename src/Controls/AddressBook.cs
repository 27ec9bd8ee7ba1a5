using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class AddressBook : UserControl
    {
        public AddressBook()
        {
            try
            {
                InitializeComponent();
                this.btnIpTermRegist.Text = SSConstLanguage.LanguageData.SiLblAddBookBtnIpTerminal;
                this.btnNwCameraRegist.Text = SSConstLanguage.LanguageData.SiLblAddBookBtnNwCamera;
                SettingPanelGrid.SetupList(this.gdInterphoneList, 5, 5, new string[] { "ADIN_NUM", "ADIN_TYPE", "ADIN_NO", "ADIN_NAME", "ADIN_KANA", "ADIN_LOCATION",
                    "ADIN_DEVICE_TYPE", "ADIN_IPV4", "ADIN_IPV6", "ADIN_CAMERA_NO", "ADIN_CSEL" });
                SettingPanelGrid.SetupList(this.gdIpTerminalList, 1, 1, new string[] { "ADIP_NUM", "ADIP_TYPE", "ADIP_NO", "ADIP_NAME", "ADIP_IPV4", "ADIP_IPV6",
                    "ADIP_CAMERA_NO", "ADIP_CSEL" });
                SettingPanelGrid.SetupList(this.gdNwCameraList, 2, 2, new string[] { "ADNW_NUM", "ADNW_TYPE", "ADNW_NO", "SI_OTHER_PRODUCT_BOOK_NAME", "SI_OTHER_PRODUCT_BOOK_KANA", "SI_OTHER_PRODUCT_BOOK_HOSTNAME",
                    "SI_OTHER_PRODUCT_BOOK_IPV4_1", "SI_OTHER_PRODUCT_BOOK_IPV6", "ADNW_VALUE", "ADNW_PORT", "ADNW_PICTURE", "ADNW_AUDIO", "ADNW_DEL" });
                // The base grid paints columns 1-4 as titles, which refuse edits. Every list edits its
                // type column; the station lists show the stations' own number and name, so only the
                // camera list edits columns 2-4.
                foreach (BaseGrid grid in new BaseGrid[] { this.gdInterphoneList, this.gdIpTerminalList, this.gdNwCameraList })
                {
                    for (int col = 1; col < (grid == this.gdNwCameraList ? 5 : 2); col++)
                    {
                        grid.Cols[col].Style.BackColor = SSConst.m_ColorEditable;
                    }
                }
                // The stations' own location, model and addresses shown before the camera columns are read-only too.
                for (int col = 5; col < (int)ADDLBL_GRID_COL.IPCAM; col++)
                {
                    this.gdInterphoneList.Cols[col].Style.BackColor = SSConst.m_ColorUnEditable;
                }
                this.gdIpTerminalList.Cols[5].Style.BackColor = SSConst.m_ColorUnEditable;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>Columns of the network camera list (gdNwCameraList); MAX ends the checked range.</summary>
        public enum ADDNW_GRID_COL
        {
            NO = 2,
            NAME = 3,
            HOST_NAME = 5,
            IPV4_ADDRESS = 6,
            IPV6_ADDRESS = 7,
            MAX = 8,
        }

        /// <summary>Columns of the IP terminal list (gdIpTerminalList).</summary>
        public enum ADDIP_GRID_COL
        {
            TYPE = 1,
            IPCAM = 6,
        }

        /// <summary>Columns of the interphone list (gdInterphoneList).</summary>
        public enum ADDLBL_GRID_COL
        {
            TYPE = 1,
            IP = 2,
            IPCAM = 9,
        }
    }
}
