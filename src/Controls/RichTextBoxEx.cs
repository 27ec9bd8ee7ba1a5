/*
 * Lets the base RichTextBox set the cursor only on the first client-area WM_SETCURSOR after the
 * mouse enters, then swallows later ones. The Cursor setter bypasses this filter, and MouseLeave
 * re-arms it.
 */
using System;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    public class RichTextBoxEx : RichTextBox
    {
        protected static int WM_SETCURSOR = 0x0020; // https://docs.microsoft.com/en-us/windows/win32/menurc/wm-setcursor
        /// <summary>
        /// 変更フラグ
        /// </summary>
        private bool isCursorChanging;

        public override Cursor Cursor
        {
            get
            {
                return base.Cursor;
            }
            set
            {
                // While set, WndProc passes WM_SETCURSOR messages raised by the base setter
                // straight through.
                this.isCursorChanging = true;
                base.Cursor = value;
                this.isCursorChanging = false;
            }
        }

        /// <summary>
        /// True until the first client-area WM_SETCURSOR is forwarded; reset on mouse leave and on
        /// non-client hits.
        /// </summary>
        public bool bInit = true;

        public RichTextBoxEx()
            : base()
        {
            try
            {
                this.MouseLeave += new EventHandler(RichTextBox_MouseLeave);
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void RichTextBox_MouseLeave(object sender, EventArgs e)
        {
            bInit = true;
        }


        /// <summary>
        /// メッセージをオーバーライドし、カーソル変更時のイベントを横取りする。
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SETCURSOR && !this.isCursorChanging)
            {
                // The low word of LParam is the hit-test code; 1 is HTCLIENT, the client area.
                if ((int)(((long)m.LParam) & 0xFFFF) == 1)
                {
                    if (bInit)
                    {
                        bInit = false;
                    }
                    else
                    {
                        // Later client-area messages are swallowed, so the cursor set first stays.
                        m.Result = IntPtr.Zero;
                        return;
                    }
                }
                else
                {
                    // Outside the client area, such as on a scroll bar, the message is swallowed
                    // and the next client hit is forwarded again.
                    bInit = true;
                    m.Result = IntPtr.Zero;
                    return;
                }
            }
            base.WndProc(ref m);
        }
    }
}
