/*
 * Builds the header of a C1FlexGrid-based configuration grid from two XML files, and can rebuild
 * it later from in-memory copies. CreateHeaderCaption reads caption elements into the fixed rows
 * and names each column by its key. It also fills MainDataList.HeaderCaptions and groups key names
 * by their first two codes in m_SysGridLargeMidList, then replaces those two captions with
 * tree-menu texts where a matching node exists. CreateHeaderStyle reads Style elements and finds
 * columns by the names the caption pass gave them. It applies width, colour, visibility, editing
 * and cell type, and stores each result in MainDataList.HeaderStyles. ReadHeaderCaption and
 * ReadHeaderStyle redo the same layout from those two stores without the files, so on either path
 * captions must come before styles.
 */
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using SupportTool.ConfigFiles;
using System.IO;
using System.Reflection;

namespace SupportTool.Controls
{   
    public partial class SystemConfigGrid: C1FlexGrid
    {
        /// <summary>
        /// Returns the number of caption columns loaded, or -1 when the caption file does not
        /// exist; any exception is reported through SSCommon.MessageError and then rethrown.
        /// </summary>
        public int CreateHeaderCaption()
        {
            // Stays -1 only when the file is missing; it becomes 0 as soon as the file opens and
            // then counts the columns filled.
            int nCols = -1;

            try
            {
                // Holds the ROW values of the current element in the order its attributes appear
                // in the file, not by ROW number, and is cleared after each element.
                List<string> listDvStyles = new List<string>();                
                String xmlFilePath = SSCommon.g_ApplicationPath + "\\Config" + SSCommon.g_FileHeaderCaptionList;     
                // Not reset between elements, so an element without a KEYNAME attribute reuses the
                // previous element's key name.
                string strKeyName = String.Empty;                
                // Free merging lets neighbouring fixed cells with equal text join, so columns
                // sharing upper captions can show one spanning header cell.
                AllowMergingFixed = AllowMergingEnum.Free;

                // Both stores are cleared before the file check, so a missing file leaves them
                // empty as well as returning -1.
                MainDataList.HeaderCaptions.Clear();
                ListHeaderData ListHeaderCaption = new ListHeaderData();

                m_SysGridLargeMidList.Clear();

                if (!File.Exists(xmlFilePath)) { SSCommon.WriteLog("Error::SystemConfigGrid::" + MethodBase.GetCurrentMethod().Name + "::xmlFilePath=[" + xmlFilePath + "] Nothing"); return nCols; }

                using (var fs = new FileStream(xmlFilePath, FileMode.Open, FileAccess.Read))
                {
                    using (XmlTextReader xtr = new XmlTextReader(fs))
                    {
                        nCols = 0;

                        while (xtr.Read())
                        {
                            xtr.MoveToContent();

                            // Any element with attributes other than Style counts as one column,
                            // including a container element if it carries attributes; Style
                            // elements are only read by CreateHeaderStyle.
                            if (xtr.LocalName != "Style" && xtr.NodeType == XmlNodeType.Element && xtr.HasAttributes)
                            {
                                for (int index = 0; index < xtr.AttributeCount; index++)
                                {
                                    xtr.MoveToAttribute(index);                                    
                                    switch(xtr.Name)
                                    {
                                        case "KEYNAME":
                                            strKeyName = xtr.Value;
                                            break;
                                        case "ROW1":
                                        case "ROW2":
                                        case "ROW3":
                                        case "ROW4":
                                        case "ROW5":
                                            listDvStyles.Add(xtr.Value);
                                            break;
                                        // The parsed MAX value is discarded; the case only keeps
                                        // the attribute from being logged as unknown.
                                        case "MAX":
                                            SSCommon.TryParseInt32(xtr.Value);
                                            break;
                                        default:
                                            SSCommon.WriteLog("Error::SystemConfigGrid::" + MethodBase.GetCurrentMethod().Name + "::xtr.Name=[" + xtr.Name + "] Nothing");
                                            break;
                                    }                                    
                                }
                                // Stops reading when the grid has no column left for this element,
                                // so the grid's existing column count caps how many captions load
                                // and the current element is dropped.
                                if (Cols.Count <= nCols) break;

                                // ROW values go into fixed rows 0 onward of this column, so the
                                // grid must already have as many rows as the element has ROW
                                // attributes.
                                for (int j = 0; j < listDvStyles.Count; j++)
                                {
                                    this[j, nCols] = listDvStyles[j];
                                }

                                Cols[nCols].Name = strKeyName;

                                ListHeaderCaption = new ListHeaderData();
                                ListHeaderCaption.KeyName = strKeyName;
                                // Indexes 0 to 4 need five ROW attributes; with fewer, the list
                                // index throws and the catch block reports and rethrows.
                                ListHeaderCaption.Code1 = Convert.ToString(listDvStyles[0]);
                                ListHeaderCaption.Code2 = Convert.ToString(listDvStyles[1]);
                                ListHeaderCaption.Code3 = Convert.ToString(listDvStyles[2]);
                                ListHeaderCaption.Code4 = Convert.ToString(listDvStyles[3]);
                                ListHeaderCaption.Code5 = Convert.ToString(listDvStyles[4]);
                                MainDataList.HeaderCaptions.Add(strKeyName, ListHeaderCaption);

                                // Builds a two-level index Code1 → Code2 → key names; for example
                                // columns A and B both with ROW1 "10" and ROW2 "20" end up as
                                // ["10"]["20"] = [A, B], which the second pass uses to find one
                                // tree node for the whole group.
                                if (!m_SysGridLargeMidList.ContainsKey(ListHeaderCaption.Code1))
                                {
                                    m_SysGridLargeMidList.Add(ListHeaderCaption.Code1, new Dictionary<string, List<string>>());
                                }

                                if (m_SysGridLargeMidList[ListHeaderCaption.Code1].ContainsKey(ListHeaderCaption.Code2))
                                {
                                    m_SysGridLargeMidList[ListHeaderCaption.Code1][ListHeaderCaption.Code2].Add(strKeyName);
                                }
                                else
                                {
                                    List<string> lst = new List<string>();
                                    lst.Add(strKeyName);
                                    m_SysGridLargeMidList[ListHeaderCaption.Code1].Add(ListHeaderCaption.Code2, lst);
                                }

                                ++nCols;
                                listDvStyles.Clear();
                            }
                        }
                    }
                }

                // Trims the trailing columns that received no caption.
                Cols.Count = nCols;

                string strCode1 = string.Empty, strCode2 = string.Empty, strCode3 = string.Empty, strCode4 = string.Empty, strCode5 = string.Empty;
                int i = 0;
                // Second pass: for each column, finds the first key name in its Code1/Code2 group
                // that is a tree-menu node; that node's text becomes row 1 and the text of its
                // LEVEL0 node becomes row 0. Example: if B is a node with NodeText "Speed" and
                // LEVEL0 "P" whose NodeText is "Motor", both A and B get "Motor" above "Speed",
                // which merge where the columns are adjacent.
                for (int j = 0; j < Cols.Count; j++)
                {
                    // The codes come from the caption store, which still holds this column's XML
                    // values even after an earlier column of the same group was rewritten, so the
                    // group lookup still matches.
                    strCode1 = MainDataList.HeaderCaptions[Cols[j].Name].Code1;
                    strCode2 = MainDataList.HeaderCaptions[Cols[j].Name].Code2;
                    // Resetting strCode4 per column means a column whose group has no tree node
                    // keeps its XML captions; strCode5 is only read right after being set in the
                    // same match.
                    strCode3 = string.Empty;
                    strCode4 = string.Empty;

                    // find item text
                    List<string> lstLevel3 = null;
                    if (m_SysGridLargeMidList.ContainsKey(strCode1) && m_SysGridLargeMidList[strCode1].ContainsKey(strCode2))
                    {
                        lstLevel3 = m_SysGridLargeMidList[strCode1][strCode2];                        
                    }
                    else
                    {
                        // A column with no group gets an empty list, finds no node and keeps its
                        // XML captions.
                        lstLevel3 = new List<string>();                        
                    }

                    i = 0;
                    for (; i < lstLevel3.Count; i++)
                    {
                        if (MainDataList.TreeMenuNodes.ContainsKey(lstLevel3[i]))
                        {
                            strCode4 = MainDataList.TreeMenuNodes[lstLevel3[i]].NodeText;
                            strCode5 = MainDataList.TreeMenuNodes[lstLevel3[i]].LEVEL0;
                            // The parent is looked up by the node's LEVEL0 value, so that value
                            // must itself be a key in TreeMenuNodes.
                            strCode3 = MainDataList.TreeMenuNodes[strCode5].NodeText;
                            break;
                        }                        
                    }

                    if (!string.IsNullOrEmpty(strCode4))
                    {
                        // The stored caption is changed so ReadHeaderCaption later shows the tree
                        // texts; m_SysGridLargeMidList keeps the XML codes until ReadHeaderCaption
                        // rebuilds it from the new ones.
                        ListHeaderCaption = MainDataList.HeaderCaptions[Cols[j].Name];                        
                        ListHeaderCaption.Code1 = strCode3;
                        ListHeaderCaption.Code2 = strCode4;
                        MainDataList.HeaderCaptions.Remove(Cols[j].Name);
                        MainDataList.HeaderCaptions.Add(Cols[j].Name, ListHeaderCaption);

                        this[0, j] = strCode3;
                        this[1, j] = strCode4;
                    }                    
                }                

                // Merging is switched on for every column and for the fixed rows only, so the free
                // merge set above acts in the header rows.
                for (int j = 0; j < Cols.Count; j++) { Cols[j].AllowMerging = true; }
                for (int j = 0; j < Rows.Fixed; j++) { Rows[j].AllowMerging = true; }
            }
            catch (Exception ex) 
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw; 
            }

            return nCols;
        }

        /// <summary>
        /// Lays out the header again from MainDataList.HeaderCaptions instead of the file, one
        /// column per stored key in the store's key order, writing Code1 to Code5 into fixed rows 0
        /// to 4 and rebuilding the Code1/Code2 group index; returns the column count and rethrows
        /// exceptions unchanged.
        /// </summary>
        public int ReadHeaderCaption()
        {
            int nCols = -1;

            try
            {
                AllowMergingFixed = AllowMergingEnum.Free;

                ListHeaderData ListHeaderCaption = null;
                string[] keyNames = MainDataList.HeaderCaptions.Keys.ToArray<string>();
                m_SysGridLargeMidList.Clear();

                for (int i = 0; i < keyNames.Length; i++)
                {
                    ListHeaderCaption = MainDataList.HeaderCaptions[keyNames[i]];
                    // Cells are written before the column count is set, so the grid must already
                    // have at least as many columns as stored keys and five rows; setting the
                    // count afterwards only trims extra columns.
                    this[0, i] = ListHeaderCaption.Code1;
                    this[1, i] = ListHeaderCaption.Code2;
                    this[2, i] = ListHeaderCaption.Code3;
                    this[3, i] = ListHeaderCaption.Code4;
                    this[4, i] = ListHeaderCaption.Code5;
                    Cols[i].Name = ListHeaderCaption.KeyName;

                    // After CreateHeaderCaption's second pass, Code1 and Code2 may hold tree-menu
                    // texts, so the groups here are keyed by those texts rather than by the XML
                    // codes.
                    if (!m_SysGridLargeMidList.ContainsKey(ListHeaderCaption.Code1))
                    {
                        m_SysGridLargeMidList.Add(ListHeaderCaption.Code1, new Dictionary<string, List<string>>());
                    }

                    if (m_SysGridLargeMidList[ListHeaderCaption.Code1].ContainsKey(ListHeaderCaption.Code2))
                    {
                        m_SysGridLargeMidList[ListHeaderCaption.Code1][ListHeaderCaption.Code2].Add(ListHeaderCaption.KeyName);
                    }
                    else
                    {
                        List<string> lst = new List<string>();
                        lst.Add(ListHeaderCaption.KeyName);
                        m_SysGridLargeMidList[ListHeaderCaption.Code1].Add(ListHeaderCaption.Code2, lst);
                    }
                }

                // An empty store gives 0 and removes every column.
                nCols = keyNames.Length;
                Cols.Count = nCols;
                for (int i = 0; i < Cols.Count; i++) { Cols[i].AllowMerging = true; }
                for (int i = 0; i < Rows.Fixed; i++) { Rows[i].AllowMerging = true; }
            }
            catch (Exception) { throw; }

            return nCols;
        }

        /// <summary>
        /// Returns false, after logging, when the style file does not exist, and true once the
        /// whole file has been read; other failures are reported through SSCommon.MessageError and
        /// rethrown. Columns are found by name, so a caption pass must have named them first.
        /// </summary>
        public bool CreateHeaderStyle()
        {
            bool blnIsExists = false;
            string xmlFilePath = string.Empty, strKeyName = string.Empty;

            try
            {
                if (MainDataList.HeaderStyles.Count == 0) MainDataList.HeaderStyles.Clear();
                // Read from the program-data folder, while the caption file comes from the
                // application folder.
                xmlFilePath = SSCommon.g_ProgramDataPath + "\\Config" + SSCommon.g_FileHeaderStyleList;
                blnIsExists = File.Exists(xmlFilePath);
                if (!blnIsExists)
                {
                    SSCommon.WriteLog("Error::SystemConfigGrid::" + MethodBase.GetCurrentMethod().Name + "::xmlFilePath=[" + xmlFilePath + "] Nothing");
                    return blnIsExists;
                }

                using (var fs = new FileStream(xmlFilePath, FileMode.Open, FileAccess.Read))
                {
                    using (XmlTextReader xtr = new XmlTextReader(fs))
                    {
                        while (xtr.Read())
                        {
                            xtr.MoveToContent();

                            if (xtr.LocalName == "Style" && xtr.NodeType == XmlNodeType.Element && xtr.HasAttributes)
                            {
                                // A fresh style per Style element, so fields the element does not
                                // set keep ListHeaderStyle's defaults, which ReadHeaderStyle later
                                // applies as they are.
                                ListHeaderStyle ListHeaderStyle = new ListHeaderStyle();

                                for (int index = 0; index < xtr.AttributeCount; index++)
                                {
                                    xtr.MoveToAttribute(index);

                                    // KEYNAME must come before the other attributes of its
                                    // element; attributes read before it are checked against the
                                    // previous element's key name.
                                    if (xtr.Name == "KEYNAME")
                                    {
                                        strKeyName = xtr.Value;
                                        continue;
                                    }

                                    // Empty values are skipped, leaving both the column and the
                                    // style field unchanged.
                                    if (string.IsNullOrEmpty(xtr.Value)) continue;

                                    // An unknown key only skips applying this attribute; the style
                                    // object is still stored under that key after the loop.
                                    if (!this.Cols.Contains(strKeyName))
                                    {
                                        SSCommon.WriteLog("Error::SystemConfigGrid::" + MethodBase.GetCurrentMethod().Name + "::strKeyName=[" + strKeyName + "] ListHeaderCaption Nothing");
                                        continue;
                                    }

                                    switch (xtr.Name)
                                    {
                                        case "WIDTH":
                                            ListHeaderStyle.Width = SSCommon.TryParseInt32(xtr.Value);
                                            this.Cols[strKeyName].Width = ListHeaderStyle.Width;
                                            break;
                                        case "BACKCOLOR":
                                            ListHeaderStyle.BackColor = SSCommon.TryParseColor(xtr.Value);
                                            this.Cols[strKeyName].StyleNew.BackColor = ListHeaderStyle.BackColor;
                                            break;
                                        case "VISIBLE":
                                            ListHeaderStyle.Visible = SSCommon.TryParseBoolean(xtr.Value);
                                            this.Cols[strKeyName].Visible = ListHeaderStyle.Visible;
                                            break;
                                        case "EDIT":
                                            ListHeaderStyle.Edit = SSCommon.TryParseBoolean(xtr.Value);
                                            this.Cols[strKeyName].AllowEditing = ListHeaderStyle.Edit;
                                            // Attribute order matters: with EDIT false, an
                                            // editable back colour set earlier by BACKCOLOR
                                            // becomes the uneditable colour; with EDIT true only
                                            // the stored style gets the editable colour while the
                                            // column keeps its own, and a later BACKCOLOR
                                            // overrides both.
                                            if (ListHeaderStyle.Edit == false)
                                            {
                                                if (ListHeaderStyle.BackColor == SSConst.m_ColorEditable)
                                                {
                                                    this.Cols[strKeyName].StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                    ListHeaderStyle.BackColor = SSConst.m_ColorUnEditable;
                                                }
                                            }
                                            else
                                            {
                                                ListHeaderStyle.BackColor = SSConst.m_ColorEditable;
                                            }
                                            break;
                                        case "INDISPENSABLE":
                                            ListHeaderStyle.Indispensable = SSCommon.TryParseBoolean(xtr.Value);
                                            break;
                                        case "CONTROL":
                                            // Any value other than the three named ones makes the
                                            // column a text column with left-centred fixed-cell
                                            // text and leaves SetControl at the style's default.
                                            switch (xtr.Value)
                                            {
                                                case "COMBOBOX":
                                                    SetColComboBox(strKeyName);
                                                    ListHeaderStyle.SetControl = "COMBOBOX";
                                                    break;
                                                case "CHECKBOX":
                                                    this.Cols[strKeyName].DataType = typeof(Boolean);
                                                    ListHeaderStyle.SetControl = "CHECKBOX";
                                                    break;
                                                case "BUTTON":
                                                    ListHeaderStyle.SetControl = "BUTTON";
                                                    break;
                                                default:
                                                    this.Cols[strKeyName].DataType = typeof(String);
                                                    this.Cols[strKeyName].TextAlignFixed = TextAlignEnum.LeftCenter;
                                                    break;
                                            }
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                // A later Style element with the same key replaces the earlier
                                // entry wholly instead of merging attributes into it.
                                if (MainDataList.HeaderStyles.ContainsKey(strKeyName))
                                {
                                    MainDataList.HeaderStyles[strKeyName] = ListHeaderStyle;
                                }
                                else
                                {
                                    MainDataList.HeaderStyles.Add(strKeyName, ListHeaderStyle);
                                }
                            }
                        }
                    }
                }

                blnIsExists = true;

                return blnIsExists;
            }
            catch (Exception ex) 
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw; 
            }                       
        }

        /// <summary>
        /// Reapplies every stored style to the column of the same name, skipping keys that have no
        /// column; exceptions are rethrown unchanged.
        /// </summary>
        public void ReadHeaderStyle()
        {
            ListHeaderStyle ListDetailStyle = null;
            string[] keys = MainDataList.HeaderStyles.Keys.ToArray<string>();
            try
            {
                for (int i = 0; i < keys.Length; i++)
                {
                    ListDetailStyle = MainDataList.HeaderStyles[keys[i]];

                    if (Cols.Contains(keys[i]))
                    {
                        // Width, colour, visibility and editing are all applied, including values
                        // the style file never set.
                        Cols[keys[i]].Width = ListDetailStyle.Width;
                        Cols[keys[i]].StyleNew.BackColor = ListDetailStyle.BackColor;
                        Cols[keys[i]].Visible = ListDetailStyle.Visible;
                        Cols[keys[i]].AllowEditing = ListDetailStyle.Edit;
                        // Unlike CreateHeaderStyle, a non-editable column here always gets the
                        // uneditable colour, whatever colour was stored.
                        if (ListDetailStyle.Edit == false)
                        {
                            Cols[keys[i]].StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }

                        // A SetControl that matches no case, null included, falls to the default
                        // and makes a left-centred text column; BUTTON leaves the data type as it
                        // is.
                        switch (ListDetailStyle.SetControl)
                        {
                            case "BUTTON":
                                break;
                            case "COMBOBOX":
                                SetColComboBox(keys[i]);
                                break;
                            case "CHECKBOX":
                                Cols[keys[i]].DataType = typeof(Boolean);
                                break;
                            default:
                                Cols[keys[i]].DataType = typeof(String);
                                Cols[keys[i]].TextAlignFixed = TextAlignEnum.LeftCenter;
                                break;
                        }
                    }
                }
            }
            catch (Exception) { throw; }
        }
    }
}
