/*
 * Sets up the panel where the admin, general user, ONVIF and RTSP IDs and passwords are entered,
 * on top of the controls the designer half creates. The constructor builds the controls and then
 * calls InitializeFontAndLabelText. That method swaps each control's font family for
 * SSCommon.g_DefaultFont, fills captions from SSConstLanguage.LanguageData and from the tree menu
 * node "BI_ADMIN_ID", and then places the mark and footnote labels from the measured widths of
 * their neighbours. The four password boxes are masked with '*', and each one is wired to its own
 * Enter and Leave handlers. Any exception during label setup is passed to SSCommon.MessageError
 * rather than thrown, so construction still completes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;

namespace SupportTool.Controls {
    public partial class IDPassWordRegistration : UserControl {
        /// <summary>
        /// InitializeComponent has to run first, because every field used below is created there
        /// and is null until then. Each password box subscribes its own instance's
        /// PasswordText_Enter and PasswordText_Leave, so each handler acts on the box that raised
        /// the event, not on a shared one.
        /// </summary>
        public IDPassWordRegistration() {
            // ユーザーコントロール初期化
            InitializeComponent();
            // ラベル、フォント初期化
            InitializeFontAndLabelText();                

            // パスワード表示切り替え イベント定義追加
            txtAdminPass.Enter += txtAdminPass.PasswordText_Enter;
            txtAdminPass.Leave += txtAdminPass.PasswordText_Leave;

            txtUserPass.Enter += txtUserPass.PasswordText_Enter;
            txtUserPass.Leave += txtUserPass.PasswordText_Leave;

            txtOnvifPass.Enter += txtOnvifPass.PasswordText_Enter;
            txtOnvifPass.Leave += txtOnvifPass.PasswordText_Leave;

            txtRtspPass.Enter += txtRtspPass.PasswordText_Enter;
            txtRtspPass.Leave += txtRtspPass.PasswordText_Leave;
        }
        /// <summary>
        ///  ラベル、フォント初期化
        /// </summary>
        private void InitializeFontAndLabelText() {
            // One try block covers every step. If any statement throws, for example the
            // TreeMenuNodes lookup, the statements after it are skipped: later captions keep their
            // designer text, the marks stay at their designer positions and the password boxes
            // stay unmasked.
            try {
                //フォント初期化
                lblIdPassword.Font = new Font(SSCommon.g_DefaultFont, lblIdPassword.Font.Size);
                lblCommNotOverlap.Font = new Font(SSCommon.g_DefaultFont, lblCommNotOverlap.Font.Size);
                lblDifficultToGuess.Font = new Font(SSCommon.g_DefaultFont, lblDifficultToGuess.Font.Size);

                lblAdminId.Font = new Font(SSCommon.g_DefaultFont, lblAdminId.Font.Size); 
                lblAdminIdMark.Font = new Font(SSCommon.g_DefaultFont, lblAdminIdMark.Font.Size);
                txtAdminId.Font = new Font(SSCommon.g_DefaultFont, txtAdminId.Font.Size);
                lblAdminIdRange.Font = new Font(SSCommon.g_DefaultFont, lblAdminIdRange.Font.Size);

                lblAdminPass.Font = new Font(SSCommon.g_DefaultFont, lblAdminPass.Font.Size);
                lblAdminPassMark.Font = new Font(SSCommon.g_DefaultFont, lblAdminPassMark.Font.Size);
                txtAdminPass.Font = new Font(SSCommon.g_DefaultFont, txtAdminPass.Font.Size);
                lblAdminPassRange.Font = new Font(SSCommon.g_DefaultFont, lblAdminPassRange.Font.Size);

                lblUserId.Font = new Font(SSCommon.g_DefaultFont, lblUserId.Font.Size);
                lblUserIdMark.Font = new Font(SSCommon.g_DefaultFont, lblUserIdMark.Font.Size);
                txtUserId.Font = new Font(SSCommon.g_DefaultFont, txtUserId.Font.Size);
                lblUserIdRange.Font = new Font(SSCommon.g_DefaultFont, lblUserIdRange.Font.Size);

                lblUserPass.Font = new Font(SSCommon.g_DefaultFont, lblUserPass.Font.Size);
                lblUserPassMark.Font = new Font(SSCommon.g_DefaultFont, lblUserPassMark.Font.Size);
                txtUserPass.Font = new Font(SSCommon.g_DefaultFont, txtUserPass.Font.Size);
                lblUserPassRange.Font = new Font(SSCommon.g_DefaultFont, lblUserPassRange.Font.Size);

                // These four captions and lblWarningMsg have no font in the designer, so they
                // inherit one. Their size is set to 9 here so that they match the explicitly sized
                // captions.
                lblOnvifId.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblOnvifIdMark.Font = new Font(SSCommon.g_DefaultFont, lblOnvifIdMark.Font.Size);
                txtOnvifId.Font = new Font(SSCommon.g_DefaultFont, txtOnvifId.Font.Size);
                lblOnvifIdRange.Font = new Font(SSCommon.g_DefaultFont, lblOnvifIdRange.Font.Size);

                lblOnvifPass.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblOnvifPassMark.Font = new Font(SSCommon.g_DefaultFont, lblOnvifPassMark.Font.Size);
                txtOnvifPass.Font = new Font(SSCommon.g_DefaultFont, txtOnvifPass.Font.Size);
                lblOnvifPassRange.Font = new Font(SSCommon.g_DefaultFont, lblOnvifPassRange.Font.Size);

                lblRtspId.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblRtspIdMark.Font = new Font(SSCommon.g_DefaultFont, lblRtspIdMark.Font.Size);
                txtRtspId.Font = new Font(SSCommon.g_DefaultFont, txtRtspId.Font.Size);
                lblRtspIdRange.Font = new Font(SSCommon.g_DefaultFont, lblRtspIdRange.Font.Size);

                lblRtspPass.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblRtspPassMark.Font = new Font(SSCommon.g_DefaultFont, lblRtspPassMark.Font.Size);
                txtRtspPass.Font = new Font(SSCommon.g_DefaultFont, txtRtspPass.Font.Size);
                lblRtspPassRange.Font = new Font(SSCommon.g_DefaultFont, lblRtspPassRange.Font.Size);

                lbl11.Font = new Font(SSCommon.g_DefaultFont, lbl11.Font.Size);
                lbl12.Font = new Font(SSCommon.g_DefaultFont, lbl12.Font.Size);
                lbl21.Font = new Font(SSCommon.g_DefaultFont, lbl21.Font.Size);
                lbl22.Font = new Font(SSCommon.g_DefaultFont, lbl22.Font.Size);
                lbl31.Font = new Font(SSCommon.g_DefaultFont, lbl31.Font.Size);
                lbl32.Font = new Font(SSCommon.g_DefaultFont, lbl32.Font.Size);
                lbl41.Font = new Font(SSCommon.g_DefaultFont, lbl41.Font.Size);
                lbl42.Font = new Font(SSCommon.g_DefaultFont, lbl42.Font.Size);
                lblWarningMsg.Font = new Font(SSCommon.g_DefaultFont, 9f);

                // ラベル初期化
                // ID/パスワード登録
                lblIdPassword.Text = SSConstLanguage.LanguageData.DtlCmnLblTitleMark + MainDataList.TreeMenuNodes["BI_ADMIN_ID"].NodeText;
                lblCommNotOverlap.Text = SSConstLanguage.LanguageData.BiLblIdpassNotOverlap;
                lblDifficultToGuess.Text = SSConstLanguage.LanguageData.BiLblIdpassDifficultToGuess;

                lblAdminId.Text = SSConstLanguage.LanguageData.BiLblIdPassAdminId;
                // The two admin rows are the only rows that get DtlCommonLblReqCanCopyMark. The
                // user, ONVIF and RTSP rows get DtlCommonLblCanCopyMark.
                lblAdminIdMark.Text = SSConstLanguage.LanguageData.DtlCommonLblReqCanCopyMark;
                // Each ID row takes its range text from DtlValidation_05 and each password row
                // from DtlValidation_36, replacing the fixed designer text.
                lblAdminIdRange.Text = SSConstLanguage.LanguageData.DtlValidation_05;
                
                lblAdminPass.Text = SSConstLanguage.LanguageData.BiLblIdPassAdminPass;
                lblAdminPassMark.Text = SSConstLanguage.LanguageData.DtlCommonLblReqCanCopyMark;
                lblAdminPassRange.Text = SSConstLanguage.LanguageData.DtlValidation_36;

                lblUserId.Text = SSConstLanguage.LanguageData.BiLblIdPassGeneralId;
                lblUserIdMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                lblUserIdRange.Text = SSConstLanguage.LanguageData.DtlValidation_05;

                lblUserPass.Text = SSConstLanguage.LanguageData.BiLblIdPassGeneralPass;
                lblUserPassMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                lblUserPassRange.Text = SSConstLanguage.LanguageData.DtlValidation_36;

                lblOnvifId.Text = SSConstLanguage.LanguageData.BiLblIdPassOnvifId;
                lblOnvifIdMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                lblOnvifIdRange.Text = SSConstLanguage.LanguageData.DtlValidation_05;

                lblOnvifPass.Text = SSConstLanguage.LanguageData.BiLblIdPassOnvifPass;
                lblOnvifPassMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                lblOnvifPassRange.Text = SSConstLanguage.LanguageData.DtlValidation_36;

                lblRtspId.Text = SSConstLanguage.LanguageData.BiLblIdPassRtspId;
                lblRtspIdMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                lblRtspIdRange.Text = SSConstLanguage.LanguageData.DtlValidation_05;

                lblRtspPass.Text = SSConstLanguage.LanguageData.BiLblIdPassRtspPass;
                lblRtspPassMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                lblRtspPassRange.Text = SSConstLanguage.LanguageData.DtlValidation_36;

                // The designer's "(*1)" to "(*4)" footnote markers are replaced here. The admin
                // pair is left empty, and the user, ONVIF and RTSP pairs get DtlValidation_27, 28
                // and 29 in that order.
                lbl11.Text = string.Empty;
                lbl12.Text = string.Empty;
                lbl21.Text = SSConstLanguage.LanguageData.DtlValidation_27;
                lbl22.Text = SSConstLanguage.LanguageData.DtlValidation_27;
                lbl31.Text = SSConstLanguage.LanguageData.DtlValidation_28;
                lbl32.Text = SSConstLanguage.LanguageData.DtlValidation_28;
                lbl41.Text = SSConstLanguage.LanguageData.DtlValidation_29;
                lbl42.Text = SSConstLanguage.LanguageData.DtlValidation_29;

                // The designer's multi-line warning text is cleared, so the panel starts with no
                // warning shown.
                lblWarningMsg.Text = string.Empty;

                //マーク表示位置調整
                //マーク表示時の連続の右隣のラベルとの空白調整
                int adjustment = 3;

                //管理者ＩＤのマーク表示位置
                int left = lblAdminId.Location.X;
                // The captions have AutoSize on, so the Size.Width read here reflects the new text
                // and font. The texts and fonts must therefore be set before any position is
                // worked out.
                int top = lblAdminId.Location.Y;
                int width = lblAdminId.Size.Width;
                // Each mark starts 3 pixels before its caption's right edge, on the same row. For
                // example, a caption at X 50 that is 52 wide puts the mark at 50 + 52 - 3 = 99.
                lblAdminIdMark.Location = new Point(left + width - adjustment, top);

                //管理者パスワードのマーク表示位置
                left = lblAdminPass.Location.X;
                top = lblAdminPass.Location.Y;
                width = lblAdminPass.Size.Width;
                lblAdminPassMark.Location = new Point(left + width - adjustment, top);

                //一般ユーザＩＤのマーク表示位置
                left = lblUserId.Location.X;
                top = lblUserId.Location.Y;
                width = lblUserId.Size.Width;
                lblUserIdMark.Location = new Point(left + width - adjustment, top);

                //一般ユーザパスワードのマーク表示位置
                left = lblUserPass.Location.X;
                top = lblUserPass.Location.Y;
                width = lblUserPass.Size.Width;
                lblUserPassMark.Location = new Point(left + width - adjustment, top);

                //ONVIFユーザＩＤのマーク表示位置
                left = lblOnvifId.Location.X;
                top = lblOnvifId.Location.Y;
                width = lblOnvifId.Size.Width;
                // The ONVIF and RTSP captions are placed the same way as the others. Their
                // measured width comes from the 9-point font set above, not from the inherited
                // one.
                lblOnvifIdMark.Location = new Point(left + width - adjustment, top);

                //ONVIFユーザパスワードのマーク表示位置
                left = lblOnvifPass.Location.X;
                top = lblOnvifPass.Location.Y;
                width = lblOnvifPass.Size.Width;
                lblOnvifPassMark.Location = new Point(left + width - adjustment, top);

                //RTSPユーザＩＤのマーク表示位置
                left = lblRtspId.Location.X;
                top = lblRtspId.Location.Y;
                width = lblRtspId.Size.Width;
                lblRtspIdMark.Location = new Point(left + width - adjustment, top);

                //RTSPユーザパスワードのマーク表示位置
                left = lblRtspPass.Location.X;
                top = lblRtspPass.Location.Y;
                width = lblRtspPass.Size.Width;
                lblRtspPassMark.Location = new Point(left + width - adjustment, top);

                //ラベルの範囲を調整
                left = lblAdminIdRange.Location.X;
                top = lblAdminIdRange.Location.Y;
                width = lblAdminIdRange.Size.Width;
                // Each footnote label follows the range text on its own row, using the same
                // 3-pixel overlap rule. lbl11 and lbl12 pair with the admin ID and password rows,
                // and lbl21 to lbl42 pair with the user, ONVIF and RTSP rows. A range label at X
                // 550 that is 101 wide puts its footnote at 648.
                lbl11.Location = new Point(left + width - adjustment, top);

                left = lblAdminPassRange.Location.X;
                top = lblAdminPassRange.Location.Y;
                width = lblAdminPassRange.Size.Width;
                lbl12.Location = new Point(left + width - adjustment, top);

                left = lblUserIdRange.Location.X;
                top = lblUserIdRange.Location.Y;
                width = lblUserIdRange.Size.Width;
                lbl21.Location = new Point(left + width - adjustment, top);

                left = lblUserPassRange.Location.X;
                top = lblUserPassRange.Location.Y;
                width = lblUserPassRange.Size.Width;
                lbl22.Location = new Point(left + width - adjustment, top);

                left = lblOnvifIdRange.Location.X;
                top = lblOnvifIdRange.Location.Y;
                width = lblOnvifIdRange.Size.Width;
                lbl31.Location = new Point(left + width - adjustment, top);

                left = lblOnvifPassRange.Location.X;
                top = lblOnvifPassRange.Location.Y;
                width = lblOnvifPassRange.Size.Width;
                lbl32.Location = new Point(left + width - adjustment, top);

                left = lblRtspIdRange.Location.X;
                top = lblRtspIdRange.Location.Y;
                width = lblRtspIdRange.Size.Width;
                lbl41.Location = new Point(left + width - adjustment, top);

                left = lblRtspPassRange.Location.X;
                top = lblRtspPassRange.Location.Y;
                width = lblRtspPassRange.Size.Width;
                lbl42.Location = new Point(left + width - adjustment, top);

                // The blue rule is moved to the vertical middle of the title, using integer
                // division. With the title at Y 20 and height 19, the line sits at 20 + 19 / 2 =
                // 29. This matches the title because shapeContainer1 sits at (0, 0) and so shares
                // the control's coordinates.
                lineShape1.Y1 = lblIdPassword.Location.Y + (lblIdPassword.Height / 2);
                lineShape1.Y2 = lineShape1.Y1;

                // パスワードテキストボックスの文字変換
                txtAdminPass.PasswordChar = '*';
                txtUserPass.PasswordChar = '*';
                txtOnvifPass.PasswordChar = '*';
                txtRtspPass.PasswordChar = '*';

            } catch (Exception ex) {
                // The failure is reported with this class's name and the name of the current
                // method, and it is not rethrown. The constructor then goes on to attach the
                // password event handlers with whatever setup was done before the error.
                SSCommon.MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
