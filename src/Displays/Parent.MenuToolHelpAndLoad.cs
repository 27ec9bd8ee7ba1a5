/*
 * The partial Parent form handles the Tool and Help menu clicks and reads the XML files that build
 * its menu bar, tree menu and input-field styles, then loads a saved system into the shared
 * MainDataList collections. MenuBarCaptionFileLoad fills MainDataList.MainMenuItems with
 * caption-to-key pairs, and both click handlers turn the clicked item back into a key by looking
 * up its caption there. Before most navigation the handlers close any open help form and ask
 * IsFinishSave over a SQLite connection that is closed again in finally. CreateTreeView depends on
 * TreeMenuCaptionFileLoad having filled MainDataList.TreeMenuNodes first. SystemLoad registers
 * every terminal file in a TermNoList table and fills the terminal maps. It then starts
 * ConvertTermDataThread behind a modal progress dialog and writes the system XML once that dialog
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Dialogs;
using SupportTool.Forms;
using SupportTool.Sql;
using System.Data.SQLite;
using System.IO;
using System.Diagnostics;

namespace SupportTool.Displays
{
    public partial class Parent : SupportTool.Forms.ParentDisplay
    {
        // Menu用

        private void MenuTool_Click(object sender, EventArgs e)
        {
            // Declared outside the try so that the finally block can still close the connection if
            // an exception is thrown after it is opened.
            SQLiteConnection SqlConn = null;
            string strID;
            try
            {
                SSCommon.WriteLog("Debug::" + nameof(Parent) + "::" + MethodBase.GetCurrentMethod().Name + "::START ");
                var ret = DialogResult.Yes;

                // Focus moves to the menu strip before any child form is switched.
                this.msMenu.Focus();

                // A help form left open is closed before the screen can change.
                if (SSCommon.frmHelp != null)
                {
                    SSCommon.frmHelp.Close();
                }

                // The connection is only needed to ask IsFinishSave about unsaved work, so it is
                // closed right after the answer comes back.
                SqlConn = SQLCommon.OpenDataBese(true);
                ret = IsFinishSave(SqlConn);
                SQLCommon.CloseDataBese(ref SqlConn);

                // A Cancel answer leaves the current screen as it is; the finally block still
                // runs.
                if (ret == DialogResult.Cancel)
                {
                    return;
                }

                // The sender is converted to a string and used as a caption key in MainMenuItems,
                // which MenuBarCaptionFileLoad filled with caption-to-key pairs.
                strID = SSCommon.TryParseString(sender);

                if (MainDataList.MainMenuItems[strID].Equals("TOOL_SEARCH"))
                {
                    // Each of the three navigation branches gives the first root node of the tree
                    // a different StateImageIndex (1, 0 and -1).
                    SysConfTreeMenu.Nodes[0].StateImageIndex = 1;
                    /*Display表示*/
                    SwitchShowChildForm(new TerminalSearch(), SSConst.MainPanel.None);
                    // m_NodeSelectMove is set after every child-form switch in both menu handlers.
                    m_NodeSelectMove = true;
                }
                else if (MainDataList.MainMenuItems[strID].Equals("TOOL_ASS"))
                {
                    SysConfTreeMenu.Nodes[0].StateImageIndex = 0;
                    SwitchShowChildForm(new ListSettingAssociation(), SSConst.MainPanel.None);
                    m_NodeSelectMove = true;
                }
                else if (MainDataList.MainMenuItems[strID].Equals("TOOL_CHANGE"))
                {
                    SysConfTreeMenu.Nodes[0].StateImageIndex = -1;
                    SwitchShowChildForm(new ListFailureTerminalChange(), SSConst.MainPanel.None);
                    m_NodeSelectMove = true;
                }
                else if (MainDataList.MainMenuItems[strID].Equals("TOOL_RESTORE"))
                {
                    // The restore dialog is created with this form as its first argument and false
                    // as its second, and the using block disposes it when it closes.
                    using (SystemRestore frmRestore = new SystemRestore(this, false))
                    {
                        var dialogResult = frmRestore.ShowDialog();

                        if (DialogResult.OK == dialogResult)
                        {
                            // Only an OK result records the current load directory as the last
                            // session path; SystemLoad is the method in this code that sets
                            // g_LoadSystemDirectry.
                            MainDataList.SupportData.LastSessionPath = SSCommon.g_LoadSystemDirectry;
                        }
                    }
                }
                else if (MainDataList.MainMenuItems[strID].Equals("TOOL_SYSTEM_CONFIG"))
                {
                    // The wizard is named by its full type name as a string instead of by a type
                    // reference.
                    string DisplayClass = "SupportTool.Dialogs." + "SystemConfigDialog";

                    WizardMenu(DisplayClass, true, false);//ウィザードメニュー
                }

                SSCommon.WriteLog("Debug::" + nameof(Parent) + "::" + MethodBase.GetCurrentMethod().Name + "::END   ");
            }
            catch (Exception exp)
            {
                // Exceptions are reported to the user through MessageError and are not rethrown,
                // so a failing click does not escape the event handler.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, exp);
            }
            finally
            {
                // This runs on every path, including the early return after Cancel.
                SQLCommon.CloseDataBese(ref SqlConn);
            }
        }

        private void MenuHelp_Click(object sender, EventArgs e)
        {
            // Kept outside the try so the finally block can close it on the early return and on
            // error.
            SQLiteConnection SqlConn = null;
            DialogResult dialogResult;

            try
            {
                SSCommon.WriteLog("Debug::" + nameof(Parent) + "::" + MethodBase.GetCurrentMethod().Name + "::START ");
                var ret = DialogResult.Yes;

                // Focus moves to the menu strip first, as in MenuTool_Click.
                this.msMenu.Focus();

                if (SSCommon.frmHelp != null)
                {
                    SSCommon.frmHelp.Close();
                }


                // Unlike MenuTool_Click, the connection stays open for the whole handler and is
                // closed only in finally.
                SqlConn = SQLCommon.OpenDataBese(true);

                // Convert.ToString calls the sender's ToString, and the result is used as the
                // caption key in MainMenuItems.
                string strID = Convert.ToString(sender);
                string key = MainDataList.MainMenuItems[strID];
                // Only HELP_VER skips the unsaved-work prompt. Every other key, including any that
                // matches no branch below, asks IsFinishSave first.
                if (key.Equals("HELP_VER") == false)
                {
                    ret = IsFinishSave(SqlConn);
                    if (ret == DialogResult.Cancel)
                    {
                        // Returning here still closes the connection in finally.
                        return;
                    }
                }


                if (key.Equals("HELP_FIRM"))
                {
                    /*Display表示*/
                    SwitchShowChildForm(new ListFirmwareVersionUp(), SSConst.MainPanel.None);
                    m_NodeSelectMove = true;
                }
                else if (key.Equals("HELP_VER"))
                {
                    AppVersion frmAbout = new AppVersion();
                    // The version dialog is modal with this form as owner.
                    dialogResult = frmAbout.ShowDialog(this);
                }

                SSCommon.WriteLog("Debug::" + nameof(Parent) + "::" + MethodBase.GetCurrentMethod().Name + "::END   ");
            }
            catch (Exception exp)
            {
                // Exceptions are shown to the user and not rethrown, as in MenuTool_Click.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, exp);
            }
            finally
            {
                SQLCommon.CloseDataBese(ref SqlConn);
            }
        }

        public void NodeSelectBase()
        {
            try
            {
                // The log line also records how many root nodes the tree holds.
                SSCommon.WriteLog("Debug::" + nameof(Parent) + "::" + MethodBase.GetCurrentMethod().Name + "::START " + "this.SysConfTreeMenu.Nodes.Count=[" + SysConfTreeMenu.Nodes.Count + "]");

                // With an empty tree nothing is selected and no error is raised.
                if (SysConfTreeMenu.Nodes.Count > 0)
                {
                    // The first child of the first root node is selected. If that root has no
                    // children, FirstNode is null and the selection is cleared.
                    SysConfTreeMenu.SelectedNode = SysConfTreeMenu.Nodes[0].FirstNode;
                    // Select gives the tree control the focus so that the selection is visible.
                    SysConfTreeMenu.Select();
                }

                SSCommon.WriteLog("Debug::" + nameof(Parent) + "::" + MethodBase.GetCurrentMethod().Name + "::END   ");
            }
            catch (Exception)
            {
                // Errors are passed on to the caller unchanged.
                throw;
            }
        }

        private bool InputItemStyleFileLoad()
        {
            // Stays false when the file is missing; becomes true only after the whole file has
            // been read.
            bool bRet = false;
            try
            {
                // The path is built from g_ApplicationPath, whereas the tree and menu loaders
                // below use Application.StartupPath.
                String xmlFilePath = SSCommon.g_ApplicationPath + "\\Config\\InputItemStyle.XML";

                String keyname = string.Empty;
                InputStyleList inputStyle;


                // When the file is missing, the error is logged and false is returned without
                // touching MainDataList.InputStyle.
                bRet = File.Exists(xmlFilePath);
                if (!bRet)
                {
                    SSCommon.WriteLog("Error::" + nameof(Parent) + "::" + MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + xmlFilePath + "]");
                    return bRet;
                }
                using (FileStream fs = new System.IO.FileStream(xmlFilePath, FileMode.Open, FileAccess.Read))
                {
                    using (XmlTextReader xtr = new XmlTextReader(fs))
                    {
                        // With no resolver, the reader does not fetch external DTDs or entities
                        // named in the file.
                        xtr.XmlResolver = null;
                        while (xtr.Read())
                        {
                            // MoveToContent skips whitespace, comments and processing
                            // instructions, so the name and type checks below see a content node.
                            xtr.MoveToContent();

                            // Only STYLE elements with at least one attribute become entries; all
                            // other nodes are passed over.
                            if (xtr.LocalName == "STYLE" && xtr.NodeType == XmlNodeType.Element && xtr.HasAttributes)
                            {
                                // A new style object is made for each STYLE element, so any
                                // attribute the element omits keeps the object's default value.
                                inputStyle = new InputStyleList();

                                // Attributes are read by index, so their order in the file makes
                                // no difference here.
                                for (int i = 0; i < xtr.AttributeCount; i++)
                                {
                                    xtr.MoveToAttribute(i);
                                    switch (xtr.Name)
                                    {
                                        case "KEYNAME":     // KEY名(区分付き項目名)
                                            // keyname is kept outside the attribute loop so it can
                                            // be used once all of the element's attributes have
                                            // been read.
                                            keyname = xtr.Value;
                                            break;
                                        case "MAXINPUT":    // 最大
                                            inputStyle.MaxInput = SSCommon.TryParseInt32(xtr.Value);
                                            break;
                                        case "MININPUT":    // 最小
                                            inputStyle.MinInput = SSCommon.TryParseInt32(xtr.Value);
                                            break;
                                        case "MAXLENGTH":   // 文字長
                                            inputStyle.MaxLength = SSCommon.TryParseInt32(xtr.Value);
                                            break;
                                        case "MINLENGTH":   // 文字長
                                            inputStyle.MinLength = SSCommon.TryParseInt32(xtr.Value);
                                            break;
                                        case "DATATYPE":    // ﾃﾞｰﾀﾀｲﾌﾟ
                                            inputStyle.DataType = xtr.Value;
                                            break;
                                        case "REQUIRED":    // 必須入力
                                            inputStyle.InputRequired = SSCommon.TryParseBoolean(xtr.Value);
                                            break;
                                        case "COPYKIND":
                                            inputStyle.CopyKind = SSCommon.TryParseInt32(xtr.Value);
                                            break;
                                        case "ITEMFLAG":
                                            inputStyle.ItemFlag = xtr.Value;
                                            break;
                                        case "CONSISTENCY":
                                            inputStyle.Consistency = SSCommon.TryParseBoolean(xtr.Value);
                                            break;
                                        case "DUPLICATE":
                                            inputStyle.Duplicate = SSCommon.TryParseBoolean(xtr.Value);
                                            break;
                                        default:
                                            // Unknown attribute names are logged and ignored, and
                                            // the rest of the element is still loaded.
                                            SSCommon.WriteLog("Error::" + nameof(Parent) + "::" + MethodBase.GetCurrentMethod().Name + "::xtr.Name=[" + xtr.Name + "] Nothing");
                                            break;
                                    }
                                }
                                // An element without KEYNAME, or with an empty one, is logged and
                                // dropped.
                                if (string.IsNullOrEmpty(keyname) == false)
                                {
                                    // InputStyle is not cleared first, unlike the tree and menu
                                    // dictionaries. When a key repeats, the first entry wins: if
                                    // two STYLE elements both use KEYNAME "A", only the first is
                                    // stored and the second is logged as a duplicate.
                                    if (MainDataList.InputStyle.ContainsKey(keyname) == false)
                                    {
                                        MainDataList.InputStyle.Add(keyname, inputStyle);
                                    }
                                    else
                                    {
                                        SSCommon.WriteLog("Error::" + nameof(Parent) + "::" + MethodBase.GetCurrentMethod().Name + "::strKeyName=[" + keyname + "] Dupulicate");
                                    }
                                    // Resetting keyname makes sure the next STYLE element cannot
                                    // reuse this key when it has no KEYNAME of its own.
                                    keyname = null;
                                }
                                else
                                {
                                    SSCommon.WriteLog("Error::" + nameof(Parent) + "::" + MethodBase.GetCurrentMethod().Name + "::strKeyName=[" + keyname + "] Nothing");
                                }
                            }
                        }
                    }
                    // Reached only after the reader has gone through the whole file without an
                    // exception.
                    bRet = true;
                }
            }
            catch (Exception)
            {
                // Parse or I/O errors are passed on to the caller.
                throw;
            }
            return bRet;
        }

        /// <summary>									
        /// ツリービューメニュー								
        /// </summary>									
        /// <param name="rView"></param>					
        /// <returns></returns>							
        public bool CreateTreeView(ref TreeView rView)
        {
            // Stays false when the tree-menu file cannot be loaded, in which case no nodes are
            // added.
            bool bRet = false;

            try
            {
                SSCommon.WriteLog("Debug::" + nameof(Parent) + "::" + MethodBase.GetCurrentMethod().Name + "::START ");


                // The tree data is reloaded from XML on every call, which clears and refills
                // MainDataList.TreeMenuNodes.
                bRet = TreeMenuCaptionFileLoad();
                if (bRet == false)
                {
                    return bRet;
                }

                // The keys are copied to an array and walked in dictionary order, so a parent node
                // must come before its children in that order.
                String[] keyNames = MainDataList.TreeMenuNodes.Keys.ToArray();
                String keyName = string.Empty;
                String keyText = string.Empty;
                String level0Key = string.Empty;

                for (int i = 0; i < keyNames.Length; i++)
                {
                    if (MainDataList.TreeMenuNodes[keyNames[i]].NodeLevel == 0)
                    {
                        keyName = MainDataList.TreeMenuNodes[keyNames[i]].KeyName;
                        keyText = MainDataList.TreeMenuNodes[keyNames[i]].NodeText;
                        // ItemHeight is a single value for the whole control, so it ends up set by
                        // the last node visited: 20 if that is a child, 25 if it is a root.
                        rView.ItemHeight = 25;      // アイテムの高さ
                        // Root nodes are added under their KEYNAME so that children can later find
                        // them with the string indexer.
                        rView.Nodes.Add(keyName, keyText);
                    }
                    else
                    {
                        keyName = MainDataList.TreeMenuNodes[keyNames[i]].KeyName;
                        keyText = MainDataList.TreeMenuNodes[keyNames[i]].NodeText;
                        level0Key = MainDataList.TreeMenuNodes[keyNames[i]].LEVEL0;

                        // The string indexer returns null when no root has that key, so a child
                        // listed before its parent, or naming an unknown parent, fails here with
                        // an exception.
                        rView.Nodes[level0Key].Nodes.Add(keyName, keyText);
                        // Each child's Tag holds its parent's key.
                        rView.Nodes[level0Key].Nodes[keyName].Tag = level0Key;
                        rView.ItemHeight = 20;      // アイテムの高さ
                    }
                }

                SSCommon.WriteLog("Debug::" + nameof(Parent) + "::" + MethodBase.GetCurrentMethod().Name + "::END   ");
                bRet = true;
            }
            catch (Exception exp)
            {
                // The exception is logged with its full text before it is rethrown.
                SSCommon.WriteLog("Exception::" + nameof(Parent) + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
                throw;
            }

            return (bRet);
        }


        public bool TreeMenuCaptionFileLoad()
        {
            bool result = false;

            String xmlFilePath;
            String keyname = string.Empty;

            try
            {
                // The path is plain concatenation, so g_FileTreeMenu must supply its own leading
                // backslash.
                xmlFilePath = Application.StartupPath + "\\Config" + SSCommon.g_FileTreeMenu;

                result = System.IO.File.Exists(xmlFilePath);
                if (!result)
                {
                    SSCommon.WriteLog("Error::" + nameof(Parent) + "::" + MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + xmlFilePath + "]");
                    // A missing file returns false and leaves TreeMenuNodes as it was.
                    return result;
                }
                SSCommon.WriteLog("Debug::" + nameof(Parent) + "::" + MethodBase.GetCurrentMethod().Name + "::xmlFilePath=[" + xmlFilePath + "]");
                using (FileStream fs = new System.IO.FileStream(xmlFilePath, FileMode.Open, FileAccess.Read))
                {
                    using (XmlTextReader xtr = new XmlTextReader(fs))
                    {
                        xtr.XmlResolver = null;
                        // Cleared only after the file has been opened, so a reload replaces the
                        // earlier nodes.
                        MainDataList.TreeMenuNodes.Clear();
                        while (xtr.Read())
                        {
                            xtr.MoveToContent();
                            // A fresh object is made for every node the reader visits, but it is
                            // kept only for NODE elements.
                            TreeMenuData treeMenyData = new TreeMenuData();
                            if (xtr.LocalName == "NODE" && xtr.NodeType == XmlNodeType.Element && xtr.HasAttributes)
                            {
                                for (int i = 0; i < xtr.AttributeCount; i++)
                                {
                                    xtr.MoveToAttribute(i);
                                    if (xtr.Name == "KEYNAME")
                                    {
                                        treeMenyData.KeyName = xtr.Value;
                                    }
                                    else if (xtr.Name == "TEXT")
                                    {
                                        treeMenyData.NodeText = xtr.Value;
                                    }
                                    else if (xtr.Name == "LEVEL0KEY")
                                    {
                                        // An empty LEVEL0KEY marks a root (level 0). A non-empty
                                        // one marks a child (level 1) and holds its parent's key.
                                        // Without the attribute, NodeLevel keeps its default.
                                        if (string.IsNullOrEmpty(xtr.Value))
                                        {
                                            treeMenyData.NodeLevel = 0;
                                        }
                                        else
                                        {
                                            treeMenyData.NodeLevel = 1;
                                            treeMenyData.LEVEL0 = xtr.Value;
                                        }
                                    }
                                    else if (xtr.Name == "CANCOPY")
                                    {
                                        // CANCOPY is parsed with SSCommon.TryParseBoolean.
                                        treeMenyData.CanCopy = SSCommon.TryParseBoolean(xtr.Value);
                                    }
                                }
                                // Unlike InputItemStyleFileLoad, there is no duplicate-key check
                                // before this Add.
                                MainDataList.TreeMenuNodes.Add(treeMenyData.KeyName, treeMenyData);
                            }
                        }
                    }
                    // Set once the whole file has been read.
                    result = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// メニューバー设定ファイルの読み込み
        /// </summary>
        /// <returns></returns>
        public bool MenuBarCaptionFileLoad(ref ToolStripMenuItem[] rMenus)
        {
            bool result = false;

            try
            {
                String xmlFilePath;
                // pos0 starts at -1 so that the first level-0 item moves it to index 0. pos1
                // counts the dropdown items under the current top-level menu.
                int pos0 = -1;
                int pos1 = 0;
                String keyname = string.Empty;
                String level = string.Empty;
                // The work array has room for 10 top-level menus; it is cut down to the real count
                // at the end.
                ToolStripMenuItem[] strMenu = new ToolStripMenuItem[10];


                // As with the tree file, g_FileMenuBar must begin with a backslash for this path
                // to be valid.
                xmlFilePath = Application.StartupPath + "\\Config" + SSCommon.g_FileMenuBar;

                result = System.IO.File.Exists(xmlFilePath);
                if (!result)
                {
                    SSCommon.WriteLog("Error::" + nameof(Parent) + "::" + MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + xmlFilePath + "]");
                    return result;
                }
                using (FileStream fs = new System.IO.FileStream(xmlFilePath, FileMode.Open, FileAccess.Read))
                {
                    using (XmlTextReader xtr = new XmlTextReader(fs))
                    {
                        xtr.XmlResolver = null;
                        // Cleared before reading, so MainMenuItems holds only the captions from
                        // this file.
                        MainDataList.MainMenuItems.Clear();
                        while (xtr.Read())
                        {
                            xtr.MoveToContent();
                            if (xtr.LocalName == "MenuItem" && xtr.NodeType == XmlNodeType.Element && xtr.HasAttributes)
                            {
                                for (int i = 0; i < xtr.AttributeCount; i++)
                                {
                                    xtr.MoveToAttribute(i);
                                    // GROUPNAME is accepted but not used.
                                    if (xtr.Name == "GROUPNAME")
                                    {
                                    }
                                    else if (xtr.Name == "KEYNAME")
                                    {
                                        keyname = xtr.Value;
                                    }
                                    else if (xtr.Name == "LEVEL")
                                    {
                                        level = xtr.Value;
                                    }
                                    else if (xtr.Name == "VALUE")
                                    {
                                        // VALUE is handled with the keyname and level already
                                        // read, so KEYNAME and LEVEL must come before VALUE in
                                        // each element. If they are missing, the values from the
                                        // previous element carry over.
                                        if (level == "0")
                                        {
                                            // A new top-level menu restarts the child index at 0.
                                            pos0 = pos0 + 1;
                                            pos1 = 0;
                                            strMenu[pos0] = new ToolStripMenuItem(xtr.Value);
                                            strMenu[pos0].Tag = keyname;
                                            // The visible caption is the dictionary key and the
                                            // KEYNAME is the value; the click handlers depend on
                                            // this caption-to-key mapping.
                                            MainDataList.MainMenuItems.Add(xtr.Value, keyname);
                                        }
                                        else if (level == "1")
                                        {
                                            // A level-1 item goes under the most recent top-level
                                            // menu, so a level-1 item before any level-0 item
                                            // would index the array at -1.
                                            strMenu[pos0].DropDownItems.Add(xtr.Value);
                                            // pos1 must match the number of items already added to
                                            // this menu. For example, under a File menu its first
                                            // child is at index 0 and its second at index 1.
                                            strMenu[pos0].DropDownItems[pos1].Tag = keyname;

                                            // Icons are chosen by KEYNAME. The FILE_EXIT and
                                            // LANGUAGE_ keys below are left without an image on
                                            // purpose, while any other unlisted key is logged.
                                            switch (keyname)
                                            {
                                                case "FILE_NEW":    // ファイル_新規
                                                    strMenu[pos0].DropDownItems[pos1].Image = SSCommon.g_ImgNewSys;
                                                    break;
                                                case "FILE_EDIT":    // 読み込み
                                                    strMenu[pos0].DropDownItems[pos1].Image = SSCommon.g_ImgSysSelect;
                                                    break;
                                                case "FILE_DELETE":    // 削除
                                                    strMenu[pos0].DropDownItems[pos1].Image = SSCommon.g_ImgSysDelete;
                                                    break;
                                                case "FILE_SAVE":    // 保存
                                                    strMenu[pos0].DropDownItems[pos1].Image = SSCommon.g_ImgSave;
                                                    break;
                                                case "FILE_TER_REF":    // 端末からの取込
                                                    strMenu[pos0].DropDownItems[pos1].Image = SSCommon.g_ImgDownload;
                                                    break;
                                                case "FILE_TER_SETTING":    // 端末への設定(ファイル)
                                                    strMenu[pos0].DropDownItems[pos1].Image = SSCommon.g_ImgUpload;
                                                    break;
                                                case "FILE_CERTIFICATE":    // 証明書のインストール(ファイル)
                                                    strMenu[pos0].DropDownItems[pos1].Image = SSCommon.g_ImgCertificate;
                                                    break;
                                                case "FILE_LOAD":    // ﾌｧｲﾙ読込
                                                    strMenu[pos0].DropDownItems[pos1].Image = SSCommon.g_ImgFileRead;
                                                    break;
                                                case "FILE_SYSTEM_OUTPUT":    // システム設定値-ファイル出力
                                                    strMenu[pos0].DropDownItems[pos1].Image = SSCommon.g_ImgSystemOutput;
                                                    break;
                                                case "FILE_OUTPUT":    // ﾌｧｲﾙ出力
                                                    strMenu[pos0].DropDownItems[pos1].Image = SSCommon.g_ImgFileOutput;
                                                    break;
                                                case "EDIT_LIST":    // 一覧表
                                                    strMenu[pos0].DropDownItems[pos1].Image = SSCommon.g_ImgListSet;
                                                    break;
                                                case "EDIT_TERMINAL":    // 端末別設定
                                                    strMenu[pos0].DropDownItems[pos1].Image = SSCommon.g_ImgTermSet;
                                                    break;
                                                case "EDIT_ADDRESS":    // 個別
                                                    strMenu[pos0].DropDownItems[pos1].Image = SSCommon.g_ImgAddress;
                                                    break;
                                                case "EDIT_IPTERM":    // 個別
                                                    strMenu[pos0].DropDownItems[pos1].Image = SSCommon.g_ImgIPTerm;
                                                    break;
                                                case "EDIT_NETWORK":    // 個別
                                                    strMenu[pos0].DropDownItems[pos1].Image = SSCommon.g_ImgNWAddress;
                                                    break;
                                                case "EDIT_EVENT":    // 個別
                                                    strMenu[pos0].DropDownItems[pos1].Image = SSCommon.g_ImgNWCamEvent;
                                                    break;
                                                case "EDIT_GROUP":    // 個別
                                                    strMenu[pos0].DropDownItems[pos1].Image = SSCommon.g_ImgGroup;
                                                    break;
                                                case "EDIT_CALL":    // 個別
                                                    strMenu[pos0].DropDownItems[pos1].Image = SSCommon.g_ImgCallGroup;
                                                    break;
                                                case "EDIT_LOCATION":    // 個別
                                                    strMenu[pos0].DropDownItems[pos1].Image = SSCommon.g_ImgLocReg;
                                                    break;
                                                case "EDIT_DATETIME":    // 個別
                                                    strMenu[pos0].DropDownItems[pos1].Image = SSCommon.g_ImgDateTime;
                                                    break;
                                                case "EDIT_SETTING":    // 個別
                                                    strMenu[pos0].DropDownItems[pos1].Image = SSCommon.g_ImgAppSet;
                                                    break;
                                                case "TOOL_SEARCH":    // 端末検索
                                                    strMenu[pos0].DropDownItems[pos1].Image = SSCommon.g_ImgTermSearch;
                                                    break;
                                                case "TOOL_ASS":    // 関連設定
                                                    strMenu[pos0].DropDownItems[pos1].Image = SSCommon.g_ImgAssociation;
                                                    break;
                                                case "TOOL_CHANGE":    // 交換端末設定
                                                    strMenu[pos0].DropDownItems[pos1].Image = SSCommon.g_ImgTermChange;
                                                    break;
                                                case "TOOL_RESTORE":    // 読込復旧
                                                    strMenu[pos0].DropDownItems[pos1].Image = SSCommon.g_ImgRestore;
                                                    break;
                                                case "TOOL_SYSTEM_CONFIG":    // システム設定ウィザード
                                                    strMenu[pos0].DropDownItems[pos1].Image = SSCommon.g_ImgSystemConfig;
                                                    break;
                                                case "HELP_FIRM":    // ﾌｧｰﾑｳｪｱﾊﾞｰｼﾞｮﾝｱｯﾌﾟ
                                                    strMenu[pos0].DropDownItems[pos1].Image = SSCommon.g_ImgFWVerUp;
                                                    break;
                                                case "HELP_VER":    // バージョン情報
                                                    strMenu[pos0].DropDownItems[pos1].Image = SSCommon.g_ImgVersion;
                                                    break;
                                                case "FILE_EXIT":    // メニュー_ファイル_終了
                                                    break;
                                                case "LANGUAGE_JPN":    // 言語_日本語
                                                    break;
                                                case "LANGUAGE_ENG":    // 言語_英語
                                                    break;
                                                case "LANGUAGE_FRE":    // 言語_仏語
                                                    break;
                                                case "LANGUAGE_SPA":    // 言語_西語
                                                    break;
                                                case "LANGUAGE_DUT":    // 言語_蘭語
                                                    break;
                                                case "LANGUAGE_ZHT":    // 言語_中国語(繁体字)
                                                    break;
                                                case "LANGUAGE_ZHC":    // 言語_中国語(簡体字)
                                                    break;
                                                default:
                                                    SSCommon.WriteLog("Error::" + nameof(Parent) + "::" + MethodBase.GetCurrentMethod().Name + "::strKeyName=[" + keyname + "] ImageFile Nothing");
                                                    break;
                                            }
                                            // Child captions share the same dictionary as
                                            // top-level captions, so the handlers can resolve
                                            // either.
                                            MainDataList.MainMenuItems.Add(xtr.Value, keyname);
                                            pos1 = pos1 + 1;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The result array is cut to the number of top-level menus found: three
                    // level-0 items leave pos0 at 2 and give an array of length 3, and a file with
                    // none gives an empty array.
                    rMenus = new ToolStripMenuItem[(pos0 + 1)];
                    for (int i = 0; i <= pos0; i++)
                    {
                        rMenus[i] = strMenu[i];
                    }
                    // The rMenus argument is replaced only when the file exists and has been read
                    // fully.
                    result = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// システム設定ファイル(一覧表～交換端末)を読込
        /// </summary>
        /// <param name="SqlConn"></param>
        /// <param name="rGrid"></param>
        /// <param name="strLoadPath"></param>
        /// <param name="blnNewSystem"></param>
        /// <returns></returns>
        public bool SystemLoad(SQLiteConnection SqlConn, ref SystemConfigGrid rGrid, string strLoadPath, bool blnNewSystem)
        {
            bool result = false;

            try
            {
                // Default以外は端末別設定動作時に一旦表示を戻す
                if (rGrid != null)
                {
                    // The row count is set from TerminalBaseList before that list is cleared
                    // below, so it uses the count from the previous load.
                    rGrid.Rows.Count = (MainDataList.TerminalBaseList.Count + rGrid.Rows.Fixed);
                }
                // When blnNewSystem is true, none of the loading below runs and the method still
                // returns true.
                if (!blnNewSystem)
                {
                    MainDataList.TerminalBaseList.Clear();
                    MainDataList.TermNoList.Clear();
                    MainDataList.TableList.Clear();
                    // Every path in the loaded system is built from this shared directory, and the
                    // restore handler also copies it into LastSessionPath.
                    SSCommon.g_LoadSystemDirectry = strLoadPath;

                    string version = string.Empty;

                    SSCommon.GCCollect();
                    List<string> listTableName = new List<string>();
                    string TermNoList = string.Empty;
                    string InitTableQuery = string.Empty;
                    string IdxCreateQuery = string.Empty;
                    String termNo = string.Empty;
                    string query = string.Empty;
                    string tableName = string.Empty;
                    string loadDirectory = string.Empty;
                    int ii = 0;
                    TerminalBaseDataList Data = null;

                    string strReleaseType = string.Empty;

                    // The TermNoList table and its TERMNO index are created only if sqlite_master
                    // does not list the table yet.
                    List<string> dbTableNames = SQLCommon.ListSingleRead(SqlConn, "select name from sqlite_master where type='table';");
                    if (dbTableNames.Contains("TermNoList") == false)
                    {
                        TermNoList = "CREATE TABLE IF NOT EXISTS TermNoList (TERMNO TEXT NOT NULL, TABLENAME TEXT);";
                        IdxCreateQuery = "CREATE INDEX IF NOT EXISTS IdxTermNoList ON TermNoList(TERMNO)";
                        SQLCommon.InitTable(SqlConn, TermNoList, IdxCreateQuery, listTableName);
                    }
                    dbTableNames.Clear();

                    // The term numbers already stored are read once so that each file adds a row
                    // only for a new terminal.
                    List<string> listTerm = SQLCommon.ListSingleRead(SqlConn, "SELECT TERMNO FROM TermNoList");


                    // 端末プロファイルファイルの読込
                    bool chkIx = false;

                    // The release-type check runs only while at least one of the two IX flags is
                    // still unset, and it stops once both are true.
                    if (!MainDataList.SystemData.IxStationExist && !MainDataList.SystemData.NewIxStationExist)
                    {
                        chkIx = true;
                    }
                    for (int i = 0; i < MainDataList.TerminalFileList.Count; i++)
                    {
                        // The terminal number is the text between the first and second hyphens of
                        // the file name. For example, "T-0123-A" becomes "0123-A" after the first
                        // cut and "0123" after the second.
                        string fileName = System.IO.Path.GetFileName(MainDataList.TerminalFileList[i]);
                        ii = fileName.IndexOf("-");
                        termNo = fileName.Remove(0, ii + 1);
                        ii = termNo.IndexOf("-");
                        // A name with no second hyphen makes IndexOf return -1, and Substring then
                        // throws.
                        termNo = termNo.Substring(0, ii);

                        Data = new TerminalBaseDataList();

                        if (listTerm.Contains(termNo) == false)
                        {
                            // Single quotes are doubled because the term number is placed inside
                            // SQL string literals; the table name is "Tbl" followed by the term
                            // number.
                            string escapedTermNo = termNo.Replace("'", "''");
                            SQLCommon.Transaction(SqlConn,
                            "INSERT INTO TermNoList (TERMNO, TABLENAME) VALUES ('" + escapedTermNo + "','" + "Tbl" + escapedTermNo + "')");
                        }

                        // The terminal's stored values are read from the database into Data before
                        // the display fields are added.
                        SSCommon.IsDBBaseDataAllRead(SqlConn, termNo, ref Data, false, null);  // 端末の内容をデータベースから読み込む

                        // ファイルから表示される順番
                        SSCommon.TBDataAdd(ref Data, "CONS_NUMBER", SSCommon.TryParseString(i + 1));
                        // ファイル読み込み用ディレクトリ
                        loadDirectory = SSCommon.g_LoadSystemDirectry + "\\Setting" + "\\" + MainDataList.TerminalFileList[i];
                        SSCommon.TBDataAdd(ref Data, "LoadDirectory", loadDirectory);

                        MainDataList.TerminalBaseList.Add(termNo, Data);
                        // TermNoList maps term number to table and TableList maps table back to
                        // term number; both are upserts, so each stays the inverse of the other.
                        tableName = SSCommon.DBGetTable(SqlConn, termNo);
                        if (MainDataList.TermNoList.ContainsKey(termNo))
                        {
                            MainDataList.TermNoList[termNo] = tableName;
                        }
                        else
                        {
                            MainDataList.TermNoList.Add(termNo, tableName);
                        }

                        if (MainDataList.TableList.ContainsKey(tableName))
                        {
                            MainDataList.TableList[tableName] = termNo;
                        }
                        else
                        {
                            MainDataList.TableList.Add(tableName, termNo);
                        }

                        if (chkIx == true)
                        {
                            // Data can set the IX flag or the NewIX flag; any other release type
                            // changes neither.
                            strReleaseType = SSCommon.ChkReleaseType(Data);
                            if ("IX" == strReleaseType)
                            {
                                MainDataList.SystemData.IxStationExist = true;
                                if (MainDataList.SystemData.NewIxStationExist)
                                {
                                    chkIx = false;
                                }
                            }
                            else if ("NewIX" == strReleaseType)
                            {
                                MainDataList.SystemData.NewIxStationExist = true;
                                if (MainDataList.SystemData.IxStationExist)
                                {
                                    chkIx = false;
                                }
                            }
                        }
                    }
                    listTerm.Clear();
                    listTerm = null;

                    // Display numbers are refreshed after every terminal has been added.
                    SSCommon.RefreshConsNumber();

                    // ﾀﾞｲｱﾛｸﾞ表示
                    SuspendLayout();
                    object[] objParam;
                    int cnt = 0;
                    int crntPos = 0;
                    String strTitle = MessageCommon.MsgExec;
                    String strMessage1 = MessageCommon.MsgComReading;
                    // The counter text is two zero-filled 4-digit numbers joined by "/", put into
                    // the message where "[ReplaceString]" appears.
                    String strConsNumber = SSCommon.ZeroFillFormat(cnt, 4)
                            + "/" + SSCommon.ZeroFillFormat(crntPos, 4);
                    String strMessage2 = MessageCommon.MsgComDataMake.Replace("[ReplaceString]", strConsNumber);

                    // The dialog is kept in the shared field g_MsgForm so that other code can
                    // reach it.
                    SSCommon.g_MsgForm = SSCommon.CreateCountDialog(this, strTitle, strMessage1, strMessage2);
                    objParam = new object[] { SqlConn };
                    //  並列処理
                    m_Thread = new Thread(new ParameterizedThreadStart(ConvertTermDataThread));
                    m_Thread.Start(objParam);

                    // ShowDialog blocks this method until the dialog closes, so the version stamp
                    // and XML writing below run only after that.
                    SSCommon.g_MsgForm.ShowDialog(); //表示

                    // バージョン更新
                    MainDataList.SystemData.KeepDataVersion = System.Windows.Forms.Application.ProductVersion;

                    // システムXMLファイル生成
                    SSCommon.WriteSystemSettingXML(SSCommon.g_LoadSystemDirectry);


                    version = string.Empty;
                    String InternalProfileFilePath = SSCommon.g_LoadSystemDirectry + "\\CommonData" + "\\InternalProfileList.txt";
                    // アップデート前の連携用ファイルがあるかどうか
                    if (File.Exists(InternalProfileFilePath))
                    {
                        foreach (string key in MainDataList.DeviceTypes.Keys)
                        {
                            if (Device.IsInterphone(MainDataList.DeviceTypes[key].KeyName))
                            {
                                MethodCommon.CreateFile(SSCommon.g_LoadSystemDirectry + "\\CommonData" + string.Format("\\TermProfileList_{0}.txt", key));

                            }
                        }
                        // 連携ファイルは削除する
                        MethodCommon.DeleteFile(InternalProfileFilePath);
                    }
                }
                // Reached on both the load path and the new-system path.
                result = true;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs on every path, including the new-system path where SuspendLayout was never
                // called.
                this.PerformLayout();
                this.ResumeLayout(false);
            }

            return result;
        }
    }
}
