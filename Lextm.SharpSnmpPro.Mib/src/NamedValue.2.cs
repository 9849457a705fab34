/*
 * Holds a bare name with the source position and owning module, as a construct that carries no
 * value of its own; every property can be reassigned freely afterwards.
 */
using System.Diagnostics;
using Lextm.SharpSnmpPro.Mib;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Model any name=value relationship.
    /// </summary>
    [DebuggerDisplay("{Name}")]
    internal class NamedValue : IConstruct
    {
		private string _name;
		private int _line;
		private int _charPositionInLine;
		private Module _module;

        /// <summary>
        /// Name.
        /// </summary>
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

        /// <summary>
        /// Construct the instance.
        /// </summary>
        /// <param name="name">Name.</param>
		public NamedValue(string name)
		{
			// The name is stored exactly as passed, null included, with no check.
			this.Name = name;
		}

		public int Line
		{
			get
			{
				return _line;
			}
			set
			{
				_line = value;
			}
		}

		public int CharPositionInLine
		{
			get
			{
				return _charPositionInLine;
			}
			set
			{
				_charPositionInLine = value;
			}
		}

		public Module Module
		{
			get
			{
				return _module;
			}
			set
			{
				_module = value;
			}
		}
	}
}
