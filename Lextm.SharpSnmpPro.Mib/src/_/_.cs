/*
 * Declares, inside partial class 핬, thirty-seven nested classes that all extend global::핈.핈햎 and
 * share one shape. Each has a public first field holding a Lextm.SharpSnmpPro.Mib value or an
 * IList of one, more public fields typed by sibling classes or 핇, typed accessor methods, a
 * constructor that passes its two arguments to the base, and an override of 핋 returning a
 * class-specific constant. Some accessors call the inherited generic 햌<T> or 햢<T> with a sibling
 * class as the type argument. Others call 핓 or base.핿 with a named constant or an integer literal.
 * Every accessor that returns an array takes no argument and is paired with an int overload that
 * forwards its index, while every single accessor passes 0; none of the classes assigns its own
 * fields.
 */
using System.Collections.Generic;
using System.CodeDom.Compiler;
namespace 핓 {
public partial class 핬 : er {
/// <summary>
/// cp pairs a NotificationTypeMacro in 핆핏 with three paired lists: 픺/핿 keyed by 핢픩, 핆/하 keyed by
/// 핢핹, and 핁/햌 typed as av. 햢 and 행 each pass index 0 with 핢픴 and 핢픾.
/// </summary>
public class cp : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.NotificationTypeMacro 핆핏;
public 핬.av 핆픫;
public 핬.av 핆핯;
public 핬.cv 핆핧;
public 핇 핆핞;
public 핇 핆햕;
/// <summary>
/// The explicit type argument binds this call to the inherited generic 햌&lt;T&gt;, not to this
/// class's own 햌(int), because C# overload lookup matches on the number of type parameters.
/// </summary>
public cv 픰(){ return this.햌<핬.cv>(0);}
/// <summary>
/// The base. prefix sends the call to the inherited 핿 rather than the 핿(int) declared in this class
/// just below.
/// </summary>
public global::핈.핈핗[]픺(){return base.핿(핢픩);}
public global::핈.핈핗 핿(int i){return this.핓(핢픩,i);}
public global::핈.핈핗 햢(){return this.핓(핢픴,0);}
public global::핈.핈핗 행(){return this.핓(핢픾,0);}
public av[]핁(){return this.햢<핬.av>();}
public av 햌(int i){return this.햌<핬.av>(i);}
public global::핈.핈핗[]핆(){return base.핿(핢핹);}
public global::핈.핈핗 하(int i){return this.핓(핢핹,i);}
public cp(global::핈.핈햎 p, int i) : base(p,i) { }
/// <summary>
/// Returns 63. The classes here return 63 through 99, one per class in declaration order, with no
/// gap and no repeat, so each value identifies exactly one class.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 63; }}
/// <summary>
/// cq holds a TextualConventionMacro and, unlike cp, has only one list (픺/핿 on 핢픩), plus single cv
/// and de accessors at index 0.
/// </summary>
public class cq : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.TextualConventionMacro 핆핪;
public 핇 핆햙;
public 핬.cv 핆핂;
public 핇 핆핌;
public 핇 핆햗;
public 핬.de 핆햖;
public cv 픰(){ return this.햌<핬.cv>(0);}
public global::핈.핈핗[]픺(){return base.핿(핢픩);}
public global::핈.핈핗 핿(int i){return this.핓(핢픩,i);}
/// <summary>
/// Here 햢 returns one de, while in cp the same name returns a 핈핗 and in cs an av[]. Method names
/// are reused per class with unrelated return types, so check the declaring class before calling
/// one.
/// </summary>
public 핬.de 햢(){ return this.햌<핬.de>(0);}
public cq(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 64; }}
/// <summary>
/// cr holds a NamedBit and has only single accessors, five of them, each passing index 0 with a
/// different named constant.
/// </summary>
public class cr : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.NamedBit 핆햓;
public 핇 핆향;
public 핇 핆핉;
public global::핈.핈핗 픰(){return this.핓(핢핺,0);}
public global::핈.핈핗 픺(){return this.핓(핢픮,0);}
public global::핈.핈핗 햢(){return this.핓(핢햒,0);}
public global::핈.핈핗 행(){return this.핓(핢핍,0);}
public global::핈.핈핗 핁(){return this.핓(핢했,0);}
public cr(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 65; }}
/// <summary>
/// cs holds an ObjectGroupMacro. 픰 and 픺 pass index 0 with 핢픴 and 핢픾, and three lists follow: 햢/핿
/// typed as av, 핁/햌 on 핢픩, and 핆/하 on 핢핹.
/// </summary>
public class cs : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.ObjectGroupMacro 핆핤;
public 핬.av 핆핾;
public 핬.av 핆햡;
public 핬.cv 핆항;
public 핇 핆픯;
public 핇 핆해;
public global::핈.핈핗 픰(){return this.핓(핢픴,0);}
public global::핈.핈핗 픺(){return this.핓(핢픾,0);}
public av[]햢(){return this.햢<핬.av>();}
public av 핿(int i){return this.햌<핬.av>(i);}
public cv 행(){ return this.햌<핬.cv>(0);}
public global::핈.핈핗[]핁(){return base.핿(핢픩);}
public global::핈.핈핗 햌(int i){return this.핓(핢픩,i);}
public global::핈.핈핗[]핆(){return base.핿(핢핹);}
public global::핈.핈핗 하(int i){return this.핓(핢핹,i);}
public cs(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 66; }}
/// <summary>
/// ct matches cs member for member and differs only in its first field's type
/// (NotificationGroupMacro) and in 핋 returning 67 instead of 66, so an edit to one layout is not
/// carried over to the other.
/// </summary>
public class ct : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.NotificationGroupMacro 핆핬;
public 핬.av 핆픽;
public 핬.av 핆햛;
public 핬.cv 핆핝;
public 핇 핆핛;
public 핇 핆픵;
public global::핈.핈핗 픰(){return this.핓(핢픴,0);}
public global::핈.핈핗 픺(){return this.핓(핢픾,0);}
public av[]햢(){return this.햢<핬.av>();}
public av 핿(int i){return this.햌<핬.av>(i);}
public cv 행(){ return this.햌<핬.cv>(0);}
public global::핈.핈핗[]핁(){return base.핿(핢픩);}
public global::핈.핈핗 햌(int i){return this.핓(핢픩,i);}
public global::핈.핈핗[]핆(){return base.핿(핢핹);}
public global::핈.핈핗 하(int i){return this.핓(핢핹,i);}
public ct(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 67; }}
/// <summary>
/// cu holds a ModuleComplianceMacro, and its 햢/햌 pair is the only accessor here that returns cw
/// elements.
/// </summary>
public class cu : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.ModuleComplianceMacro 핆피;
public 핬.cv 핆핊;
public 핇 핆핖;
public 핇 핆픷;
public 핬.cw 핆핻;
public cv 픰(){ return this.햌<핬.cv>(0);}
public global::핈.핈핗[]픺(){return base.핿(핢픩);}
public global::핈.핈핗 핿(int i){return this.핓(핢픩,i);}
public cw[]햢(){return this.햢<핬.cw>();}
public cw 햌(int i){return this.햌<핬.cw>(i);}
public cu(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 68; }}
/// <summary>
/// cv holds an EntityStatus with one accessor on 핢햒. db has the same layout and first-field type,
/// but its 핋 returns 75 instead of 69, so that value and the class type are what tell them apart.
/// </summary>
public class cv : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.EntityStatus 핆핐;
public 핇 핆핦;
public global::핈.핈핗 픰(){return this.핓(핢햒,0);}
public cv(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 69; }}
/// <summary>
/// cw holds a ModuleCompliance and returns cx through 핁/햌. Because cx in turn returns de, cy and
/// cz, a cw reaches those classes two levels down.
/// </summary>
public class cw : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.ModuleCompliance 핆햀;
public 핇 핆핀;
public 핬.av 핆핎;
public 핬.av 핆픶;
public 핬.av 핆햤;
public 핬.cx 핆햁;
public global::핈.핈핗 픰(){return this.핓(핢픴,0);}
public global::핈.핈핗 픺(){return this.핓(핢픾,0);}
public global::핈.핈핗 햢(){return this.핓(핢햒,0);}
public av[]행(){return this.햢<핬.av>();}
public av 핿(int i){return this.햌<핬.av>(i);}
public cx[]핁(){return this.햢<핬.cx>();}
public cx 햌(int i){return this.햌<핬.cx>(i);}
public global::핈.핈핗[]핆(){return base.핿(핢핹);}
public global::핈.핈핗 하(int i){return this.핓(핢핹,i);}
public cw(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 70; }}
/// <summary>
/// cx holds a Compliance and mixes single av and 핢픩 accessors with a de list and single cy and cz
/// accessors, each at index 0.
/// </summary>
public class cx : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.Compliance 핆햋;
public 핬.av 핆핷;
public 핇 핇핓;
public 핬.av 핇핈;
public 핬.de 핇핿;
public 핬.de 핇햌;
public 핬.cy 핇하;
public 핬.cz 핇핢;
public 핇 핇픭;
public av 픰(){ return this.햌<핬.av>(0);}
public global::핈.핈핗 픺(){return this.핓(핢픩,0);}
public de[]햢(){return this.햢<핬.de>();}
public de 핿(int i){return this.햌<핬.de>(i);}
public cy 행(){ return this.햌<핬.cy>(0);}
public cz 핁(){ return this.햌<핬.cz>(0);}
public cx(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 71; }}
/// <summary>
/// cy, cz and df share one layout, a single accessor on 핢햒, and differ only in their first field's
/// type (Access, PibAccess, Access) and in 핋 (72, 73, 79).
/// </summary>
public class cy : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.Access 핇핋;
public 핇 핇픳;
public global::핈.핈핗 픰(){return this.핓(핢햒,0);}
public cy(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 72; }}
public class cz : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.PibAccess 핇픰;
public 핇 핇픺;
public global::핈.핈핗 픰(){return this.핓(핢햒,0);}
public cz(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 73; }}
/// <summary>
/// da holds an AgentCapabilitiesMacro. It pairs a 핢픩 list (픰/핿) with a single db at index 0 and a
/// dc list (햢/햌).
/// </summary>
public class da : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.AgentCapabilitiesMacro 핇햢;
public 핇 핇행;
public 핬.db 핇핁;
public 핇 핇핆;
public 핇 핇핇;
public 핬.dc 핇픻;
public global::핈.핈핗[]픰(){return base.핿(핢픩);}
public global::핈.핈핗 핿(int i){return this.핓(핢픩,i);}
public db 픺(){ return this.햌<핬.db>(0);}
public dc[]햢(){return this.햢<핬.dc>();}
public dc 햌(int i){return this.햌<핬.dc>(i);}
public da(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 74; }}
public class db : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.EntityStatus 핇햇;
public 핇 핇핹;
public global::핈.핈핗 픰(){return this.핓(핢햒,0);}
public db(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 75; }}
/// <summary>
/// dc holds an AgentCapabilitiesModule. Besides three single accessors it exposes av, 핢핹 and dd
/// lists, and it is the only class here with accessors that return dd.
/// </summary>
public class dc : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.AgentCapabilitiesModule 핇픪;
public 핇 핇햊;
public 핬.av 핇햑;
public 핬.av 핇햄;
public 핬.av 핇핲;
public 핬.dd 핇햍;
public global::핈.핈핗 픰(){return this.핓(핢픴,0);}
public global::핈.핈핗 픺(){return this.핓(핢픾,0);}
public global::핈.핈핗 햢(){return this.핓(핢햒,0);}
public av[]행(){return this.햢<핬.av>();}
public av 핿(int i){return this.햌<핬.av>(i);}
public global::핈.핈핗[]핁(){return base.핿(핢핹);}
public global::핈.핈핗 햌(int i){return this.핓(핢핹,i);}
public dd[]핆(){return this.햢<핬.dd>();}
public dd 하(int i){return this.햌<핬.dd>(i);}
public dc(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 76; }}
/// <summary>
/// dd holds a Variantion and has the most accessors of any class here, fourteen: six list pairs
/// (av, 핢픴, 핢픾, de, 핢핹, 핢햒) plus single 픺 and 핆.
/// </summary>
public class dd : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.Variantion 핇픴;
public 핬.av 핇픿;
public 핬.de 핇핺;
public 핬.de 핇했;
public 핬.df 핇픸;
public 핬.av 핇픾;
public 핬.av 핇햘;
public 핇 핇픮;
public 핇 핇햐;
public 핬.av 핇핽;
public 핇 핇핳;
public av[] 픰(){return this.햢<핬.av>();}
public av 핿(int i){return this.햌<핬.av>(i);}
public global::핈.핈핗 픺(){return this.핓(핢픩,0);}
public global::핈.핈핗[]햢(){return base.핿(핢픴);}
public global::핈.핈핗 햌(int i){return this.핓(핢픴,i);}
public global::핈.핈핗[]행(){return base.핿(핢픾);}
public global::핈.핈핗 하(int i){return this.핓(핢픾,i);}
public de[]핁(){return this.햢<핬.de>();}
public de 핢(int i){return this.햌<핬.de>(i);}
public df 핆(){ return this.햌<핬.df>(0);}
public global::핈.핈핗[]핇(){return base.핿(핢핹);}
public global::핈.핈핗 픭(int i){return this.핓(핢핹,i);}
public global::핈.핈핗[]픻(){return base.핿(핢햒);}
/// <summary>
/// This 핋(int) is an overload beside the parameterless 핋 override below. 핋() yields 77, while 핋(i)
/// forwards i to 핓 with 핢햒, so argument count decides which one runs.
/// </summary>
public global::핈.핈핗 핋(int i){return this.핓(핢햒,i);}
public dd(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 77; }}
/// <summary>
/// de holds an ISmiType and has one accessor, which returns au at index 0. cq, cx and dd all return
/// de.
/// </summary>
public class de : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.ISmiType 핇햏;
public 핬.au 핇햣;
public au 픰(){ return this.햌<핬.au>(0);}
public de(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 78; }}
public class df : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.Access 핇햃;
public 핇 핇핍;
public global::핈.핈핗 픰(){return this.핓(핢햒,0);}
public df(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 79; }}
/// <summary>
/// dg holds a TrapTypeMacro with five av fields. Its accessors give an av list (픰/핿), single 핢픴 and
/// 핢픾 items and a 핢핹 list.
/// </summary>
public class dg : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.TrapTypeMacro 핇햒;
public 핬.av 핇햅;
public 핬.av 핇햜;
public 핬.av 핇픩;
public 핬.av 핇햝;
public 핬.av 핇핅;
public av[] 픰(){return this.햢<핬.av>();}
public av 핿(int i){return this.햌<핬.av>(i);}
public global::핈.핈핗 픺(){return this.핓(핢픴,0);}
public global::핈.핈핗 햢(){return this.핓(핢픾,0);}
public global::핈.핈핗[]행(){return base.핿(핢핹);}
public global::핈.핈핗 햌(int i){return this.핓(핢핹,i);}
public dg(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 80; }}
/// <summary>
/// dh and di are identical in shape: an IList of TypeOrValue, a dk field and 픰 returning dk. They
/// differ only in 핋, 81 versus 82.
/// </summary>
public class dh : global::핈.핈햎 {
public System.Collections.Generic.IList<Lextm.SharpSnmpPro.Mib.TypeOrValue> 핇핡;
public 핬.dk 핇핒;
public dk 픰(){ return this.햌<핬.dk>(0);}
public dh(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 81; }}
public class di : global::핈.핈햎 {
public System.Collections.Generic.IList<Lextm.SharpSnmpPro.Mib.TypeOrValue> 핇햦;
public 핬.dk 핇햠;
public dk 픰(){ return this.햌<핬.dk>(0);}
public di(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 82; }}
/// <summary>
/// dj holds one TypeOrValue and returns an ar and an av, each at index 0.
/// </summary>
public class dj : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.TypeOrValue 핇핟;
public 핬.ar 핇햆;
public 핬.av 핇핼;
public ar 픰(){ return this.햌<핬.ar>(0);}
public av 픺(){ return this.햌<핬.av>(0);}
public dj(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 83; }}
/// <summary>
/// dk also holds an IList of TypeOrValue and lists dj elements and 핢핹 items. dh and di reach dj
/// only through dk.
/// </summary>
public class dk : global::핈.핈햎 {
public System.Collections.Generic.IList<Lextm.SharpSnmpPro.Mib.TypeOrValue> 핇핥;
public 핬.dj 핇핱;
public 핬.dj 핇핔;
public dj[]픰(){return this.햢<핬.dj>();}
public dj 핿(int i){return this.햌<핬.dj>(i);}
public global::핈.핈핗[]픺(){return base.핿(핢핹);}
public global::핈.핈핗 햌(int i){return this.핓(핢핹,i);}
public dk(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 84; }}
/// <summary>
/// dl holds an ElementType. Its 픺 passes the integer 86 directly to 핓 rather than a named constant,
/// as do dm.행, ds.픺, ds.햢, dv.픺, dw.행, dw.햊 and dy.픰 with their own literals.
/// </summary>
public class dl : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.ElementType 핇햨;
public 핬.dm 핇핰;
public 핬.ar 핇필;
public dm 픰(){ return this.햌<핬.dm>(0);}
public global::핈.핈핗 픺(){return this.핓(86,0);}
public global::핈.핈핗 햢(){return this.핓(하핛,0);}
public ar 행(){ return this.햌<핬.ar>(0);}
public dl(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 85; }}
/// <summary>
/// dm holds a TaggedElementType. Four accessors return sibling classes (au, bs, aj, av), and three
/// call 핓 with 핢햒, 하피 and 89.
/// </summary>
public class dm : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.TaggedElementType 핇햂;
public 핇 핇픱;
public 핬.bs 핇햧;
public 핬.aj 핇핮;
public 핬.au 핇햞;
public 핬.av 핇햔;
public global::핈.핈핗 픰(){return this.핓(핢햒,0);}
public au 픺(){ return this.햌<핬.au>(0);}
public global::핈.핈핗 햢(){return this.핓(하피,0);}
public global::핈.핈핗 행(){return this.핓(89,0);}
public bs 핁(){ return this.햌<핬.bs>(0);}
public aj 핆(){ return this.햌<핬.aj>(0);}
public av 핇(){ return this.햌<핬.av>(0);}
public dm(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 86; }}
/// <summary>
/// dn holds a NamedNumber. Its 픰, 픺 and 햢 repeat cr's first three accessors with the same constants
/// in the same order, and it then adds single dp and ah accessors.
/// </summary>
public class dn : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.NamedNumber 핇햟;
public 핇 핇핶;
public 핬.dp 핇핚;
public 핬.ah 핇햚;
public global::핈.핈핗 픰(){return this.핓(핢핺,0);}
public global::핈.핈핗 픺(){return this.핓(핢픮,0);}
public global::핈.핈핗 햢(){return this.핓(핢햒,0);}
public dp 행(){ return this.햌<핬.dp>(0);}
public ah 핁(){ return this.햌<핬.ah>(0);}
public dn(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 87; }}
/// <summary>
/// dp holds a NumberLiteralValue. Its two accessors use 핢했 and 핢핍, the constants of cr's 핁 and 행,
/// in reverse order.
/// </summary>
public class dp : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.NumberLiteralValue 핇픲;
public 핇 핇픬;
public 핇 핇핵;
public global::핈.핈핗 픰(){return this.핓(핢했,0);}
public global::핈.핈핗 픺(){return this.핓(핢핍,0);}
public dp(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 88; }}
/// <summary>
/// dq holds an ElementSetRange, two ds fields, a ds list, a 핢핹 list and a single 핢햑 item.
/// </summary>
public class dq : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.ElementSetRange 핇핫;
public 핬.ds 핇핃;
public 핬.ds 핇픹;
public ds[] 픰(){return this.햢<핬.ds>();}
public ds 핿(int i){return this.햌<핬.ds>(i);}
public global::핈.핈핗[]픺(){return base.핿(핢핹);}
public global::핈.핈핗 햌(int i){return this.핓(핢핹,i);}
public global::핈.핈핗 햢(){return this.핓(핢햑,0);}
public dq(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 89; }}
/// <summary>
/// dr holds an ExceptionSpec and has only single accessors: two on named constants and four typed
/// as dp, ah, ar and av.
/// </summary>
public class dr : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.ExceptionSpec 핇핗;
public 핬.dp 핇한;
public 핬.ah 핇핣;
public 핬.ar 핇합;
public 핬.av 핇할;
public global::핈.핈핗 픰(){return this.핓(핢햄,0);}
public global::핈.핈핗 픺(){return this.핓(핢햇,0);}
public dp 햢(){ return this.햌<핬.dp>(0);}
public ah 행(){ return this.햌<핬.ah>(0);}
public ar 핁(){ return this.햌<핬.ar>(0);}
public av 핆(){ return this.햌<핬.av>(0);}
public dr(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 90; }}
/// <summary>
/// ds starts a cycle of return types: ds.픰 gives dt, dt.픰 gives du[], du.픰 gives dv[], dv.픰 gives
/// dw[], and dw.핇 gives ds again. The ConstraintElement classes therefore nest to any depth.
/// </summary>
public class ds : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.ConstraintElement 핇학;
public 핬.dt 핇핸;
public 핬.dw 핇함;
public dt 픰(){ return this.햌<핬.dt>(0);}
public global::핈.핈핗 픺(){return this.핓(71,0);}
public global::핈.핈핗 햢(){return this.핓(98,0);}
public dw 행(){ return this.햌<핬.dw>(0);}
public ds(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 91; }}
/// <summary>
/// dt holds a ConstraintElement and exposes three lists: du elements and items keyed by 핢픻 and 핢픭.
/// </summary>
public class dt : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.ConstraintElement 핇햎;
public 핬.du 핇핕;
public 핬.du 핇핑;
public du[]픰(){return this.햢<핬.du>();}
public du 핿(int i){return this.햌<핬.du>(i);}
public global::핈.핈핗[]픺(){return base.핿(핢픻);}
public global::핈.핈핗 햌(int i){return this.핓(핢픻,i);}
public global::핈.핈핗[]햢(){return base.핿(핢픭);}
public global::핈.핈핗 하(int i){return this.핓(핢픭,i);}
public dt(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 92; }}
/// <summary>
/// du holds a NormalConstraintElement and lists dv elements alongside items keyed by 핢핲 and 하햓.
/// </summary>
public class du : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.NormalConstraintElement 핇핏;
public 핬.dv 핇픫;
public 핬.dv 핇핯;
public dv[]픰(){return this.햢<핬.dv>();}
public dv 핿(int i){return this.햌<핬.dv>(i);}
public global::핈.핈핗[]픺(){return base.핿(핢핲);}
public global::핈.핈핗 햌(int i){return this.핓(핢핲,i);}
public global::핈.핈핗[]햢(){return base.핿(하햓);}
public global::핈.핈핗 하(int i){return this.핓(하햓,i);}
public du(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 93; }}
/// <summary>
/// dv lists dw elements and has one single accessor that passes 98 directly.
/// </summary>
public class dv : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.ConstraintElement 핇핧;
public 핬.dw 핇핞;
public 핬.dw 핇햕;
public dw[]픰(){return this.햢<핬.dw>();}
public dw 핿(int i){return this.햌<핬.dw>(i);}
public global::핈.핈핗 픺(){return this.핓(98,0);}
public dv(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 94; }}
/// <summary>
/// dw has thirteen accessors, and every one is single with index 0, so it has no list pairs. Its
/// typed accessors return dz, bp, ds, dx, av and dy, and 핇 closes the ds cycle.
/// </summary>
public class dw : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.ConstraintElement 핇핪;
public 핬.dz 핇햙;
public 핬.bp 핇핂;
public 핬.bp 핇핌;
public 핬.ds 핇햗;
public 핬.dx 핇햖;
public 핬.av 핇햓;
public 핬.bp 핇향;
public 핬.dy 핇핉;
public dz 픰(){ return this.햌<핬.dz>(0);}
public global::핈.핈핗 픺(){return this.핓(하핷,0);}
public bp 햢(){ return this.햌<핬.bp>(0);}
public global::핈.핈핗 행(){return this.핓(104,0);}
public global::핈.핈핗 핁(){return this.핓(핢핺,0);}
public global::핈.핈핗 핆(){return this.핓(핢픮,0);}
public ds 핇(){ return this.햌<핬.ds>(0);}
public dx 픻(){ return this.햌<핬.dx>(0);}
public global::핈.핈핗 햇(){return this.핓(하핖,0);}
public av 핹(){ return this.햌<핬.av>(0);}
public global::핈.핈핗 픪(){return this.핓(핢핆,0);}
public global::핈.핈핗 햊(){return this.핓(87,0);}
public dy 햑(){ return this.햌<핬.dy>(0);}
public dw(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 95; }}
/// <summary>
/// dx holds an IncludeTypeConstraintElement and returns an ar plus one item keyed by 하핌.
/// </summary>
public class dx : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.IncludeTypeConstraintElement 핇핤;
public 핬.ar 핇핾;
public ar 픰(){ return this.햌<핬.ar>(0);}
public global::핈.핈핗 픺(){return this.핓(하핌,0);}
public dx(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 96; }}
/// <summary>
/// dy holds a WithComponentsConstraintElement. 행 returns ea, and the remaining five accessors call
/// 핓 at index 0.
/// </summary>
public class dy : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.WithComponentsConstraintElement 핇햡;
public 핬.ea 핇항;
public global::핈.핈핗 픰(){return this.핓(86,0);}
public global::핈.핈핗 픺(){return this.핓(핢픴,0);}
public global::핈.핈핗 햢(){return this.핓(핢픾,0);}
public ea 행(){ return this.햌<핬.ea>(0);}
public global::핈.핈핗 핁(){return this.핓(핢햑,0);}
public global::핈.핈핗 핆(){return this.핓(핢핹,0);}
public dy(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 97; }}
/// <summary>
/// dz holds a ValueRange and combines an av list and a 핢햍 list with three single accessors on 하항,
/// 핢햊 and 하핾.
/// </summary>
public class dz : global::핈.핈햎 {
public Lextm.SharpSnmpPro.Mib.ValueRange 핇픯;
public 핬.av 핇해;
public 핬.av 핇핬;
public global::핈.핈핗 픰(){return this.핓(하항,0);}
public av[]픺(){return this.햢<핬.av>();}
public av 핿(int i){return this.햌<핬.av>(i);}
public global::핈.핈핗 햢(){return this.핓(핢햊,0);}
public global::핈.핈핗 행(){return this.핓(하핾,0);}
public global::핈.핈핗[]핁(){return base.핿(핢햍);}
public global::핈.핈핗 햌(int i){return this.핓(핢햍,i);}
public dz(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 98; }}
/// <summary>
/// ea holds an IList of ConstraintElement and is the last class, so its 핋 returns 99, the highest
/// value here. It lists eb elements and 핢핹 items.
/// </summary>
public class ea : global::핈.핈햎 {
public System.Collections.Generic.IList<Lextm.SharpSnmpPro.Mib.ConstraintElement> 핇픽;
public 핬.eb 핇햛;
public 핬.eb 핇핝;
public eb[]픰(){return this.햢<핬.eb>();}
public eb 핿(int i){return this.햌<핬.eb>(i);}
public global::핈.핈핗[]픺(){return base.핿(핢핹);}
public global::핈.핈핗 햌(int i){return this.핓(핢핹,i);}
public ea(global::핈.핈햎 p, int i) : base(p,i) { }
[global::System.Runtime.CompilerServices.SpecialName]public override int 핋() { return 99; }}
}
}
