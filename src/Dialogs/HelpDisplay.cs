/*
 * Shows help for the selected column of a C1FlexGrid in a resizable window that stays on top, and
 * lets the user jump from links in that help to related screens. SetHelpText looks up the column's
 * help entry and builds four headed sections as the lines of a rich text box: description, value,
 * initial and remark. For each section it calls MakeLinkData, which strips the link markup,
 * records each link's character start and length, and adds the link's label to the jump combo and
 * its key to aryJumpKey in the same order. A combo index therefore addresses both the key and its
 * position pair, and btnJump_Click uses that index to switch the screen shown by the owning
 * window. m_Parent must be set before the jump button is used.
 */
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Displays;
using SupportTool.Sql;
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using static SupportTool.Commons.SSConstLanguage;
namespace SupportTool.Dialogs
{
  /// <summary>
  /// ?C???v???[?o
  /// </summary>
  public class HelpDisplay : Form
  {
    /// <summary>
    /// ?W?????v????
    /// </summary>
    private string[] aryJumpKey;
    /// <summary>
    /// ?e?L?X?g???a
    /// </summary>
    private const int TEXT_WIDTH = 21;
    /// <summary>
    /// ?e?L?X?g?????
    /// </summary>
    private const int TEXT_HEIGHT = 60;
    /// <summary>
    /// ?R???{?????a
    /// </summary>
    private const int COMBO_WIDTH = 60;
    /// <summary>
    /// ?????{?l
    /// </summary>
    private const int CLOSE_XPOS = 30;
    /// <summary>
    /// ?????{?l
    /// </summary>
    private const int CLOSE_YPOS = 50;
    /// <summary>
    /// ?R???{?l
    /// </summary>
    private const int COMBO_YPOS = 42;
    /// <summary>
    /// ?W?????{?l
    /// </summary>
    private const int JUMP_XPOS = 10;
    /// <summary>
    /// ?W?????{?l
    /// </summary>
    private const int JUMP_YPOS = 50;
    /// <summary>
    /// ?J???[??
    /// </summary>
    private Color Link_Color = Color.Blue;
    /// <summary>
    /// ?????N?Z?p???[?^
    /// </summary>
    private string[] aryLinkSeparator = new string[1] { "###" };
    /// <summary>
    /// ?f?[?^?Z?p???[?^
    /// </summary>
    private string[] aryDataSeparator = new string[1] { "$$$" };
    /// <summary>
    /// ?O???[?v?o?^???
    /// </summary>
    private const string GROUP_LIST_NAME = "ListGroupCreate";
    /// <summary>
    /// ?e?t?H?[???I?u?W?F?N?g
    /// </summary>
    public Control m_Parent;
    private IContainer components;
    /// <summary>
    /// ?????{?^??
    /// </summary>
    private Button btnClose;
    private HelpProvider helpProvider1;
    /// <summary>
    /// ?W?????{?^??
    /// </summary>
    private Button btnJump;
    /// <summary>
    /// ?W?????R???{?{?M?W?F?N?g
    /// </summary>
    private BaseComboBoxNoEdit cmbJump;
    /// <summary>
    /// ?w???v?\????
    /// </summary>
    private RichTextBoxEx txtHelpText;
    /// <summary>
    /// ?R???X?g???N?^
    /// </summary>
    public HelpDisplay()
    {
      // Errors during setup are reported through SSCommon.MessageError, so a failure leaves a
      // partly set up form on screen instead of throwing to the caller.
      try
      {
        this.InitializeComponent();
        this.Text = LanguageData.HelpTitle;
        this.cmbJump.Font = new Font(SSCommon.g_DefaultFont, 9f);
        this.btnClose.Text = LanguageData.DlgCommonBtnClose;
        this.btnClose.Font = new Font(SSCommon.g_DefaultFont, 9f);
        this.btnJump.Text = LanguageData.HelpMove;
        this.btnJump.Font = new Font(SSCommon.g_DefaultFont, 9f);
        // The form can't shrink below the width of both buttons, the combo and one spare
        // close-button width, or below four button heights.
        this.MinimumSize = new Size(this.btnClose.Width * 2 + this.cmbJump.Width + this.btnJump.Width, this.btnClose.Height * 4);
        // The text box is placed using the form's outer size: 21 pixels narrower, with 60 pixels
        // plus one button height kept free below it for the bottom row. HelpDisplay_Resize repeats
        // the same arithmetic, so any change here must be made there too.
        this.txtHelpText.Size = new Size(this.Width - 21, this.Height - this.btnClose.Height - 60);
        this.cmbJump.Size = new Size(this.Width - this.btnJump.Width - this.btnClose.Width - 60, this.cmbJump.Height);
        // The close button sits 30 pixels in from the right edge, and the jump button sits 10
        // pixels right of the combo. Both share one vertical position, with the combo 8 pixels
        // lower.
        this.btnClose.Location = new Point(this.Width - this.btnClose.Width - 30, this.Height - this.btnClose.Height - 50);
        this.cmbJump.Location = new Point(this.cmbJump.Location.X, this.Height - this.btnClose.Height - 42);
        this.btnJump.Location = new Point(this.cmbJump.Location.X + this.cmbJump.Width + 10, this.Height - this.btnClose.Height - 50);
        this.btnClose.Click += new EventHandler(this.btnClose_Click);
        this.btnJump.Click += new EventHandler(this.btnJump_Click);
        this.FormClosing += new FormClosingEventHandler(this.HelpDisplay_FormClosing);
        this.Resize += new EventHandler(this.HelpDisplay_Resize);
        // The text box is not anchored to the bottom, so its height is set by hand in
        // HelpDisplay_Resize while its width follows the form through the anchors.
        this.txtHelpText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        SSCommon.SetControlText(this.Controls, this.Name);
      }
      catch (Exception ex)
      {
        SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
      }
    }
    /// <summary>
    /// ?w???v????Z?b?g
    /// </summary>
    /// <param name="grObjGrid">?O???b?h</param>
    public void SetHelpText(C1FlexGrid grObjGrid)
    {
      try
      {
        // With no selected column there is nothing to look up, so the current help text and links
        // are left as they are.
        if (grObjGrid.ColSel < 0)
          return;
        string name = grObjGrid.Cols[grObjGrid.ColSel].Name;
        string[] aryStrDisp = new string[1];
        int[] aryIntHeadPos = new int[8];
        int[] aryIntLinkPos = new int[0];
        // Link state from the previous column is cleared here, because MakeLinkData only appends
        // to aryJumpKey and the combo.
        this.aryJumpKey = null;
        this.cmbJump.Items.Clear();
        this.btnJump.Enabled = false;
        bool blnFound = ListHelpData.HelpDataList.ContainsKey(name);
        if (!blnFound)
        {
          // Trailing "_" segments are dropped until a key matches. For example, "SI_NODE_NAME_2"
          // is tried as "SI_NODE_NAME" and then as "SI_NODE". The search stops when no underscore
          // is left past the first character.
          while (!blnFound)
          {
            int iPos = name.LastIndexOf("_");
            if (iPos > 0)
            {
              name = name.Substring(0, iPos);
              blnFound = ListHelpData.HelpDataList.ContainsKey(name);
            }
            else
              break;
          }
        }
        SSCommon.WriteLog("Debug::HelpDisplay::" + MethodBase.GetCurrentMethod().Name + "::strColName=[" + name + "]");
        if (blnFound)
        {
          // aryIntHeadPos holds pairs of (heading start offset, heading length) for the four
          // sections, in characters of the final text. The offsets count one character for each
          // line break.
          this.Text = LanguageData.HelpTitle + " - [" + ListHelpData.HelpDataList[name].NodeName + "]";
          int iDescRow = 0;
          string[] aryRowSeparator = new string[1]
          {
            "%%%"
          };
          aryStrDisp.SetValue(LanguageData.HelpDesc, iDescRow);
          // Each help field uses "%%%" to split its text into display rows.
          string[] aryStrDesc = ListHelpData.HelpDataList[name].Description.Split(aryRowSeparator, StringSplitOptions.None);
          aryIntHeadPos[0] = 0;
          aryIntHeadPos[1] = LanguageData.HelpDesc.Length;
          // MakeLinkData writes the description rows starting below the heading and leaves
          // iDescRow on the next free row. It also sets aryIntHeadPos[2] to the character offset
          // where the value heading will start.
          this.MakeLinkData(aryIntHeadPos[0], aryIntHeadPos[1], ref aryIntHeadPos[2], ref iDescRow, aryStrDesc, ref aryStrDisp, ref aryIntLinkPos);
          // The free row becomes a blank separator line. The +2 inside MakeLinkData counts this
          // line's break together with the heading's own break.
          Array.Resize<string>(ref aryStrDisp, iDescRow + 1);
          aryStrDisp.SetValue(string.Empty, iDescRow);
          int iValueRow = iDescRow + 1;
          Array.Resize<string>(ref aryStrDisp, iValueRow + 1);
          aryStrDisp.SetValue(LanguageData.HelpValue, iValueRow);
          string[] aryStrValue = ListHelpData.HelpDataList[name].Value.Split(aryRowSeparator, StringSplitOptions.None);
          aryIntHeadPos[3] = LanguageData.HelpValue.Length;
          this.MakeLinkData(aryIntHeadPos[2], aryIntHeadPos[3], ref aryIntHeadPos[4], ref iValueRow, aryStrValue, ref aryStrDisp, ref aryIntLinkPos);
          Array.Resize<string>(ref aryStrDisp, iValueRow + 1);
          aryStrDisp.SetValue(string.Empty, iValueRow);
          int iInitRow = iValueRow + 1;
          Array.Resize<string>(ref aryStrDisp, iInitRow + 1);
          aryStrDisp.SetValue(LanguageData.HelpInit, iInitRow);
          string[] aryStrInit = ListHelpData.HelpDataList[name].Initial.Split(aryRowSeparator, StringSplitOptions.None);
          aryIntHeadPos[5] = LanguageData.HelpInit.Length;
          this.MakeLinkData(aryIntHeadPos[4], aryIntHeadPos[5], ref aryIntHeadPos[6], ref iInitRow, aryStrInit, ref aryStrDisp, ref aryIntLinkPos);
          Array.Resize<string>(ref aryStrDisp, iInitRow + 1);
          aryStrDisp.SetValue(string.Empty, iInitRow);
          int iRemarkRow = iInitRow + 1;
          Array.Resize<string>(ref aryStrDisp, iRemarkRow + 1);
          aryStrDisp.SetValue(LanguageData.HelpRemark, iRemarkRow);
          string[] aryStrRemark = ListHelpData.HelpDataList[name].Remark.Split(aryRowSeparator, StringSplitOptions.None);
          aryIntHeadPos[7] = LanguageData.HelpRemark.Length;
          int iAfterSize = 0;
          // The remark section is last, so the offset returned in iAfterSize isn't needed.
          this.MakeLinkData(aryIntHeadPos[6], aryIntHeadPos[7], ref iAfterSize, ref iRemarkRow, aryStrRemark, ref aryStrDisp, ref aryIntLinkPos);
          // The first link is selected so the jump button works at once.
          if (this.cmbJump.Items.Count != 0)
          {
            this.cmbJump.SelectedIndex = 0;
            this.btnJump.Enabled = true;
          }
        }
        else
        {
          this.Text = LanguageData.HelpTitle;
          // Without a help entry, only the four headings are shown, with a blank line after each
          // of the first three. Each next start is the previous start plus its length plus 2 (its
          // own line break and the blank line's). For example, a 4-character description heading
          // puts the value heading at offset 6.
          Array.Resize<string>(ref aryStrDisp, 7);
          aryIntHeadPos[0] = 0;
          aryStrDisp.SetValue(LanguageData.HelpDesc, 0);
          aryIntHeadPos[1] = LanguageData.HelpDesc.Length;
          aryStrDisp.SetValue(string.Empty, 1);
          aryIntHeadPos[2] = aryIntHeadPos[1] + 2;
          aryStrDisp.SetValue(LanguageData.HelpValue, 2);
          aryIntHeadPos[3] = LanguageData.HelpValue.Length;
          aryStrDisp.SetValue(string.Empty, 3);
          aryIntHeadPos[4] = aryIntHeadPos[2] + aryIntHeadPos[3] + 2;
          aryStrDisp.SetValue(LanguageData.HelpInit, 4);
          aryIntHeadPos[5] = LanguageData.HelpInit.Length;
          aryStrDisp.SetValue(string.Empty, 5);
          aryIntHeadPos[6] = aryIntHeadPos[4] + aryIntHeadPos[5] + 2;
          aryStrDisp.SetValue(LanguageData.HelpRemark, 6);
          aryIntHeadPos[7] = LanguageData.HelpRemark.Length;
        }
        // The combo is usable only when at least one link was found.
        this.cmbJump.Enabled = this.cmbJump.Items.Count != 0;
        this.txtHelpText.Font = new Font(SSCommon.g_DefaultFont, 9f);
        // The whole existing text is reset to regular before new lines are assigned, so that bold
        // formatting from the previous column doesn't stay on the new text.
        this.txtHelpText.Select(0, this.txtHelpText.TextLength);
        this.txtHelpText.SelectionFont = new Font(this.txtHelpText.Font, FontStyle.Regular);
        this.txtHelpText.Lines = aryStrDisp;
        // Each heading is set bold and the body up to the next heading start is set back to
        // regular. The body length is the next start minus (this start plus the heading length).
        this.txtHelpText.Select(aryIntHeadPos[0], aryIntHeadPos[1]);
        this.txtHelpText.SelectionFont = new Font(this.txtHelpText.Font, FontStyle.Bold);
        this.txtHelpText.Select(aryIntHeadPos[0] + aryIntHeadPos[1], aryIntHeadPos[2] - (aryIntHeadPos[0] + aryIntHeadPos[1]));
        this.txtHelpText.SelectionFont = new Font(this.txtHelpText.Font, FontStyle.Regular);
        this.txtHelpText.Select(aryIntHeadPos[2], aryIntHeadPos[3]);
        this.txtHelpText.SelectionFont = new Font(this.txtHelpText.Font, FontStyle.Bold);
        this.txtHelpText.Select(aryIntHeadPos[2] + aryIntHeadPos[3], aryIntHeadPos[4] - (aryIntHeadPos[2] + aryIntHeadPos[3]));
        this.txtHelpText.SelectionFont = new Font(this.txtHelpText.Font, FontStyle.Regular);
        this.txtHelpText.Select(aryIntHeadPos[4], aryIntHeadPos[5]);
        this.txtHelpText.SelectionFont = new Font(this.txtHelpText.Font, FontStyle.Bold);
        this.txtHelpText.Select(aryIntHeadPos[4] + aryIntHeadPos[5], aryIntHeadPos[6] - (aryIntHeadPos[4] + aryIntHeadPos[5]));
        this.txtHelpText.SelectionFont = new Font(this.txtHelpText.Font, FontStyle.Regular);
        this.txtHelpText.Select(aryIntHeadPos[6], aryIntHeadPos[7]);
        this.txtHelpText.SelectionFont = new Font(this.txtHelpText.Font, FontStyle.Bold);
        // The remark body has no next heading, so it is selected from its start to the end of the
        // text.
        this.txtHelpText.Select(aryIntHeadPos[6] + aryIntHeadPos[7], this.txtHelpText.TextLength);
        this.txtHelpText.SelectionFont = new Font(this.txtHelpText.Font, FontStyle.Regular);
        // Link pairs in aryIntLinkPos line up one to one with the combo items: item i uses start
        // [2i] and length [2i+1].
        for (int index = 0; index < this.cmbJump.Items.Count; ++index)
        {
          this.txtHelpText.Select(aryIntLinkPos[index * 2], aryIntLinkPos[index * 2 + 1]);
          this.txtHelpText.SelectionColor = this.Link_Color;
        }
      }
      catch (Exception ex)
      {
        // Unlike the event handlers, this method logs and rethrows, so the caller decides how to
        // report the failure.
        SSCommon.WriteLog("Exception::HelpDisplay::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
        throw;
      }
    }
    /// <summary>
    /// ?w???v???[????
    /// </summary>
    /// <param name="iBeforeSize">?O?T?C?Y</param>
    /// <param name="iHeaderSize">?w?b?_???T?C?Y</param>
    /// <param name="iAfterSize">?????T?C?Y</param>
    /// <param name="iRow">?s??</param>
    /// <param name="aryStrChk">?`?F?b?N???閼O??</param>
    /// <param name="aryStrDisp">?\????</param>
    /// <param name="aryIntLinkPos">?????N???W</param>
    private void MakeLinkData(int iBeforeSize, int iHeaderSize, ref int iAfterSize, ref int iRow, string[] aryStrChk, ref string[] aryStrDisp, ref int[] aryIntLinkPos)
    {
      try
      {
        // Rows start one line below the heading, which the caller has already placed at iRow.
        iRow = iRow + 1;
        // This is the heading end plus its line break plus one extra character for the blank line
        // that follows the section. So while the loop runs, a row's true start is iAfterSize - 1.
        iAfterSize = iBeforeSize + iHeaderSize + 2;
        for (int iChk = 0; iChk < aryStrChk.Length; ++iChk)
        {
          // A row marks links as text###label$$$key###text. Splitting on "###" puts plain text at
          // even indices and link parts at odd indices.
          string[] aryStrLink = aryStrChk[iChk].Split(this.aryLinkSeparator, StringSplitOptions.None);
          if (aryStrLink.Length > 1)
          {
            string[] aryStrLabelKey = null;
            aryStrChk[iChk] = string.Empty;
            int iLinkStart = aryIntLinkPos.Length;
            int iPart = 0;
            // aryIntLinkPos always holds whole pairs, so its length is even, and the test passes
            // only when the row split into an odd number of parts, meaning every link is closed.
            // Any other row is logged and shown without links.
            if ((aryIntLinkPos.Length + (aryStrLink.Length - 1)) % 2 == 0)
            {
              Array.Resize<int>(ref aryIntLinkPos, aryIntLinkPos.Length + (aryStrLink.Length - 1));
              // The first link starts at the row start plus the length of the text before it.
              // Example: a row starting at 100 holding "see ###Foo$$$KEY### here" shows "see Foo
              // here", with a link at 104 and length 3.
              aryIntLinkPos[iLinkStart] = iAfterSize - 1;
              for (iPart = 0; iPart < aryStrLink.Length - 1; iPart += 2)
              {
                aryStrChk[iChk] = aryStrChk[iChk] + aryStrLink[iPart];
                aryIntLinkPos[iLinkStart + iPart] += aryStrLink[iPart].Length;
                if (iPart != 0)
                  aryIntLinkPos[iLinkStart + iPart] += aryIntLinkPos[iLinkStart + iPart - 1] + aryIntLinkPos[iLinkStart + iPart - 2];
                aryStrLabelKey = aryStrLink[iPart + 1].Split(this.aryDataSeparator, StringSplitOptions.None);
                aryStrChk[iChk] = aryStrChk[iChk] + aryStrLabelKey[0];
                // Only the label stays in the shown text. The part after "$$$" becomes the jump
                // key that belongs to this combo item.
                aryIntLinkPos[iLinkStart + iPart + 1] = aryStrLabelKey[0].Length;
                if (this.aryJumpKey == null)
                  Array.Resize<string>(ref this.aryJumpKey, 1);
                else
                  Array.Resize<string>(ref this.aryJumpKey, this.aryJumpKey.Length + 1);
                this.aryJumpKey[this.aryJumpKey.Length - 1] = aryStrLabelKey[1];
                this.cmbJump.Items.Add(aryStrLabelKey[0]);
              }
            }
            else
              SSCommon.WriteLog("Error::HelpDisplay::" + MethodBase.GetCurrentMethod().Name + "::LinkNG=[" + aryStrLink[iPart] + "]");
            // After a good loop, iPart points at the trailing text after the last link. On a
            // malformed row it is 0, so only the leading text is kept.
            aryStrChk[iChk] = aryStrChk[iChk] + aryStrLink[iPart];
          }
          Array.Resize<string>(ref aryStrDisp, iRow + 1);
          aryStrDisp.SetValue(aryStrChk[iChk], iRow);
          // The next row starts after this row's shown text and its line break.
          iAfterSize += aryStrChk[iChk].Length + 1;
          ++iRow;
        }
      }
      catch (Exception ex)
      {
        // Failures here are reported as messages, and the rows and links already added stay in
        // place.
        SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
      }
    }
    /// <summary>
    /// ?w???v?H?[?????N???[?Y?C?x???g
    /// </summary>
    /// <param name="sender">?I?u?W?F?N?g</param>
    /// <param name="e">?C?x???g</param>
    private void HelpDisplay_FormClosing(object sender, FormClosingEventArgs e)
    {
      // The shared reference to the help window in SSCommon is cleared so it no longer points at a
      // form that is closing.
      SSCommon.frmHelp = null;
    }
    /// <summary>
    /// ?????{?^???N???b?N?C?x???g
    /// </summary>
    /// <param name="sender">?I?u?W?F?N?g</param>
    /// <param name="e">?C?x???g</param>
    private void btnClose_Click(object sender, EventArgs e)
    {
      try
      {
        this.Close();
      }
      catch (Exception ex)
      {
        SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
      }
    }
    /// <summary>
    /// ?????C?x???g
    /// </summary>
    /// <param name="sender">?I?u?W?F?N?g</param>
    /// <param name="e">?C?x???g</param>
    private void HelpDisplay_Resize(object sender, EventArgs e)
    {
      try
      {
        Control control = (Control) sender;
        // The sender is this form, since the handler is attached to its own Resize event. The
        // offsets are the same as in the constructor.
        this.txtHelpText.Height = control.Height - this.btnClose.Height - 60;
        this.cmbJump.Size = new Size(control.Width - this.btnJump.Width - this.btnClose.Width - 60, this.cmbJump.Height);
        this.btnClose.Location = new Point(control.Width - this.btnClose.Width - 30, control.Height - this.btnClose.Height - 50);
        this.cmbJump.Location = new Point(this.cmbJump.Location.X, control.Height - this.btnClose.Height - 42);
        this.btnJump.Location = new Point(this.cmbJump.Location.X + this.cmbJump.Width + 10, control.Height - this.btnClose.Height - 50);
      }
      catch (Exception ex)
      {
        SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
      }
    }
    /// <summary>
    /// ?W?????{?^???N???b?N?C?x???g
    /// </summary>
    /// <param name="sender">?I?u?W?F?N?g</param>
    /// <param name="e">?C?x???g</param>
    private void btnJump_Click(object sender, EventArgs e)
    {
      // The connection is declared outside the try so that finally can close it. It stays null on
      // paths that never open the database.
      SQLiteConnection connection = null;
      try
      {
        SSCommon.WriteLog("Response::HelpDisplay::" + MethodBase.GetCurrentMethod().Name + "::START");
        string jumpKey;
        // When m_Parent has no parent control, the only jump handled is the location key, which
        // calls LocationCreate on m_Parent as an IPTermAddressCreate. Other keys do nothing on
        // this path.
        if (this.m_Parent.Parent == null)
        {
          jumpKey = this.aryJumpKey[this.cmbJump.SelectedIndex];
          if (jumpKey == "SI_NODE_LOCATION")
            ((IPTermAddressCreate) this.m_Parent).LocationCreate();
        }
        else
        {
          Parent parent = null;
          // A control hosted inside the ListGroupCreate container sits one level deeper, so the
          // owning Parent form is found from the grandparent instead of the parent.
          parent = !this.m_Parent.Parent.Name.Equals(GROUP_LIST_NAME) ? (Parent) this.m_Parent.Parent.FindForm() : (Parent) this.m_Parent.Parent.Parent.FindForm();
          if (MainDataList.TreeMenuNodes.ContainsKey(this.aryJumpKey[this.cmbJump.SelectedIndex]))
          {
            connection = SQLCommon.OpenDataBese(true);
            bool blnFound = false;
            // The tree is searched two levels deep, over groups and then their child nodes, for a
            // node whose name equals the jump key. Selecting that node and calling SwitchChildForm
            // shows its screen.
            for (int iGroup = 0; iGroup < parent.SysConfTreeMenu.Nodes.Count; ++iGroup)
            {
              for (int iNode = 0; iNode < parent.SysConfTreeMenu.Nodes[iGroup].Nodes.Count; ++iNode)
              {
                if (parent.SysConfTreeMenu.Nodes[iGroup].Nodes[iNode].Name.Equals(this.aryJumpKey[this.cmbJump.SelectedIndex]))
                {
                  parent.SysConfTreeMenu.SelectedNode = parent.SysConfTreeMenu.Nodes[iGroup].Nodes[iNode];
                  parent.SysConfTreeMenu.Focus();
                  parent.SwitchChildForm(connection);
                  blnFound = true;
                  break;
                }
              }
              if (blnFound)
                break;
            }
            // A key known to MainDataList.TreeMenuNodes but absent from the tree is only logged.
            if (!blnFound)
              SSCommon.WriteLog("Error::HelpDisplay::" + MethodBase.GetCurrentMethod().Name + "::pForm.SysConfTreeMenu=[" + this.aryJumpKey[this.cmbJump.SelectedIndex] + "] Nothing");
          }
          else
          {
            jumpKey = this.aryJumpKey[this.cmbJump.SelectedIndex];
            // The one key handled outside the tree menu opens the camera address list directly.
            // NodeSelectFormChange is set on the parent before SwitchShowChildForm is called.
            if (jumpKey == "SI_OTHER_PRODUCT_BOOK")
            {
              connection = SQLCommon.OpenDataBese(true);
              parent.NodeSelectFormChange = true;
              parent.SwitchShowChildForm(new ListNetworkCameraAddressCreate(connection), SupportTool.Commons.SSConst.MainPanel.Camera);
            }
            else
              SSCommon.WriteLog("Error::HelpDisplay::" + MethodBase.GetCurrentMethod().Name + "::MainDataList.TreeMenuNodes=[" + this.aryJumpKey[this.cmbJump.SelectedIndex] + "] Nothing");
          }
        }
      }
      catch (Exception ex)
      {
        SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
      }
      finally
      {
        // The connection is closed on every path, including after an exception. The END log line
        // pairs with the START log line above.
        SQLCommon.CloseDataBese(ref connection);
        SSCommon.WriteLog("Response::HelpDisplay::" + MethodBase.GetCurrentMethod().Name + "::END");
      }
    }
    /// <summary>
    /// C?????????????
    /// </summary>
    /// <param name="disposing">?}?l?[?W?I?u?W?F?N?g?g?p?t???O</param>
    protected override void Dispose(bool disposing)
    {
      // components is disposed only when disposing is true, that is, for a call from Dispose()
      // rather than from a finalizer.
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }
    /// <summary>
    /// Sets the form's initial layout, which the constructor then resizes and relabels. It stays on
    /// top of other windows, and Escape triggers the close button because btnClose is the
    /// CancelButton.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (HelpDisplay));
      this.btnClose = new Button();
      this.helpProvider1 = new HelpProvider();
      this.btnJump = new Button();
      this.cmbJump = new BaseComboBoxNoEdit();
      this.txtHelpText = new RichTextBoxEx();
      this.SuspendLayout();
      this.btnClose.AutoSize = true;
      this.btnClose.DialogResult = DialogResult.Cancel;
      this.btnClose.Location = new Point(320, 338);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new Size(70, 33);
      this.btnClose.TabIndex = 0;
      this.btnClose.Text = "閉じる";
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnJump.AutoSize = true;
      this.btnJump.Enabled = false;
      this.btnJump.Location = new Point(180, 338);
      this.btnJump.Name = "btnJump";
      this.btnJump.Size = new Size(91, 32);
      this.btnJump.TabIndex = 3;
      this.btnJump.Text = "関連項目移動";
      this.btnJump.UseVisualStyleBackColor = true;
      this.cmbJump.BackColor = Color.White;
      this.cmbJump.DrawMode = DrawMode.OwnerDrawFixed;
      this.cmbJump.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbJump.FormattingEnabled = true;
      this.cmbJump.KeyName = "";
      this.cmbJump.Location = new Point(10, 344);
      this.cmbJump.Name = "cmbJump";
      this.cmbJump.Size = new Size(150, 20);
      this.cmbJump.TabIndex = 2;
      this.txtHelpText.BackColor = Color.White;
      this.txtHelpText.Cursor = Cursors.Default;
      this.txtHelpText.Location = new Point(2, 2);
      this.txtHelpText.Name = "txtHelpText";
      this.txtHelpText.ReadOnly = true;
      this.txtHelpText.ScrollBars = RichTextBoxScrollBars.ForcedVertical;
      this.txtHelpText.Size = new Size(394, 327);
      this.txtHelpText.TabIndex = 1;
      this.txtHelpText.Text = "";
      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.CancelButton = (IButtonControl) this.btnClose;
      this.ClientSize = new Size(404, 382);
      this.Controls.Add((Control) this.cmbJump);
      this.Controls.Add((Control) this.btnJump);
      this.Controls.Add((Control) this.btnClose);
      this.Controls.Add((Control) this.txtHelpText);
      this.Icon = (Icon) componentResourceManager.GetObject("$this.Icon");
      this.MinimumSize = new Size(420, 38);
      this.Name = "HelpDisplay";
      this.Text = "ヘルプ";
      this.TopMost = true;
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
