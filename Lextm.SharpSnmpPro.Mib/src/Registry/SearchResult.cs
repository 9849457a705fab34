/*
 * Pairs a found Definition, which may be null, with the numeric arcs left after it, and renders
 * both as one dotted string: in numbers through Text, or in display names through AlternativeText.
 * The remaining array must not be null but may be empty; both renderings append its arcs after the
 * definition part.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Lextm.SharpSnmpPro.Mib.Registry
{
    /// <summary>
    /// A search result.
    /// </summary>
    public sealed class SearchResult
    {
        private readonly uint[] remaining;
        private Definition _definition;

        /// <summary>
        /// Creates an instance.
        /// </summary>
        /// <param name="definition"><see cref="Definition"/>.</param>
        [CLSCompliant(false)]
        public SearchResult(Definition definition)
            : this(definition, new uint[0])
        {
        }

        /// <summary>
        /// Creates an instance.
        /// </summary>
        /// <param name="definition"><see cref="Definition"/>.</param>
        /// <param name="remaining">Remaining arcs.</param>
        [CLSCompliant(false)]
        public SearchResult(Definition definition, uint[] remaining)
        {
            Definition = definition;
            // A null array throws here, so GetRemaining never returns null; an empty array adds
            // nothing after the definition part.
            this.remaining = remaining ?? throw new ArgumentNullException(nameof(remaining));
        }

        /// <summary>
        /// <see cref="Definition"/>.
        /// </summary>
        [CLSCompliant(false)]
        public Definition Definition
        {
            get { return _definition; }
            private set { _definition = value; }
        }

        /// <summary>
        /// Remaining arcs.
        /// </summary>
        [CLSCompliant(false)]
        public ICollection<uint> GetRemaining()
        {
            // Returns the stored array itself as an ICollection; arrays are fixed size, so calling
            // Add or Remove on the result throws NotSupportedException.
            return remaining;
        }

        /// <summary>
        /// Text representation in numbers.
        /// </summary>
        public string Text
        {
            get
            {
                var builder = new StringBuilder();
                // With a null Definition only the arcs are written, so remaining {1, 3} gives
                // ".1.3", with a leading dot.
                if (Definition != null)
                {
                    builder.Append(Definition.GetNumericalForm());
                }

                foreach (var element in GetRemaining())
                {
                    builder.Append(".").Append(element);
                }

                return builder.ToString();
            }
        }

        /// <summary>
        /// Alternative text representation in names, suitable for messages.
        /// </summary>
        public string AlternativeText
        {
            get
            {
                var result = new List<string>();
                var curr = Definition;
                // Walks up the Parent chain to the root, collecting display names; the list is
                // then reversed so the root comes first.
                while (curr != null)
                {
                    var temp = curr.Parent;
                    result.Add(curr.DisplayEntity.Name);
                    curr = temp;
                }

                var builder = new StringBuilder();
                if (result.Count > 0)
                {
                    result.Reverse();
                    // Every name, the first included, gets a leading dot, so a chain root then
                    // child with remaining {5} gives ".root.child.5".
                    for (var i = 0; i < result.Count; i++)
                    {
                        builder.Append(".").Append(result[i]);
                    }
                }

                foreach (var element in GetRemaining())
                {
                    builder.Append(".").Append(element);
                }
                return builder.ToString();
            }
        }
    }
}
