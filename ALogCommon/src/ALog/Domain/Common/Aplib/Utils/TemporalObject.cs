/*
 * Creates temporary files and scratch folders under random names in a given folder, drawing new
 * names until one is free and failing after 1001 collisions. Each instance owns one scratch folder
 * and deletes it with its contents on Dispose or in the finalizer. Deletion errors are rethrown
 * from Dispose unless the constructor allowed giving up.
 */
using System;
using System.IO;
using ALog.Domain.Common.Utilities;

namespace ALog.Domain.Common.Aplib.Utils
{
	internal class TemporalObject : IDisposable
	{
		internal static string CreateTempFile(string folderPath)
		{
			return CreateTempFile(folderPath, false);
		}

		internal static string CreateTempFile(string folderPath, bool needsOnlyFileName)
		{
			string path;
			int numTrial = 0;
			// A new random name is drawn on each pass. The IOException fires on the 1001st
			// existing name.
			while (FileUtil.Exists(path = Path.Combine(folderPath, Path.GetRandomFileName())))
			{
				if (++numTrial > 1000)
					throw new IOException(string.Format("Failed to create a temporal file in {0}", folderPath));
			}

			// Creates the empty file so the chosen name is taken; the stream is closed at once.
			using (FileUtil.Create(path, 4096, FileOptions.None)) { }

            if (needsOnlyFileName) 
				return Path.GetFileName(path);

			return path;
		}

        private bool AllowsToGiveUpSweeping;
        internal string TemporalFolderPath { get; private set; }

		internal TemporalObject(string folderPath, bool allowsToGiveUpSweeping = false)
		{
			this.AllowsToGiveUpSweeping = allowsToGiveUpSweeping;

			int numTrial = 0;
			// Repeats while CreateIfNotExists returns false, drawing a new name each time.
			// TemporalFolderPath ends up holding the last name tried.
			while (!DirectoryUtil.CreateIfNotExists(TemporalFolderPath = Path.Combine(folderPath, Path.GetRandomFileName())))
			{
				if (++numTrial > 1000)
					throw new IOException(string.Format("Failed to create a temporal folder in {0}", folderPath));
			}
		}

        ~TemporalObject()
        {
            Dispose(false);
        }

        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed) return;

            // メソッドを複数回呼び出さないように、disposed フィールドを設定する。
            disposed = true;

            if (disposing)
            {
            }

            // Runs for both Dispose and the finalizer.
            if (Directory.Exists(TemporalFolderPath))
			{
				try
				{
					Directory.Delete(TemporalFolderPath, true);
				}
				catch
				{
					// Swallows any deletion error in the finalizer, or when AllowsToGiveUpSweeping is true.
					if (disposing && !AllowsToGiveUpSweeping) throw;
				}
			}
		}
	}
}
