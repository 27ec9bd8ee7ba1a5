/*
 * Builds the selection panel for one main-panel mode. The constructor stores the mode, creates the
 * designer controls, sets fonts and the date picker's range, and moves the shared BasePanel's
 * groups and caution controls into this panel. A switch on the mode then fills and shows only the
 * combo boxes, buttons and labels that mode uses. Every mode that fills a combo wired to
 * SelectLinkPanel_ComboJumpChanged also rebuilds m_CmbKeyName in step with that combo's items, so
 * item i and key i always describe the same target. Every non-default mode calls
 * SetPanelDispAndEvent, and most end with SetLocation once texts, visibilities and sizes are
 * final. Any exception is logged and rethrown, so a failed build aborts construction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using SupportTool.Commons;
using SupportTool.ConfigFiles;

namespace SupportTool.Controls
{
    public partial class SelectLinkPanel : Panel
    {
        #region メンバ変数
        /// <summary>基本パネルコントロール</summary>
        public BasePanel m_BasePanel = new BasePanel();
        #endregion

        /// <summary>
        /// Key names that run parallel to the items of whichever combo this mode wires to
        /// SelectLinkPanel_ComboJumpChanged: the entry at index i names the target for item i. Each
        /// case that builds such a combo assigns a fresh list and adds each key together with its
        /// item, in the same order. Every other mode leaves this initial empty list. Most entries
        /// are MainDataList.HeaderCaptions keys, and weekly entries end with the start suffix. In
        /// the unlock mode the first entry is a language text, not a header key. Adding an item
        /// without its key shifts every later pairing by one.
        /// </summary>
        private List<string> m_CmbKeyName = new List<string>();

        #region 公開メソッド
        /// <summary>コンストラクタ</summary>
        /// <param name="tselMode">mainPanel列挙型</param>
        public SelectLinkPanel(SSConst.MainPanel tselMode)
        {
            // The whole build runs inside one try block. A failure anywhere below, for example a
            // lookup into HeaderCaptions, InputStyle or DeviceTypes that throws, reaches the
            // catch, is logged there and is rethrown. Because a constructor that throws hands back
            // no object, the caller never gets a partly configured panel.
            try
            {
                // The mode is stored before anything else. The switch below reads it, the default
                // case writes it into the log, and the event handlers attached later are instance
                // methods that can read it too.
                m_SelMode = tselMode;
                // InitializeComponent creates the designer-defined controls that every following
                // line configures, so it must run before any of them.
                InitializeComponent();

                // DateTimePickerの初期設定を行う
                dateTimePicker1.Format = DateTimePickerFormat.Short;
                // Today is read once, so both bounds of the picker come from the same day.
                DateTime dt = System.DateTime.Today;
                // The earliest selectable date is day 1 of the current month. Days earlier in this
                // month cannot be picked, even though they come before today.
                dateTimePicker1.MinDate = new DateTime(dt.Year, dt.Month, 1);
                // From day 1 of this month the code moves forward one year and one month, then
                // back one day. That lands on the last day of the same month next year. For a day
                // in the middle of a 30-day month, the range runs from day 1 of that month to day
                // 30 of the same month one year later, about thirteen months in all.
                dateTimePicker1.MaxDate = new DateTime(dt.Year, dt.Month, 1).AddYears(1).AddMonths(1).AddDays(-1);

                #region フォント基本サイズ指定
                // Each label, link label and text box gets its own new 9-point Font built from
                // SSCommon.g_DefaultFont. This replaces whatever font InitializeComponent
                // assigned. The buttons and the date picker are not in this block, so the button
                // widths measured below and the picker width computed from dateheight use those
                // controls' own fonts.
                lblCondition_T1.Font = new Font(SSCommon.g_DefaultFont, 9);
                lblCondition_T2.Font = new Font(SSCommon.g_DefaultFont, 9);
                linkLabel_L1.Font = new Font(SSCommon.g_DefaultFont, 9);
                lblCondition_M1.Font = new Font(SSCommon.g_DefaultFont, 9);
                linkLabel_L2.Font = new Font(SSCommon.g_DefaultFont, 9);
                lblCondition_L1.Font = new Font(SSCommon.g_DefaultFont, 9);
                linkLabel_L3.Font = new Font(SSCommon.g_DefaultFont, 9);
                lblCondition_M2.Font = new Font(SSCommon.g_DefaultFont, 9);
                linkLabel_L9.Font = new Font(SSCommon.g_DefaultFont, 9);
                linkLabel_L10.Font = new Font(SSCommon.g_DefaultFont, 9);
                lblCondition_L2.Font = new Font(SSCommon.g_DefaultFont, 9);
                linkLabel_L11.Font = new Font(SSCommon.g_DefaultFont, 9);
                txtBox1.Font = new Font(SSCommon.g_DefaultFont, 9);
                txtBox2.Font = new Font(SSCommon.g_DefaultFont, 9);
                lblCondition_T3.Font = new Font(SSCommon.g_DefaultFont, 9);
                #endregion

                // KeyPressイベント追加
                m_BasePanel.txtBoxTermRowsNo.KeyPress += new KeyPressEventHandler(txtNumeric_KeyPress);
                // The row, column and second column number boxes of the shared BasePanel all send
                // KeyPress to this panel's txtNumeric_KeyPress, so input handling for all three
                // lives in one method. The subscription can happen here because the field
                // initializer creates m_BasePanel, with its text boxes, before the constructor
                // body runs.
                m_BasePanel.txtBoxTermColsNo.KeyPress += new KeyPressEventHandler(txtNumeric_KeyPress);
                m_BasePanel.txtBoxTermColsNo2.KeyPress += new KeyPressEventHandler(txtNumeric_KeyPress);

                #region パネルにコントロールを追加
                // Adding BasePanel's three display groups, its caution label and its caution rich
                // text box to this panel's Controls makes this panel their parent. A WinForms
                // control has only one parent, so each one leaves any container it was in before.
                // BasePanel itself is never added.
                this.Controls.Add(m_BasePanel.gpDispRows);
                this.Controls.Add(m_BasePanel.gpDispCols);
                this.Controls.Add(m_BasePanel.gpDispCols2);
                this.Controls.Add(m_BasePanel.lblCaution);
                this.Controls.Add(m_BasePanel.rTextCaution);
                #endregion
                #region TermNo、グループNoの入力時、Thinカラーに設定
                // In every mode the rows term-number box gets a thin-coloured prompt, but only
                // when it is empty. The prompt is written into Text itself, so the box is no
                // longer empty afterwards. Any code that later reads this Text must treat the
                // prompt as no input.
                if (string.IsNullOrEmpty(m_BasePanel.txtBoxTermRowsNo.Text))
                {
                    m_BasePanel.txtBoxTermRowsNo.ForeColor = SSConst.m_ColorThin;
                    // The shared input message has its [ReplaceString] token replaced with the
                    // term number caption. The modes below reuse this one template and insert
                    // their own field name in the same way.
                    m_BasePanel.txtBoxTermRowsNo.Text = SSConstLanguage.LanguageData.DtlCmnTxtInputmsg.Replace("[ReplaceString]", SSConstLanguage.LanguageData.DtlCommonLblTermNo);
                }
                #endregion

                #region 機能カーソルが「リンク」の時、コントロール表示を制御する
                // lstCaution gathers the chosen mode's caution lines in display order before they
                // are handed to SetCautionList. Only one case runs, so the list is empty when any
                // case begins. The Clear calls in the cases keep each case self-contained rather
                // than removing earlier lines.
                List<String> lstCaution = new List<string>();
                // height is not a pixel size. It holds the digit count returned by
                // GetMaximumNumberOfDisplayDigits and is used as the zero-fill width of a start
                // value. start then holds '_' plus that zero-filled value and is appended to
                // weekly and individual schedule key names.
                int height = 0;    // 開始時間の表示桁数
                string start = string.Empty;   // 開始時間表記
                string dateheight = "";

                // dateheight is the date picker's font size rounded up and stored as text. The
                // schedule modes parse it back with TryParseInt32 and multiply it by the byte
                // count of the picker's text to get the width. A 9.75-point font gives
                // Math.Ceiling 10, so the string '10'.
                dateheight = Math.Ceiling(dateTimePicker1.Font.Size).ToString();
                // Each case sets up only the controls its mode needs, and controls it does not
                // touch keep the state InitializeComponent gave them. Most cases finish with
                // SetLocation after all their texts, visibilities and sizes are set. The call
                // tone, toilet connected and electric key cases do not call SetLocation.
                switch (m_SelMode)
                {
                    // 利用者音データ登録
                    case SSConst.MainPanel.ListUserSound:

                        // For user sound registration the column box prompts for the custom
                        // number, not for the term number that the group, call tone and electric
                        // key modes use.
                        if (string.IsNullOrEmpty(m_BasePanel.txtBoxTermColsNo.Text))
                        {
                            m_BasePanel.txtBoxTermColsNo.ForeColor = SSConst.m_ColorThin;
                            m_BasePanel.txtBoxTermColsNo.Text = SSConstLanguage.LanguageData.DtlCmnTxtInputmsg.Replace("[ReplaceString]", SSConstLanguage.LanguageData.DtlCmnLblCustomNo);
                        }

                        #region 利用者音設定ボタン
                        btnButton1.Text = SSConstLanguage.LanguageData.SelLinkUserSound;
                        btnButton1.Visible = true;
                        // btnButton1's Click handler is attached only here and only in the case
                        // that shows the button. The same button therefore opens a different
                        // action in each mode: user sound settings, schedule select, address
                        // create, camera registration or SIF upload.
                        btnButton1.Click += new EventHandler(UserSoundSettingDialogButton_Click);
                        // The button keeps its height and is widened to its measured text width
                        // plus 20 pixels. MeasureString returns a float that the int cast
                        // truncates, so a text measuring 73.6 pixels gives a width of 93. Every
                        // button sized in this constructor follows the same rule, and it must run
                        // after Text is set, or the old caption would be measured.
                        btnButton1.Size = new Size((int)btnButton1.CreateGraphics().MeasureString(btnButton1.Text, btnButton1.Font).Width + 20, btnButton1.Height);
                        #endregion

                        #region 注意事項テキストに表示する文字列を制御する
                        // These five caution lines are shown in this order. SetCautionList
                        // receives the list only after all five are added, so the caution text is
                        // set once for this mode.
                        lstCaution.Clear();
                        lstCaution.Add(SSConstLanguage.LanguageData.SiLblCustomSoundNotes);
                        lstCaution.Add(SSConstLanguage.LanguageData.SiLblCustomSoundDeleteNotes);
                        lstCaution.Add(SSConstLanguage.LanguageData.SelLinkUploadUserSound);
                        lstCaution.Add(SSConstLanguage.LanguageData.DtlValidationFont6);
                        lstCaution.Add(SSConstLanguage.LanguageData.SiLblCustomSoundVolumeNotes);
                        m_BasePanel.SetCautionList(lstCaution);
                        #endregion

                        // The second SetPanelDispAndEvent flag depends on the number of user sound
                        // entries. It is true only when MaxInput of SI_USR_SOUND_SET_NO is greater
                        // than MARGIN_INTERVAL_LINK, and false when it is equal or smaller. The
                        // other three flags are the same in both branches.
                        if (MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput > MARGIN_INTERVAL_LINK)
                        {
                            SetPanelDispAndEvent(true, true, false, true);
                        }
                        else
                        {
                            SetPanelDispAndEvent(true, false, false, true);
                        }

                        #region 機能ボタン
                        // The meaning of lblCondition_T1 changes per mode. Here it is the function
                        // caption, in the doorphone group mode it is the change caption, and in
                        // the monitoring mode it is the jump caption. It is visible only in the
                        // modes that set it.
                        lblCondition_T1.Text = SSConstLanguage.LanguageData.SelLinkFunction;
                        lblCondition_T1.Visible = true;
                        #endregion
                        // SetLocation runs after every text, visibility and size of this mode is
                        // assigned, so it sees the final values. Moving a Text or Visible
                        // assignment below this call would leave that control out of the values
                        // SetLocation sees.
                        SetLocation();
                        break;

                    // 受信・呼出設定
                    case SSConst.MainPanel.ListContactInput:

                        // The Code3 captions of the six contact input headers become the items, in
                        // input-number order, so index 0 is input 1 and index 5 is input 6.
                        cmbBox1.Items.Clear();
                        cmbBox1.Items.Add(MainDataList.HeaderCaptions["CU_CONTACT_INPUT_1_NAME"].Code3);
                        cmbBox1.Items.Add(MainDataList.HeaderCaptions["CU_CONTACT_INPUT_2_NAME"].Code3);
                        cmbBox1.Items.Add(MainDataList.HeaderCaptions["CU_CONTACT_INPUT_3_NAME"].Code3);
                        cmbBox1.Items.Add(MainDataList.HeaderCaptions["CU_CONTACT_INPUT_4_NAME"].Code3);
                        cmbBox1.Items.Add(MainDataList.HeaderCaptions["CU_CONTACT_INPUT_5_NAME"].Code3);
                        cmbBox1.Items.Add(MainDataList.HeaderCaptions["CU_CONTACT_INPUT_6_NAME"].Code3);

                        // Selecting by value picks the first item equal to input 1's caption. This
                        // happens before SelectLinkPanel_ComboItemChanged is attached, so
                        // construction does not raise that handler.
                        cmbBox1.SelectedItem = MainDataList.HeaderCaptions["CU_CONTACT_INPUT_1_NAME"].Code3;
                        cmbBox1.Visible = true;
                        // AutoComboBoxWidth is called after all items exist, so the width is
                        // computed from the full item list. The height is fixed at 20.
                        cmbBox1.Size = new Size(AutoComboBoxWidth(cmbBox1), 20);
                        cmbBox1.SelectedIndexChanged += new EventHandler(SelectLinkPanel_ComboItemChanged);

                        // The value stored under key "6" of ComboBoxItems.InputUseVer3 is inserted
                        // into the first caution through its [ReplaceString] token.
                        var attention = ComboBoxItems.InputUseVer3["6"];

                        lstCaution.Clear();
                        lstCaution.Add(SSConstLanguage.LanguageData.SelListOnlyOneContactSetting.Replace("[ReplaceString]", attention));
                        // The second caution is the validation-font message with the Code5 caption
                        // of contact input 1 inserted. The two fixed attention lines for this mode
                        // follow it.
                        lstCaution.Add(SSConstLanguage.LanguageData.DtlValidationFont2.Replace("[ReplaceString]", MainDataList.HeaderCaptions["CU_CONTACT_INPUT_1_NAME"].Code5));
                        lstCaution.Add(SSConstLanguage.LanguageData.CuLblIntermDvAttention);
                        lstCaution.Add(SSConstLanguage.LanguageData.CuLblIntermAsaAttention);

                        m_BasePanel.SetCautionList(lstCaution);

                        // Only this mode and the two toilet modes pass false as the last flag.
                        // Every other mode passes true.
                        SetPanelDispAndEvent(true, false, false, false);

                        #region 変更ボタン
                        lblCondition_T2.Text = SSConstLanguage.LanguageData.SelLinkChange;
                        lblCondition_T2.Visible = true;
                        #endregion
                        SetLocation();
                        break;

                    // 発信・出力設定
                    case SSConst.MainPanel.ListContactOutput:

                        // 開始時間表記（XXYY）
                        height = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                        // start is built here from the weekly start of the output schedule, and
                        // every weekly key below uses it. It is rebuilt from OutputIndiStart just
                        // before the individual schedule key. The weekly loop must stay ahead of
                        // that reassignment, or the weekly keys would carry the individual start.
                        start = "_" + SSCommon.ZeroFillFormat(MainDataList.SchedData.OutputWeeklyStart, height);

                        cmbBox1.Items.Clear();
                        // The contact output numbers fill cmbBox1 in the enumeration order of
                        // ComboBoxItems.ContactOutputNumber's Values. If that collection were
                        // empty, SelectedIndex = 0 below would throw ArgumentOutOfRangeException.
                        foreach (var keyvalue in ComboBoxItems.ContactOutputNumber.Values)
                        {
                            cmbBox1.Items.Add(keyvalue);
                        }

                        // Index 0 is selected before SelectLinkPanel_ComboIndexChanged is
                        // attached, so the initial selection raises no change event.
                        cmbBox1.SelectedIndex = 0;
                        cmbBox1.Visible = true;
                        cmbBox1.Size = new Size(AutoComboBoxWidth(cmbBox1), 20);
                        cmbBox1.SelectedIndexChanged += new EventHandler(SelectLinkPanel_ComboIndexChanged);

                        lblCondition_M1.Text = SSConstLanguage.LanguageData.SelLinkWeeklySchedule;
                        lblCondition_M1.AutoSize = true;
                        lblCondition_M1.Visible = true;

                        btnButton1.Text = SSConstLanguage.LanguageData.SelLinkScheduleSelect;
                        btnButton1.Visible = true;
                        // ScheduleSelectButton_Click is attached to btnButton1 in every mode that
                        // shows a weekly schedule: contact output, call send, recording, chime and
                        // transfer.
                        btnButton1.Click += new EventHandler(ScheduleSelectButton_Click);
                        btnButton1.Size = new Size((int)btnButton1.CreateGraphics().MeasureString(btnButton1.Text, btnButton1.Font).Width + 20, btnButton1.Height);

                        lblCondition_M2.Text = SSConstLanguage.LanguageData.SelLinkIndividualSchedule;
                        lblCondition_M2.AutoSize = true;
                        lblCondition_M2.Visible = true;
                        dateTimePicker1.Visible = true;
                        // The picker width is the Shift_JIS byte count of its current text times
                        // dateheight parsed back to an int. A 10-character text of single-byte
                        // characters with dateheight '9' gives 90 pixels, and each double-byte
                        // character counts twice. Every mode that shows the picker uses this
                        // formula.
                        dateTimePicker1.Width = Encoding.GetEncoding("Shift_JIS").GetByteCount(dateTimePicker1.Text) * SSCommon.TryParseInt32(dateheight);

                        lblCondition_M3.Text = SSConstLanguage.LanguageData.SelLinkRange;
                        lblCondition_M3.AutoSize = true;
                        lblCondition_M3.Visible = true;
                        cmbBox3.Items.Clear();
                        cmbBox4.Items.Clear();

                        // Both range combos receive the texts '1' to '12', since i runs from 0 to
                        // 11 and i + 1 is added. Item n-1 therefore holds n.
                        for (int i = 0; i < 12; i++)
                        {
                            cmbBox3.Items.Add(SSCommon.TryParseString(i + 1));
                            cmbBox4.Items.Add(SSCommon.TryParseString(i + 1));
                        }

                        cmbBox3.Visible = true;
                        cmbBox3.Size = new Size(AutoComboBoxWidth(cmbBox3), 20);

                        // The stored individual start and end are written into the range combos'
                        // Text instead of being chosen by index, so the combos show the stored
                        // numbers themselves.
                        cmbBox3.Text = SSCommon.TryParseString(MainDataList.SchedData.OutputIndiStart);
                        cmbBox4.Visible = true;
                        cmbBox4.Size = new Size(AutoComboBoxWidth(cmbBox4), 20);

                        cmbBox4.Text = SSCommon.TryParseString(MainDataList.SchedData.OutputIndiEnd);
                        lblCondition_L1.Text = SSCommon.g_ADD_RANGE;
                        lblCondition_L1.AutoSize = true;
                        lblCondition_L1.Visible = true;

                        btnButton2.Text = SSConstLanguage.LanguageData.SelLinkSchedulechange;
                        // IndividualScheduleButton_Click is attached to btnButton2 in each mode
                        // that shows the individual schedule range: contact output, call send,
                        // chime and transfer.
                        btnButton2.Click += new EventHandler(IndividualScheduleButton_Click);
                        btnButton2.Visible = true;
                        btnButton2.Size = new Size((int)btnButton2.CreateGraphics().MeasureString(btnButton2.Text, btnButton2.Font).Width + 20, btnButton2.Height);

                        cmbBox2.Items.Clear();
                        // A fresh key list replaces the field's current list. From here on, each
                        // cmbBox2.Items.Add is paired with one m_CmbKeyName.Add, so
                        // SelectLinkPanel_ComboJumpChanged can turn the selected index into a key.
                        // The six fixed pairs come first, then the enabled days, the individual
                        // schedule and the option relay entry.
                        m_CmbKeyName = new List<string>();

                        //発信動作
                        m_CmbKeyName.Add("CU_CONTACT_OUTPUT_1_NAME");

                        //発信動作
                        cmbBox2.Items.Add(MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_1_NAME"].Code4);

                        //報知優先
                        m_CmbKeyName.Add("CU_CONTACT_OUTPUT_1_ALARM_CALLSEND_USUALLY");

                        //報知優先
                        cmbBox2.Items.Add(MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_1_ALARM_CALLSEND_USUALLY"].Code3);

                        //音声/パトトーン優先
                        m_CmbKeyName.Add("CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLSEND_USUALLY");

                        //音声/パトトーン優先
                        cmbBox2.Items.Add(MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLSEND_USUALLY"].Code3);

                        //連動先設定
                        m_CmbKeyName.Add("CU_CONTACT_OUTPUT_1_SIF_EVENT_NODE_NO");

                        //連動先設定
                        cmbBox2.Items.Add(MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_1_SIF_EVENT_NODE_NO"].Code4);

                        //時間帯選択
                        m_CmbKeyName.Add("CU_CONTACT_OUTPUT_1_OUTPUT_TIME_SEL");

                        //時間帯選択
                        cmbBox2.Items.Add(MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_1_OUTPUT_TIME_SEL"].Code4);

                        //解錠音
                        m_CmbKeyName.Add("CU_CONTACT_OUTPUT_1_UNLOCK_SOUND_NO");

                        //解錠音
                        cmbBox2.Items.Add(MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_1_UNLOCK_SOUND_NO"].Code4);


                        // ------------------------------------------------------------------------------------------------
                        //出力スケジュール
                        // ------------------------------------------------------------------------------------------------

                        foreach (string i in ComboBoxItems.DayOfTheWeek2.Keys)
                        {
                            // KeyNoの値を変換する
                            int wInt = SSCommon.TryParseInt32(i);

                            // A day is listed only when OutputWeekly has an entry for it and that
                            // entry is true. Days that are missing or false add neither a key nor
                            // an item, which keeps the pairing intact. DayOfTheWeek2 keys are
                            // strings parsed to ints, and the day order follows that dictionary's
                            // enumeration.
                            if (MainDataList.SchedData.OutputWeekly.ContainsKey(wInt) && (MainDataList.SchedData.OutputWeekly[wInt] == true))
                            {
                                //曜日は"ComboBoxItems.DayOfTheWeek2"を使用(むし歯回避)
                                switch (wInt)
                                {
                                    //日曜日
                                    case 0:
                                        // Each weekly key is the day-specific prefix followed by
                                        // start. For a start formatted as 08, the Sunday key would
                                        // read CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_SUN_START_H_08.
                                        // The item is the day label from DayOfTheWeek2 for the
                                        // same key.
                                        m_CmbKeyName.Add("CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_SUN_START_H" + start);
                                        cmbBox2.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;

                                    //月曜日
                                    case 1:
                                        m_CmbKeyName.Add("CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_MON_START_H" + start);
                                        cmbBox2.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;

                                    //火曜日
                                    case 2:
                                        m_CmbKeyName.Add("CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_TUE_START_H" + start);
                                        cmbBox2.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;

                                    //水曜日
                                    case 3:
                                        m_CmbKeyName.Add("CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_WED_START_H" + start);
                                        cmbBox2.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;

                                    //木曜日
                                    case 4:
                                        m_CmbKeyName.Add("CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_THR_START_H" + start);
                                        cmbBox2.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;

                                    //金曜日
                                    case 5:
                                        m_CmbKeyName.Add("CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_FRI_START_H" + start);
                                        cmbBox2.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;

                                    //土曜日
                                    case 6:
                                        m_CmbKeyName.Add("CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_SAT_START_H" + start);
                                        cmbBox2.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;

                                    // A day number outside 0 to 6 adds nothing to either list, so
                                    // keys and items stay aligned.
                                    default:
                                        break;
                                }
                            }
                        }

                        //個別スケジュール（開始時刻）
                        //個別スケジュールは開始時間は”時間”のみ使用
                        height = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                        // start is rebuilt from OutputIndiStart with the same width, so the
                        // individual schedule key carries the individual start value, not the
                        // weekly one.
                        start = "_" + SSCommon.ZeroFillFormat(MainDataList.SchedData.OutputIndiStart, height);
                        m_CmbKeyName.Add("CU_CONTACT_OUTPUT_1_INDIVIDUAL_SCHED_START_H" + start);

                        //個別スケジュール
                        cmbBox2.Items.Add(SSConstLanguage.LanguageData.CuLblOutTermIndividualSchedule);

                        //IXSTATIONモード
                        m_CmbKeyName.Add("CU_OPTIONRELAY_KEY");

                        //IXST OPTION
                        cmbBox2.Items.Add(MainDataList.HeaderCaptions["CU_OPTIONRELAY_KEY"].Code3);

                        // cmbBox2 already holds at least the six fixed entries plus the individual
                        // and option relay entries, so selecting index 0 cannot fail here.
                        cmbBox2.SelectedIndex = 0;
                        cmbBox2.Visible = true;
                        cmbBox2.Size = new Size(AutoComboBoxWidth(cmbBox2), 20);
                        // SelectLinkPanel_ComboJumpChanged goes on this combo because its items
                        // pair with m_CmbKeyName. Modes that use cmbBox1 or cmbBox3 for this role
                        // attach the same handler to that combo instead.
                        cmbBox2.SelectedIndexChanged += new EventHandler(SelectLinkPanel_ComboJumpChanged);

                        // 注意事項
                        lstCaution.Clear();
                        lstCaution.Add(SSConstLanguage.LanguageData.CuLblOutTermSifLinkNotes1);
                        lstCaution.Add(SSConstLanguage.LanguageData.CuLblOutTermSifLinkNotes2);

                        // The zero-manual caution is added as the third line only when both
                        // station flags of SystemData are true. When it is absent, every later
                        // line moves up one place.
                        if (MainDataList.SystemData.IxStationExist && MainDataList.SystemData.NewIxStationExist)
                        {
                            lstCaution.Add(SSConstLanguage.CmnZeroManual);
                        }

                        lstCaution.Add(SSConstLanguage.LanguageData.SelLinkContactOutputCaution_1);

                        // 出力週間スケジュールの注意事項
                        lstCaution.Add(SSConstLanguage.LanguageData.SelLinkScheduleSort.Replace("[ReplaceString]", MainDataList.HeaderCaptions["CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_SUN_START"].Code5));
                        // The upload caution gets one inserted string, built as weekly name,
                        // closing bracket, separator, opening bracket, individual name. A template
                        // whose [ReplaceString] sits inside a bracket pair therefore shows both
                        // names, each in its own brackets.
                        lstCaution.Add(SSConstLanguage.LanguageData.SelLinkUploadSchedule.Replace("[ReplaceString]", SSConstLanguage.LanguageData.CuLblOutTermWeeklySchedule + SSConstLanguage.LanguageData.CmnBracketsClose + SSConstLanguage.LanguageData.CmnSeparator + SSConstLanguage.LanguageData.CmnBracketsOpen + SSConstLanguage.LanguageData.CuLblOutTermIndividualSchedule));
                        m_BasePanel.SetCautionList(lstCaution);

                        SetPanelDispAndEvent(true, false, false, true);

                        #region 変更ボタン
                        lblCondition_T2.Text = SSConstLanguage.LanguageData.SelLinkChange;
                        lblCondition_T2.Visible = true;
                        #endregion

                        #region Jump
                        // lblCondition_T3 carries the jump caption in each mode that sets it. In
                        // this mode lblCondition_T2 holds the change caption and lblCondition_T1
                        // is not set.
                        lblCondition_T3.Text = SSConstLanguage.LanguageData.SelLinkJump;
                        lblCondition_T3.Visible = true;
                        #endregion
                        SetLocation();
                        break;

                    // ドアホングループ設定
                    case SSConst.MainPanel.ListDoorphoneContactGroup:

                        #region TermNo、グループNoの入力時、Thinカラーに設定
                        // The doorphone group, call group, call tone and electric key modes give
                        // the column box the term number prompt, but only when it is empty, just
                        // like the rows box above.
                        if (string.IsNullOrEmpty(m_BasePanel.txtBoxTermColsNo.Text))
                        {
                            m_BasePanel.txtBoxTermColsNo.ForeColor = SSConst.m_ColorThin;
                            m_BasePanel.txtBoxTermColsNo.Text = SSConstLanguage.LanguageData.DtlCmnTxtInputmsg.Replace("[ReplaceString]", SSConstLanguage.LanguageData.DtlCommonLblTermNo);
                        }
                        #endregion

                        // The group numbers fill cmbBox1 from ComboBoxItems.GroupNumber's Values
                        // in enumeration order. The unlock mode fills the same combo from the same
                        // source.
                        cmbBox1.Items.Clear();
                        foreach (var keyvalue in ComboBoxItems.GroupNumber.Values)
                        {
                            cmbBox1.Items.Add(keyvalue);
                        }

                        cmbBox1.SelectedIndex = 0;
                        cmbBox1.Visible = true;
                        cmbBox1.Size = new Size(AutoComboBoxWidth(cmbBox1), 20);
                        cmbBox1.SelectedIndexChanged += new EventHandler(SelectLinkPanel_ComboIndexChanged);

                        btnButton1.Text = SSConstLanguage.LanguageData.SelListIpTermAddressCreateBtn;
                        btnButton1.Visible = true;
                        // IPTermAddressCreateButton_Click is attached only in this mode, so only
                        // here does btnButton1 start address creation.
                        btnButton1.Click += new EventHandler(IPTermAddressCreateButton_Click);
                        btnButton1.Size = new Size((int)btnButton1.CreateGraphics().MeasureString(btnButton1.Text, btnButton1.Font).Width + 20, btnButton1.Height);

                        // 注意事項
                        lstCaution.Clear();
                        lstCaution.Add(SSConstLanguage.LanguageData.SelListCommon_2);
                        lstCaution.Add(SSConstLanguage.LanguageData.SelListIPTermAnnotation);
                        lstCaution.Add(SSConstLanguage.LanguageData.SelListIPTermCount);
                        lstCaution.Add(SSConstLanguage.LanguageData.SelLinkDoorPhoneCaution_1);
                        lstCaution.Add(SSConstLanguage.LanguageData.SelLinkRSCaution_1);
                        m_BasePanel.SetCautionList(lstCaution);

                        // The flag pattern true, true, false, true is shared by the doorphone
                        // group, call group, call tone, monitoring and electric key modes, and by
                        // the camera mode's first branch.
                        SetPanelDispAndEvent(true, true, false, true);

                        #region 変更ボタン
                        // In this mode lblCondition_T1 is the change caption and lblCondition_T2
                        // is the function caption, the reverse of the SIF mode, where T1 is
                        // function and T2 is change.
                        lblCondition_T1.Text = SSConstLanguage.LanguageData.SelLinkChange;
                        lblCondition_T1.Visible = true;
                        #endregion

                        #region 機能ボタン
                        lblCondition_T2.Text = SSConstLanguage.LanguageData.SelLinkFunction;
                        lblCondition_T2.Visible = true;
                        #endregion
                        SetLocation();
                        break;

                    // 通話グループ設定
                    case SSConst.MainPanel.CallGroup:

                        #region TermNo、グループNoの入力時、Thinカラーに設定
                        if (string.IsNullOrEmpty(m_BasePanel.txtBoxTermColsNo.Text))
                        {
                            m_BasePanel.txtBoxTermColsNo.ForeColor = SSConst.m_ColorThin;
                            m_BasePanel.txtBoxTermColsNo.Text = SSConstLanguage.LanguageData.DtlCmnTxtInputmsg.Replace("[ReplaceString]", SSConstLanguage.LanguageData.DtlCommonLblTermNo);
                        }
                        #endregion
                        lblCondition_M1.Text = SSConstLanguage.LanguageData.SelLinkGroupchange;
                        lblCondition_M1.AutoSize = true;
                        lblCondition_M1.Visible = true;
                        cmbBox1.Items.Clear();

                        // groupCount is 99 when SSCommon.IsExistExtendMode reports extended mode,
                        // and MARGIN_LABEL_NOT_EXIST_LIST otherwise.
                        int groupCount = 0;
                        // 拡張モードあり
                        if (SSCommon.IsExistExtendMode())
                        {
                            groupCount = 99;
                        }
                        // 拡張モードなし
                        else
                        {
                            groupCount = MARGIN_LABEL_NOT_EXIST_LIST;
                        }

                        // The loop runs from 1 to groupCount inclusive, so in extended mode it
                        // adds 99 items, each number formatted by ZeroFillFormat with width 2.
                        // Item index 0 is group 1. A groupCount of 0 would leave the combo empty,
                        // and SelectedIndex = 0 below would throw.
                        for (int i = 1; i <= groupCount; i++)
                        {
                            cmbBox1.Items.Add(SSCommon.ZeroFillFormat(i, 2));
                        }

                        cmbBox1.SelectedIndex = 0;
                        cmbBox1.Visible = true;
                        cmbBox1.Size = new Size(AutoComboBoxWidth(cmbBox1), 20);
                        cmbBox1.SelectedIndexChanged += new EventHandler(SelectLinkPanel_ComboIndexChanged);

                        // 注意事項
                        lstCaution.Clear();
                        lstCaution.Add(SSConstLanguage.LanguageData.SiLblGroupIpNotes);
                        // The second caution inserts the group name grid caption into the
                        // validation-font message. The IP notes line comes first.
                        lstCaution.Add(SSConstLanguage.LanguageData.DtlValidationFont2.Replace("[ReplaceString]", SSConstLanguage.LanguageData.DlgGridGroupName));
                        m_BasePanel.SetCautionList(lstCaution);

                        SetPanelDispAndEvent(true, true, false, true);

                        #region 変更ボタン
                        lblCondition_T2.Text = SSConstLanguage.LanguageData.SelLinkChange;
                        lblCondition_T2.Visible = true;
                        #endregion
                        SetLocation();
                        break;

                    case SSConst.MainPanel.ListCallSend:

                        // 開始時間表記（XXYY）
                        height = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                        // Here start comes from CallSendWeeklyStart. It is used for the weekly
                        // call keys and rebuilt from CallSendIndiStart before the individual key.
                        start = "_" + SSCommon.ZeroFillFormat(MainDataList.SchedData.CallSendWeeklyStart, height);

                        // ------------------------------------------------------------------------------------------------
                        //着信ボタン機能割当
                        // ------------------------------------------------------------------------------------------------
                        foreach (var keyvalue in ComboBoxItems.CallSendButtonFunc.Values)
                        {
                            // The call button functions are added from
                            // ComboBoxItems.CallSendButtonFunc's Values in enumeration order. In
                            // this case Size is set before Visible, the reverse of the other
                            // combos, and the values are the same either way.
                            cmbBox1.Items.Add(keyvalue);
                        }

                        cmbBox1.SelectedIndex = 0;
                        cmbBox1.Size = new Size(AutoComboBoxWidth(cmbBox1), 20);
                        cmbBox1.Visible = true;
                        cmbBox1.SelectedIndexChanged += new EventHandler(SelectLinkPanel_ComboIndexChanged);

                        // 週間スケジュール（データ一覧）
                        lblCondition_M1.Text = SSConstLanguage.LanguageData.SelLinkWeeklySchedule;
                        lblCondition_M1.AutoSize = true;
                        lblCondition_M1.Visible = true;

                        // 週間スケジュール（スケジュール選択ボタン）
                        btnButton1.Text = SSConstLanguage.LanguageData.SelLinkScheduleSelect;
                        btnButton1.Visible = true;
                        btnButton1.Click += new EventHandler(ScheduleSelectButton_Click);
                        btnButton1.Size = new Size((int)btnButton1.CreateGraphics().MeasureString(btnButton1.Text, btnButton1.Font).Width + 20, btnButton1.Height);

                        // 個別スケジュール
                        lblCondition_M2.Text = SSConstLanguage.LanguageData.SelLinkIndividualSchedule;
                        lblCondition_M2.AutoSize = true;
                        lblCondition_M2.Visible = true;
                        dateTimePicker1.Visible = true;
                        dateTimePicker1.Width = System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(dateTimePicker1.Text) * SSCommon.TryParseInt32(dateheight);

                        // 範囲
                        lblCondition_M3.Text = SSConstLanguage.LanguageData.SelLinkRange;
                        lblCondition_M3.AutoSize = true;
                        lblCondition_M3.Visible = true;
                        cmbBox3.Items.Clear();
                        cmbBox4.Items.Clear();
                        for (int i = 0; i < 12; i++)
                        {
                            cmbBox3.Items.Add(SSCommon.TryParseString(i + 1));
                            cmbBox4.Items.Add(SSCommon.TryParseString(i + 1));
                        }
                        cmbBox3.Visible = true;
                        cmbBox3.Size = new Size(AutoComboBoxWidth(cmbBox3), 20);
                        cmbBox3.Text = SSCommon.TryParseString(MainDataList.SchedData.CallSendIndiStart);
                        cmbBox4.Visible = true;
                        cmbBox4.Size = new Size(AutoComboBoxWidth(cmbBox4), 20);
                        cmbBox4.Text = SSCommon.TryParseString(MainDataList.SchedData.CallSendIndiEnd);
                        lblCondition_L1.Text = SSCommon.g_ADD_RANGE;
                        lblCondition_L1.AutoSize = true;
                        lblCondition_L1.Visible = true;
                        btnButton2.Text = SSConstLanguage.LanguageData.SelLinkSchedulechange;
                        btnButton2.Click += new EventHandler(IndividualScheduleButton_Click);
                        btnButton2.Visible = true;
                        btnButton2.Size = new Size((int)btnButton2.CreateGraphics().MeasureString(btnButton2.Text, btnButton2.Font).Width + 20, btnButton2.Height);

                        // ------------------------------------------------------------------------------------------------
                        // 着信スケジュール
                        // ------------------------------------------------------------------------------------------------
                        cmbBox2.Items.Clear();
                        // A fresh key list starts the call schedule pairing for cmbBox2:
                        // CA_CALL_MODE first, then the enabled days, then the individual schedule,
                        // and the busy tone last.
                        m_CmbKeyName = new List<string>();

                        #region 着信動作
                        m_CmbKeyName.Add("CA_CALL_MODE");
                        // CA_CALL_MODE is the first pair, so index 0 of cmbBox2 maps to the call
                        // mode key, shown with its Code4 caption.
                        cmbBox2.Items.Add(MainDataList.HeaderCaptions["CA_CALL_MODE"].Code4);
                        #endregion
                        #region 週間スケジュールの開始時間は「着信応答設定_着信設定_週間スケジュール_開始時間_*」を採用する
                        foreach (string i in ComboBoxItems.DayOfTheWeek2.Keys)
                        {
                            int wInt = SSCommon.TryParseInt32(i);   // KeyNoの値を変換する
                            // As in the output mode, only days present in CallSendWeekly with the
                            // value true add a key and an item. A disabled day adds neither.
                            if (MainDataList.SchedData.CallSendWeekly.ContainsKey(wInt) && (MainDataList.SchedData.CallSendWeekly[wInt] == true))
                            {
                                //曜日は"ComboBoxItems.DayOfTheWeek2"を使用(むし歯回避)
                                switch (wInt)
                                {
                                    // 日曜日
                                    case 0:
                                        // The weekly call keys use the CA_CALL_WEEKLY_SCHED_
                                        // prefix for the day, followed by START_H and the weekly
                                        // start suffix.
                                        m_CmbKeyName.Add("CA_CALL_WEEKLY_SCHED_SUN_START_H" + start);
                                        cmbBox2.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;
                                    // 月曜日
                                    case 1:
                                        m_CmbKeyName.Add("CA_CALL_WEEKLY_SCHED_MON_START_H" + start);
                                        cmbBox2.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;
                                    // 火曜日
                                    case 2:
                                        m_CmbKeyName.Add("CA_CALL_WEEKLY_SCHED_TUE_START_H" + start);
                                        cmbBox2.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;
                                    // 水曜日
                                    case 3:
                                        m_CmbKeyName.Add("CA_CALL_WEEKLY_SCHED_WED_START_H" + start);
                                        cmbBox2.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;
                                    // 木曜日
                                    case 4:
                                        m_CmbKeyName.Add("CA_CALL_WEEKLY_SCHED_THR_START_H" + start);
                                        cmbBox2.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;
                                    // 金曜日
                                    case 5:
                                        m_CmbKeyName.Add("CA_CALL_WEEKLY_SCHED_FRI_START_H" + start);
                                        cmbBox2.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;
                                    // 土曜日
                                    case 6:
                                        m_CmbKeyName.Add("CA_CALL_WEEKLY_SCHED_SAT_START_H" + start);
                                        cmbBox2.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        #endregion
                        #region 個別スケジュール
                        //個別スケジュール（開始時刻）
                        //個別スケジュールは開始時間は”時間”のみ使用
                        height = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                        // start is rebuilt from CallSendIndiStart with the same digit count, so
                        // the individual call key uses the individual start value.
                        start = "_" + SSCommon.ZeroFillFormat(MainDataList.SchedData.CallSendIndiStart, height);
                        m_CmbKeyName.Add("CA_CALL_INDIVIDUAL_SCHED_START_H" + start);

                        //個別スケジュール
                        cmbBox2.Items.Add(SSConstLanguage.LanguageData.CaLblTransIndividualSchedule);
                        #endregion
                        #region 話中音タイプNoについて
                        // The busy tone is the last pair, so its index is one more than the number
                        // of enabled days plus the call mode and individual entries.
                        m_CmbKeyName.Add("CA_CALL_BUSY_TONE_VER3_NO");
                        cmbBox2.Items.Add(MainDataList.HeaderCaptions["CA_CALL_BUSY_TONE_VER3_NO"].Code3);
                        #endregion

                        // cmbBox2 always has at least three entries here (call mode, individual
                        // and busy tone), so selecting index 0 cannot fail.
                        cmbBox2.SelectedIndex = 0;
                        cmbBox2.Visible = true;
                        cmbBox2.Size = new Size(AutoComboBoxWidth(cmbBox2), 20);
                        cmbBox2.SelectedIndexChanged += new EventHandler(SelectLinkPanel_ComboJumpChanged);

                        #region 注意事項
                        // 注意事項
                        lstCaution.Clear();
                        lstCaution.Add(SSConstLanguage.LanguageData.SelLinkCallSendToilet);

                        #region 出力週間スケジュールの注意事項
                        // The sort caution inserts the Code5 caption of the Sunday weekly start
                        // header. The upload caution then uses the same bracket composition as the
                        // output mode.
                        lstCaution.Add(SSConstLanguage.LanguageData.SelLinkScheduleSort.Replace("[ReplaceString]", MainDataList.HeaderCaptions["CA_CALL_WEEKLY_SCHED_SUN_START"].Code5));
                        lstCaution.Add(SSConstLanguage.LanguageData.SelLinkUploadSchedule.Replace("[ReplaceString]", SSConstLanguage.LanguageData.CaLblTransWeeklySchedule + SSConstLanguage.LanguageData.CmnBracketsClose + SSConstLanguage.LanguageData.CmnSeparator + SSConstLanguage.LanguageData.CmnBracketsOpen + SSConstLanguage.LanguageData.CaLblTransIndividualSchedule));
                        m_BasePanel.SetCautionList(lstCaution);
                        #endregion
                        #endregion

                        SetPanelDispAndEvent(true, false, false, true);

                        #region 変更ボタン
                        lblCondition_T2.Text = SSConstLanguage.LanguageData.SelLinkChange;
                        lblCondition_T2.Visible = true;
                        #endregion
                        #region Jump
                        lblCondition_T3.Text = SSConstLanguage.LanguageData.SelLinkJump;
                        lblCondition_T3.Visible = true;
                        #endregion
                        SetLocation();
                        break;

                    case SSConst.MainPanel.ListCallToneRegist:
                        #region TermNo、グループNoの入力時、Thinカラーに設定
                        if (string.IsNullOrEmpty(m_BasePanel.txtBoxTermColsNo.Text))
                        {
                            m_BasePanel.txtBoxTermColsNo.ForeColor = SSConst.m_ColorThin;
                            m_BasePanel.txtBoxTermColsNo.Text = SSConstLanguage.LanguageData.DtlCmnTxtInputmsg.Replace("[ReplaceString]", SSConstLanguage.LanguageData.DtlCommonLblTermNo);
                        }
                        #endregion

                        // Call tone registration only sets the column prompt and the flags. It
                        // fills no combo and calls neither SetCautionList nor SetLocation.
                        SetPanelDispAndEvent(true, true, false, true);
                        break;
                    case SSConst.MainPanel.ListNwCameraEvent:
                        //カメラNoの入力時、Thinカラーに設定
                        if (string.IsNullOrEmpty(m_BasePanel.txtBoxTermColsNo.Text))
                        {
                            m_BasePanel.txtBoxTermColsNo.ForeColor = SSConst.m_ColorThin;
                            m_BasePanel.txtBoxTermColsNo.Text = SSConstLanguage.LanguageData.DtlCmnTxtInputmsg.Replace("[ReplaceString]", SSConstLanguage.LanguageData.SelLinkNwCamNo);
                        }
                        if (string.IsNullOrEmpty(m_BasePanel.txtBoxTermColsNo2.Text))
                        {
                            m_BasePanel.txtBoxTermColsNo2.ForeColor = SSConst.m_ColorThin;
                            m_BasePanel.txtBoxTermColsNo2.Text = SSConstLanguage.LanguageData.DtlCmnTxtInputmsg.Replace("[ReplaceString]", SSConstLanguage.LanguageData.SelLinkEventNo);
                        }
                        #region ネットワークカメラ登録ボタン
                        btnButton1.Text = SSConstLanguage.LanguageData.SelListNetworkCamera_1;
                        btnButton1.Visible = true;
                        // SelectLinkPanel_NwCameraEventButton_Click is attached only in this mode.
                        // The button text is the network camera registration caption.
                        btnButton1.Click += new EventHandler(SelectLinkPanel_NwCameraEventButton_Click);
                        btnButton1.Size = new Size((int)btnButton1.CreateGraphics().MeasureString(btnButton1.Text, btnButton1.Font).Width + 20, btnButton1.Height);
                        #endregion

                        // 値の取得
                        cmbBox1.Items.Clear();
                        m_CmbKeyName = new List<string>();
                        // IsReadRegistedCamera fills dicRegistInfo through ref. The video set name
                        // and interlock name keys are placed first only when it holds at least one
                        // entry. The combo therefore has four items when cameras are registered
                        // and two when none are.
                        Dictionary<int, List<string>> dicRegistInfo = new Dictionary<int, List<string>>();
                        SSCommon.IsReadRegistedCamera(ref dicRegistInfo);
                        if (0 < dicRegistInfo.Count)
                        {
                            m_CmbKeyName.Add("FU_NW_CAMERA_VIDEO_SET_NAME");
                            m_CmbKeyName.Add("FU_NW_CAMERA_INTERLOCK_NAME");
                        }
                        m_CmbKeyName.Add("FU_NW_CAMERA_REPORT_TONE_VER2");
                        m_CmbKeyName.Add("FU_NW_CAMERA_REPORT_TONE_COUNT");

                        // The items here are read from m_CmbKeyName itself, so list and combo
                        // cannot drift apart. Each key shows its Code3 caption.
                        for (int i = 0; i < m_CmbKeyName.Count; i++)
                        {
                            cmbBox1.Items.Add(MainDataList.HeaderCaptions[m_CmbKeyName[i]].Code3);
                        }

                        // The two report tone keys are always present, so cmbBox1 has at least two
                        // items and selecting index 0 cannot fail.
                        cmbBox1.SelectedIndex = 0;
                        cmbBox1.Visible = true;
                        cmbBox1.Size = new Size(AutoComboBoxWidth(cmbBox1), 20);
                        cmbBox1.SelectedIndexChanged += new EventHandler(SelectLinkPanel_ComboJumpChanged);

                        // 注意事項(リスト１)
                        lstCaution.Clear();
                        lstCaution.Add(SSConstLanguage.LanguageData.FuLblNwCamTopicDelete);
                        m_BasePanel.SetCautionList(lstCaution);

                        // The third flag is false when iCols_interval_NwCamera_Event is at least
                        // MARGIN_LABEL_NOT_EXIST_LIST, and true when it is smaller. The other
                        // three flags are the same in both branches.
                        if (MainDataList.SupportData.iCols_interval_NwCamera_Event >= MARGIN_LABEL_NOT_EXIST_LIST)
                        {
                            SetPanelDispAndEvent(true, true, false, true);
                        }
                        else
                        {
                            SetPanelDispAndEvent(true, true, true, true);
                        }

                        #region 機能ボタン
                        lblCondition_T1.Text = SSConstLanguage.LanguageData.SelLinkFunction;
                        lblCondition_T1.Visible = true;
                        #endregion
                        #region Jump
                        // This mode shows the function caption on T1 and the jump caption on T3,
                        // and leaves T2 unset.
                        lblCondition_T3.Text = SSConstLanguage.LanguageData.SelLinkJump;
                        lblCondition_T3.Visible = true;
                        #endregion
                        SetLocation();
                        break;
                    case SSConst.MainPanel.ListSIFSetting:

                        #region ファイル操作ボタン群
                        //ファイルアップロードボタン
                        btnButton1.Text = SSConstLanguage.LanguageData.SelListSIFUploadBtn;
                        btnButton1.Visible = true;
                        btnButton1.Click += new EventHandler(SIFFileUploadButton_Click);
                        // SIFFileUploadButton_Click on btnButton1 and SIFFileDownButton_Click on
                        // btnButton2 are attached only in this mode. Both buttons use the same
                        // padded width rule.
                        btnButton1.Size = new Size((int)btnButton1.CreateGraphics().MeasureString(btnButton1.Text, btnButton1.Font).Width + 20, btnButton1.Height);

                        //ファイルダウンロードボタン
                        btnButton2.Text = SSConstLanguage.LanguageData.SelListSIFDownloadBtn;
                        btnButton2.Click += new EventHandler(SIFFileDownButton_Click);
                        btnButton2.Visible = true;
                        btnButton2.Size = new Size((int)btnButton2.CreateGraphics().MeasureString(btnButton2.Text, btnButton2.Font).Width + 20, btnButton2.Height);
                        #endregion

                        #region 先頭コンボボックスの設定
                        cmbBox1.Items.Clear();
                        foreach (var keyvalue in ComboBoxItems.SIFGroupNo.Values)
                        {
                            cmbBox1.Items.Add(keyvalue);
                        }
                        // After the SIF group numbers, the Code3 caption of the send-interval-unit
                        // header is added as the last item. Its index equals the number of
                        // SIFGroupNo values.
                        cmbBox1.Items.Add(MainDataList.HeaderCaptions["FU_SIF_PERIOD_SEND_INTERVAL_UNIT"].Code3);
                        cmbBox1.SelectedIndex = 0;
                        cmbBox1.Visible = true;
                        cmbBox1.Size = new Size(AutoComboBoxWidth(cmbBox1), 20);
                        cmbBox1.SelectedIndexChanged += new EventHandler(SelectLinkPanel_ComboIndexChanged);
                        #endregion

                        #region トリガースケジュールボタン
                        btnButton3.Text = SSConstLanguage.LanguageData.SelLinkTriggerSelect;
                        btnButton3.Visible = true;
                        // btnButton3 is used only in this mode, with TriggerSelectButton_Click,
                        // and it is sized with the same 20-pixel padding rule.
                        btnButton3.Click += new EventHandler(TriggerSelectButton_Click);
                        btnButton3.Size = new Size((int)btnButton3.CreateGraphics().MeasureString(btnButton3.Text, btnButton3.Font).Width + 20, btnButton3.Height);
                        #endregion

                        #region Jumpするコンボボックス初期化
                        cmbBox3.Items.Clear();
                        m_CmbKeyName = new List<string>();
                        // Three keys pair with cmbBox3's three items in the same order. The first
                        // two items show Code3 captions and the third shows Code4.
                        m_CmbKeyName.Add("FU_USE_SIF"); // SIFＩＸの設定
                        m_CmbKeyName.Add("FU_USE_SIP_URI"); //SIP URI
                        m_CmbKeyName.Add("FU_SIF_COMM_PROGRAM_KIND_01"); //連送

                        cmbBox3.Items.Add(MainDataList.HeaderCaptions["FU_USE_SIF"].Code3);
                        cmbBox3.Items.Add(MainDataList.HeaderCaptions["FU_USE_SIP_URI"].Code3);
                        cmbBox3.Items.Add(MainDataList.HeaderCaptions["FU_SIF_COMM_PROGRAM_KIND_01"].Code4);

                        cmbBox3.SelectedIndex = 0;
                        cmbBox3.Visible = true;
                        cmbBox3.Size = new Size(AutoComboBoxWidth(cmbBox3), 20);
                        cmbBox3.SelectedIndexChanged += new EventHandler(SelectLinkPanel_ComboJumpChanged);
                        #endregion

                        #region 注意事項テキストを制御する
                        // The seven SIF transfer notes are joined with newline characters into one
                        // string. They become a single caution entry, followed by the soft-comment
                        // note as the second entry.
                        string MessageStr = SSConstLanguage.LanguageData.FuLblSifTransSettingNotes1;
                        MessageStr += "\n" + SSConstLanguage.LanguageData.FuLblSifTransSettingNotes2;
                        MessageStr += "\n" + SSConstLanguage.LanguageData.FuLblSifTransSettingNotes3;
                        MessageStr += "\n" + SSConstLanguage.LanguageData.FuLblSifTransSettingNotes4;
                        MessageStr += "\n" + SSConstLanguage.LanguageData.FuLblSifTransSettingNotes5;
                        MessageStr += "\n" + SSConstLanguage.LanguageData.FuLblSifTransSettingNotes6;
                        MessageStr += "\n" + SSConstLanguage.LanguageData.FuLblSifTransSettingNotes7;

                        lstCaution.Clear();
                        lstCaution.Add(MessageStr);                         //コメント(ソフトに割当)
                        lstCaution.Add(SSConstLanguage.LanguageData.FuLblSifSendCommentSoftNotes8);
                        m_BasePanel.SetCautionList(lstCaution);
                        #endregion

                        // In the SIF mode, both schedule modes and the unlock mode, the flags are
                        // true, false, false, true.
                        SetPanelDispAndEvent(true, false, false, true);

                        #region 機能ボタン
                        // This mode sets all three captions: function on T1, change on T2 and jump
                        // on T3.
                        lblCondition_T1.Text = SSConstLanguage.LanguageData.SelLinkFunction;
                        lblCondition_T1.Visible = true;
                        #endregion
                        #region 変更ボタン
                        lblCondition_T2.Text = SSConstLanguage.LanguageData.SelLinkChange;
                        lblCondition_T2.Visible = true;
                        #endregion
                        #region Jump
                        lblCondition_T3.Text = SSConstLanguage.LanguageData.SelLinkJump;
                        lblCondition_T3.Visible = true;
                        #endregion
                        SetLocation();
                        break;

                    case SSConst.MainPanel.ListRecordingSetting:

                        // 開始時間表記（XXYY）
                        height = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                        // start comes from RecWeeklyStart and is used for the weekly recording
                        // keys. This mode has no individual schedule key, so start is not rebuilt.
                        start = "_" + SSCommon.ZeroFillFormat(MainDataList.SchedData.RecWeeklyStart, height);

                        #region 録画スケジュール部品制御
                        lblCondition_M1.Text = SSConstLanguage.LanguageData.SelLinkWeeklySchedule;
                        lblCondition_M1.AutoSize = true;
                        lblCondition_M1.Visible = true;

                        btnButton1.Text = SSConstLanguage.LanguageData.SelLinkScheduleSelect;
                        btnButton1.Visible = true;
                        btnButton1.Click += new EventHandler(ScheduleSelectButton_Click);
                        btnButton1.Size = new Size((int)btnButton1.CreateGraphics().MeasureString(btnButton1.Text, btnButton1.Font).Width + 20, btnButton1.Height);

                        // チェック欄
                        cmbBox3.Items.Clear();

                        m_CmbKeyName = new List<string>();
                        // Eight fixed recording keys come first, followed by the enabled weekly
                        // days. All of them pair with cmbBox3, which is the jump combo in this
                        // mode.
                        m_CmbKeyName.Add("FU_REC_MODE");
                        m_CmbKeyName.Add("FU_REC_SUPERVISION_TRIGGER");//録画トリガー
                        m_CmbKeyName.Add("FU_REC_CHANNEL");
                        m_CmbKeyName.Add("FU_REC_OVERWRITTEN_FUNC");//連続録画
                        m_CmbKeyName.Add("FU_REC_DIVIDETIME");
                        m_CmbKeyName.Add("FU_REC_AUTOSTOP_TIME");
                        m_CmbKeyName.Add("FU_REC_MANUAL_CONTROL_FUNC");
                        m_CmbKeyName.Add("FU_REC_ADD_FUNC");

                        // Each fixed key's Code3 caption becomes its item, read back from
                        // m_CmbKeyName so the eight items match the eight keys.
                        for (int i = 0; i < m_CmbKeyName.Count; i++)
                        {
                            cmbBox3.Items.Add(MainDataList.HeaderCaptions[m_CmbKeyName[i]].Code3);
                        }

                        #region 週間スケジュールの開始時間は「録画_週間スケジュール登録_開始時間_*」を採用する
                        foreach (string i in ComboBoxItems.DayOfTheWeek2.Keys)
                        {
                            int wInt = SSCommon.TryParseInt32(i);   // KeyNoの値を変換する
                            // Days present in RecWeekly with the value true append
                            // FU_REC_WEEKLY_SCHED_ keys and their day labels to cmbBox3, after the
                            // eight fixed entries.
                            if (MainDataList.SchedData.RecWeekly.ContainsKey(wInt) && (MainDataList.SchedData.RecWeekly[wInt] == true))
                            {
                                //曜日は"ComboBoxItems.DayOfTheWeek2"を使用(むし歯回避)
                                switch (wInt)
                                {
                                    //日曜日
                                    case 0:
                                        m_CmbKeyName.Add("FU_REC_WEEKLY_SCHED_SUN_START_H" + start);
                                        cmbBox3.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;

                                    //月曜日
                                    case 1:
                                        m_CmbKeyName.Add("FU_REC_WEEKLY_SCHED_MON_START_H" + start);
                                        cmbBox3.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;

                                    //火曜日
                                    case 2:
                                        m_CmbKeyName.Add("FU_REC_WEEKLY_SCHED_TUE_START_H" + start);
                                        cmbBox3.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;

                                    //水曜日
                                    case 3:
                                        m_CmbKeyName.Add("FU_REC_WEEKLY_SCHED_WED_START_H" + start);
                                        cmbBox3.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;

                                    //木曜日
                                    case 4:
                                        m_CmbKeyName.Add("FU_REC_WEEKLY_SCHED_THR_START_H" + start);
                                        cmbBox3.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;

                                    //金曜日
                                    case 5:
                                        m_CmbKeyName.Add("FU_REC_WEEKLY_SCHED_FRI_START_H" + start);
                                        cmbBox3.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;

                                    //土曜日
                                    case 6:
                                        m_CmbKeyName.Add("FU_REC_WEEKLY_SCHED_SAT_START_H" + start);
                                        cmbBox3.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;

                                    default:
                                        break;
                                }
                            }
                        }
                        #endregion

                        // cmbBox3 holds at least the eight fixed entries, so selecting index 0
                        // cannot fail.
                        cmbBox3.SelectedIndex = 0;
                        cmbBox3.Visible = true;
                        cmbBox3.Size = new Size(AutoComboBoxWidth(cmbBox3), 20);
                        cmbBox3.SelectedIndexChanged += new EventHandler(SelectLinkPanel_ComboJumpChanged);

                        #endregion

                        // 注意事項
                        lstCaution.Clear();

                        // 出力週間スケジュールの注意事項
                        lstCaution.Add(SSConstLanguage.LanguageData.SelLinkScheduleSort.Replace("[ReplaceString]", MainDataList.HeaderCaptions["FU_REC_WEEKLY_SCHED_SUN_START"].Code5));
                        // The recording upload caution inserts only the weekly schedule name, with
                        // no bracketed individual name, because this mode has no individual
                        // schedule.
                        lstCaution.Add(SSConstLanguage.LanguageData.SelLinkUploadSchedule.Replace("[ReplaceString]", SSConstLanguage.LanguageData.FuLblRecWeeklySchedule));
                        m_BasePanel.SetCautionList(lstCaution);

                        SetPanelDispAndEvent(true, false, false, true);

                        #region 変更ボタン
                        lblCondition_T2.Text = SSConstLanguage.LanguageData.SelLinkChange;
                        lblCondition_T2.Visible = true;
                        #endregion

                        #region Jump
                        lblCondition_T3.Text = SSConstLanguage.LanguageData.SelLinkJump;
                        lblCondition_T3.Visible = true;
                        #endregion
                        SetLocation();
                        break;

                    case SSConst.MainPanel.ListMonitoring:
                        #region モニタのTermNo、グループNoの入力時、Thinカラーに設定
                        // The monitoring mode prompts for the monitoring number in the column box,
                        // again only when it is empty.
                        if (string.IsNullOrEmpty(m_BasePanel.txtBoxTermColsNo.Text))
                        {
                            m_BasePanel.txtBoxTermColsNo.ForeColor = SSConst.m_ColorThin;
                            m_BasePanel.txtBoxTermColsNo.Text = SSConstLanguage.LanguageData.DtlCmnTxtInputmsg.Replace("[ReplaceString]", SSConstLanguage.LanguageData.SelLinkMonitoringNo);
                        }
                        #endregion

                        #region Jumpするコンボボックス初期化
                        cmbBox3.Items.Clear();
                        m_CmbKeyName = new List<string>();
                        // Five monitoring keys pair with cmbBox3 and are shown with their Code3
                        // captions in this order.
                        m_CmbKeyName.Add("DS_MAX_MONITOR_TIME_SELECT");   //最大モニタ時間
                        m_CmbKeyName.Add("DS_SCAN_MONITORING_TYPE");   //スキャンモニタリングタイプ
                        m_CmbKeyName.Add("DS_MONITORING_REFUSE_SET");       //モニタコール拒否
                        m_CmbKeyName.Add("DS_MONITORING_NOTICE_TONE_KIND_NO");   //モニタ開始時注意喚起トーン
                        m_CmbKeyName.Add("DS_MONITORING_RECEIVE_LED");     //モニタ中受話器状態ランプ
                        for (int i = 0; i < m_CmbKeyName.Count; i++)
                        {
                            cmbBox3.Items.Add(MainDataList.HeaderCaptions[m_CmbKeyName[i]].Code3);
                        }

                        cmbBox3.SelectedIndex = 0;
                        cmbBox3.Visible = true;
                        cmbBox3.Size = new Size(AutoComboBoxWidth(cmbBox3), 20);
                        cmbBox3.SelectedIndexChanged += new EventHandler(SelectLinkPanel_ComboJumpChanged);
                        #endregion

                        // The monitoring mode builds no caution list. lblCondition_T1 carries the
                        // jump caption here.
                        SetPanelDispAndEvent(true, true, false, true);

                        #region Jump
                        lblCondition_T1.Text = SSConstLanguage.LanguageData.SelLinkJump;
                        lblCondition_T1.Visible = true;
                        #endregion
                        SetLocation();
                        break;

                    case SSConst.MainPanel.ListUnlockSetting:

                        // ------------------------------------------------------------------------------------------------
                        //グループ番号
                        // ------------------------------------------------------------------------------------------------
                        cmbBox1.Items.Clear();
                        // The group numbers come from ComboBoxItems.GroupNumber, as in the
                        // doorphone group mode, and selection changes go to
                        // SelectLinkPanel_ComboIndexChanged.
                        foreach (var keyvalue in ComboBoxItems.GroupNumber.Values)
                        {
                            cmbBox1.Items.Add(keyvalue);
                        }

                        cmbBox1.SelectedIndex = 0;
                        cmbBox1.Visible = true;
                        cmbBox1.Size = new Size(AutoComboBoxWidth(cmbBox1), 20);
                        cmbBox1.SelectedIndexChanged += new EventHandler(SelectLinkPanel_ComboIndexChanged);

                        #region Jump
                        cmbBox3.Items.Clear();
                        // The first key is the DlgGridGroupNo language text, the same text used
                        // for item 0, not a HeaderCaptions key. The jump handler therefore
                        // receives a display text for index 0 and the DS_UNLOCK_LEAVE header key
                        // for index 1.
                        m_CmbKeyName = new List<string>();
                        // グループ番号
                        m_CmbKeyName.Add(SSConstLanguage.LanguageData.DlgGridGroupNo);
                        // ロック鍵解除状態
                        m_CmbKeyName.Add("DS_UNLOCK_LEAVE");
                        // グループ選択
                        cmbBox3.Items.Add(SSConstLanguage.LanguageData.DlgGridGroupNo);
                        // ロック鍵解除
                        cmbBox3.Items.Add(MainDataList.HeaderCaptions["DS_UNLOCK_LEAVE"].Code3);


                        cmbBox3.SelectedIndex = 0;
                        cmbBox3.Visible = true;
                        cmbBox3.Size = new Size(AutoComboBoxWidth(cmbBox3), 20);
                        cmbBox3.SelectedIndexChanged += new EventHandler(SelectLinkPanel_ComboJumpChanged);
                        #endregion

                        SetPanelDispAndEvent(true, false, false, true);

                        #region 変更ボタン
                        lblCondition_T2.Text = SSConstLanguage.LanguageData.SelLinkChange;
                        lblCondition_T2.Visible = true;
                        #endregion

                        #region Jump
                        lblCondition_T3.Text = SSConstLanguage.LanguageData.SelLinkJump;
                        lblCondition_T3.Visible = true;
                        #endregion
                        SetLocation();
                        break;

                    case SSConst.MainPanel.ListToiletNotice:
                        // The Code3 captions of the four toilet contact input headers become the
                        // items, and input 1's caption is selected by value before the handler is
                        // attached.
                        cmbBox1.Items.Clear();
                        cmbBox1.Items.Add(MainDataList.HeaderCaptions["FU_TOILET_CONTACT_INPUT1_SET"].Code3);
                        cmbBox1.Items.Add(MainDataList.HeaderCaptions["FU_TOILET_CONTACT_INPUT2_SET"].Code3);
                        cmbBox1.Items.Add(MainDataList.HeaderCaptions["FU_TOILET_CONTACT_INPUT3_SET"].Code3);
                        cmbBox1.Items.Add(MainDataList.HeaderCaptions["FU_TOILET_CONTACT_INPUT4_SET"].Code3);
                        cmbBox1.SelectedItem = MainDataList.HeaderCaptions["FU_TOILET_CONTACT_INPUT1_SET"].Code3;
                        cmbBox1.Visible = true;
                        cmbBox1.Size = new Size(AutoComboBoxWidth(cmbBox1), 20);
                        cmbBox1.SelectedIndexChanged += new EventHandler(SelectLinkPanel_ComboItemChanged);

                        // 注意事項
                        lstCaution.Clear();
                        string caution = SSConstLanguage.LanguageData.SelLinkToiletNotice;
                        string connectionStr = SSConstLanguage.LanguageData.SelLinkToiletNoticeSetting;
                        // GetKeyNo maps a device type string to its key in
                        // MainDataList.DeviceTypes. The first caution gets the first device's
                        // TypeName. The second gets the other device's TypeName and the Code2
                        // caption of FU_TOILET_CONNECTED.
                        string kidIx = SSCommon.GetKeyNo("IXW-MA");
                        string spmicCode = SSCommon.GetKeyNo("IX-SPMIC");
                        lstCaution.Add(caution.Replace("[ReplaceString]", MainDataList.DeviceTypes[kidIx].TypeName));
                        lstCaution.Add(connectionStr.Replace("[strReplace1]", MainDataList.DeviceTypes[spmicCode].TypeName)
                                                    .Replace("[strReplace2]", MainDataList.HeaderCaptions["FU_TOILET_CONNECTED"].Code2));
                        m_BasePanel.SetCautionList(lstCaution);

                        // Like the contact input mode, this mode passes false as the last flag.
                        SetPanelDispAndEvent(true, false, false, false);

                        #region 変更ボタン
                        lblCondition_T2.Text = SSConstLanguage.LanguageData.SelLinkChange;
                        lblCondition_T2.Visible = true;
                        #endregion
                        SetLocation();
                        break;

                    case SSConst.MainPanel.ListChimeSetting:

                        // 開始時間表記（XXYY）
                        height = SSCommon.GetMaximumNumberOfDisplayDigits(MARGIN_LABEL_NOT_EXIST_LIST);
                        // The chime mode sizes the start suffix with
                        // GetMaximumNumberOfDisplayDigits(MARGIN_LABEL_NOT_EXIST_LIST), where the
                        // other schedule modes use 12.
                        start = "_" + SSCommon.ZeroFillFormat(MainDataList.SchedData.ChimeWeeklyStart, height);

                        //--------------------------------------------------
                        // チャイムスケジュール
                        //--------------------------------------------------

                        // 週間スケジュール（データ一覧）
                        lblCondition_M1.Text = SSConstLanguage.LanguageData.SelLinkWeeklySchedule;
                        lblCondition_M1.AutoSize = true;
                        lblCondition_M1.Visible = true;

                        // 週間スケジュール（スケジュール選択ボタン）
                        btnButton1.Text = SSConstLanguage.LanguageData.SelLinkScheduleSelect;
                        btnButton1.Visible = true;
                        btnButton1.Click += new EventHandler(ScheduleSelectButton_Click);
                        btnButton1.Size = new Size((int)btnButton1.CreateGraphics().MeasureString(btnButton1.Text, btnButton1.Font).Width + 20, btnButton1.Height);

                        // チャイム鳴動=>個別スケジュール
                        lblCondition_M2.Text = SSConstLanguage.LanguageData.SelLinkIndividualSchedule;
                        lblCondition_M2.AutoSize = true;
                        lblCondition_M2.Visible = true;
                        dateTimePicker1.Visible = true;
                        dateTimePicker1.Width = Encoding.GetEncoding("Shift_JIS").GetByteCount(dateTimePicker1.Text) * SSCommon.TryParseInt32(dateheight);

                        // チャイム鳴動=>範囲
                        lblCondition_M3.Text = SSConstLanguage.LanguageData.SelLinkRange;
                        lblCondition_M3.AutoSize = true;
                        lblCondition_M3.Visible = true;

                        cmbBox3.Items.Clear();
                        cmbBox4.Items.Clear();
                        // The chime range combos list 1 to MARGIN_LABEL_NOT_EXIST_LIST, not 1 to
                        // 12. The loop adds i + 1 while i runs from 0 to one less than that
                        // constant.
                        for (int i = 0; i < MARGIN_LABEL_NOT_EXIST_LIST; i++)
                        {
                            cmbBox3.Items.Add(SSCommon.TryParseString(i + 1));
                            cmbBox4.Items.Add(SSCommon.TryParseString(i + 1));
                        }

                        // 開始
                        cmbBox3.Visible = true;
                        cmbBox3.Size = new Size(AutoComboBoxWidth(cmbBox3), 20);
                        cmbBox3.Text = SSCommon.TryParseString(MainDataList.SchedData.ChimeIndiStart);

                        // 終了
                        cmbBox4.Visible = true;
                        cmbBox4.Size = new Size(AutoComboBoxWidth(cmbBox4), 20);
                        cmbBox4.Text = SSCommon.TryParseString(MainDataList.SchedData.ChimeIndiEnd);

                        // ～
                        lblCondition_L1.Text = SSCommon.g_ADD_RANGE;
                        lblCondition_L1.AutoSize = true;
                        lblCondition_L1.Visible = true;

                        // チャイム鳴動=>個別スケジュール（変更ボタン）
                        btnButton2.Text = SSConstLanguage.LanguageData.SelLinkSchedulechange;
                        btnButton2.Click += new EventHandler(IndividualScheduleButton_Click);
                        btnButton2.Visible = true;
                        btnButton2.Size = new Size((int)btnButton2.CreateGraphics().MeasureString(btnButton2.Text, btnButton2.Font).Width + 20, btnButton2.Height);

                        // Jump
                        cmbBox2.Items.Clear();
                        // The chime mode has no fixed leading entries. cmbBox2 holds only the
                        // enabled weekly days plus the individual schedule entry, which is always
                        // added, so the combo is never empty.
                        m_CmbKeyName = new List<string>();

                        // 週間スケジュールの開始時間は「チャイム設定_週間スケジュール登録_開始時間_*」を採用する
                        foreach (string i in ComboBoxItems.DayOfTheWeek2.Keys)
                        {
                            // KeyNoの値を変換する
                            int wInt = SSCommon.TryParseInt32(i);

                            // Only days present in ChimeWeekly with the value true add an
                            // FU_CHIME_WEEKLY_SCHED_ key and a day label.
                            if (MainDataList.SchedData.ChimeWeekly.ContainsKey(wInt) && (MainDataList.SchedData.ChimeWeekly[wInt] == true))
                            {
                                //曜日は"ComboBoxItems.DayOfTheWeek2"を使用(むし歯回避)
                                switch (wInt)
                                {
                                    //"日曜日"
                                    case 0:
                                        m_CmbKeyName.Add("FU_CHIME_WEEKLY_SCHED_SUN_START_H" + start);
                                        cmbBox2.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;

                                    //"月曜日"
                                    case 1:
                                        m_CmbKeyName.Add("FU_CHIME_WEEKLY_SCHED_MON_START_H" + start);
                                        cmbBox2.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;

                                    //"火曜日"
                                    case 2:
                                        m_CmbKeyName.Add("FU_CHIME_WEEKLY_SCHED_TUE_START_H" + start);
                                        cmbBox2.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;

                                    //"水曜日"
                                    case 3:
                                        m_CmbKeyName.Add("FU_CHIME_WEEKLY_SCHED_WED_START_H" + start);
                                        cmbBox2.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;

                                    //"木曜日"
                                    case 4:
                                        m_CmbKeyName.Add("FU_CHIME_WEEKLY_SCHED_THR_START_H" + start);
                                        cmbBox2.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;

                                    //"金曜日"
                                    case 5:
                                        m_CmbKeyName.Add("FU_CHIME_WEEKLY_SCHED_FRI_START_H" + start);
                                        cmbBox2.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;

                                    //"土曜日"
                                    case 6:
                                        m_CmbKeyName.Add("FU_CHIME_WEEKLY_SCHED_SAT_START_H" + start);
                                        cmbBox2.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;

                                    default:
                                        break;
                                }
                            }
                        }

                        //個別スケジュール（開始時刻）
                        //個別スケジュールは開始時間は”時間”のみ使用
                        height = SSCommon.GetMaximumNumberOfDisplayDigits(MARGIN_LABEL_NOT_EXIST_LIST);
                        // start is rebuilt from ChimeIndiStart with the chime digit count, so the
                        // individual chime key uses the individual start value.
                        start = "_" + SSCommon.ZeroFillFormat(MainDataList.SchedData.ChimeIndiStart, height);

                        m_CmbKeyName.Add("FU_CHIME_INDIVIDUAL_SCHED_START_H" + start);
                        cmbBox2.Items.Add(SSConstLanguage.LanguageData.FuLblChimeIndividualSchedule);

                        cmbBox2.SelectedIndex = 0;
                        cmbBox2.Visible = true;
                        cmbBox2.Size = new Size(AutoComboBoxWidth(cmbBox2), 20);
                        cmbBox2.SelectedIndexChanged += new EventHandler(SelectLinkPanel_ComboJumpChanged);

                        // 注意事項
                        lstCaution.Clear();

                        // チャイムスケジュールの注意事項
                        lstCaution.Add(SSConstLanguage.LanguageData.SelLinkScheduleSort.Replace("[ReplaceString]", MainDataList.HeaderCaptions["FU_CHIME_WEEKLY_SCHED_SUN_START"].Code5));
                        // The chime upload caution uses the same bracket composition as the output
                        // and call modes, with the chime weekly and individual names.
                        lstCaution.Add(SSConstLanguage.LanguageData.SelLinkUploadSchedule.Replace("[ReplaceString]", SSConstLanguage.LanguageData.FuLblChimeWeeklySchedule + SSConstLanguage.LanguageData.CmnBracketsClose + SSConstLanguage.LanguageData.CmnSeparator + SSConstLanguage.LanguageData.CmnBracketsOpen + SSConstLanguage.LanguageData.FuLblChimeIndividualSchedule));
                        m_BasePanel.SetCautionList(lstCaution);

                        SetPanelDispAndEvent(true, false, false, true);

                        #region 変更ボタン
                        lblCondition_T2.Text = SSConstLanguage.LanguageData.SelLinkChange;
                        lblCondition_T2.Visible = true;
                        #endregion

                        #region Jump
                        lblCondition_T3.Text = SSConstLanguage.LanguageData.SelLinkJump;
                        lblCondition_T3.Visible = true;
                        #endregion
                        SetLocation();
                        break;

                    case SSConst.MainPanel.ListToiletConnected:
                        // The toilet connected mode calls SetPanelDispAndEvent before building its
                        // cautions and never calls SetLocation. caution, connectionStr, kidIx and
                        // spmicCode were declared in the toilet notice case. C# switch sections
                        // share one scope, so these lines are plain assignments.
                        SetPanelDispAndEvent(true, false, false, false);
                        // 注意事項
                        lstCaution.Clear();
                        caution = SSConstLanguage.LanguageData.SelLinkToiletNotice;
                        connectionStr = SSConstLanguage.LanguageData.SelLinkToiletNoticeSetting;
                        kidIx = SSCommon.GetKeyNo("IXW-MA");
                        spmicCode = SSCommon.GetKeyNo("IX-SPMIC");
                        // The device names are swapped compared with the toilet notice mode. The
                        // first caution names the second device, and the second caution names the
                        // first device plus the Code2 caption of FU_TOILET_NOTICE_1_SET.
                        lstCaution.Add(caution.Replace("[ReplaceString]", MainDataList.DeviceTypes[spmicCode].TypeName));
                        lstCaution.Add(connectionStr.Replace("[strReplace1]", MainDataList.DeviceTypes[kidIx].TypeName)
                                                    .Replace("[strReplace2]", MainDataList.HeaderCaptions["FU_TOILET_NOTICE_1_SET"].Code2));
                        m_BasePanel.SetCautionList(lstCaution);
                        break;
                    case SSConst.MainPanel.ListScheduleTransfer:
                        // 開始時間表記（XXYY）
                        height = SSCommon.GetMaximumNumberOfDisplayDigits(12);

                        // 行数表記
                        int lineHeight = SSCommon.GetMaximumNumberOfDisplayDigits(MARGIN_INTERVAL);
                        // lineHeight is the digit count for MARGIN_INTERVAL and pads the row
                        // number 1 in every transfer key. Each key is the day prefix, then the
                        // padded 1, then start.
                        start = "_" + SSCommon.ZeroFillFormat(MainDataList.SchedData.TransWeeklyStart, height);

                        #region 転送スケジュール部品制御
                        lblCondition_M1.Text = SSConstLanguage.LanguageData.SelLinkWeeklySchedule;
                        lblCondition_M1.AutoSize = true;
                        lblCondition_M1.Visible = true;

                        // 週間スケジュール（スケジュール選択ボタン）
                        btnButton1.Text = SSConstLanguage.LanguageData.SelLinkScheduleSelect;
                        btnButton1.Visible = true;
                        btnButton1.Click += new EventHandler(ScheduleSelectButton_Click);
                        btnButton1.Size = new Size((int)btnButton1.CreateGraphics().MeasureString(btnButton1.Text, btnButton1.Font).Width + 20, btnButton1.Height);

                        // 個別スケジュール
                        lblCondition_M2.Text = SSConstLanguage.LanguageData.SelLinkIndividualSchedule;
                        lblCondition_M2.AutoSize = true;
                        lblCondition_M2.Visible = true;
                        dateTimePicker1.Visible = true;
                        dateTimePicker1.Width = Encoding.GetEncoding("Shift_JIS").GetByteCount(dateTimePicker1.Text) * SSCommon.TryParseInt32(dateheight);

                        // 範囲
                        lblCondition_M3.Text = SSConstLanguage.LanguageData.SelLinkRange;
                        lblCondition_M3.AutoSize = true;
                        lblCondition_M3.Visible = true;
                        cmbBox3.Items.Clear();
                        cmbBox4.Items.Clear();
                        for (int i = 0; i < 12; i++)
                        {
                            cmbBox3.Items.Add(SSCommon.TryParseString(i + 1));
                            cmbBox4.Items.Add(SSCommon.TryParseString(i + 1));
                        }
                        cmbBox3.Visible = true;
                        cmbBox3.Size = new Size(AutoComboBoxWidth(cmbBox3), 20);
                        cmbBox3.Text = SSCommon.TryParseString(MainDataList.SchedData.TransIndiStart);
                        cmbBox4.Visible = true;
                        cmbBox4.Size = new Size(AutoComboBoxWidth(cmbBox4), 20);
                        cmbBox4.Text = SSCommon.TryParseString(MainDataList.SchedData.TransIndiEnd);
                        lblCondition_L1.Text = SSCommon.g_ADD_RANGE;
                        lblCondition_L1.AutoSize = true;
                        lblCondition_L1.Visible = true;

                        btnButton2.Text = SSConstLanguage.LanguageData.SelLinkSchedulechange;
                        btnButton2.Click += new EventHandler(IndividualScheduleButton_Click);
                        btnButton2.Visible = true;
                        btnButton2.Size = new Size((int)btnButton2.CreateGraphics().MeasureString(btnButton2.Text, btnButton2.Font).Width + 20, btnButton2.Height);
                        #endregion

                        #region 切替スケジュール部品制御
                        cmbBox2.Items.Clear();
                        m_CmbKeyName = new List<string>();
                        //呼出転送
                        m_CmbKeyName.Add("TS_CALL_REPORT_TRANSFER");

                        // TS_CALL_REPORT_TRANSFER is the single fixed pair and sits at index 0 of
                        // cmbBox2, followed by the enabled days and the individual entry.
                        for (int i = 0; i < m_CmbKeyName.Count; i++)
                        {
                            cmbBox2.Items.Add(MainDataList.HeaderCaptions[m_CmbKeyName[i]].Code3);
                        }

                        #region 週間スケジュールの開始時間は「切替_週間の転送スケジュール_開始時間_*」を採用する
                        foreach (string i in ComboBoxItems.DayOfTheWeek2.Keys)
                        {
                            int wInt = SSCommon.TryParseInt32(i);   // KeyNoの値を変換する
                            // Only days present in TransWeekly with the value true add a key and a
                            // label. Each key names the destination node of row 1 for that day,
                            // rather than the start hour used by the other modes.
                            if (MainDataList.SchedData.TransWeekly.ContainsKey(wInt) && (MainDataList.SchedData.TransWeekly[wInt] == true))
                            {
                                //曜日は"ComboBoxItems.DayOfTheWeek2"を使用(むし歯回避)
                                switch (wInt)
                                {
                                    //日曜日
                                    case 0:
                                        m_CmbKeyName.Add("TS_WEEKLY_SCHED_TRANSFER_SUN_DST_NODE_NO" + SSCommon.ZeroFillFormat(1, lineHeight) + start);
                                        cmbBox2.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;
                                    //月曜日
                                    case 1:
                                        m_CmbKeyName.Add("TS_WEEKLY_SCHED_TRANSFER_MON_DST_NODE_NO" + SSCommon.ZeroFillFormat(1, lineHeight) + start);
                                        cmbBox2.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;
                                    //火曜日
                                    case 2:
                                        m_CmbKeyName.Add("TS_WEEKLY_SCHED_TRANSFER_TUE_DST_NODE_NO" + SSCommon.ZeroFillFormat(1, lineHeight) + start);
                                        cmbBox2.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;
                                    //水曜日
                                    case 3:
                                        m_CmbKeyName.Add("TS_WEEKLY_SCHED_TRANSFER_WED_DST_NODE_NO" + SSCommon.ZeroFillFormat(1, lineHeight) + start);
                                        cmbBox2.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;
                                    //木曜日
                                    case 4:
                                        m_CmbKeyName.Add("TS_WEEKLY_SCHED_TRANSFER_THR_DST_NODE_NO" + SSCommon.ZeroFillFormat(1, lineHeight) + start);
                                        cmbBox2.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;
                                    //金曜日
                                    case 5:
                                        m_CmbKeyName.Add("TS_WEEKLY_SCHED_TRANSFER_FRI_DST_NODE_NO" + SSCommon.ZeroFillFormat(1, lineHeight) + start);
                                        cmbBox2.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;
                                    //土曜日
                                    case 6:
                                        m_CmbKeyName.Add("TS_WEEKLY_SCHED_TRANSFER_SAT_DST_NODE_NO" + SSCommon.ZeroFillFormat(1, lineHeight) + start);
                                        cmbBox2.Items.Add(ComboBoxItems.DayOfTheWeek2[i]);
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        #endregion

                        //個別スケジュールの開始時間は”時間”のみ使用
                        height = SSCommon.GetMaximumNumberOfDisplayDigits(12);
                        // start is rebuilt from TransIndiStart before the individual transfer key,
                        // which also carries the padded row number 1.
                        start = "_" + SSCommon.ZeroFillFormat(MainDataList.SchedData.TransIndiStart, height);

                        m_CmbKeyName.Add("TS_INDIVIDUAL_SCHED_TRANSFER_DST_NODE_NO" + SSCommon.ZeroFillFormat(1, lineHeight) + start);
                        cmbBox2.Items.Add(SSConstLanguage.LanguageData.TsLblScheduleIndividual);

                        // cmbBox2 holds at least the fixed transfer entry and the individual
                        // entry, so selecting index 0 cannot fail.
                        cmbBox2.SelectedIndex = 0;
                        cmbBox2.Visible = true;
                        cmbBox2.Size = new Size(AutoComboBoxWidth(cmbBox2), 20);
                        cmbBox2.SelectedIndexChanged += new EventHandler(SelectLinkPanel_ComboJumpChanged);
                        #endregion

                        // 転送スケジュールの注意事項
                        string transMessageStr = string.Empty;
                        lstCaution.Clear();
                        // Three device type names, looked up through GetKeyNo and DeviceTypes, are
                        // joined with commas for the first caution. The variable then holds a
                        // single device name for the next two cautions and is rebuilt with the
                        // three names for the upload caution.
                        transMessageStr = MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-MV7")].TypeName + "," + MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-MV7T")].TypeName + "," + MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-SOFT")].TypeName;
                        lstCaution.Add(SSConstLanguage.LanguageData.SelListTransScSettingNewIX.Replace("[ReplaceString]", transMessageStr));
                        transMessageStr = MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-MV")].TypeName;
                        lstCaution.Add(SSConstLanguage.LanguageData.SelListTransScSettingIXTerm.Replace("[ReplaceString]", transMessageStr));
                        lstCaution.Add(SSConstLanguage.LanguageData.SelListTransScSettingIXTime.Replace("[ReplaceString]", transMessageStr));
                        // Unlike the other schedule modes, the sort caution here inserts the Code4
                        // caption of the Sunday start-hour header, not a Code5 caption.
                        lstCaution.Add(SSConstLanguage.LanguageData.SelLinkScheduleSort.Replace("[ReplaceString]", MainDataList.HeaderCaptions["TS_WEEKLY_SCHED_TRANSFER_SUN_START_H"].Code4));
                        transMessageStr = MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-MV7")].TypeName + "," + MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-MV7T")].TypeName + "," + MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-SOFT")].TypeName;
                        // Message2 fills [strReplace2] with the bracketed weekly and individual
                        // names first. The next line fills [strReplace1] with the three device
                        // names.
                        string Message2 = SSConstLanguage.LanguageData.SelLinkUploadScheduleMv7.Replace("[strReplace2]", SSConstLanguage.LanguageData.TsLblScheduleWeek + SSConstLanguage.LanguageData.CmnBracketsClose + SSConstLanguage.LanguageData.CmnSeparator + SSConstLanguage.LanguageData.CmnBracketsOpen + SSConstLanguage.LanguageData.TsLblScheduleIndividual);
                        lstCaution.Add(Message2.Replace("[strReplace1]", transMessageStr));
                        m_BasePanel.SetCautionList(lstCaution);

                        SetPanelDispAndEvent(true, false, false, true);

                        #region 変更ボタン
                        lblCondition_T2.Text = SSConstLanguage.LanguageData.SelLinkChange;
                        lblCondition_T2.Visible = true;
                        #endregion

                        #region Jump
                        lblCondition_T3.Text = SSConstLanguage.LanguageData.SelLinkJump;
                        lblCondition_T3.Visible = true;
                        #endregion
                        SetLocation();
                        break;

                    case SSConst.MainPanel.ListSpeedDialBtn:
                        #region 短縮ボタン
                        // The speed dial button numbers come from ComboBoxItems.ShortButtonNo's
                        // Values and are added to cmbBox1 in enumeration order.
                        foreach (var keyvalue in ComboBoxItems.ShortButtonNo.Values)
                        {
                            cmbBox1.Items.Add(keyvalue);
                        }
                        cmbBox1.SelectedIndex = 0;
                        cmbBox1.Visible = true;
                        cmbBox1.Size = new Size(AutoComboBoxWidth(cmbBox1), 20);
                        cmbBox1.SelectedIndexChanged += new EventHandler(SelectLinkPanel_ComboIndexChanged);
                        // DropDownHeight is set to 106 pixels, so the open list is limited to that
                        // height and scrolls when the items need more room.
                        cmbBox1.DropDownHeight = 106;
                        #endregion

                        SetPanelDispAndEvent(true, false, false, true);

                        // 注意事項
                        lstCaution.Clear();
                        // The single caution inserts the Code5 caption of speed dial button 1's
                        // name header into the first validation-font message.
                        lstCaution.Add(SSConstLanguage.LanguageData.DtlValidationFont1.Replace("[ReplaceString]", MainDataList.HeaderCaptions["DS_SPEEDDIAL_BTN_1_NAME"].Code5));
                        m_BasePanel.SetCautionList(lstCaution);

                        #region 変更ボタン
                        lblCondition_T2.Text = SSConstLanguage.LanguageData.SelLinkChange;
                        lblCondition_T2.Visible = true;
                        #endregion
                        SetLocation();
                        break;
                    case SSConst.MainPanel.ListElectricKeySetting:
                        #region TermNo、グループNoの入力時、Thinカラーに設定
                        if (string.IsNullOrEmpty(m_BasePanel.txtBoxTermColsNo.Text))
                        {
                            m_BasePanel.txtBoxTermColsNo.ForeColor = SSConst.m_ColorThin;
                            m_BasePanel.txtBoxTermColsNo.Text = SSConstLanguage.LanguageData.DtlCmnTxtInputmsg.Replace("[ReplaceString]", SSConstLanguage.LanguageData.DtlCommonLblTermNo);
                        }
                        #endregion

                        // The zero-manual line is added only when both station flags are true.
                        // Otherwise lstCaution is still the empty list created above, since no
                        // other case ran, and SetCautionList receives an empty list.
                        if (MainDataList.SystemData.IxStationExist && MainDataList.SystemData.NewIxStationExist)
                        {
                            // 注意事項
                            lstCaution.Clear();
                            lstCaution.Add(SSConstLanguage.CmnZeroManual);
                        }

                        m_BasePanel.SetCautionList(lstCaution);

                        SetPanelDispAndEvent(true, true, false, true);
                        break;

                    default:
                        //パネルを表示しない
                        this.Visible = false;
                        // An unhandled mode hides the whole panel and logs a line such as
                        // Error::SelectLinkPanal::.ctor::m_SelMode=[mode] Nothing, because
                        // GetCurrentMethod().Name returns .ctor inside a constructor. No exception
                        // is thrown, so the object is still created.
                        SSCommon.WriteLog("Error::SelectLinkPanal::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::m_SelMode=[" + m_SelMode + "] Nothing");
                        break;
                }
                #endregion

                // The height is set after the switch for every mode, including the hidden default,
                // so all modes share VERTICAL_LONG_SIZE whichever controls they show.
                this.Height = VERTICAL_LONG_SIZE;   // 縦幅の大きさ
            }
            catch (Exception ex)
            {
                // エラーログ出力
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                // MessageError receives the type name, .ctor and the exception. A bare throw
                // rethrows the same exception with its original stack trace, so the caller still
                // sees the failure after it has been logged.
                throw;
            }
        }

        #endregion
    }
}
