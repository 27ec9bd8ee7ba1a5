/*
 * Fills the two key-name tables through which the body settings screen addresses each short
 * button's stored values, then prepares the button editor held in m_Button. The legacy table gets
 * four keys for each of buttons 1 to 6. The newer table gets 25 keys for each of buttons 1 to 50:
 * the first eight are written out and the rest are built in a loop. After that, the editor's combo
 * boxes become list-only and receive their priority and ringing-count items, and each radio button
 * gets the code string it stands for.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.ConfigFiles;
using SupportTool.Forms;

namespace SupportTool.Displays
{
    /// <summary>
    /// 本体設定
    /// </summary>
    public partial class BodyEquipmentSetting : ChildDisplay
    {
        /// <summary>
        /// ショートボタン集のコントロール変数の初期値を設定する。
        /// </summary>
        private void InitializeShortButtonControl()
        {
            // Every key-name slot is filled here before any screen value is read or written
            // through it. An exception from any step reaches the caller unchanged. Slots assigned
            // before the failure keep their new names, and later ones are left as they were.
            try
            {

                // ショートボタンキー（変数）初期値設定
                this.m_ShortButtonKeyNameIx[0].m_ButtonMode = "DS_SPEEDDIAL_BTN_1_MODE";
                // The legacy table holds only buttons 1 to 6 (indices 0 to 5), with four keys
                // each, and index n maps to button n+1. Its mode and terminal-number names are the
                // same strings as m_ButtonMode and m_IndivTermNo in the newer table for the same
                // button. So both tables address the same stored entries for those two values.
                this.m_ShortButtonKeyNameIx[0].m_GropNo = "DS_SPEEDDIAL_BTN_1_GNO";
                this.m_ShortButtonKeyNameIx[0].m_TermNo = "DS_SPEEDDIAL_BTN_1_TNO";
                // The legacy priority key ends in "_PRI", while the newer table's individual-call
                // priority ends in "_TNO_PRI". These are separate keys, so a value written through
                // one is not the value read through the other.
                this.m_ShortButtonKeyNameIx[0].m_Priority = "DS_SPEEDDIAL_BTN_1_PRI";

                // Each block must carry its own button number. A block copied without changing the
                // number would make two slots address the same stored keys.
                this.m_ShortButtonKeyNameIx[1].m_ButtonMode = "DS_SPEEDDIAL_BTN_2_MODE";
                // m_ShortButtonKeyNameIx[1] is button 2, so every key here contains _2_. The same
                // index-plus-one rule runs down to index 5, which is button 6.
                this.m_ShortButtonKeyNameIx[1].m_GropNo = "DS_SPEEDDIAL_BTN_2_GNO";
                this.m_ShortButtonKeyNameIx[1].m_TermNo = "DS_SPEEDDIAL_BTN_2_TNO";
                this.m_ShortButtonKeyNameIx[1].m_Priority = "DS_SPEEDDIAL_BTN_2_PRI";

                this.m_ShortButtonKeyNameIx[2].m_ButtonMode = "DS_SPEEDDIAL_BTN_3_MODE";
                this.m_ShortButtonKeyNameIx[2].m_GropNo = "DS_SPEEDDIAL_BTN_3_GNO";
                this.m_ShortButtonKeyNameIx[2].m_TermNo = "DS_SPEEDDIAL_BTN_3_TNO";
                this.m_ShortButtonKeyNameIx[2].m_Priority = "DS_SPEEDDIAL_BTN_3_PRI";

                this.m_ShortButtonKeyNameIx[3].m_ButtonMode = "DS_SPEEDDIAL_BTN_4_MODE";
                this.m_ShortButtonKeyNameIx[3].m_GropNo = "DS_SPEEDDIAL_BTN_4_GNO";
                this.m_ShortButtonKeyNameIx[3].m_TermNo = "DS_SPEEDDIAL_BTN_4_TNO";
                this.m_ShortButtonKeyNameIx[3].m_Priority = "DS_SPEEDDIAL_BTN_4_PRI";

                this.m_ShortButtonKeyNameIx[4].m_ButtonMode = "DS_SPEEDDIAL_BTN_5_MODE";
                this.m_ShortButtonKeyNameIx[4].m_GropNo = "DS_SPEEDDIAL_BTN_5_GNO";
                this.m_ShortButtonKeyNameIx[4].m_TermNo = "DS_SPEEDDIAL_BTN_5_TNO";
                this.m_ShortButtonKeyNameIx[4].m_Priority = "DS_SPEEDDIAL_BTN_5_PRI";

                this.m_ShortButtonKeyNameIx[5].m_ButtonMode = "DS_SPEEDDIAL_BTN_6_MODE";
                this.m_ShortButtonKeyNameIx[5].m_GropNo = "DS_SPEEDDIAL_BTN_6_GNO";
                this.m_ShortButtonKeyNameIx[5].m_TermNo = "DS_SPEEDDIAL_BTN_6_TNO";
                // Button 6 ends the legacy part. This method writes nothing to index 6 or above of
                // m_ShortButtonKeyNameIx.
                this.m_ShortButtonKeyNameIx[5].m_Priority = "DS_SPEEDDIAL_BTN_6_PRI";


                // The newer table has one slot per button, for up to 50 buttons. Entries 0 to 7
                // are written out here and entries 8 to 49 are built by the loop below. Both
                // follow "DS_SPEEDDIAL_BTN_" + (index + 1) + suffix, so renaming or adding a
                // suffix means changing both places.
                this.m_ShortButtonKeyNameNewIx[0].m_ButtonName = "DS_SPEEDDIAL_BTN_1_NAME";
                this.m_ShortButtonKeyNameNewIx[0].m_ButtonMode = "DS_SPEEDDIAL_BTN_1_MODE";
                this.m_ShortButtonKeyNameNewIx[0].m_IndivTermNo = "DS_SPEEDDIAL_BTN_1_TNO";
                // Each function has its own priority key (TNO_PRI, GRP_PRI, GPA_PRI, APA_PRI,
                // MPA_PRI, AMPA_PRI) rather than one shared priority per button.
                this.m_ShortButtonKeyNameNewIx[0].m_IndivPri = "DS_SPEEDDIAL_BTN_1_TNO_PRI";
                // Group call keeps its group number under _GRP_GNO. That key is separate from the
                // legacy _GNO key, so a legacy group number and a newer group-call number are
                // stored apart.
                this.m_ShortButtonKeyNameNewIx[0].m_GroupGrpNo = "DS_SPEEDDIAL_BTN_1_GRP_GNO";
                this.m_ShortButtonKeyNameNewIx[0].m_GroupPri = "DS_SPEEDDIAL_BTN_1_GRP_PRI";
                // Group paging has its own group number and priority under the GPA part, so one
                // button can keep different groups for group call and group paging.
                this.m_ShortButtonKeyNameNewIx[0].m_GroupPageGrpNo = "DS_SPEEDDIAL_BTN_1_GPA_GNO";
                this.m_ShortButtonKeyNameNewIx[0].m_GroupPagePri = "DS_SPEEDDIAL_BTN_1_GPA_PRI";
                // All paging has only a priority key, with no group number, unlike the GPA keys
                // above.
                this.m_ShortButtonKeyNameNewIx[0].m_AllPagePri = "DS_SPEEDDIAL_BTN_1_APA_PRI";
                // Message paging adds a third group-number key, _MPA_GNO, beside _GRP_GNO and
                // _GPA_GNO.
                this.m_ShortButtonKeyNameNewIx[0].m_MesPageGrpNo = "DS_SPEEDDIAL_BTN_1_MPA_GNO";
                this.m_ShortButtonKeyNameNewIx[0].m_MesPageSoundNo = "DS_SPEEDDIAL_BTN_1_MPA_NO";
                // Message paging takes both a sound number key and a custom key, and the AMPA keys
                // below follow the same layout.
                this.m_ShortButtonKeyNameNewIx[0].m_MesPageCustomNo = "DS_SPEEDDIAL_BTN_1_MPA_CUSTOM";
                // The message-paging priority _MPA_PRI is a different key from the
                // all-message-paging _AMPA_PRI further down.
                this.m_ShortButtonKeyNameNewIx[0].m_MesPagePri = "DS_SPEEDDIAL_BTN_1_MPA_PRI";
                // _MPA_COUNT completes the five message-paging keys: group number, sound number,
                // custom, priority and count.
                this.m_ShortButtonKeyNameNewIx[0].m_MesPageCount = "DS_SPEEDDIAL_BTN_1_MPA_COUNT";
                // All-message paging has the same keys as message paging except the group number,
                // just as all paging has none.
                this.m_ShortButtonKeyNameNewIx[0].m_AllMesPageSoundNo = "DS_SPEEDDIAL_BTN_1_AMPA_NO";
                this.m_ShortButtonKeyNameNewIx[0].m_AllMesPageCustomNo = "DS_SPEEDDIAL_BTN_1_AMPA_CUSTOM";
                this.m_ShortButtonKeyNameNewIx[0].m_AllMesPagePri = "DS_SPEEDDIAL_BTN_1_AMPA_PRI";
                this.m_ShortButtonKeyNameNewIx[0].m_AllMesPageCount = "DS_SPEEDDIAL_BTN_1_AMPA_COUNT";
                // Monitoring keeps its target under _MON_TNO, separate from the individual-call
                // _TNO, so the two terminal numbers are stored independently.
                this.m_ShortButtonKeyNameNewIx[0].m_MonitorTermNo = "DS_SPEEDDIAL_BTN_1_MON_TNO";
                // Network camera monitoring has a single key and no priority key.
                this.m_ShortButtonKeyNameNewIx[0].m_NwCamera = "DS_SPEEDDIAL_BTN_1_CAMERA";
                // Option relay takes four keys, from the selection through the output time and
                // secure setting to the key.
                this.m_ShortButtonKeyNameNewIx[0].m_OptRelaySel = "DS_SPEEDDIAL_BTN_1_OPT_SEL";
                this.m_ShortButtonKeyNameNewIx[0].m_OptRelayTime = "DS_SPEEDDIAL_BTN_1_OPT_TIME";
                this.m_ShortButtonKeyNameNewIx[0].m_OptRelaySecure = "DS_SPEEDDIAL_BTN_1_OPT_SECURE";
                this.m_ShortButtonKeyNameNewIx[0].m_OptRelayKey = "DS_SPEEDDIAL_BTN_1_OPT_KEY";
                // _LOCK is the 25th and last key of each slot, and the loop below sets the same 25
                // fields.
                this.m_ShortButtonKeyNameNewIx[0].m_Lock = "DS_SPEEDDIAL_BTN_1_LOCK";

                // Index 1 is button 2. It follows index 0 field for field, with _2_ in place of
                // _1_.
                this.m_ShortButtonKeyNameNewIx[1].m_ButtonName = "DS_SPEEDDIAL_BTN_2_NAME";
                this.m_ShortButtonKeyNameNewIx[1].m_ButtonMode = "DS_SPEEDDIAL_BTN_2_MODE";
                this.m_ShortButtonKeyNameNewIx[1].m_IndivTermNo = "DS_SPEEDDIAL_BTN_2_TNO";
                this.m_ShortButtonKeyNameNewIx[1].m_IndivPri = "DS_SPEEDDIAL_BTN_2_TNO_PRI";
                this.m_ShortButtonKeyNameNewIx[1].m_GroupGrpNo = "DS_SPEEDDIAL_BTN_2_GRP_GNO";
                this.m_ShortButtonKeyNameNewIx[1].m_GroupPri = "DS_SPEEDDIAL_BTN_2_GRP_PRI";
                this.m_ShortButtonKeyNameNewIx[1].m_GroupPageGrpNo = "DS_SPEEDDIAL_BTN_2_GPA_GNO";
                this.m_ShortButtonKeyNameNewIx[1].m_GroupPagePri = "DS_SPEEDDIAL_BTN_2_GPA_PRI";
                this.m_ShortButtonKeyNameNewIx[1].m_AllPagePri = "DS_SPEEDDIAL_BTN_2_APA_PRI";
                this.m_ShortButtonKeyNameNewIx[1].m_MesPageGrpNo = "DS_SPEEDDIAL_BTN_2_MPA_GNO";
                this.m_ShortButtonKeyNameNewIx[1].m_MesPageSoundNo = "DS_SPEEDDIAL_BTN_2_MPA_NO";
                this.m_ShortButtonKeyNameNewIx[1].m_MesPageCustomNo = "DS_SPEEDDIAL_BTN_2_MPA_CUSTOM";
                this.m_ShortButtonKeyNameNewIx[1].m_MesPagePri = "DS_SPEEDDIAL_BTN_2_MPA_PRI";
                this.m_ShortButtonKeyNameNewIx[1].m_MesPageCount = "DS_SPEEDDIAL_BTN_2_MPA_COUNT";
                this.m_ShortButtonKeyNameNewIx[1].m_AllMesPageSoundNo = "DS_SPEEDDIAL_BTN_2_AMPA_NO";
                this.m_ShortButtonKeyNameNewIx[1].m_AllMesPageCustomNo = "DS_SPEEDDIAL_BTN_2_AMPA_CUSTOM";
                this.m_ShortButtonKeyNameNewIx[1].m_AllMesPagePri = "DS_SPEEDDIAL_BTN_2_AMPA_PRI";
                this.m_ShortButtonKeyNameNewIx[1].m_AllMesPageCount = "DS_SPEEDDIAL_BTN_2_AMPA_COUNT";
                this.m_ShortButtonKeyNameNewIx[1].m_MonitorTermNo = "DS_SPEEDDIAL_BTN_2_MON_TNO";
                this.m_ShortButtonKeyNameNewIx[1].m_NwCamera = "DS_SPEEDDIAL_BTN_2_CAMERA";
                this.m_ShortButtonKeyNameNewIx[1].m_OptRelaySel = "DS_SPEEDDIAL_BTN_2_OPT_SEL";
                this.m_ShortButtonKeyNameNewIx[1].m_OptRelayTime = "DS_SPEEDDIAL_BTN_2_OPT_TIME";
                this.m_ShortButtonKeyNameNewIx[1].m_OptRelaySecure = "DS_SPEEDDIAL_BTN_2_OPT_SECURE";
                this.m_ShortButtonKeyNameNewIx[1].m_OptRelayKey = "DS_SPEEDDIAL_BTN_2_OPT_KEY";
                this.m_ShortButtonKeyNameNewIx[1].m_Lock = "DS_SPEEDDIAL_BTN_2_LOCK";

                this.m_ShortButtonKeyNameNewIx[2].m_ButtonName = "DS_SPEEDDIAL_BTN_3_NAME";
                this.m_ShortButtonKeyNameNewIx[2].m_ButtonMode = "DS_SPEEDDIAL_BTN_3_MODE";
                // For index 2 the individual-call key is DS_SPEEDDIAL_BTN_3_TNO, the same string
                // as m_ShortButtonKeyNameIx[2].m_TermNo above.
                this.m_ShortButtonKeyNameNewIx[2].m_IndivTermNo = "DS_SPEEDDIAL_BTN_3_TNO";
                this.m_ShortButtonKeyNameNewIx[2].m_IndivPri = "DS_SPEEDDIAL_BTN_3_TNO_PRI";
                this.m_ShortButtonKeyNameNewIx[2].m_GroupGrpNo = "DS_SPEEDDIAL_BTN_3_GRP_GNO";
                this.m_ShortButtonKeyNameNewIx[2].m_GroupPri = "DS_SPEEDDIAL_BTN_3_GRP_PRI";
                this.m_ShortButtonKeyNameNewIx[2].m_GroupPageGrpNo = "DS_SPEEDDIAL_BTN_3_GPA_GNO";
                this.m_ShortButtonKeyNameNewIx[2].m_GroupPagePri = "DS_SPEEDDIAL_BTN_3_GPA_PRI";
                this.m_ShortButtonKeyNameNewIx[2].m_AllPagePri = "DS_SPEEDDIAL_BTN_3_APA_PRI";
                this.m_ShortButtonKeyNameNewIx[2].m_MesPageGrpNo = "DS_SPEEDDIAL_BTN_3_MPA_GNO";
                this.m_ShortButtonKeyNameNewIx[2].m_MesPageSoundNo = "DS_SPEEDDIAL_BTN_3_MPA_NO";
                this.m_ShortButtonKeyNameNewIx[2].m_MesPageCustomNo = "DS_SPEEDDIAL_BTN_3_MPA_CUSTOM";
                this.m_ShortButtonKeyNameNewIx[2].m_MesPagePri = "DS_SPEEDDIAL_BTN_3_MPA_PRI";
                this.m_ShortButtonKeyNameNewIx[2].m_MesPageCount = "DS_SPEEDDIAL_BTN_3_MPA_COUNT";
                this.m_ShortButtonKeyNameNewIx[2].m_AllMesPageSoundNo = "DS_SPEEDDIAL_BTN_3_AMPA_NO";
                this.m_ShortButtonKeyNameNewIx[2].m_AllMesPageCustomNo = "DS_SPEEDDIAL_BTN_3_AMPA_CUSTOM";
                this.m_ShortButtonKeyNameNewIx[2].m_AllMesPagePri = "DS_SPEEDDIAL_BTN_3_AMPA_PRI";
                this.m_ShortButtonKeyNameNewIx[2].m_AllMesPageCount = "DS_SPEEDDIAL_BTN_3_AMPA_COUNT";
                this.m_ShortButtonKeyNameNewIx[2].m_MonitorTermNo = "DS_SPEEDDIAL_BTN_3_MON_TNO";
                this.m_ShortButtonKeyNameNewIx[2].m_NwCamera = "DS_SPEEDDIAL_BTN_3_CAMERA";
                this.m_ShortButtonKeyNameNewIx[2].m_OptRelaySel = "DS_SPEEDDIAL_BTN_3_OPT_SEL";
                this.m_ShortButtonKeyNameNewIx[2].m_OptRelayTime = "DS_SPEEDDIAL_BTN_3_OPT_TIME";
                this.m_ShortButtonKeyNameNewIx[2].m_OptRelaySecure = "DS_SPEEDDIAL_BTN_3_OPT_SECURE";
                this.m_ShortButtonKeyNameNewIx[2].m_OptRelayKey = "DS_SPEEDDIAL_BTN_3_OPT_KEY";
                this.m_ShortButtonKeyNameNewIx[2].m_Lock = "DS_SPEEDDIAL_BTN_3_LOCK";

                this.m_ShortButtonKeyNameNewIx[3].m_ButtonName = "DS_SPEEDDIAL_BTN_4_NAME";
                this.m_ShortButtonKeyNameNewIx[3].m_ButtonMode = "DS_SPEEDDIAL_BTN_4_MODE";
                this.m_ShortButtonKeyNameNewIx[3].m_IndivTermNo = "DS_SPEEDDIAL_BTN_4_TNO";
                this.m_ShortButtonKeyNameNewIx[3].m_IndivPri = "DS_SPEEDDIAL_BTN_4_TNO_PRI";
                this.m_ShortButtonKeyNameNewIx[3].m_GroupGrpNo = "DS_SPEEDDIAL_BTN_4_GRP_GNO";
                this.m_ShortButtonKeyNameNewIx[3].m_GroupPri = "DS_SPEEDDIAL_BTN_4_GRP_PRI";
                this.m_ShortButtonKeyNameNewIx[3].m_GroupPageGrpNo = "DS_SPEEDDIAL_BTN_4_GPA_GNO";
                this.m_ShortButtonKeyNameNewIx[3].m_GroupPagePri = "DS_SPEEDDIAL_BTN_4_GPA_PRI";
                this.m_ShortButtonKeyNameNewIx[3].m_AllPagePri = "DS_SPEEDDIAL_BTN_4_APA_PRI";
                this.m_ShortButtonKeyNameNewIx[3].m_MesPageGrpNo = "DS_SPEEDDIAL_BTN_4_MPA_GNO";
                this.m_ShortButtonKeyNameNewIx[3].m_MesPageSoundNo = "DS_SPEEDDIAL_BTN_4_MPA_NO";
                this.m_ShortButtonKeyNameNewIx[3].m_MesPageCustomNo = "DS_SPEEDDIAL_BTN_4_MPA_CUSTOM";
                this.m_ShortButtonKeyNameNewIx[3].m_MesPagePri = "DS_SPEEDDIAL_BTN_4_MPA_PRI";
                this.m_ShortButtonKeyNameNewIx[3].m_MesPageCount = "DS_SPEEDDIAL_BTN_4_MPA_COUNT";
                this.m_ShortButtonKeyNameNewIx[3].m_AllMesPageSoundNo = "DS_SPEEDDIAL_BTN_4_AMPA_NO";
                this.m_ShortButtonKeyNameNewIx[3].m_AllMesPageCustomNo = "DS_SPEEDDIAL_BTN_4_AMPA_CUSTOM";
                this.m_ShortButtonKeyNameNewIx[3].m_AllMesPagePri = "DS_SPEEDDIAL_BTN_4_AMPA_PRI";
                this.m_ShortButtonKeyNameNewIx[3].m_AllMesPageCount = "DS_SPEEDDIAL_BTN_4_AMPA_COUNT";
                this.m_ShortButtonKeyNameNewIx[3].m_MonitorTermNo = "DS_SPEEDDIAL_BTN_4_MON_TNO";
                this.m_ShortButtonKeyNameNewIx[3].m_NwCamera = "DS_SPEEDDIAL_BTN_4_CAMERA";
                this.m_ShortButtonKeyNameNewIx[3].m_OptRelaySel = "DS_SPEEDDIAL_BTN_4_OPT_SEL";
                this.m_ShortButtonKeyNameNewIx[3].m_OptRelayTime = "DS_SPEEDDIAL_BTN_4_OPT_TIME";
                this.m_ShortButtonKeyNameNewIx[3].m_OptRelaySecure = "DS_SPEEDDIAL_BTN_4_OPT_SECURE";
                this.m_ShortButtonKeyNameNewIx[3].m_OptRelayKey = "DS_SPEEDDIAL_BTN_4_OPT_KEY";
                this.m_ShortButtonKeyNameNewIx[3].m_Lock = "DS_SPEEDDIAL_BTN_4_LOCK";

                this.m_ShortButtonKeyNameNewIx[4].m_ButtonName = "DS_SPEEDDIAL_BTN_5_NAME";
                this.m_ShortButtonKeyNameNewIx[4].m_ButtonMode = "DS_SPEEDDIAL_BTN_5_MODE";
                this.m_ShortButtonKeyNameNewIx[4].m_IndivTermNo = "DS_SPEEDDIAL_BTN_5_TNO";
                this.m_ShortButtonKeyNameNewIx[4].m_IndivPri = "DS_SPEEDDIAL_BTN_5_TNO_PRI";
                this.m_ShortButtonKeyNameNewIx[4].m_GroupGrpNo = "DS_SPEEDDIAL_BTN_5_GRP_GNO";
                this.m_ShortButtonKeyNameNewIx[4].m_GroupPri = "DS_SPEEDDIAL_BTN_5_GRP_PRI";
                this.m_ShortButtonKeyNameNewIx[4].m_GroupPageGrpNo = "DS_SPEEDDIAL_BTN_5_GPA_GNO";
                this.m_ShortButtonKeyNameNewIx[4].m_GroupPagePri = "DS_SPEEDDIAL_BTN_5_GPA_PRI";
                this.m_ShortButtonKeyNameNewIx[4].m_AllPagePri = "DS_SPEEDDIAL_BTN_5_APA_PRI";
                this.m_ShortButtonKeyNameNewIx[4].m_MesPageGrpNo = "DS_SPEEDDIAL_BTN_5_MPA_GNO";
                this.m_ShortButtonKeyNameNewIx[4].m_MesPageSoundNo = "DS_SPEEDDIAL_BTN_5_MPA_NO";
                this.m_ShortButtonKeyNameNewIx[4].m_MesPageCustomNo = "DS_SPEEDDIAL_BTN_5_MPA_CUSTOM";
                this.m_ShortButtonKeyNameNewIx[4].m_MesPagePri = "DS_SPEEDDIAL_BTN_5_MPA_PRI";
                this.m_ShortButtonKeyNameNewIx[4].m_MesPageCount = "DS_SPEEDDIAL_BTN_5_MPA_COUNT";
                this.m_ShortButtonKeyNameNewIx[4].m_AllMesPageSoundNo = "DS_SPEEDDIAL_BTN_5_AMPA_NO";
                this.m_ShortButtonKeyNameNewIx[4].m_AllMesPageCustomNo = "DS_SPEEDDIAL_BTN_5_AMPA_CUSTOM";
                this.m_ShortButtonKeyNameNewIx[4].m_AllMesPagePri = "DS_SPEEDDIAL_BTN_5_AMPA_PRI";
                this.m_ShortButtonKeyNameNewIx[4].m_AllMesPageCount = "DS_SPEEDDIAL_BTN_5_AMPA_COUNT";
                this.m_ShortButtonKeyNameNewIx[4].m_MonitorTermNo = "DS_SPEEDDIAL_BTN_5_MON_TNO";
                this.m_ShortButtonKeyNameNewIx[4].m_NwCamera = "DS_SPEEDDIAL_BTN_5_CAMERA";
                this.m_ShortButtonKeyNameNewIx[4].m_OptRelaySel = "DS_SPEEDDIAL_BTN_5_OPT_SEL";
                this.m_ShortButtonKeyNameNewIx[4].m_OptRelayTime = "DS_SPEEDDIAL_BTN_5_OPT_TIME";
                this.m_ShortButtonKeyNameNewIx[4].m_OptRelaySecure = "DS_SPEEDDIAL_BTN_5_OPT_SECURE";
                this.m_ShortButtonKeyNameNewIx[4].m_OptRelayKey = "DS_SPEEDDIAL_BTN_5_OPT_KEY";
                this.m_ShortButtonKeyNameNewIx[4].m_Lock = "DS_SPEEDDIAL_BTN_5_LOCK";

                // Index 5, button 6, is the last button that also has a legacy entry,
                // m_ShortButtonKeyNameIx[5].
                this.m_ShortButtonKeyNameNewIx[5].m_ButtonName = "DS_SPEEDDIAL_BTN_6_NAME";
                this.m_ShortButtonKeyNameNewIx[5].m_ButtonMode = "DS_SPEEDDIAL_BTN_6_MODE";
                this.m_ShortButtonKeyNameNewIx[5].m_IndivTermNo = "DS_SPEEDDIAL_BTN_6_TNO";
                this.m_ShortButtonKeyNameNewIx[5].m_IndivPri = "DS_SPEEDDIAL_BTN_6_TNO_PRI";
                this.m_ShortButtonKeyNameNewIx[5].m_GroupGrpNo = "DS_SPEEDDIAL_BTN_6_GRP_GNO";
                this.m_ShortButtonKeyNameNewIx[5].m_GroupPri = "DS_SPEEDDIAL_BTN_6_GRP_PRI";
                this.m_ShortButtonKeyNameNewIx[5].m_GroupPageGrpNo = "DS_SPEEDDIAL_BTN_6_GPA_GNO";
                this.m_ShortButtonKeyNameNewIx[5].m_GroupPagePri = "DS_SPEEDDIAL_BTN_6_GPA_PRI";
                this.m_ShortButtonKeyNameNewIx[5].m_AllPagePri = "DS_SPEEDDIAL_BTN_6_APA_PRI";
                this.m_ShortButtonKeyNameNewIx[5].m_MesPageGrpNo = "DS_SPEEDDIAL_BTN_6_MPA_GNO";
                this.m_ShortButtonKeyNameNewIx[5].m_MesPageSoundNo = "DS_SPEEDDIAL_BTN_6_MPA_NO";
                this.m_ShortButtonKeyNameNewIx[5].m_MesPageCustomNo = "DS_SPEEDDIAL_BTN_6_MPA_CUSTOM";
                this.m_ShortButtonKeyNameNewIx[5].m_MesPagePri = "DS_SPEEDDIAL_BTN_6_MPA_PRI";
                this.m_ShortButtonKeyNameNewIx[5].m_MesPageCount = "DS_SPEEDDIAL_BTN_6_MPA_COUNT";
                this.m_ShortButtonKeyNameNewIx[5].m_AllMesPageSoundNo = "DS_SPEEDDIAL_BTN_6_AMPA_NO";
                this.m_ShortButtonKeyNameNewIx[5].m_AllMesPageCustomNo = "DS_SPEEDDIAL_BTN_6_AMPA_CUSTOM";
                this.m_ShortButtonKeyNameNewIx[5].m_AllMesPagePri = "DS_SPEEDDIAL_BTN_6_AMPA_PRI";
                this.m_ShortButtonKeyNameNewIx[5].m_AllMesPageCount = "DS_SPEEDDIAL_BTN_6_AMPA_COUNT";
                this.m_ShortButtonKeyNameNewIx[5].m_MonitorTermNo = "DS_SPEEDDIAL_BTN_6_MON_TNO";
                this.m_ShortButtonKeyNameNewIx[5].m_NwCamera = "DS_SPEEDDIAL_BTN_6_CAMERA";
                this.m_ShortButtonKeyNameNewIx[5].m_OptRelaySel = "DS_SPEEDDIAL_BTN_6_OPT_SEL";
                this.m_ShortButtonKeyNameNewIx[5].m_OptRelayTime = "DS_SPEEDDIAL_BTN_6_OPT_TIME";
                this.m_ShortButtonKeyNameNewIx[5].m_OptRelaySecure = "DS_SPEEDDIAL_BTN_6_OPT_SECURE";
                this.m_ShortButtonKeyNameNewIx[5].m_OptRelayKey = "DS_SPEEDDIAL_BTN_6_OPT_KEY";
                this.m_ShortButtonKeyNameNewIx[5].m_Lock = "DS_SPEEDDIAL_BTN_6_LOCK";

                // From index 6, button 7, this method sets no legacy entry, so these buttons are
                // addressed here only through the newer table.
                this.m_ShortButtonKeyNameNewIx[6].m_ButtonName = "DS_SPEEDDIAL_BTN_7_NAME";
                this.m_ShortButtonKeyNameNewIx[6].m_ButtonMode = "DS_SPEEDDIAL_BTN_7_MODE";
                this.m_ShortButtonKeyNameNewIx[6].m_IndivTermNo = "DS_SPEEDDIAL_BTN_7_TNO";
                this.m_ShortButtonKeyNameNewIx[6].m_IndivPri = "DS_SPEEDDIAL_BTN_7_TNO_PRI";
                this.m_ShortButtonKeyNameNewIx[6].m_GroupGrpNo = "DS_SPEEDDIAL_BTN_7_GRP_GNO";
                this.m_ShortButtonKeyNameNewIx[6].m_GroupPri = "DS_SPEEDDIAL_BTN_7_GRP_PRI";
                this.m_ShortButtonKeyNameNewIx[6].m_GroupPageGrpNo = "DS_SPEEDDIAL_BTN_7_GPA_GNO";
                this.m_ShortButtonKeyNameNewIx[6].m_GroupPagePri = "DS_SPEEDDIAL_BTN_7_GPA_PRI";
                this.m_ShortButtonKeyNameNewIx[6].m_AllPagePri = "DS_SPEEDDIAL_BTN_7_APA_PRI";
                this.m_ShortButtonKeyNameNewIx[6].m_MesPageGrpNo = "DS_SPEEDDIAL_BTN_7_MPA_GNO";
                this.m_ShortButtonKeyNameNewIx[6].m_MesPageSoundNo = "DS_SPEEDDIAL_BTN_7_MPA_NO";
                this.m_ShortButtonKeyNameNewIx[6].m_MesPageCustomNo = "DS_SPEEDDIAL_BTN_7_MPA_CUSTOM";
                this.m_ShortButtonKeyNameNewIx[6].m_MesPagePri = "DS_SPEEDDIAL_BTN_7_MPA_PRI";
                this.m_ShortButtonKeyNameNewIx[6].m_MesPageCount = "DS_SPEEDDIAL_BTN_7_MPA_COUNT";
                this.m_ShortButtonKeyNameNewIx[6].m_AllMesPageSoundNo = "DS_SPEEDDIAL_BTN_7_AMPA_NO";
                this.m_ShortButtonKeyNameNewIx[6].m_AllMesPageCustomNo = "DS_SPEEDDIAL_BTN_7_AMPA_CUSTOM";
                this.m_ShortButtonKeyNameNewIx[6].m_AllMesPagePri = "DS_SPEEDDIAL_BTN_7_AMPA_PRI";
                this.m_ShortButtonKeyNameNewIx[6].m_AllMesPageCount = "DS_SPEEDDIAL_BTN_7_AMPA_COUNT";
                this.m_ShortButtonKeyNameNewIx[6].m_MonitorTermNo = "DS_SPEEDDIAL_BTN_7_MON_TNO";
                this.m_ShortButtonKeyNameNewIx[6].m_NwCamera = "DS_SPEEDDIAL_BTN_7_CAMERA";
                this.m_ShortButtonKeyNameNewIx[6].m_OptRelaySel = "DS_SPEEDDIAL_BTN_7_OPT_SEL";
                this.m_ShortButtonKeyNameNewIx[6].m_OptRelayTime = "DS_SPEEDDIAL_BTN_7_OPT_TIME";
                this.m_ShortButtonKeyNameNewIx[6].m_OptRelaySecure = "DS_SPEEDDIAL_BTN_7_OPT_SECURE";
                this.m_ShortButtonKeyNameNewIx[6].m_OptRelayKey = "DS_SPEEDDIAL_BTN_7_OPT_KEY";
                this.m_ShortButtonKeyNameNewIx[6].m_Lock = "DS_SPEEDDIAL_BTN_7_LOCK";

                // Index 7, button 8, is the last slot written out by hand. The loop takes over at
                // index 8.
                this.m_ShortButtonKeyNameNewIx[7].m_ButtonName = "DS_SPEEDDIAL_BTN_8_NAME";
                this.m_ShortButtonKeyNameNewIx[7].m_ButtonMode = "DS_SPEEDDIAL_BTN_8_MODE";
                this.m_ShortButtonKeyNameNewIx[7].m_IndivTermNo = "DS_SPEEDDIAL_BTN_8_TNO";
                this.m_ShortButtonKeyNameNewIx[7].m_IndivPri = "DS_SPEEDDIAL_BTN_8_TNO_PRI";
                this.m_ShortButtonKeyNameNewIx[7].m_GroupGrpNo = "DS_SPEEDDIAL_BTN_8_GRP_GNO";
                this.m_ShortButtonKeyNameNewIx[7].m_GroupPri = "DS_SPEEDDIAL_BTN_8_GRP_PRI";
                this.m_ShortButtonKeyNameNewIx[7].m_GroupPageGrpNo = "DS_SPEEDDIAL_BTN_8_GPA_GNO";
                this.m_ShortButtonKeyNameNewIx[7].m_GroupPagePri = "DS_SPEEDDIAL_BTN_8_GPA_PRI";
                this.m_ShortButtonKeyNameNewIx[7].m_AllPagePri = "DS_SPEEDDIAL_BTN_8_APA_PRI";
                this.m_ShortButtonKeyNameNewIx[7].m_MesPageGrpNo = "DS_SPEEDDIAL_BTN_8_MPA_GNO";
                this.m_ShortButtonKeyNameNewIx[7].m_MesPageSoundNo = "DS_SPEEDDIAL_BTN_8_MPA_NO";
                this.m_ShortButtonKeyNameNewIx[7].m_MesPageCustomNo = "DS_SPEEDDIAL_BTN_8_MPA_CUSTOM";
                this.m_ShortButtonKeyNameNewIx[7].m_MesPagePri = "DS_SPEEDDIAL_BTN_8_MPA_PRI";
                this.m_ShortButtonKeyNameNewIx[7].m_MesPageCount = "DS_SPEEDDIAL_BTN_8_MPA_COUNT";
                this.m_ShortButtonKeyNameNewIx[7].m_AllMesPageSoundNo = "DS_SPEEDDIAL_BTN_8_AMPA_NO";
                this.m_ShortButtonKeyNameNewIx[7].m_AllMesPageCustomNo = "DS_SPEEDDIAL_BTN_8_AMPA_CUSTOM";
                this.m_ShortButtonKeyNameNewIx[7].m_AllMesPagePri = "DS_SPEEDDIAL_BTN_8_AMPA_PRI";
                this.m_ShortButtonKeyNameNewIx[7].m_AllMesPageCount = "DS_SPEEDDIAL_BTN_8_AMPA_COUNT";
                this.m_ShortButtonKeyNameNewIx[7].m_MonitorTermNo = "DS_SPEEDDIAL_BTN_8_MON_TNO";
                this.m_ShortButtonKeyNameNewIx[7].m_NwCamera = "DS_SPEEDDIAL_BTN_8_CAMERA";
                this.m_ShortButtonKeyNameNewIx[7].m_OptRelaySel = "DS_SPEEDDIAL_BTN_8_OPT_SEL";
                this.m_ShortButtonKeyNameNewIx[7].m_OptRelayTime = "DS_SPEEDDIAL_BTN_8_OPT_TIME";
                this.m_ShortButtonKeyNameNewIx[7].m_OptRelaySecure = "DS_SPEEDDIAL_BTN_8_OPT_SECURE";
                this.m_ShortButtonKeyNameNewIx[7].m_OptRelayKey = "DS_SPEEDDIAL_BTN_8_OPT_KEY";
                this.m_ShortButtonKeyNameNewIx[7].m_Lock = "DS_SPEEDDIAL_BTN_8_LOCK";

                // Index 8 to 49 gives button numbers 9 to 50. For example, i = 8 gives
                // "DS_SPEEDDIAL_BTN_9_MODE" and i = 49 gives "DS_SPEEDDIAL_BTN_50_LOCK".
                // m_ShortButtonKeyNameNewIx needs at least 50 entries, or the last passes throw
                // IndexOutOfRangeException. The upper bound must follow the table size.
                for (int i = 8; i < 50; i++)
                {
                    //ショートボタン番号
                    string ButtonName = "DS_SPEEDDIAL_BTN_" + (i + 1).ToString() + "_NAME";
                    // The number is not padded, so button 10 becomes "_10_", in line with "_1_" to
                    // "_8_" above.
                    string ButtonMode = "DS_SPEEDDIAL_BTN_" + (i + 1).ToString() + "_MODE";
                    // Every key repeats the prefix and the button number. For i = 20 this line
                    // gives DS_SPEEDDIAL_BTN_21_TNO.
                    string IndivTermNo = "DS_SPEEDDIAL_BTN_" + (i + 1).ToString() + "_TNO";
                    string IndivPri = "DS_SPEEDDIAL_BTN_" + (i + 1).ToString() + "_TNO_PRI";
                    string GroupGrpNo = "DS_SPEEDDIAL_BTN_" + (i + 1).ToString() + "_GRP_GNO";
                    string GroupPri = "DS_SPEEDDIAL_BTN_" + (i + 1).ToString() + "_GRP_PRI";
                    string GroupPageGrpNo = "DS_SPEEDDIAL_BTN_" + (i + 1).ToString() + "_GPA_GNO";
                    string GroupPagePri = "DS_SPEEDDIAL_BTN_" + (i + 1).ToString() + "_GPA_PRI";
                    // All paging gets only a priority key in the loop as well. For example, i = 8
                    // gives DS_SPEEDDIAL_BTN_9_APA_PRI.
                    string AllPagePri = "DS_SPEEDDIAL_BTN_" + (i + 1).ToString() + "_APA_PRI";
                    // For i = 49 the message-paging group key is DS_SPEEDDIAL_BTN_50_MPA_GNO,
                    // separate from DS_SPEEDDIAL_BTN_50_GRP_GNO and DS_SPEEDDIAL_BTN_50_GPA_GNO.
                    string MesPageGrpNo = "DS_SPEEDDIAL_BTN_" + (i + 1).ToString() + "_MPA_GNO";
                    string MesPageSoundNo = "DS_SPEEDDIAL_BTN_" + (i + 1).ToString() + "_MPA_NO";
                    string MesPageCustomNo = "DS_SPEEDDIAL_BTN_" + (i + 1).ToString() + "_MPA_CUSTOM";
                    string MesPagePri = "DS_SPEEDDIAL_BTN_" + (i + 1).ToString() + "_MPA_PRI";
                    string MesPageCount = "DS_SPEEDDIAL_BTN_" + (i + 1).ToString() + "_MPA_COUNT";
                    // All-message paging again has no group-number key. For i = 49 this gives
                    // DS_SPEEDDIAL_BTN_50_AMPA_NO.
                    string AllMesPageSoundNo = "DS_SPEEDDIAL_BTN_" + (i + 1).ToString() + "_AMPA_NO";
                    string AllMesPageCustomNo = "DS_SPEEDDIAL_BTN_" + (i + 1).ToString() + "_AMPA_CUSTOM";
                    string AllMesPagePri = "DS_SPEEDDIAL_BTN_" + (i + 1).ToString() + "_AMPA_PRI";
                    string AllMesPageCount = "DS_SPEEDDIAL_BTN_" + (i + 1).ToString() + "_AMPA_COUNT";
                    // For i = 9 this gives DS_SPEEDDIAL_BTN_10_MON_TNO, which differs from the
                    // individual-call DS_SPEEDDIAL_BTN_10_TNO.
                    string MonitorTermNo = "DS_SPEEDDIAL_BTN_" + (i + 1).ToString() + "_MON_TNO";
                    string NwCamera = "DS_SPEEDDIAL_BTN_" + (i + 1).ToString() + "_CAMERA";
                    // OptRelayTime is built before OptRelaySel here, the reverse of the
                    // assignments below. This has no effect because each string is assigned by
                    // name.
                    string OptRelayTime = "DS_SPEEDDIAL_BTN_" + (i + 1).ToString() + "_OPT_TIME";
                    string OptRelaySel = "DS_SPEEDDIAL_BTN_" + (i + 1).ToString() + "_OPT_SEL";
                    string OptRelaySecure = "DS_SPEEDDIAL_BTN_" + (i + 1).ToString() + "_OPT_SECURE";
                    string OptRelayKey = "DS_SPEEDDIAL_BTN_" + (i + 1).ToString() + "_OPT_KEY";
                    string Lock = "DS_SPEEDDIAL_BTN_" + (i + 1).ToString() + "_LOCK";

                    // These 25 assignments match the field list of the written-out blocks. A field
                    // left out here would be set only for buttons 1 to 8.
                    this.m_ShortButtonKeyNameNewIx[i].m_ButtonName = ButtonName;
                    this.m_ShortButtonKeyNameNewIx[i].m_ButtonMode = ButtonMode;
                    this.m_ShortButtonKeyNameNewIx[i].m_IndivTermNo = IndivTermNo;
                    this.m_ShortButtonKeyNameNewIx[i].m_IndivPri = IndivPri;
                    this.m_ShortButtonKeyNameNewIx[i].m_GroupGrpNo = GroupGrpNo;
                    this.m_ShortButtonKeyNameNewIx[i].m_GroupPri = GroupPri;
                    this.m_ShortButtonKeyNameNewIx[i].m_GroupPageGrpNo = GroupPageGrpNo;
                    this.m_ShortButtonKeyNameNewIx[i].m_GroupPagePri = GroupPagePri;
                    this.m_ShortButtonKeyNameNewIx[i].m_AllPagePri = AllPagePri;
                    this.m_ShortButtonKeyNameNewIx[i].m_MesPageGrpNo = MesPageGrpNo;
                    this.m_ShortButtonKeyNameNewIx[i].m_MesPageSoundNo = MesPageSoundNo;
                    this.m_ShortButtonKeyNameNewIx[i].m_MesPageCustomNo = MesPageCustomNo;
                    this.m_ShortButtonKeyNameNewIx[i].m_MesPagePri = MesPagePri;
                    this.m_ShortButtonKeyNameNewIx[i].m_MesPageCount = MesPageCount;
                    this.m_ShortButtonKeyNameNewIx[i].m_AllMesPageSoundNo = AllMesPageSoundNo;
                    this.m_ShortButtonKeyNameNewIx[i].m_AllMesPageCustomNo = AllMesPageCustomNo;
                    this.m_ShortButtonKeyNameNewIx[i].m_AllMesPagePri = AllMesPagePri;
                    this.m_ShortButtonKeyNameNewIx[i].m_AllMesPageCount = AllMesPageCount;
                    this.m_ShortButtonKeyNameNewIx[i].m_MonitorTermNo = MonitorTermNo;
                    this.m_ShortButtonKeyNameNewIx[i].m_NwCamera = NwCamera;
                    this.m_ShortButtonKeyNameNewIx[i].m_OptRelaySel = OptRelaySel;
                    this.m_ShortButtonKeyNameNewIx[i].m_OptRelayTime = OptRelayTime;
                    this.m_ShortButtonKeyNameNewIx[i].m_OptRelaySecure = OptRelaySecure;
                    this.m_ShortButtonKeyNameNewIx[i].m_OptRelayKey = OptRelayKey;
                    // Lock is again the last field, which closes the 25 fields of the slot.
                    this.m_ShortButtonKeyNameNewIx[i].m_Lock = Lock;

                }

                // コンボボックス初期値設定
                this.m_Button.cmbShortButtonNumber.DropDownStyle = ComboBoxStyle.DropDownList;
                // With DropDownList the user cannot type free text, so each of these boxes holds
                // only one of the items set below.
                this.m_Button.cmbIndCallPriority.DropDownStyle = ComboBoxStyle.DropDownList;
                this.m_Button.cmbGroupCallPriority.DropDownStyle = ComboBoxStyle.DropDownList;
                this.m_Button.cmbGroupPagingPriority.DropDownStyle = ComboBoxStyle.DropDownList;
                this.m_Button.cmbAllPagingPriority.DropDownStyle = ComboBoxStyle.DropDownList;
                this.m_Button.cmbMesPagingFileName.DropDownStyle = ComboBoxStyle.DropDownList;
                this.m_Button.cmbMesPagingPriority.DropDownStyle = ComboBoxStyle.DropDownList;
                // The ringing-count boxes are list-only too, so only entries from
                // CallRingCountEmpty can be chosen.
                this.m_Button.cmbMesPagingRingingCount.DropDownStyle = ComboBoxStyle.DropDownList;
                this.m_Button.cmbAllMesPagingFileName.DropDownStyle = ComboBoxStyle.DropDownList;
                this.m_Button.cmbAllMesPagingPriority.DropDownStyle = ComboBoxStyle.DropDownList;
                this.m_Button.cmbAllMesPagingRingingCount.DropDownStyle = ComboBoxStyle.DropDownList;

                // Builds a list with an empty entry ahead of the Priority2 items, so a blank
                // choice is offered alongside the real priorities. Dictionary.Add throws
                // ArgumentException if ComboBoxItems.Priority2 already has an empty-string key,
                // and that aborts the whole initialisation.
                Dictionary<string, string> priority2 = new Dictionary<string, string>();
                priority2.Add(string.Empty, string.Empty);
                foreach(string key in ComboBoxItems.Priority2.Keys)
                {
                    // Each Priority2 entry is copied with its own display text, so priority2 holds
                    // one more entry than the source. For example, 3 source entries give 4.
                    priority2.Add(key, ComboBoxItems.Priority2[key]);
                }

                // The same construction is used for Priority3 as a separate dictionary, since the
                // call boxes and the paging boxes take different item sets.
                Dictionary<string, string> priority3 = new Dictionary<string, string>();
                // A new dictionary is built, so adding the blank entry leaves
                // ComboBoxItems.Priority3 itself unchanged. The same holds for priority2 above.
                priority3.Add(string.Empty, string.Empty);
                foreach (string key in ComboBoxItems.Priority3.Keys)
                {
                    // priority3 ends up with the blank entry followed by every Priority3 entry.
                    priority3.Add(key, ComboBoxItems.Priority3[key]);
                }

                // Individual and group call use the Priority3 list, and the four paging boxes use
                // Priority2.
                this.m_Button.cmbIndCallPriority.SetItems(priority3);
                // Both call boxes are given the same priority3 object.
                this.m_Button.cmbGroupCallPriority.SetItems(priority3);
                // The four paging boxes are all given the single priority2 object.
                this.m_Button.cmbGroupPagingPriority.SetItems(priority2);
                this.m_Button.cmbAllPagingPriority.SetItems(priority2);
                this.m_Button.cmbMesPagingPriority.SetItems(priority2);
                this.m_Button.cmbAllMesPagingPriority.SetItems(priority2);
                // The ringing-count boxes take ComboBoxItems.CallRingCountEmpty as it is, with no
                // blank entry added here.
                this.m_Button.cmbMesPagingRingingCount.SetItems(ComboBoxItems.CallRingCountEmpty);
                this.m_Button.cmbAllMesPagingRingingCount.SetItems(ComboBoxItems.CallRingCountEmpty);


                // ラジオボタンの設定値
                this.m_Button.rbFunctionNone.Value = "0";
                // The function codes do not follow the order of the buttons: individual call is
                // "2" and group call is "1". Code that reads the mode must match these strings,
                // not the button order.
                this.m_Button.rbIndividualCall.Value = "2";
                this.m_Button.rbGroupCall.Value = "1";
                // Group paging through scan monitoring take "3" to "9" in order.
                this.m_Button.rbGroupPaging.Value = "3";
                this.m_Button.rbAllPaging.Value = "4";
                this.m_Button.rbMessagePaging.Value = "5";
                this.m_Button.rbAllMessagePaging.Value = "6";
                this.m_Button.rbMonitoring.Value = "7";
                this.m_Button.rbNwCameraMonitoring.Value = "8";
                this.m_Button.rbScanMonitoring.Value = "9";
                // Option relay is "10", the only two-digit function code. The codes are strings,
                // so in a text comparison "10" sorts before "2".
                this.m_Button.rbOptionRelay.Value = "10";
                // The relay output-time options have their own codes starting at "0". These are
                // separate from the function codes above even where the strings coincide.
                this.m_Button.rbOptRelayOutputTimeZero.Value = "0";
                // Milliseconds is "1" and seconds is "2", following "0" for zero output time.
                this.m_Button.rbOptRelayOutputTimeUnitMsec.Value = "1";
                this.m_Button.rbOptRelayOutputTimeUnitSec.Value = "2";
                // Secure communication and lock both use "1" for enabled or on and "2" for
                // disabled or off, and neither assigns "0".
                this.m_Button.rbOptRelaySecureCommEnable.Value = "1";
                this.m_Button.rbOptRelaySecureCommDisable.Value = "2";
                this.m_Button.rbLockOn.Value = "1";
                this.m_Button.rbLockOff.Value = "2";
            }
            catch (Exception)
            {
                // throw with no operand rethrows the same exception object and keeps its original
                // stack trace.
                throw;
            }
        }
    }
}
