/*
 * Sets the camera link control's label and button text from the current language data, then gives
 * the profile and event grids their column names and styles. Any exception is reported through
 * SSCommon.MessageError, and the control is still created.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class NetWorkCameraLink : UserControl
    {
        public NetWorkCameraLink()
        {
            try
            {
                InitializeComponent();
                SSConstLanguage lang = SSConstLanguage.LanguageData;
                this.lblEventRegister.Text = lang.FuLblNwCamEvent;
                this.btnRegistEvent.Text = lang.FuLblNwCamBtnEventRegistration;
                this.lblCallNumberNotes.Text = lang.FuLblNwCamEventNotes;
                this.lblCallNumberRange.Text = lang.FuLblNwCamCallNumberRange;
                this.lblIDRange.Text = lang.FuLblNwCamIDRange;
                this.lblPasswordRange.Text = lang.FuLblNwCamPassRange;
                // Each grid receives its column names before SetupStyles is called on it.
                SettingPanelGrid.SetupList(this.gdProfile, 1, 1, new string[] { "NCLP_NUM", "NCLP_NAME", "NCLP_URL" });
                SettingPanelGrid.SetupList(this.gdEvent, 1, 1, new string[] { "NCLE_NUM", "NCLE_NODE_NO", "NCLE_ADDRESS", "NCLE_ACTION", "NCLE_SOUND",
                    "NCLE_ID", "NCLE_PW", "NCLE_TNO", "NCLE_PTSEL", "NCLE_CALL_TNO", "NCLE_METHOD" });
                SettingPanelGrid.SetupStyles(this.gdProfile, 2);
                SettingPanelGrid.SetupStyles(this.gdEvent, 2, 3, 4);
            }
            catch (Exception ex)
            {
                // The error names the runtime type and, since this is a constructor, the method
                // name .ctor. Controls set before the failure keep their new text, and the rest
                // keep their designer text.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>Columns of the camera event grid (gdEvent).</summary>
        public enum ColumnsNo
        {
            /// <summary>
            /// Counting from zero in the name list given to gdEvent, the values 1, 2, 5 and 6 are
            /// the positions of NCLE_NODE_NO, NCLE_ADDRESS, NCLE_ID and NCLE_PW. No member has the
            /// value 4.
            /// </summary>
            NodeNo = 1,
            DestinationAddress = 2,
            CameraType = 3,
            ID = 5,
            PW = 6,
            RingSwAction = 7,
            Method = 8,
            CallTerminal = 9,
            Interlock = 10,
        }
    }
}
