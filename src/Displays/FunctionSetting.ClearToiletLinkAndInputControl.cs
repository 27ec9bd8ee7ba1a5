/*
 * Fills the toilet-link page of a function-setting display from a terminal's stored values, and
 * sets which controls on the electric-lock, paging and camera pages can be edited, based on
 * release type and device type. ClearTerminalDataToiletLink reads keyed values with
 * SSCommon.TDataListRead and checks them against an allowed list or range. Values that pass are
 * written to combo boxes, text boxes and radio buttons, and values that fail become blank or
 * unchecked. It hands the three indicator rows to SetToiletIndicator, and both methods use
 * GetTerminalName to turn an IPv4/IPv6 pair into a device name. The InputControl methods set
 * Enabled, Visible, AllowEditing or selection, and for IX-SOFT they also rewrite unlock values in
 * the electric-lock grid.
 */
using C1.Win.C1FlexGrid;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.PowerPacks;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SupportTool;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;
using System.Reflection;

namespace SupportTool.Displays
{
	public partial class FunctionSetting : ChildDisplay
	{
        /// <summary>
        /// strContactInNumber is not read in this method. The channel text is kept only when its
        /// parsed number appears in ComboBoxItems.ToiletChannel, so a stored channel that is not in
        /// that list shows as blank.
        /// </summary>
        private void ClearTerminalDataToiletLink(TerminalDataList datas, string strContactInNumber)
		{
			try
			{
				string sData = string.Empty;
				sData = SSCommon.TDataListRead(datas, "FU_TOILET_CONNECTED_CHANNEL");
				int nData = SSCommon.TryParseInt32(sData);
				if (ComboBoxItems.ToiletChannel.Contains(nData))
				{
					m_ToiletLink.cmbTermChannel01.Text = sData;
				}
				else
				{
					m_ToiletLink.cmbTermChannel01.Text = string.Empty;
				}
				string ipv4addr = SSCommon.TDataListRead(datas, "FU_TOILET_CONNECTED_IPV4");
				m_ToiletLink.txtTermIpv4Addr01.Text = ipv4addr;
				string ipv6addr = SSCommon.TDataListRead(datas, "FU_TOILET_CONNECTED_IPV6");
				m_ToiletLink.txtTermIpv6Addr01.Text = ipv6addr;
				// The terminal name is not stored under its own key here; it is looked up from the
				// address pair just shown.
				m_ToiletLink.txtTermTerminalName01.Text = GetTerminalName(ipv4addr, ipv6addr);

				SetToiletIndicator(datas);

				sData = SSCommon.TDataListRead(datas, "FU_TOILET_TALK_CONNECTED_FUNC");
				// "1" selects interlock on and "2" selects interlock off. Any other value,
				// including empty, unchecks both buttons so that neither is selected.
				if (sData.Equals("1"))
				{
					m_ToiletLink.rbInterlockOn.Checked = true;
				}
				else if (sData.Equals("2"))
				{
					m_ToiletLink.rbInterlockOff.Checked = true;
				}
				else
				{
					m_ToiletLink.rbInterlockOn.Checked = false;
					m_ToiletLink.rbInterlockOff.Checked = false;
				}

				sData = SSCommon.TDataListRead(datas, "FU_TOILET_RECOVERY");
				// The same mapping applies here: "1" selects local recovery, "2" selects call
				// recovery, and anything else leaves both unchecked.
				if (sData.Equals("1"))
				{
					m_ToiletLink.rbLocalRecovery.Checked = true;
				}
				else if (sData.Equals("2"))
				{
					m_ToiletLink.rbCallRecovery.Checked = true;
				}
				else
				{
					m_ToiletLink.rbLocalRecovery.Checked = false;
					m_ToiletLink.rbCallRecovery.Checked = false;
				}
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Fills three indicator rows using the key names held in the first entry of
		/// m_InputNumberKeyNameList. The global SSCommon.g_ControlUpdateValue is set to false while
		/// the controls are filled. The finally block restores the saved value, so an exception
		/// cannot leave the flag off.
		/// </summary>
		private void SetToiletIndicator(TerminalDataList datas)
		{
			bool controlUpdateValue = SSCommon.g_ControlUpdateValue;
			SSCommon.g_ControlUpdateValue = false;
			try
			{
				// Each control's KeyName is set to the same key that its value is read from below,
				// which ties the control to that data entry.
				m_ToiletLink.cmbIndOutputNo01.KeyName = this.m_InputNumberKeyNameList[0].m_OutputNo_01;
				m_ToiletLink.txtIndIpv4Addr01.KeyName = this.m_InputNumberKeyNameList[0].m_Ipv4_01;
				m_ToiletLink.txtIndIpv6Addr01.KeyName = this.m_InputNumberKeyNameList[0].m_Ipv6_01;
				m_ToiletLink.cmbIndOutputNo02.KeyName = this.m_InputNumberKeyNameList[0].m_OutputNo_02;
				m_ToiletLink.txtIndIpv4Addr02.KeyName = this.m_InputNumberKeyNameList[0].m_Ipv4_02;
				m_ToiletLink.txtIndIpv6Addr02.KeyName = this.m_InputNumberKeyNameList[0].m_Ipv6_02;
				m_ToiletLink.cmbIndOutputNo03.KeyName = this.m_InputNumberKeyNameList[0].m_OutputNo_03;
				m_ToiletLink.txtIndIpv4Addr03.KeyName = this.m_InputNumberKeyNameList[0].m_Ipv4_03;
				m_ToiletLink.txtIndIpv6Addr03.KeyName = this.m_InputNumberKeyNameList[0].m_Ipv6_03;
				
				string strOutput = SSCommon.TDataListRead(datas, this.m_InputNumberKeyNameList[0].m_OutputNo_01);
				// Only output numbers from 1 to 10 inclusive are shown. For example, "3" is
				// displayed, while a value whose parsed result is 0 or 11 leaves the combo box
				// blank.
				if (1 <= SSCommon.TryParseInt32(strOutput) && 10 >= SSCommon.TryParseInt32(strOutput))
				{
					m_ToiletLink.cmbIndOutputNo01.Text = strOutput;
				}
				else
				{
					m_ToiletLink.cmbIndOutputNo01.Text = string.Empty;
				}
				string ipv4addr = SSCommon.TDataListRead(datas, this.m_InputNumberKeyNameList[0].m_Ipv4_01);
				m_ToiletLink.txtIndIpv4Addr01.Text = ipv4addr;
				string ipv6addr = SSCommon.TDataListRead(datas, this.m_InputNumberKeyNameList[0].m_Ipv6_01);
				m_ToiletLink.txtIndIpv6Addr01.Text = ipv6addr;
				m_ToiletLink.txtIndTerminalName01.Text = GetTerminalName(ipv4addr, ipv6addr);

				strOutput = SSCommon.TDataListRead(datas, this.m_InputNumberKeyNameList[0].m_OutputNo_02);
				if (1 <= SSCommon.TryParseInt32(strOutput) && 10 >= SSCommon.TryParseInt32(strOutput))
				{
					m_ToiletLink.cmbIndOutputNo02.Text = strOutput;
				}
				else
				{
					m_ToiletLink.cmbIndOutputNo02.Text = string.Empty;
				}
				ipv4addr = SSCommon.TDataListRead(datas, this.m_InputNumberKeyNameList[0].m_Ipv4_02);
				m_ToiletLink.txtIndIpv4Addr02.Text = ipv4addr;
				ipv6addr = SSCommon.TDataListRead(datas, this.m_InputNumberKeyNameList[0].m_Ipv6_02);
				m_ToiletLink.txtIndIpv6Addr02.Text = ipv6addr;
				m_ToiletLink.txtIndTerminalName02.Text = GetTerminalName(ipv4addr, ipv6addr);

				strOutput = SSCommon.TDataListRead(datas, this.m_InputNumberKeyNameList[0].m_OutputNo_03);
				if (1 <= SSCommon.TryParseInt32(strOutput) && 10 >= SSCommon.TryParseInt32(strOutput))
				{
					m_ToiletLink.cmbIndOutputNo03.Text = strOutput;
				}
				else
				{
					m_ToiletLink.cmbIndOutputNo03.Text = string.Empty;
				}
				ipv4addr = SSCommon.TDataListRead(datas, this.m_InputNumberKeyNameList[0].m_Ipv4_03);
				m_ToiletLink.txtIndIpv4Addr03.Text = ipv4addr;
				ipv6addr = SSCommon.TDataListRead(datas, this.m_InputNumberKeyNameList[0].m_Ipv6_03);
				m_ToiletLink.txtIndIpv6Addr03.Text = ipv6addr;
				m_ToiletLink.txtIndTerminalName03.Text = GetTerminalName(ipv4addr, ipv6addr);
			}
			catch (Exception ex)
			{
				// The error is logged with the class and method name and then rethrown, so the
				// caller still sees the failure.
				SSCommon.MessageError(base.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
				throw;
			}
			finally
			{
				SSCommon.g_ControlUpdateValue = controlUpdateValue;
			}
		}
		/// <summary>
		/// Returns empty when GetTerminalNodeNo finds no node number for the addresses. Otherwise
		/// it reads BI_DEVICE_NAME from that node's entry in MainDataList.TerminalBaseList.
		/// </summary>
		private string GetTerminalName(string sIpv4, string sIpv6)
		{
			string sTerminalName = string.Empty;
			try
			{
				string sTerminalNo = SSCommon.GetTerminalNodeNo(sIpv4, sIpv6);
				if (!sTerminalNo.Equals(string.Empty))
				{
					sTerminalName = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[sTerminalNo], "BI_DEVICE_NAME");
				}
			}
			catch (Exception)
			{
				throw;
			}
			return sTerminalName;
		}
		/// <summary>
		/// Returns empty unless m_ReleaseType is "NewIX" and both key names are non-empty. In that
		/// case it reads the sound number and custom values under those keys and passes them to
		/// GetSoundNameNewIx.
		/// </summary>
		private string GetSoundNameNewIxByKey(TerminalDataList datas, string strKeySoundNo, string strKeySoundCustom)
		{
			string strSoundName = string.Empty;
			try
			{
				if ("NewIX" != m_ReleaseType)
				{
					return strSoundName;
				}
				if (string.IsNullOrEmpty(strKeySoundNo) || string.IsNullOrEmpty(strKeySoundCustom))
				{
					return strSoundName;
				}
				string sSoundNo = SSCommon.TDataListRead(datas, strKeySoundNo);
				string strSoundCustom = SSCommon.TDataListRead(datas, strKeySoundCustom);
				strSoundName = GetSoundNameNewIx(datas, sSoundNo, strSoundCustom);
			}
			catch (Exception)
			{
				throw;
			}
			return strSoundName;
		}
		/// <summary>
		/// The grid is first enabled with column 1 editable, and each branch then narrows that. For
		/// IX, the grid stays enabled only when strTermType is an IX interphone. Release types
		/// other than NewIX and IX disable the grid.
		/// </summary>
		private void InputControlElect(string strReleaseType, string strTermType)
		{
			try
			{
				m_Elect.m_Grid.Enabled = true;
				m_Elect.m_Grid.Cols[1].AllowEditing = true;
				if ("NewIX" == strReleaseType)
				{
					if ("IX-SOFT" == this.m_DeviceTypeName)
					{
						string sUnlockSet = string.Empty;
						string key = string.Empty;
						string sParentKey = string.Empty;
						// Rows before Rows.Fixed are header rows, so the scan starts at the first
						// data row.
						int nFirstRow = m_Elect.m_Grid.Rows.Fixed;
						int count = m_Elect.m_Grid.Rows.Count;
						int i = nFirstRow;
						while (i < count)
						{
							sUnlockSet = SSCommon.TryParseString(m_Elect.m_Grid.GetData(i, 1));
							if (!string.IsNullOrEmpty(sUnlockSet))
							{
								sParentKey = SSCommon.TryParseString(m_Elect.m_Grid.GetData(i, 3));
								// GetDicsStringKey maps the displayed text in column 1 back to its
								// ComboBoxItems.UnlockSet key.
								key = SSCommon.GetDicsStringKey(ComboBoxItems.UnlockSet, sUnlockSet);
								// For IX-SOFT, any row whose key is "1" is replaced with the
								// UnlockSet "2" entry. Column 1 is then made read-only, so the
								// user cannot select the "1" entry again.
								if (key.Equals("1"))
								{
									m_Elect.m_Grid.SetData(i, 1, ComboBoxItems.UnlockSet["2"]);
								}
							}
							i++;
						}
						m_Elect.m_Grid.Cols[1].AllowEditing = false;
					}
				}
				else if ("IX" == strReleaseType)
				{
					if (!Device.IsIXInterphone(strTermType))
					{
						m_Elect.m_Grid.Enabled = false;
					}
				}
				else
				{
					m_Elect.m_Grid.Enabled = false;
				}
			}
			catch (Exception)
			{
				throw;
			}
		}
        /// <summary>
        /// The paging notice tone combo box is disabled for interphones and for IXW-MA, and enabled
        /// for every other device type.
        /// </summary>
        private void InputControlPaging()
        {
            try
            {
                bool enablePageSetting = true;
                if (Device.IsInterphone(m_DeviceTypeName) ||
                    m_DeviceTypeName == "IXW-MA")
                {
                    enablePageSetting = false;
                }
                EnableControl(m_Page.cmbPagingNoticsToneKind, enablePageSetting, true);
            }
            catch (Exception)
            {
                throw;
            }
        }
		/// <summary>
		/// For interphones, the profile grid, event button, event grid and event-count controls are
		/// enabled. The event-sound combo box and its mark are available only when the device is
		/// also an IX terminal.
		/// </summary>
		private void InputControlCamera()
		{
			try
			{
				if (Device.IsInterphone(m_DeviceTypeName))
				{
					if (Device.IsIxTerminal(m_DeviceTypeName))
					{
						m_Camera.gdProfile.Enabled = true;
						m_Camera.btnRegistEvent.Enabled = true;
						m_Camera.gdEvent.Enabled = true;

						m_Camera.cmbEventSound.Enabled = true;
						m_Camera.lblEventSoundMark.Visible = true;
						m_Camera.cmbEventSoundCount.Enabled = true;
						m_Camera.lblEventSoundCountMark.Visible = true;
					}
					else
					{
						m_Camera.gdProfile.Enabled = true;
						m_Camera.btnRegistEvent.Enabled = true;
						m_Camera.gdEvent.Enabled = true;
						m_Camera.cmbEventSound.Enabled = false;
						m_Camera.lblEventSoundMark.Visible = false;
						m_Camera.cmbEventSoundCount.Enabled = true;
						m_Camera.lblEventSoundCountMark.Visible = true;
					}
				}
				else
				{
					m_Camera.gdProfile.Enabled = false;
					m_Camera.btnRegistEvent.Enabled = false;
					m_Camera.gdEvent.Enabled = false;
					m_Camera.cmbEventSound.Enabled = false;
					m_Camera.lblEventSoundMark.Visible = false;
					m_Camera.cmbEventSoundCount.Enabled = false;
					m_Camera.lblEventSoundCountMark.Visible = false;

					// When these controls are disabled, their selections are also cleared, so no
					// earlier choice stays visible on a page the user cannot edit.
					m_Camera.cmbEventSound.SelectedIndex = -1;
					m_Camera.cmbEventSoundCount.SelectedIndex = -1;
				}
			}
			catch (Exception)
			{
                throw;
			}
		}
	}
}
