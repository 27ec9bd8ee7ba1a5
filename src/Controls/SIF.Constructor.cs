using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class SIF : UserControl
    {
        #region 定数
        /// <summary>Rows of the send trigger grid: 2 fixed header rows and one row per SIF trigger (44).</summary>
        private const int ROWS_COUNT = 46;

        /// <summary>Columns of the send trigger grid: the trigger caption and programs 01 to 16.</summary>
        private const int COLS_COUNT = 17;

        /// <summary>Gap in pixels between a Refer button and the Upload button beside it.</summary>
        public const int DISTANCE_BETWEEN_REF_AND_UPLOAD = 10;
        #endregion

        #region Constructor
        /// <summary>
        /// Errors are reported and swallowed, so a partly initialized panel can still be shown.
        /// </summary>
        public SIF()
        {
            try
            {
                InitializeComponent();
                InitializeSendTriggerGrid();
                InitializeFontAndLabelText();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion
    }
}
