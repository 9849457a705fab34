/*
 * Holds a TRAP-TYPE definition in two stages. Raw value nodes for the enterprise, variables,
 * description and reference are set through internal properties. Validate then turns the
 * enterprise and variable nodes into entities by name lookup among known constructs. Description
 * and Reference are derived from their nodes on first read and cached. Until Validate runs,
 * Variables is empty and Enterprise is null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using Lextm.SharpSnmpPro.Mib.Validation;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// A TRAP-TYPE macro.
    /// </summary>
    [DebuggerDisplay("{Name}")]
    public class TrapTypeMacro : ISmiType, IValidatable
    {
        /// <summary>
        /// Null marks Reference and Description as not yet computed; once worked out they are never
        /// null again.
        /// </summary>
        private string _reference = null;
        private string _description = null;
        private ISmiValue _enterprise;
        private IList<ISmiValue> _variables;
        /// <summary>
        /// Backs Variables, the resolved entities, while _variables holds the unresolved nodes.
        /// </summary>
        private IList<IEntity> _rawVariables;
        private ISmiValue _descriptionNode;
        private ISmiValue _referenceNode;
        private string _name;
        private int _line;

        private int _charPositionInLine;
        private Module _module;
        private IEntity _enterpriseValue;

        /// <summary>
        /// Raw enterprise.
        /// </summary>
        internal ISmiValue EnterpriseNode
        {
            get { return _enterprise; }
            set { _enterprise = value; }
        }

        /// <summary>
        /// Raw variables.
        /// </summary>
        internal IList<ISmiValue> VariableNodes
        {
            get { return _variables; }
            set { _variables = value; }
        }

        /// <summary>
        /// Variables.
        /// </summary>
        [CLSCompliant(false)]
        public IList<IEntity> Variables
        {
            get { return _rawVariables; }
            private set { _rawVariables = value; }
        }

        /// <summary>
        /// Raw description.
        /// </summary>
        internal ISmiValue DescriptionNode
        {
            get { return _descriptionNode; }
            set { _descriptionNode = value; }
        }

        /// <summary>
        /// Description.
        /// </summary>
        public string Description
        {
            get
            {
                // The value is fixed at first read, so setting DescriptionNode afterwards does not
                // change it. A missing node, or a node that is not a StringValue, gives an empty
                // string.
                if (_description == null)
                {
                    if (DescriptionNode == null)
                    {
                        _description = string.Empty;
                    }
                    else
                    {
                        var temp = DescriptionNode as StringValue;
                        _description = temp == null ? string.Empty : temp.Value;
                    }
                }

                return _description;
            }
        }

        /// <summary>
        /// Raw reference.
        /// </summary>
        internal ISmiValue ReferenceNode
        {
            get { return _referenceNode; }
            set { _referenceNode = value; }
        }

        /// <summary>
        /// Reference.
        /// </summary>
        public string Reference
        {
            get
            {
                // Cached the same way as Description, from ReferenceNode.
                if (_reference == null)
                {
                    if (ReferenceNode == null)
                    {
                        _reference = string.Empty;
                    }
                    else
                    {
                        var temp = ReferenceNode as StringValue;
                        _reference = temp == null ? string.Empty : temp.Value;
                    }
                }

                return _reference;
            }
        }

        internal TrapTypeMacro()
        {
            // Both lists start empty, so Validate can iterate and add without null checks.
            VariableNodes = new List<ISmiValue>();
            Variables = new List<IEntity>();
        }

        /// <summary>
        /// Type name.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Line number in MIB definition file. Starts with 1.
        /// </summary>
        public int Line
        {
            get { return _line; }
            set { _line = value; }
        }

        /// <summary>
        /// Character position in MIB definition file.
        /// </summary>
        public int CharPositionInLine
        {
            get { return _charPositionInLine; }
            set { _charPositionInLine = value; }
        }

        /// <summary>
        /// Parent module.
        /// </summary>
        public Module Module
        {
            get { return _module; }
            set { _module = value; }
        }

        /// <summary>
        /// Reference validation.
        /// </summary>
        /// <param name="knownConstructs"></param>
        /// <param name="registry"></param>
        public void Validate(ICollection<IConstruct> knownConstructs, ErrorRegistry registry)
        {
            // A null EnterpriseNode, or one that is neither DefinedValue nor FullQualifiedValue,
            // leaves Enterprise null. An unmatched name records an error and throws
            // InvalidEntityException, and the variables are then not resolved.
            Enterprise = EnterpriseNode.GetEntity(knownConstructs, this, registry);

            // Entities are added in node order, including nulls for nodes that are not resolved,
            // so Variables[i] matches VariableNodes[i]. If a name is missing, the throw leaves the
            // earlier entities in place. Variables is not cleared first, so calling Validate again
            // appends another set.
            foreach (var input in VariableNodes)
            {
                var entity = input.GetEntity(knownConstructs, this, registry);
                Variables.Add(entity);
            }
        }

        /// <summary>
        /// Enterprise.
        /// </summary>
        [CLSCompliant(false)]
        public IEntity Enterprise
        {
            get { return _enterpriseValue; }
            set { _enterpriseValue = value; }
        }

        /// <summary>
        /// Appends type name.
        /// </summary>
        /// <param name="typeName"></param>
        public void Append(StringBuilder typeName)
        {
        }
    }
}
