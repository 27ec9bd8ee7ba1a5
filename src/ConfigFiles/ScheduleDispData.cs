/*
 * Stores schedule display settings for five sections. Each section has a seven-entry map keyed 0
 * to 6 with every value true, and start and end values defaulting to 1 and 3. Every section except
 * the recording one also has a start/end pair of the Indi kind. The properties expose the live
 * maps, so changes made by callers are changes to this object. AllInitialize puts every value back
 * to the same defaults as the field initializers, giving each section its own new map.
 */
using SupportTool.Commons;
using System.Collections.Generic;


namespace SupportTool.ConfigFiles
{
    /*! スケジュール機能表示データ
     */
    public class ScheduleDispData
    {
        //! 一括操作定義(アナウンス)
        private Dictionary<int, bool> m_OutputWeekly = new Dictionary<int, bool>()
        {
            {0, true},
            {1, true},
            {2, true},
            {3, true},
            {4, true},
            {5, true},
            {6, true},
        };
        //! 開始時間(アナウンス)
        private int m_OutputWeeklyStart = 1;
        //! 終了時間(アナウンス)
        private int m_OutputWeeklyEnd = 3;
        //! ユーザ設定アンサー度数(アナウンス)
        private int m_OutputIndiStart = 1;
        //! ユーザ設定アンサー度数(アナウンス)
        private int m_OutputIndiEnd = 3;

        //! 一括操作定義(アナウンス発信部)
        private Dictionary<int, bool> m_CallSendWeekly = new Dictionary<int, bool>()
        {
            {0, true},
            {1, true},
            {2, true},
            {3, true},
            {4, true},
            {5, true},
            {6, true},
        };
        //! 開始時間(アナウンス発信部)
        private int m_CallSendWeeklyStart = 1;
        //! 終了時間(アナウンス発信部)
        private int m_CallSendWeeklyEnd = 3;
        //! ユーザ設定アンサー度数(アナウンス発信部)
        private int m_CallSendIndiStart = 1;
        //! ユーザ設定アンサー度数(アナウンス発信部)
        private int m_CallSendIndiEnd = 3;

        //! 一括操作定義(録音再生部)
        private Dictionary<int, bool> m_RecWeekly = new Dictionary<int, bool>()
        {
            {0, true},
            {1, true},
            {2, true},
            {3, true},
            {4, true},
            {5, true},
            {6, true},
        };
        //! 開始時間(録音再生部)
        private int m_RecWeeklyStart = 1;
        //! 終了時間(録音再生部)
        private int m_RecWeeklyEnd = 3;

        //! 一括操作定義(音色)
        private Dictionary<int, bool> m_ChimeWeekly = new Dictionary<int, bool>()
        {
            {0, true},
            {1, true},
            {2, true},
            {3, true},
            {4, true},
            {5, true},
            {6, true},
        };
        //! 開始時間(音色)
        private int m_ChimeWeeklyStart = 1;
        //! 終了時間(音色)
        private int m_ChimeWeeklyEnd = 3;
        //! ユーザ設定アンサー度数(音色)
        private int m_ChimeIndiStart = 1;
        //! ユーザ設定アンサー度数(音色)
        private int m_ChimeIndiEnd = 3;

        //! 一括操作定義(転送)
        private Dictionary<int, bool> m_TransWeekly = new Dictionary<int, bool>()
        {
            {0, true},
            {1, true},
            {2, true},
            {3, true},
            {4, true},
            {5, true},
            {6, true},
        };
        //! 開始時間(転送)
        private int m_TransWeeklyStart = 1;
        //! 終了時間(転送)
        private int m_TransWeeklyEnd = 3;
        //! ユーザ設定アンサー度数(転送)
        private int m_TransIndiStart = 1;
        //! ユーザ設定アンサー度数(転送)
        private int m_TransIndiEnd = 3;

        #region プロパティ

        // 一括操作定義
        public Dictionary<int, bool> OutputWeekly
        {
            // Returns the stored map itself, not a copy, so a caller that flips an entry changes
            // this object's state.
            get { return m_OutputWeekly; }
            // Stores the given reference without copying or checking it. A map with missing keys,
            // or null, is accepted as is.
            set { m_OutputWeekly = value; }
        }

        //! 開始時間
        public int OutputWeeklyStart
        {
            // No check ties the start to the end, so a start of 5 with an end of 3 is stored as
            // given.
            get { return m_OutputWeeklyStart; }
            set { m_OutputWeeklyStart = value; }
        }

        //! 終了時間
        public int OutputWeeklyEnd
        {
            // Defaults to 3 from the field initializer and from AllInitialize.
            get { return m_OutputWeeklyEnd; }
            set { m_OutputWeeklyEnd = value; }
        }

        //! ユーザ設定アンサー度数
        public int OutputIndiStart
        {
            // Starts at 1; any int is accepted.
            get { return m_OutputIndiStart; }
            set { m_OutputIndiStart = value; }
        }

        //! ユーザ設定アンサー度数
        public int OutputIndiEnd
        {
            get { return m_OutputIndiEnd; }
            set { m_OutputIndiEnd = value; }
        }

        // 一括操作定義
        public Dictionary<int, bool> CallSendWeekly
        {
            // Same sharing rule as OutputWeekly: the caller receives the live map.
            get { return m_CallSendWeekly; }
            set { m_CallSendWeekly = value; }
        }

        //! 開始時間
        public int CallSendWeeklyStart
        {
            // Defaults to 1 and accepts any value, like the other start properties.
            get { return m_CallSendWeeklyStart; }
            set { m_CallSendWeeklyStart = value; }
        }

        //! 終了時間
        public int CallSendWeeklyEnd
        {
            get { return m_CallSendWeeklyEnd; }
            set { m_CallSendWeeklyEnd = value; }
        }

        //! ユーザ設定アンサー度数(アナウンス発信部)
        public int CallSendIndiStart
        {
            get { return m_CallSendIndiStart; }
            set { m_CallSendIndiStart = value; }
        }

        //! ユーザ設定アンサー度数(アナウンス発信部)
        public int CallSendIndiEnd
        {
            get { return m_CallSendIndiEnd; }
            set { m_CallSendIndiEnd = value; }
        }

        // 一括操作定義
        public Dictionary<int, bool> RecWeekly
        {
            // The recording section has only a weekly map and its start/end pair, with no Indi
            // values.
            get { return m_RecWeekly; }
            set { m_RecWeekly = value; }
        }

        //! 開始時間
        public int RecWeeklyStart
        {
            // Same 1 default as the other start values.
            get { return m_RecWeeklyStart; }
            set { m_RecWeeklyStart = value; }
        }

        //! 終了時間
        public int RecWeeklyEnd
        {
            get { return m_RecWeeklyEnd; }
            set { m_RecWeeklyEnd = value; }
        }

        // 一括操作定義
        public Dictionary<int, bool> ChimeWeekly
        {
            // Like the other weekly properties, the getter returns the live map and the setter
            // stores the given reference.
            get { return m_ChimeWeekly; }
            set { m_ChimeWeekly = value; }
        }

        //! 開始時間
        public int ChimeWeeklyStart
        {
            get { return m_ChimeWeeklyStart; }
            set { m_ChimeWeeklyStart = value; }
        }

        //! 終了時間
        public int ChimeWeeklyEnd
        {
            get { return m_ChimeWeeklyEnd; }
            set { m_ChimeWeeklyEnd = value; }
        }

        //! ユーザ設定アンサー度数(音色)
        public int ChimeIndiStart
        {
            // Starts at 1 and is reset to 1 by AllInitialize.
            get { return m_ChimeIndiStart; }
            set { m_ChimeIndiStart = value; }
        }

        //! ユーザ設定アンサー度数(音色)
        public int ChimeIndiEnd
        {
            get { return m_ChimeIndiEnd; }
            set { m_ChimeIndiEnd = value; }
        }

        // 一括操作定義
        public Dictionary<int, bool> TransWeekly
        {
            // Same sharing rule as the other weekly maps.
            get { return m_TransWeekly; }
            set { m_TransWeekly = value; }
        }

        //! 開始時間
        public int TransWeeklyStart
        {
            get { return m_TransWeeklyStart; }
            set { m_TransWeeklyStart = value; }
        }

        //! 終了時間
        public int TransWeeklyEnd
        {
            get { return m_TransWeeklyEnd; }
            set { m_TransWeeklyEnd = value; }
        }

        //! ユーザ設定アンサー度数(転送)
        public int TransIndiStart
        {
            // Starts at 1; TransIndiEnd below starts at 3.
            get { return m_TransIndiStart; }
            set { m_TransIndiStart = value; }
        }

        //! ユーザ設定アンサー度数(転送)
        public int TransIndiEnd
        {
            get { return m_TransIndiEnd; }
            set { m_TransIndiEnd = value; }
        }
        #endregion

        //! 保持しているデータを初期化
        public void AllInitialize()
        {
            // One template with seven true entries. Each section gets a new Dictionary built from
            // it by the copy constructor, so the five maps are separate instances and a change to
            // one does not reach the others or the template.
            Dictionary<int, bool> weeklyOrg = new Dictionary<int, bool>() { { 0, true }, { 1, true }, { 2, true }, { 3, true }, { 4, true }, { 5, true }, { 6, true } };

            // アナウンス部
            OutputWeekly = new Dictionary<int, bool>(weeklyOrg);
            // 開始時間
            OutputWeeklyStart = 1;
            // 終了時間
            OutputWeeklyEnd = 3;
            // ユーザ設定アンサー度数
            OutputIndiStart = 1;
            // ユーザ設定アンサー度数
            OutputIndiEnd = 3;

            // アナウンス発信部
            CallSendWeekly = new Dictionary<int, bool>(weeklyOrg);
            // 開始時間
            CallSendWeeklyStart = 1;
            // 終了時間
            CallSendWeeklyEnd = 3;
            // ユーザ設定アンサー度数
            CallSendIndiStart = 1;
            // ユーザ設定アンサー度数
            CallSendIndiEnd = 3;

            // 録音再生部
            RecWeekly = new Dictionary<int, bool>(weeklyOrg);
            // 開始時間
            RecWeeklyStart = 1;
            // 終了時間
            RecWeeklyEnd = 3;

            // 音色
            ChimeWeekly = new Dictionary<int, bool>(weeklyOrg);
            // 開始時間
            ChimeWeeklyStart = 1;
            // 終了時間
            ChimeWeeklyEnd = 3;
            // ユーザ設定アンサー度数
            ChimeIndiStart = 1;
            // ユーザ設定アンサー度数
            ChimeIndiEnd = 3;

            // 転送部
            TransWeekly = new Dictionary<int, bool>(weeklyOrg);
            // 開始時間
            TransWeeklyStart = 1;
            // 終了時間
            TransWeeklyEnd = 3;
            // ユーザ設定アンサー度数
            TransIndiStart = 1;
            // ユーザ設定アンサー度数
            TransIndiEnd = 3;

        }
    }
}
