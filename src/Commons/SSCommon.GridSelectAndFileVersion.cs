/*
 * Static helpers for the support tool's grids and setting files. The grid routines find the row
 * showing the radio "on" image, count and confirm checked rows, or set a selection column in bulk,
 * filtered by device kind, editability, association key or cell colour. The other helpers open
 * setting files, map IP version codes, build combined warning flags for accounts left at defaults,
 * and turn sound names back into combo keys. The version 2 to 3 migration first runs
 * ReplaceXMLFileVerstion to patch the XML config files. ReplaceSettingFileVerstion then runs per
 * terminal and uses HasVer2KeyValue and IsSameValue to decide whether SetVer2Value and
 * WriteVer2SettingFile run. Most helpers rethrow exceptions, but IsCanAccessSettingFile, the XML
 * patcher and the two version checks log them and return null or false.
 */
namespace SupportTool.Commons
{
    using SupportTool.ConfigFiles;
    using SupportTool.Controls;
    using System;
    using System.Collections.Generic;
    using System.Data.SQLite;
    using System.Diagnostics;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Xml;
    using C1.Win.C1FlexGrid;
    using System.Management;

    public static partial class SSCommon
    {
        /// <summary>
        /// Get the radio buttin selected row No
        /// </summary>
        /// <param name="grid">Flex grid</param>
        /// <param name="col">column position</param>
        /// <returns>selected row</returns>
        public static int getGridRadioRow(BaseGrid grid, int col)
        {
            // Row 1 is the result when no visible row shows the on image or when the scan below is
            // skipped.
            int intrtn = 1;

            try
            {
                // The scan runs only with two or more data rows; with Fixed = 1 and Count = 2 the
                // single data row is never inspected and 1 is returned directly.
                if (grid.Rows.Count > grid.Rows.Fixed + 1)
                {
                    for (int i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
                    {
                        // A row matches when its image Tag, compared as a string, equals the Tag
                        // of the shared on image g_ImgOn; hidden rows are ignored and the first
                        // match ends the scan.
                        if (grid.Rows[i].Visible &&
                            TryParseString(grid.GetCellImage(i, col).Tag) == TryParseString(g_ImgOn.Tag))
                        {
                            intrtn = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return intrtn;
        }

        /// <summary>
        /// Get checked terminal No
        /// </summary>
        /// <param name="grid">Flex grid</param>
        /// <param name="intChkPos">check box id</param>
        /// <param name="strSelMsg">Warning message</param>
        /// <param name="strExecMsg">confirmation message</param>
        /// <returns>check terminal No</returns>
        public static int chkGridSelect(BaseGrid grid, int intChkPos, string strSelMsg, string strExecMsg)
        {
            // Becomes the number of rows to process, or 0 when there is nothing to do.
            int intRtn = 0;
            try
            {
                // Counts rows that are both checked and editable; e.g. three checked rows of which
                // one has AllowEditing false give 2.
                for (int i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
                {
                    if (grid.GetCellCheck(i, intChkPos) == C1.Win.C1FlexGrid.CheckEnum.Checked && grid.Rows[i].AllowEditing)
                    {
                        intRtn++;
                    }
                }

                // With nothing selected the warning is shown, focus returns to the grid and 0 is
                // returned without asking for confirmation.
                if (intRtn <= 0)
                {
                    MessageWarning(strSelMsg);
                    grid.Focus();
                    return intRtn;
                }

                // Cancelling the confirmation also yields 0, so callers treat 0 as do nothing and
                // any positive result as the number of rows to act on.
                if (MessageConfirm(strExecMsg) == DialogResult.Cancel)
                {
                    grid.Focus();
                    intRtn = 0;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return intRtn;
        }

        /// <summary>
        /// btn All Set
        /// </summary>
        /// <param name="grid">Flex grid</param>
        /// <param name="strCmbDeviceType">device type</param>
        /// <param name="blnSetFlg">true/false</param>
        /// <param name="intSelPos">row selected position</param>
        /// <param name="intNumPos">column number position</param>
        /// <param name="intKindPos">device kind position</param>
        public static void btnAllSetAsso(BaseGrid grid, string strCmbDeviceType, bool blnSetFlg, int intSelPos, int intNumPos, int intKindPos)
        {
            try
            {
                string strNum = string.Empty;

                // Walks every data row below the fixed header rows and decides per row whether the
                // selection column is written.
                for (int i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
                {
                    // The number column's text is the key into MainDataList.TerminalBaseList.
                    strNum = ((grid.GetData(i, intNumPos)).ToString());
                    // Only rows whose terminal is in the list, has a non-empty BI_ASSOCIATION_KEY
                    // and is editable are touched; other rows keep their current selection value.
                    if (MainDataList.TerminalBaseList.ContainsKey(strNum) && !string.IsNullOrEmpty(SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strNum], "BI_ASSOCIATION_KEY")) && (grid.Rows[i].AllowEditing))
                    {
                        // The all-device combo entry sets every qualifying row; any other combo
                        // text sets only rows whose kind column text equals it exactly.
                        if (strCmbDeviceType == SSConstLanguage.LanguageData.CmnAllDevice)
                        {
                            grid.SetData(i, intSelPos, blnSetFlg);
                        }
                        else
                        {
                            if ((SSCommon.TryParseString(grid.GetData(i, intKindPos)).Equals(strCmbDeviceType)))
                            {
                                grid.SetData(i, intSelPos, blnSetFlg);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// btn All Set
        /// </summary>
        /// <param name="grid">Flex grid</param>
        /// <param name="strCmbDeviceType">device type</param>
        /// <param name="blnSetFlg">true/false</param>
        /// <param name="intSelPos">row selected position</param>
        /// <param name="intKindPos">device kind position</param>
        public static void btnAllSet(BaseGrid grid, string strCmbDeviceType, bool blnSetFlg, int intSelPos, int intKindPos)
        {
            try
            {
                // Unlike btnAllSetAsso there is no editability or association filter here, so
                // read-only rows are set as well.
                for (int i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
                {
                    if (strCmbDeviceType == SSConstLanguage.LanguageData.CmnAllDevice)
                    {
                        grid.SetData(i, intSelPos, blnSetFlg);
                    }
                    else
                    {
                        // The kind column value is turned into a string and must equal the combo
                        // text exactly; e.g. a combo text that differs only in case matches no
                        // rows.
                        if ((SSCommon.TryParseString(grid.GetData(i, intKindPos)).Equals(strCmbDeviceType)))
                        {
                            grid.SetData(i, intSelPos, blnSetFlg);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// btn All Set except condition
        /// </summary>
        /// <param name="grid">Flex grid</param>
        /// <param name="strCmbDeviceType">device type</param>
        /// <param name="blnSetFlg">true/false</param>
        /// <param name="intSelPos">row selected position</param>
        /// <param name="intKindPos">device kind position</param>
        public static void btnAllSet_UnSelectExist(BaseGrid grid, string strCmbDeviceType, bool blnSetFlg, int intSelPos, int intKindPos)
        {
            try
            {
                // The selection cell's displayed style is read for each row, so rows are filtered
                // by how they are painted rather than by their data.
                for (int i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
                {
                    // Cells whose displayed back colour is the uneditable, title or unselect
                    // colour are skipped, so the colour painted on a row keeps it out of bulk
                    // selection.
                    if (grid.GetCellRange(i, intSelPos).StyleDisplay.BackColor != SSConst.m_ColorUnEditable
                        && grid.GetCellRange(i, intSelPos).StyleDisplay.BackColor != SSConst.m_TitleGridColor
                        && grid.GetCellRange(i, intSelPos).StyleDisplay.BackColor != SSConst.m_ColorUnSelect)
                    {
                        // For rows that pass the colour test, the device type filter works as in
                        // btnAllSet.
                        if (strCmbDeviceType == SSConstLanguage.LanguageData.CmnAllDevice)
                        {
                            grid.SetData(i, intSelPos, blnSetFlg);
                        }
                        else
                        {
                            if ((SSCommon.TryParseString(grid.GetData(i, intKindPos)).Equals(strCmbDeviceType)))
                            {
                                grid.SetData(i, intSelPos, blnSetFlg);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region [IsCanAccessSettingFile]
        /// <summary>
        /// Check File exist and readable
        /// </summary>
        /// <param name="strPath">Path of the file</param>
        /// <returns>Return[Stream]</returns>
		public static FileStream IsCanAccessSettingFile(string strPath)
        {
            // Stays null on every failure path, so null is the caller's only sign that the file is
            // missing or could not be opened; on success the caller owns the open stream and must
            // close it, and FileShare.None makes other opens of the file fail until then.
            FileStream fs = null;
            #region try
            try
            {
                if (!File.Exists(strPath))
                {
                    // Exit if the file is not found
                    WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name
                        + "::strPath=[" + strPath + "] Not Found");
                    return fs;
                }
                // Open the specified file for reading
                fs = new FileStream(strPath, FileMode.Open, FileAccess.Read, FileShare.None);

                //DEBUG info
                WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name
                   + "::strPath=[" + strPath + "] Open");

            }
            #endregion try
            #region Exception
            catch (Exception ex)
            {
                // Any failure to open, such as a file already open elsewhere or no permission, is
                // logged and returned as null rather than thrown.
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name
                    + "::" + ex);

                // Closes a stream opened before the failure so no handle is left behind when null
                // is returned.
                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }
            }
            #endregion Exception
            return fs;
        }
        #endregion

        #region [GetIpVersionName]
        /// <summary>
        /// Get IP Version information.
        /// </summary>
        /// <returns>Return[String]</returns>
		public static string GetIpVersionName(string ipversion)
        {
            string ipverName = string.Empty;

            #region try
            try
            {
                // Maps the stored code to a display name: "1" gives IPv4 and "2" gives IPv6.
                switch (ipversion)
                {
                    case "1":
                        ipverName = "IPv4";
                        break;
                    case "2":
                        ipverName = "IPv6";
                        break;
                    default:
                        // Any other code, including null, is logged and returned as an empty
                        // string.
                        WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name
                            + "::ipversion=[" + ipversion + "] Nothing");
                        break;
                }
            }
            #endregion try
            #region Exception
            catch
            {
                throw;
            }
            #endregion Exception

            return ipverName;
        }
        #endregion

        #region [CheckVisibleWarningMsg]
        /// <summary>
        /// Update default password warning
        /// </summary>
        /// <param name="terNumber">Terminal index</param>
        /// <returns>Warning flag</returns>
		public static int CheckVisibleWarningMsg(string terNumber)
        {
            // Combined warning flags; 0 means no account needs a warning.
            int visibleMsg = 0;

            #region try
            try
            {
                // The terminal is looked up by its number, and its base data supplies the account
                // IDs and passwords read below.
                TerminalBaseDataList list = MainDataList.TerminalBaseList[terNumber];

                string adminId = TBDataListRead(list, "BI_ADMIN_ID");
                string adminPw = TBDataListRead(list, "BI_ADMIN_PASS");
                string userId  = TBDataListRead(list, "BI_USER_ID");
                string userPw  = TBDataListRead(list, "BI_USER_PASS");
                string onvifId = string.Empty;
                string onvifPw = string.Empty;
                string rtspId  = string.Empty;
                string rtspPw  = string.Empty;

                // ONVIF and RTSP credentials are read only when the terminal's data has the ID
                // key, so models without these accounts raise no warning for them.
                if (list.TerminalData.ContainsKey("BI_ONVIF_ID"))
                {
                    onvifId = TBDataListRead(list, "BI_ONVIF_ID");
                    onvifPw = TBDataListRead(list, "BI_ONVIF_PASS");
                }
                if (list.TerminalData.ContainsKey("BI_RTSP_ID"))
                {
                    rtspId = TBDataListRead(list, "BI_RTSP_ID");
                    rtspPw = TBDataListRead(list, "BI_RTSP_PASS");
                }


                // Check default ID,password of the admin account
                if (SSConst.DefaultAdminID.Equals(adminId) || SSConst.DefaultAdminPASS.Equals(adminPw))
                {
                    // Either the default admin ID or the default admin password alone raises this
                    // flag; plain assignment works because no other flag is set yet.
                    visibleMsg = SSConst.ADMIN_NOTCHANGE;
                }
                // Check if the user account is being set
                if (string.IsNullOrEmpty(userId) || string.IsNullOrEmpty(userPw))
                {
                    // Flags are ORed so several can be reported at once; e.g. a default admin
                    // password plus an empty user password gives ADMIN_NOTCHANGE | USER_NOTCHANGE.
                    visibleMsg |= SSConst.USER_NOTCHANGE;
                }
                // Check if the ONVIF account is being set
                if (list.TerminalData.ContainsKey("BI_ONVIF_ID"))
                {
                    // Presence was checked on the ID key only; an empty ID or an empty password
                    // sets the flag.
                    if (string.IsNullOrEmpty(onvifId) || string.IsNullOrEmpty(onvifPw))
                    {
                       visibleMsg |= SSConst.ONVIF_NOTCHANGE;
                    }
                }
                // Check if the RTSP account is being set
                if (list.TerminalData.ContainsKey("BI_RTSP_ID"))
                {
                    if (string.IsNullOrEmpty(rtspId) || string.IsNullOrEmpty(rtspPw))
                    {
                        visibleMsg |= SSConst.RTSP_NOTCHANGE;
                    }
                }


            }
            #endregion try
            #region Exception
            catch
            {
                throw;
            }
            #endregion Exception

            return visibleMsg;
        }
        #endregion

        #region [GetSoundIndexFromValue]
        /// <summary>
        /// Get file index from name
        /// </summary>
        /// <param name="strValue">item name</param>
        /// <param name="userSoundList">usersoundlist</param>
        /// <param name="targetComboBoxItems">combo box</param>
        /// <returns>name of index</returns>
		public static string GetSoundIndexFromValue(string strValue, Dictionary<int, List<string>> userSoundList, Dictionary<string, string> targetComboBoxItems)
        {
            string strRow = string.Empty;

            #region try
            try
            {
                // A null or empty name returns an empty string instead of a key.
                if (string.IsNullOrEmpty(strValue)) return strRow;

                // Reverse lookup that returns the key of the first combo item whose display value
                // equals the name; with no match FirstOrDefault gives a default pair whose Key is
                // null.
                strRow = targetComboBoxItems.FirstOrDefault(x => x.Value.Equals(strValue)).Key;
                // Names with no combo item fall back to the fixed key "12".
                if (string.IsNullOrEmpty(strRow)) strRow = "12";

            }
            #endregion try
            #region Exception
            catch (Exception ex)
            {
                // The failure is logged with its method name and then rethrown to the caller.
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name
                    + "::" + ex);
                throw;
            }
            #endregion Exception
            return strRow;
        }
        #endregion

        #region [GetSoundIndexFromValueVer3]
        /// <summary>
        /// Get file index from name V3
        /// </summary>
        /// <param name="strValue">item name</param>
        /// <param name="userSoundList">usersoundlist</param>
        /// <param name="targetComboBoxItems">combo box</param>
        /// <param name="rstrCustomNo">Custom sound index</param>
        /// <returns>name of index</returns>
		public static string GetSoundIndexFromValueVer3(string strValue, Dictionary<int, List<string>> userSoundList, Dictionary<string, string> targetComboBoxItems, ref string rstrCustomNo)
        {
            string strRow = string.Empty;
            // Cleared first so the caller sees an empty custom number whenever no custom file
            // matches, including the early return for an empty name.
            rstrCustomNo = string.Empty;

            #region try
            try
            {
                if (string.IsNullOrEmpty(strValue)) return strRow;

                // Same reverse lookup as GetSoundIndexFromValue; the user sound list is searched
                // only when this finds nothing.
                strRow = targetComboBoxItems.FirstOrDefault(x => x.Value.Equals(strValue)).Key;
                if (string.IsNullOrEmpty(strRow))
                {
                    // Set row for custom files
                    foreach (var kind in userSoundList.Values)
                    {
                        // The first user sound entry whose file name matches supplies the custom
                        // index, and the search stops there.
                        if (strValue.Equals(GetArrayItem(kind, 1)))    // [1]sound file name
                        {
                            rstrCustomNo = GetArrayItem(kind, 0);     // [0]sound index
                            break;
                        }
                    }
                    // Every name without a combo item gets the key "12", whether or not a custom
                    // entry matched; only rstrCustomNo tells the two cases apart.
                    strRow = "12";
                }

            }
            #endregion try
            #region Exception
            catch (Exception ex)
            {
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name
                    + "::" + ex);
                throw;
            }
            #endregion Exception

            return strRow;
        }
		#endregion [GetSoundIndexFromValueVer3]

		#region[Replacee File Verstion2 To Version3]

		#region[Replace Sound Setting Strings in List Header Style XML File]
		/// <summary>
		/// Replace sound setting strings in ListHeaderStyle_XXX.XML
		/// </summary>
		public static bool ReplaceXMLFileVerstion()
		{
			// Stays false until both files are patched and saved; the early returns pass on the
			// false from File.Exists.
			bool flg = false;
			
			#region try
			try
			{
				WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::START ");

				string sPath = string.Empty;
				List<string> lstXMLKeyName = new List<string>();
				XmlDocument xmlDoc = new XmlDocument();
				// With XmlResolver set to null, neither this document nor the readers below fetch
				// external DTDs or entities while parsing.
				xmlDoc.XmlResolver = null;

				// The first file patched is the support tool's own setting file, whose LANGUAGE
				// entry picks the header file patched second.
				sPath = g_ProgramDataPath + "\\Config\\SupportSoftSetting.XML";
				lstXMLKeyName.Clear();
				lstXMLKeyName = new List<string>();

				//***************************************************************
				// List the Support soft key names for comparison later
				//***************************************************************
				// Check if the file exists
				flg = File.Exists(sPath);
				if (!flg)
				{
					WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + sPath + "]");
					return flg;
				}

				// Read the file
				using (FileStream fs = new FileStream(sPath, FileMode.Open, FileAccess.Read))
				{
					// A forward-only reader collects every SYSTEM element's KEYNAME before the DOM
					// is loaded; the using blocks close the file before Save rewrites the same
					// path.
					using (XmlTextReader xmlRead = new XmlTextReader(fs))
					{
						xmlRead.XmlResolver = null;
						while (xmlRead.Read())
						{
							// MoveToContent skips whitespace, comments and processing instructions
							// so the element test below sees content nodes.
							xmlRead.MoveToContent();

							// Check the element count and attribute for the conditions again
							if (xmlRead.LocalName == "SYSTEM"
								&& xmlRead.NodeType == XmlNodeType.Element && xmlRead.HasAttributes)
							{
								// The KEYNAME attribute's value is what later decides whether an
								// entry must be added.
								xmlRead.MoveToAttribute("KEYNAME");
								lstXMLKeyName.Add(xmlRead.Value);
							}
						}
					}
				}

				// Read the XML file for writing
				xmlDoc.Load(sPath);
				// LANGUAGE
				if (!lstXMLKeyName.Contains("LANGUAGE"))
				{
					// A missing LANGUAGE entry is appended under the SupportSoft root with VALUE
					// "1", so the switch below then takes case "1".
					XmlElement elm2 = xmlDoc.CreateElement("SYSTEM");
					elm2.SetAttribute("KEYNAME", "LANGUAGE");
					elm2.SetAttribute("VALUE", "1");
					// Add attribute information
					xmlDoc["SupportSoft"].AppendChild(elm2);
				}

				// Second change occurred, so save it here
				xmlDoc.Save(sPath);

				//******************************************************
				// Get the LanguageID
				//******************************************************
				string strLangKey = string.Empty;
				// Scans the root's direct children for the SYSTEM element whose KEYNAME is
				// LANGUAGE and takes its VALUE; the key stays empty if none is found.
				for (int ind = 0; ind < xmlDoc["SupportSoft"].ChildNodes.Count; ind++)
				{
					if (xmlDoc["SupportSoft"].ChildNodes[ind].Name.Equals("SYSTEM"))
					{
						string strKeyName = string.Empty;
						strKeyName = xmlDoc["SupportSoft"].ChildNodes[ind].Attributes["KEYNAME"].Value;
						if (strKeyName == "LANGUAGE")
						{
							strLangKey = xmlDoc["SupportSoft"].ChildNodes[ind].Attributes["VALUE"].Value;
							break;
						}
					}
				}

				//***************************************************************
				// List the Listheader key names for comparison later
				//***************************************************************
				lstXMLKeyName.Clear();

				// Check if there's a file for the specified language
				switch (strLangKey)
				{
					// Each language code from "1" to "7" selects one ListHeaderStyle file, and
					// that path replaces the setting file path in sPath.
					case "1":
						sPath = g_ProgramDataPath + "\\Config\\ListHeaderStyle_JPN.XML";
						break;
					case "2":
						sPath = g_ProgramDataPath + "\\Config\\ListHeaderStyle_ENG.XML";
						break;
					case "3":
						sPath = g_ProgramDataPath + "\\Config\\ListHeaderStyle_FRE.XML";
						break;
					case "4":
						sPath = g_ProgramDataPath + "\\Config\\ListHeaderStyle_SPA.XML";
						break;
					case "5":
						sPath = g_ProgramDataPath + "\\Config\\ListHeaderStyle_DUT.XML";
						break;
					case "6":
						sPath = g_ProgramDataPath + "\\Config\\ListHeaderStyle_ZHT.XML";
						break;
					case "7":
						sPath = g_ProgramDataPath + "\\Config\\ListHeaderStyle_ZHC.XML";
						break;
					default:
						// Do nothing
						break;
				}

				// Check if the file exists
				flg = File.Exists(sPath);
				// A missing header file ends the method with false, but the setting file saved
				// above keeps its LANGUAGE entry.
				if (!flg)
				{
					WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + sPath + "]");
					return flg;
				}

				// Read the file
				using (FileStream fs = new FileStream(sPath, FileMode.Open, FileAccess.Read))
				{
					// Same reader pattern as above, this time collecting the KEYNAME of every
					// Style element in the header file.
					using (XmlTextReader xmlRead = new XmlTextReader(fs))
					{
						xmlRead.XmlResolver = null;
						while (xmlRead.Read())
						{
							xmlRead.MoveToContent();

							// Check the element count and attribute for the conditions again
							if (xmlRead.LocalName == "Style"
								&& xmlRead.NodeType == XmlNodeType.Element && xmlRead.HasAttributes)
							{
								xmlRead.MoveToAttribute("KEYNAME");
								lstXMLKeyName.Add(xmlRead.Value);
							}
						}
					}
				}

				// Read the XML file for writing
				xmlDoc.Load(sPath);

				// Check and add if the key name information exist in the setting file
				// BI_SUMMERTIME_FLAG
				if (!lstXMLKeyName.Contains("BI_SUMMERTIME_FLAG"))
				{
					// Each missing header key is appended under the StyleData root with its width,
					// visibility, edit and control settings; keys already present are left alone,
					// so calling the method again adds nothing.
					XmlElement elm = xmlDoc.CreateElement("Style");
					elm.SetAttribute("KEYNAME", "BI_SUMMERTIME_FLAG");
					elm.SetAttribute("WIDTH", "225");
					elm.SetAttribute("BACKCOLOR", string.Empty);
					elm.SetAttribute("VISIBLE", "TRUE");
					elm.SetAttribute("EDIT", "TRUE");
					elm.SetAttribute("INDISPENSABLE", "FALSE");
					elm.SetAttribute("CONTROL", "COMBOBOX");
					// Attribute info add
					xmlDoc["StyleData"].AppendChild(elm);
				}
				// DS_MAX_CALL_TIME_TEXT
				if (!lstXMLKeyName.Contains("DS_MAX_CALL_TIME_TEXT"))
				{
					XmlElement elm = xmlDoc.CreateElement("Style");
					elm.SetAttribute("KEYNAME", "DS_MAX_CALL_TIME_TEXT");
					elm.SetAttribute("WIDTH", "195");
					elm.SetAttribute("BACKCOLOR", string.Empty);
					elm.SetAttribute("VISIBLE", "TRUE");
					elm.SetAttribute("EDIT", "TRUE");
					elm.SetAttribute("INDISPENSABLE", "FALSE");
					elm.SetAttribute("CONTROL", "");
					// Attribute information add
					xmlDoc["StyleData"].AppendChild(elm);
				}
				// DS_TIME_DISPLAY
				if (!lstXMLKeyName.Contains("DS_TIME_DISPLAY"))
				{
					XmlElement elm = xmlDoc.CreateElement("Style");
					elm.SetAttribute("KEYNAME", "DS_TIME_DISPLAY");
					elm.SetAttribute("WIDTH", "155");
					elm.SetAttribute("BACKCOLOR", string.Empty);
					elm.SetAttribute("VISIBLE", "TRUE");
					elm.SetAttribute("EDIT", "TRUE");
					elm.SetAttribute("INDISPENSABLE", "FALSE");
					elm.SetAttribute("CONTROL", "COMBOBOX");
					// Attribute information added
					xmlDoc["StyleData"].AppendChild(elm);
				}
				// Change the DS_MAX_CALL_TIME info
				for (int ind = 0; ind < xmlDoc["StyleData"].ChildNodes.Count; ind++)
				{
					// Only the first Style whose KEYNAME is DS_MAX_CALL_TIME has its CONTROL
					// switched to COMBOBOX; this runs on every call, whether or not anything was
					// added.
					if (xmlDoc["StyleData"].ChildNodes[ind].Name.Equals("Style"))
					{
						if (xmlDoc["StyleData"].ChildNodes[ind].Attributes["KEYNAME"].Value.Equals("DS_MAX_CALL_TIME"))
						{
							//Change
							xmlDoc["StyleData"].ChildNodes[ind].Attributes["CONTROL"].Value = "COMBOBOX";
							break;
						}
					}
				}

				// Save the changes
				xmlDoc.Save(sPath);
				lstXMLKeyName.Clear();
				// Reached only after both saves, so true means both files now hold the required
				// keys.
				flg = true;

				WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::END   ");

			}
			#endregion try
			#region Exception
			catch (Exception ex)
			{
				// Any exception is logged and reported as false; a setting file already saved
				// before the failure keeps its changes.
				WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name
					+ "::" + ex);
				flg = false;
			}
			#endregion Exception

			return flg;
		}
		#endregion[Replace Sound Setting Strings in List Header Style XML File]


		#region [ReplaceSettingFileVerstion]
		/// <summary>
		/// Replace the setting information from version 2 to version 3
		/// </summary>
		/// <returns>Return[Boolean]</returns>
		public static bool ReplaceSettingFileVerstion(ref TerminalDataList tempData, ref TerminalBaseDataList tempBData, SSConst.UpdateInvoke processInVoke, bool blnFileVer2)
        {
            bool flg = false;

            #region try
            try
            {
                // The node number and device type are passed on to WriteVer2SettingFile, and the
                // type's KeyName from MainDataList.DeviceTypes decides which device checks apply.
                string strNodeNo = TBDataListRead(tempBData, "BI_NODE_NO");
                string deviceType = TBDataListRead(tempBData, "BI_DEVICE_TYPE");
                string strKeyName = MainDataList.DeviceTypes[deviceType].KeyName;

                // Terminals that Device.IsIxTerminal rejects need no migration and are reported as
                // success.
                if (!Device.IsIxTerminal(strKeyName))
                {
                    flg = true;
                    return flg;
                }


                // When the file held all version 2 values, the file is rewritten only on OnlyUpdate
                // and only if the values have drifted; other invoke kinds leave complete data
                // untouched.
                if (blnFileVer2 && SSCommon.HasVer2KeyValue(tempData, tempBData, strKeyName))
                {

                    // Check again if updating of the info is required
                    if (processInVoke.Equals(SSConst.UpdateInvoke.OnlyUpdate) && !(SSCommon.IsSameValue(tempData, tempBData, strKeyName)))
                    {
                        // SetVer2Value runs before WriteVer2SettingFile so the file is written
                        // from the updated lists; the write's return value is stored as the
                        // terminal's LoadDirectory entry.
                        SetVer2Value(ref tempData, ref tempBData, strKeyName);
                        tempBData.TerminalData["LoadDirectory"] = SSCommon.WriteVer2SettingFile(tempData, tempBData, deviceType, strNodeNo);
                    }
                }
                else
                {
                    // When the file is not version 2 or its version 2 values are incomplete,
                    // SetVer2Value always runs, but a file is written only for OnlyUpdate or
                    // FileDownload; other invoke kinds keep the change in memory only.
                    SetVer2Value(ref tempData, ref tempBData, strKeyName);

                    // Update information if version2 Key names are not found or have no value assigned
                    if (processInVoke.Equals(SSConst.UpdateInvoke.OnlyUpdate) || processInVoke.Equals(SSConst.UpdateInvoke.FileDownload))
                    {
                        tempBData.TerminalData["LoadDirectory"] = SSCommon.WriteVer2SettingFile(tempData, tempBData, deviceType, strNodeNo);
                    }

                }

                // True is returned whether or not a file was written; failures reach the caller as
                // exceptions.
                flg = true;
            }
            #endregion try
            #region Exception
            catch (Exception)
            {
                throw;
            }
            #endregion Exception

            return flg;
		}
		#endregion
		#endregion[Replaccee File Verstion2 To Version3]

		/// <summary>
		/// GC collect
		/// </summary>
        public static void GCCollect()
        {
            #region try
            try
            {
                // The second collection reclaims objects whose finalizers ran during
                // WaitForPendingFinalizers.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                System.GC.Collect();
            }
            #endregion try
            #region Exception
            catch (Exception)
            {
                throw;
            }
            #endregion Exception
        }

		#region [Judge operation]
		#region [Check for version 2 value]
		/// <summary>
		/// Check if value of Version 2 exist
		/// </summary>
		/// <returns>Return[Bool]</returns>
		public static bool HasVer2KeyValue(TerminalDataList tempData, TerminalBaseDataList tempBData, string strKeyName)
        {
            // True only if every version 2 value required for the device kind is non-empty; the
            // first empty value returns false.
            bool flg = false;

            #region try
            try
            {
                // Check if the language value exists
                flg = string.IsNullOrEmpty(TBDataListRead(tempBData, "BI_LANGUAGE_VER2"));
                // Each check below has the same shape: an empty value resets the flag to false and
                // returns at once.
                if (flg)
                {
                    flg = false;
                    return flg;
                }

                // Check if the timezone value exists
                flg = string.IsNullOrEmpty(TBDataListRead(tempBData, "BI_TIMEZONE_VER2"));
                if (flg)
                {
                    flg = false;
                    return flg;
                }

                // Check if the DST value exists
                flg = string.IsNullOrEmpty(TBDataListRead(tempBData, "BI_SUMMERTIME_FLAG"));
                // BI_SUMMERTIME_FLAG has no _VER2 suffix but is still required for every device.
                if (flg)
                {
                    flg = false;
                    return flg;
                }

                // Interphone models need the camera report tone and the time display; all other
                // models need five call and unlock tones.
                flg = Device.IsInterphone(strKeyName);
                if (flg)
                {
                    flg = false;

                    flg = string.IsNullOrEmpty(TDataListRead(tempData, "FU_NW_CAMERA_REPORT_TONE_VER2"));
                    if (flg)
                    {
                        flg = false;
                        return flg;
                    }

                    flg = string.IsNullOrEmpty(TDataListRead(tempData, "DS_TIME_DISPLAY"));
                    if (flg)
                    {
                        flg = false;
                        return flg;
                    }

                    // Address book tones are checked only when the address book has entries, and
                    // then only the first key of each version 2 collection; an empty collection
                    // passes.
                    if (tempData.AddressBook.Count >= 1)
                    {
                        if (tempData.CallTone_Ver2.Keys.Count > 0)
                        {
                            string strTemp = tempData.CallTone_Ver2.Keys.ToArray()[0];
                            if (string.IsNullOrEmpty(strTemp))
                            {
                                flg = false;
                                return flg;
                            }
                        }

                        if (tempData.ContactCallSound_Ver2.Keys.Count > 0)
                        {
                            string strTemp = tempData.ContactCallSound_Ver2.Keys.ToArray()[0];
                            if (string.IsNullOrEmpty(strTemp))
                            {
                                flg = false;
                                return flg;
                            }
                        }
                    }
                }
                else
                {
                    flg = string.IsNullOrEmpty(TDataListRead(tempData, "CA_RING_CONF_TONE_VER2"));
                    if (flg)
                    {
                        flg = false;
                        return flg;
                    }
                    flg = string.IsNullOrEmpty(TDataListRead(tempData, "CA_CALL_BUSY_TONE_VER2"));
                    if (flg)
                    {
                        flg = false;
                        return flg;
                    }
                    flg = string.IsNullOrEmpty(TDataListRead(tempData, "CA_CALL_ERR_TONE_VER2"));
                    if (flg)
                    {
                        flg = false;
                        return flg;
                    }
                    flg = string.IsNullOrEmpty(TDataListRead(tempData, "FU_UNLOCK_SOUND_VER2"));
                    if (flg)
                    {
                        flg = false;
                        return flg;
                    }
                    flg = string.IsNullOrEmpty(TDataListRead(tempData, "FU_CALL_TONE_KIND_VER2"));
                    if (flg)
                    {
                        flg = false;
                        return flg;
                    }
                }

                // Reached only when every check for the device kind has passed.
                flg = true;
            }
            #endregion try
            #region Exception
            catch (Exception ex)
            {
                // An exception counts as missing values, which sends ReplaceSettingFileVerstion
                // down its else branch and resets the version 2 values.
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name
                    + "::" + ex);
                flg = false;
            }
            #endregion Exception

            return flg;
        }
        #endregion

        #region [Version 2 to check if there are differences]
        /// <summary>
        /// Check the contents of version two information to compare
        /// </summary>
        /// <returns>Return[Boolean]</returns>
		private static bool IsSameValue(TerminalDataList tempData, TerminalBaseDataList tempBData, string strKeyName)
        {
            #region try
            try
            {
                // Check the Language
                if (tempBData.TerminalData["BI_LANGUAGE"].Equals("日本語"))
                {
                    // When the current language is the Japanese display name, the version 2 value
                    // must be "1"; for any other language the two values must be equal as text.
                    if (!tempBData.TerminalData["BI_LANGUAGE_VER2"].Equals("1"))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!tempBData.TerminalData["BI_LANGUAGE_VER2"].Equals(tempBData.TerminalData["BI_LANGUAGE"]))
                    {
                        return false;
                    }
                }

                // Check the time zone	
                if (tempBData.TerminalData["BI_TIMEZONE"].Equals("UTC+09:00"))
                {
                    // Likewise a timezone of "UTC+09:00" must be stored as "78" in version 2, and
                    // any other timezone must match as text.
                    if (!tempBData.TerminalData["BI_TIMEZONE_VER2"].Equals("78"))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!tempBData.TerminalData["BI_TIMEZONE_VER2"].Equals(tempBData.TerminalData["BI_TIMEZONE"]))
                    {
                        return false;
                    }
                }

                string[] strEntryMon = null;
                string[] strEntry = null;
                // Interphones compare the camera report tone and the address book tones, other
                // devices compare five tones; each pair goes through IsSameNameIndex with the user
                // sound list.
                if (Device.IsInterphone(strKeyName))
                {
                    // Check the sound of the report from camera
                    if (!IsSameNameIndex(TDataListRead(tempData, "FU_NW_CAMERA_REPORT_TONE"), tempData.UserSounds, TDataListRead(tempData, "FU_NW_CAMERA_REPORT_TONE_VER2")))
                    {
                        return false;
                    }

                    if (tempData.AddressBook.Count >= 1)
                    {
                        // Check if there are differences in the call sound
                        if (tempData.CallTone_Ver2.Keys.Count >= 1)
                        {
                            // A count mismatch is a difference at once, and it also keeps the
                            // positional loop below inside both key arrays.
                            if (tempData.CallTone.Count != tempData.CallTone_Ver2.Count)
                            {
                                return false;
                            }
                            // Entries are paired by position in key enumeration order, so equal
                            // data compares as the same only if both collections list their keys
                            // in the same order; e.g. keys [A, B] against [B, A] return false.
                            strEntryMon = tempData.CallTone.Keys.ToArray();
                            strEntry = tempData.CallTone_Ver2.Keys.ToArray();
                            for (int i = 0; i < tempData.CallTone.Count; i++)
                            {
                                // Pairs where either key is empty are skipped; otherwise the keys
                                // must be equal and their tones must match through
                                // IsSameNameIndex.
                                if (!string.IsNullOrEmpty(strEntryMon[i]) && !string.IsNullOrEmpty(strEntry[i]))
                                {
                                    if (!strEntryMon[i].Equals(strEntry[i]))
                                    {
                                        return false;
                                    }
                                    if(!IsSameNameIndex(tempData.CallTone[strEntryMon[i]], tempData.UserSounds, tempData.CallTone_Ver2[strEntry[i]]))
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                        // Contact call sounds follow the same rules: equal counts, then positional
                        // pairs with equal keys and matching tones.
                        if (tempData.ContactCallSound_Ver2.Keys.Count >= 1)
                        {
                            if (tempData.ContactCallSound.Count != tempData.ContactCallSound_Ver2.Count)
                            {
                                return false;
                            }

                            strEntryMon = tempData.ContactCallSound.Keys.ToArray();
                            strEntry = tempData.ContactCallSound_Ver2.Keys.ToArray();
                            for (int i = 0; i < tempData.ContactCallSound.Count; i++)
                            {
                                if (!string.IsNullOrEmpty(strEntryMon[i]) && !string.IsNullOrEmpty(strEntry[i]))
                                {
                                    if (!strEntryMon[i].Equals(strEntry[i]))
                                    {
                                        return false;
                                    }
                                    if(!IsSameNameIndex(tempData.ContactCallSound[strEntryMon[i]], tempData.UserSounds, tempData.ContactCallSound_Ver2[strEntry[i]]))
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Check the CA_RingBackTone
                    if (!IsSameNameIndex(tempData.TerminalData["CA_RING_CONF_TONE"], tempData.UserSounds, TDataListRead(tempData, "CA_RING_CONF_TONE_VER2")))
                    {
                        return false;
                    }
                    // Check the CA_BusyTone
                    if (!IsSameNameIndex(tempData.TerminalData["CA_CALL_BUSY_TONE"], tempData.UserSounds, TDataListRead(tempData, "CA_CALL_BUSY_TONE_VER2")))
                    {
                        return false;
                    }
                    // Check the CA_ErrorTone
                    if (!IsSameNameIndex(tempData.TerminalData["CA_CALL_ERR_TONE"], tempData.UserSounds, TDataListRead(tempData, "CA_CALL_ERR_TONE_VER2")))
                    {
                        return false;
                    }
                    // Check the unlocking sound
                    if (!IsSameNameIndex(tempData.TerminalData["FU_UNLOCK_SOUND"], tempData.UserSounds, TDataListRead(tempData, "FU_UNLOCK_SOUND_VER2")))
                    {
                        return false;
                    }
                    // Check the FU_CallToneKind
                    if (!IsSameNameIndex(tempData.TerminalData["FU_CALL_TONE_KIND"], tempData.UserSounds, TDataListRead(tempData, "FU_CALL_TONE_KIND_VER2")))
                    {
                        return false;
                    }
                }

            }
            #endregion try
            #region Exception
            catch (Exception ex)
            {
                // Any exception is logged and treated as a difference, which makes an OnlyUpdate
                // call rewrite the file.
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name
                    + "::" + ex);
                return false;
            }
            #endregion Exception
            // Reached only when no check for the device kind found a difference.
            return true;
        }
        #endregion
        #endregion
    }
}
