/*
 * Serializes file writes through one shared Logger instance. Each write method takes the static
 * ReaderWriterLock in writer mode, so within this process only one write runs at a time across log
 * and both log_save overloads. log appends a single line to a file, while log_save replaces the
 * file's whole contents with the given lines, all in SSCommon.g_FileFormatEncoding.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace SupportTool.Commons
{
    /// <summary>
    /// スレッドセーフのログクラス
    /// シングルトンで使用する
    /// </summary>
    class Logger
    {
        //ロック用のオブジェクト
        private static object syncRoot = new object();
        //ReaderWriterLock
        private static System.Threading.ReaderWriterLock rwl = new ReaderWriterLock();
        //staticにすることで、他のクラスからロックされるのを防ぐ

        //Singletonなインスタンス
        private static volatile Logger instance;

        //コンストラクタ
        private Logger()
        {

        }

        //Singletonにアクセスするためのプロパティ
        public static Logger Instance
        {
            get
            {
                // The outer test skips the lock once the instance exists. The inner test under
                // syncRoot stops two threads that both saw null from each creating a Logger, and
                // volatile makes the new instance visible to other threads.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new Logger();
                        }
                    }
                }
                return instance;
            }
        }

        //ログ書き込み用のメソッド
        public void log(string strPath, string msg)
        {
            // Timeout.Infinite makes the caller wait for as long as another write holds the lock.
            rwl.AcquireWriterLock(Timeout.Infinite);
            try
            {
                // Append mode creates the file if it is missing and adds msg as a new line at its
                // end.
                using (var strWriter = new StreamWriter(strPath, true, SSCommon.g_FileFormatEncoding))
                {
                    // ファイルに書き込み
                    strWriter.WriteLine(msg);
                }
            }
            catch (Exception E)
            {
                throw;
            }
            finally
            {
                // Released in finally so that a failed write does not leave the lock held and
                // block every later call.
                rwl.ReleaseWriterLock();
            }
        }
        //ログ書き込み用のメソッド
        public void log_save(string strPath, string[] strLines)
        {
            rwl.AcquireWriterLock(Timeout.Infinite);
            try
            {
                // Opening with append false truncates any existing file, so it ends up holding
                // only strLines, and an empty array leaves an empty file.
                using (StreamWriter strWriter = new StreamWriter(strPath, false, SSCommon.g_FileFormatEncoding))
                {
                    strWriter.AutoFlush = true;
                    // ファイルに書き込み
                    for (int intLine = 0; intLine < strLines.Length; intLine++)
                    {
                        strWriter.WriteLine(strLines[intLine]);
                    }
                }
            }
            catch (Exception E)
            {
                throw;
            }
            finally
            {
                rwl.ReleaseWriterLock();
            }
        }
        //ログ書き込み用のメソッド
        public void log_save(string strPath, List<string> list)
        {
            rwl.AcquireWriterLock(Timeout.Infinite);
            try
            {
                using (StreamWriter strWriter = new StreamWriter(strPath, false, SSCommon.g_FileFormatEncoding))
                {
                    strWriter.AutoFlush = true;
                    // ファイルに書き込み
                    for (int intLine = 0; intLine < list.Count; intLine++)
                    {
                        strWriter.WriteLine(list[intLine]);
                    }
                }
            }
            catch (Exception E)
            {
                throw;
            }
            finally
            {
                rwl.ReleaseWriterLock();
            }
        }
    }
}
