using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Antlr.Runtime;
using Lextm.SharpSnmpPro.Mib.Validation;

namespace Lextm.SharpSnmpPro.Mib.Registry
{
    /// <summary>
    /// Parser 2.0.
    /// </summary>
    public static class Parser2
    {
        /// <summary>
        /// Compiles a <paramref name="fileName"/> and returns all the <see cref="Module"/>s in it.
        /// </summary>
        /// <param name="fileName">MIB file name.</param>
        /// <param name="registry"><see cref="ErrorRegistry"/>.</param>
        /// <returns>An array of parsed <see cref="Module"/>s.</returns>
        public static IEnumerable<Module> Compile(string fileName, ErrorRegistry registry)
        {
            if (fileName == null)
            {
                throw new ArgumentNullException(nameof(fileName));
            }

            if (registry == null)
            {
                throw new ArgumentNullException(nameof(registry));
            }

            if (fileName.Length == 0)
            {
                throw new ArgumentException("File name cannot be empty.");
            }

            if (!File.Exists(fileName))
            {
                throw new ArgumentException("File does not exist: " + fileName);
            }

            var stopWatch = new Stopwatch();
            stopWatch.Start();

            var parser = new SMIv2Parser(new CommonTokenStream(new SMIv2Lexer(new ANTLRInputStream(File.OpenRead(fileName)))));
            parser.SetRegistry(registry);
            try
            {
                var document = parser.ParseFile(fileName);
                stopWatch.Stop();

                registry.AddMessage(MessageCategory.Compiled, string.Format(Resources.CompiledIn, Path.GetFileName(fileName), stopWatch.ElapsedMilliseconds), null, fileName);

                return document.Modules.OfType<Module>().ToList();
            }
            catch (RecognitionException ex)
            {
                registry.AddError(ex);
                return new Module[0];
            }
            catch (AntlrException aex)
            {
                // in this case not available to indicate which module
                registry.AddError((RecognitionException)aex.InnerException, fileName);
                stopWatch.Stop();
                return new Module[0];
            }
        }

        /// <summary>
        /// Compiles something in a <see cref="Stream"/> and returns all the <see cref="Module"/>s in it.
        /// </summary>
        /// <param name="stream"><see cref="Stream"/>.</param>
        /// <param name="registry"><see cref="ErrorRegistry"/>.</param>
        /// <returns>An array of parsed <see cref="Module"/>s.</returns>
        public static IEnumerable<Module> Compile(Stream stream, ErrorRegistry registry, string fileName = "")
        {
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }

            var stopWatch = new Stopwatch();
            stopWatch.Start();

            var parser = new SMIv2Parser(new CommonTokenStream(new SMIv2Lexer(new ANTLRInputStream(stream))));
            parser.SetRegistry(registry);
            try
            {
                var document = parser.ParseFile(fileName);
                stopWatch.Stop();

                return document.Modules.OfType<Module>().ToList();
            }
            catch (RecognitionException ex)
            {
                registry.AddError(ex);
                return new Module[0];
            }
            catch (AntlrException aex)
            {
                // in this case not available to indicate which module
                registry.AddError((RecognitionException)aex.InnerException, fileName);
                stopWatch.Stop();
                return new Module[0];
            }
        }
    }
}
