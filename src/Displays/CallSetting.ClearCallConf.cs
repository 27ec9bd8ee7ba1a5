/*
 * Resets and reloads the call-control settings panel (m_CallConf) from a TerminalDataList.
 * ClearCallConfSound picks KeyNames, input-number entries and sound lists from m_ReleaseType and
 * m_DeviceTypeName. If the device has any input-number entry, it loads the first one through
 * ClearCallConfInputNoData. That method rebinds every control's KeyName to the
 * m_CallConfKeyNameList entry for that input number, loads the stored values and timer rows, and
 * calls ClearCallConfSchedule to redraw the weekly grid, the individual schedule and the calendar.
 * m_CallConfInputNo, m_CalendarDate and m_IndividualScheduleData are shared between the methods,
 * and SSCommon.g_ControlUpdateValue is cleared while input-number data loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;

namespace SupportTool.Displays
{
	/// <summary>
	/// Settings > Setting Items > Call Control, Call Settings display form
	/// </summary>
	public partial class CallSetting : ChildDisplay
	{
		/// <summary>
		/// Clear Call Control / Call settings
		/// </summary>
		private void ClearCallConfSound( TerminalDataList datas )
		{
			// Any exception is reported with this class and method name, then rethrown so the
			// caller still sees it.
			try
			{
				// The busy-tone and error-tone combos get KeyNames that differ per release type;
				// any other release type leaves their current KeyNames unchanged.
				switch( this.m_ReleaseType )
				{
					case "IX":
						this.m_CallConf.cmbCallSound.KeyName = "CA_CALL_BUSY_TONE_VER2";
						this.m_CallConf.cmbErrSound.KeyName  = "CA_CALL_ERR_TONE_VER2";
						break;
					case "NewIX":
						this.m_CallConf.cmbCallSound.KeyName = "CA_CALL_BUSY_TONE_VER3";
						this.m_CallConf.cmbErrSound.KeyName  = "CA_CALL_ERR_TONE_VER3";
						break;
				}

				//Input Number ComboBox
				this.m_CallConf.cmbInputNumber.Items.Clear();
				// Enabled is set before the list is built; if no device case below adds an entry,
				// the else branch further down disables it again.
				this.m_CallConf.cmbInputNumber.Enabled = true;

				// Input number 0 is the default; only the IX-MV case changes it, so
				// m_CallConfInputNo always matches the entry at index 0.
				this.m_CallConfInputNo = SSConst.SS_CA_CALL_INPUT_NO_0;

				// The first entry is usually a body-operate or call-button label (input 0),
				// followed by contact inputs from CallSendButtonFunc keyed "1" upward. For
				// example, IX-DV gets 7 entries: call button plus contact inputs 1 to 6. Device
				// types not listed leave the combo empty.
				switch( this.m_DeviceTypeName )
				{
					case SSConst.SS_SW_IX_MV7:	
					case SSConst.SS_SW_IXMV7T:	// IX-MV7 T Add
						this.m_CallConf.cmbInputNumber.Items.Add( SSConstLanguage.LanguageData.CaCmbTransBodyOperate );
						this.m_CallConf.cmbInputNumber.Items.Add( ComboBoxItems.CallSendButtonFunc["1"] );
						this.m_CallConf.cmbInputNumber.Items.Add( ComboBoxItems.CallSendButtonFunc["2"] );
						this.m_CallConf.cmbInputNumber.Items.Add( ComboBoxItems.CallSendButtonFunc["3"] );
						this.m_CallConf.cmbInputNumber.Items.Add( ComboBoxItems.CallSendButtonFunc["4"] );
						break;
					case SSConst.SS_SW_IX_SOFT:
						this.m_CallConf.cmbInputNumber.Items.Add( SSConstLanguage.LanguageData.CaCmbTransBodyOperate );
						break;
					case SSConst.SS_SW_IX_DV:
					case SSConst.SS_SW_IX_DVT:// IX-DV T Add
					case "IX-SS":
						this.m_CallConf.cmbInputNumber.Items.Add( SSConstLanguage.LanguageData.CaCmbTransCallButton );
						this.m_CallConf.cmbInputNumber.Items.Add( ComboBoxItems.CallSendButtonFunc["1"] );
						this.m_CallConf.cmbInputNumber.Items.Add( ComboBoxItems.CallSendButtonFunc["2"] );
						this.m_CallConf.cmbInputNumber.Items.Add( ComboBoxItems.CallSendButtonFunc["3"] );
						this.m_CallConf.cmbInputNumber.Items.Add( ComboBoxItems.CallSendButtonFunc["4"] );
						this.m_CallConf.cmbInputNumber.Items.Add( ComboBoxItems.CallSendButtonFunc["5"] );
						this.m_CallConf.cmbInputNumber.Items.Add( ComboBoxItems.CallSendButtonFunc["6"] );
						break;
					case SSConst.SS_SW_IX_RS:
					case SSConst.SS_SW_IX_RST:	// IX-RS T Add
						this.m_CallConf.cmbInputNumber.Items.Add( SSConstLanguage.LanguageData.CaCmbTransBodyOperate );
						this.m_CallConf.cmbInputNumber.Items.Add( ComboBoxItems.CallSendButtonFunc["1"] );
						break;
					case SSConst.SS_SW_IX_DA:		// IX-DA Add
					case SSConst.SS_SW_IX_DB:
					case SSConst.SS_SW_IX_DBT:		// IX-DB T Add
					case SSConst.SS_SW_IX_BA:
					case SSConst.SS_SW_IX_BB:
					case SSConst.SS_SW_IX_BBT:		// IX-BB T Add
					case SSConst.SS_SW_IX_EA:
					case SSConst.SS_SW_IX_EAT:
					case SSConst.SS_SW_IX_DVM:		// IX-DVM Add
					case SSConst.SS_SW_IX_FA:
					case SSConst.SS_SW_IX_SS_2G:	// IX-SS-2G
					case "IX-SS-2GT":		// IX-SS-2G T Add
						this.m_CallConf.cmbInputNumber.Items.Add( SSConstLanguage.LanguageData.CaCmbTransCallButton );
						this.m_CallConf.cmbInputNumber.Items.Add( ComboBoxItems.CallSendButtonFunc["1"] );
						break;
					case "IX-SPMIC": 
						// Added only for speaker MIC type
						this.m_CallConf.cmbInputNumber.Items.Add( SSConstLanguage.LanguageData.CaCmbTransCallButton );
						break;
					// IX-MV has no call-button entry, so index 0 is contact input 1 and the input
					// number is set to match.
					case SSConst.SS_SW_IX_MV:
						this.m_CallConf.cmbInputNumber.Items.Add( ComboBoxItems.CallSendButtonFunc["1"] );
						this.m_CallConfInputNo = SSConst.SS_CA_CALL_INPUT_NO_1;
						break;
				}

				// Base sound list per release type; for any other release type it starts empty, so
				// only user sounds end up in the list.
				List<string> tmpSoundList = null;
				switch( this.m_ReleaseType )
				{
					case "IX":
						tmpSoundList = new List<string>( ComboBoxItems.DefaultSound.Values );
						break;
					case "NewIX":
						tmpSoundList = SSCommon.CreateDefaultSoundsListVer3( this.m_DeviceTypeName );
						break;
					default:
						tmpSoundList = new List<string>();
						break;

				}

				// User create sound 
				tmpSoundList = SSCommon.CreateSoundsList( datas.UserSounds, tmpSoundList );
				// One array is added to all three sound combos, so a sound name can be selected
				// the same way in each.
				object[] sounds = tmpSoundList.ToArray();

				this.m_CallConf.cmbCallConfSound.Items.Clear();
				this.m_CallConf.cmbCallConfSound.Items.AddRange( sounds );
				this.m_CallConf.cmbCallSound.Items.Clear();
				this.m_CallConf.cmbCallSound.Items.AddRange( sounds );
				this.m_CallConf.cmbErrSound.Items.Clear();
				this.m_CallConf.cmbErrSound.Items.AddRange( sounds );

				// Set the date range
				DateTime Minday = DateTime.Today;
				// The calendar spans day 1 of the current month to the last day of the same month
				// one year later. Adding a year and a month to day 1, then subtracting a day,
				// lands on that month's last day, for example March 1 to March 31 of the next
				// year.
				this.m_CallConf.cldIndividualSchedule.MinDate = new DateTime( Minday.Year, Minday.Month, 1 );
				this.m_CallConf.cldIndividualSchedule.MaxDate =  new DateTime( Minday.Year, Minday.Month, 1).AddYears(1).AddMonths(1).AddDays( -1 );

				// The list title is refreshed for the current calendar date before any data is
				// loaded.
				SetIndivisualScheduleListTitle( this.m_CalendarDate );

				// Branches on whether the device type produced any input-number entries.
				if( 0 < this.m_CallConf.cmbInputNumber.Items.Count )
				{
					this.m_CallConf.cmbInputNumber.Enabled = true;
					// Index 0 is selected, and its data is then loaded with m_CallConfInputNo,
					// which was set above to match that entry.
					this.m_CallConf.cmbInputNumber.SelectedIndex = 0;

					ClearCallConfInputNoData( datas, this.m_CallConfInputNo );

					// Sound
					string callSoundName = string.Empty;
					string errSoundName  = string.Empty;
					// Supports IX "Call Busy Tone" "Non-response error tone"
					switch( this.m_ReleaseType )
					{
						case "IX":
							// Each tone is read with a pair of keys that depends on the release
							// type. An empty result clears the selection instead of keeping the
							// previous one.
							callSoundName = GetSoundName( datas, "CA_CALL_BUSY_TONE_VER2", "CA_CALL_BUSY_TONE" );
							errSoundName  = GetSoundName( datas, "CA_CALL_ERR_TONE_VER2",  "CA_CALL_ERR_TONE" );
							break;
						case "NewIX":
							callSoundName = GetSoundName( datas, "CA_CALL_BUSY_TONE_VER3_NO", "CA_CALL_BUSY_TONE_VER3_CUSTOM" );
							errSoundName  = GetSoundName( datas, "CA_CALL_ERR_TONE_VER3_NO",  "CA_CALL_ERR_TONE_VER3_CUSTOM" );
							break;
					}

					// IX-MV7 "Call Busy Tone" "Non-response error tone"
					if( string.IsNullOrEmpty( callSoundName ) )
					{
						this.m_CallConf.cmbCallSound.SelectedIndex = -1;
					}
					else
					{
						this.m_CallConf.cmbCallSound.SelectedItem = callSoundName;
					}
					if( string.IsNullOrEmpty( errSoundName ) )
					{
						this.m_CallConf.cmbErrSound.SelectedIndex = -1;
					}
					else
					{
						this.m_CallConf.cmbErrSound.Text = errSoundName;
					}

					// Call response restart function 
					string callRestartFunc = SSCommon.TDataListRead( datas, "CA_CALL_RESPEN_FUNC" );
					// Stored "1" checks On and "2" checks Off; any other value, including empty,
					// leaves both radio buttons unchecked.
					if( "1" == callRestartFunc )
					{
						this.m_CallConf.rbCallRestartOn.Checked = true;
					}
					else if( "2" == callRestartFunc )
					{
						this.m_CallConf.rbCallRestartOff.Checked = true;
					}
					else
					{
						this.m_CallConf.rbCallRestartOn.Checked = false;
						this.m_CallConf.rbCallRestartOff.Checked = false;
					}
				}
				// Do the following when you have never set Input Number ComboBox
				else
				{
					// Erase call weekly schedule
					this.m_CallConf.cldIndividualSchedule.m_IndiList.Clear();
					this.m_CallConf.cldIndividualSchedule.m_WeekList.Clear();
					this.m_CallConf.cldIndividualSchedule.Invalidate();

					// Every call-config control is disabled and its selection cleared, so no stale
					// values remain for an unsupported device.
					this.m_CallConf.cmbInputNumber.Enabled = false;
					EnableControlInPanel( this.m_CallConf.plCallMethod, false, true );
					this.m_CallConf.cmbCallConfSound.Enabled = false;
					this.m_CallConf.cmbCallConfSound.SelectedIndex = -1;
					this.m_CallConf.cmbCallConfTime.Enabled = false;
					this.m_CallConf.cmbCallConfTime.SelectedIndex = -1;
					this.m_CallConf.txtCallConfTime.Visible = false;
					this.m_CallConf.lblSec.Visible = false;
					this.m_CallConf.cmbCallCount.Enabled = false;
					this.m_CallConf.cmbCallCount.SelectedIndex = -1;
					EnableCallConfCallTargetControl( false, true );
					EnableCallConfNormalModeControl( false, true );
					EnableCallConfTimerModeControl( false );
					EnableCallConfScheduleModeControl( false );
					this.m_CallConf.cmbCallSound.Enabled = false;
					this.m_CallConf.cmbCallSound.SelectedIndex = -1;
					this.m_CallConf.cmbErrSound.Enabled = false;
					this.m_CallConf.cmbErrSound.SelectedIndex = -1;
					EnableControlInPanel( this.m_CallConf.plCallRestart, false, true );
					// The later lines hide lblCallConfTimeMark again, so all four asterisk marks
					// end up hidden in this branch.
					this.m_CallConf.lblCallConfTimeMark.Visible = true;		// Display "*"
					this.m_CallConf.lblTimerTimeMark.Visible = false;		// Display "*" (Display only when the timer settings are enabled)
					this.m_CallConf.lblCallConfTimeMark.Visible = false;	// Non-Display "*"
					this.m_CallConf.lblCallConfSoundMark.Visible = false;	// Non-Display "*"
					this.m_CallConf.lblCallCountMark.Visible = false;		// Non-Display "*"
				}
			}
			catch( Exception ex )
			{
				// The error is reported with class and method name; the bare throw keeps the
				// original stack trace.
				SSCommon.MessageError( this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex );
				throw;
			}
		}

		/// <summary>
		/// Clear data according to the selected contact input number for call control
		/// </summary>
		private void ClearCallConfInputNoData( TerminalDataList datas, string strInputNo )
		{
			// The global flag is saved and cleared; the finally block restores the saved value on
			// every exit, including the throw below.
			bool isUpdateValue = SSCommon.g_ControlUpdateValue;
			SSCommon.g_ControlUpdateValue = false;
			
			string groupNo = string.Empty;
			string priority = string.Empty;

			try
			{
				// Maps the input number to its entry in m_CallConfKeyNameList. A negative index
				// means an unknown input number; it is logged, and the thrown exception is
				// reported and rethrown by the catch.
				int keyNameIndex = GetCallConfInputNumberIndex( strInputNo );
				if( 0 > keyNameIndex )
				{
					SSCommon.WriteLog("Error::CallSetting::" + MethodBase.GetCurrentMethod().Name + "::keyNameIndex=[" + keyNameIndex + "] " +
										"Error strInputNo=[" + strInputNo + "]" );
					throw new Exception();
				}

				// Supports call types
                if( Device.IsNewIXInterphone( this.m_DeviceTypeName ) ||
                    this.m_DeviceTypeName == SSConst.SS_SW_IXW_MA )
				{
					// New IX interphones and IXW-MA get no mode KeyName. All other devices bind
					// the three mode radio buttons to the same m_CallMethod key, because one
					// stored value ("1", "2" or "3" below) chooses among them.
					this.m_CallConf.rbNormalMode.KeyName = string.Empty;
					this.m_CallConf.rbTimerMode.KeyName = string.Empty;
					this.m_CallConf.rbScheduleMode.KeyName = string.Empty;
				}
				else
				{
					this.m_CallConf.rbNormalMode.KeyName = this.m_CallConfKeyNameList[keyNameIndex].m_CallMethod;
					this.m_CallConf.rbTimerMode.KeyName = this.m_CallConfKeyNameList[keyNameIndex].m_CallMethod;
					this.m_CallConf.rbScheduleMode.KeyName = this.m_CallConfKeyNameList[keyNameIndex].m_CallMethod;
				}

				// Call sound
				this.m_CallConf.cmbCallConfSound.KeyName = this.m_CallConfKeyNameList[keyNameIndex].m_CallTone;

				// Call time
				if( Device.IsJate( this.m_DeviceTypeName ) )
				{
					// The ring-time item list is replaced before the KeyName is rebound; JATE
					// devices use their own item set.
					this.m_CallConf.cmbCallConfTime.Items.Clear();
					this.m_CallConf.cmbCallConfTime.Items.AddRange( ComboBoxItems.CallRingTimeForJATE.Values.ToArray() );
				}
				else
				{
					this.m_CallConf.cmbCallConfTime.Items.Clear();
					this.m_CallConf.cmbCallConfTime.Items.AddRange( ComboBoxItems.CallRingTime.Values.ToArray() );
				}
				// The ring-time combo and the seconds text box are bound to separate keys.
				this.m_CallConf.cmbCallConfTime.KeyName = this.m_CallConfKeyNameList[keyNameIndex].m_RingTime;
				this.m_CallConf.txtCallConfTime.KeyName = this.m_CallConfKeyNameList[keyNameIndex].m_RingTimeText;

				// Call count
				this.m_CallConf.cmbCallCount.KeyName = this.m_CallConfKeyNameList[keyNameIndex].m_RingCount;

				if( Device.IsInterphone( this.m_DeviceTypeName ) )
				{
					// Interphones keep group and priority in the text box and cmbCallPriority, and
					// other devices in the normal-mode combos. The unused pair gets an empty
					// KeyName, so only one pair carries each key.
					this.m_CallConf.txtCallGroupNumber.KeyName = this.m_CallConfKeyNameList[keyNameIndex].m_CallGroup;
					this.m_CallConf.cmbCallPriority.KeyName = this.m_CallConfKeyNameList[keyNameIndex].m_CallPriority;
					this.m_CallConf.cmbNormalGroupNumber.KeyName = string.Empty;
					this.m_CallConf.cmbNormalPriority.KeyName = string.Empty;
				}
				else
				{
					this.m_CallConf.txtCallGroupNumber.KeyName = string.Empty;
					this.m_CallConf.cmbCallPriority.KeyName = string.Empty;
					this.m_CallConf.cmbNormalGroupNumber.KeyName = this.m_CallConfKeyNameList[keyNameIndex].m_CallGroup;
					this.m_CallConf.cmbNormalPriority.KeyName = this.m_CallConfKeyNameList[keyNameIndex].m_CallPriority;
				}

				// Timer time
				this.m_CallConf.txtTimerTime.KeyName = this.m_CallConfKeyNameList[keyNameIndex].m_TimerChangeTime;

				// Call method
				switch( this.m_ReleaseType )
				{
					// IX always shows normal mode, and NewIX interphones do too. Other NewIX
					// devices read m_CallMethod: "1" normal, "2" timer, "3" schedule, and any
					// other value unchecks all three.
					case "IX":
						this.m_CallConf.rbNormalMode.Checked = true;
						break;
					case "NewIX":
						// IXW-MA, IXG-2C7 Device call method is only normal mode
						if( Device.IsInterphone( this.m_DeviceTypeName ) )
						{
							this.m_CallConf.rbNormalMode.Checked = true;
						}
						else
						{
							switch( SSCommon.TDataListRead( datas, this.m_CallConfKeyNameList[keyNameIndex].m_CallMethod ) )
							{
								case "1":
									this.m_CallConf.rbNormalMode.Checked = true;
									break;
								case "2":
									this.m_CallConf.rbTimerMode.Checked = true;
									break;
								case "3":
									this.m_CallConf.rbScheduleMode.Checked = true;
									break;
								default:
									this.m_CallConf.rbNormalMode.Checked = false;
									this.m_CallConf.rbTimerMode.Checked = false;
									this.m_CallConf.rbScheduleMode.Checked = false;
									break;
							}
						}
						break;
					default:
						// Unknown release types leave every mode unchecked, which also disables
						// the mode controls further down.
						this.m_CallConf.rbNormalMode.Checked = false;
						this.m_CallConf.rbTimerMode.Checked = false;
						this.m_CallConf.rbScheduleMode.Checked = false;
						break;
				}

				// Call sound
				string callSoundName = GetSoundName( datas, this.m_CallConfKeyNameList[keyNameIndex].m_CallToneNo, this.m_CallConfKeyNameList[keyNameIndex].m_CallToneCustom );
				// The call tone comes from the entry's number key and custom key; an empty result
				// shows no selection.
				if( string.IsNullOrEmpty( callSoundName ) )
				{
					this.m_CallConf.cmbCallConfSound.SelectedIndex = -1;
				}
				else
				{
					this.m_CallConf.cmbCallConfSound.SelectedItem = callSoundName;
				}

				// Call time
				string callTime = SSCommon.TDataListRead( datas, this.m_CallConfKeyNameList[keyNameIndex].m_RingTime );
				// For JATE
				if( Device.IsJate( this.m_DeviceTypeName ) )
				{
					// JATE always shows the combo entry for "0", disabled, with the stored seconds
					// in the visible text box. The ring-time value read above is not used in this
					// case.
					this.m_CallConf.cmbCallConfTime.SelectedItem = SSCommon.GetDicsValue( ComboBoxItems.CallRingTimeForJATE, "0" );
					this.m_CallConf.cmbCallConfTime.Enabled = false;
					this.m_CallConf.txtCallConfTime.Text = SSCommon.TDataListRead( datas, this.m_CallConfKeyNameList[keyNameIndex].m_RingTimeText );
					this.m_CallConf.txtCallConfTime.Visible = true;
					this.m_CallConf.lblSec.Visible = true; // Show "sec" label
				}			
				// Non-JATE
				else if( "-1" == callTime )
				{
					// Non-JATE: stored "-1" selects the matching entry and hides the seconds box.
					// Any other value, such as "0", selects the "0" entry and shows the seconds
					// stored under m_RingTimeText.
					this.m_CallConf.cmbCallConfTime.SelectedItem = SSCommon.GetDicsValue( ComboBoxItems.CallRingTime, callTime );
					this.m_CallConf.txtCallConfTime.Text = string.Empty;
					this.m_CallConf.txtCallConfTime.Visible = false;
					this.m_CallConf.lblSec.Visible = false; // Non-Display "sec" label
				}
				else
				{
					this.m_CallConf.cmbCallConfTime.SelectedItem = SSCommon.GetDicsValue( ComboBoxItems.CallRingTime, "0" );
					this.m_CallConf.txtCallConfTime.Text = SSCommon.TDataListRead( datas, this.m_CallConfKeyNameList[keyNameIndex].m_RingTimeText );
					this.m_CallConf.txtCallConfTime.Visible = true;
					this.m_CallConf.lblSec.Visible = true; // Show "sec" label
				}
	
				string callCount = SSCommon.TDataListRead( datas, this.m_CallConfKeyNameList[keyNameIndex].m_RingCount );
				// GetDicsValue turns the stored ring-count code into the display text that the
				// combo holds.
				this.m_CallConf.cmbCallCount.SelectedItem = SSCommon.GetDicsValue( ComboBoxItems.CallRingCount, callCount );

				if( Device.IsInterphone( this.m_DeviceTypeName ) )
				{
					// groupNo
					groupNo = SSCommon.TDataListRead( datas, this.m_CallConfKeyNameList[keyNameIndex].m_CallGroup );
					// Interphones show the group number as free text.
					this.m_CallConf.txtCallGroupNumber.Text = groupNo;
						
					// Priority
					priority = SSCommon.TDataListRead( datas, this.m_CallConfKeyNameList[keyNameIndex].m_CallPriority );
					if( string.IsNullOrEmpty( priority ) )
					{
						this.m_CallConf.cmbCallPriority.SelectedIndex = -1;
					}
					else
					{
						// Priority3 maps the stored priority code to its display text; an empty
						// code clears the selection.
						this.m_CallConf.cmbCallPriority.SelectedItem = SSCommon.GetDicsValue( ComboBoxItems.Priority3, priority );
					}
				}

				List<string> groupItems = null;
				// Group choices: interphones and IXW-MA get none. On IX terminals, input 0 gets a
				// single entry built from 10 and contact inputs get DoorphoneGroupNo; other
				// devices get DoorphoneGroupNoVer3. This test uses m_CallConfInputNo, not
				// strInputNo.
				if( !Device.IsInterphone( this.m_DeviceTypeName ) && "IXW-MA" != this.m_DeviceTypeName )
				{
					if( Device.IsIxTerminal( this.m_DeviceTypeName ) )
					{
						//Call target
						if( "0" == this.m_CallConfInputNo )
						{
							groupItems = new List<string>();
							groupItems.Add( SSCommon.TryParseString( 10 ) );
						}
						else
						{
							groupItems = ComboBoxItems.DoorphoneGroupNo;
						}
					}
					else
					{
						groupItems = ComboBoxItems.DoorphoneGroupNoVer3;
					}
				}
				else
				{
					groupItems = new List<string>();
				}

				this.m_CallConf.cmbNormalGroupNumber.Items.Clear();
				this.m_CallConf.cmbNormalGroupNumber.Items.AddRange( groupItems.ToArray() );

				// Also covers IXW-MA, whose group list is empty, so a stored group there matches
				// no item.
				if( !Device.IsInterphone( this.m_DeviceTypeName ) )
				{
					// Call target group
					if( "0" == this.m_CallConfInputNo && Device.IsIxTerminal( this.m_DeviceTypeName ) )
					{
						// On IX terminals the call-button input always targets the entry built
						// from 10, whatever is stored.
						this.m_CallConf.cmbNormalGroupNumber.SelectedItem = SSCommon.TryParseString( 10 );
					}
					else
					{
						groupNo = SSCommon.TDataListRead( datas, this.m_CallConfKeyNameList[keyNameIndex].m_CallGroup );
						this.m_CallConf.cmbNormalGroupNumber.SelectedItem = groupNo;
					}

					// Call target priority
					priority = SSCommon.TDataListRead( datas, this.m_CallConfKeyNameList[keyNameIndex].m_CallPriority );                 
					if( string.IsNullOrEmpty( priority ) )
					{
						this.m_CallConf.cmbNormalPriority.SelectedIndex = -1;
					}
					else
					{
						this.m_CallConf.cmbNormalPriority.SelectedItem = SSCommon.GetDicsValue( ComboBoxItems.Priority3, priority );
					}
				}

				// Timer settings
				List<string> timerSettingData = GetTimerChangeData( datas, strInputNo );
				// idx counts the timer rows filled from stored data. Each stored string is split
				// by SubStringData: element 0 is the group and element 1 the priority. A null list
				// leaves idx at 0, so every row is reset below.
				int idx = 0;
				if( null != timerSettingData )
				{
					foreach( string str in timerSettingData )
					{
						List<string> timerSetting = SSCommon.SubStringData( str );

						// GroupNo
						groupNo = SSCommon.GetArrayItem( timerSetting, 0 );
						// Rows are filled in order; for example, 3 stored entries fill rows 0 to
						// 2.
						this.m_TimerChgControlData[idx].m_cmbGroupNo.SelectedItem = groupNo;

						// Priority
						priority = SSCommon.GetArrayItem( timerSetting, 1 );
						if( string.IsNullOrEmpty( priority ) )
						{
							this.m_TimerChgControlData[idx].m_cmbPriority.SelectedItem = null;
						}
						else
						{
							this.m_TimerChgControlData[idx].m_cmbPriority.SelectedItem = SSCommon.GetDicsValue( ComboBoxItems.Priority3, priority );
						}

						idx++;
					}
				}

				// Initialize the remaining Timer Settings
				for( int tmpIdx = idx; tmpIdx < 8; tmpIdx++ )
				{
					// The remaining rows up to index 7 get an empty group and no priority; with 3
					// entries, rows 3 to 7 are reset.
					this.m_TimerChgControlData[tmpIdx].m_cmbGroupNo.SelectedItem = string.Empty;
					this.m_TimerChgControlData[tmpIdx].m_cmbPriority.SelectedItem = null;
				}

				// Timer time
				this.m_CallConf.txtTimerTime.Text = SSCommon.TDataListRead( datas, this.m_CallConfKeyNameList[keyNameIndex].m_TimerChangeTime );
			
				// The range hint label differs between JATE and other devices.
				if( Device.IsJate( this.m_DeviceTypeName ) )
				{
					this.m_CallConf.lblTimerTimeRange.Text= SSConstLanguage.LanguageData.CaLblTransTimerLinkTimeRangeForJATE;
				}
				else
				{
					this.m_CallConf.lblTimerTimeRange.Text = SSConstLanguage.LanguageData.CaLblTransTimerLinkTimeRange;
				}

				// Call schedule
				ClearCallConfSchedule( datas, strInputNo );

				// Normal-mode controls are enabled only when normal mode is checked on a
				// non-interphone. IXW-MA on input 0 is excluded. The second argument is true for
				// every interphone, whatever the first one is.
				bool isEnableNormal = ( this.m_CallConf.rbNormalMode.Checked && !Device.IsInterphone( this.m_DeviceTypeName ) );
				if( isEnableNormal )
				{
					if( SSConst.SS_CA_CALL_INPUT_NO_0 == this.m_CallConfInputNo )
					{
						switch( this.m_DeviceTypeName )
						{
							case SSConst.SS_SW_IXW_MA:
								isEnableNormal = false;
								break;
							default:
								// Don't do anything
								break;
						}
					}
				}

				// The second argument takes the enable state, but is forced true for interphones.
				bool isFlag = isEnableNormal;
				if( Device.IsInterphone( this.m_DeviceTypeName ) )
				{
					isFlag = true;
				}
				EnableCallConfNormalModeControl( isEnableNormal, isFlag );
				// Timer and schedule controls follow their radio buttons, which were set above.
				EnableCallConfTimerModeControl( this.m_CallConf.rbTimerMode.Checked );
				EnableCallConfScheduleModeControl( this.m_CallConf.rbScheduleMode.Checked );

				// Call-target controls are enabled only for interphones on a contact input, not on
				// input 0. Their second argument is always true for non-interphones.
				bool isEnableCallTarget = Device.IsInterphone( this.m_DeviceTypeName );
				if( isEnableCallTarget )
				{
					if( SSConst.SS_CA_CALL_INPUT_NO_0 == this.m_CallConfInputNo )
					{
						isEnableCallTarget = false;
					}
				}

				bool isCallTargetFlag = isEnableCallTarget;
				if( !Device.IsInterphone( this.m_DeviceTypeName ) )	// IX device
				{
					isCallTargetFlag = true;
				}
				EnableCallConfCallTargetControl( isEnableCallTarget, isCallTargetFlag );

				// The three input-control updates run last, after every value and enabled state
				// has been set.
				InputControlCallConfSound();
				InputControlCallConfTime();
				InputControlCallConfRingCount();
			}
			catch( System.Exception ex )
			{
				SSCommon.MessageError( this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex );
				throw;
			}
			finally
			{
				// Restores the flag saved at entry, even if an exception was thrown.
				SSCommon.g_ControlUpdateValue = isUpdateValue;
			}
		}

		/// <summary>
		/// Clear the call Schedule
		/// </summary>
		private void ClearCallConfSchedule( TerminalDataList datas, string strInputNo )
		{
			// Start at -1 until the weekly loop assigns a grid row and column.
			int seqNo = -1;
			int col = -1;

			// The C1FlexGrid update is begun here and always ended in the finally block, including
			// on the early return and on exceptions.
			BaseGrid grid = this.m_CallConf.gdWeeklySchedule;
			try
			{
				// Cell content is cleared from row 2 to the last row in every column; rows 0 and 1
				// keep their content.
				grid.BeginUpdate();

				// Clear weekly schedule
				grid.Clear( C1.Win.C1FlexGrid.ClearFlags.Content, 2, 0, grid.Rows.Count - 1, grid.Cols.Count - 1 );

				// Clear individual schedule
				this.m_CallConf.cmbIndStartHour.SelectedItem = null;
				// The individual-schedule input combos are emptied before the helpers reset their
				// indices and the Add button state.
				this.m_CallConf.cmbIndStartMinute.SelectedItem = null;
				this.m_CallConf.cmbIndEndHour.SelectedItem = null;
				this.m_CallConf.cmbIndEndMinute.SelectedItem = null;
				this.m_CallConf.cmbIndCallGroup.SelectedItem = null;  
				this.m_CallConf.cmbIndPriority.SelectedItem = null;   

				SetIndCmbSelectedIndex();
				SetAddButtonState();

				// Weekly schedule
				int max = SSCommon.GetMaximumNumberOfDisplayDigits( 12 );
				// Column 0 of each data row gets a sequence label starting at 1 (row 2 shows 1,
				// row 3 shows 2), padded by ZeroFillFormat to the width computed for 12.
				for( int i = 2 ; i < grid.Rows.Count ; i++ )
				{
					grid.SetData( i, 0, SSCommon.ZeroFillFormat( i - 2 + 1, max ) );
				}

				Dictionary<int, Dictionary<int, string>> weeklyCallTargetData = null;
				// Input 0 reads CallWeeklySched. A contact input reads ContactInputWeeklySched
				// keyed by its parsed number. If that key is absent the method returns early,
				// leaving the grid cleared and the individual schedule and calendar unchanged.
				if( SSConst.SS_CA_CALL_INPUT_NO_0 == strInputNo )
				{
					weeklyCallTargetData = datas.CallWeeklySched;
				}
				else
				{
					int tmpInputNo = SSCommon.TryParseInt32( strInputNo );
					if( !datas.ContactInputWeeklySched.ContainsKey( tmpInputNo ) )
					{
						return;
					}
					weeklyCallTargetData = datas.ContactInputWeeklySched[tmpInputNo];
				}

				// Outer keys are day numbers and inner keys are sequence numbers; each entry is
				// drawn at the row for its sequence and the first column for its day.
				foreach( int dayNo in weeklyCallTargetData.Keys )
				{
					foreach( int seqNoKey in weeklyCallTargetData[dayNo].Keys )
					{
						seqNo = this.GetRowBySeqNo( seqNoKey );
						col = this.GetFirstCellColByDay( dayNo );
						// Entries whose sequence number maps to no grid row (negative) are
						// skipped.
						if( 0 <= seqNo )
						{
							this.DisplayCallConfWeeklyScheduleOneData( seqNo, col, weeklyCallTargetData[dayNo][seqNoKey] );
						}
					}
				}

				// Setting Row and Col to -1 leaves no cell selected after the reload.
				grid.Row = -1;
				grid.Col = -1;

				// Individual schedule
				GetIndividualScheduleData( datas, strInputNo, this.m_CalendarDate, ref this.m_IndividualScheduleData );
				// The individual schedule for m_CalendarDate is loaded into the shared
				// m_IndividualScheduleData by ref, then displayed, and its count shown.
				this.DisplayCallConfIndividualScheduleData( this.m_CalendarDate, this.m_IndividualScheduleData, true );
				SetNumberRegisteredData( this.m_IndividualScheduleData.Count );

				// Calender
				UpdateCalendar( datas );
			}
			catch( System.Exception )
			{
				// Rethrows without reporting here; the calling method's catch reports it.
				throw;
			}
			finally
			{
				// Always paired with BeginUpdate, so the grid repaints once, even after an early
				// return or an exception.
				grid.EndUpdate();
			}
		}
	}
}
