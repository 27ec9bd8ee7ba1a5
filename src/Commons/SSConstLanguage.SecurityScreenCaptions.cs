/*
 * Stores a set of text values on SSConstLanguage, each behind a public read/write string property
 * that reads and writes only the m_ field of the same name. Their names mark them as screen
 * labels, grouped by the Fu, Ts and Ds prefixes and by subject: chime, Csr, Https, Ieee802, screen
 * mode, receipt, toilet link, absence, delay and schedule transfer, lock, short buttons, privacy
 * and sound volume. No getter computes, looks up or falls back to anything, and no setter checks,
 * trims, converts or rejects its input, so null comes back exactly as it was stored. No property
 * touches another's field and none takes a lock. There is no required call order, but a getter
 * returns whatever the field held since construction until some caller assigns it.
 */
#region "using"


#endregion "using"

namespace SupportTool.Commons
{
    public partial class SSConstLanguage

    {
        #region "プロパティ"

        /// <summary>
        /// FuLblChimeIndividualSchedule opens the Chime members. Like every property in this
        /// region, it is a direct pass-through to its own field, so the last value assigned is the
        /// value read.
        /// </summary>
        public string FuLblChimeIndividualSchedule
        {
            get
            {
                // No default or substitute text is supplied here. Before the first assignment,
                // this returns whatever the field held when the instance was built.
                return this.m_FuLblChimeIndividualSchedule;
            }
            set
            {
                // The incoming string is stored as given. .NET strings are immutable, so nothing
                // the caller does afterwards can change the stored text; only another assignment
                // can.
                this.m_FuLblChimeIndividualSchedule = value;
            }
        }

        /// <summary>
        /// The start-time caption is only a string here. Nothing parses it as a time, so any format
        /// a caller stores is returned unchanged.
        /// </summary>
        public string FuLblChimeStartTime
        {
            get
            {
                return this.m_FuLblChimeStartTime;
            }
            set
            {
                this.m_FuLblChimeStartTime = value;
            }
        }

        /// <summary>
        /// Assigning FuLblChimeSound changes only m_FuLblChimeSound. The schedule, start-time and
        /// list-title captions keep their own values.
        /// </summary>
        public string FuLblChimeSound
        {
            get
            {
                return this.m_FuLblChimeSound;
            }
            set
            {
                this.m_FuLblChimeSound = value;
            }
        }

        /// <summary>
        /// The add-button text and the list title below are separate fields. Changing one never
        /// updates the other, so a caller refreshing the chime texts must set each.
        /// </summary>
        public string FuLblChimeBtnAdd
        {
            get
            {
                return this.m_FuLblChimeBtnAdd;
            }
            set
            {
                this.m_FuLblChimeBtnAdd = value;
            }
        }

        /// <summary>
        /// Ends the Chime members. The getter does not rebuild or format the title; it returns the
        /// stored string exactly.
        /// </summary>
        public string FuLblChimeIndividualListTitle
        {
            get
            {
                return this.m_FuLblChimeIndividualListTitle;
            }
            set
            {
                this.m_FuLblChimeIndividualListTitle = value;
            }
        }

        /// <summary>
        /// The Csr members run from FuLblCsrCountry through FuLblCsrRequiredNotes. Each has its own
        /// field, so loading the group means assigning every member the caller wants filled.
        /// </summary>
        public string FuLblCsrCountry
        {
            get
            {
                return this.m_FuLblCsrCountry;
            }
            set
            {
                this.m_FuLblCsrCountry = value;
            }
        }

        /// <summary>
        /// FuLblCsrPrefectures is independent of FuLblCsrCountry. Setting the country caption does
        /// not change or clear this one.
        /// </summary>
        public string FuLblCsrPrefectures
        {
            get
            {
                return this.m_FuLblCsrPrefectures;
            }
            set
            {
                this.m_FuLblCsrPrefectures = value;
            }
        }

        /// <summary>
        /// Same pass-through pattern as its neighbours. An empty or null assignment is kept as is
        /// and returned on the next read.
        /// </summary>
        public string FuLblCsrMunicipality
        {
            get
            {
                return this.m_FuLblCsrMunicipality;
            }
            set
            {
                this.m_FuLblCsrMunicipality = value;
            }
        }

        /// <summary>
        /// FuLblCsrOrganization and FuLblCsrDepartment below are stored apart, so the two can hold
        /// unrelated text without either overwriting the other.
        /// </summary>
        public string FuLblCsrOrganization
        {
            get
            {
                return this.m_FuLblCsrOrganization;
            }
            set
            {
                this.m_FuLblCsrOrganization = value;
            }
        }

        public string FuLblCsrDepartment
        {
            get
            {
                return this.m_FuLblCsrDepartment;
            }
            set
            {
                this.m_FuLblCsrDepartment = value;
            }
        }

        /// <summary>
        /// The common-name caption is a plain string. Its length and characters are not limited by
        /// this property.
        /// </summary>
        public string FuLblCsrCommonName
        {
            get
            {
                return this.m_FuLblCsrCommonName;
            }
            set
            {
                this.m_FuLblCsrCommonName = value;
            }
        }

        /// <summary>
        /// The button caption is read back verbatim. No accelerator or formatting characters are
        /// added or removed here.
        /// </summary>
        public string FuLblCsrBtnRequestFormation
        {
            get
            {
                return this.m_FuLblCsrBtnRequestFormation;
            }
            set
            {
                this.m_FuLblCsrBtnRequestFormation = value;
            }
        }

        /// <summary>
        /// Notes text is stored whole. Because the setter does no trimming or length limit,
        /// multi-line or long text survives a set/get round trip unchanged.
        /// </summary>
        public string FuLblCsrRequiredNotes
        {
            get
            {
                return this.m_FuLblCsrRequiredNotes;
            }
            set
            {
                this.m_FuLblCsrRequiredNotes = value;
            }
        }

        /// <summary>
        /// FuLblHttpsServerCertificate, FuLblHttpsCaCertificate and FuLblHttps each use their own
        /// field. FuLblHttps is not derived from the two certificate captions, and changing them
        /// does not alter it.
        /// </summary>
        public string FuLblHttpsServerCertificate
        {
            get
            {
                return this.m_FuLblHttpsServerCertificate;
            }
            set
            {
                this.m_FuLblHttpsServerCertificate = value;
            }
        }

        /// <summary>
        /// Independent of the server-certificate caption above. Reading one never reads the other's
        /// field.
        /// </summary>
        public string FuLblHttpsCaCertificate
        {
            get
            {
                return this.m_FuLblHttpsCaCertificate;
            }
            set
            {
                this.m_FuLblHttpsCaCertificate = value;
            }
        }

        /// <summary>
        /// FuLblHttps returns m_FuLblHttps and nothing else. A caller wanting a combined heading
        /// must assemble it from the separate properties.
        /// </summary>
        public string FuLblHttps
        {
            get
            {
                return this.m_FuLblHttps;
            }
            set
            {
                this.m_FuLblHttps = value;
            }
        }

        /// <summary>
        /// The Ieee802 members start here and end with FuLblIeee802Setting. Nothing refreshes them
        /// automatically, so each holds the last assigned value until a caller replaces it.
        /// </summary>
        public string FuLblIeee802
        {
            get
            {
                return this.m_FuLblIeee802;
            }
            set
            {
                this.m_FuLblIeee802 = value;
            }
        }

        /// <summary>
        /// The attention text is returned exactly as stored, so any line breaks in it come back
        /// unchanged.
        /// </summary>
        public string FuLblIeee802Attention
        {
            get
            {
                return this.m_FuLblIeee802Attention;
            }
            set
            {
                this.m_FuLblIeee802Attention = value;
            }
        }

        /// <summary>
        /// FuLblIeee802RdoUse and FuLblIeee802RdoNotUse are a pair held in two fields. Setting one
        /// does not clear or alter the other, so both must be assigned to show both options.
        /// </summary>
        public string FuLblIeee802RdoUse
        {
            get
            {
                return this.m_FuLblIeee802RdoUse;
            }
            set
            {
                this.m_FuLblIeee802RdoUse = value;
            }
        }

        public string FuLblIeee802RdoNotUse
        {
            get
            {
                return this.m_FuLblIeee802RdoNotUse;
            }
            set
            {
                this.m_FuLblIeee802RdoNotUse = value;
            }
        }

        /// <summary>
        /// The EapSystem caption and its two options, RdoTls and RdoPeap below, are three separate
        /// fields. Updating the heading leaves the option texts as they were.
        /// </summary>
        public string FuLblIeee802EapSystem
        {
            get
            {
                return this.m_FuLblIeee802EapSystem;
            }
            set
            {
                this.m_FuLblIeee802EapSystem = value;
            }
        }

        /// <summary>
        /// Paired with FuLblIeee802EapSystemRdoPeap. Neither setter reads the other's field, so
        /// nothing keeps their texts consistent.
        /// </summary>
        public string FuLblIeee802EapSystemRdoTls
        {
            get
            {
                return this.m_FuLblIeee802EapSystemRdoTls;
            }
            set
            {
                this.m_FuLblIeee802EapSystemRdoTls = value;
            }
        }

        public string FuLblIeee802EapSystemRdoPeap
        {
            get
            {
                return this.m_FuLblIeee802EapSystemRdoPeap;
            }
            set
            {
                this.m_FuLblIeee802EapSystemRdoPeap = value;
            }
        }

        /// <summary>
        /// The user-name caption is stored unmodified. No trimming of surrounding spaces takes
        /// place on set or get.
        /// </summary>
        public string FuLblIeee802EapUserName
        {
            get
            {
                return this.m_FuLblIeee802EapUserName;
            }
            set
            {
                this.m_FuLblIeee802EapUserName = value;
            }
        }

        /// <summary>
        /// Like its neighbours, this stores the string it is given and returns it without masking
        /// or transformation.
        /// </summary>
        public string FuLblIeee802EapPassword
        {
            get
            {
                return this.m_FuLblIeee802EapPassword;
            }
            set
            {
                this.m_FuLblIeee802EapPassword = value;
            }
        }

        /// <summary>
        /// The CA and client authentication captions are separate fields. Setting
        /// FuLblIeee802CaAuthentication does not touch FuLblIeee802ClientAuthentication.
        /// </summary>
        public string FuLblIeee802CaAuthentication
        {
            get
            {
                return this.m_FuLblIeee802CaAuthentication;
            }
            set
            {
                this.m_FuLblIeee802CaAuthentication = value;
            }
        }

        public string FuLblIeee802ClientAuthentication
        {
            get
            {
                return this.m_FuLblIeee802ClientAuthentication;
            }
            set
            {
                this.m_FuLblIeee802ClientAuthentication = value;
            }
        }

        /// <summary>
        /// Independent of the client authentication caption above. Each has its own backing field.
        /// </summary>
        public string FuLblIeee802ClientPrivateKey
        {
            get
            {
                return this.m_FuLblIeee802ClientPrivateKey;
            }
            set
            {
                this.m_FuLblIeee802ClientPrivateKey = value;
            }
        }

        /// <summary>
        /// The delete-button caption has its own field. It is not shared with FuLblToiletLinkDelete
        /// or any other delete text in this class.
        /// </summary>
        public string FuLblIeee802BtnDelete
        {
            get
            {
                return this.m_FuLblIeee802BtnDelete;
            }
            set
            {
                this.m_FuLblIeee802BtnDelete = value;
            }
        }

        /// <summary>
        /// Closes the Ieee802 members. It holds its own text and is not built from the other
        /// Ieee802 properties.
        /// </summary>
        public string FuLblIeee802Setting
        {
            get
            {
                return this.m_FuLblIeee802Setting;
            }
            set
            {
                this.m_FuLblIeee802Setting = value;
            }
        }

        /// <summary>
        /// The screen-mode members begin here. FuLblScreenMode and FuLblScreenModeSetting are two
        /// fields, so a caller may give them different text.
        /// </summary>
        public string FuLblScreenMode
        {
            get
            {
                return this.m_FuLblScreenMode;
            }
            set
            {
                this.m_FuLblScreenMode = value;
            }
        }

        public string FuLblScreenModeSetting
        {
            get
            {
                return this.m_FuLblScreenModeSetting;
            }
            set
            {
                this.m_FuLblScreenModeSetting = value;
            }
        }

        /// <summary>
        /// RdoNormal and RdoReception, below, are a two-option pair stored apart. Assigning one
        /// leaves the other untouched.
        /// </summary>
        public string FuLblScreenModeRdoNormal
        {
            get
            {
                return this.m_FuLblScreenModeRdoNormal;
            }
            set
            {
                this.m_FuLblScreenModeRdoNormal = value;
            }
        }

        public string FuLblScreenModeRdoReception
        {
            get
            {
                return this.m_FuLblScreenModeRdoReception;
            }
            set
            {
                this.m_FuLblScreenModeRdoReception = value;
            }
        }

        /// <summary>
        /// The normal-mode setting caption does not depend on the screen-mode properties above. Its
        /// value changes only through this setter.
        /// </summary>
        public string FuLblNormalModeSetting
        {
            get
            {
                return this.m_FuLblNormalModeSetting;
            }
            set
            {
                this.m_FuLblNormalModeSetting = value;
            }
        }

        /// <summary>
        /// FuLblScreenTop has two numbered options, Rdo1 and Rdo2. The digits exist only in the
        /// names; nothing indexes them, so each must be reached by its property name rather than by
        /// a number.
        /// </summary>
        public string FuLblScreenTop
        {
            get
            {
                return this.m_FuLblScreenTop;
            }
            set
            {
                this.m_FuLblScreenTop = value;
            }
        }

        public string FuLblScreenTopRdo1
        {
            get
            {
                return this.m_FuLblScreenTopRdo1;
            }
            set
            {
                this.m_FuLblScreenTopRdo1 = value;
            }
        }

        public string FuLblScreenTopRdo2
        {
            get
            {
                return this.m_FuLblScreenTopRdo2;
            }
            set
            {
                this.m_FuLblScreenTopRdo2 = value;
            }
        }

        /// <summary>
        /// The Receipt members run from here to FuLblReceiptImageDeleteNotes. Each one reads and
        /// writes only its own m_ field.
        /// </summary>
        public string FuLblReceiptModeSetting
        {
            get
            {
                return this.m_FuLblReceiptModeSetting;
            }
            set
            {
                this.m_FuLblReceiptModeSetting = value;
            }
        }

        /// <summary>
        /// The colour caption and its White and Black options are three independent fields.
        /// Changing the heading does not rename the options.
        /// </summary>
        public string FuLblReceiptScreenColor
        {
            get
            {
                return this.m_FuLblReceiptScreenColor;
            }
            set
            {
                this.m_FuLblReceiptScreenColor = value;
            }
        }

        /// <summary>
        /// Paired with FuLblReceiptScreenColorRdoBlack. Nothing here enforces that the two differ
        /// or that both are set.
        /// </summary>
        public string FuLblReceiptScreenColorRdoWhite
        {
            get
            {
                return this.m_FuLblReceiptScreenColorRdoWhite;
            }
            set
            {
                this.m_FuLblReceiptScreenColorRdoWhite = value;
            }
        }

        public string FuLblReceiptScreenColorRdoBlack
        {
            get
            {
                return this.m_FuLblReceiptScreenColorRdoBlack;
            }
            set
            {
                this.m_FuLblReceiptScreenColorRdoBlack = value;
            }
        }

        /// <summary>
        /// The layout caption has three numbered options, Rdo1 to Rdo3. They are separate
        /// properties with no collection behind them, so adding a fourth means adding another
        /// property and field.
        /// </summary>
        public string FuLblReceiptScreenLayout
        {
            get
            {
                return this.m_FuLblReceiptScreenLayout;
            }
            set
            {
                this.m_FuLblReceiptScreenLayout = value;
            }
        }

        public string FuLblReceiptScreenLayoutRdo1
        {
            get
            {
                return this.m_FuLblReceiptScreenLayoutRdo1;
            }
            set
            {
                this.m_FuLblReceiptScreenLayoutRdo1 = value;
            }
        }

        public string FuLblReceiptScreenLayoutRdo2
        {
            get
            {
                return this.m_FuLblReceiptScreenLayoutRdo2;
            }
            set
            {
                this.m_FuLblReceiptScreenLayoutRdo2 = value;
            }
        }

        public string FuLblReceiptScreenLayoutRdo3
        {
            get
            {
                return this.m_FuLblReceiptScreenLayoutRdo3;
            }
            set
            {
                this.m_FuLblReceiptScreenLayoutRdo3 = value;
            }
        }

        /// <summary>
        /// The company-name area caption is stored separately from the input-text and range
        /// captions that follow. Each needs its own assignment.
        /// </summary>
        public string FuLblReceiptCompanyNameSpace
        {
            get
            {
                return this.m_FuLblReceiptCompanyNameSpace;
            }
            set
            {
                this.m_FuLblReceiptCompanyNameSpace = value;
            }
        }

        public string FuLblCompanyReceiptInputText
        {
            get
            {
                return this.m_FuLblCompanyReceiptInputText;
            }
            set
            {
                this.m_FuLblCompanyReceiptInputText = value;
            }
        }

        /// <summary>
        /// The range caption is a string only. No numeric minimum or maximum is stored or enforced
        /// by this property, so it cannot be used to validate input.
        /// </summary>
        public string FuLblReceiptNameTextRange
        {
            get
            {
                return this.m_FuLblReceiptNameTextRange;
            }
            set
            {
                this.m_FuLblReceiptNameTextRange = value;
            }
        }

        /// <summary>
        /// The font-size caption and the font-size range caption below are independent. Updating
        /// one does not check or change the other.
        /// </summary>
        public string FuLblReceiptFontSize
        {
            get
            {
                return this.m_FuLblReceiptFontSize;
            }
            set
            {
                this.m_FuLblReceiptFontSize = value;
            }
        }

        public string FuLblReceiptFontSizeRange
        {
            get
            {
                return this.m_FuLblReceiptFontSizeRange;
            }
            set
            {
                this.m_FuLblReceiptFontSizeRange = value;
            }
        }

        public string FuLblReceiptFontWeight
        {
            get
            {
                return this.m_FuLblReceiptFontWeight;
            }
            set
            {
                this.m_FuLblReceiptFontWeight = value;
            }
        }

        /// <summary>
        /// Normal and Bold are two fields. Neither setter affects the other, and no default is
        /// applied to either.
        /// </summary>
        public string FuLblReceiptFontWeightRdoNormal
        {
            get
            {
                return this.m_FuLblReceiptFontWeightRdoNormal;
            }
            set
            {
                this.m_FuLblReceiptFontWeightRdoNormal = value;
            }
        }

        public string FuLblReceiptFontWeightRdoBold
        {
            get
            {
                return this.m_FuLblReceiptFontWeightRdoBold;
            }
            set
            {
                this.m_FuLblReceiptFontWeightRdoBold = value;
            }
        }

        /// <summary>
        /// The font-colour caption has two numbered options, Rdo1 and Rdo2. As with the other
        /// numbered options, the number exists only in the name.
        /// </summary>
        public string FuLblReceiptFontColor
        {
            get
            {
                return this.m_FuLblReceiptFontColor;
            }
            set
            {
                this.m_FuLblReceiptFontColor = value;
            }
        }

        public string FuLblReceiptFontColorRdo1
        {
            get
            {
                return this.m_FuLblReceiptFontColorRdo1;
            }
            set
            {
                this.m_FuLblReceiptFontColorRdo1 = value;
            }
        }

        public string FuLblReceiptFontColorRdo2
        {
            get
            {
                return this.m_FuLblReceiptFontColorRdo2;
            }
            set
            {
                this.m_FuLblReceiptFontColorRdo2 = value;
            }
        }

        /// <summary>
        /// The greeting members mirror the company-name ones but use their own fields. Setting a
        /// greeting caption never changes a company-name caption.
        /// </summary>
        public string FuLblReceiptGreetingSpace
        {
            get
            {
                return this.m_FuLblReceiptGreetingSpace;
            }
            set
            {
                this.m_FuLblReceiptGreetingSpace = value;
            }
        }

        public string FuLblGreetingReceiptInputText
        {
            get
            {
                return this.m_FuLblGreetingReceiptInputText;
            }
            set
            {
                this.m_FuLblGreetingReceiptInputText = value;
            }
        }

        public string FuLblReceiptGreetingTextRange
        {
            get
            {
                return this.m_FuLblReceiptGreetingTextRange;
            }
            set
            {
                this.m_FuLblReceiptGreetingTextRange = value;
            }
        }

        /// <summary>
        /// FuLblReceiptGreetingFontSizeRange is separate from FuLblReceiptFontSizeRange above, so
        /// the two range captions can hold different text.
        /// </summary>
        public string FuLblReceiptGreetingFontSizeRange
        {
            get
            {
                return this.m_FuLblReceiptGreetingFontSizeRange;
            }
            set
            {
                this.m_FuLblReceiptGreetingFontSizeRange = value;
            }
        }

        /// <summary>
        /// FuLblReceiptImage, FuLblReceiptImage1 and FuLblReceiptImage2 are three distinct fields.
        /// The numbered ones are not derived from the unnumbered caption.
        /// </summary>
        public string FuLblReceiptImage
        {
            get
            {
                return this.m_FuLblReceiptImage;
            }
            set
            {
                this.m_FuLblReceiptImage = value;
            }
        }

        public string FuLblReceiptImage1
        {
            get
            {
                return this.m_FuLblReceiptImage1;
            }
            set
            {
                this.m_FuLblReceiptImage1 = value;
            }
        }

        public string FuLblReceiptImage2
        {
            get
            {
                return this.m_FuLblReceiptImage2;
            }
            set
            {
                this.m_FuLblReceiptImage2 = value;
            }
        }

        /// <summary>
        /// The image-space caption is independent of the image captions above and keeps its value
        /// when they change.
        /// </summary>
        public string FuLblReceiptImageSpace
        {
            get
            {
                return this.m_FuLblReceiptImageSpace;
            }
            set
            {
                this.m_FuLblReceiptImageSpace = value;
            }
        }

        /// <summary>
        /// The delete-checkbox caption has its own field. It is not the same text as
        /// FuLblReceiptImageDeleteNotes further down.
        /// </summary>
        public string FuLblReceiptChbDelete
        {
            get
            {
                return this.m_FuLblReceiptChbDelete;
            }
            set
            {
                this.m_FuLblReceiptChbDelete = value;
            }
        }

        /// <summary>
        /// FuLblReceiptButtonFunc and the numbered FuLblReceiptButtonFunc1 to
        /// FuLblReceiptButtonFunc4 are five separate properties. Nothing iterates or counts them,
        /// so every one is assigned individually.
        /// </summary>
        public string FuLblReceiptButtonFunc
        {
            get
            {
                return this.m_FuLblReceiptButtonFunc;
            }
            set
            {
                this.m_FuLblReceiptButtonFunc = value;
            }
        }

        public string FuLblReceiptButtonFunc1
        {
            get
            {
                return this.m_FuLblReceiptButtonFunc1;
            }
            set
            {
                this.m_FuLblReceiptButtonFunc1 = value;
            }
        }

        public string FuLblReceiptButtonFunc2
        {
            get
            {
                return this.m_FuLblReceiptButtonFunc2;
            }
            set
            {
                this.m_FuLblReceiptButtonFunc2 = value;
            }
        }

        public string FuLblReceiptButtonFunc3
        {
            get
            {
                return this.m_FuLblReceiptButtonFunc3;
            }
            set
            {
                this.m_FuLblReceiptButtonFunc3 = value;
            }
        }

        public string FuLblReceiptButtonFunc4
        {
            get
            {
                return this.m_FuLblReceiptButtonFunc4;
            }
            set
            {
                this.m_FuLblReceiptButtonFunc4 = value;
            }
        }

        /// <summary>
        /// The general-guide name caption and the selection captions that follow are stored apart.
        /// A caller may set any subset, and unset ones keep their prior field value.
        /// </summary>
        public string FuLblReceiptGeneralGuideName
        {
            get
            {
                return this.m_FuLblReceiptGeneralGuideName;
            }
            set
            {
                this.m_FuLblReceiptGeneralGuideName = value;
            }
        }

        public string FuLblReceiptNameSelectName
        {
            get
            {
                return this.m_FuLblReceiptNameSelectName;
            }
            set
            {
                this.m_FuLblReceiptNameSelectName = value;
            }
        }

        public string FuLblReceiptListSelectName
        {
            get
            {
                return this.m_FuLblReceiptListSelectName;
            }
            set
            {
                this.m_FuLblReceiptListSelectName = value;
            }
        }

        public string FuLblReceiptNumberName
        {
            get
            {
                return this.m_FuLblReceiptNumberName;
            }
            set
            {
                this.m_FuLblReceiptNumberName = value;
            }
        }

        /// <summary>
        /// The group caption and the group-number button caption below use separate fields, so
        /// renaming one does not rename the other.
        /// </summary>
        public string FuLblReceiptGeneralGuideGroup
        {
            get
            {
                return this.m_FuLblReceiptGeneralGuideGroup;
            }
            set
            {
                this.m_FuLblReceiptGeneralGuideGroup = value;
            }
        }

        public string FuLblReceiptBtnSelectGroupNo
        {
            get
            {
                return this.m_FuLblReceiptBtnSelectGroupNo;
            }
            set
            {
                this.m_FuLblReceiptBtnSelectGroupNo = value;
            }
        }

        /// <summary>
        /// The call-refuse setting caption and its Enable and Disable texts are three fields. No
        /// setter here keeps them in step.
        /// </summary>
        public string FuLblReceiptCallRefuseSetting
        {
            get
            {
                return this.m_FuLblReceiptCallRefuseSetting;
            }
            set
            {
                this.m_FuLblReceiptCallRefuseSetting = value;
            }
        }

        public string FuLblReceiptCallRefuseSettingEnable
        {
            get
            {
                return this.m_FuLblReceiptCallRefuseSettingEnable;
            }
            set
            {
                this.m_FuLblReceiptCallRefuseSettingEnable = value;
            }
        }

        public string FuLblReceiptCallRefuseSettingDisable
        {
            get
            {
                return this.m_FuLblReceiptCallRefuseSettingDisable;
            }
            set
            {
                this.m_FuLblReceiptCallRefuseSettingDisable = value;
            }
        }

        /// <summary>
        /// Last of the Receipt members. The notes text is stored verbatim, with no trimming or
        /// wrapping applied here.
        /// </summary>
        public string FuLblReceiptImageDeleteNotes
        {
            get
            {
                return this.m_FuLblReceiptImageDeleteNotes;
            }
            set
            {
                this.m_FuLblReceiptImageDeleteNotes = value;
            }
        }

        /// <summary>
        /// The ToiletLink members run from here to FuLblToiletLinkRecoveryRdoCall. Each reads and
        /// writes only its own field.
        /// </summary>
        public string FuLblToiletLinkTerminal
        {
            get
            {
                return this.m_FuLblToiletLinkTerminal;
            }
            set
            {
                this.m_FuLblToiletLinkTerminal = value;
            }
        }

        /// <summary>
        /// The consecutive-number caption is plain text. It holds no counter and is not incremented
        /// by anything here.
        /// </summary>
        public string FuLblToiletLinkConsecutiveNo
        {
            get
            {
                return this.m_FuLblToiletLinkConsecutiveNo;
            }
            set
            {
                this.m_FuLblToiletLinkConsecutiveNo = value;
            }
        }

        public string FuLblToiletLinkChannel
        {
            get
            {
                return this.m_FuLblToiletLinkChannel;
            }
            set
            {
                this.m_FuLblToiletLinkChannel = value;
            }
        }

        /// <summary>
        /// The Ipv4 and Ipv6 captions are separate strings. Neither property parses or validates an
        /// address; each just stores the text given.
        /// </summary>
        public string FuLblToiletLinkAddressIpv4
        {
            get
            {
                return this.m_FuLblToiletLinkAddressIpv4;
            }
            set
            {
                this.m_FuLblToiletLinkAddressIpv4 = value;
            }
        }

        public string FuLblToiletLinkAddressIpv6
        {
            get
            {
                return this.m_FuLblToiletLinkAddressIpv6;
            }
            set
            {
                this.m_FuLblToiletLinkAddressIpv6 = value;
            }
        }

        /// <summary>
        /// This delete caption is distinct from FuLblIeee802BtnDelete. Changing one does not change
        /// the other.
        /// </summary>
        public string FuLblToiletLinkDelete
        {
            get
            {
                return this.m_FuLblToiletLinkDelete;
            }
            set
            {
                this.m_FuLblToiletLinkDelete = value;
            }
        }

        /// <summary>
        /// Written on single lines, but it behaves exactly like the expanded properties around it:
        /// a plain get and set on m_FuLblToiletLinkIndicator.
        /// </summary>
        public string FuLblToiletLinkIndicator
        {
            get { return this.m_FuLblToiletLinkIndicator; }
            set { this.m_FuLblToiletLinkIndicator = value; }
        }

        /// <summary>
        /// The contact-out number caption is text only. No numeric range is checked when it is
        /// assigned.
        /// </summary>
        public string FuLblToiletLinkContactOutNo
        {
            get
            {
                return this.m_FuLblToiletLinkContactOutNo;
            }
            set
            {
                this.m_FuLblToiletLinkContactOutNo = value;
            }
        }

        /// <summary>
        /// The talk-connected caption and its RdoYes and RdoNo options are three fields, so setting
        /// the heading leaves both option texts unchanged.
        /// </summary>
        public string FuLblToiletLinkTalkConnectedFunc
        {
            get
            {
                return this.m_FuLblToiletLinkTalkConnectedFunc;
            }
            set
            {
                this.m_FuLblToiletLinkTalkConnectedFunc = value;
            }
        }

        public string FuLblToiletLinkTalkConnectedFuncRdoYes
        {
            get
            {
                return this.m_FuLblToiletLinkTalkConnectedFuncRdoYes;
            }
            set
            {
                this.m_FuLblToiletLinkTalkConnectedFuncRdoYes = value;
            }
        }

        public string FuLblToiletLinkTalkConnectedFuncRdoNo
        {
            get
            {
                return this.m_FuLblToiletLinkTalkConnectedFuncRdoNo;
            }
            set
            {
                this.m_FuLblToiletLinkTalkConnectedFuncRdoNo = value;
            }
        }

        /// <summary>
        /// The recovery caption has two options, RdoLocal and RdoCall. Each is a separate field
        /// with the same pass-through behaviour.
        /// </summary>
        public string FuLblToiletLinkRecovery
        {
            get
            {
                return this.m_FuLblToiletLinkRecovery;
            }
            set
            {
                this.m_FuLblToiletLinkRecovery = value;
            }
        }

        public string FuLblToiletLinkRecoveryRdoLocal
        { 
            get
            { 
	            // Returns the stored local-recovery text directly, with no fallback to the call
	            // option or the heading.
	            return this.m_FuLblToiletLinkRecoveryRdoLocal;
            }
            set
            {
                this.m_FuLblToiletLinkRecoveryRdoLocal = value;
            }
        }

        public string FuLblToiletLinkRecoveryRdoCall
        {
            get
            {
                return this.m_FuLblToiletLinkRecoveryRdoCall;
            }
            set
            {
                this.m_FuLblToiletLinkRecoveryRdoCall = value;
            }
        }

        /// <summary>
        /// The Ts members begin with the absence-transfer captions. As with the Fu members, each
        /// property owns one field and nothing links them.
        /// </summary>
        public string TsLblAbsenceTransfer
        {
            get
            {
                return this.m_TsLblAbsenceTransfer;
            }
            set
            {
                this.m_TsLblAbsenceTransfer = value;
            }
        }

        public string TsLblAbsenceConsecutiveNo
        {
            get
            {
                return this.m_TsLblAbsenceConsecutiveNo;
            }
            set
            {
                this.m_TsLblAbsenceConsecutiveNo = value;
            }
        }

        /// <summary>
        /// TsLblAbsenceTransTermNo and TsLblAbsenceReTransTermNo differ in name only by Re and hold
        /// separate values. Assigning one does not fill the other.
        /// </summary>
        public string TsLblAbsenceTransTermNo
        {
            get
            {
                return this.m_TsLblAbsenceTransTermNo;
            }
            set
            {
                this.m_TsLblAbsenceTransTermNo = value;
            }
        }

        public string TsLblAbsenceReTransTermNo
        {
            get
            {
                return this.m_TsLblAbsenceReTransTermNo;
            }
            set
            {
                this.m_TsLblAbsenceReTransTermNo = value;
            }
        }

        /// <summary>
        /// The absence transfer-destination caption is separate from TsLblDelayTransferDst below,
        /// so the two transfer kinds can show different wording.
        /// </summary>
        public string TsLblAbsenceTransferDst
        {
            get
            {
                return this.m_TsLblAbsenceTransferDst;
            }
            set
            {
                this.m_TsLblAbsenceTransferDst = value;
            }
        }

        /// <summary>
        /// The delay-transfer captions start here. TsLblDelayTime and TsLblDelayTimeRange are
        /// independent strings.
        /// </summary>
        public string TsLblDelayTransfer
        {
            get
            {
                return this.m_TsLblDelayTransfer;
            }
            set
            {
                this.m_TsLblDelayTransfer = value;
            }
        }

        public string TsLblDelayTime
        {
            get
            {
                return this.m_TsLblDelayTime;
            }
            set
            {
                this.m_TsLblDelayTime = value;
            }
        }

        /// <summary>
        /// The delay-time range is stored as text. No bound is parsed or applied, so it does not
        /// constrain any delay value.
        /// </summary>
        public string TsLblDelayTimeRange
        {
            get
            {
                return this.m_TsLblDelayTimeRange;
            }
            set
            {
                this.m_TsLblDelayTimeRange = value;
            }
        }

        /// <summary>
        /// The transfer and re-transfer terminal-number captions are two fields. Each needs its own
        /// assignment.
        /// </summary>
        public string TsLblDelayTransferDstTermNo
        {
            get
            {
                return this.m_TsLblDelayTransferDstTermNo;
            }
            set
            {
                this.m_TsLblDelayTransferDstTermNo = value;
            }
        }

        public string TsLblDelayReTransferDstTermNo
        {
            get
            {
                return this.m_TsLblDelayReTransferDstTermNo;
            }
            set
            {
                this.m_TsLblDelayReTransferDstTermNo = value;
            }
        }

        public string TsLblDelayTransferDst
        {
            get
            {
                return this.m_TsLblDelayTransferDst;
            }
            set
            {
                this.m_TsLblDelayTransferDst = value;
            }
        }

        /// <summary>
        /// TsLblDelayConsecutiveNo is separate from TsLblAbsenceConsecutiveNo and
        /// FuLblToiletLinkConsecutiveNo, although the names are alike.
        /// </summary>
        public string TsLblDelayConsecutiveNo
        {
            get
            {
                return this.m_TsLblDelayConsecutiveNo;
            }
            set
            {
                this.m_TsLblDelayConsecutiveNo = value;
            }
        }

        /// <summary>
        /// The schedule-transfer captions start here. Their destination terminal-number properties
        /// are independent of the delay ones above.
        /// </summary>
        public string TsLblScheduleTransfer
        {
            get
            {
                return this.m_TsLblScheduleTransfer;
            }
            set
            {
                this.m_TsLblScheduleTransfer = value;
            }
        }

        public string TsLblScheduleTransferDstTermNo
        {
            get
            {
                return this.m_TsLblScheduleTransferDstTermNo;
            }
            set
            {
                this.m_TsLblScheduleTransferDstTermNo = value;
            }
        }

        public string TsLblScheduleReTransferDstTermNo
        {
            get
            {
                return this.m_TsLblScheduleReTransferDstTermNo;
            }
            set
            {
                this.m_TsLblScheduleReTransferDstTermNo = value;
            }
        }

        /// <summary>
        /// The start-time and end-time captions are plain strings. Nothing compares them, so their
        /// text is never checked for order.
        /// </summary>
        public string TsLblScheduleStartTime
        {
            get
            {
                return this.m_TsLblScheduleStartTime;
            }
            set
            {
                this.m_TsLblScheduleStartTime = value;
            }
        }

        public string TsLblScheduleEndTime
        {
            get
            {
                return this.m_TsLblScheduleEndTime;
            }
            set
            {
                this.m_TsLblScheduleEndTime = value;
            }
        }

        /// <summary>
        /// The week caption is one string. It is not split into days or otherwise interpreted here.
        /// </summary>
        public string TsLblScheduleWeek
        {
            get
            {
                return this.m_TsLblScheduleWeek;
            }
            set
            {
                this.m_TsLblScheduleWeek = value;
            }
        }

        /// <summary>
        /// The individual-schedule caption, its add button and its list title are three fields,
        /// matching the Chime individual members but not sharing storage with them.
        /// </summary>
        public string TsLblScheduleIndividual
        {
            get
            {
                return this.m_TsLblScheduleIndividual;
            }
            set
            {
                this.m_TsLblScheduleIndividual = value;
            }
        }

        public string TsLblScheduleIndividualBtnAdd
        {
            get
            {
                return this.m_TsLblScheduleIndividualBtnAdd;
            }
            set
            {
                this.m_TsLblScheduleIndividualBtnAdd = value;
            }
        }

        public string TsLblScheduleIndividualListTitle
        {
            get
            {
                return this.m_TsLblScheduleIndividualListTitle;
            }
            set
            {
                this.m_TsLblScheduleIndividualListTitle = value;
            }
        }

        /// <summary>
        /// TsLblLockLock stands alone. It is unrelated to DsLblShortLock further down, which has
        /// its own field.
        /// </summary>
        public string TsLblLockLock
        {
            get
            {
                return this.m_TsLblLockLock;
            }
            set
            {
                this.m_TsLblLockLock = value;
            }
        }

        /// <summary>
        /// The Ds short-button members begin here. The button-number caption is text only and
        /// carries no numeric value.
        /// </summary>
        public string DsLblShortButtonNo
        {
            get
            {
                return this.m_DsLblShortButtonNo;
            }
            set
            {
                this.m_DsLblShortButtonNo = value;
            }
        }

        public string DsLblShortButtonName
        {
            get
            {
                return this.m_DsLblShortButtonName;
            }
            set
            {
                this.m_DsLblShortButtonName = value;
            }
        }

        /// <summary>
        /// The function-selection caption heads the options that follow, from
        /// DsLblShortRdoFunctionNone through DsLblShortRdoOptionRelay.
        /// </summary>
        public string DsLblShortSelectFunction
        {
            get
            {
                return this.m_DsLblShortSelectFunction;
            }
            set
            {
                this.m_DsLblShortSelectFunction = value;
            }
        }

        /// <summary>
        /// Each function option below is its own field. Nothing ensures that only one is set or
        /// that all are filled.
        /// </summary>
        public string DsLblShortRdoFunctionNone
        {
            get
            {
                return this.m_DsLblShortRdoFunctionNone;
            }
            set
            {
                this.m_DsLblShortRdoFunctionNone = value;
            }
        }

        public string DsLblShortRdoIndividualCall
        {
            get
            {
                return this.m_DsLblShortRdoIndividualCall;
            }
            set
            {
                this.m_DsLblShortRdoIndividualCall = value;
            }
        }

        public string DsLblShortRdoGroupCall
        {
            get
            {
                return this.m_DsLblShortRdoGroupCall;
            }
            set
            {
                this.m_DsLblShortRdoGroupCall = value;
            }
        }

        public string DsLblShortRdoGroupPaging
        {
            get
            {
                return this.m_DsLblShortRdoGroupPaging;
            }
            set
            {
                this.m_DsLblShortRdoGroupPaging = value;
            }
        }

        public string DsLblShortRdoAllPaging
        {
            get
            {
                return this.m_DsLblShortRdoAllPaging;
            }
            set
            {
                this.m_DsLblShortRdoAllPaging = value;
            }
        }

        /// <summary>
        /// The message-paging and all-message-paging captions are separate from the group and all
        /// paging captions above, so each of the four needs assignment.
        /// </summary>
        public string DsLblShortRdoMessagePaging
        {
            get
            {
                return this.m_DsLblShortRdoMessagePaging;
            }
            set
            {
                this.m_DsLblShortRdoMessagePaging = value;
            }
        }

        public string DsLblShortRdoAllMessagePaging
        {
            get
            {
                return this.m_DsLblShortRdoAllMessagePaging;
            }
            set
            {
                this.m_DsLblShortRdoAllMessagePaging = value;
            }
        }

        /// <summary>
        /// The three monitoring options, plain, NwCamera and Scan, each keep their own text.
        /// </summary>
        public string DsLblShortRdoMonitoring
        {
            get
            {
                return this.m_DsLblShortRdoMonitoring;
            }
            set
            {
                this.m_DsLblShortRdoMonitoring = value;
            }
        }

        public string DsLblShortRdoNwCameraMonitoring
        {
            get
            {
                return this.m_DsLblShortRdoNwCameraMonitoring;
            }
            set
            {
                this.m_DsLblShortRdoNwCameraMonitoring = value;
            }
        }

        public string DsLblShortRdoScanMonitoring
        {
            get
            {
                return this.m_DsLblShortRdoScanMonitoring;
            }
            set
            {
                this.m_DsLblShortRdoScanMonitoring = value;
            }
        }

        public string DsLblShortRdoOptionRelay
        {
            get
            {
                return this.m_DsLblShortRdoOptionRelay;
            }
            set
            {
                this.m_DsLblShortRdoOptionRelay = value;
            }
        }

        /// <summary>
        /// The priority caption is text. No priority number is stored or range-checked here.
        /// </summary>
        public string DsLblShortPriority
        {
            get
            {
                return this.m_DsLblShortPriority;
            }
            set
            {
                this.m_DsLblShortPriority = value;
            }
        }

        public string DsLblShortGroupNo
        {
            get
            {
                return this.m_DsLblShortGroupNo;
            }
            set
            {
                this.m_DsLblShortGroupNo = value;
            }
        }

        /// <summary>
        /// The file-name caption is kept as given. No path handling or extension check happens in
        /// this property.
        /// </summary>
        public string DsLblShortFileName
        {
            get
            {
                return this.m_DsLblShortFileName;
            }
            set
            {
                this.m_DsLblShortFileName = value;
            }
        }

        /// <summary>
        /// The ringing-count caption is a string only, and no count value is validated against it.
        /// </summary>
        public string DsLblShortRingingCount
        {
            get
            {
                return this.m_DsLblShortRingingCount;
            }
            set
            {
                this.m_DsLblShortRingingCount = value;
            }
        }

        /// <summary>
        /// The camera caption, its select-button caption and its range caption are three
        /// independent fields.
        /// </summary>
        public string DsLblShortNwCamera
        {
            get
            {
                return this.m_DsLblShortNwCamera;
            }
            set
            {
                this.m_DsLblShortNwCamera = value;
            }
        }

        public string DsLblShortBtnSelNwCamera
        {
            get
            {
                return this.m_DsLblShortBtnSelNwCamera;
            }
            set
            {
                this.m_DsLblShortBtnSelNwCamera = value;
            }
        }

        /// <summary>
        /// The camera range is held as text. As with the other Range captions, nothing here parses
        /// or enforces it.
        /// </summary>
        public string DsLblShortNwCameraRange
        {
            get
            {
                return this.m_DsLblShortNwCameraRange;
            }
            set
            {
                this.m_DsLblShortNwCameraRange = value;
            }
        }

        public string DsLblShortSelectTerm
        {
            get
            {
                return this.m_DsLblShortSelectTerm;
            }
            set
            {
                this.m_DsLblShortSelectTerm = value;
            }
        }

        /// <summary>
        /// The IP address caption is plain text, separate from the ToiletLink Ipv4 and Ipv6
        /// captions.
        /// </summary>
        public string DsLblShortIpAddress
        {
            get
            {
                return this.m_DsLblShortIpAddress;
            }
            set
            {
                this.m_DsLblShortIpAddress = value;
            }
        }

        /// <summary>
        /// The output-time caption has three options: RdoZero, RdoMsec and RdoSec. Each is stored
        /// on its own.
        /// </summary>
        public string DsLblShortOutputTime
        {
            get
            {
                return this.m_DsLblShortOutputTime;
            }
            set
            {
                this.m_DsLblShortOutputTime = value;
            }
        }

        public string DsLblShortOutputTimeRdoZero
        {
            get
            {
                return this.m_DsLblShortOutputTimeRdoZero;
            }
            set
            {
                this.m_DsLblShortOutputTimeRdoZero = value;
            }
        }

        public string DsLblShortOutputTimeRdoMsec
        {
            get
            {
                return this.m_DsLblShortOutputTimeRdoMsec;
            }
            set
            {
                this.m_DsLblShortOutputTimeRdoMsec = value;
            }
        }

        public string DsLblShortOutputTimeRdoSec
        {
            get
            {
                return this.m_DsLblShortOutputTimeRdoSec;
            }
            set
            {
                this.m_DsLblShortOutputTimeRdoSec = value;
            }
        }

        /// <summary>
        /// DsLblShortOutputTimeText is independent of the option and range captions around it.
        /// Setting it leaves them unchanged.
        /// </summary>
        public string DsLblShortOutputTimeText
        {
            get
            {
                return this.m_DsLblShortOutputTimeText;
            }
            set
            {
                this.m_DsLblShortOutputTimeText = value;
            }
        }

        /// <summary>
        /// The millisecond and second range captions are separate strings. Neither is computed from
        /// the other, so matching units must be kept by whoever assigns them.
        /// </summary>
        public string DsLblShortOutputTimeRangeMsec
        {
            get
            {
                return this.m_DsLblShortOutputTimeRangeMsec;
            }
            set
            {
                this.m_DsLblShortOutputTimeRangeMsec = value;
            }
        }

        public string DsLblShortOutputTimeRangeSec
        {
            get
            {
                return this.m_DsLblShortOutputTimeRangeSec;
            }
            set
            {
                this.m_DsLblShortOutputTimeRangeSec = value;
            }
        }

        /// <summary>
        /// The secure-communication caption has Enable and Disable options. As with the other
        /// pairs, the two option fields are not linked.
        /// </summary>
        public string DsLblShortSecureCommunication
        {
            get
            {
                return this.m_DsLblShortSecureCommunication;
            }
            set
            {
                this.m_DsLblShortSecureCommunication = value;
            }
        }

        public string DsLblShortSecureCommunicationRdoEnable
        {
            get
            {
                return this.m_DsLblShortSecureCommunicationRdoEnable;
            }
            set
            {
                this.m_DsLblShortSecureCommunicationRdoEnable = value;
            }
        }

        public string DsLblShortSecureCommunicationRdoDisable
        {
            get
            {
                return this.m_DsLblShortSecureCommunicationRdoDisable;
            }
            set
            {
                this.m_DsLblShortSecureCommunicationRdoDisable = value;
            }
        }

        /// <summary>
        /// The option-relay key caption, DsLblShortLock, and the key notes below are three fields
        /// that can be updated independently.
        /// </summary>
        public string DsLblShortOptionRelayKey
        {
            get
            {
                return this.m_DsLblShortOptionRelayKey;
            }
            set
            {
                this.m_DsLblShortOptionRelayKey = value;
            }
        }

        public string DsLblShortLock
        {
            get
            {
                return this.m_DsLblShortLock;
            }
            set
            {
                this.m_DsLblShortLock = value;
            }
        }

        /// <summary>
        /// The notes text is returned exactly as stored, with no wrapping or trimming.
        /// </summary>
        public string DsLblShortOptionRelayKeyNotes
        {
            get
            {
                return this.m_DsLblShortOptionRelayKeyNotes;
            }
            set
            {
                this.m_DsLblShortOptionRelayKeyNotes = value;
            }
        }

        /// <summary>
        /// The privacy members are the caption, RdoYes, RdoNo and the notes. Each has its own
        /// field, and none of their setters touches the others.
        /// </summary>
        public string DsLblPrivacySetting
        {
            get
            {
                return this.m_DsLblPrivacySetting;
            }
            set
            {
                this.m_DsLblPrivacySetting = value;
            }
        }

        public string DsLblPrivacySettingRdoYes
        {
            get
            {
                return this.m_DsLblPrivacySettingRdoYes;
            }
            set
            {
                this.m_DsLblPrivacySettingRdoYes = value;
            }
        }

        public string DsLblPrivacySettingRdoNo
        {
            get
            {
                return this.m_DsLblPrivacySettingRdoNo;
            }
            set
            {
                this.m_DsLblPrivacySettingRdoNo = value;
            }
        }

        public string DsLblPrivacySettingNotes
        {
            get
            {
                return this.m_DsLblPrivacySettingNotes;
            }
            set
            {
                this.m_DsLblPrivacySettingNotes = value;
            }
        }

        /// <summary>
        /// The sound-volume members begin here. The caption is followed by Send/Recv pairs for
        /// HandSet, HandsFree and PinJack, then a plain Send/Recv pair.
        /// </summary>
        public string DsLblSoundAdjustVolume
        {
            get
            {
                return this.m_DsLblSoundAdjustVolume;
            }
            set
            {
                this.m_DsLblSoundAdjustVolume = value;
            }
        }

        /// <summary>
        /// The HandSet Send and Recv captions are separate fields. Changing one never changes the
        /// other.
        /// </summary>
        public string DsLblSoundAdjustVolumeHandSetSend
        {
            get
            {
                return this.m_DsLblSoundAdjustVolumeHandSetSend;
            }
            set
            {
                this.m_DsLblSoundAdjustVolumeHandSetSend = value;
            }
        }

        public string DsLblSoundAdjustVolumeHandSetRecv
        {
            get
            {
                return this.m_DsLblSoundAdjustVolumeHandSetRecv;
            }
            set
            {
                this.m_DsLblSoundAdjustVolumeHandSetRecv = value;
            }
        }

        /// <summary>
        /// The HandsFree Send and Recv pair is separate from the HandSet pair, although the names
        /// differ only in their middle part.
        /// </summary>
        public string DsLblSoundAdjustVolumeHandsFreeSend
        {
            get
            {
                return this.m_DsLblSoundAdjustVolumeHandsFreeSend;
            }
            set
            {
                this.m_DsLblSoundAdjustVolumeHandsFreeSend = value;
            }
        }

        public string DsLblSoundAdjustVolumeHandsFreeRecv
        {
            get
            {
                return this.m_DsLblSoundAdjustVolumeHandsFreeRecv;
            }
            set
            {
                this.m_DsLblSoundAdjustVolumeHandsFreeRecv = value;
            }
        }

        /// <summary>
        /// The PinJack Send and Recv captions likewise have their own fields.
        /// </summary>
        public string DsLblSoundAdjustVolumePinJackSend
        {
            get
            {
                return this.m_DsLblSoundAdjustVolumePinJackSend;
            }
            set
            {
                this.m_DsLblSoundAdjustVolumePinJackSend = value;
            }
        }

        public string DsLblSoundAdjustVolumePinJackRecv
        {
            get
            {
                return this.m_DsLblSoundAdjustVolumePinJackRecv;
            }
            set
            {
                this.m_DsLblSoundAdjustVolumePinJackRecv = value;
            }
        }

        /// <summary>
        /// The plain Send and Recv captions do not share storage with the HandSet, HandsFree or
        /// PinJack versions, so each must be assigned on its own.
        /// </summary>
        public string DsLblSoundAdjustVolumeSend
        {
            get
            {
                return this.m_DsLblSoundAdjustVolumeSend;
            }
            set
            {
                this.m_DsLblSoundAdjustVolumeSend = value;
            }
        }

        /// <summary>
        /// The last property in the region. Like all the others, it returns
        /// m_DsLblSoundAdjustVolumeRecv directly, and its setter overwrites that field with no
        /// check.
        /// </summary>
        public string DsLblSoundAdjustVolumeRecv
        {
            get
            {
                return this.m_DsLblSoundAdjustVolumeRecv;
            }
            set
            {
                this.m_DsLblSoundAdjustVolumeRecv = value;
            }
        }

        #endregion "プロパティ"
    }
}
