/*
 * A WinForms user control that gathers six values: country, prefectures, municipality,
 * organization, department and common name. Each field has a label and a length-hint label, and
 * three fields also carry a required mark. The constructor first builds and places every control
 * with designer defaults in InitializeComponent. InitializeFontAndLabelText then swaps in the
 * shared default font and the LanguageData texts, and moves the marks and the title line to fit
 * the resized labels. Failures in either step go to SSCommon.MessageError instead of propagating.
 * The button gets no handler here, and the text boxes are public fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Controls
{
    public class SignatureRequest : UserControl
    {
        /// <summary>
        /// Created in InitializeComponent and released in Dispose.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// No Click handler is attached to this button in this class.
        /// </summary>
        public System.Windows.Forms.Button btnRequestFormation;

        public BaseTextBox txtCommonName;

        public System.Windows.Forms.Label lblCommonName;

        public BaseTextBox txtDepartment;

        public System.Windows.Forms.Label lblDepartment;

        public BaseTextBox txtOrganization;

        public System.Windows.Forms.Label lblOrganization;

        public BaseTextBox txtMunicipality;

        public System.Windows.Forms.Label lblMunicipality;

        public BaseTextBox txtPrefectures;

        public BaseTextBox txtCountry;

        /// <summary>
        /// Required marks exist only for country, prefectures and organization, and they are
        /// positioned at runtime beside their labels.
        /// </summary>
        private System.Windows.Forms.Label lblCountryMark;

        public System.Windows.Forms.Label lblCountry;

        private System.Windows.Forms.Label lblCSRTitle;

        /// <summary>
        /// Horizontal rule beside the title. Its Y is recomputed at runtime from the title label's
        /// height.
        /// </summary>
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;

        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;

        /// <summary>
        /// Range labels show length hints taken from LanguageData.
        /// </summary>
        private System.Windows.Forms.Label lblCountryRange;

        private System.Windows.Forms.Label lblPrefecturesRange;

        private System.Windows.Forms.Label lblMunicipalityRange;

        private System.Windows.Forms.Label lblOrganizationRange;

        private System.Windows.Forms.Label lblDepartmentRange;

        private System.Windows.Forms.Label lblCommonNameRange;

        public System.Windows.Forms.Label lblPrefectures;

        private System.Windows.Forms.Label lblPrefecturesMark;

        private System.Windows.Forms.Label lblOrganizationMark;

        private System.Windows.Forms.Label lblRequiredNotes;

        public SignatureRequest()
        {
            try
            {
                // Must run before the next call, because the fonts, texts and positions set there
                // need these fields. Without it they would be null, and the exception would be
                // caught and reported below.
                this.InitializeComponent();
                InitializeFontAndLabelText();
            }
            catch (Exception ex)
            {
                // Errors are reported rather than rethrown, so the control can still appear partly
                // built.
                SSCommon.MessageError(base.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        private void InitializeFontAndLabelText()
        {
            try
            {
                // Specified a font family
                this.lblCSRTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25f);

                // Every control receives its own Font instance at 9 pt in the shared default
                // family, which replaces the family the designer set.
                lblCountry.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblCountryMark.Font = new Font(SSCommon.g_DefaultFont, 9f);
                txtCountry.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblCountryRange.Font = new Font(SSCommon.g_DefaultFont, 9f);

                lblPrefectures.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblPrefecturesMark.Font = new Font(SSCommon.g_DefaultFont, 9f);
                txtPrefectures.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblPrefecturesRange.Font = new Font(SSCommon.g_DefaultFont, 9f);

                lblMunicipality.Font = new Font(SSCommon.g_DefaultFont, 9f);
                txtMunicipality.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMunicipalityRange.Font = new Font(SSCommon.g_DefaultFont, 9f);

                lblOrganization.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblOrganizationMark.Font = new Font(SSCommon.g_DefaultFont, 9f);
                txtOrganization.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblOrganizationRange.Font = new Font(SSCommon.g_DefaultFont, 9f);

                lblDepartment.Font = new Font(SSCommon.g_DefaultFont, 9f);
                txtDepartment.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblDepartmentRange.Font = new Font(SSCommon.g_DefaultFont, 9f);

                lblCommonName.Font = new Font(SSCommon.g_DefaultFont, 9f);
                txtCommonName.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblCommonNameRange.Font = new Font(SSCommon.g_DefaultFont, 9f);

                lblRequiredNotes.Font = new Font(SSCommon.g_DefaultFont, 9f);
                btnRequestFormation.Font = new Font(SSCommon.g_DefaultFont, 9f);

                // Label of CSR generates
                this.lblCSRTitle.Text = LanguageData.DtlCmnLblTitleMark + MainDataList.TreeMenuNodes["FU_CSR_COUNTRY"].NodeText;

                // Country
                this.lblCountry.Text = LanguageData.FuLblCsrCountry;
                // All three marks use the same caution text. The required-notes label prefixes
                // that same text, so a mark and the note match.
                this.lblCountryMark.Text = LanguageData.DtlCommonLblCaution;
                // Country uses hint 31, prefectures and municipality use hint 32, and
                // organization, department and common name use hint 33.
                this.lblCountryRange.Text = LanguageData.DtlValidation_31;

                // Prefectures
                this.lblPrefectures.Text = LanguageData.FuLblCsrPrefectures;
                this.lblPrefecturesMark.Text = LanguageData.DtlCommonLblCaution;
                this.lblPrefecturesRange.Text = LanguageData.DtlValidation_32;

                // Municipality
                this.lblMunicipality.Text = LanguageData.FuLblCsrMunicipality;
                this.lblMunicipalityRange.Text = LanguageData.DtlValidation_32;

                // Organization
                this.lblOrganization.Text = LanguageData.FuLblCsrOrganization;
                this.lblOrganizationMark.Text = LanguageData.DtlCommonLblCaution;
                this.lblOrganizationRange.Text = LanguageData.DtlValidation_33;

                // Department
                this.lblDepartment.Text = LanguageData.FuLblCsrDepartment;
                this.lblDepartmentRange.Text = LanguageData.DtlValidation_33;

                // Common Name
                this.lblCommonName.Text = LanguageData.FuLblCsrCommonName;
                this.lblCommonNameRange.Text = LanguageData.DtlValidation_33;

                // Required Notes
                lblRequiredNotes.Text = LanguageData.DtlCommonLblCaution + LanguageData.FuLblCsrRequiredNotes;

                // Generate Button
                btnRequestFormation.Text = LanguageData.FuLblCsrBtnRequestFormation;

                // Pixels by which each mark overlaps the end of its label.
                const int MARK_MARGIN = 3;

                //CSR Generate tab
                // Country Label(must)
                var loc = lblCountry.Location;
                var size = lblCountry.Size;
                // The label's size is read after its text and font were replaced, so the mark
                // tracks the new width. Example with the designer values: location (54,58), width
                // 17 gives a mark at (54+17-3, 58) = (68, 58).
                lblCountryMark.Location = new Point(loc.X + size.Width - MARK_MARGIN, loc.Y);

                // Prefectures Label(must)
                loc = lblPrefectures.Location;
                size = lblPrefectures.Size;
                lblPrefecturesMark.Location = new Point(loc.X + size.Width - MARK_MARGIN, loc.Y);

                // Organization Label(must)
                loc = lblOrganization.Location;
                size = lblOrganization.Size;
                lblOrganizationMark.Location = new Point(loc.X + size.Width - MARK_MARGIN, loc.Y);

                // Line title
                this.lineShape1.Y1 = lblCSRTitle.Location.Y + lblCSRTitle.Height / 2;
                // Setting both ends to the same Y keeps the rule horizontal.
                lineShape1.Y2 = lineShape1.Y1;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(base.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed children are released when disposing. The base call still runs in both
            // cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every child control and sets its location, size, tab order and designer-default
        /// text and font, with layout suspended until all are added. Most texts and fonts set here
        /// are overwritten by InitializeFontAndLabelText, and the mark labels are moved again
        /// there.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnRequestFormation = new System.Windows.Forms.Button();
            this.lblCommonName = new System.Windows.Forms.Label();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.lblOrganization = new System.Windows.Forms.Label();
            this.lblMunicipality = new System.Windows.Forms.Label();
            this.lblPrefectures = new System.Windows.Forms.Label();
            this.lblCountryMark = new System.Windows.Forms.Label();
            this.lblCountry = new System.Windows.Forms.Label();
            this.lblCSRTitle = new System.Windows.Forms.Label();
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lblCountryRange = new System.Windows.Forms.Label();
            this.lblPrefecturesRange = new System.Windows.Forms.Label();
            this.lblMunicipalityRange = new System.Windows.Forms.Label();
            this.lblOrganizationRange = new System.Windows.Forms.Label();
            this.lblDepartmentRange = new System.Windows.Forms.Label();
            this.lblCommonNameRange = new System.Windows.Forms.Label();
            this.txtCommonName = new SupportTool.Controls.BaseTextBox();
            this.txtDepartment = new SupportTool.Controls.BaseTextBox();
            this.txtOrganization = new SupportTool.Controls.BaseTextBox();
            this.txtMunicipality = new SupportTool.Controls.BaseTextBox();
            this.txtPrefectures = new SupportTool.Controls.BaseTextBox();
            this.txtCountry = new SupportTool.Controls.BaseTextBox();
            this.lblPrefecturesMark = new System.Windows.Forms.Label();
            this.lblOrganizationMark = new System.Windows.Forms.Label();
            this.lblRequiredNotes = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnRequestFormation
            // 
            this.btnRequestFormation.AutoSize = true;
            this.btnRequestFormation.BackColor = System.Drawing.Color.Transparent;
            this.btnRequestFormation.Location = new System.Drawing.Point(510, 248);
            this.btnRequestFormation.Name = "btnRequestFormation";
            this.btnRequestFormation.Size = new System.Drawing.Size(88, 23);
            this.btnRequestFormation.TabIndex = 24;
            this.btnRequestFormation.Text = "生成";
            this.btnRequestFormation.UseVisualStyleBackColor = false;
            // 
            // lblCommonName
            // 
            this.lblCommonName.AutoSize = true;
            this.lblCommonName.Location = new System.Drawing.Point(54, 204);
            this.lblCommonName.Name = "lblCommonName";
            this.lblCommonName.Size = new System.Drawing.Size(49, 12);
            this.lblCommonName.TabIndex = 20;
            this.lblCommonName.Text = "ｺﾓﾝﾈｰﾑ";
            // 
            // lblDepartment
            // 
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.Location = new System.Drawing.Point(54, 175);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(29, 12);
            this.lblDepartment.TabIndex = 17;
            this.lblDepartment.Text = "部門";
            // 
            // lblOrganization
            // 
            this.lblOrganization.AutoSize = true;
            this.lblOrganization.Location = new System.Drawing.Point(54, 145);
            this.lblOrganization.Name = "lblOrganization";
            this.lblOrganization.Size = new System.Drawing.Size(29, 12);
            this.lblOrganization.TabIndex = 13;
            this.lblOrganization.Text = "組織";
            // 
            // lblMunicipality
            // 
            this.lblMunicipality.AutoSize = true;
            this.lblMunicipality.Location = new System.Drawing.Point(54, 116);
            this.lblMunicipality.Name = "lblMunicipality";
            this.lblMunicipality.Size = new System.Drawing.Size(53, 12);
            this.lblMunicipality.TabIndex = 10;
            this.lblMunicipality.Text = "市区町村";
            // 
            // lblPrefectures
            // 
            this.lblPrefectures.AutoSize = true;
            this.lblPrefectures.Location = new System.Drawing.Point(54, 88);
            this.lblPrefectures.Name = "lblPrefectures";
            this.lblPrefectures.Size = new System.Drawing.Size(53, 12);
            this.lblPrefectures.TabIndex = 6;
            this.lblPrefectures.Text = "都道府県";
            // 
            // lblCountryMark
            // 
            this.lblCountryMark.AutoSize = true;
            this.lblCountryMark.BackColor = System.Drawing.Color.LightYellow;
            this.lblCountryMark.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblCountryMark.ForeColor = System.Drawing.Color.Red;
            this.lblCountryMark.Location = new System.Drawing.Point(78, 58);
            this.lblCountryMark.Name = "lblCountryMark";
            this.lblCountryMark.Size = new System.Drawing.Size(19, 12);
            this.lblCountryMark.TabIndex = 3;
            this.lblCountryMark.Text = "(*)";
            this.lblCountryMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCountry
            // 
            this.lblCountry.AutoSize = true;
            this.lblCountry.Location = new System.Drawing.Point(54, 58);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(17, 12);
            this.lblCountry.TabIndex = 2;
            this.lblCountry.Text = "国";
            // 
            // lblCSRTitle
            // 
            this.lblCSRTitle.AutoSize = true;
            this.lblCSRTitle.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCSRTitle.ForeColor = System.Drawing.Color.Blue;
            this.lblCSRTitle.Location = new System.Drawing.Point(24, 20);
            this.lblCSRTitle.Name = "lblCSRTitle";
            this.lblCSRTitle.Size = new System.Drawing.Size(156, 19);
            this.lblCSRTitle.TabIndex = 1;
            this.lblCSRTitle.Text = "●署名ﾘｸｴｽﾄ生成";
            // 
            // lineShape1
            // 
            this.lineShape1.BorderColor = System.Drawing.Color.Blue;
            this.lineShape1.Name = "lineShape1";
            this.lineShape1.X1 = 70;
            this.lineShape1.X2 = 1380;
            this.lineShape1.Y1 = 30;
            this.lineShape1.Y2 = 30;
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Location = new System.Drawing.Point(0, 0);
            this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.lineShape1});
            this.shapeContainer1.Size = new System.Drawing.Size(1380, 274);
            this.shapeContainer1.TabIndex = 0;
            this.shapeContainer1.TabStop = false;
            // 
            // lblCountryRange
            // 
            this.lblCountryRange.AutoSize = true;
            this.lblCountryRange.ForeColor = System.Drawing.Color.Red;
            this.lblCountryRange.Location = new System.Drawing.Point(619, 58);
            this.lblCountryRange.Name = "lblCountryRange";
            this.lblCountryRange.Size = new System.Drawing.Size(157, 12);
            this.lblCountryRange.TabIndex = 5;
            this.lblCountryRange.Text = "全角0-20文字、半角0-40文字";
            // 
            // lblPrefecturesRange
            // 
            this.lblPrefecturesRange.AutoSize = true;
            this.lblPrefecturesRange.ForeColor = System.Drawing.Color.Red;
            this.lblPrefecturesRange.Location = new System.Drawing.Point(619, 88);
            this.lblPrefecturesRange.Name = "lblPrefecturesRange";
            this.lblPrefecturesRange.Size = new System.Drawing.Size(157, 12);
            this.lblPrefecturesRange.TabIndex = 9;
            this.lblPrefecturesRange.Text = "全角0-20文字、半角0-40文字";
            // 
            // lblMunicipalityRange
            // 
            this.lblMunicipalityRange.AutoSize = true;
            this.lblMunicipalityRange.ForeColor = System.Drawing.Color.Red;
            this.lblMunicipalityRange.Location = new System.Drawing.Point(619, 116);
            this.lblMunicipalityRange.Name = "lblMunicipalityRange";
            this.lblMunicipalityRange.Size = new System.Drawing.Size(157, 12);
            this.lblMunicipalityRange.TabIndex = 12;
            this.lblMunicipalityRange.Text = "全角0-20文字、半角0-40文字";
            // 
            // lblOrganizationRange
            // 
            this.lblOrganizationRange.AutoSize = true;
            this.lblOrganizationRange.ForeColor = System.Drawing.Color.Red;
            this.lblOrganizationRange.Location = new System.Drawing.Point(619, 145);
            this.lblOrganizationRange.Name = "lblOrganizationRange";
            this.lblOrganizationRange.Size = new System.Drawing.Size(157, 12);
            this.lblOrganizationRange.TabIndex = 16;
            this.lblOrganizationRange.Text = "全角0-20文字、半角0-40文字";
            // 
            // lblDepartmentRange
            // 
            this.lblDepartmentRange.AutoSize = true;
            this.lblDepartmentRange.ForeColor = System.Drawing.Color.Red;
            this.lblDepartmentRange.Location = new System.Drawing.Point(619, 175);
            this.lblDepartmentRange.Name = "lblDepartmentRange";
            this.lblDepartmentRange.Size = new System.Drawing.Size(157, 12);
            this.lblDepartmentRange.TabIndex = 19;
            this.lblDepartmentRange.Text = "全角0-20文字、半角0-40文字";
            // 
            // lblCommonNameRange
            // 
            this.lblCommonNameRange.AutoSize = true;
            this.lblCommonNameRange.ForeColor = System.Drawing.Color.Red;
            this.lblCommonNameRange.Location = new System.Drawing.Point(619, 204);
            this.lblCommonNameRange.Name = "lblCommonNameRange";
            this.lblCommonNameRange.Size = new System.Drawing.Size(157, 12);
            this.lblCommonNameRange.TabIndex = 22;
            this.lblCommonNameRange.Text = "全角0-20文字、半角0-40文字";
            // 
            // txtCommonName
            // 
            this.txtCommonName.InputMask = "";
            this.txtCommonName.KeyName = "";
            this.txtCommonName.Location = new System.Drawing.Point(255, 201);
            this.txtCommonName.Name = "txtCommonName";
            this.txtCommonName.Size = new System.Drawing.Size(343, 19);
            this.txtCommonName.TabIndex = 21;
            // 
            // txtDepartment
            // 
            this.txtDepartment.InputMask = "";
            this.txtDepartment.KeyName = "";
            this.txtDepartment.Location = new System.Drawing.Point(255, 172);
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.Size = new System.Drawing.Size(343, 19);
            this.txtDepartment.TabIndex = 18;
            // 
            // txtOrganization
            // 
            this.txtOrganization.InputMask = "";
            this.txtOrganization.KeyName = "";
            this.txtOrganization.Location = new System.Drawing.Point(255, 142);
            this.txtOrganization.Name = "txtOrganization";
            this.txtOrganization.Size = new System.Drawing.Size(343, 19);
            this.txtOrganization.TabIndex = 15;
            // 
            // txtMunicipality
            // 
            this.txtMunicipality.InputMask = "";
            this.txtMunicipality.KeyName = "";
            this.txtMunicipality.Location = new System.Drawing.Point(255, 113);
            this.txtMunicipality.Name = "txtMunicipality";
            this.txtMunicipality.Size = new System.Drawing.Size(343, 19);
            this.txtMunicipality.TabIndex = 11;
            // 
            // txtPrefectures
            // 
            this.txtPrefectures.InputMask = "";
            this.txtPrefectures.KeyName = "";
            this.txtPrefectures.Location = new System.Drawing.Point(255, 85);
            this.txtPrefectures.Name = "txtPrefectures";
            this.txtPrefectures.Size = new System.Drawing.Size(343, 19);
            this.txtPrefectures.TabIndex = 8;
            // 
            // txtCountry
            // 
            this.txtCountry.InputMask = "";
            this.txtCountry.KeyName = "";
            this.txtCountry.Location = new System.Drawing.Point(255, 57);
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Size = new System.Drawing.Size(343, 19);
            this.txtCountry.TabIndex = 4;
            // 
            // lblPrefecturesMark
            // 
            this.lblPrefecturesMark.AutoSize = true;
            this.lblPrefecturesMark.BackColor = System.Drawing.Color.LightYellow;
            this.lblPrefecturesMark.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblPrefecturesMark.ForeColor = System.Drawing.Color.Red;
            this.lblPrefecturesMark.Location = new System.Drawing.Point(113, 88);
            this.lblPrefecturesMark.Name = "lblPrefecturesMark";
            this.lblPrefecturesMark.Size = new System.Drawing.Size(19, 12);
            this.lblPrefecturesMark.TabIndex = 7;
            this.lblPrefecturesMark.Text = "(*)";
            this.lblPrefecturesMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOrganizationMark
            // 
            this.lblOrganizationMark.AutoSize = true;
            this.lblOrganizationMark.BackColor = System.Drawing.Color.LightYellow;
            this.lblOrganizationMark.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblOrganizationMark.ForeColor = System.Drawing.Color.Red;
            this.lblOrganizationMark.Location = new System.Drawing.Point(89, 145);
            this.lblOrganizationMark.Name = "lblOrganizationMark";
            this.lblOrganizationMark.Size = new System.Drawing.Size(19, 12);
            this.lblOrganizationMark.TabIndex = 14;
            this.lblOrganizationMark.Text = "(*)";
            this.lblOrganizationMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRequiredNotes
            // 
            this.lblRequiredNotes.AutoSize = true;
            this.lblRequiredNotes.ForeColor = System.Drawing.Color.Red;
            this.lblRequiredNotes.Location = new System.Drawing.Point(54, 231);
            this.lblRequiredNotes.Name = "lblRequiredNotes";
            this.lblRequiredNotes.Size = new System.Drawing.Size(231, 12);
            this.lblRequiredNotes.TabIndex = 23;
            this.lblRequiredNotes.Text = "(*)署名ﾘｸｴｽﾄ生成時に入力必須な項目です。";
            // 
            // SignatureRequest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.Controls.Add(this.lblRequiredNotes);
            this.Controls.Add(this.lblOrganizationMark);
            this.Controls.Add(this.lblPrefecturesMark);
            this.Controls.Add(this.lblCommonNameRange);
            this.Controls.Add(this.lblDepartmentRange);
            this.Controls.Add(this.lblOrganizationRange);
            this.Controls.Add(this.lblMunicipalityRange);
            this.Controls.Add(this.lblPrefecturesRange);
            this.Controls.Add(this.lblCountryRange);
            this.Controls.Add(this.btnRequestFormation);
            this.Controls.Add(this.txtCommonName);
            this.Controls.Add(this.lblCommonName);
            this.Controls.Add(this.txtDepartment);
            this.Controls.Add(this.lblDepartment);
            this.Controls.Add(this.txtOrganization);
            this.Controls.Add(this.lblOrganization);
            this.Controls.Add(this.txtMunicipality);
            this.Controls.Add(this.lblMunicipality);
            this.Controls.Add(this.txtPrefectures);
            this.Controls.Add(this.lblPrefectures);
            this.Controls.Add(this.txtCountry);
            this.Controls.Add(this.lblCountryMark);
            this.Controls.Add(this.lblCountry);
            this.Controls.Add(this.lblCSRTitle);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "SignatureRequest";
            this.Size = new System.Drawing.Size(1380, 274);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
