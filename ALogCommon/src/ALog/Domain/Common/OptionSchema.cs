/*
 * Describes configurable options through attributes, and the attributes are also data-contract
 * types, so one schema can be declared in code and serialized. A base attribute holds the name,
 * default, flags, constraint and display text. Each subclass fixes a data type and adds choices or
 * nested option lists. Choice lists come from constructor strings, from enum values that carry a
 * DisplayNameAttribute, or from a type implementing IChoiceEnumerable that is instantiated at run
 * time. ChoiceUnit pairs each stored value with its label.
 */
using ALog.Domain.Common.Resources;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALog.Domain.Common
{
    /// <summary>
    /// Can be applied several times to one class or property, and it is inherited by subclasses.
    /// Display text can be set only through the write-only setters below or by copying it from
    /// another schema.
    /// </summary>
    [DataContract, Serializable]
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public abstract class OptionSchemaAttribute : Attribute
    {
        [DataMember]
        public abstract OptionDataType DataType { get; }

        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public object Default { get; set; }
        [DataMember]
        public object ExclusiveSelectorValue { get; set; }
        [DataMember]
        public string RelationshipParent { get; set; }

        /// <summary>
        /// Write-only in practice, because the getter throws. The setter turns the text ID into
        /// LabelText, so attribute syntax such as Label = someId fills the serialized label.
        /// </summary>
        [IgnoreDataMember]
        public AppTextID Label { get => throw new NotSupportedException(); set => LabelText = AppTextIDHelper.ToText(value); }
        [IgnoreDataMember]
        public IAppText LabelEx { set => LabelText = value; }
        [IgnoreDataMember]
        public IAppText HelpEx { set => HelpText = value; }
        [IgnoreDataMember]
        public AppTextID Help { get => throw new NotSupportedException(); set => HelpText = AppTextIDHelper.ToText(value); }
        [DataMember]
        public OptionFlags Flags { get; set; }
        [DataMember]
        public OptionConstraintType Constraint { get; set; }

        public void CopyDisplayProperties(OptionSchemaAttribute original)
        {
            LabelText = original.LabelText;
            HelpText = original.HelpText;
        }

        public void ClearDisplayProperties()
        {
            LabelText = AppText.Empty;
            HelpText = AppText.Empty;
        }

        /// <summary>
        /// Not serialized. Entries with no explicit order get int.MaxValue, the largest possible
        /// value.
        /// </summary>
        [IgnoreDataMember]
        public int Order { get; set; } = int.MaxValue;
        /// <summary>
        /// Serialized under the name "Label", so the text itself travels rather than the ID it came
        /// from.
        /// </summary>
        [DataMember(Name = "Label")]
        public IAppText LabelText { get; private set; } = AppText.Empty;
        [DataMember]
        public IAppText HelpText { get; private set; } = AppText.Empty;
        [IgnoreDataMember]
        public ALogProductKind DisplayProductKind { get; set; } = ALogProductKind.Undefined;
    }

    [DataContract,Serializable]
    public class BoolOptionSchemaAttribute : OptionSchemaAttribute
    {
        public override OptionDataType DataType { get; } = OptionDataType.Bool;
    }

    [DataContract,Serializable]
    public class TextOptionSchemaAttribute : OptionSchemaAttribute
    {
        public override OptionDataType DataType { get; } = OptionDataType.Text;
    }

    [DataContract,Serializable]
    public class SelectableTextOptionSchemaAttribute : TextOptionSchemaAttribute
    {
        public override OptionDataType DataType { get; } = OptionDataType.SelectableText;
        [DataMember]
        public List<ChoiceUnit> Choice { get; } = new List<ChoiceUnit>();

        /// <summary>
        /// Each string becomes a choice whose value and label are both that string.
        /// </summary>
        public SelectableTextOptionSchemaAttribute(params string[] choice)
        {
            InitializeStringChoices(choice);
        }

        public Type TypeChoice { get; set; }
        /// <summary>
        /// Does nothing when no TypeChoice is set. Otherwise it creates TypeChoice through its
        /// parameterless constructor and appends its choices after any string choices, so every
        /// call adds another set.
        /// </summary>
        public void InitializeTypeChoiceIfSpecified(IUnitOfWorkFactory uowFactory)
        {
            if(TypeChoice == null)
            {
                return;
            }

            if (!(Activator.CreateInstance(TypeChoice) is IChoiceEnumerable choiceEnumerabler))
                throw new ArgumentException("TypeChoice must implement IChoiceEnumerable. [" + TypeChoice.Name + "]");

            foreach (var c in choiceEnumerabler.EnumerateChoiceUnits(uowFactory))
            {
                Choice.Add(c);
            }
        }

        private void InitializeStringChoices(string[] choiceStrs)
        {
            foreach (var choice in choiceStrs)
            {
                var choiceUnit = new ChoiceUnit(choice, new AppText(choice));
                Choice.Add(choiceUnit);
            }
        }
    }

    [DataContract,Serializable]
    public class NumberOptionSchemaAttribute : OptionSchemaAttribute
    {
        public override OptionDataType DataType { get; } = OptionDataType.Number;
    }

    [DataContract,Serializable]
    public class EnumOptionSchemaAttribute : OptionSchemaAttribute
    {
        public override OptionDataType DataType { get; } = OptionDataType.Enum;
        [DataMember]
        public List<ChoiceUnit> Choice { get; } = new List<ChoiceUnit>();
        [DataMember]
        public bool ExclusiveSelector { get; set; } = false;

        /// <summary>
        /// Only enum values that carry a DisplayNameAttribute become choices. The stored value is
        /// the boxed enum value, and its label is the attribute's NameText.
        /// </summary>
        public void InitializeChoice(Type enumType)
        {
            foreach (var enumValue in Enum.GetValues(enumType))
            {
                var nameAttr = ((Enum)enumValue).GetAttribute<DisplayNameAttribute>();
                if (nameAttr == null)
                    continue;

                var choiceUnit = new ChoiceUnit(enumValue, nameAttr.NameText);
                Choice.Add(choiceUnit);
            }
        }

        public void InitializeChoice(List<ChoiceUnit> choiceUnitList)
        {
            Choice.AddRange(choiceUnitList);
        }
    }

    [DataContract,Serializable]
    public class ClassOptionSchemaAttribute : OptionSchemaAttribute
    {
        public override OptionDataType DataType { get; } = OptionDataType.Class;
        [DataMember]
        public List<OptionSchemaAttribute> Options { get; set; } = new List<OptionSchemaAttribute>();
        [DataMember]
        public bool Exclusive { get; set; } = false;
    }

    [DataContract,Serializable]
    public class ListOptionSchemaAttribute : OptionSchemaAttribute
    {
        public override OptionDataType DataType { get; } = OptionDataType.ObjectList;
        [DataMember]
        public List<OptionSchemaAttribute> Options { get; set; } = new List<OptionSchemaAttribute>();
    }

    [DataContract,Serializable]
    public class DerivedClassListOptionSchemaAttribute : OptionSchemaAttribute
    {
        public override OptionDataType DataType { get; } = OptionDataType.DerivedClass;
        [DataMember]
        public List<OptionSchemaAttribute> Options { get; set; } = new List<OptionSchemaAttribute>();

        /// <summary>
        /// Serialized by the data-contract serializer but left out by XmlSerializer.
        /// </summary>
        [DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public bool IsPlugable { get; set; } = false;

        [DataMember]
        public bool Exclusive { get; set; } = false;

        public DerivedClassListOptionSchemaAttribute(bool isPlugable = false)
        {
            IsPlugable = isPlugable;
        }
    }

    [DataContract, Serializable]
    public class AtomicVariableListOptionSchemaAttribute : OptionSchemaAttribute
    {
        public override OptionDataType DataType => OptionDataType.AtomicVariableList;
        [DataMember]
        public List<OptionSchemaAttribute> Options { get; set; } = new List<OptionSchemaAttribute>();
    }

    [DataContract, Serializable]
    public class ChoiceUnit
    {
        [DataMember]
        public object Value { get; }
        [DataMember]
        public IAppText Label { get; }
        [DataMember]
        public IAppText Desc { get; }

        public ChoiceUnit(object value, IAppText title, IAppText desc)
        {
            Value = value;
            Label = title;
            Desc = desc;
        }
        public ChoiceUnit(object value, IAppText title) : this(value, title, AppText.Empty)
        {
        }
        /// <summary>
        /// Unlike the other two constructors, this one leaves Desc null rather than AppText.Empty.
        /// </summary>
        public ChoiceUnit(object value, string title)
        {
            Value = value;
            Label = new AppText(title);
        }
    }
}
