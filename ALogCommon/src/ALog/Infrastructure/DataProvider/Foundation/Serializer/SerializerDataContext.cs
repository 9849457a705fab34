/*
 * Keeps one object of type T in a file, read through the abstract Deserialize and written through
 * Serialize. The isolation level decides when the file is read, when a writer lock is taken and
 * when changes reach disk. Contexts for the same full path, compared case-insensitively, share a
 * static ReaderWriterLock, which Commit, Rollback and Dispose release. Unspecified reads the file
 * on every call and writes at once. ReadCommitted rereads unless this context holds the writer
 * lock. Serializable takes the writer lock on the first read and keeps the loaded object. Each
 * write goes to a temporary file that then replaces the target, optionally keeping dated backups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;

namespace ALog.Infrastructure.DataProvider.Foundation.Serializer
{
    public class SerializerConnectionInfo
    {
        public SerializerConnectionInfo()
        {
            // Defaults are a 30-second lock timeout with backups on.
            TimeoutInSec = 30;
            NeedBackup = true;
        }

        public string DataSource { get; set; }

        public int TimeoutInSec { get; set; }

        public bool NeedBackup { get; set; }

        public override string ToString()
        {
            return $"{DataSource} (TimeoutSec:{TimeoutInSec}) (NeedBackup:{NeedBackup})";
        }
    }

    public abstract class SerializerDataContext<T>
        : IDataContext<SerializerConnectionInfo>, IDisposable
        where T : class, IDataInitializable
    {
        public IUnitOfWork UnitOfWork { get; private set; }

        public FileInfo TargetFile { get; protected set; }

        /// <summary>
        /// Static and keyed by the upper-cased full path, so every context for one file in the
        /// process shares one lock.
        /// </summary>
        private static readonly Dictionary<string, ReaderWriterLock> LockDict = new Dictionary<string, ReaderWriterLock>();

        private ReaderWriterLock LockObj { get; set; }

        private bool needBackup { get; set; }

        private int timeoutInMsec;

        private IsolationLevel isolationLevel;

        private T Data;

        private bool isUpdated;

        private DateTime lastWriteTimeOnLastRead = DateTime.MinValue;

        public void Open(SerializerConnectionInfo connInfo, IsolationLevel iso, IUnitOfWork uow)
        {
            TargetFile = new FileInfo(connInfo.DataSource);
            // Converts seconds to the milliseconds that ReaderWriterLock expects; for example, 30
            // becomes 30000.
            timeoutInMsec = connInfo.TimeoutInSec * 1000;
            needBackup = connInfo.NeedBackup;
            isolationLevel = iso;

            UnitOfWork = uow;

            // The dictionary itself is the monitor, so two contexts opening the same new path
            // cannot add two locks.
            lock (LockDict)
            {
                var path = TargetFile.FullName.ToUpperInvariant();
                if (LockDict.ContainsKey(path))
                {
                    LockObj = LockDict[path];
                }
                else
                {
                    var newLock = new ReaderWriterLock();
                    LockDict.Add(path, newLock);
                    LockObj = newLock;
                }
            }
        }

        public T Read()
        {
            var data = ReadInternal();
            return data.DeepCopy<T>();
        }

        public TResult Query<TResult>(Func<T, TResult> query)
        {
            var data = ReadInternal();
            var result = query(data);
            if (result == null)
            {
                // A null query result is returned as default without calling DeepCopy.
                return default(TResult);
            }

            return result.DeepCopy<TResult>();
        }

        public IEnumerable<TResult> Query<TResult>(Func<T, IEnumerable<TResult>> query)
        {
            var data = ReadInternal();

            var tmp = query(data).ToList();
            return tmp.DeepCopy<List<TResult>>();
        }

        private T ReadInternal()
        {
            if (isolationLevel == IsolationLevel.Unspecified)
            {
                // No lock is taken here; each call goes through ReadDataSource.
                return ReadDataSource();
            }

            if (isolationLevel == IsolationLevel.ReadCommitted)
            {
                // WriteLock保持中は最後に取得したデータを返却
                if (!HasWriteLock())
                {
                    Data = ReadDataSource();
                    // Recorded so that ReadDataSource can return Data without deserializing while
                    // the file is unchanged.
                    lastWriteTimeOnLastRead = TargetFile.LastWriteTime;
                    return Data;
                }

                // While this context holds the writer lock after Update, the pending Data is
                // returned, so the context reads its own uncommitted change.
                return Data;
            }

            if (isolationLevel == IsolationLevel.Serializable)
            {
                // The writer lock is held from the first read until Commit, Rollback or Dispose. A
                // timeout raises ALogUseCaseException.
                GetWriteLock();
                // Loaded once per transaction; Rollback clears Data, so the next read loads the
                // file again.
                if (Data == null)
                {
                    Data = ReadDataSource();
                    lastWriteTimeOnLastRead = TargetFile.LastWriteTime;
                }

                return Data;
            }

            throw new NotSupportedException($"Not supported IsolationLevel specified: {isolationLevel}");
        }

        public void Update(T data)
        {
            if (isolationLevel == IsolationLevel.Unspecified)
            {
                Data = data;
                // Written to disk at once without taking the writer lock. isUpdated stays false,
                // so a later Commit writes nothing.
                UpdateDataSource(Data);
            }
            else if (isolationLevel == IsolationLevel.ReadCommitted
                     || isolationLevel == IsolationLevel.Serializable)
            {
                // Buffered under the writer lock until Commit writes it; Rollback discards it
                // instead.
                GetWriteLock();
                Data = data;
                isUpdated = true;
            }
            else
            {
                throw new NotSupportedException($"Not supported IsolationLevel specified: {isolationLevel}");
            }
        }

        public void Commit()
        {
            try
            {
                // 更新を行っていない場合はコミット処理を実施しない
                if (!isUpdated)
                {
                    return;
                }

                UpdateDataSource(Data);
                isUpdated = false;
            }
            finally
            {
                // The lock is released whether nothing was written, the write succeeded or the
                // write threw.
                ReleaseLock();
            }
        }

        public void Rollback()
        {
            try
            {
                // 最後に読み込んだキャッシュ情報を破棄
                Data = null;
                isUpdated = false;
            }
            finally
            {
                ReleaseLock();
            }
        }

        public void Dispose()
        {
            try
            {
            }
            finally
            {
                // Releases any lock still held if neither Commit nor Rollback ran.
                ReleaseLock();
            }
        }

        private T ReadDataSource()
        {
            lock (LockObj)
            {
                // Refresh is needed because FileInfo caches LastWriteTime from its first read.
                TargetFile.Refresh();

                // Skips deserializing when Data is loaded and the file's write time equals the one
                // recorded at the last read.
                if (Data != null && lastWriteTimeOnLastRead == TargetFile.LastWriteTime)
                {
                    return Data;
                }

                return Deserialize(TargetFile.FullName);
            }
        }

        private void UpdateDataSource(T data)
        {
            // Serializing into a random name in the same directory first means the target is
            // replaced only after the new content has been fully written.
            var temporalPath = Path.Combine(TargetFile.DirectoryName ?? string.Empty, Path.GetRandomFileName());
            Serialize(temporalPath, data);

            lock (LockObj)
            {
                if (TargetFile.Exists)
                {
                    if (needBackup)
                    {
                        var backupFolderPath = Path.Combine(TargetFile.DirectoryName ?? string.Empty, "old");
                        DirectoryUtil.Create(backupFolderPath);

                        var backupPath = CreateBackupFilePath(backupFolderPath);
                        FileUtil.Replace(temporalPath, TargetFile.FullName, backupPath, false);

                        // 退避場所の容量が無くなっては困るので古いファイルは削除する
                        SweepBackupFiles(backupFolderPath, 7);
                    }
                    else
                    {
                        FileUtil.DeleteIfExists(TargetFile.FullName);
                        FileUtil.Move(temporalPath, TargetFile.FullName);
                    }
                }
                else
                {
                    FileUtil.Move(temporalPath, TargetFile.FullName);
                }
            }
        }

        private string CreateBackupFilePath(string backupFolderPath, int retryCount = 10)
        {
            // The name is the target name with a local timestamp, down to the second, before the
            // extension. For example, data.xml becomes data.yyyy-MM-dd-HH-mm-ss.xml in the old
            // folder.
            var backupPath = Path.Combine(
                backupFolderPath,
                Path.GetFileNameWithoutExtension(TargetFile.Name)
                    + DateTime.Now.ToString(".yyyy-MM-dd-HH-mm-ss")
                    + Path.GetExtension(TargetFile.Name));
            if (!FileUtil.Exists(backupPath))
            {
                return backupPath;
            }

            if (retryCount <= 0)
            {
                throw new ApplicationException("failed to create a temporal file.");
            }

            // A name that is already taken means a backup was made in the same second. Waiting one
            // second gives a new timestamp, with up to 10 retries before this throws.
            Thread.Sleep(1000);
            return CreateBackupFilePath(backupFolderPath, --retryCount);
        }

        private void SweepBackupFiles(string backupFolderPath, int maxRolloverFiles)
        {
            var pattern = Path.GetFileNameWithoutExtension(TargetFile.Name)
                + ".*"
                + Path.GetExtension(TargetFile.Name);
            // Sorts matches newest first by write time and keeps maxRolloverFiles of them; with 7,
            // the eighth and any older matches are deleted.
            var deleteTargets = new DirectoryInfo(backupFolderPath)
                                    .GetFiles(pattern)
                                    .AsEnumerable()
                                    .OrderByDescending(fi => fi.LastWriteTime)
                                    .Skip(maxRolloverFiles);
            foreach (var fileInfo in deleteTargets)
            {
                fileInfo.Delete();
            }
        }

        private void GetWriteLock()
        {
            try
            {
                // A held reader lock must be upgraded, because acquiring a writer lock while
                // holding a reader lock would deadlock.
                if (LockObj.IsReaderLockHeld)
                {
                    LockObj.UpgradeToWriterLock(timeoutInMsec);
                }
                else
                {
                    LockObj.AcquireWriterLock(timeoutInMsec);
                }
            }
            catch (ApplicationException e)
            {
                // ReaderWriterLock reports a timeout as ApplicationException, which is rewrapped
                // here with the file name, the timeout and the lock kind.
                throw new ALogUseCaseException(
                    MessageID.DC_SERIALIZER_DATASOURCE_LOCK_FAILED,
                    e,
                    TargetFile.Name, $"{timeoutInMsec}msec", "Write");
            }
        }

        private void ReleaseLock()
        {
            // ReleaseLock drops reader or writer locks at any nesting depth. LockObj is null only
            // before Open.
            LockObj?.ReleaseLock();
        }

        private bool HasWriteLock()
        {
            return LockObj.IsWriterLockHeld;
        }

        protected abstract T Deserialize(string filePath);

        protected abstract void Serialize(string filePath, T data);
    }
}
