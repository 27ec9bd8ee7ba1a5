using System;
using System.Drawing;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class SelectListPanel
    {
        #region フォーム開発ツールにより自動生成されたコード

        /// <summary>切替項目ラベル</summary>
        private Label lblCondition_T1;

        /// <summary>切替項目コンボボックス</summary>
        private BaseComboBoxNoEdit cmbBox1;

        /// <summary>機能ボタン1</summary>
        private Button btnButton1;

        /// <summary>機能ボタン2</summary>
        private Button btnButton2;

        /// <summary>
        /// パネルにコントロールを追加する（行・列ボタンと注意事項は基本パネルのもの）
        /// </summary>
        private void InitializeComponent()
        {
            try
            {
                lblCondition_T1 = new Label();
                cmbBox1 = new BaseComboBoxNoEdit();
                btnButton1 = new Button();
                btnButton2 = new Button();
                SuspendLayout();
                //
                // lblCondition_T1
                //
                lblCondition_T1.AutoSize = true;
                lblCondition_T1.Font = new Font(SSCommon.g_DefaultFont, 9);
                lblCondition_T1.Location = new Point(BasePanel.BUTTON_LOCATIN_PTN1, BasePanel.TOP_LABEL_Y_POSITION);
                lblCondition_T1.Name = "lblCondition_T1";
                lblCondition_T1.Visible = false;
                //
                // cmbBox1
                //
                cmbBox1.Font = new Font(SSCommon.g_DefaultFont, 9);
                cmbBox1.Location = new Point(BasePanel.BUTTON_LOCATIN_PTN1, BasePanel.MID_LABEL_Y_POSITION);
                cmbBox1.Name = "cmbBox1";
                cmbBox1.TabIndex = 3;
                cmbBox1.Visible = false;
                //
                // btnButton1
                //
                btnButton1.Font = new Font(SSCommon.g_DefaultFont, 9);
                btnButton1.BackColor = SystemColors.Control;
                btnButton1.Location = new Point(BasePanel.BUTTON_LOCATIN_PTN2, BasePanel.MID_LABEL_Y_POSITION);
                btnButton1.Name = "btnButton1";
                btnButton1.Size = new Size(100, 23);
                btnButton1.TabIndex = 4;
                btnButton1.Visible = false;
                //
                // btnButton2
                //
                btnButton2.Font = new Font(SSCommon.g_DefaultFont, 9);
                btnButton2.BackColor = SystemColors.Control;
                btnButton2.Location = new Point(BasePanel.BUTTON_LOCATIN_PTN2, BasePanel.MID_LABEL_Y_POSITION);
                btnButton2.Name = "btnButton2";
                btnButton2.Size = new Size(100, 23);
                btnButton2.TabIndex = 5;
                btnButton2.Visible = false;
                //
                // SelectListPanel
                //
                Controls.Add(m_BasePanel.gpDispRows);
                Controls.Add(m_BasePanel.gpDispCols);
                Controls.Add(m_BasePanel.lblCaution);
                Controls.Add(m_BasePanel.rTextCaution);
                Controls.Add(lblCondition_T1);
                Controls.Add(cmbBox1);
                Controls.Add(btnButton1);
                Controls.Add(btnButton2);
                Dock = DockStyle.Fill;
                Height = PANEL_HEIGHT;
            }
            finally
            {
                ResumeLayout(false);
                PerformLayout();
            }
        }

        #endregion
    }
}
