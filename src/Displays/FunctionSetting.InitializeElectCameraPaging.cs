/*
 * Sets up the editors, key names and drop-down lists for four panels of the function-settings
 * screen: an unlock grid, a network camera event grid, a paging tone selector and a toilet-call
 * terminal table. Each initializer only wires controls and adds handlers or editors. It loads no
 * setting values. Fixed-list combo boxes are set to DropDownList so that only listed items can be
 * chosen. Every method wraps its body in a try/catch that rethrows with a bare throw, so callers
 * receive the original exception and stack trace unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.Controls;
using SupportTool.ConfigFiles;
using SupportTool.Forms;

namespace SupportTool.Displays
{
    /// <summary>
    /// 機能設定
    /// </summary>
    public partial class FunctionSetting : ChildDisplay
    {
        /// <summary>
        /// Prepares the grid in m_Elect: column 1 edits through a drop-down of UnlockSet values,
        /// column 3 is hidden and read-only, and a hidden column named EDIT_ROW is appended at the
        /// end.
        /// </summary>
        private void InitializeElect()
        {
            try
            {
                // The combo box is given to the grid as the column-1 editor rather than placed on
                // the form, so the grid shows it over the cell being edited.
                var cmb = new ComboBox();
                // Only the dictionary values are listed, so the editor offers display text and not
                // the keys.
                cmb.Items.AddRange(ComboBoxItems.UnlockSet.Values.ToArray());
                cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                cmb.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9.0f);

                m_Elect.m_Grid.Cols[1].Editor = cmb;
                m_Elect.m_Grid.Cols[3].AllowEditing = false;
                m_Elect.m_Grid.Cols[3].Visible = false;

                // 行単位での編集を可能とする
                m_Elect.m_Grid.Cols.Add();
                // Cols.Add appends at the end, so Count - 1 is the new column. Naming it lets
                // other code find it by name instead of by a position that depends on the
                // designer's column count. Each call appends another column, so calling this twice
                // leaves two EDIT_ROW columns.
                m_Elect.m_Grid.Cols[m_Elect.m_Grid.Cols.Count - 1].Name = "EDIT_ROW";
                m_Elect.m_Grid.Cols[m_Elect.m_Grid.Cols.Count - 1].Visible = false;

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Configures the camera panel: key names and the ring-count list for the two sound combos,
        /// a click handler for the register button, and drop-down editors for grid columns 3, 4 and
        /// 10.
        /// </summary>
        private void InitializeCamera()
        {
            try
            {
                // The two sound combo boxes are given their key name strings here, before any
                // later use of those names.
                m_Camera.cmbEventSound.KeyName = "FU_NW_CAMERA_REPORT_TONE";
                m_Camera.cmbEventSoundCount.KeyName = "FU_NW_CAMERA_REPORT_TONE_COUNT";

                var cmbAction = new ComboBox();
                var cmbPriority4 = new ComboBox();
                // Three separate ComboBox instances are needed because each grid column needs its
                // own editor with its own item list.
                var cmbExExSoundPattern = new ComboBox();

                cmbAction.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9.0f);
                cmbPriority4.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9.0f);
                cmbExExSoundPattern.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9.0f);

                m_Camera.cmbEventSound.DropDownStyle = ComboBoxStyle.DropDownList;
                m_Camera.cmbEventSoundCount.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbAction.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbPriority4.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbExExSoundPattern.DropDownStyle = ComboBoxStyle.DropDownList;

                // Only the count combo is filled here. cmbEventSound gets a key name and a style,
                // but no items in this method.
                m_Camera.cmbEventSoundCount.SetItems(ComboBoxItems.CallRingCount);
                cmbAction.Items.AddRange(ComboBoxItems.NwCameraSelectAction.Values.ToArray());
                cmbPriority4.Items.AddRange(ComboBoxItems.Priority4.Values.ToArray());
                // Handlers are attached with +=. Running this method a second time would attach
                // them again, and each click or selection change would then fire the handler
                // twice.
                m_Camera.btnRegistEvent.Click += new EventHandler(Camera_btnRegistEvent_Click);
                // This handler is on the grid's column-3 editor, so it runs when the action chosen
                // in a cell changes, not on a form-level control.
                cmbAction.SelectedIndexChanged += new EventHandler(Camera_cmbAction_SelectedIndexChanged);
                m_Camera.gdEvent.Cols[3].Editor = cmbAction;
                m_Camera.gdEvent.Cols[10].Editor = cmbPriority4;
                // cmbExExSoundPattern gets no items in this method, so column 4 offers an empty
                // list until items are added elsewhere.
                m_Camera.gdEvent.Cols[4].Editor = cmbExExSoundPattern;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Only assigns the key name and DropDownList style for the paging notice tone combo. It
        /// adds no items.
        /// </summary>
        private void InitializePaging()
        {
            try
            {
                m_Page.cmbPagingNoticsToneKind.KeyName = "FU_PAGING_NOTICE_TONE_KIND";
                m_Page.cmbPagingNoticsToneKind.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds the toilet-call terminal table as a list of ten control groups, gives key names
        /// to three IPv4/IPv6 address pairs, and fills the contact-input combo with four entries.
        /// </summary>
        private void InitializeToiletCall()
        {
            try
            {
                // 端末登録テーブルのコントロール群
                m_ToiletCallNoticeSettingControls.Add(
                    new ToiletCallNoticeSettingControls(
                        m_Toilet.btnSelectTerminal01,
                        m_Toilet.txtTerminalName01,
                        m_Toilet.txtIpv4Addr01,
                        m_Toilet.txtIpv6Addr01,
                        m_Toilet.btnDelete01,
                        m_Toilet.lblTerminalSelection01,
                        m_Toilet.lblDelete01
                    )
                );

                // Groups are added in suffix order 01 to 10, so list index i holds the controls
                // numbered i + 1. For example, index 4 holds btnSelectTerminal05 through
                // lblDelete05. The list is appended to and never cleared, so a second call would
                // leave twenty entries.
                m_ToiletCallNoticeSettingControls.Add(
                    new ToiletCallNoticeSettingControls(
                        m_Toilet.btnSelectTerminal02,
                        m_Toilet.txtTerminalName02,
                        m_Toilet.txtIpv4Addr02,
                        m_Toilet.txtIpv6Addr02,
                        m_Toilet.btnDelete02,
                        m_Toilet.lblTerminalSelection02,
                        m_Toilet.lblDelete02
                    )
                );

                m_ToiletCallNoticeSettingControls.Add(
                    new ToiletCallNoticeSettingControls(
                        m_Toilet.btnSelectTerminal03,
                        m_Toilet.txtTerminalName03,
                        m_Toilet.txtIpv4Addr03,
                        m_Toilet.txtIpv6Addr03,
                        m_Toilet.btnDelete03,
                        m_Toilet.lblTerminalSelection03,
                        m_Toilet.lblDelete03
                    )
                );

                m_ToiletCallNoticeSettingControls.Add(
                    new ToiletCallNoticeSettingControls(
                        m_Toilet.btnSelectTerminal04,
                        m_Toilet.txtTerminalName04,
                        m_Toilet.txtIpv4Addr04,
                        m_Toilet.txtIpv6Addr04,
                        m_Toilet.btnDelete04,
                        m_Toilet.lblTerminalSelection04,
                        m_Toilet.lblDelete04
                    )
                );

                m_ToiletCallNoticeSettingControls.Add(
                    new ToiletCallNoticeSettingControls(
                        m_Toilet.btnSelectTerminal05,
                        m_Toilet.txtTerminalName05,
                        m_Toilet.txtIpv4Addr05,
                        m_Toilet.txtIpv6Addr05,
                        m_Toilet.btnDelete05,
                        m_Toilet.lblTerminalSelection05,
                        m_Toilet.lblDelete05
                    )
                );

                m_ToiletCallNoticeSettingControls.Add(
                    new ToiletCallNoticeSettingControls(
                        m_Toilet.btnSelectTerminal06,
                        m_Toilet.txtTerminalName06,
                        m_Toilet.txtIpv4Addr06,
                        m_Toilet.txtIpv6Addr06,
                        m_Toilet.btnDelete06,
                        m_Toilet.lblTerminalSelection06,
                        m_Toilet.lblDelete06
                    )
                );

                m_ToiletCallNoticeSettingControls.Add(
                    new ToiletCallNoticeSettingControls(
                        m_Toilet.btnSelectTerminal07,
                        m_Toilet.txtTerminalName07,
                        m_Toilet.txtIpv4Addr07,
                        m_Toilet.txtIpv6Addr07,
                        m_Toilet.btnDelete07,
                        m_Toilet.lblTerminalSelection07,
                        m_Toilet.lblDelete07
                    )
                );

                m_ToiletCallNoticeSettingControls.Add(
                    new ToiletCallNoticeSettingControls(
                        m_Toilet.btnSelectTerminal08,
                        m_Toilet.txtTerminalName08,
                        m_Toilet.txtIpv4Addr08,
                        m_Toilet.txtIpv6Addr08,
                        m_Toilet.btnDelete08,
                        m_Toilet.lblTerminalSelection08,
                        m_Toilet.lblDelete08
                    )
                );

                m_ToiletCallNoticeSettingControls.Add(
                    new ToiletCallNoticeSettingControls(
                        m_Toilet.btnSelectTerminal09,
                        m_Toilet.txtTerminalName09,
                        m_Toilet.txtIpv4Addr09,
                        m_Toilet.txtIpv6Addr09,
                        m_Toilet.btnDelete09,
                        m_Toilet.lblTerminalSelection09,
                        m_Toilet.lblDelete09
                    )
                );

                m_ToiletCallNoticeSettingControls.Add(
                    new ToiletCallNoticeSettingControls(
                        m_Toilet.btnSelectTerminal10,
                        m_Toilet.txtTerminalName10,
                        m_Toilet.txtIpv4Addr10,
                        m_Toilet.txtIpv6Addr10,
                        m_Toilet.btnDelete10,
                        m_Toilet.lblTerminalSelection10,
                        m_Toilet.lblDelete10
                    )
                );

                // キー登録
                m_Toilet.txtIpv4Address1.KeyName = "FU_TOILET_NOTICE_1_SET_IPV4";
                // Each notice slot n gets the key names FU_TOILET_NOTICE_n_SET_IPV4 and
                // FU_TOILET_NOTICE_n_SET_IPV6, for n = 1 to 3.
                m_Toilet.txtIpv6Address1.KeyName = "FU_TOILET_NOTICE_1_SET_IPV6";

                m_Toilet.txtIpv4Address2.KeyName = "FU_TOILET_NOTICE_2_SET_IPV4";
                m_Toilet.txtIpv6Address2.KeyName = "FU_TOILET_NOTICE_2_SET_IPV6";

                m_Toilet.txtIpv4Address3.KeyName = "FU_TOILET_NOTICE_3_SET_IPV4";
                m_Toilet.txtIpv6Address3.KeyName = "FU_TOILET_NOTICE_3_SET_IPV6";

                // 接点入力コンボボックス
                m_Toilet.cmbContactInput.DropDownStyle = ComboBoxStyle.DropDownList;
                // Items are added one at a time by key "1" to "4" and not with AddRange over all
                // values. This fixes the order and limits the list to these four entries. Combo
                // index 0 therefore matches key "1" and index 3 matches key "4".
                m_Toilet.cmbContactInput.Items.Add(ComboBoxItems.ContactInputNumber["1"]);
                m_Toilet.cmbContactInput.Items.Add(ComboBoxItems.ContactInputNumber["2"]);
                m_Toilet.cmbContactInput.Items.Add(ComboBoxItems.ContactInputNumber["3"]);
                m_Toilet.cmbContactInput.Items.Add(ComboBoxItems.ContactInputNumber["4"]);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
