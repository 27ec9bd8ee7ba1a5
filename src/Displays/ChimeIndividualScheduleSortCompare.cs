using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Linq.Expressions;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;
using C1.Win.C1FlexGrid;
using Renci.SshNet;
using Renci.SshNet.Common;
using Renci.SshNet.Sftp;
using SupportTool.Commons;
using static SupportTool.Commons.SSConst;
using static SupportTool.Commons.SSCommon;
using static SupportTool.Commons.SSConstLanguage;
using Exception = System.Exception;
using Timer = System.Timers.Timer;

namespace SupportTool.Displays
{
    /// <summary>
    /// - Class comparer dùng cho chime individual schedule
    /// - Compare 4 field sort theo thứ tự:
    /// 	- TimeSchedule
    /// 	- FunctionName
    /// 	- DeviceName
    /// 	- kind => exactly is weekly and indiviudal
    /// </summary>
    internal class ChimeIndividualScheduleSortCompare : IComparer
    {
        /// <summary>行の種別（曜日の行が先）</summary>
        private enum ScheduleType { NoHaving, Weekly, Individual }

        #region METHOD SECTION

        /// <summary>
        /// - Compare object x and object y
        /// </summary>
        /// <param name="x"> Object x</param>
        /// <param name="y"> Object y</param>
        /// <returns></returns>
        int IComparer.Compare(Object x, Object y)
        {
            // Lưu giá trị kết quả so sánh
            int c = 0;

            // Chuyển x và y về kiểu Row
            Row rx = (Row)x;
            // Both rows are read from rx's grid, so the comparer assumes x and y belong to the
            // same grid. Anything other than a Row throws InvalidCastException.
            Row ry = (Row)y;

            // Lấy grid chứa các dòng cần so sánh
            C1FlexGridBase grid = rx.Grid;

            // Ep kiểu nội dung cột index =2 của từng điều kiện , đại diện cho timeSchedule
            string stringx = TryParseString(grid.GetData(rx.Index, 2));
            // Times compare as text with culture-aware CompareTo, not as times. They order
            // correctly only with a fixed-width format: "9:00" sorts after "10:00", but "09:00"
            // sorts before it.
            string stringy = TryParseString(grid.GetData(ry.Index, 2));

            // So sánh sân xem có bằng nhau hoặc không
            c = stringx.CompareTo(stringy);

            // Nếu timeSchedule khác nhau thì sắp xếp theo timeSchedule
            if (c != 0) return c;

            // Ep kiểu nội dung cột index =3 của từng điều kiện , đại diện cho FunctionName
            stringx = TryParseString(grid.GetData(rx.Index, 3));
            // Reached only when the times are equal, so the function name breaks ties within one
            // time.
            stringy = TryParseString(grid.GetData(ry.Index, 3));

            // So sánh sân xem có bằng nhau hoặc không
            c = stringx.CompareTo(stringy);

            // Nếu FunctionName khác nhau thì sắp xếp theo FunctionName
            if (c != 0) return c;

            // Ep kiểu nội dung cột index =4 của từng điều kiện , đại diện cho DeviceName
            stringx = TryParseString(grid.GetData(rx.Index, 4));
            // The device name is the last text key, used only when time and function name both
            // match.
            stringy = TryParseString(grid.GetData(ry.Index, 4));

            // So sánh sân xem có bằng nhau hoặc không
            c = stringx.CompareTo(stringy);

            // Nếu DeviceName khác nhau thì sắp xếp theo DeviceName
            if (c != 0) return c;

            // Ep kiểu nội dung cột index =1 của từng điều kiện , đại diện cho kind
            stringx = TryParseString(grid.GetData(rx.Index, 1));
            stringy = TryParseString(grid.GetData(ry.Index, 1));
            // The kind is matched against the localized weekly text of the current language. Any
            // other cell text, including empty, counts as individual.
            string weekly = LanguageData.DtlCommonTxtWeekly;

            // Kind của từng dòng
            ScheduleType scheduleTypex = ScheduleType.NoHaving;
            // The result is the difference of the two enum values, so weekly rows sort first only
            // while Weekly's underlying value is smaller than Individual's.
            ScheduleType scheduleTypey = ScheduleType.NoHaving;

            // So sánh nội dung kind của x với chữ weekly
            if (weekly == stringx)
                // Co thi set kind ve kind weekly
                scheduleTypex = ScheduleType.Weekly;
            else
                // Neu khong thi la thang individual
                scheduleTypex = ScheduleType.Individual;

            // So sánh nội dung kind của y với chữ weekly
            if (weekly == stringy)
                // Co thi set kind ve kind weekly
                scheduleTypey = ScheduleType.Weekly;
            else
                // Neu khong thi la thang individual
                scheduleTypey = ScheduleType.Individual;

            // So sánh sân xem có bằng nhau hoặc không
            c = scheduleTypex - scheduleTypey;

            // Nếu kind khác nhau thì sắp xếp theo nội dung kind
            return c;
        }

        #endregion METHOD SECTION
    }
}
