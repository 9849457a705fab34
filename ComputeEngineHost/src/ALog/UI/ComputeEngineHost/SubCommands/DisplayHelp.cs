/*
 * Implements the "help" subcommand, along with static helpers that other subcommands use to build
 * their usage text. Execute parses at most one positional name and looks it up in the collection
 * Program assigns. It prints that subcommand's Usage, or its own Usage when no name is given.
 * CreateSubcommandHelp either formats a plain two-line message or, when an options object is
 * passed, builds the text with CommandLine's HelpText. In that case, unless a usage string is
 * supplied, the usage line is derived by reflecting over the options' properties and rendering
 * each attributed one in turn.
 */
using ALog.Domain.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using CommandLine;
using CommandLine.Text;


namespace ALog.UI.ComputeEngineHost.SubCommands
{
    public class DisplayHelp : ISubCommand
    {
        private class Options
        {
            /// <summary>
            /// Only one positional value is accepted; it names the subcommand whose help is shown.
            /// </summary>
            [ValueList(typeof(List<string>), MaximumElements = 1)]
            public IList<string> SubCommand { get; set; }
        }
        private Options opts;

        /// <summary>
        /// Assigned by Program after lookup; both Usage and Execute depend on it.
        /// </summary>
        internal Program.SubCommandCollection subCommandCollection { get; set; }

        public DisplayHelp()
        {
            this.opts = new Options();
        }

        public string Name { get { return "help"; } }

        public string Usage
        {
            get
            {
                var usage = new StringBuilder();
                // Passing a string as the third argument selects the overload without options,
                // giving "help: Display help." and "usage: <exe> help [<subcommand>]".
                usage.Append(CreateSubcommandHelp(Name, "Display help.", Name + " [<subcommand>]"));
                usage.Append("\n\nAvailable subcommands:\n");
                // Lists every registered name in collection order, including help itself.
                foreach (var subcommand in this.subCommandCollection.availableSubcommands)
                {
                    usage.Append("   " + subcommand.Name + "\n");
                }

                return usage.ToString();
            }
        }

        public ProcessExitCode Execute(string[] args)
        {
            var result = Parser.Default.ParseArguments(args, opts);
            // A parse failure returns Error without printing anything from here.
            if (!result)
            {
                return ProcessExitCode.Error;
            }

            // With no name given, help shows its own usage; "help enc" instead prints
            // EncryptString's Usage.
            var subCommandName = 0 < opts.SubCommand.Count ? opts.SubCommand[0] : Name;
            var subcommand = this.subCommandCollection.Find(subCommandName);

            // An unknown name is reported on standard output and still returns Ok.
            System.Console.WriteLine(subcommand == null
                ? "subcommand not found. [" + subCommandName + "]"
                : subcommand.Usage);

            return ProcessExitCode.Ok;
        }

        public static string CreateSubcommandHelp(string name, string desc, object options, string usage = null)
        {
            // The program name shown in usage lines is the executing assembly's file name without
            // extension.
            var exeName = Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().Location);

            // Without options the usage line falls back to the bare name when no usage string is
            // given.
            if (options == null)
            {
                var execUsage = string.IsNullOrEmpty(usage) ? name : usage;
                return "\n" + name + ": " + desc + "\n" + "usage: " + exeName + " " + execUsage;
            }

            // An explicit usage string takes precedence over the one reflected from the options.
            var execUsage2 = string.IsNullOrEmpty(usage) ? CreateUsageFromOpts(name, options) : usage;
            var help = new HelpText { AddDashesToOption = true };
            help.AddPreOptionsLine(name + ": " + desc);
            help.AddPreOptionsLine("usage: " + exeName + " " + execUsage2);
            help.AddOptions(options);

            // HelpText converts implicitly to string, rendering the pre-option lines followed by
            // the option list.
            return help;
        }

        public static string CreateSubcommandHelp(string name, string desc, string usage = null)
        {
            // Forwards with options set to null, so the plain two-line form is produced.
            return CreateSubcommandHelp(name, desc, null, usage);
        }

        private static string CreateUsageFromOpts(string name, object options)
        {
            var sb = new StringBuilder(name + " ");
            // Properties are rendered in the order reflection returns them, which becomes their
            // order in the usage line.
            var members = options.GetType().GetProperties();
            // Each property is tried against four attribute kinds in turn; the first that yields
            // text wins, and properties with none are skipped.
            foreach (var member in members)
            {
                var str = CreateOptionUsage(member);
                if (str != null)
                {
                    sb.Append(str);
                    continue;
                }

                str = CreateOptionListUsage(member);
                if (str != null)
                {
                    sb.Append(str);
                    continue;
                }

                str = CreateOptionArrayUsage(member);
                if (str != null)
                {
                    sb.Append(str);
                    continue;
                }

                str = CreateValueListUsage(member);
                if (str != null)
                {
                    sb.Append(str);
                    continue;
                }
            }
            return sb.ToString();
        }

        private static string CreateOptionUsage(PropertyInfo member)
        {
            var att = (OptionAttribute)Attribute.GetCustomAttribute(member, typeof(OptionAttribute));
            if (att == null) return null;

            // The placeholder is the property name in angle brackets; for example, ServiceName
            // becomes <ServiceName>.
            return CreateUsageString(member, att.LongName, att.ShortName, "<" + member.Name + ">", att.Required);
        }

        private static string CreateOptionListUsage(PropertyInfo member)
        {
            var att = (OptionListAttribute)Attribute.GetCustomAttribute(member, typeof(OptionListAttribute));
            if (att == null) return null;

            return CreateUsageString(
                member, att.LongName, att.ShortName,
                "<" + member.Name + "1>" + att.Separator + "<" + member.Name + "2>" + att.Separator + "...",
                att.Required);
        }

        private static string CreateOptionArrayUsage(PropertyInfo member)
        {
            var att = (OptionArrayAttribute)Attribute.GetCustomAttribute(member, typeof(OptionArrayAttribute));
            if (att == null) return null;

            return CreateUsageString(
                member, att.LongName, att.ShortName,
                "<" + member.Name + "1> <" + member.Name + "2> ...",
                att.Required);
        }

        private static string CreateUsageString(PropertyInfo member, string longName, char? shortName, string option, bool required)
        {
            // An attribute with neither a long nor a short name yields null, so the caller moves
            // on to the next attribute kind.
            if (string.IsNullOrEmpty(longName) && shortName == null)
            {
                return null;
            }

            var sb = new StringBuilder();
            if (!required)
            {
                sb.Append("[");
            }
            if (!string.IsNullOrEmpty(longName))
            {
                // Booleans are flags and take no value. SyslogService's options render as
                // "[--svc_name=<ServiceName>] [--debug_form] ".
                sb.Append((member.PropertyType == typeof(bool)) ? ("--" + longName) : ("--" + longName + "=" + option));
            }
            else if (shortName != null)
            {
                // The short form is used only when there is no long name; for example, a non-bool
                // option with short name 'n' gives "-n <Name>".
                sb.Append((member.PropertyType == typeof(bool)) ? string.Format("-{0}", shortName) : string.Format("-{0} {1}", shortName, option));
            }
            if (!required)
            {
                sb.Append("]");
            }
            // The trailing space separates this fragment from the next one in the usage line.
            sb.Append(" ");

            return sb.ToString();
        }

        private static string CreateValueListUsage(MemberInfo member)
        {
            var att = (ValueListAttribute)Attribute.GetCustomAttribute(member, typeof(ValueListAttribute));
            if (att == null) return null;

            var sb = new StringBuilder();
            sb.Append("<" + member.Name + ">");
            // " ..." marks that several values are accepted; help's own list, with MaximumElements
            // 1, renders as "<SubCommand> ".
            if (1 < att.MaximumElements)
            {
                sb.Append(" ...");
            }
            sb.Append(" ");

            return sb.ToString();
        }
    }
}
