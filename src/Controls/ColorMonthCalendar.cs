/*
 * Extends the WinForms month calendar so that chosen weekdays, individual dates and today are
 * filled with colored rectangles drawn over the native control. A date change starts a short
 * timer, and the timer's tick invalidates the control. On each WM_PAINT message, WndProc lets the
 * base paint first and then calls OnPaint with a Graphics for the window. OnPaint works only in a
 * one-month layout: it probes the control with HitTest to find where the date grid starts and how
 * big one cell is. It then paints weekday, individual and today colors in that order through
 * DrawColor, which finds each date's cell and redraws its number.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SupportTool.Commons;

#endregion

namespace SupportTool.Controls
{
    #region ---------- ColorMonthCalendar ----------

    public class ColorMonthCalendar : MonthCalendar
    {
        #region ---------- 静的メンバ ----------

        //----- フィールド -----
        //----- プロパティ -----

        private const int DELAY_TIME = 500;

        /// <summary>
        /// Pixel step DrawColor uses when sampling the control with HitTest. A larger step makes
        /// fewer HitTest calls, but the found point can sit further inside a cell's edge.
        /// </summary>
        private const int POS_MOD = 3;

        #endregion

        #region ---------- 通常のメンバ ----------

        //----- フィールド -----

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Separate MonthCalendar instance that InitializeComponent creates and positions. The
        /// painting code works on the inherited control through this.HitTest, not on this instance.
        /// </summary>
        private System.Windows.Forms.MonthCalendar monthCalendar1;

        /// <summary>
        /// The overlay is drawn after base.WndProc, so the colored cells land on top of what the
        /// native control has just painted. The clip rectangle covers the whole control.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT)
            {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(base.Handle))
                {
                    System.Windows.Forms.PaintEventArgs e = new System.Windows.Forms.PaintEventArgs(g, new System.Drawing.Rectangle(0, 0, base.Width, base.Height));
                    OnPaint(e);
                }
            }
        }

        //保持用配列
        public List<DateTime> m_IndiList = new List<DateTime>();

        //保持用配列
        public List<DayOfWeek> m_WeekList = new List<DayOfWeek>();

        //今日の色
        private Color Today_Color = SSConst.m_Today;
        //個別の色
        private Color Indi_Color = SSConst.m_Individual;
        //曜日の色
        private Color Week_Color = SSConst.m_Weekly;

        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and OnTick_Timer can call
        /// Invalidate directly.
        /// </summary>
        Timer tm_timer = new Timer();

        #endregion

        public ColorMonthCalendar()
        {
            try
            {
                InitializeComponent();
                // A date change does not repaint directly. It starts tm_timer, and the Invalidate
                // comes from OnTick_Timer DELAY_TIME milliseconds later.
                DateChanged += new System.Windows.Forms.DateRangeEventHandler(MonthCalendar_DateChanged);
                this.FirstDayOfWeek = Day.Sunday;
                tm_timer.Tick += OnTick_Timer;
                tm_timer.Interval = DELAY_TIME;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 日付が変更された時の処理
        /// チラつき防止のためにタイマを動かす
        /// </summary>
        private void MonthCalendar_DateChanged(object sender, DateRangeEventArgs e)
        {
            tm_timer.Start();
        }

        /// <summary>
        /// タイマーイベント
        /// </summary>
        private void OnTick_Timer(object sender, EventArgs e)
        {
            // Stopping first makes the timer fire once per start, so one date change leads to one
            // Invalidate and one WM_PAINT pass through WndProc and OnPaint.
            tm_timer.Stop();
            //カレンダーを再描画する
            Invalidate();
        }

        /// <summary>
        /// 個別日付とbool設定されている通常日付にOnPaintを利用して色付けを行う。
        /// カレンダーのコントロールをそのままOverrideしている、デフォルトの色をNullにして、
        /// 本メソッドで色付けを行う
        /// </summary>
        /// <parma name="e"></parma>
        /// <returns>なし</returns>
        protected override void OnPaint(PaintEventArgs e)
        {
            //1か月表示の場合のみ実行する
            if (CalendarDimensions.Height == 1 && CalendarDimensions.Width == 1)
            {
                //個別日付保管用にリスト再作成
                List<DateTime> m_Indi_List = new List<DateTime>();

                //現在時刻取得
                DateTime tmpTime = DateTime.Today;
                //表示されている範囲を取得
                SelectionRange viewDisplayRange = this.GetDisplayRange(false);
                //曜日欄を通過したかどうかの印
                bool blFirst = false;
                //今月表示する日付だけフィルタ
                foreach (DateTime iTmpFilterDate in m_IndiList)
                {
                    // Kept dates must not be earlier than the first visible cell and must share
                    // SelectionStart's month number.
                    if (iTmpFilterDate >= viewDisplayRange.Start)
                    {
                        if (iTmpFilterDate.Month == SelectionStart.Month)
                        {
                            m_Indi_List.Add(iTmpFilterDate);
                        }
                    }
                }

                //色付け条件の日付絞り込みを行う
                if (m_WeekList.Count > 0 ||
                    m_Indi_List.Count > 0 ||
                    (tmpTime >= viewDisplayRange.Start && tmpTime <= viewDisplayRange.End))
                {

                    // Scans right along the control's vertical middle until HitTest reports a date
                    // cell, which gives the x where the grid starts. iWidth holds half the control
                    // height and is used as a y coordinate. If no cell is found, the scan stops at
                    // Width.
                    int iLeftMargin = 0;
                    int iWidth = this.Height / 2;
                    while (HitTest(iLeftMargin, iWidth).HitArea != HitArea.PrevMonthDate
                        && HitTest(iLeftMargin, iWidth).HitArea != HitArea.Date)
                    {
                        iLeftMargin++;
                        if (iLeftMargin >= this.Width)
                        {
                            break;
                        }
                    }


                    //横方向のX（カレンダーディスプレイ左）
                    int iStaturPosX = iLeftMargin;
                    //縦方向のY（カレンダーディスプレイ上）
                    int iStaturPosY = 0;

                    //日付のエリアが見つかるまで縦方向に探す
                    while (HitTest(iStaturPosX, iStaturPosY).HitArea != HitArea.Date
                        && iStaturPosY < this.Height)
                    {
                        // Moving down from the top at that x, the scan has to cross the
                        // day-of-week header before it reaches the first date row, and blFirst
                        // records that crossing.
                        if (HitTest(iStaturPosX, iStaturPosY).HitArea == HitArea.DayOfWeek)
                        {
                            blFirst = true;
                        }

                        iStaturPosY++;

                        //縦軸のループ実行、日付のエリアなので抜ける
                        if (HitTest(iStaturPosX, iStaturPosY).HitArea == HitArea.Date)
                        {
                            break;
                        }
                    }

                    //念のため退避の手段を講じる
                    if (!blFirst)
                    {
                        // Without a crossed header row, the found point is not taken as the grid's
                        // first date cell, so nothing is drawn in this paint.
                        return;
                    }

                    //日付を取り出す
                    DateTime dtselectedStartDate = HitTest(iStaturPosX, iStaturPosY).Time;

                    //会得した時刻を横に動かしたら同じ日になるまでのループ
                    int A_X = 0;
                    // A_X and B_X measure one date cell by stepping right, then down, from its
                    // top-left pixel until HitTest returns a different date.
                    int B_X = 0;

                    //同じ日付が続く幅を取得する。ループを抜けた段階で1つ多いので最後に1引く
                    while (dtselectedStartDate == HitTest(iStaturPosX + A_X, iStaturPosY).Time)
                    {
                        A_X++;
                        if (A_X > this.Width)
                        {
                            break;
                        }
                    }

                    // Example: if offsets 0 to 23 hit the same date and offset 24 hits the next
                    // one, the loop leaves with A_X = 24, and this line makes it 23.
                    A_X--;

                    while (dtselectedStartDate == HitTest(iStaturPosX, iStaturPosY + B_X).Time)
                    {

                        B_X++;
                        if (B_X > this.Height)
                        {
                            break;
                        }
                    }

                    // B_X likewise becomes the last y offset inside the cell. Both values go to
                    // DrawColor as the fill width and height.
                    B_X--;


                    //彩色ルーチンの呼び出し

                    DateTime tmpDate;

                    //1日を取り出す

                    if (SelectionStart.Day != 1)
                    {
                        //キャストすると誤差発生するので日付計算させてみる。
                        tmpDate = SelectionStart.AddDays((SelectionStart.Day - 1) * -1);

                    }
                    else
                    {
                        // Either branch leaves tmpDate on day 1 of SelectionStart's month. For a
                        // SelectionStart on the 15th, AddDays(-14) gives the 1st.
                        tmpDate = SelectionStart;
                    }

                    //曜日彩色
                    using (Brush brush = new SolidBrush(this.Week_Color))
                    {
                        // Walks every day of the shown month. Dates that are also individual dates
                        // are skipped here, so only the individual color appears on them.
                        for (DateTime d = tmpDate; d.Month == SelectionStart.Month; d = d.AddDays(1))
                        {
                            if (m_WeekList.Contains(d.DayOfWeek) && !m_Indi_List.Contains(d))
                            {
                                DrawColor(e.Graphics, brush, FontStyle.Regular, d, A_X, B_X, iLeftMargin);
                            }
                        }
                    }
                    //個別日付彩色
                    using (Brush brush = new SolidBrush(this.Indi_Color))
                    {
                        foreach (DateTime dt in m_Indi_List)
                        {
                            // Today is left out here because it is painted last with Today_Color.
                            // That last pass also paints over a weekday fill on today.
                            if (dt != tmpTime)
                            {
                                DrawColor(e.Graphics, brush, FontStyle.Regular, dt, A_X, B_X, iLeftMargin);
                            }
                        }
                    }
                    //該当日付彩色
                    if (tmpTime >= viewDisplayRange.Start &&
                        tmpTime <= viewDisplayRange.End && tmpTime.Month == SelectionStart.Month)
                    {
                        using (Brush brush = new SolidBrush(this.Today_Color))
                        {
                            DrawColor(e.Graphics, brush, FontStyle.Regular, tmpTime, A_X, B_X, iLeftMargin);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 日付にるすとカラーを付け、文字列を描写する
        /// </summary>
        /// <parma name="graphics">Onpaintのイベント引数</parma>
        /// <parma name="brush">描写する文字色</parma>
        /// <parma name="style">描写する文字列のフォント</parma>
        /// <parma name="date">塗る日付</parma>
        /// <parma name="iRectWidth">横の塗りの幅</parma>
        /// <parma name="iRectHeight">縦の塗りの高さ</parma>
        /// <parma name="iLeftMargin">表示する左側の色づけ開始の座標</parma>
        /// <returns>なし</returns>
        private void DrawColor(Graphics graphics, Brush brush, FontStyle style, DateTime date, int iRectWidth, int iRectHeight, int iLeftMargin)
        {
            try
            {
                HitTestInfo hit;
                Rectangle bounds;

                // Set once the cell has been painted, so the scan ends at the first match instead
                // of repainting at every sampled point inside the cell.
                bool blNotThrou = false;
                //範囲の特定
                for (int x = iLeftMargin; x <= this.Width; x += POS_MOD)
                {
                    for (int y = 0; y <= this.Height; y += POS_MOD)
                    {
                        //ここで塗る
                        hit = this.HitTest(x, y);
                        // Sampling runs x outer, y inner, so the first match is the leftmost
                        // sampled column touching the cell and its topmost sampled point. That
                        // point can lie up to POS_MOD − 1 pixels inside the cell edge.
                        if (hit.Time.Month == date.Month)
                        {
                            if (hit.Time.Year == date.Year)
                            {
                                if (hit.Time.Day == date.Day)
                                {
                                    // The 1-pixel offset and the reduced size keep the fill inside
                                    // the cell. With A_X = 23 and B_X = 15, the fill is 22 by 13
                                    // pixels.
                                    bounds = new Rectangle(x + 1, y + 1, iRectWidth - 1, iRectHeight - 2);

                                    //ブラシと真横 上から　A + 横、B + 縦
                                    graphics.FillRectangle(brush, bounds);

                                    // The fill covers the number the native control drew, so the
                                    // day is drawn again in black, centred in the same rectangle,
                                    // using a 9-point font from SSCommon.g_DefaultFont in the
                                    // requested style.
                                    using (Font font = new Font(SSCommon.g_DefaultFont, 9, style))
                                    {
                                        TextRenderer.DrawText(graphics,
                                            date.Day.ToString(), font, bounds, Color.Black,
                                            TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                                    }

                                    blNotThrou = true;
                                }
                            }
                        }
                        if (blNotThrou)
                        {
                            return;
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
        /// When disposing, disposes the designer container first, then lets the base release the
        /// calendar window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs before the constructor wires DateChanged and the timer. It creates monthCalendar1
        /// and sets its location, name and tab index between SuspendLayout and ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.SuspendLayout();
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Location = new System.Drawing.Point(0, 0);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.TabIndex = 0;
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Win32 message number for WM_PAINT, which WndProc compares against each incoming message.
        /// </summary>
        protected static int WM_PAINT = 0x0F;
    }
    #endregion
}
