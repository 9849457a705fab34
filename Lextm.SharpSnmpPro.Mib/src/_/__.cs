/*
 * Declares thirteen classes, eb through en, nested in the partial class 핬. Each derives from 핈.핈햎
 * and returns its own number from 핋, from 100 for eb to 112 for en in declaration order. Each
 * class has a field typed with a Lextm.SharpSnmpPro.Mib value class, such as SequenceValue or
 * CharDefinition, alongside fields of type 핇 or of other 핬 classes. Its parameterless accessors
 * call the inherited 핓 or 햌 with a fixed first argument and index 0. Accessors that take an int
 * pass that index on instead. The constructors forward both arguments unchanged to the base.
 */
namespace 핓 {
    using System.CodeDom.Compiler;

    using Lextm.SharpSnmpPro.Mib;

    public partial class 핬 {
    /// <summary>
    /// Holds a NamedConstraintElement together with one 핇 and one 핬.bp. 핁 returns 햌&lt;핬.bp&gt;(0).
    /// </summary>
    public class eb : global::핈.핈햎 {
        public Lextm.SharpSnmpPro.Mib.NamedConstraintElement 핇핛;
        public 핇 핇픵;
        public 핬.bp 핇피;
        public global::핈.핈핗 픰() { return 핓(핢햒, 0); }
        public global::핈.핈핗 픺() { return 핓(하핦, 0); }
        /// <summary>
        /// Unlike the other accessors in these classes, this one passes the literal 69 to 핓 instead
        /// of a named field.
        /// </summary>
        public global::핈.핈핗 햢() { return 핓(69, 0); }
        public global::핈.핈핗 행() { return 핓(하피, 0); }
        public 핬.bp 핁() {
			return 햌<핬.bp>(0);
		}
		public eb(global::핈.핈햎 a, int b)
			: base(a, b)
		{
		}
		public override int 핋() { return 100; }
	}
	/// <summary>
	/// Holds a ChoiceValue with one 핇 and one 핬.av. 픺 returns the 핬.av at index 0.
	/// </summary>
	public class ec : global::핈.핈햎 {
        public Lextm.SharpSnmpPro.Mib.ChoiceValue 핇핊;
        public 핇 핇핖;
        public 핬.av 핇픷;
        public global::핈.핈핗 픰() { return 핓(핢햒, 0); }
        public 핬.av 픺() {
			return 햌<핬.av>(0);
		}
		public global::핈.핈핗 햢() { return 핓(핢햇, 0); }
		public ec(global::핈.핈햎 a, int b)
			: base(a, b)
		{
		}
		public override int 핋() { return 101; }
	}
	/// <summary>
	/// Holds a SequenceValue and two 핬.em fields. 햢 and 행 return arrays, while 핿 and 햌 take an
	/// index for the 핢핹 entries and the em children.
	/// </summary>
	public class ed : global::핈.핈햎 {
        public Lextm.SharpSnmpPro.Mib.SequenceValue 핇핻;
        public 핬.em 핇핐;
        public 핬.em 핇핦;
        public global::핈.핈핗 픰() { return 핓(핢픴, 0); }
        public global::핈.핈핗 픺() { return 핓(핢픾, 0); }
        public global::핈.핈핗[] 햢() { return 핿(핢핹); }
		public global::핈.핈핗 핿(int a) {
			return 핓(핢핹, a);
		}
		public 핬.em[] 행() {
			return 햢<핬.em>();
		}
		public 핬.em 햌(int a) {
			return 햌<핬.em>(a);
		}
		public ed(global::핈.핈햎 a, int b)
			: base(a, b)
		{
		}
		public override int 핋() { return 102; }
	}
	/// <summary>
	/// Has the same layout as ed, but holds a SequenceOfValue and its children are typed 핬.av.
	/// </summary>
	public class ee : global::핈.핈햎 {
        public Lextm.SharpSnmpPro.Mib.SequenceOfValue 핇햀;
        public 핬.av 핇핀;
        public 핬.av 핇핎;
        public global::핈.핈핗 픰() { return 핓(핢픴, 0); }
        public global::핈.핈핗 픺() { return 핓(핢픾, 0); }
        public global::핈.핈핗[] 햢() { return 핿(핢핹); }
		public global::핈.핈핗 핿(int a) {
			return 핓(핢핹, a);
		}
		public 핬.av[] 행() {
			return 햢<핬.av>();
		}
		public 핬.av 햌(int a) {
			return 햌<핬.av>(a);
		}
		public ee(global::핈.핈햎 a, int b)
			: base(a, b)
		{
		}
		public override int 핋() { return 103; }
	}
	/// <summary>
	/// Holds an ISmiValue, two 핇 fields and one field each of eg, eh and ei. 핁, 핆 and 핇 each call 햌
	/// with index 0 for their own type.
	/// </summary>
	public class ef : global::핈.핈햎 {
        public Lextm.SharpSnmpPro.Mib.ISmiValue 핇픶;
        public 핇 핇햤;
        public 핇 핇햁;
        public 핬.eg 핇햋;
        public 핬.eh 핇핷;
        public 핬.ei 픻핓;
        public global::핈.핈핗 픰() { return 핓(핢햜, 0); }
        public global::핈.핈핗 픺() { return 핓(핢햅, 0); }
        public global::핈.핈핗 햢() { return 핓(핢픴, 0); }
        public global::핈.핈핗 행() { return 핓(핢픾, 0); }
        public 핬.eg 핁() {
			return 햌<핬.eg>(0);
		}
		public 핬.eh 핆() {
			return 햌<핬.eh>(0);
		}
		public 핬.ei 핇() {
			return 햌<핬.ei>(0);
		}
		public ef(global::핈.핈햎 a, int b)
			: base(a, b)
		{
		}
		public override int 핋() { return 104; }
	}
	/// <summary>
	/// Holds an IdListValue and two 핇 fields. It has two pairs of accessors, one keyed by 핢햒 and
	/// one by 핢핹; in each pair, the array form calls 핿 with the key and the indexed form passes its
	/// index to 핓.
	/// </summary>
	public class eg : global::핈.핈햎 {
        public Lextm.SharpSnmpPro.Mib.IdListValue 픻핈;
        public 핇 픻핿;
        public 핇 픻햌;
        public global::핈.핈핗[] 픰() { return 핿(핢햒); }
		public global::핈.핈핗 핿(int a) {
			return 핓(핢햒, a);
		}
		public global::핈.핈핗[] 픺() { return 핿(핢핹); }
		public global::핈.핈핗 햌(int a) {
			return 핓(핢핹, a);
		}
		public eg(global::핈.핈햎 a, int b)
			: base(a, b)
		{
		}
		public override int 핋() { return 105; }
	}
	/// <summary>
	/// Holds a CharDefinitionListValue whose children are el nodes. 픰 returns them as an array, and
	/// 핿 returns one el by index.
	/// </summary>
	public class eh : global::핈.핈햎 {
        public Lextm.SharpSnmpPro.Mib.CharDefinitionListValue 픻하;
        public 핬.el 픻핢;
        public 핬.el 픻픭;
        public 핬.el[] 픰() {
			return 햢<핬.el>();
		}
		public 핬.el 핿(int a) {
			return 햌<핬.el>(a);
		}
		public global::핈.핈핗[] 픺() { return 핿(핢핹); }
		public global::핈.핈핗 햌(int a) {
			return 핓(핢핹, a);
		}
		public eh(global::핈.핈햎 a, int b)
			: base(a, b)
		{
		}
		public override int 핋() { return 106; }
	}
	/// <summary>
	/// Holds an ISmiValue with one ej and one ek. Each accessor calls 햌 with index 0.
	/// </summary>
	public class ei : global::핈.핈햎 {
        public Lextm.SharpSnmpPro.Mib.ISmiValue 픻핋;
        public 핬.ej 픻픳;
        public 핬.ek 픻픰;
        public 핬.ej 픰() {
			return 햌<핬.ej>(0);
		}
		public 핬.ek 픺() {
			return 햌<핬.ek>(0);
		}
		public ei(global::핈.핈햎 a, int b)
			: base(a, b)
		{
		}
		public override int 핋() { return 107; }
	}
	/// <summary>
	/// Holds a TupleValue with two 핬.dp fields, which 픺 returns as an array or 핿 returns by index.
	/// </summary>
	public class ej : global::핈.핈햎 {
        public Lextm.SharpSnmpPro.Mib.TupleValue 픻픺;
        public 핬.dp 픻햢;
        public 핬.dp 픻행;
        public global::핈.핈핗 픰() { return 핓(핢핹, 0); }
        public 핬.dp[] 픺() {
			return 햢<핬.dp>();
		}
		public 핬.dp 핿(int a) {
			return 햌<핬.dp>(a);
		}
		public ej(global::핈.핈햎 a, int b)
			: base(a, b)
		{
		}
		public override int 핋() { return 108; }
	}
	/// <summary>
	/// Holds a QuadValue with four 핬.dp fields, and has indexed accessors for both dp children and
	/// 핢핹 entries.
	/// </summary>
	public class ek : global::핈.핈햎 {
        public Lextm.SharpSnmpPro.Mib.QuadValue 픻핁;
        public 핬.dp 픻핆;
        public 핬.dp 픻핇;
        public 핬.dp 픻픻;
        public 핬.dp 픻햇;
        public global::핈.핈핗[] 픰() { return 핿(핢핹); }
		public global::핈.핈핗 핿(int a) {
			return 핓(핢핹, a);
		}
		public 핬.dp[] 픺() {
			return 햢<핬.dp>();
		}
		public 핬.dp 햌(int a) {
			return 햌<핬.dp>(a);
		}
		public ek(global::핈.핈햎 a, int b)
			: base(a, b)
		{
		}
		public override int 핋() { return 109; }
	}
	/// <summary>
	/// Holds a CharDefinition with one 핇, one ei and one ah. The ei and ah accessors each use index
	/// 0.
	/// </summary>
	public class el : global::핈.핈햎 {
        public Lextm.SharpSnmpPro.Mib.CharDefinition 픻핹;
        public 핇 픻픪;
        public 핬.ei 픻햊;
        public 핬.ah 픻햑;
        public global::핈.핈핗 픰() { return 핓(핢픩, 0); }
        public global::핈.핈핗 픺() { return 핓(핢픴, 0); }
        public global::핈.핈핗 햢() { return 핓(핢픾, 0); }
        public 핬.ei 행() {
			return 햌<핬.ei>(0);
		}
		public 핬.ah 핁() {
			return 햌<핬.ah>(0);
		}
		public el(global::핈.핈햎 a, int b)
			: base(a, b)
		{
		}
		public override int 핋() { return 110; }
	}
	/// <summary>
	/// Holds a NamedValue with one 핇 and one 핬.av. 픺 returns the av at index 0.
	/// </summary>
	public class em : global::핈.핈햎 {
        public Lextm.SharpSnmpPro.Mib.NamedValue 픻햄;
        public 핇 픻핲;
        public 핬.av 픻햍;
        public global::핈.핈핗 픰() { return 핓(핢햒, 0); }
        public 핬.av 픺() {
			return 햌<핬.av>(0);
		}
		public em(global::핈.핈햎 a, int b)
			: base(a, b)
		{
		}
		public override int 핋() { return 111; }
	}
	/// <summary>
	/// Holds a FullQualifiedValue with two 핇 fields. Its accessors are keyed by 핢햒 and 핢픪, each
	/// with an array form and an indexed form.
	/// </summary>
	public class en : global::핈.핈햎 {
        public Lextm.SharpSnmpPro.Mib.FullQualifiedValue 픻픴;
        public 핇 픻픿;
        public 핇 픻핺;
        public global::핈.핈핗[] 픰() { return 핿(핢햒); }
		public global::핈.핈핗 핿(int a) {
			return 핓(핢햒, a);
		}
		public global::핈.핈핗[] 픺() { return 핿(핢픪); }
		public global::핈.핈핗 햌(int a) {
			return 핓(핢픪, a);
		}
		public en(global::핈.핈햎 a, int b)
			: base(a, b)
		{
		}
		public override int 핋() { return 112; }
	}
	}
} // namespace 핓
