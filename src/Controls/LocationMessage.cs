/*
 * Fills the location message panel's captions after the designer has laid out a combo box and four
 * rows, each pairing an authentication key text box with a message combo box. Exceptions go to
 * SSCommon.MessageError instead of leaving the constructor.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class LocationMessage : UserControl
    {
        public LocationMessage()
        {
            try
            {
                InitializeComponent();
                // The headings take their language texts; each row is labelled with its number.
                this.lblAuthenticationKey.Text = SSConstLanguage.LanguageData.FuLblLocMesAuthenticationKey;
                this.lblMessageSelection.Text = SSConstLanguage.LanguageData.FuLblLocMesSelectMessage;
                // Both labels in a row get the same digit, so row 1's key and message labels both
                // read 1 in place of the designer's longer placeholder texts.
                this.lblAuthenticationKey01.Text = "1";
                this.lblMessageSelection01.Text = "1";
                this.lblAuthenticationKey02.Text = "2";
                this.lblMessageSelection02.Text = "2";
                this.lblAuthenticationKey03.Text = "3";
                this.lblMessageSelection03.Text = "3";
                this.lblAuthenticationKey04.Text = "4";
                this.lblMessageSelection04.Text = "4";
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
