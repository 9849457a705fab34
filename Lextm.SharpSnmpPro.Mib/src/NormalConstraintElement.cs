/*
 * Combines one base constraint element with a list of extra elements under at most one of three
 * modes: Bar, Union or Intersect. Verify checks the base element first and consults the extras
 * only when the base fails; with no mode set, the base result is returned alone. Each mode setter
 * refuses to turn itself on while another mode is on, so the current mode must be cleared before
 * switching.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Lextm.SharpSnmpLib;

namespace Lextm.SharpSnmpPro.Mib
{
    public class NormalConstraintElement : ConstraintElement
    {
        private bool union;
        private bool bar;
        private bool intersect;
        private List<ConstraintElement> extraElements;

        public List<ConstraintElement> ExtraElements
        {
            get { return extraElements; }
            private set { extraElements = value; }
        }

        /// <summary>
        /// Runs the parameterless constructor first so ExtraElements exists before the base element
        /// is stored.
        /// </summary>
        public NormalConstraintElement(ConstraintElement constraintElement)
            : this()
        {
            Element = constraintElement;
        }

        public void Add(ConstraintElement constraint)
        {
            ExtraElements.Add(constraint);
        }

        public NormalConstraintElement()
        {
            ExtraElements = new List<ConstraintElement>(); 
        }


        public override bool Verify(ISnmpData data)
        {
            var original = base.Verify(data);
            if (Bar)
            {
                if (original)
                {
                    return true;
                }

                // Bar passes if any extra element accepts the data. With no extras, Any returns
                // false, so the result matches the base alone. For example, extras that fail then
                // pass give true.
                return ExtraElements.Any(e => e.Verify(data));
            }

            if (Union)
            {
                if (original)
                {
                    return true;
                }

                // Union passes if any extra element accepts the data. With no extras, Any returns
                // false, so the result matches the base alone. For example, extras that fail then
                // pass give true.
                return ExtraElements.Any(e => e.Verify(data));
            }

            if (Intersect)
            {
                throw new NotImplementedException();
            }

            return original;
        }

        public bool Union
        {
            get
            {
                return union;
            }

            set
            {
                // Setting false is always allowed, which is how a mode is cleared; only turning on
                // a second mode throws.
                if (bar || intersect)
                {
                    if (value)
                    {
                        throw new InvalidOperationException(Strings.InvalidUnion);
                    }
                }

                union = value;
            }
        }

        public bool Bar
        {
            get
            {
                return bar;
            }

            set
            {
                if (union || intersect)
                {
                    if (value)
                    {
                        throw new InvalidOperationException(Strings.InvalidUnion);
                    }
                }

                bar = value;
            }
        }
        
        public bool Intersect
        {
            get
            {
                return intersect;
            }

            set
            {
                if (bar || union)
                {
                    if (value)
                    {
                        throw new InvalidOperationException(Strings.InvalidUnion);
                    }
                }

                intersect = value;
            }
        }
    }
}
