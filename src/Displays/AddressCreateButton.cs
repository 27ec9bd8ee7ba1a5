/*
 * Shows a small MDI child form with two buttons, each of which replaces it in the parent window
 * with an address-book list screen, one for interphones and one for network cameras. The
 * constructor builds the controls, applies the configured font and language text, sets the caption
 * and wires the click handlers. Each click opens a SQLite connection, passes it to the new list
 * form's constructor and asks the parent to switch to that form. Exceptions are reported through
 * SSCommon.MessageError rather than thrown.
 */
using System;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Sql;

namespace SupportTool.Displays
{
    /// <summary>
    /// アドレス帳作成ボタン画面
    /// </summary>
    public class AddressCreateButton : Forms.ChildDisplay
    {
        private System.ComponentModel.IContainer components;
        private Button btnInter;
        private Button btnNetwork;

        #region 初期化
        public AddressCreateButton()
        {
            try
            {
                // Must run first, because every later step reads or changes the buttons it
                // creates.
                InitializeComponent();
                //初期化
                InitializeFontAndLabelText();
                // The caption joins the address-book menu node text, the "] - [" separator, the
                // system label and the system name.
                Text = MainDataList.TreeMenuNodes["SI_ADDRESS_BOOK"].NodeText + "] - [" + SSConstLanguage.LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;
                //イベントハンドラ登録
                btnInter.Click += btnInter_Click;
                // Handlers are attached only once the constructor has reached this point, so an
                // earlier exception leaves both buttons without click behaviour.
                btnNetwork.Click += btnNetwork_Click;

                SSCommon.SetControlText(Controls, Name);

            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// コントロールのフォント・文言を取得
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            try
            {
                //フォントを設定
                btnInter.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                btnNetwork.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);

                // 文言再設定
                btnInter.Text = SSConstLanguage.LanguageData.SiLblAddBookBtnInterphoneList;
                // These language strings replace the fixed designer text on each button.
                btnNetwork.Text = SSConstLanguage.LanguageData.SiLblAddBookBtnNwCameraList;

            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region ボタン
        /// <summary>
        /// 業務情報－アドレス帳設定を行う
        /// （Displayをネットワークカメラ用アドレス帳に変更）
        /// </summary>
        private void btnNetwork_Click(object sender, System.EventArgs e)
        {
            // SQLite
            System.Data.SQLite.SQLiteConnection sqlCon = null;
            try
            {
                // The connection lives only for this handler, and the finally block closes it
                // whether or not the switch succeeds.
                sqlCon = SQLCommon.ROpenDataBese();

                // If MdiParent is not a Parent, the cast throws and the catch below reports it.
                Parent parents = (Parent)MdiParent;
                parents.NodeSelectFormChange = true;
                parents.SwitchShowChildForm(new ListNetworkCameraAddressCreate(sqlCon), SSConst.MainPanel.Camera);

            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SQLCommon.CloseDataBese(ref sqlCon);
            }
        }
        /// <summary>
        /// 業務情報－アドレス帳設定を行う
        /// （Displayをアドレス登録用アドレス帳に変更）
        /// </summary>
        private void btnInter_Click(object sender, System.EventArgs e)
        {
            // SQLite
            System.Data.SQLite.SQLiteConnection sqlCon = null;
            try
            {
                // Same sequence as the camera button, differing only in the list form and the
                // panel value.
                sqlCon = SQLCommon.ROpenDataBese();

                Parent parents = (Parent)MdiParent;
                parents.NodeSelectFormChange = true;
                parents.SwitchShowChildForm(new ListAddressCreate(sqlCon), SSConst.MainPanel.IPTermAddressCreate);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SQLCommon.CloseDataBese(ref sqlCon);
            }
        }
        #endregion

        #region デザイナ
        protected override void Dispose(bool disposing)
        {
            // Nothing in this class assigns components, so only the base disposal does any work
            // here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The control sizes and positions come from here, but the constructor overwrites the
        /// button text and font afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            btnInter = new Button();
            btnNetwork = new Button();
            SuspendLayout();
            // 
            // btnInter
            // 
            btnInter.AutoSize = true;
            btnInter.BackColor = System.Drawing.Color.Transparent;
            btnInter.Location = new System.Drawing.Point(88, 40);
            btnInter.Name = "btnInter";
            btnInter.Size = new System.Drawing.Size(172, 23);
            btnInter.TabIndex = 0;
            btnInter.Text = "ｲﾝﾀｰﾎﾝﾘｽﾄの作成";
            btnInter.UseVisualStyleBackColor = false;
            // 
            // btnNetwork
            // 
            btnNetwork.AutoSize = true;
            btnNetwork.BackColor = System.Drawing.Color.Transparent;
            btnNetwork.Location = new System.Drawing.Point(88, 82);
            btnNetwork.Name = "btnNetwork";
            btnNetwork.Size = new System.Drawing.Size(165, 23);
            btnNetwork.TabIndex = 1;
            btnNetwork.Text = "ﾈｯﾄﾜｰｸｶﾒﾗﾘｽﾄの作成";
            btnNetwork.UseVisualStyleBackColor = false;
            // 
            // AddressCreateButton
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(304, 175);
            Controls.Add(btnNetwork);
            Controls.Add(btnInter);
            Name = "AddressCreateButton";
            Text = "AddressCreateButton";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
