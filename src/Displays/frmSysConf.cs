/*
 * Builds the layout of the Parent form and defines ShowMessage, a child display that shows one
 * message label. Parent is an MDI container with a menu strip, a top banner, a left tree panel and
 * a terminal panel. The banner holds unit-type labels and an update button. ShowMessage sets its
 * title from caller text and system data, logs any failure, then rethrows it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Displays;
using SupportTool.Forms;

namespace SupportTool.Displays
{
    public partial class Parent : ParentDisplay
    {
        /// <summary>
        /// Layout is suspended while every control is configured and added, then resumed once at
        /// the end.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(Parent));
            TopPanel = new Panel();
            lblUpdateButton = new Label();
            lblUnitType = new Label();
            lblUnitTypeTitle = new Label();
            lblUnitTypeName = new Label();
            lblUnitTypeNameTitle = new Label();
            btnUpdate = new UpdateButton();
            TopPicture = new PictureBox();
            TopPictureR = new PictureBox();
            ShowTreePanel = new Panel();
            SysConfTreeMenu = new TreeView();
            SwitchDisplay = new SwicthButton();
            ShowTerminalPanel = new Panel();
            msMenu = new MenuStrip();
            ToplblName = new Label();
            TopPanel.SuspendLayout();
            ((ISupportInitialize)TopPicture).BeginInit();
            ((ISupportInitialize)TopPictureR).BeginInit();
            ShowTreePanel.SuspendLayout();
            SuspendLayout();
            //
            // TopPanel
            //
            TopPanel.Controls.Add(lblUpdateButton);
            TopPanel.Controls.Add(lblUnitType);
            TopPanel.Controls.Add(lblUnitTypeTitle);
            TopPanel.Controls.Add(lblUnitTypeName);
            TopPanel.Controls.Add(lblUnitTypeNameTitle);
            TopPanel.Controls.Add(btnUpdate);
            TopPanel.Controls.Add(TopPicture);
            TopPanel.Controls.Add(TopPictureR);
            TopPanel.Dock = DockStyle.Top;
            TopPanel.Location = new Point(0, 24);
            TopPanel.Name = "TopPanel";
            TopPanel.Size = new Size(1021, 65);
            TopPanel.TabIndex = 2;
            //
            // lblUpdateButton
            //
            lblUpdateButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblUpdateButton.Location = new Point(850, 15);
            lblUpdateButton.Name = "lblUpdateButton";
            lblUpdateButton.Size = new Size(154, 37);
            lblUpdateButton.TabIndex = 4;
            lblUpdateButton.Text = "Button";
            lblUpdateButton.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblUnitType
            //
            lblUnitType.AutoSize = true;
            lblUnitType.BackColor = Color.Silver;
            lblUnitType.ForeColor = Color.Black;
            lblUnitType.Location = new Point(215, 50);
            lblUnitType.Name = "lblUnitType";
            lblUnitType.Size = new Size(38, 12);
            lblUnitType.TabIndex = 3;
            lblUnitType.Text = "IX-MV";
            //
            // lblUnitTypeTitle
            //
            lblUnitTypeTitle.AutoSize = true;
            lblUnitTypeTitle.BackColor = Color.Silver;
            lblUnitTypeTitle.ForeColor = Color.Black;
            lblUnitTypeTitle.Location = new Point(180, 50);
            lblUnitTypeTitle.Name = "lblUnitTypeTitle";
            lblUnitTypeTitle.Size = new Size(35, 12);
            lblUnitTypeTitle.TabIndex = 2;
            lblUnitTypeTitle.Text = "品番：";
            //
            // lblUnitTypeName
            //
            lblUnitTypeName.AutoSize = true;
            lblUnitTypeName.BackColor = Color.Silver;
            lblUnitTypeName.ForeColor = Color.Black;
            lblUnitTypeName.Location = new Point(62, 50);
            lblUnitTypeName.Name = "lblUnitTypeName";
            lblUnitTypeName.Size = new Size(112, 12);
            lblUnitTypeName.TabIndex = 1;
            lblUnitTypeName.Text = "ﾓﾆﾀｰ付ｲﾝﾀｰﾎﾝ端末";
            //
            // lblUnitTypeNameTitle
            //
            lblUnitTypeNameTitle.AutoSize = true;
            lblUnitTypeNameTitle.BackColor = Color.Silver;
            lblUnitTypeNameTitle.ForeColor = Color.Black;
            lblUnitTypeNameTitle.Location = new Point(3, 50);
            lblUnitTypeNameTitle.Name = "lblUnitTypeNameTitle";
            lblUnitTypeNameTitle.Size = new Size(59, 12);
            lblUnitTypeNameTitle.TabIndex = 0;
            lblUnitTypeNameTitle.Text = "機種種別：";
            //
            // btnUpdate
            //
            btnUpdate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnUpdate.Location = new Point(852, 15);
            btnUpdate.Name = "btnUpdate";
            btnUpdate.Size = new Size(152, 37);
            btnUpdate.TabIndex = 1;
            btnUpdate.UseVisualStyleBackColor = true;
            //
            // TopPicture
            //
            TopPicture.Dock = DockStyle.Left;
            TopPicture.Location = new Point(0, 0);
            TopPicture.Name = "TopPicture";
            TopPicture.Size = new Size(830, 65);
            TopPicture.TabIndex = 0;
            TopPicture.TabStop = false;
            //
            // TopPictureR
            //
            TopPictureR.Dock = DockStyle.Fill;
            TopPictureR.Location = new Point(0, 0);
            TopPictureR.Name = "TopPictureR";
            TopPictureR.Size = new Size(1021, 65);
            TopPictureR.TabIndex = 1;
            TopPictureR.TabStop = false;
            //
            // ShowTreePanel
            //
            ShowTreePanel.Controls.Add(SysConfTreeMenu);
            ShowTreePanel.Controls.Add(SwitchDisplay);
            ShowTreePanel.Dock = DockStyle.Left;
            ShowTreePanel.Location = new Point(0, 89);
            ShowTreePanel.Name = "ShowTreePanel";
            ShowTreePanel.Size = new Size(204, 565);
            ShowTreePanel.TabIndex = 7;
            //
            // SysConfTreeMenu
            //
            SysConfTreeMenu.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            SysConfTreeMenu.Location = new Point(0, 120);
            SysConfTreeMenu.Name = "SysConfTreeMenu";
            SysConfTreeMenu.Size = new Size(204, 445);
            SysConfTreeMenu.TabIndex = 1;
            //
            // SwitchDisplay
            //
            SwitchDisplay.Dock = DockStyle.Top;
            SwitchDisplay.Location = new Point(0, 0);
            SwitchDisplay.Name = "SwitchDisplay";
            SwitchDisplay.Size = new Size(204, 118);
            SwitchDisplay.TabIndex = 0;
            //
            // ShowTerminalPanel
            //
            ShowTerminalPanel.Dock = DockStyle.Top;
            ShowTerminalPanel.Location = new Point(204, 89);
            ShowTerminalPanel.Name = "ShowTerminalPanel";
            ShowTerminalPanel.Size = new Size(817, 164);
            ShowTerminalPanel.TabIndex = 3;
            //
            // msMenu
            //
            msMenu.Location = new Point(0, 0);
            msMenu.Name = "msMenu";
            msMenu.Size = new Size(1021, 24);
            msMenu.TabIndex = 0;
            msMenu.Text = "menuStrip1";
            //
            // ToplblName
            //
            ToplblName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ToplblName.AutoSize = true;
            ToplblName.BackColor = Color.GhostWhite;
            ToplblName.ForeColor = Color.Red;
            ToplblName.Location = new Point(690, 8);
            ToplblName.Name = "ToplblName";
            ToplblName.Size = new Size(331, 12);
            ToplblName.TabIndex = 1;
            ToplblName.Text = "設定項目を選択してF1ｷｰで設定項目の説明ｳｨﾝﾄﾞｳを表示します。";
            //
            // Parent
            //
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1021, 654);
            Controls.Add(ToplblName);
            Controls.Add(ShowTerminalPanel);
            Controls.Add(ShowTreePanel);
            Controls.Add(TopPanel);
            Controls.Add(msMenu);
            Icon = (Icon)resources.GetObject("$this.Icon");
            IsMdiContainer = true;
            Name = "Parent";
            Text = "SystemConfForm";
            TopPanel.ResumeLayout(false);
            TopPanel.PerformLayout();
            ((ISupportInitialize)TopPicture).EndInit();
            ((ISupportInitialize)TopPictureR).EndInit();
            ShowTreePanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

    }
    /// <summary>
    ///     メッセージ表示用画面クラス
    /// </summary>
    /// <remarks>指定されたメッセージを表示するラベルを生成します。</remarks>
    public class ShowMessage : ChildDisplay
    {
        /// <summary>
        /// ShowMessage
        /// </summary>
        /// <remarks>引数に与えられたメッセージを編集画面へ表示します。</remarks>
        /// <param name="tstrMsg">表示文字列</param>
        /// <param name="tstrText">画面タイトル</param>
        /// <param name="clFore">文字色</param>
        public ShowMessage(string tstrMsg, string tstrText, System.Drawing.Color clFore)
        {
            try
            {
                // A caller title of "Info" yields "Info] - [" followed by the system-name label
                // and the system name.
                Text = tstrText + "] - [" + SSConstLanguage.LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;

                var Msg = new Label
                {
                    AutoSize = true,
                    Location = new System.Drawing.Point(10, 40),
                    ForeColor = clFore,
                    Text = tstrMsg,
                    Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9),
                };

                Msg.Show();
                Controls.Add(Msg);

                //言語別対応
                SSCommon.SetControlText(Controls, Name);
            }
            catch (Exception e)
            {
                // For a constructor the reflected method name is ".ctor"; the rethrow keeps the
                // failure visible to whoever creates the display.
                SSCommon.WriteLog("Exception::ShowMessage::" + MethodBase.GetCurrentMethod().Name + "::" + e);
                throw;
            }
        }
    }
}
