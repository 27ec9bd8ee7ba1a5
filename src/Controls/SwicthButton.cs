/*
 * Two-way selector whose pair of button-styled radio buttons chooses between a list side and a
 * terminal side. Two private flags record the chosen side. Mouse presses go through
 * ShowSystemList, which updates the flags first and then the buttons. The CheckedChanged handlers
 * push any change that arrives without that marking back to the flags. ShowSystemList waits until
 * a handler has cleared a busy flag, then raises the public CheckedChanged event unless CodeExec
 * has turned it off.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class SwicthButton : UserControl
    {
        /// <summary>
        /// Flags recording which side is selected; every writer in this class sets them opposite to
        /// each other.
        /// </summary>
        private bool m_Terminal;
        private bool m_List;

        /// <summary>
        /// Set just before this class changes a button itself, so the next change handler accepts
        /// the new state and clears the mark instead of reverting it.
        /// </summary>
        private bool m_Click;
        /// <summary>
        /// Busy flag raised before a programmatic Checked change and cleared by either change
        /// handler; ShowSystemList spins until it drops.
        /// </summary>
        private bool m_Processing;
        /// <summary>
        /// When false, ShowSystemList still switches the buttons but does not raise CheckedChanged.
        /// </summary>
        private bool m_Exec = true;

        public event EventHandler CheckedChanged;

        public bool CodeExec
        {
            set
            {
                m_Exec = value;
            }
        }

        public bool CheckedTerminal
        {
            get
            {
                return m_Terminal;
            }
        }

        public bool CheckedList
        {
            get
            {
                return m_List;
            }
        }

        public bool ShowTerminal
        {
            // Changes only the flags, not the buttons: true selects terminal, false selects list.
            // A later change handler sets any button whose state disagrees back to these flags.
            set
            {
                if (value)
                {
                    m_Terminal = true;
                    m_List = false;
                }
                else
                {
                    m_Terminal = false;
                    m_List = true;
                }
            }
        }

        public SwicthButton()
        {
            InitializeComponent();

            InitializeFontAndLabelText();

            // Checked before the handlers are attached below, so this initial selection runs no
            // handler code; the flags are then set to match it.
            rbList.Checked = true;

            m_List = true;
            m_Terminal = false;

            rbList.CheckedChanged += rbList_CheckedChanged;
            rbTerminal.CheckedChanged += rbTerminal_CheckedChanged;

            rbList.MouseDown += List_MouseDown;
            rbTerminal.MouseDown += Terminal_MouseDown;
        }

        /// <summary>
        /// Fontとラベルのテキストを初期化
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            try
            {
                this.rbList.Font 
                    = new Font(SSCommon.g_DefaultFont, 11.25F, System.Drawing.FontStyle.Bold);
                this.rbTerminal.Font 
                    = new Font(SSCommon.g_DefaultFont, 11.25F, System.Drawing.FontStyle.Bold);

                this.rbList.Text = SSConstLanguage.LanguageData.CmnBtnList;
                this.rbTerminal.Text = SSConstLanguage.LanguageData.CmnBtnTerminal;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name,
                                      System.Reflection.MethodBase.GetCurrentMethod().Name,
                                      ex);
            }
        }

        /// <summary>
        /// True selects the list side and false the terminal side. Nothing happens when that side's
        /// button is already checked, so repeated presses on the selected button raise no event.
        /// </summary>
        public void ShowSystemList(bool tblnFlag)
        {
            try
            {
                if (tblnFlag)
                {
                    if (!rbList.Checked)
                    {
                        // The flags are set before the Checked assignment so the handler finds
                        // them matching. Because the button was unchecked, the assignment changes
                        // the value and raises the handler, which clears m_Processing and ends the
                        // wait below.
                        m_Click = true;
                        m_Processing = true;

                        m_List = true;
                        m_Terminal = false;
                        rbList.Checked = true;

                        while (m_Processing)
                        {
                            System.Threading.Thread.Sleep(10);
                        }

                        // If the other button is still checked after the first change, it is
                        // cleared here, again waiting for its handler.
                        if (rbTerminal.Checked)
                        {
                            m_Click = true;
                            m_Processing = true;

                            rbTerminal.Checked = false;

                            while (m_Processing)
                            {
                                System.Threading.Thread.Sleep(10);
                            }
                        }

                        if (m_Exec)
                        {
                            // Raised with null sender and arguments, so subscribers must read
                            // CheckedList or CheckedTerminal for the new state.
                            CheckedChanged(null, null);
                        }
                    }
                }
                else
                {
                    if (!rbTerminal.Checked)
                    {
                        m_Click = true;
                        m_Processing = true;

                        m_Terminal = true;
                        m_List = false;
                        rbTerminal.Checked = true;

                        while (m_Processing)
                        {
                            System.Threading.Thread.Sleep(10);
                        }

                        if (rbList.Checked)
                        {
                            m_Click = true;
                            m_Processing = true;

                            rbList.Checked = false;

                            while (m_Processing)
                            {
                                System.Threading.Thread.Sleep(10);
                            }
                        }

                        if (m_Exec)
                        {
                            CheckedChanged(null, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name,
                                      System.Reflection.MethodBase.GetCurrentMethod().Name,
                                      ex);
            }
        }

        /// <summary>
        /// Accepts a change that matches m_List, or one this class marked with m_Click, and
        /// consumes the mark. Any other change is undone by setting Checked back to m_List, which
        /// raises this handler again, now matching. In every case it clears m_Processing.
        /// </summary>
        private void rbList_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!(m_List == rbList.Checked) && !m_Click)
                {
                    rbList.Checked = m_List;
                }
                else
                {
                    m_Click = false;
                }

                m_Processing = false;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name,
                                      System.Reflection.MethodBase.GetCurrentMethod().Name,
                                      ex);
            }
        }

        /// <summary>
        /// Same rule as the list handler, checked against m_Terminal.
        /// </summary>
        private void rbTerminal_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!(m_Terminal == rbTerminal.Checked) && !m_Click)
                {
                    rbTerminal.Checked = m_Terminal;
                }
                else
                {
                    m_Click = false;
                }

                m_Processing = false;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name,
                                      System.Reflection.MethodBase.GetCurrentMethod().Name,
                                      ex);
            }
        }

        /// <summary>
        /// Runs on mouse press, before the radio button's own click handling, so the flags already
        /// name the new side when that click changes Checked.
        /// </summary>
        private void List_MouseDown(object sender, MouseEventArgs e)
        {
            ShowSystemList(true);
        }

        private void Terminal_MouseDown(object sender, MouseEventArgs e)
        {
            ShowSystemList(false);
        }
    }
}
