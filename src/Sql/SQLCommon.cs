/*
 * Wraps one SQLite database file per system name with static helpers that open and close
 * connections, run statements, manage a transaction shared across calls, and read query results
 * into strings, lists and dictionaries. Most helpers check SQLConst.g_Sqltrans. When it is null
 * they open and commit a short transaction of their own. When it is set they run on the connection
 * without beginning one. One static lock serialises statement execution and transaction handling
 * across threads. Rollback discards the shared transaction, rebuilds the MainDataList terminal
 * collections from the tables in the database, rewrites the setting-file list, and deletes setting
 * folders whose terminal number was not reloaded.
 */
namespace SupportTool.Sql
{
    using SupportTool.Commons;
    using SupportTool.ConfigFiles;
    using System;
    using System.Collections.Generic;
    using System.Data.SQLite;
    using System.IO;
    using System.Reflection;

    /// <summary>
    /// SQL共通、基底クラス
    /// </summary>
    public class SQLCommon
    {
        #region メンバー変数
        /// <summary>
        /// Shared by every method that runs SQL or touches the shared transaction, so only one
        /// thread at a time executes a command, begins, commits or rolls back. Being static, it
        /// serialises calls across all connections in the process, not per connection.
        /// </summary>
        private static object m_lockListTerminalObject = new object();
        #endregion

        #region メソッド

        #region データベースの開く

        //--------------------------------------------------------
        /// <summary>
        /// データベースの開く
        /// </summary>
        /// <param name="blnFailIfMissing">データベースの存在がないと作成しない設定するフラグ（True:作成しない、False:作成する）</param>
        /// <returns>SQLiteConnection</returns>
        public static SQLiteConnection OpenDataBese(bool blnFailIfMissing = true)
        {
            // Stays null when a shared transaction is active, when the file is missing and
            // blnFailIfMissing is true, or when an IOException occurs. Callers must therefore
            // check for null as well as catch the rethrown SQLite and general exceptions.
            SQLiteConnection retSQLiteConnection = null;

            try
            {
                // Opening is refused while a shared transaction exists, because the open
                // connection would replace SQLConst.g_SqlConn under a transaction that belongs to
                // the current one.
                if (SQLConst.g_Sqltrans != null)
                {
                    // エラーログの記録
                    SSCommon.WriteLog("Error::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "Under transaction issuance");
                    return retSQLiteConnection;
                }

                //--- データベース接続設定
                SQLiteConnectionStringBuilder SqliteConnStr = new SQLiteConnectionStringBuilder();
                //データベースファイル名(ファイル名を間違えても接続してしまうため必要 [FailIfMissing]※ここで指定してもエラーが起こって起動できない)
                SqliteConnStr.ConnectionString = "Data Source=" + SSCommon.g_ProgramDataPath + @"\SystemData\NewIXSystem" + MainDataList.SystemData.SystemName + ".db";
                //同期書き込みを無効化し、データベースアクセス速度を上げる [SynchronizationModes]
                SqliteConnStr.Add("SyncMode", SynchronizationModes.Off);
                //スレッドセーフにする [Pooling]
                SqliteConnStr.Add("Pooling", false);
                //データベースの存在がないと作成しない設定するフラグ（True:作成しない、False:作成する）
                SqliteConnStr.Add("FailIfMissing", blnFailIfMissing);
                // ページサイズ
                SqliteConnStr.Add("PageSize", MainDataList.SupportData.iSqlPropertyPagesizeWrite);
                // キャッシュサイズ
                SqliteConnStr.Add("CacheSize", MainDataList.SupportData.iSqlPropertyCacheSizeWrite);
                // ジャーナルモード
                SqliteConnStr.Add("JournalMode", SQLiteJournalModeEnum.Memory);

                // Built the same way as the Data Source above. For a SystemName of "A" the path is
                // g_ProgramDataPath\SystemData\NewIXSystemA.db. The explicit check exists because
                // the Data Source string alone would still connect to a wrongly named file.
                string strSqlDataPath = SSCommon.g_ProgramDataPath + @"\SystemData\NewIXSystem" + MainDataList.SystemData.SystemName + ".db";
                if (!File.Exists(strSqlDataPath))
                {
                    // With blnFailIfMissing false and no file, the check is skipped.
                    // FailIfMissing=false in the connection string then lets SQLite create a new
                    // empty database file on Open.
                    if (blnFailIfMissing)
                    {
                        SSCommon.WriteLog("Error::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "strSqlDataPath=[" + strSqlDataPath + "] Nothing");
                        return retSQLiteConnection;
                    }
                }

                // The connection string built above applies SyncMode Off, Pooling disabled,
                // in-memory journal, and the write page and cache sizes from SupportData.
                retSQLiteConnection = new SQLiteConnection(SqliteConnStr.ToString());
                // The shared field is assigned before Open, so it holds this connection even if
                // Open throws.
                SQLConst.g_SqlConn = retSQLiteConnection;
                retSQLiteConnection.Open();

            }
            catch (SQLiteException sEx)
            {
                // エラーログの記録
                SSCommon.WriteLog("SQLiteException::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + sEx);
                // SQLite failures are logged with the method name and then rethrown, so the caller
                // decides how to recover.
                throw;
            }
            catch (IOException)
            {
                // An IOException is not logged and yields null instead of throwing.
                return retSQLiteConnection;
            }
            catch (Exception ex)
            {
                // エラーログの記録
                SSCommon.WriteLog("Exception::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            return retSQLiteConnection;
        }
        #endregion

        #region データベースの開く(Read専用)
        //--------------------------------------------------------
        /// <summary>
        /// データベースの開く(Read専用)
        /// </summary>
        /// <returns>SQLiteConnection</returns>
        public static SQLiteConnection ROpenDataBese()
        {
            // Read-side counterpart of OpenDataBese. It uses the read page and cache sizes and
            // leaves Pooling unset. It always requires the file to exist, since it has no flag
            // that would allow creation.
            SQLiteConnection retSQLiteConnection = null;

            try
            {
                if (SQLConst.g_Sqltrans != null)
                {
                    // エラーログの記録
                    SSCommon.WriteLog("Error::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "Under transaction issuance");
                    return retSQLiteConnection;
                }

                //--- データベース接続設定
                SQLiteConnectionStringBuilder SqliteConnStr = new SQLiteConnectionStringBuilder();
                //データベースファイル名(ファイル名を間違えても接続してしまうため必要 [FailIfMissing]※ここで指定してもエラーが起こって起動できない)
                SqliteConnStr.ConnectionString = "Data Source=" + SSCommon.g_ProgramDataPath + @"\SystemData\NewIXSystem" + MainDataList.SystemData.SystemName + ".db";
                //同期書き込みを無効化し、データベースアクセス速度を上げる [SynchronizationModes]
                SqliteConnStr.Add("SyncMode", SynchronizationModes.Off);
                // ページサイズ
                SqliteConnStr.Add("PageSize", MainDataList.SupportData.iSqlPropertyPagesizeRead);
                // キャッシュサイズ
                SqliteConnStr.Add("CacheSize", MainDataList.SupportData.iSqlPropertyCacheSizeRead);
                // ジャーナルモード
                SqliteConnStr.Add("JournalMode", SQLiteJournalModeEnum.Memory);

                string strSqlDataPath = SSCommon.g_ProgramDataPath + @"\SystemData\NewIXSystem" + MainDataList.SystemData.SystemName + ".db";
                // There is no creation option here: a missing file is logged and null is returned,
                // even though FailIfMissing is not set in this connection string.
                if (!File.Exists(strSqlDataPath))
                {
                    SSCommon.WriteLog("Error::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "strSqlDataPath=[" + strSqlDataPath + "] Nothing");
                    return retSQLiteConnection;
                }

                retSQLiteConnection = new SQLiteConnection(SqliteConnStr.ToString());
                // As in OpenDataBese, the shared connection field is replaced, so a read open also
                // becomes the connection that CloseDataBese later clears.
                SQLConst.g_SqlConn = retSQLiteConnection;
                retSQLiteConnection.Open();
            }
            catch (SQLiteException sEx)
            {
                // エラーログの記録
                SSCommon.WriteLog("SQLiteException::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + sEx);
                throw;
            }
            catch (IOException)
            {
                // An IOException again yields null silently, matching OpenDataBese.
                return retSQLiteConnection;
            }
            catch (Exception ex)
            {
                // エラーログの記録
                SSCommon.WriteLog("Exception::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            return retSQLiteConnection;
        }
        #endregion

        #region データベースの閉じる
        //--------------------------------------------------------
        /// <summary>
        /// データベースの閉じる
        /// </summary>
        /// <param name="SqlConn">SQLiteConnection</param>
        public static void CloseDataBese(ref SQLiteConnection SqlConn)
        {
            // Order matters: the connection is closed, a collection is forced, pools are cleared,
            // and then the object is disposed, so the database file handle is released before
            // anything else uses the file.
            try
            {
                // nullチェック
                if (SqlConn != null)
                {
                    // While a shared transaction is pending, closing is refused and the method
                    // returns before g_SqlConn is cleared, so both the connection and the shared
                    // field stay untouched.
                    if (SQLConst.g_Sqltrans != null)
                    {
                        // エラーログの記録
                        SSCommon.WriteLog("Error::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "Under transaction issuance");
                        return;
                    }

                    // クローズ
                    SqlConn.Close();
                    // ガベージコレクション(明示的にデータベースを解放するため)
                    SSCommon.GCCollect();
                    // Connection Pooling有効時に良く使いそうなキャッシュクリア
                    SQLiteConnection.ClearAllPools();
                    // リソース解放
                    SqlConn.Dispose();
                    // Because the parameter is passed by ref, the caller's variable becomes null,
                    // which prevents a second close on the disposed object.
                    SqlConn = null;
                }
                // Runs even when SqlConn was already null, so a call with a null argument still
                // resets the shared connection field.
                SQLConst.g_SqlConn = null;
            }
            catch (SQLiteException sEx)
            {
                // エラーログの記録
                SSCommon.WriteLog("SQLiteException::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + sEx);
                throw;
            }
            catch (IOException)
            {

            }
            catch (Exception ex)
            {
                // エラーログの記録
                SSCommon.WriteLog("Exception::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }
        #endregion

        #region 初期化処理
        //--------------------------------------------------------
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="SqlConn">SQLiteConnection</param>
        /// <param name="strCreateSQL">Table作成SQL</param>
        /// <param name="strIndexSQL">Index作成SQL</param>
        /// <param name="ListInsertSQL">Insert SQL List</param>
        public static void InitTable(SQLiteConnection SqlConn, string strCreateSQL, string strIndexSQL, List<string> ListInsertSQL)
        {
            try
            {
                // A null connection is logged and ignored without an exception, so callers get no
                // signal beyond the log.
                if (SqlConn == null)
                {
                    // エラーログの記録
                    SSCommon.WriteLog("Error::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "SqlConn == null");
                    return;
                }

                // Taken before checking g_Sqltrans, so the choice between an own transaction and
                // the shared one cannot change halfway through the statement sequence.
                lock (m_lockListTerminalObject)
                {
                    // No shared transaction exists, so table creation, index creation and inserts
                    // run inside a transaction of their own. They become visible together on
                    // Commit.
                    if (SQLConst.g_Sqltrans == null)
                    {
                        // If any statement throws, the using block disposes the transaction
                        // without committing. That rolls back the table, the index and any inserts
                        // already made.
                        using (SQLiteTransaction Sqltrans = SqlConn.BeginTransaction())
                        {
                            using (SQLiteCommand SqlCmd = SqlConn.CreateCommand())
                            {
                                // Table作成
                                SqlCmd.CommandText = strCreateSQL;
                                SqlCmd.ExecuteNonQuery();

                                // Index作成
                                SqlCmd.CommandText = strIndexSQL;
                                // The index statement runs after the table statement, so it can
                                // refer to the table just created in the same batch.
                                SqlCmd.ExecuteNonQuery();

                                // An empty list just creates the table and index. A null list
                                // throws inside the loop, and the error is logged and rethrown by
                                // the general catch.
                                foreach (string Cmd in ListInsertSQL)
                                {
                                    SqlCmd.CommandText = Cmd;
                                    SqlCmd.ExecuteNonQuery();
                                }
                            }
                            // コミット
                            Sqltrans.Commit();
                        }
                        // Returning here keeps the shared-transaction branch below from running a
                        // second time.
                        return;
                    }

                    // A shared transaction is open, so the statements join the connection's
                    // pending work. They are committed or rolled back later through Commit,
                    // TransDispose or Rollback.
                    using (SQLiteCommand SqlCmd = SqlConn.CreateCommand())
                    {
                        // Table作成
                        SqlCmd.CommandText = strCreateSQL;
                        SqlCmd.ExecuteNonQuery();

                        // Index作成
                        SqlCmd.CommandText = strIndexSQL;
                        SqlCmd.ExecuteNonQuery();

                        foreach (string Cmd in ListInsertSQL)
                        {
                            SqlCmd.CommandText = Cmd;
                            SqlCmd.ExecuteNonQuery();
                        }
                    }
                }

            }
            catch (SQLiteException sEx)
            {
                // エラーログの記録
                SSCommon.WriteLog("SQLiteException::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + sEx);
                // SQLite errors are logged and rethrown. An IOException in the catch below is
                // swallowed, so the method then returns as if it had succeeded.
                throw;
            }
            catch (IOException)
            {

            }
            catch (Exception ex)
            {
                // エラーログの記録
                SSCommon.WriteLog("Exception::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }
        #endregion

        #region トランザクション（複数）
        //--------------------------------------------------------
        /// <summary>
        /// トランザクション（複数）
        /// </summary>
        /// <param name="SqlConn">SQLiteConnection</param>
        /// <param name="ListSQL">SQL文リスト</param>
        public static void Transaction(SQLiteConnection SqlConn, List<string> ListSQL)
        {
            // Runs a batch of statements all-or-nothing. With its own transaction, a failure in
            // statement 3 of 5 rolls back statements 1 and 2 as well. Under a shared transaction,
            // the outcome depends on how that transaction ends.
            try
            {
                if (SqlConn == null)
                {
                    // エラーログの記録
                    SSCommon.WriteLog("Error::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "SqlConn == null");
                    return;
                }

                lock (m_lockListTerminalObject)
                {
                    // Same branching as InitTable: an own transaction only when none is shared.
                    if (SQLConst.g_Sqltrans == null)
                    {
                        // The transaction is disposed without Commit if a statement throws, which
                        // rolls back the earlier statements of the list.
                        using (SQLiteTransaction Sqltrans = SqlConn.BeginTransaction())
                        {
                            using (SQLiteCommand SqlCmd = SqlConn.CreateCommand())
                            {
                                // SQL実行
                                foreach (string Cmd in ListSQL)
                                {
                                    SqlCmd.CommandText = Cmd;
                                    SqlCmd.ExecuteNonQuery();
                                }
                            }
                            // Reached only after every statement in the list has succeeded.
                            Sqltrans.Commit();
                        }
                        return;
                    }

                    // Shared-transaction path: the statements run without beginning another
                    // transaction on the connection.
                    using (SQLiteCommand SqlCmd = SqlConn.CreateCommand())
                    {
                        // SQL実行
                        foreach (string Cmd in ListSQL)
                        {
                            SqlCmd.CommandText = Cmd;
                            SqlCmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (SQLiteException sEx)
            {
                // エラーログの記録
                SSCommon.WriteLog("SQLiteException::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + sEx);
                throw;
            }
            catch (IOException)
            {

            }
            catch (Exception ex)
            {
                // エラーログの記録
                SSCommon.WriteLog("Exception::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }
        #endregion

        #region トランザクション（単数）
        //--------------------------------------------------------
        /// <summary>
        /// トランザクション（単数）
        /// </summary>
        /// <param name="SqlConn">SQLiteConnection</param>
        /// <param name="strSQL">SQL文</param>
        public static void Transaction(SQLiteConnection SqlConn, string strSQL)
        {
            // Single-statement form of Transaction. It has no separate SQLiteException handler, so
            // SQLite errors land in the general catch below and are logged with the Exception
            // prefix before being rethrown.
            try
            {
                if (SqlConn == null)
                {
                    // エラーログの記録
                    SSCommon.WriteLog("Error::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "SqlConn == null");
                    return;
                }

                lock (m_lockListTerminalObject)
                {
                    // Without a shared transaction, the one statement is wrapped and committed on
                    // its own.
                    if (SQLConst.g_Sqltrans == null)
                    {
                        using (SQLiteTransaction Sqltrans = SqlConn.BeginTransaction())
                        {
                            using (SQLiteCommand SqlCmd = SqlConn.CreateCommand())
                            {
                                // SQL実行
                                SqlCmd.CommandText = strSQL;
                                SqlCmd.ExecuteNonQuery();
                            }
                            Sqltrans.Commit();
                        }
                        return;
                    }

                    // With a shared transaction, the statement becomes part of the pending work
                    // that a later Commit or rollback decides.
                    using (SQLiteCommand SqlCmd = SqlConn.CreateCommand())
                    {
                        // SQL実行
                        SqlCmd.CommandText = strSQL;
                        SqlCmd.ExecuteNonQuery();
                    }
                }
            }
            catch (IOException)
            {

            }
            catch (Exception ex)
            {
                // エラーログの記録
                SSCommon.WriteLog("Exception::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                // All exceptions other than IOException are rethrown after logging.
                throw;
            }
        }
        #endregion

        #region  Transaction貼らない
        //--------------------------------------------------------
        /// <summary>
        /// Transaction貼らない
        /// </summary>
        /// <param name="SqlConn">SQLiteConnection</param>
        /// <param name="strExecSQL">SQL文</param>
        public static void NonTransaction(SQLiteConnection SqlConn, string strExecSQL)
        {
            // Runs one statement without beginning a transaction, whatever the state of
            // g_Sqltrans. It is still serialised by the shared lock.
            try
            {
                if (SqlConn == null)
                {
                    // エラーログの記録
                    SSCommon.WriteLog("Error::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "SqlConn == null");
                    return;
                }

                lock (m_lockListTerminalObject)
                {
                    using (SQLiteCommand SqlCmd = SqlConn.CreateCommand())
                    {
                        SqlCmd.CommandText = strExecSQL;
                        // With no open transaction, SQLite commits this statement on its own as
                        // soon as it completes.
                        SqlCmd.ExecuteNonQuery();
                    }
                }
            }
            catch (SQLiteException sEx)
            {
                // エラーログの記録
                SSCommon.WriteLog("SQLiteException::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + sEx);
                throw;
            }
            catch (IOException)
            {

            }
            catch (Exception ex)
            {
                // エラーログの記録
                SSCommon.WriteLog("Exception::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }
        #endregion

        #region Transaction貼らない（複数）
        //--------------------------------------------------------
        /// <summary>
        /// Transaction貼らない（複数）
        /// </summary>
        /// <param name="SqlConn">SQLiteConnection</param>
        /// <param name="ListSQL">SQL文List</param>
        public static void NonTransaction(SQLiteConnection SqlConn, List<string> ListSQL)
        {
            // List form of NonTransaction. Without a shared transaction each statement commits
            // separately, so a failure in the third statement leaves the first two applied.
            try
            {
                if (SqlConn == null)
                {
                    // エラーログの記録
                    SSCommon.WriteLog("Error::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "SqlConn == null");
                    return;
                }

                lock (m_lockListTerminalObject)
                {
                    using (SQLiteCommand SqlCmd = SqlConn.CreateCommand())
                    {
                        // One command object is reused and only its text changes between
                        // statements.
                        foreach (string Cmd in ListSQL)
                        {
                            SqlCmd.CommandText = Cmd;
                            SqlCmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (SQLiteException sEx)
            {
                // エラーログの記録
                SSCommon.WriteLog("SQLiteException::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + sEx);
                throw;
            }
            catch (IOException)
            {

            }
            catch (Exception ex)
            {
                // エラーログの記録
                SSCommon.WriteLog("Exception::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }
        #endregion

        #region トランザクション開始
        //--------------------------------------------------------
        /// <summary>
        /// トランザクション開始
        /// </summary>
        /// <param name="SqlConn">SQLiteConnection</param>
        /// <returns>SQLiteTransaction</returns>
        public static SQLiteTransaction BeginTransaction(SQLiteConnection SqlConn)
        {
            // Null is returned for a null connection or an IOException. Otherwise this is the new
            // transaction object.
            SQLiteTransaction retSqltrans = null;

            try
            {
                if (SqlConn == null)
                {
                    // エラーログの記録
                    SSCommon.WriteLog("Error::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "SqlConn == null");
                    // Logged and returned as null so the caller can detect that no transaction was
                    // started.
                    return retSqltrans;
                }

                lock (m_lockListTerminalObject)
                {
                    // The debug log line marks the start point of the shared transaction for
                    // tracing.
                    SSCommon.WriteLog("Debug::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::BeginTransaction START★");
                    // The transaction is only returned and is not written to SQLConst.g_Sqltrans
                    // here. The shared-path branches in this class act on it only once that field
                    // is non-null.
                    retSqltrans = SqlConn.BeginTransaction();
                }
            }
            catch (SQLiteException sEx)
            {
                // エラーログの記録
                SSCommon.WriteLog("SQLiteException::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + sEx);
                throw;
            }
            catch (IOException)
            {
                return retSqltrans;
            }
            catch (Exception ex)
            {
                // エラーログの記録
                SSCommon.WriteLog("Exception::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            return retSqltrans;
        }
        #endregion

        #region コミット
        //--------------------------------------------------------
        /// <summary>
        /// コミット
        /// </summary>
        public static void Commit()
        {
            // Commits and disposes the shared transaction. The finally block clears
            // SQLConst.g_Sqltrans on every path, including failure and the early return when it
            // was already null.
            try
            {
                // Checked before taking the lock. Calling Commit with nothing pending only logs an
                // error.
                if (SQLConst.g_Sqltrans == null)
                {
                    // エラーログの記録
                    SSCommon.WriteLog("Error::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "Sqltrans == null");
                    return;
                }

                // Commit comes before Dispose, since disposing an uncommitted transaction would
                // roll it back.
                lock (m_lockListTerminalObject)
                {
                    // コミット
                    SQLConst.g_Sqltrans.Commit();

                    // リソース解放
                    SQLConst.g_Sqltrans.Dispose();
                    SSCommon.WriteLog("Debug::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "Transaction Commit ★");
                }
                return;
            }
            catch (SQLiteException sEx)
            {
                // エラーログの記録
                SSCommon.WriteLog("SQLiteException::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + sEx);
                throw;
            }
            catch (IOException)
            {
                // IOExceptionはException暑からず
                return;
            }
            catch (Exception ex)
            {
                // エラーログの記録
                SSCommon.WriteLog("Exception::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            finally
            {
                // Clearing the field after a failed commit means later helpers start their own
                // transactions instead of reusing this one.
                SQLConst.g_Sqltrans = null;
            }
        }
        #endregion

        #region トランザクション破棄
        //--------------------------------------------------------
        /// <summary>
        /// ロールバック
        /// </summary>
        public static void TransDispose()
        {
            // Rolls back and disposes the shared transaction under the lock, then clears the
            // field. Unlike the other helpers, general exceptions are logged and swallowed here
            // rather than rethrown.
            try
            {
                lock (m_lockListTerminalObject)
                {
                    // There is no null check before this call. With no shared transaction the
                    // resulting exception reaches the general catch, which logs it and returns.
                    SQLConst.g_Sqltrans.Rollback();

                    // リソース解放
                    SQLConst.g_Sqltrans.Dispose();
                    // Cleared right after Dispose so no other helper treats the disposed
                    // transaction as still active.
                    SQLConst.g_Sqltrans = null;
                    SSCommon.WriteLog("Debug::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "Transaction Rollback ★");
                }
                return;
            }
            catch (SQLiteException sEx)
            {
                // エラーログの記録
                SSCommon.WriteLog("SQLiteException::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + sEx);
                throw;
            }
            catch (IOException)
            {
                // IOExceptionはException暑からず
                return;
            }
            catch (Exception ex)
            {
                // エラーログの記録
                SSCommon.WriteLog("Exception::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                // Returns instead of rethrowing, so Rollback, which calls this method, continues
                // its reload even if the rollback step itself failed.
                return;
            }
            finally
            {
                // Runs on every path, so the shared field ends up null even if Rollback or Dispose
                // threw partway through.
                if (SQLConst.g_Sqltrans != null)
                {
                    SQLConst.g_Sqltrans = null;
                }
            }
        }
        /// <summary>
        /// ロールバックおよびBASEデータを取り直す
        /// </summary>
        /// <param name="SqlConn">SQLiteConnection</param>
        /// <returns>True:正常,False:異常</returns>
        public static bool Rollback(SQLiteConnection SqlConn)
        {
            // Stays false on the early exits. It is set to true only after the reload, the list
            // file write and the folder cleanup have all completed.
            bool blnRet = false;

            try
            {
                // Without a shared transaction there is nothing to roll back, so the in-memory
                // lists are left as they are.
                if (SQLConst.g_Sqltrans == null)
                {
                    // エラーログの記録
                    SSCommon.WriteLog("Error::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "Sqltrans == null");
                    return blnRet;
                }
                // ロールバック
                SQLCommon.TransDispose();

                // Replaced with a fresh instance for each terminal table so that each dictionary
                // entry gets its own data object.
                TerminalBaseDataList TBDataList = null;

                // Tableからテーブルが一覧を取得
                List<string> strList = new List<string>();
                // Lists every table name through the shared-aware reader. TransDispose has just
                // cleared g_Sqltrans, so that read runs in its own short transaction.
                strList = SQLCommon.ListSingleRead(SqlConn, "select name from sqlite_master where type='table';");

                // リストクリア処理
                MainDataList.TerminalBaseList.Clear();
                // All four collections are emptied before the reload, so they reflect only tables
                // present in the database after the rollback.
                MainDataList.TerminalFileList.Clear();
                MainDataList.TermNoList.Clear();
                MainDataList.TableList.Clear();

                string strTermNo = string.Empty;
                string strTable = string.Empty;
                string strValue = string.Empty;
                DateTime dtNow = DateTime.Now;
                string strFileLoadName = string.Empty;
                string loadPath = string.Empty;
                string strSystemType = string.Empty;
                string strSchedulePath = string.Empty;

                #region 端末基本データ書き込み

                // Only tables whose names start with "Tbl" are treated as terminal tables. Other
                // tables in sqlite_master are skipped.
                for (int i = 0; i < strList.Count; i++)
                {
                    if (strList[i].StartsWith("Tbl"))
                    {
                        TBDataList = new TerminalBaseDataList();
                        // 端末番号を取得
                        strTermNo = SSCommon.DBGetNodeNo(SqlConn, strList[i]);

                        // データベースから基本データ取得
                        blnRet = SSCommon.IsDBBaseDataAllRead(SqlConn, strTermNo, ref TBDataList, true, null);
                        // A failed base-data read shows an error message and returns false.
                        // Collections filled for earlier tables remain populated, while later
                        // tables are not loaded.
                        if (!blnRet)
                        {
                            SSCommon.MessageError(MessageCommon.MsgErrFileLoadFaile);
                            return blnRet;
                        }

                        // ローカルフォルダ作成
                        SSCommon.CreateNodeFolder(strTermNo, string.Empty);

                        // ロードファイル取得
                        strFileLoadName = SSCommon.CreateSaveFileName(strTermNo, dtNow);
                        // The load path is the Setting folder under g_LoadSystemDirectry plus the
                        // generated save-file name. Only the file name part goes into
                        // TerminalFileList.
                        loadPath = SSCommon.g_LoadSystemDirectry + "\\Setting\\" + strFileLoadName;
                        SSCommon.TBDataAdd(ref TBDataList, "LoadDirectory", loadPath);
                        MainDataList.TerminalFileList.Add(Path.GetFileName(loadPath));

                        // リストに追加
                        if (!MainDataList.TerminalBaseList.ContainsKey(strTermNo))
                        {
                            // The first table for a terminal number wins. A later table with the
                            // same number still adds a file name but does not replace this entry.
                            MainDataList.TerminalBaseList.Add(strTermNo, TBDataList);
                        }

                        // テーブルを取得
                        strTable = SSCommon.DBGetTable(SqlConn, strTermNo);

                        // 端末番号のリストに追加
                        if (!MainDataList.TermNoList.ContainsKey(strTermNo))
                        {
                            // Maps terminal number to table, while TableList below maps the
                            // opposite way. Duplicate keys are skipped in both so Add cannot
                            // throw.
                            MainDataList.TermNoList.Add(strTermNo, strTable);
                        }

                        // テーブル番号のリストに追加
                        if (!MainDataList.TableList.ContainsKey(strTable))
                        {
                            MainDataList.TableList.Add(strTable, strTermNo);
                        }

                        // The device type read from the base data selects an entry in DeviceTypes,
                        // whose key name decides whether the per-terminal schedule file handling
                        // below runs.
                        strSystemType = SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                        // ドアホンの場合は、全体連携タグは個別に持つ必要がある
                        if (Device.IsNewIXInterphone(MainDataList.DeviceTypes[strSystemType].KeyName))
                        {
                            string strTerminalPath = SSCommon.g_LoadSystemDirectry + "\\Setting\\" + strTermNo;
                            SSCommon.NormalCreateFolder(strTerminalPath);

                            strSchedulePath = strTerminalPath + "\\SCHED_TRANSFER_DATA.txt";
                            // Replace swaps every "txt" in the path, so SCHED_TRANSFER_DATA.txt is
                            // matched with SCHED_TRANSFER_DATA.work. An existing work file is
                            // moved over the txt file.
                            if (File.Exists(strSchedulePath.Replace("txt", "work")))
                            {
                                MethodCommon.OverwriteMoveFile(strSchedulePath.Replace("txt", "work"), strSchedulePath);
                            }
                        }


                    }
                }

                // The table-name list is no longer needed once all terminals have been reloaded.
                strList.Clear();
                strList = null;

                #endregion

                // コンシェサンクオンフック回数更新
                SSCommon.RefreshConsNumber();

                #region 設定ファイル一覧ファイル書き込み
                // データ作成
                string strFileListPath = SSCommon.g_LoadSystemDirectry + "\\CommonData\\SettingFileList.txt";
                // Written after the loop so that the file lists exactly the names collected in
                // TerminalFileList during this reload.
                SSCommon.WriteTerminalList(MainDataList.TerminalFileList, strFileListPath);
                #endregion

                #region 初期起動時フォルダ掃除（Date.txt,System.txt以外）
                // Only the direct subfolders of Setting are scanned. The folder named old is never
                // touched.
                string[] folderPaths = Directory.GetDirectories(SSCommon.g_LoadSystemDirectry + "\\Setting");
                foreach (string path in folderPaths)
                {
                    if (!path.Equals(SSCommon.g_LoadSystemDirectry + "\\Setting\\old"))
                    {
                        // Gives the terminal number that corresponds to the folder through
                        // strTermNo, which is then looked up among the reloaded terminals.
                        SSCommon.IsSameKeyCheck(path, SSCommon.g_LoadSystemDirectry + "\\Setting\\", ref strTermNo);
                        // A folder whose terminal number was not reloaded from the database is
                        // deleted, so setting folders match the rolled-back data.
                        if (!MainDataList.TerminalBaseList.ContainsKey(strTermNo))
                        {
                            SSCommon.DeleteNodeFolder(strTermNo);
                        }
                    }
                }
                #endregion

                // True:正常にロールバック
                blnRet = true;
            }
            catch (SQLiteException sEx)
            {
                // エラーログの記録
                SSCommon.WriteLog("SQLiteException::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + sEx);
                throw;
            }
            catch (IOException)
            {
                // IOExceptionはException暑からず
                return blnRet;
            }
            catch (Exception ex)
            {
                // エラーログの記録
                SSCommon.WriteLog("Exception::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            finally
            {
                // Also clears the field on the early exit where it was already null, so Rollback
                // always ends with no shared transaction.
                SQLConst.g_Sqltrans = null;
            }
            // Reached only when no exception escaped, and true only if the whole reload finished.
            return blnRet;
        }
        #endregion

        #region 1件読込み
        //--------------------------------------------------------
        /// <summary>
        /// 1件読込み
        /// </summary>
        /// <param name="SqlConn">SQLiteConnection</param>
        /// <param name="strReadSQL">SQL文</param>
        /// <returns>問い合わせ先の文字列</returns>
        public static string SingleRead(SQLiteConnection SqlConn, string strReadSQL)
        {
            // Empty string is the result for a null connection, no rows, a result with other than
            // one column, or an IOException.
            string retValue = string.Empty;

            try
            {
                if (SqlConn == null)
                {
                    // エラーログの記録
                    SSCommon.WriteLog("Error::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "SqlConn == null, strReadSQL=[" + strReadSQL + "]");
                    return retValue;
                }

                lock (m_lockListTerminalObject)
                {
                    // Even a read gets its own short transaction when none is shared. It is
                    // committed after the reader has been disposed.
                    if (SQLConst.g_Sqltrans == null)
                    {
                        using (SQLiteTransaction Sqltrans = SqlConn.BeginTransaction())
                        {
                            using (SQLiteCommand SqlCmd = SqlConn.CreateCommand())
                            {
                                SqlCmd.CommandText = strReadSQL;
                                using (SQLiteDataReader Reader = SqlCmd.ExecuteReader())
                                {
                                    // Every row overwrites retValue, so for rows "a" then "b" the
                                    // result is "b". The query is expected to return at most one
                                    // row.
                                    while (Reader.Read())
                                    {
                                        // A result with two or more columns logs an error once per
                                        // row and leaves retValue unchanged.
                                        if (Reader.FieldCount == 1)
                                        {
                                            retValue = SSCommon.TryParseString(Reader[0]);
                                        }
                                        else
                                        {
                                            // エラーログの記録
                                            SSCommon.WriteLog("Error::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "strReadSQL=[" + strReadSQL + "] DataNotFound");
                                        }
                                    }
                                }
                            }
                            Sqltrans.Commit();
                        }
                        // Returning inside the lock keeps the shared-transaction path below from
                        // running the query again.
                        return retValue;
                    }

                    // Under a shared transaction, the read sees that transaction's uncommitted
                    // changes on this connection.
                    using (SQLiteCommand SqlCmd = SqlConn.CreateCommand())
                    {
                        SqlCmd.CommandText = strReadSQL;
                        using (SQLiteDataReader Reader = SqlCmd.ExecuteReader())
                        {
                            while (Reader.Read())
                            {
                                if (Reader.FieldCount == 1)
                                {
                                    retValue = SSCommon.TryParseString(Reader[0]);
                                }
                                else
                                {
                                    // エラーログの記録
                                    SSCommon.WriteLog("Error::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "strReadSQL=[" + strReadSQL + "] DataNotFound");
                                }
                            }
                        }
                    }
                }
            }
            catch (SQLiteException sEx)
            {
                // エラーログの記録
                SSCommon.WriteLog("SQLiteException::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + sEx);
                throw;
            }
            catch (IOException)
            {
                return retValue;
            }
            catch (Exception ex)
            {
                // エラーログの記録
                SSCommon.WriteLog("Exception::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            return retValue;
        }
        #endregion

        #region 1件リスト読込み
        //--------------------------------------------------------
        /// <summary>
        /// 1件リスト読込み
        /// </summary>
        /// <param name="SqlConn">SQLiteConnection</param>
        /// <param name="strReadSQL">SQL文(件数分)</param>
        /// <returns>問い合わせ先の文字列List</returns>
        public static List<string> ListSingleRead(SQLiteConnection SqlConn, string strReadSQL)
        {
            // Always returns a list, never null. It is empty for a null connection, no rows or an
            // IOException.
            List<string> retList = new List<string>();

            try
            {
                if (SqlConn == null)
                {
                    // エラーログの記録
                    SSCommon.WriteLog("Error::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "SqlConn == null, strReadSQL=[" + strReadSQL + "]");
                    return retList;
                }

                lock (m_lockListTerminalObject)
                {
                    if (SQLConst.g_Sqltrans == null)
                    {
                        using (SQLiteTransaction Sqltrans = SqlConn.BeginTransaction())
                        {
                            using (SQLiteCommand SqlCmd = SqlConn.CreateCommand())
                            {
                                SqlCmd.CommandText = strReadSQL;
                                // The counter is reset for each row, so every row contributes all
                                // of its columns.
                                int i = 0;
                                using (SQLiteDataReader Reader = SqlCmd.ExecuteReader())
                                {
                                    while (Reader.Read())
                                    {
                                        i = 0;
                                        for (; i < Reader.FieldCount; i++)
                                        {
                                            // Values are flattened row by row. Two rows of three
                                            // columns give six strings in row order, with no
                                            // marker where a row ends.
                                            retList.Add(SSCommon.TryParseString(Reader[i]));
                                        }
                                    }
                                }
                            }
                            Sqltrans.Commit();
                        }
                        // Returning here keeps the shared path from executing the query a second
                        // time.
                        return retList;
                    }

                    using (SQLiteCommand SqlCmd = SqlConn.CreateCommand())
                    {
                        SqlCmd.CommandText = strReadSQL;
                        int i = 0;
                        using (SQLiteDataReader Reader = SqlCmd.ExecuteReader())
                        {
                            while (Reader.Read())
                            {
                                i = 0;
                                for (; i < Reader.FieldCount; i++)
                                {
                                    retList.Add(SSCommon.TryParseString(Reader[i]));
                                }
                            }
                        }
                    }
                }
            }
            catch (SQLiteException sEx)
            {
                // エラーログの記録
                SSCommon.WriteLog("SQLiteException::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + sEx);
                throw;
            }
            catch (IOException)
            {
                return retList;
            }
            catch (Exception ex)
            {
                // エラーログの記録
                SSCommon.WriteLog("Exception::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            return retList;
        }
        #endregion

        #region DBTerminalDataList読込み
        //--------------------------------------------------------
        /// <summary>
        /// DBTerminalDataList読込み
        /// </summary>
        /// <param name="SqlConn">SQLiteConnection</param>
        /// <param name="strReadSQL">SQL文(件数分)</param>
        /// <returns>問い合わせ先の文字列List</returns>
        public static List<DBTerminalData> ListTerminalDataRead(SQLiteConnection SqlConn, string strReadSQL)
        {
            // Each row becomes one DBTerminalData from its first two columns. The query must
            // return at least two columns, or the index access throws and the error is logged and
            // rethrown.
            List<DBTerminalData> retList = new List<DBTerminalData>();

            try
            {
                if (SqlConn == null)
                {
                    // エラーログの記録
                    SSCommon.WriteLog("Error::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "SqlConn == null");
                    return retList;
                }

                lock (m_lockListTerminalObject)
                {
                    if (SQLConst.g_Sqltrans == null)
                    {
                        using (SQLiteTransaction Sqltrans = SqlConn.BeginTransaction())
                        {
                            // Unlike the CreateCommand-based helpers, the transaction is passed to
                            // the command explicitly.
                            using (SQLiteCommand SqlCmd = new SQLiteCommand(strReadSQL, SqlConn, Sqltrans))
                            {
                                using (SQLiteDataReader Reader = SqlCmd.ExecuteReader())
                                {
                                    while (Reader.Read())
                                    {
                                        DBTerminalData dbtd = new DBTerminalData();
                                        // Column 0 becomes Keyname and column 1 becomes Value. Any
                                        // further columns are ignored, and rows keep the order of
                                        // the query.
                                        dbtd.Keyname = SSCommon.TryParseString(Reader[0]);
                                        dbtd.Value = SSCommon.TryParseString(Reader[1]);
                                        retList.Add(dbtd);
                                    }
                                }
                            }
                            Sqltrans.Commit();
                        }
                        return retList;
                    }

                    // The shared transaction is bound to the command explicitly here.
                    using (SQLiteCommand SqlCmd = new SQLiteCommand(strReadSQL, SqlConn, SQLConst.g_Sqltrans))
                    {
                        using (SQLiteDataReader Reader = SqlCmd.ExecuteReader())
                        {
                            while (Reader.Read())
                            {
                                DBTerminalData dbtd = new DBTerminalData();
                                dbtd.Keyname = SSCommon.TryParseString(Reader[0]);
                                dbtd.Value = SSCommon.TryParseString(Reader[1]);
                                retList.Add(dbtd);
                            }
                        }
                    }
                }
            }
            catch (SQLiteException sEx)
            {
                // エラーログの記録
                SSCommon.WriteLog("SQLiteException::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + sEx);
                throw;
            }
            catch (IOException)
            {
                return retList;
            }
            catch (Exception ex)
            {
                // エラーログの記録
                SSCommon.WriteLog("Exception::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            return retList;
        }
        #endregion

        #region テーブル用データリスト読込み
        //--------------------------------------------------------
        /// <summary>
        /// テーブル用データリスト読込み
        /// </summary>
        /// <param name="SqlConn">SQLiteConnection</param>
        /// <param name="strReadSQL">SQL文(件数分)</param>
        /// <returns>問い合わせ先の文字列Dictionary</returns>
        public static Dictionary<string, List<string>> TableDataRead(SQLiteConnection SqlConn, string strReadSQL)
        {
            // Groups column 1 values under their column 0 key. An empty dictionary comes back for
            // a null connection, no rows or an IOException.
            Dictionary<string, List<string>> retDct = new Dictionary<string, List<string>>();

            try
            {
                if (SqlConn == null)
                {
                    // エラーログの記録
                    SSCommon.WriteLog("Error::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "SqlConn == null");
                    return retDct;
                }

                // Declared outside the lock and reused for every row, since each row overwrites
                // both values.
                string strKeyName = string.Empty;
                string strKeyValue = string.Empty;

                lock (m_lockListTerminalObject)
                {
                    if (SQLConst.g_Sqltrans == null)
                    {
                        using (SQLiteTransaction Sqltrans = SqlConn.BeginTransaction())
                        {
                            using (SQLiteCommand SqlCmd = new SQLiteCommand(strReadSQL, SqlConn, Sqltrans))
                            {
                                using (SQLiteDataReader Reader = SqlCmd.ExecuteReader())
                                {
                                    while (Reader.Read())
                                    {
                                        // Rows ("A","1"), ("A","2"), ("B","3") give A → ["1","2"]
                                        // and B → ["3"]. Value order follows row order.
                                        strKeyName = SSCommon.TryParseString(Reader[0]);
                                        strKeyValue = SSCommon.TryParseString(Reader[1]);
                                        // A list is created only the first time a key appears.
                                        // Later rows with the same key append to it, so duplicates
                                        // are kept.
                                        if (!retDct.ContainsKey(strKeyName))
                                        {
                                            retDct.Add(strKeyName, new List<string>());
                                        }
                                        // Repeated values under one key are not removed, so
                                        // ("A","1") twice gives A → ["1","1"].
                                        retDct[strKeyName].Add(strKeyValue);
                                    }
                                }
                            }
                            Sqltrans.Commit();
                        }
                        return retDct;
                    }

                    // Shared-transaction path: the same grouping runs with g_Sqltrans bound to the
                    // command and without a commit.
                    using (SQLiteCommand SqlCmd = new SQLiteCommand(strReadSQL, SqlConn, SQLConst.g_Sqltrans))
                    {
                        using (SQLiteDataReader Reader = SqlCmd.ExecuteReader())
                        {
                            while (Reader.Read())
                            {
                                strKeyName = SSCommon.TryParseString(Reader[0]);
                                strKeyValue = SSCommon.TryParseString(Reader[1]);
                                if (!retDct.ContainsKey(strKeyName))
                                {
                                    retDct.Add(strKeyName, new List<string>());
                                }
                                retDct[strKeyName].Add(strKeyValue);
                            }
                        }
                    }
                }
            }
            catch (SQLiteException sEx)
            {
                // エラーログの記録
                SSCommon.WriteLog("SQLiteException::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + sEx);
                throw;
            }
            catch (IOException)
            {
                return retDct;
            }
            catch (Exception ex)
            {
                // エラーログの記録
                SSCommon.WriteLog("Exception::SQLCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            return retDct;
        }



        #endregion


        #endregion // メソッド


    }
}
