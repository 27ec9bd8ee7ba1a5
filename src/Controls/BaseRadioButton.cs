/*
 * Radio button tied to a setting key; when it becomes checked and its Value differs from the
 * stored value for that key, it sets the global edit flag.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;
using SupportTool.Commons;
using SupportTool.ConfigFiles;

namespace SupportTool.Controls
{
	public class BaseRadioButton : RadioButton
	{
		private string m_KeyName = "";
		private string m_Value;
		[CategoryAttribute("データ"), Description("項目のキー名称")]
		public string KeyName
		{
			set
			{
				m_KeyName = value;
			}
			get
			{
				return m_KeyName;
			}
		}
		[CategoryAttribute("データ"), Description("設定ファイル上の値")]
		public string Value
		{
			set
			{
				m_Value = value;
			}
			get
			{
				return m_Value;
			}
		}
		private ErrChkCommon m_ErrChk = new ErrChkCommon();

		public BaseRadioButton()
		{
			this.CheckedChanged += new EventHandler(BaseRadioButton_CheckedChanged);
		}

		/// <summary>
		/// Acts only while SSCommon.g_ControlUpdateValue is true, only for the button being
		/// checked, and only for keys in MainDataList.InputStyle. The stored value comes from the
		/// current terminal's data first, then from MainDataList.TerminalList. The flag is only
		/// ever set here, never cleared, and exceptions are ignored.
		/// </summary>
		private void BaseRadioButton_CheckedChanged(Object sender, EventArgs e)
		{
			try
			{
				if (!SSCommon.g_ControlUpdateValue)
				{
					return;
				}
				if (!this.Checked)
				{
					return;
				}
				if (!MainDataList.InputStyle.ContainsKey(m_KeyName))
				{
					return;
				}
				TerminalBaseDataList TerData = MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber];
				TerminalDataList Ter = MainDataList.TerminalList;
				string FromData = string.Empty;
				if (TerData.TerminalData.ContainsKey(m_KeyName))
				{
					FromData = TerData.TerminalData[m_KeyName];
				}
				else if (Ter != null && Ter.TerminalData.ContainsKey(m_KeyName))
				{
					FromData = SSCommon.TDataListRead(Ter, m_KeyName);
				}
				// 入力内容チェック
				if (FromData != this.Value)
				{
					// If the key is in neither source, FromData stays empty, so a null or
					// non-empty Value counts as a change.
					SSCommon.g_EditFlag = true;
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
