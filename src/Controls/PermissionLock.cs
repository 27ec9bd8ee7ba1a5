/*
 * Builds the permission-lock panel: a title and a pair of lock on/off radio buttons. Their fonts
 * and captions come from the application's default font, the language data, a tree-menu node and
 * the on/off item table, and the title rule is centred on the title afterwards.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;

namespace SupportTool.Controls

{
    /// <summary>
    /// Permission Lock control
    /// </summary>
    public partial class PermissionLock : UserControl
    {
        public PermissionLock()
        {
            try
            {
                InitializeComponent();

                InitializeFontAndLabelText();
            }
            catch (Exception e)
            {
                SSCommon.MessageError(GetType().Name,
                    MethodBase.GetCurrentMethod().Name,
                    e);
                // Errors that reach here are rethrown after being reported, so a failure in
                // InitializeComponent stops construction. InitializeFontAndLabelText handles its
                // own errors and does not rethrow.
                throw;
            }
        }

        private void InitializeFontAndLabelText()
        {
            try
            {
                this.lblPermissionLock.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 14.25F);
                this.lblLock.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.rbLockOn.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.rbLockOff.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);

                this.lblPermissionLock.Text = SSConstLanguage.LanguageData.DtlCmnLblTitleMark + 
                                              MainDataList.TreeMenuNodes["TS_PERMISSION_LOCK"].NodeText;
                this.lblLock.Text = SSConstLanguage.LanguageData.TsLblLockLock;
                // Both captions come from the shared on/off table: key "2" for the lock-off button
                // and key "1" for the lock-on button.
                this.rbLockOff.Text = ComboBoxItems.OnOrOff["2"];
                this.rbLockOn.Text = ComboBoxItems.OnOrOff["1"];
              
                // This runs after the font and text changes, because the AutoSize title height
                // they produce decides the line's midpoint Y.
                this.lineShape1.Y1 = this.lblPermissionLock.Location.Y + this.lblPermissionLock.Height / 2;
                this.lineShape1.Y2 = this.lineShape1.Y1;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name,
                                       MethodBase.GetCurrentMethod().Name,
                                       ex);
            }
        }
    }
}
