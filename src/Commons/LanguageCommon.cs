/*
 * Picks the resource files for the user interface from the display-language code in
 * g_DisplayLanguage. SetFilePath reads that code once and takes one switch branch. That branch
 * writes file-name fragments into static fields of SSCommon: template setting text files, XML
 * caption and list files, PNG button images, a range string and a default font name. Every branch
 * writes the same fields, so calling it again after the code changes replaces all of the previous
 * language's values instead of mixing two languages. An unknown code is reset to "2" and given the
 * _ENG files, and any exception is logged through SSCommon.MessageError and rethrown.
 */
using System;
using System.Windows.Forms;

using System.Reflection;

namespace SupportTool.Commons
{
    // ---------------------------------
    // 2018/05/22 [82330] Language setting when Starting the Support Tool
    // ---------------------------------
    public static partial class LanguageCommon
    {
        /// <summary>
        /// Takes no parameters and returns nothing. Its only input is the g_DisplayLanguage field
        /// of this partial class, and its output is the set of SSCommon static fields it assigns.
        /// The accepted codes are the strings "1" through "7", matched exactly and
        /// case-sensitively, so " 2" or "02" falls through to the default branch. Calling it twice
        /// with the same code writes identical values the second time, so repeat calls change
        /// nothing.
        /// </summary>
        public static void SetFilePath()
        {
            // The try wraps the whole switch, so an exception raised while the fields are filled
            // is reported with this method's name before it reaches the caller. The assignments
            // are not atomic: fields written before the failing step keep their new values, and
            // fields after it keep whatever they held from the previous call.
            try
            {
                // ---------------------------------
                // [UI20-88] Update display language
                // ---------------------------------
                switch (g_DisplayLanguage)
                {
                    // Code "1" selects the files whose names end in _JPN. It is the only branch
                    // whose font is not a constant and depends on a second language value read
                    // through SSCommon.
                    case "1":
                        // The template block sets 22 paths, one per SSCommon template field. Each
                        // value starts with a backslash and holds a file name but no drive or
                        // folder, so it is a fragment, not a full path. Across branches only the
                        // three-letter suffix before .txt changes: g_TempSettingFilePath_Down is
                        // TemplateSettingFile_JPN.txt here and TemplateSettingFile_ENG.txt under
                        // code "2".
                        SSCommon.g_TempSettingFilePath_Down = "\\TemplateSettingFile_JPN.txt";
                        // The middle part of these names follows no single pattern. MV, DA, BA,
                        // DBT and BBT use the IX infix, MV7, SOFT, RS and the remaining ones use
                        // NewIX, and Down has no infix at all. A new template field therefore has
                        // to be spelled out in full in every branch, including the default.
                        SSCommon.g_TempSettingFilePath_MV = "\\TemplateSettingFile_IXMV_JPN.txt";
                        SSCommon.g_TempSettingFilePath_DA = "\\TemplateSettingFile_IXDA_JPN.txt";
                        SSCommon.g_TempSettingFilePath_BA = "\\TemplateSettingFile_IXBA_JPN.txt";
                        // 2018/05/22 [82330] Language setting when Starting the Support Tool
                        SSCommon.g_TempSettingFilePath_MV7 = "\\TemplateSettingFile_NewIXMV7_JPN.txt";
                        SSCommon.g_TempSettingFilePath_SOFT = "\\TemplateSettingFile_NewIXSOFT_JPN.txt";    // 2018/05/30 [82369] Support Soft Setting Request cho IXSOFT
                        SSCommon.g_TempSettingFilePath_RS = "\\TemplateSettingFile_NewIXRS_JPN.txt";
                        SSCommon.g_TempSettingFilePath_WMA = "\\TemplateSettingFile_NewIXWMA_JPN.txt";
                        SSCommon.g_TempSettingFilePath_SPMIC = "\\TemplateSettingFile_NewIXSPMIC_JPN.txt";
                        SSCommon.g_TempSettingFilePath_DV = "\\TemplateSettingFile_NewIXDV_JPN.txt";
                        SSCommon.g_TempSettingFilePath_SS = "\\TemplateSettingFile_NewIXSS_JPN.txt";
                        SSCommon.g_TempSettingFilePath_EA = "\\TemplateSettingFile_NewIXEA_JPN.txt";
                        SSCommon.g_TempSettingFilePath_DVM = "\\TemplateSettingFile_NewIXDVM_JPN.txt";
                        SSCommon.g_TempSettingFilePath_FA = "\\TemplateSettingFile_NewIXFA_JPN.txt";
                        SSCommon.g_TempSettingFilePath_SS2G = "\\TemplateSettingFile_NewIXSS2G_JPN.txt";
                        SSCommon.g_TempSettingFilePath_DBT = "\\TemplateSettingFile_IXDBT_JPN.txt";
                        SSCommon.g_TempSettingFilePath_BBT = "\\TemplateSettingFile_IXBBT_JPN.txt";
                        // The entries whose names end in T (DBT, BBT, MV7T, RST, DVT, SS2GT, EAT)
                        // come after the others in every branch. Their order has no effect, since
                        // no assignment in this method reads a field that another one writes.
                        SSCommon.g_TempSettingFilePath_MV7T = "\\TemplateSettingFile_NewIXMV7T_JPN.txt";
                        SSCommon.g_TempSettingFilePath_RST = "\\TemplateSettingFile_NewIXRST_JPN.txt";
                        SSCommon.g_TempSettingFilePath_DVT = "\\TemplateSettingFile_NewIXDVT_JPN.txt";
                        SSCommon.g_TempSettingFilePath_SS2GT = "\\TemplateSettingFile_NewIXSS2GT_JPN.txt";
                        SSCommon.g_TempSettingFilePath_EAT = "\\TemplateSettingFile_NewIXEAT_JPN.txt";

                        // Ten XML file fragments for list headers and styles, detail, dialog and
                        // config captions, help text, the tree menu, the menu bar, combo items and
                        // the device type list. Like the template names they carry a file name
                        // only, and they differ from branch to branch solely in the suffix before
                        // .XML.
                        SSCommon.g_FileHeaderCaptionList = "\\ListHeaderCaption_JPN.XML";
                        SSCommon.g_FileHeaderStyleList = "\\ListHeaderStyle_JPN.XML";
                        SSCommon.g_FileDetailCaptionList = "\\DetailMemberCaption_JPN.XML";
                        SSCommon.g_FileDialogCaptionList = "\\DialogMemberCaption_JPN.XML";
                        SSCommon.g_FileHelpDataList = "\\ListHelpCaption_JPN.XML";
                        SSCommon.g_FileTreeMenu = "\\TreeMenuCaption_JPN.XML";
                        SSCommon.g_FileMenuBar = "\\MenuBarCaption_JPN.XML";
                        SSCommon.g_FileComboItems = "\\ComboItems_JPN.XML";
                        // The device type list is also a per-language XML file. Switching the code
                        // therefore swaps that list along with the captions, not only the visible
                        // text.
                        SSCommon.g_FileDeviceType = "\\DeviceTypeList_JPN.XML";
                        // 2018/05/02 [UI-17] config setting
                        SSCommon.g_FileConfigCaptionList = "\\ConfigMemberCaption_JPN.XML";

                        // Nine image fragments follow. Unlike the .txt and .XML names above, each
                        // of these includes the Images subfolder inside the fragment itself. The
                        // language suffix sits just before .png, so a new branch needs nine image
                        // names of its own in this same form.
                        SSCommon.g_ImageUpdateButton = "\\Images\\UpdateButton_JPN.png";        // 2018/05/08 Image Button for Japanese
                        SSCommon.g_ImageEnterButton = "\\Images\\EnterButton_JPN.png";          // 2018/05/08 Image Button for Japanese
                        SSCommon.g_ImageReferButton = "\\Images\\ReferenceButton_JPN.png";      // 2018/05/08 Image Button for Japanese
                        SSCommon.g_ImageGroupSelectButton = "\\Images\\GroupSelectButton_JPN.png";      // 2018/05/08 Image Button for Japanese
                        SSCommon.g_ImageTermSelectButton = "\\Images\\TermSelectButton_JPN.png";        // 2018/05/08 Image Button for Japanese
                        SSCommon.g_ImageSupportSoftHeader = "\\Images\\SupportSoftHeader_JPN.png";      // 2018/05/08 Image Button for Japanese
                        SSCommon.g_ImageDeleteButton = "\\Images\\DeleteButton_JPN.png";                // 2018/05/08 Image Button for Japanese
                        SSCommon.g_ImageCamSelectButton = "\\Images\\CamSelectButton_JPN.png";          // 2018/05/08 Image Button for Japanese
                        SSCommon.g_ImageMailSendTestButton = "\\Images\\SendButton_JPN.png";            // 2018/05/08 Image Button for Japanese

                        //--add start 2023/04/10 #135397 表示言語日本語
                        SSCommon.g_ADD_RANGE = "-";

                        //表示言語固有でフォント判定を行う
                        if (SSCommon.SetSystemLanguage().Equals("1"))
                        {
                            // SetSystemLanguage is called and its string result compared with "1".
                            // When it returns "1", plain Arial is chosen; any other result gives
                            // Arial Unicode MS. If the call returned null, Equals would throw a
                            // NullReferenceException. By that point every path and g_ADD_RANGE in
                            // this branch are already set, but g_DefaultFont would keep its old
                            // value.
                            SSCommon.g_DefaultFont = "Arial";
                        }
                        else
                        {
                            // This else path gives the same font that every other branch assigns
                            // unconditionally.
                            SSCommon.g_DefaultFont = "Arial Unicode MS";
                        }
                        //--add end 2023/04/10 #135397 表示言語日本語
                        break;

                    // Code "2" selects the _ENG files. The default branch writes exactly the same
                    // values, so any edit here must be copied there, or a direct "2" and an
                    // unknown code will stop producing the same state.
                    case "2":
                        SSCommon.g_TempSettingFilePath_Down = "\\TemplateSettingFile_ENG.txt";
                        SSCommon.g_TempSettingFilePath_MV = "\\TemplateSettingFile_IXMV_ENG.txt";
                        SSCommon.g_TempSettingFilePath_DA = "\\TemplateSettingFile_IXDA_ENG.txt";
                        SSCommon.g_TempSettingFilePath_BA = "\\TemplateSettingFile_IXBA_ENG.txt";
                        // 2018/05/22 [82330] Language setting when Starting the Support Tool
                        SSCommon.g_TempSettingFilePath_MV7 = "\\TemplateSettingFile_NewIXMV7_ENG.txt";
                        SSCommon.g_TempSettingFilePath_SOFT = "\\TemplateSettingFile_NewIXSOFT_ENG.txt";    // 2018/05/30 [82369] Support Soft Setting Request cho IXSOFT
                        SSCommon.g_TempSettingFilePath_RS = "\\TemplateSettingFile_NewIXRS_ENG.txt";
                        SSCommon.g_TempSettingFilePath_WMA = "\\TemplateSettingFile_NewIXWMA_ENG.txt";
                        SSCommon.g_TempSettingFilePath_SPMIC = "\\TemplateSettingFile_NewIXSPMIC_ENG.txt";
                        SSCommon.g_TempSettingFilePath_DV = "\\TemplateSettingFile_NewIXDV_ENG.txt";
                        SSCommon.g_TempSettingFilePath_SS = "\\TemplateSettingFile_NewIXSS_ENG.txt";
                        SSCommon.g_TempSettingFilePath_EA = "\\TemplateSettingFile_NewIXEA_ENG.txt";
                        SSCommon.g_TempSettingFilePath_DVM = "\\TemplateSettingFile_NewIXDVM_ENG.txt";
                        SSCommon.g_TempSettingFilePath_FA = "\\TemplateSettingFile_NewIXFA_ENG.txt";
                        SSCommon.g_TempSettingFilePath_SS2G = "\\TemplateSettingFile_NewIXSS2G_ENG.txt";
                        SSCommon.g_TempSettingFilePath_DBT = "\\TemplateSettingFile_IXDBT_ENG.txt";
                        SSCommon.g_TempSettingFilePath_BBT = "\\TemplateSettingFile_IXBBT_ENG.txt";
                        SSCommon.g_TempSettingFilePath_MV7T = "\\TemplateSettingFile_NewIXMV7T_ENG.txt";
                        SSCommon.g_TempSettingFilePath_RST = "\\TemplateSettingFile_NewIXRST_ENG.txt";
                        SSCommon.g_TempSettingFilePath_DVT = "\\TemplateSettingFile_NewIXDVT_ENG.txt";
                        SSCommon.g_TempSettingFilePath_SS2GT = "\\TemplateSettingFile_NewIXSS2GT_ENG.txt";
                        SSCommon.g_TempSettingFilePath_EAT = "\\TemplateSettingFile_NewIXEAT_ENG.txt";

                        // The XML names match branch "1" one for one, with _ENG in place of _JPN.
                        // The per-language file set is kept parallel across all branches.
                        SSCommon.g_FileHeaderCaptionList = "\\ListHeaderCaption_ENG.XML";
                        SSCommon.g_FileHeaderStyleList = "\\ListHeaderStyle_ENG.XML";
                        SSCommon.g_FileDetailCaptionList = "\\DetailMemberCaption_ENG.XML";
                        SSCommon.g_FileDialogCaptionList = "\\DialogMemberCaption_ENG.XML";
                        SSCommon.g_FileHelpDataList = "\\ListHelpCaption_ENG.XML";
                        SSCommon.g_FileTreeMenu = "\\TreeMenuCaption_ENG.XML";
                        SSCommon.g_FileMenuBar = "\\MenuBarCaption_ENG.XML";
                        SSCommon.g_FileComboItems = "\\ComboItems_ENG.XML";
                        SSCommon.g_FileDeviceType = "\\DeviceTypeList_ENG.XML";
                        // 2018/05/02 [UI-17] config setting
                        SSCommon.g_FileConfigCaptionList = "\\ConfigMemberCaption_ENG.XML";

                        // These image lines have no trailing comments, unlike branch "1", but the
                        // fields and the name pattern are the same.
                        SSCommon.g_ImageUpdateButton = "\\Images\\UpdateButton_ENG.png";
                        SSCommon.g_ImageEnterButton = "\\Images\\EnterButton_ENG.png";
                        SSCommon.g_ImageReferButton = "\\Images\\ReferenceButton_ENG.png";
                        SSCommon.g_ImageGroupSelectButton = "\\Images\\GroupSelectButton_ENG.png";
                        SSCommon.g_ImageTermSelectButton = "\\Images\\TermSelectButton_ENG.png";
                        SSCommon.g_ImageSupportSoftHeader = "\\Images\\SupportSoftHeader_ENG.png";
                        SSCommon.g_ImageDeleteButton = "\\Images\\DeleteButton_ENG.png";
                        SSCommon.g_ImageCamSelectButton = "\\Images\\CamSelectButton_ENG.png";
                        SSCommon.g_ImageMailSendTestButton = "\\Images\\SendButton_ENG.png";
                        // フォント
                        SSCommon.g_ADD_RANGE = "-";
                        // Here the font is a fixed string and SetSystemLanguage is not consulted,
                        // so this branch cannot throw from a font lookup.
                        SSCommon.g_DefaultFont = "Arial Unicode MS";
                        break;
                    // Code "3" selects the _FRE files. It is one of three branches, with "6" and
                    // "7", that set g_ADD_RANGE to something other than a hyphen.
                    case "3":
                        SSCommon.g_TempSettingFilePath_Down = "\\TemplateSettingFile_FRE.txt";
                        SSCommon.g_TempSettingFilePath_MV = "\\TemplateSettingFile_IXMV_FRE.txt";
                        SSCommon.g_TempSettingFilePath_DA = "\\TemplateSettingFile_IXDA_FRE.txt";
                        SSCommon.g_TempSettingFilePath_BA = "\\TemplateSettingFile_IXBA_FRE.txt";
                        // 2018/05/22 [82330] Language setting when Starting the Support Tool
                        SSCommon.g_TempSettingFilePath_MV7 = "\\TemplateSettingFile_NewIXMV7_FRE.txt";
                        SSCommon.g_TempSettingFilePath_SOFT = "\\TemplateSettingFile_NewIXSOFT_FRE.txt";    // 2018/05/30 [82369] Support Soft Setting Request cho IXSOFT
                        SSCommon.g_TempSettingFilePath_RS = "\\TemplateSettingFile_NewIXRS_FRE.txt";
                        SSCommon.g_TempSettingFilePath_WMA = "\\TemplateSettingFile_NewIXWMA_FRE.txt";
                        SSCommon.g_TempSettingFilePath_SPMIC = "\\TemplateSettingFile_NewIXSPMIC_FRE.txt";
                        SSCommon.g_TempSettingFilePath_DV = "\\TemplateSettingFile_NewIXDV_FRE.txt";
                        SSCommon.g_TempSettingFilePath_SS = "\\TemplateSettingFile_NewIXSS_FRE.txt";
                        SSCommon.g_TempSettingFilePath_EA = "\\TemplateSettingFile_NewIXEA_FRE.txt";
                        SSCommon.g_TempSettingFilePath_DVM = "\\TemplateSettingFile_NewIXDVM_FRE.txt";
                        SSCommon.g_TempSettingFilePath_FA = "\\TemplateSettingFile_NewIXFA_FRE.txt";
                        SSCommon.g_TempSettingFilePath_SS2G = "\\TemplateSettingFile_NewIXSS2G_FRE.txt";
                        SSCommon.g_TempSettingFilePath_DBT = "\\TemplateSettingFile_IXDBT_FRE.txt";
                        SSCommon.g_TempSettingFilePath_BBT = "\\TemplateSettingFile_IXBBT_FRE.txt";
                        SSCommon.g_TempSettingFilePath_MV7T = "\\TemplateSettingFile_NewIXMV7T_FRE.txt";
                        SSCommon.g_TempSettingFilePath_RST = "\\TemplateSettingFile_NewIXRST_FRE.txt";
                        SSCommon.g_TempSettingFilePath_DVT = "\\TemplateSettingFile_NewIXDVT_FRE.txt";
                        SSCommon.g_TempSettingFilePath_SS2GT = "\\TemplateSettingFile_NewIXSS2GT_FRE.txt";
                        SSCommon.g_TempSettingFilePath_EAT = "\\TemplateSettingFile_NewIXEAT_FRE.txt";

                        // Same ten XML fields again, now with the _FRE suffix; only the suffix
                        // separates this block from the ones above.
                        SSCommon.g_FileHeaderCaptionList = "\\ListHeaderCaption_FRE.XML";
                        SSCommon.g_FileHeaderStyleList = "\\ListHeaderStyle_FRE.XML";
                        SSCommon.g_FileDetailCaptionList = "\\DetailMemberCaption_FRE.XML";
                        SSCommon.g_FileDialogCaptionList = "\\DialogMemberCaption_FRE.XML";
                        SSCommon.g_FileHelpDataList = "\\ListHelpCaption_FRE.XML";
                        SSCommon.g_FileTreeMenu = "\\TreeMenuCaption_FRE.XML";
                        SSCommon.g_FileMenuBar = "\\MenuBarCaption_FRE.XML";
                        SSCommon.g_FileComboItems = "\\ComboItems_FRE.XML";
                        SSCommon.g_FileDeviceType = "\\DeviceTypeList_FRE.XML";
                        // 2018/05/02 [UI-17] config setting
                        SSCommon.g_FileConfigCaptionList = "\\ConfigMemberCaption_FRE.XML";

                        SSCommon.g_ImageUpdateButton = "\\Images\\UpdateButton_FRE.png";
                        SSCommon.g_ImageEnterButton = "\\Images\\EnterButton_FRE.png";
                        SSCommon.g_ImageReferButton = "\\Images\\ReferenceButton_FRE.png";
                        SSCommon.g_ImageGroupSelectButton = "\\Images\\GroupSelectButton_FRE.png";
                        SSCommon.g_ImageTermSelectButton = "\\Images\\TermSelectButton_FRE.png";
                        SSCommon.g_ImageSupportSoftHeader = "\\Images\\SupportSoftHeader_FRE.png";
                        SSCommon.g_ImageDeleteButton = "\\Images\\DeleteButton_FRE.png";
                        SSCommon.g_ImageCamSelectButton = "\\Images\\CamSelectButton_FRE.png";
                        SSCommon.g_ImageMailSendTestButton = "\\Images\\SendButton_FRE.png";
                        // フォント
                        SSCommon.g_ADD_RANGE = "à";
                        // g_ADD_RANGE was just set to the non-ASCII "à" instead of the hyphen used
                        // by codes "1", "2", "4" and "5" and by the default. It is the only value
                        // in this branch that is not a file name or font.
                        SSCommon.g_DefaultFont = "Arial Unicode MS";
                        break;
                    // Code "4" selects the _SPA files. It writes the same 22 template, 10 XML and
                    // 9 image fields as the other branches, with a hyphen for g_ADD_RANGE.
                    case "4":
                        SSCommon.g_TempSettingFilePath_Down = "\\TemplateSettingFile_SPA.txt";
                        SSCommon.g_TempSettingFilePath_MV = "\\TemplateSettingFile_IXMV_SPA.txt";
                        SSCommon.g_TempSettingFilePath_DA = "\\TemplateSettingFile_IXDA_SPA.txt";
                        SSCommon.g_TempSettingFilePath_BA = "\\TemplateSettingFile_IXBA_SPA.txt";
                        // 2018/05/22 [82330] Language setting when Starting the Support Tool
                        SSCommon.g_TempSettingFilePath_MV7 = "\\TemplateSettingFile_NewIXMV7_SPA.txt";
                        // 2018/05/22 [82369] Support Soft Setting Request cho IXSOFT
                        SSCommon.g_TempSettingFilePath_SOFT = "\\TemplateSettingFile_NewIXSOFT_SPA.txt";
                        SSCommon.g_TempSettingFilePath_RS = "\\TemplateSettingFile_NewIXRS_SPA.txt";
                        SSCommon.g_TempSettingFilePath_WMA = "\\TemplateSettingFile_NewIXWMA_SPA.txt";
                        SSCommon.g_TempSettingFilePath_SPMIC = "\\TemplateSettingFile_NewIXSPMIC_SPA.txt";
                        SSCommon.g_TempSettingFilePath_DV = "\\TemplateSettingFile_NewIXDV_SPA.txt";
                        SSCommon.g_TempSettingFilePath_SS = "\\TemplateSettingFile_NewIXSS_SPA.txt";
                        SSCommon.g_TempSettingFilePath_EA = "\\TemplateSettingFile_NewIXEA_SPA.txt";
                        SSCommon.g_TempSettingFilePath_DVM = "\\TemplateSettingFile_NewIXDVM_SPA.txt";
                        SSCommon.g_TempSettingFilePath_FA = "\\TemplateSettingFile_NewIXFA_SPA.txt";
                        SSCommon.g_TempSettingFilePath_SS2G = "\\TemplateSettingFile_NewIXSS2G_SPA.txt";
                        SSCommon.g_TempSettingFilePath_DBT = "\\TemplateSettingFile_IXDBT_SPA.txt";
                        SSCommon.g_TempSettingFilePath_BBT = "\\TemplateSettingFile_IXBBT_SPA.txt";
                        SSCommon.g_TempSettingFilePath_MV7T = "\\TemplateSettingFile_NewIXMV7T_SPA.txt";
                        SSCommon.g_TempSettingFilePath_RST = "\\TemplateSettingFile_NewIXRST_SPA.txt";
                        SSCommon.g_TempSettingFilePath_DVT = "\\TemplateSettingFile_NewIXDVT_SPA.txt";
                        SSCommon.g_TempSettingFilePath_SS2GT = "\\TemplateSettingFile_NewIXSS2GT_SPA.txt";
                        SSCommon.g_TempSettingFilePath_EAT = "\\TemplateSettingFile_NewIXEAT_SPA.txt";

                        // The config caption file is set in this branch too, alongside the other
                        // XML names, so no branch leaves it pointing at another language's file.
                        SSCommon.g_FileHeaderCaptionList = "\\ListHeaderCaption_SPA.XML";
                        SSCommon.g_FileHeaderStyleList = "\\ListHeaderStyle_SPA.XML";
                        SSCommon.g_FileDetailCaptionList = "\\DetailMemberCaption_SPA.XML";
                        SSCommon.g_FileDialogCaptionList = "\\DialogMemberCaption_SPA.XML";
                        SSCommon.g_FileHelpDataList = "\\ListHelpCaption_SPA.XML";
                        SSCommon.g_FileTreeMenu = "\\TreeMenuCaption_SPA.XML";
                        SSCommon.g_FileMenuBar = "\\MenuBarCaption_SPA.XML";
                        SSCommon.g_FileComboItems = "\\ComboItems_SPA.XML";
                        SSCommon.g_FileDeviceType = "\\DeviceTypeList_SPA.XML";
                        SSCommon.g_FileConfigCaptionList = "\\ConfigMemberCaption_SPA.XML";

                        SSCommon.g_ImageUpdateButton = "\\Images\\UpdateButton_SPA.png";        
                        SSCommon.g_ImageEnterButton = "\\Images\\EnterButton_SPA.png";          
                        SSCommon.g_ImageReferButton = "\\Images\\ReferenceButton_SPA.png";      
                        SSCommon.g_ImageGroupSelectButton = "\\Images\\GroupSelectButton_SPA.png";      
                        SSCommon.g_ImageTermSelectButton = "\\Images\\TermSelectButton_SPA.png";        
                        SSCommon.g_ImageSupportSoftHeader = "\\Images\\SupportSoftHeader_SPA.png";      
                        SSCommon.g_ImageDeleteButton = "\\Images\\DeleteButton_SPA.png";               
                        SSCommon.g_ImageCamSelectButton = "\\Images\\CamSelectButton_SPA.png";          
                        SSCommon.g_ImageMailSendTestButton = "\\Images\\SendButton_SPA.png";            
                        // フォント
                        SSCommon.g_ADD_RANGE = "-";
                        // Fixed font, as in every branch except "1".
                        SSCommon.g_DefaultFont = "Arial Unicode MS";
                        break;
                    // Code "5" selects the _DUT files and otherwise mirrors branch "2": hyphen
                    // range string and fixed font.
                    case "5":
                        SSCommon.g_TempSettingFilePath_Down = "\\TemplateSettingFile_DUT.txt";
                        SSCommon.g_TempSettingFilePath_MV = "\\TemplateSettingFile_IXMV_DUT.txt";
                        SSCommon.g_TempSettingFilePath_DA = "\\TemplateSettingFile_IXDA_DUT.txt";
                        SSCommon.g_TempSettingFilePath_BA = "\\TemplateSettingFile_IXBA_DUT.txt";
                        // 2018/05/22 [82330] Language setting when Starting the Support Tool
                        SSCommon.g_TempSettingFilePath_MV7 = "\\TemplateSettingFile_NewIXMV7_DUT.txt";
                        SSCommon.g_TempSettingFilePath_SOFT = "\\TemplateSettingFile_NewIXSOFT_DUT.txt";// 2018/05/30 [82369] Support Soft Setting Request cho IXSOFT
                        SSCommon.g_TempSettingFilePath_RS = "\\TemplateSettingFile_NewIXRS_DUT.txt";
                        SSCommon.g_TempSettingFilePath_WMA = "\\TemplateSettingFile_NewIXWMA_DUT.txt";
                        SSCommon.g_TempSettingFilePath_SPMIC = "\\TemplateSettingFile_NewIXSPMIC_DUT.txt";
                        SSCommon.g_TempSettingFilePath_DV = "\\TemplateSettingFile_NewIXDV_DUT.txt";
                        SSCommon.g_TempSettingFilePath_SS = "\\TemplateSettingFile_NewIXSS_DUT.txt";
                        SSCommon.g_TempSettingFilePath_EA = "\\TemplateSettingFile_NewIXEA_DUT.txt";
                        SSCommon.g_TempSettingFilePath_DVM = "\\TemplateSettingFile_NewIXDVM_DUT.txt";
                        SSCommon.g_TempSettingFilePath_FA = "\\TemplateSettingFile_NewIXFA_DUT.txt";
                        SSCommon.g_TempSettingFilePath_SS2G = "\\TemplateSettingFile_NewIXSS2G_DUT.txt";
                        SSCommon.g_TempSettingFilePath_DBT = "\\TemplateSettingFile_IXDBT_DUT.txt";
                        SSCommon.g_TempSettingFilePath_BBT = "\\TemplateSettingFile_IXBBT_DUT.txt";
                        SSCommon.g_TempSettingFilePath_MV7T = "\\TemplateSettingFile_NewIXMV7T_DUT.txt";
                        SSCommon.g_TempSettingFilePath_RST = "\\TemplateSettingFile_NewIXRST_DUT.txt";
                        SSCommon.g_TempSettingFilePath_DVT = "\\TemplateSettingFile_NewIXDVT_DUT.txt";
                        SSCommon.g_TempSettingFilePath_SS2GT = "\\TemplateSettingFile_NewIXSS2GT_DUT.txt";
                        SSCommon.g_TempSettingFilePath_EAT = "\\TemplateSettingFile_NewIXEAT_DUT.txt";

                        // XML fragments for _DUT, in the same order and for the same fields as
                        // every other branch.
                        SSCommon.g_FileHeaderCaptionList = "\\ListHeaderCaption_DUT.XML";
                        SSCommon.g_FileHeaderStyleList = "\\ListHeaderStyle_DUT.XML";
                        SSCommon.g_FileDetailCaptionList = "\\DetailMemberCaption_DUT.XML";
                        SSCommon.g_FileDialogCaptionList = "\\DialogMemberCaption_DUT.XML";
                        SSCommon.g_FileHelpDataList = "\\ListHelpCaption_DUT.XML";
                        SSCommon.g_FileTreeMenu = "\\TreeMenuCaption_DUT.XML";
                        SSCommon.g_FileMenuBar = "\\MenuBarCaption_DUT.XML";
                        SSCommon.g_FileComboItems = "\\ComboItems_DUT.XML";
                        SSCommon.g_FileDeviceType = "\\DeviceTypeList_DUT.XML";
                        // 2018/05/02 [UI-17] config setting
                        SSCommon.g_FileConfigCaptionList = "\\ConfigMemberCaption_DUT.XML";

                        SSCommon.g_ImageUpdateButton = "\\Images\\UpdateButton_DUT.png";
                        SSCommon.g_ImageEnterButton = "\\Images\\EnterButton_DUT.png";
                        SSCommon.g_ImageReferButton = "\\Images\\ReferenceButton_DUT.png";
                        SSCommon.g_ImageGroupSelectButton = "\\Images\\GroupSelectButton_DUT.png";
                        SSCommon.g_ImageTermSelectButton = "\\Images\\TermSelectButton_DUT.png";
                        SSCommon.g_ImageSupportSoftHeader = "\\Images\\SupportSoftHeader_DUT.png";
                        SSCommon.g_ImageDeleteButton = "\\Images\\DeleteButton_DUT.png";
                        SSCommon.g_ImageCamSelectButton = "\\Images\\CamSelectButton_DUT.png";
                        SSCommon.g_ImageMailSendTestButton = "\\Images\\SendButton_DUT.png";
                        // フォント
                        SSCommon.g_ADD_RANGE = "-";
                        SSCommon.g_DefaultFont = "Arial Unicode MS";
                        break;
                    // Code "6" selects the _ZHT files and sets g_ADD_RANGE to "至". Apart from the
                    // suffix and that one string, it matches branch "7".
                    case "6":
                        SSCommon.g_TempSettingFilePath_Down = "\\TemplateSettingFile_ZHT.txt";
                        SSCommon.g_TempSettingFilePath_MV = "\\TemplateSettingFile_IXMV_ZHT.txt";
                        SSCommon.g_TempSettingFilePath_DA = "\\TemplateSettingFile_IXDA_ZHT.txt";
                        SSCommon.g_TempSettingFilePath_BA = "\\TemplateSettingFile_IXBA_ZHT.txt";
                        // 2018/05/22 [82330] Language setting when Starting the Support Tool
                        SSCommon.g_TempSettingFilePath_MV7 = "\\TemplateSettingFile_NewIXMV7_ZHT.txt";
                        SSCommon.g_TempSettingFilePath_SOFT = "\\TemplateSettingFile_NewIXSOFT_ZHT.txt";// 2018/05/31 [82369] Support Soft Setting Request cho IXSOFT
                        SSCommon.g_TempSettingFilePath_RS = "\\TemplateSettingFile_NewIXRS_ZHT.txt";
                        SSCommon.g_TempSettingFilePath_WMA = "\\TemplateSettingFile_NewIXWMA_ZHT.txt";
                        SSCommon.g_TempSettingFilePath_SPMIC = "\\TemplateSettingFile_NewIXSPMIC_ZHT.txt";
                        SSCommon.g_TempSettingFilePath_DV = "\\TemplateSettingFile_NewIXDV_ZHT.txt";
                        SSCommon.g_TempSettingFilePath_SS = "\\TemplateSettingFile_NewIXSS_ZHT.txt";
                        SSCommon.g_TempSettingFilePath_EA = "\\TemplateSettingFile_NewIXEA_ZHT.txt";
                        SSCommon.g_TempSettingFilePath_DVM = "\\TemplateSettingFile_NewIXDVM_ZHT.txt";
                        SSCommon.g_TempSettingFilePath_FA = "\\TemplateSettingFile_NewIXFA_ZHT.txt";
                        SSCommon.g_TempSettingFilePath_SS2G = "\\TemplateSettingFile_NewIXSS2G_ZHT.txt";    
                        SSCommon.g_TempSettingFilePath_DBT = "\\TemplateSettingFile_IXDBT_ZHT.txt";
                        SSCommon.g_TempSettingFilePath_BBT = "\\TemplateSettingFile_IXBBT_ZHT.txt";
                        SSCommon.g_TempSettingFilePath_MV7T = "\\TemplateSettingFile_NewIXMV7T_ZHT.txt";
                        SSCommon.g_TempSettingFilePath_RST = "\\TemplateSettingFile_NewIXRST_ZHT.txt";
                        SSCommon.g_TempSettingFilePath_DVT = "\\TemplateSettingFile_NewIXDVT_ZHT.txt";
                        SSCommon.g_TempSettingFilePath_SS2GT = "\\TemplateSettingFile_NewIXSS2GT_ZHT.txt";
                        SSCommon.g_TempSettingFilePath_EAT = "\\TemplateSettingFile_NewIXEAT_ZHT.txt";

                        // The _ZHT XML set covers the same ten fields as the other branches.
                        SSCommon.g_FileHeaderCaptionList = "\\ListHeaderCaption_ZHT.XML";
                        SSCommon.g_FileHeaderStyleList = "\\ListHeaderStyle_ZHT.XML";
                        SSCommon.g_FileDetailCaptionList = "\\DetailMemberCaption_ZHT.XML";
                        SSCommon.g_FileDialogCaptionList = "\\DialogMemberCaption_ZHT.XML";
                        SSCommon.g_FileHelpDataList = "\\ListHelpCaption_ZHT.XML";
                        SSCommon.g_FileTreeMenu = "\\TreeMenuCaption_ZHT.XML";
                        SSCommon.g_FileMenuBar = "\\MenuBarCaption_ZHT.XML";
                        SSCommon.g_FileComboItems = "\\ComboItems_ZHT.XML";
                        SSCommon.g_FileDeviceType = "\\DeviceTypeList_ZHT.XML";
                        // 2018/05/02 [UI-17] config setting
                        SSCommon.g_FileConfigCaptionList = "\\ConfigMemberCaption_ZHT.XML";

                        SSCommon.g_ImageUpdateButton = "\\Images\\UpdateButton_ZHT.png";
                        SSCommon.g_ImageEnterButton = "\\Images\\EnterButton_ZHT.png";
                        SSCommon.g_ImageReferButton = "\\Images\\ReferenceButton_ZHT.png";
                        SSCommon.g_ImageGroupSelectButton = "\\Images\\GroupSelectButton_ZHT.png";
                        SSCommon.g_ImageTermSelectButton = "\\Images\\TermSelectButton_ZHT.png";
                        SSCommon.g_ImageSupportSoftHeader = "\\Images\\SupportSoftHeader_ZHT.png";
                        SSCommon.g_ImageDeleteButton = "\\Images\\DeleteButton_ZHT.png";
                        SSCommon.g_ImageCamSelectButton = "\\Images\\CamSelectButton_ZHT.png";
                        SSCommon.g_ImageMailSendTestButton = "\\Images\\SendButton_ZHT.png";
                        // フォント
                        SSCommon.g_ADD_RANGE = "至";
                        SSCommon.g_DefaultFont = "Arial Unicode MS";
                        break;
                    // Code "7" selects the _ZHC files and sets g_ADD_RANGE to "到". It differs from
                    // branch "6" only in the suffix and that string.
                    case "7":
                        SSCommon.g_TempSettingFilePath_Down = "\\TemplateSettingFile_ZHC.txt";
                        SSCommon.g_TempSettingFilePath_MV = "\\TemplateSettingFile_IXMV_ZHC.txt";
                        SSCommon.g_TempSettingFilePath_DA = "\\TemplateSettingFile_IXDA_ZHC.txt";
                        SSCommon.g_TempSettingFilePath_BA = "\\TemplateSettingFile_IXBA_ZHC.txt";
                        // 2018/05/22 [82330] Language setting when Starting the Support Tool
                        SSCommon.g_TempSettingFilePath_MV7 = "\\TemplateSettingFile_NewIXMV7_ZHC.txt";
                        SSCommon.g_TempSettingFilePath_SOFT = "\\TemplateSettingFile_NewIXSOFT_ZHC.txt";// 2018/05/31 [82369] Support Soft Setting Request cho IXSOFT
                        SSCommon.g_TempSettingFilePath_RS = "\\TemplateSettingFile_NewIXRS_ZHC.txt";
                        SSCommon.g_TempSettingFilePath_WMA = "\\TemplateSettingFile_NewIXWMA_ZHC.txt";
                        SSCommon.g_TempSettingFilePath_SPMIC = "\\TemplateSettingFile_NewIXSPMIC_ZHC.txt";
                        SSCommon.g_TempSettingFilePath_DV = "\\TemplateSettingFile_NewIXDV_ZHC.txt";
                        SSCommon.g_TempSettingFilePath_SS = "\\TemplateSettingFile_NewIXSS_ZHC.txt";
                        SSCommon.g_TempSettingFilePath_EA = "\\TemplateSettingFile_NewIXEA_ZHC.txt";
                        SSCommon.g_TempSettingFilePath_DVM = "\\TemplateSettingFile_NewIXDVM_ZHC.txt";
                        SSCommon.g_TempSettingFilePath_FA = "\\TemplateSettingFile_NewIXFA_ZHC.txt";
                        SSCommon.g_TempSettingFilePath_SS2G = "\\TemplateSettingFile_NewIXSS2G_ZHC.txt";
                        SSCommon.g_TempSettingFilePath_DBT = "\\TemplateSettingFile_IXDBT_ZHC.txt";
                        SSCommon.g_TempSettingFilePath_BBT = "\\TemplateSettingFile_IXBBT_ZHC.txt";
                        SSCommon.g_TempSettingFilePath_MV7T = "\\TemplateSettingFile_NewIXMV7T_ZHC.txt";
                        SSCommon.g_TempSettingFilePath_RST = "\\TemplateSettingFile_NewIXRST_ZHC.txt";
                        SSCommon.g_TempSettingFilePath_DVT = "\\TemplateSettingFile_NewIXDVT_ZHC.txt";
                        SSCommon.g_TempSettingFilePath_SS2GT = "\\TemplateSettingFile_NewIXSS2GT_ZHC.txt";
                        SSCommon.g_TempSettingFilePath_EAT = "\\TemplateSettingFile_NewIXEAT_ZHC.txt";

                        // The _ZHC XML set covers the same ten fields as the other branches.
                        SSCommon.g_FileHeaderCaptionList = "\\ListHeaderCaption_ZHC.XML";
                        SSCommon.g_FileHeaderStyleList = "\\ListHeaderStyle_ZHC.XML";
                        SSCommon.g_FileDetailCaptionList = "\\DetailMemberCaption_ZHC.XML";
                        SSCommon.g_FileDialogCaptionList = "\\DialogMemberCaption_ZHC.XML";
                        SSCommon.g_FileHelpDataList = "\\ListHelpCaption_ZHC.XML";
                        SSCommon.g_FileTreeMenu = "\\TreeMenuCaption_ZHC.XML";
                        SSCommon.g_FileMenuBar = "\\MenuBarCaption_ZHC.XML";
                        SSCommon.g_FileComboItems = "\\ComboItems_ZHC.XML";
                        SSCommon.g_FileDeviceType = "\\DeviceTypeList_ZHC.XML";
                        // 2018/05/02 [UI-17] config setting
                        SSCommon.g_FileConfigCaptionList = "\\ConfigMemberCaption_ZHC.XML";

                        SSCommon.g_ImageUpdateButton = "\\Images\\UpdateButton_ZHC.png";
                        SSCommon.g_ImageEnterButton = "\\Images\\EnterButton_ZHC.png";
                        SSCommon.g_ImageReferButton = "\\Images\\ReferenceButton_ZHC.png";
                        SSCommon.g_ImageGroupSelectButton = "\\Images\\GroupSelectButton_ZHC.png";
                        SSCommon.g_ImageTermSelectButton = "\\Images\\TermSelectButton_ZHC.png";
                        SSCommon.g_ImageSupportSoftHeader = "\\Images\\SupportSoftHeader_ZHC.png";
                        SSCommon.g_ImageDeleteButton = "\\Images\\DeleteButton_ZHC.png";
                        SSCommon.g_ImageCamSelectButton = "\\Images\\CamSelectButton_ZHC.png";
                        SSCommon.g_ImageMailSendTestButton = "\\Images\\SendButton_ZHC.png";
                        // フォント
                        SSCommon.g_ADD_RANGE = "到";
                        SSCommon.g_DefaultFont = "Arial Unicode MS";
                        break;
                    // Any code outside "1" to "7" ends up here, including an empty string and
                    // null, because a C# string switch sends null to default without throwing.
                    // Before any path is set, the field is overwritten with "2", so code that
                    // reads g_DisplayLanguage afterwards sees the code the chosen files belong to.
                    // For example, "8" leaves this method as "2" with every path ending in _ENG.
                    default:

                        //XMLにエラーが起こった場合英語にしておく
                        g_DisplayLanguage = "2";

                        // From this line on, the branch repeats case "2" value for value: the same
                        // 22 template fragments, then the XML and image names.
                        SSCommon.g_TempSettingFilePath_Down = "\\TemplateSettingFile_ENG.txt";
                        SSCommon.g_TempSettingFilePath_MV = "\\TemplateSettingFile_IXMV_ENG.txt";
                        SSCommon.g_TempSettingFilePath_DA = "\\TemplateSettingFile_IXDA_ENG.txt";
                        SSCommon.g_TempSettingFilePath_BA = "\\TemplateSettingFile_IXBA_ENG.txt";
                        // 2018/05/22 [82330] Language setting when Starting the Support Tool
                        SSCommon.g_TempSettingFilePath_MV7 = "\\TemplateSettingFile_NewIXMV7_ENG.txt";
                        SSCommon.g_TempSettingFilePath_SOFT = "\\TemplateSettingFile_NewIXSOFT_ENG.txt";// 2018/05/31 [82369] Support Soft Setting Request cho IXSOFT
                        SSCommon.g_TempSettingFilePath_RS = "\\TemplateSettingFile_NewIXRS_ENG.txt";
                        SSCommon.g_TempSettingFilePath_WMA = "\\TemplateSettingFile_NewIXWMA_ENG.txt";
                        SSCommon.g_TempSettingFilePath_SPMIC = "\\TemplateSettingFile_NewIXSPMIC_ENG.txt";
                        SSCommon.g_TempSettingFilePath_DV = "\\TemplateSettingFile_NewIXDV_ENG.txt";
                        SSCommon.g_TempSettingFilePath_SS = "\\TemplateSettingFile_NewIXSS_ENG.txt";
                        SSCommon.g_TempSettingFilePath_EA = "\\TemplateSettingFile_NewIXEA_ENG.txt";
                        SSCommon.g_TempSettingFilePath_DVM = "\\TemplateSettingFile_NewIXDVM_ENG.txt";
                        SSCommon.g_TempSettingFilePath_FA = "\\TemplateSettingFile_NewIXFA_ENG.txt";
                        SSCommon.g_TempSettingFilePath_SS2G = "\\TemplateSettingFile_NewIXSS2G_ENG.txt";
                        SSCommon.g_TempSettingFilePath_DBT = "\\TemplateSettingFile_IXDBT_ENG.txt";
                        SSCommon.g_TempSettingFilePath_BBT = "\\TemplateSettingFile_IXBBT_ENG.txt";
                        SSCommon.g_TempSettingFilePath_MV7T = "\\TemplateSettingFile_NewIXMV7T_ENG.txt";
                        SSCommon.g_TempSettingFilePath_RST = "\\TemplateSettingFile_NewIXRST_ENG.txt";
                        SSCommon.g_TempSettingFilePath_DVT = "\\TemplateSettingFile_NewIXDVT_ENG.txt";
                        SSCommon.g_TempSettingFilePath_SS2GT = "\\TemplateSettingFile_NewIXSS2GT_ENG.txt";
                        SSCommon.g_TempSettingFilePath_EAT = "\\TemplateSettingFile_NewIXEAT_ENG.txt";

                        // The XML names here must stay identical to those in case "2" for the
                        // fallback to match a direct "2" call.
                        SSCommon.g_FileHeaderCaptionList = "\\ListHeaderCaption_ENG.XML";
                        SSCommon.g_FileHeaderStyleList = "\\ListHeaderStyle_ENG.XML";
                        SSCommon.g_FileDetailCaptionList = "\\DetailMemberCaption_ENG.XML";
                        SSCommon.g_FileDialogCaptionList = "\\DialogMemberCaption_ENG.XML";
                        SSCommon.g_FileHelpDataList = "\\ListHelpCaption_ENG.XML";
                        SSCommon.g_FileTreeMenu = "\\TreeMenuCaption_ENG.XML";
                        SSCommon.g_FileMenuBar = "\\MenuBarCaption_ENG.XML";
                        SSCommon.g_FileComboItems = "\\ComboItems_ENG.XML";
                        SSCommon.g_FileDeviceType = "\\DeviceTypeList_ENG.XML";
                        // 2018/05/02 [UI-17] config setting
                        SSCommon.g_FileConfigCaptionList = "\\ConfigMemberCaption_ENG.XML";

                        SSCommon.g_ImageUpdateButton = "\\Images\\UpdateButton_ENG.png";
                        SSCommon.g_ImageEnterButton = "\\Images\\EnterButton_ENG.png";
                        SSCommon.g_ImageReferButton = "\\Images\\ReferenceButton_ENG.png";
                        SSCommon.g_ImageGroupSelectButton = "\\Images\\GroupSelectButton_ENG.png";
                        SSCommon.g_ImageTermSelectButton = "\\Images\\TermSelectButton_ENG.png";
                        SSCommon.g_ImageSupportSoftHeader = "\\Images\\SupportSoftHeader_ENG.png";
                        SSCommon.g_ImageDeleteButton = "\\Images\\DeleteButton_ENG.png";
                        SSCommon.g_ImageCamSelectButton = "\\Images\\CamSelectButton_ENG.png";
                        SSCommon.g_ImageMailSendTestButton = "\\Images\\SendButton_ENG.png";
                        // フォント
                        SSCommon.g_ADD_RANGE = "-";
                        // Same fixed font and hyphen as case "2", so after the fallback the whole
                        // state equals a call made with "2".
                        SSCommon.g_DefaultFont = "Arial Unicode MS";
                        break;
                }

            }
            catch (Exception ex)
            {
                // MessageError receives the class name as a literal and the method name through
                // reflection, which gives "SetFilePath" here. Renaming the method updates the
                // logged name automatically, but renaming the class does not update the literal.
                SSCommon.MessageError("LanguageCommon", MethodBase.GetCurrentMethod().Name, ex);
                // A bare throw rethrows the same exception object with its original stack trace,
                // so the caller still sees the failure after it has been logged. Fields already
                // assigned in the chosen branch are not rolled back.
                throw;
            }
        }
    }
}
