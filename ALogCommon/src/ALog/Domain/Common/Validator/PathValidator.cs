using System.IO;

namespace ALog.Domain.Common.Validator
{
    public static class PathValidator
    {
        /// <summary>
        /// Throws when the path holds a character not allowed in a path, or its file name part a
        /// character not allowed in a file name.
        /// </summary>
        public static void ValidateFilePathChars(string path)
        {
            if (path.IndexOfAny(Path.GetInvalidPathChars()) >= 0
                || Path.GetFileName(path).IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                throw new ALogUseCaseException(MessageID.InvalidFilePathChars, path);
            }
        }
    }
}
