/*
 * A user control with a title, a required-field note and a button; after the designer layout is
 * built, the constructor switches fonts to the shared default font and labels to language data,
 * then aligns the rule line with the title. Any error is reported through SSCommon.MessageError
 * and swallowed, so the control is still created.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;

namespace SupportTool.Controls {
	/// <summary>
	/// [	AddressBookLocation	]
	///		アドレス帳登録画面の各設定を行うユーザーコントロールクラス
	///	</summary>
	public partial class AddressBookLocation : UserControl {
		public AddressBookLocation() {
			try {
				InitializeComponent();				
				InitializeFontAndLabelText();
			} catch ( Exception e ) {
				SSCommon.MessageError( GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, e );
			}
		}

		/// <summary>
		/// [フォント、文字の初期化処理]
		/// </summary>
		private void InitializeFontAndLabelText() {
			try {
				this.lblEssentialItem.Font = new Font( SSCommon.g_DefaultFont, 9 );
				this.lblAddressLocationList.Font = new Font( SSCommon.g_DefaultFont, 14.25f );
				this.btnLocation.Font = new Font( SSCommon.g_DefaultFont, 9 );


				this.lblEssentialItem.Text = SSConstLanguage.LanguageData.DtlValidation_01;
				this.lblAddressLocationList.Text = SSConstLanguage.LanguageData.DtlCmnLblTitleMark +
															MainDataList.TreeMenuNodes[ "SI_NODE_LOCATION" ].NodeText;
				this.btnLocation.Text = SSConstLanguage.LanguageData.SiLblLocationBtnLocationList;

				// Centres the rule on the title after the new font and text; Y 20 with height 19
				// gives 20 + 19 / 2 = 29.
				this.lineShape1.Y1 = this.lblAddressLocationList.Location.Y + this.lblAddressLocationList.Height / 2;
				this.lineShape1.Y2 = this.lineShape1.Y1;

			} catch ( Exception ex ) {
				SSCommon.MessageError( GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex );
			}
		}
	}
}
