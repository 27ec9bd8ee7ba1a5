using System.Windows.Forms;
using C1.Win.C1FlexGrid;

using SupportTool.Util;

using static SupportTool.Util.IxLogger;
using static SupportTool.Util.IxMessageBox;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// 新規システム作成画面
    /// </summary>
    public partial class NewSystemCreate : Forms.DialogDisplay
    {

        #region 終了Mode
        /// <summary>
        /// フォーム閉じるとき加工Mode
        /// </summary>
        public enum CloseMode :int
        {
            /// <summary>
            /// Values follow declaration order (OK=0 through Complete=3), so reordering or
            /// inserting members changes any value handled as an int.
            /// </summary>
            OK, Cancel,Kill,Complete
        }
        #endregion

        #region デリゲート
        /// <summary>
        /// InvokeFormCloseデリゲート
        /// </summary>
        private delegate void EndFormDelegate(bool blnExe);
        #endregion
    }
}
