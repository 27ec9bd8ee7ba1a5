using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    /// <summary>
    ///  ComboBoxのコントロール（ドロップダウンリスト、編集の記録なし）
    /// </summary>
    public class BaseComboBoxNoEdit : ComboBox
    {
        #region ■ パブリックプロパティ

        /// <summary>キー名称</summary>
        [Category("データ")]
        [Description("項目のキー名称")]
        public string KeyName
        {
            get { return this.m_KeyName; }
            set { this.m_KeyName = value; }
        }

        #endregion

        #region ■ メンバ変数

        /// <summary>キー名称</summary>
        private string m_KeyName = string.Empty;

        #endregion

        #region ■ パブリックメソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BaseComboBoxNoEdit()
        {
            // No SelectedIndexChanged handler is wired here, so a selection in this box never
            // sets g_EditFlag from this class.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// 項目の設定（キー：設定値、値：表示文字列）
        /// </summary>
        /// <param name="items">項目</param>
        public void SetItems(Dictionary<string, string> items)
        {
            ComboBoxDraw.SetItems(this, items);
        }

        #endregion

        #region ■ プライベートメソッド

        /// <summary>
        /// 項目の描画（DrawMode が OwnerDraw の場合）
        /// </summary>
        /// <param name="e">イベント</param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            ComboBoxDraw.DrawItem(this, e);
            base.OnDrawItem(e);
        }

        #endregion
    }
}
