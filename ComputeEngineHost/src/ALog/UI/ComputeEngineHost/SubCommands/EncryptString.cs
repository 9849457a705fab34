/*
 * Implements the "enc" subcommand, which encrypts one plain-text argument with EncryptUtil.Encrypt
 * and writes the result to standard output. A command line that fails to parse, or that gives no
 * text, writes an error to standard error and returns exit code 2.
 */
using ALog.Domain.Common;
using CommandLine;
using System.Collections.Generic;
using System.Linq;


namespace ALog.UI.ComputeEngineHost.SubCommands
{
    public class EncryptString : ISubCommand
    {
        private class Options
        {
            public Options()
            {
                // Starting from an empty list lets the Any check in Execute report a missing
                // argument instead of failing on null.
                this.CommandArgs = new List<string>();
            }

            [ValueList(typeof(List<string>), MaximumElements = 1)]
            public IList<string> CommandArgs { get; set; }
        }
        private Options opts;

        public EncryptString()
        {
            this.opts = new Options();
        }

        public string Name => "enc";

        public string Usage => DisplayHelp.CreateSubcommandHelp(Name, "Encrypt string.", Name + " <plainText>");

        public ProcessExitCode Execute(string[] args)
        {
            var result = Parser.Default.ParseArguments(args, opts);
            if (!result)
            {
                System.Console.Error.WriteLine("ERROR: command line is invalid.");
                return (ProcessExitCode)2;
            }

            if (!opts.CommandArgs.Any())
            {
                System.Console.Error.WriteLine("ERROR: command line is invalid. string to encrypt unspecified.");
                return (ProcessExitCode)2;
            }

            // Only the first positional value is encrypted.
            var text = Domain.Common.Utilities.EncryptUtil.Encrypt(opts.CommandArgs[0]);

            System.Console.WriteLine(text);
            return ProcessExitCode.Ok;
        }
    }
}
