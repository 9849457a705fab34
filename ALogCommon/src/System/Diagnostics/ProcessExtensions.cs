/*
 * Lazily reads a started process's redirected standard output or error line by line, optionally
 * dropping empty lines. It also wraps any sequence so that an exception raised while advancing it
 * reaches a callback before being rethrown. Each reader needs the matching stream redirected when
 * the process starts. While one stream is read to its end, the other can fill its buffer and stall
 * the child process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace System.Diagnostics
{
    public static class ProcessExtensions
    {
        /// <summary>
        /// 標準出力を一行ずつ列挙する
        /// </summary>
        /// <param name="p"></param>
        /// <param name="removeEmpty"></param>
        /// <returns></returns>
        public static IEnumerable<string> EnumerateStdOut(this Process p, bool removeEmpty = false)
        {
            var stdOut = p.StandardOutput;
            // EndOfStream blocks until data arrives or the process closes its output, and nothing
            // is read until the caller starts enumerating.
            while (!stdOut.EndOfStream)
            {
                var line = stdOut.ReadLine();
                if (removeEmpty && string.IsNullOrEmpty(line))
                { continue; }
                yield return line;
            }
        }

        /// <summary>
        /// 標準エラー出力を一行ずつ列挙する
        /// </summary>
        /// <param name="p"></param>
        /// <param name="removeEmpty"></param>
        /// <returns></returns>
        public static IEnumerable<string> EnumerateStdErr(this Process p, bool removeEmpty = false)
        {
            var stdErr = p.StandardError;
            while (!stdErr.EndOfStream)
            {
                var line = stdErr.ReadLine();
                if (removeEmpty && string.IsNullOrEmpty(line))
                { continue; }
                yield return line;
            }
        }


        /// <summary>
        /// catchを使いたいときに使う
        /// </summary>
        /// <remarks>
        /// ここでスローしない場合、エラー発生元でスローしていれば挙動は同じになるはず
        /// </remarks>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="exceptionHandler"></param>
        /// <returns></returns>
        public static IEnumerable<T> CatchableEnumurable<T>(this IEnumerable<T> source, Action<Exception> exceptionHandler)
        {
            // Only MoveNext sits inside the try, because C# does not allow yield return in a try
            // block that has a catch; the yield runs outside it after each successful step.
            using (var enumulator = source.GetEnumerator())
            {
                bool next = true;
                while (next)
                {
                    try
                    {
                        next = enumulator.MoveNext();
                    }
                    catch (Exception ex)
                    {
                        exceptionHandler?.Invoke(ex);
                        // A bare throw keeps the original stack trace, so callers see the same
                        // exception they would see without the wrapper.
                        throw;  //元の例外をそのままスローする
                    }

                    if (next)
                    {
                        yield return enumulator.Current;
                    }
                }
            }
        }
    }
}
