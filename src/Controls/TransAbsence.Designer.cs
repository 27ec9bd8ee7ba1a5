using System;
using System.Windows.Forms;
using System.Drawing;
using System.Net.Sockets;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class TransAbsence : UserControl
    {
        #region 変数

        #endregion

        #region コンストラクタ
        /// <summary>
        /// 不在転送(TS_ABSENCE_TRANSFER)コンストラクタ
        /// </summary>
        public TransAbsence()
        {
            try
            {
                InitializeComponent();
                this.InitializeFontAndLabelText();

            }
            catch (Exception ex)
            {
                SSCommon.MessageError(
                    this.GetType().Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex);
                throw;
            }
        }
        #endregion

        #region 初期化処理
        private void InitializeFontAndLabelText()
        {
            try
            {
                this.lblInputEssentialItem.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.lblTransAbsenceMain.Font = new Font(SSCommon.g_DefaultFont, 14.25f);
                this.lblAbsence.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.rbTransAbsenceUse.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.rbTransAbsenceNotUse.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.lblTransferDestination.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.lblNum.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.lblTermNum.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.lblTermListTermNoRange.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.lblNum01.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.txtTermNum01.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.lblNum02.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.txtTermNum02.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.lblNum03.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.txtTermNum03.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.lblNum04.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.txtTermNum04.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.lblNum05.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.txtTermNum05.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.lblNum06.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.txtTermNum06.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.lblNum07.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.txtTermNum07.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.lblNum08.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.txtTermNum08.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.lblNum09.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.txtTermNum09.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.lblNum10.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.txtTermNum10.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.btnTransTermSelection.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.lblReTransTermNum.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.txtReTransTermNum.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.btnReTransTermSelection.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.lblTermNumRange.Font = new Font(SSCommon.g_DefaultFont, 9f);

                this.lblInputEssentialItem.Text = SSConstLanguage.LanguageData.DtlValidation_01;
                this.lblTransAbsenceMain.Text = SSConstLanguage.LanguageData.DtlCmnLblTitleMark + ConfigFiles.MainDataList.TreeMenuNodes["TS_ABSENCE_TRANSFER"].NodeText;
                this.lblAbsence.Text = SSConstLanguage.LanguageData.TsLblAbsenceTransfer;
                this.rbTransAbsenceUse.Text = SSConstLanguage.LanguageData.DtlCommonRdoUseYes;
                this.rbTransAbsenceNotUse.Text = SSConstLanguage.LanguageData.DtlCommonRdoUseNo;
                this.lblTransferDestination.Text = SSConstLanguage.LanguageData.TsLblAbsenceTransferDst;
                this.lblNum.Text = SSConstLanguage.LanguageData.TsLblAbsenceConsecutiveNo;
                this.lblTermNum.Text = SSConstLanguage.LanguageData.DtlCommonLblTermNo;
                this.lblTermListTermNoRange.Text = SSConstLanguage.LanguageData.DtlValidation_02;
                int formatLength = 2;
                this.lblNum01.Text = SSCommon.ZeroFillFormat(1, formatLength);
                this.lblNum02.Text = SSCommon.ZeroFillFormat(2, formatLength);
                this.lblNum03.Text = SSCommon.ZeroFillFormat(3, formatLength);
                this.lblNum04.Text = SSCommon.ZeroFillFormat(4, formatLength);
                this.lblNum05.Text = SSCommon.ZeroFillFormat(5, formatLength);
                this.lblNum06.Text = SSCommon.ZeroFillFormat(6, formatLength);
                this.lblNum07.Text = SSCommon.ZeroFillFormat(7, formatLength);
                this.lblNum08.Text = SSCommon.ZeroFillFormat(8, formatLength);
                this.lblNum09.Text = SSCommon.ZeroFillFormat(9, formatLength);
                this.lblNum10.Text = SSCommon.ZeroFillFormat(10, formatLength);
                this.btnTransTermSelection.Text = SSConstLanguage.LanguageData.DtlCommonBtnSelTerm;
                this.lblReTransTermNum.Text = SSConstLanguage.LanguageData.TsLblAbsenceTransTermNo;
                this.btnReTransTermSelection.Text = SSConstLanguage.LanguageData.DtlCommonBtnSelTerm;
                this.lblTermNumRange.Text = SSConstLanguage.LanguageData.DtlValidation_02;
				this.lblNum.BackColor = SSConst.m_TitleGridColor;
				this.lblTermNum.BackColor = SSConst.m_TitleGridColor;
                this.lblTermListTermNoRange.BackColor = SSConst.m_TitleGridColor;
				this.lblNum01.BackColor = SSConst.m_TitleGridColor;
				this.lblNum02.BackColor = SSConst.m_TitleGridColor;
				this.lblNum03.BackColor = SSConst.m_TitleGridColor;
				this.lblNum04.BackColor = SSConst.m_TitleGridColor;
				this.lblNum05.BackColor = SSConst.m_TitleGridColor;
				this.lblNum06.BackColor = SSConst.m_TitleGridColor;
				this.lblNum07.BackColor = SSConst.m_TitleGridColor;
				this.lblNum08.BackColor = SSConst.m_TitleGridColor;
				this.lblNum09.BackColor = SSConst.m_TitleGridColor;
				this.lblNum10.BackColor = SSConst.m_TitleGridColor;
				this.lblTermNum01.BackColor = SSConst.m_ColorUnEditable;
				this.lblTermNum02.BackColor = SSConst.m_ColorUnEditable;
				this.lblTermNum03.BackColor = SSConst.m_ColorUnEditable;
				this.lblTermNum04.BackColor = SSConst.m_ColorUnEditable;
				this.lblTermNum05.BackColor = SSConst.m_ColorUnEditable;
				this.lblTermNum06.BackColor = SSConst.m_ColorUnEditable;
				this.lblTermNum07.BackColor = SSConst.m_ColorUnEditable;
				this.lblTermNum08.BackColor = SSConst.m_ColorUnEditable;
				this.lblTermNum09.BackColor = SSConst.m_ColorUnEditable;
				this.lblTermNum10.BackColor = SSConst.m_ColorUnEditable;

                this.lineShape1.Y1 = lblTransAbsenceMain.Location.Y + lblTransAbsenceMain.Height / 2;
                this.lineShape1.Y2 = this.lineShape1.Y1;

            }
            catch (Exception ex)
            {
                SSCommon.MessageError(
                    this.GetType().Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex);
            }
        }
        #endregion
    }
}
