/*
 * Supplies fixed text colors for status display: blue when finished, red on failure and black by
 * default, each exposed through a read-only property.
 */
using System.Windows.Forms;
using System.Drawing;

namespace SupportTool.Commons
{
    /// <summary>
    /// クラス名：ステータスカラークラス
    /// </summary>
    public static class StatusCommon
    {
        /// <summary>
        /// The properties have no setters, so these colors can only change by editing the
        /// initializers.
        /// </summary>
        private static Color m_ColorFin = Color.Blue;       // 終了時文字色
        public static Color ColorFin
        {
            get { return m_ColorFin; }
        }

        private static Color m_ColorFailure = Color.Red;       // 異常時文字色    
        public static Color ColorFailure
        {
            get { return m_ColorFailure; }
        }

        private static Color m_ColorDefault = Color.Black;       // デフォルト文字色    
        public static Color ColorDefault
        {
            get { return m_ColorDefault; }
        }
    }
}
