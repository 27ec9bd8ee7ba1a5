using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class Mail : UserControl
    {
        #region 定数
        /// <summary>Rows of the trigger grid: 2 fixed header rows and one row per mail trigger (17).</summary>
        private const int ROWS_COUNT = 19;

        /// <summary>Columns of the trigger grid: the trigger caption and destination addresses 1 to 10.</summary>
        private const int COLS_COUNT = 11;
        #endregion

        #region Constructor
        /// <summary>
        /// Errors are reported and swallowed, so a partly initialized panel can still be shown.
        /// </summary>
        public Mail()
        {
            try
            {
                InitializeComponent();
                InitializeTriggerGrid();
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
