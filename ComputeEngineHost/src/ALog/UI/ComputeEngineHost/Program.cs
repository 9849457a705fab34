/*
 * Routes the command line to one of a fixed set of subcommands and returns that subcommand's
 * result as the process exit code. Main first hooks three global exception events, so unexpected
 * failures from UI threads, the app domain and unobserved tasks get logged. It then makes the
 * primary I18N both the default and the current context. With no arguments it runs the syslog host
 * directly. Otherwise the first argument picks a subcommand by exact name and the remaining
 * arguments are passed to it. The help subcommand is given the collection it was found in, so it
 * can list and look up the others.
 */
using ALog.Domain.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace ALog.UI.ComputeEngineHost
{
    interface ISubCommand
    {
        string Name { get; }
        string Usage { get; }

        ProcessExitCode Execute(string[] args);
    }

    class Program
    {
        internal class SubCommandCollection
        {
            internal ISubCommand Find(string name)
            {
                // Matching is exact and case-sensitive. It returns null when no entry has the
                // name, and the first entry in list order if names repeat.
                return availableSubcommands.FirstOrDefault(cmd => cmd.Name == name);
            }

            internal readonly List<ISubCommand> availableSubcommands = new List<ISubCommand>()
            {
                new SubCommands.SyslogService(),
                new SubCommands.Install(),
                new SubCommands.Uninstall(),
                new SubCommands.Resume(),
                new SubCommands.Pause(),
                new SubCommands.DisplayHelp(),
                new SubCommands.EncryptString(),
            };
        }

        [STAThread]
        static int Main(string[] args)
        {
            System.Windows.Forms.Application.ThreadException += Application_ThreadException;

            Thread.GetDomain().UnhandledException += AppDomain_UnhandledException;

            TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;

            I18NFoundation.InitializePrimaryI18N();
            I18NFoundation.PrimaryI18N.SetAsDefaultI18N();
            I18NFoundation.PrimaryI18N.SetAsCurrentContextI18N();

            // An empty command line runs the syslog host with default options, the same as naming
            // it with no further arguments.
            if(args.Length == 0)
            {
                return (int)new SubCommands.SyslogService().Execute(args);
            }
            else
            {
                var commandName = args[0];
                // For example, "help enc" gives commandName "help" and commandArgs ["enc"].
                var commandArgs = args.Skip(1).ToArray();

                var subCommandCollection = new SubCommandCollection();
                var subcommand = subCommandCollection.Find(commandName);
                if (subcommand == null)
                {
                    Console.Error.WriteLine("ERROR: subcommand not found. [{0}]", commandName);
                    // An unknown name prints to standard error and exits with 1 without running
                    // any subcommand.
                    return 1;
                }

                var displayHelpCommand = subcommand as SubCommands.DisplayHelp;
                if (displayHelpCommand != null)
                {
                    // DisplayHelp reads this collection in both Usage and Execute, so it must be
                    // assigned before Execute runs.
                    displayHelpCommand.subCommandCollection = subCommandCollection;
                }

                return (int)subcommand.Execute(commandArgs);
            }
        }


        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Exception ex = e.Exception;
            // The third argument records which hook caught the exception; these handlers only log
            // and do not rethrow.
            InternalLog.GetLogger().LogMessage(MessageID.UnexpectedException, ex, new object[] { "ThreadException" });
        }

        private static void AppDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed as object, and a value that is not an Exception becomes
            // null here.
            Exception ex = e.ExceptionObject as Exception;
            InternalLog.GetLogger().LogMessage(MessageID.UnexpectedException, ex, new object[] { "UnhandledException" });
        }

        private static void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            AggregateException ex = e.Exception;
            InternalLog.GetLogger().LogMessage(MessageID.UnexpectedException, ex, new object[] { "UnobservedTaskException" });
        }
    }
}
