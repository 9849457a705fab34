/*
 * Turns parsed module text into SMIv2 model objects: ModuleIdentityMacro with its Categories and
 * Revision list, ObjectIdentityMacro, NotificationTypeMacro, TextualConventionMacro,
 * ObjectGroupMacro, NotificationGroupMacro, ModuleComplianceMacro with its ModuleCompliance parts,
 * NamedBit values and EntityStatus. Each method creates a context object, runs a fixed order of
 * reads and lookahead checks inside try, and stores the model it builds on that context before
 * returning it. Larger rules call smaller ones and copy their results: 할 uses 핸 and 학, 핸 uses 함,
 * which uses 핏, and most macros take their status from 핞. Every method catches 햄, keeps it in the
 * context's 행핊, hands it to 핈햢 twice and still returns the partly filled context, and calls 픾() in
 * finally.
 */
using System;
using Lextm.SharpSnmpPro.Mib;
using 핈;
namespace 핓 {
public partial class 핬 : er {

	/// <summary>
	/// Builds a ModuleIdentityMacro in 핆핶 in a fixed order: an optional categories block, then four
	/// text values assigned to LastUpdate, Organization, ContactInfo and Description, then zero or
	/// more revisions. Each text value goes through ?.핓(), so if its read result is null the
	/// property becomes null instead of throwing here.
	/// </summary>
	[햍(0)]
	public 핬.ck 할() {
		핬.ck _localctx = new 핬.ck(핈핆, 핢());
		핓(_localctx, 하햓, 58);
		try
		{
		핓(_localctx, 1);
		_localctx.핆핶 =  new ModuleIdentityMacro();

		   ((핎<핇,핈햐>)this).핓(1110);
		  핓(24);
		   ((핎<핇,핈햐>)this).핓(1117);
		   핈햢.핿(this);
		int la_ = ((햢)핈행).핓(1);
		// The categories block is read only when this value is 49; otherwise Categories is left as
		// the new ModuleIdentityMacro set it.
		if (la_==49) {
		   ((핎<핇,핈햐>)this).핓(1111);
		  핓(49);
		   ((핎<핇,핈햐>)this).핓(1112);
		  핓(핢픴);
		   ((핎<핇,핈햐>)this).핓(1113);
		  ((ck)_localctx).핆핚 = 핸();
		   ((핎<핇,핈햐>)this).핓(1114);
		  핓(핢픾);

		  // Copies the Categories that 핸 built, which is either the all-categories form or an
		  // explicit list of NamedBit entries.
		  _localctx.핆핶.Categories = ((ck)_localctx).핆핚.핆한;
		  
		}
		   ((핎<핇,핈햐>)this).핓(1119);
		  핓(50);
		   ((핎<핇,핈햐>)this).핓(1120);
		  ((ck)_localctx).핆햚 = 핓(핢픩);

		  _localctx.핆핶.LastUpdate = ((ck)_localctx).핆햚?.핓();
		  
		   ((핎<핇,핈햐>)this).핓(1122);
		  핓(51);
		   ((핎<핇,핈햐>)this).핓(1123);
		  ((ck)_localctx).핆픲 = 핓(핢픩);

		  _localctx.핆핶.Organization = ((ck)_localctx).핆픲?.핓();
		  
		   ((핎<핇,핈햐>)this).핓(1125);
		  핓(52);
		   ((핎<핇,핈햐>)this).핓(1126);
		  ((ck)_localctx).핆픬 = 핓(핢픩);

		  _localctx.핆핶.ContactInfo = ((ck)_localctx).핆픬?.핓();
		  
		   ((핎<핇,핈햐>)this).핓(1128);
		  핓(41);
		   ((핎<핇,핈햐>)this).핓(1129);
		  ((ck)_localctx).핆핵 = 핓(핢픩);

		  _localctx.핆핶.Description = ((ck)_localctx).핆핵?.핓();
		  
		   ((핎<핇,핈햐>)this).핓(1136);
		   핈햢.핿(this);
		la_ = ((햢)핈행).핓(1);
		// The loop runs while the value is 53, the same value 학 reads first, so a module with no
		// revisions is accepted; the value is read again after each revision.
		while (la_==53) {
			{
			{
			 ((핎<핇,핈햐>)this).핓(1131);
			((ck)_localctx).핆핫 = 학();

			// Revisions are appended in the order they are read.
			_localctx.핆핶.Revisions.Add(((ck)_localctx).핆핫.핆핃);
			
			 ((핎<핇,핈햐>)this).핓(1138);
			 핈햢.핿(this);
			la_ = ((햢)핈행).핓(1);
			}
			}
		}
		}
		catch (햄 re) {
			// After a failure the caught exception stays on the context and the partly built macro
			// is still returned, so callers may get a model with some properties unset.
			_localctx.행핊 = re;
			핈햢.핈(this, re);
			핈햢.핓(this, re);
		}
		finally {
			픾();
		}
		return _localctx;
	}

	/// <summary>
	/// Builds one Revision from two text values read after 53 and 41. The first is passed to the
	/// constructor as read, while the second goes through ?.핓(), so only the second can arrive as
	/// null.
	/// </summary>
	[햍(0)]
	public 핬.cl 학() {
		핬.cl _localctx = new 핬.cl(핈핆, 핢());
		핓(_localctx, 하핉, 59);
		try
		{
		핓(_localctx, 1);
		 ((핎<핇,핈햐>)this).핓(1139);
		핓(53);
		 ((핎<핇,핈햐>)this).핓(1140);
		((cl)_localctx).핆픹 = 핓(핢픩);
		 ((핎<핇,핈햐>)this).핓(1141);
		핓(41);
		 ((핎<핇,핈햐>)this).핓(1142);
		((cl)_localctx).핆핗 = 핓(핢픩);

		  _localctx.핆핃 = new Revision(((cl)_localctx).핆픹, ((cl)_localctx).핆핗?.핓());
		  
		}
		catch (햄 re) {
			_localctx.행핊 = re;
			핈햢.핈(this, re);
			핈햢.핓(this, re);
		}
		finally {
			픾();
		}
		return _localctx;
	}

	/// <summary>
	/// Picks one of two forms from the value of 픪().핓(핈행,80,핈핆). With 1, a single name must equal
	/// d.fv.핿픫() and sets AllCategories. With 2, one or more NamedBit entries are collected into
	/// CategoryIds. Any other value leaves 핆한 unassigned by this method.
	/// </summary>
	[햍(0)]
	public 핬.cm 핸() {
		핬.cm _localctx = new 핬.cm(핈핆, 핢());
		핓(_localctx, 하핾, 60);
		try
		{
		((핎<핇,핈햐>)this).핓(1159);
		 핈햢.핿(this);
		switch ( ((핎<핇,핈햐>)this).픪().핓(핈행,80,핈핆) ) {
		case 1:
			{
			핓(_localctx, 1);
			_localctx.핆한 =  new Categories();

			   ((핎<핇,핈햐>)this).핓(1146);
			  ((cm)_localctx).핆핣 = 핓(핢햒);

			  // Any other name throws SemanticException, which carries the read result and the
			  // message from d.fv.핿핯(), so the all-categories form accepts exactly one spelling.
			  if ((((cm)_localctx).핆핣?.핓()) == d.fv.핿픫())                       
			  {                           
			  	            _localctx.핆한.AllCategories = true;                       
			  }                       
			  else                       
			  {                           
			  	            throw new SemanticException(((cm)_localctx).핆핣, d.fv.핿핯());                       
			  }                   
			  
			}
			break;
		case 2:
			{
			{
			핓(_localctx, 2);
			// The list is created before the first entry is added, so in this branch CategoryIds
			// is never null and always holds at least one entry.
			_localctx.핆한 =  new Categories { CategoryIds = new System.Collections.Generic.List<NamedBit>() };
			 ((핎<핇,핈햐>)this).핓(1148);
			((cm)_localctx).핆합 = 함();

			_localctx.핆한.CategoryIds.Add(((cm)_localctx).핆합.핆학);
			
			   ((핎<핇,핈햐>)this).핓(1156);
			   핈햢.핿(this);
			int _la = ((햢)핈행).핓(1);
			// Each further entry comes after 핢핹. For example, three entries run 함 three times and
			// add three NamedBits in source order.
			while (_la==핢핹) {
				{
				{
				 ((핎<핇,핈햐>)this).핓(1150);
				 핓(핢핹);
				 ((핎<핇,핈햐>)this).핓(1151);
				((cm)_localctx).핆할 = 함();

				_localctx.핆한.CategoryIds.Add(((cm)_localctx).핆할.핆학);
				
				}
				}
				 ((핎<핇,핈햐>)this).핓(1158);
				 핈햢.핿(this);
				_la = ((햢)핈행).핓(1);
			}
			}
			}
			break;
		}
		}
		catch (햄 re) {
			_localctx.행핊 = re;
			핈햢.핈(this, re);
			핈햢.핓(this, re);
		}
		finally {
			픾();
		}
		return _localctx;
	}

	/// <summary>
	/// Calls 핏 and passes its NamedBit on unchanged in 핆학.
	/// </summary>
	[햍(0)]
	public 핬.cn 함() {
		핬.cn _localctx = new 핬.cn(핈핆, 핢());
		핓(_localctx, 하항, 61);
		try
		{
		핓(_localctx, 1);
		 ((핎<핇,핈햐>)this).핓(1161);
		((cn)_localctx).핆핸 = 핏();

		   _localctx.핆학 = ((cn)_localctx).핆핸.핆햓;
		   
		}
		catch (햄 re) {
			_localctx.행핊 = re;
			핈햢.핈(this, re);
			핈햢.핓(this, re);
		}
		finally {
			픾();
		}
		return _localctx;
	}

	[햍(0)]
	public 핬.co 햎() {
		핬.co _localctx = new 핬.co(핈핆, 핢());
		핓(_localctx, 하해, 62);
		try
		{
		핓(_localctx, 1);
		 ((핎<핇,핈햐>)this).핓(1164);
		핓(25);
		 ((핎<핇,핈햐>)this).핓(1165);
		핓(40);
		 ((핎<핇,핈햐>)this).핓(1166);
		((co)_localctx).핆햎 = 핞();
		 ((핎<핇,핈햐>)this).핓(1167);
		핓(41);
		 ((핎<핇,핈햐>)this).핓(1168);
		((co)_localctx).핆핕 = 핓(핢픩);

		    _localctx.핆함 = new ObjectIdentityMacro(((co)_localctx).핆햎.핆핐, ((co)_localctx).핆핕?.핓());
		    
		{
		 ((핎<핇,핈햐>)this).핓(1173);
		 핈햢.핿(this);
		int la_ = ((햢)핈행).핓(1);
		if (la_==43) {
			{
			 ((핎<핇,핈햐>)this).핓(1170);
			핓(43);
			 ((핎<핇,핈햐>)this).핓(1171);
			((co)_localctx).핆핑 = 핓(핢픩);

			      _localctx.핆함.Reference = ((co)_localctx).핆핑?.핓();
			      
			}
		}

		}
		}
		catch (햄 re) {
			_localctx.행핊 = re;
			핈햢.핈(this, re);
			핈햢.핓(this, re);
		}
		finally {
			픾();
		}
		return _localctx;
	}

	/// <summary>
	/// Builds a NotificationTypeMacro in this order: an optional list that starts after 54, then
	/// the status, the description, and an optional reference after 43. List entries are added to
	/// the collection returned by 핆(), in the order they are read.
	/// </summary>
	[햍(0)]
	public 핬.cp 핕() {
		핬.cp _localctx = new 핬.cp(핈핆, 핢());
		핓(_localctx, 하픽, 63);
		try
		{
		핓(_localctx, 1);
		_localctx.핆핏 =  new NotificationTypeMacro();

		   ((핎<핇,핈햐>)this).핓(1176);
		  핓(26);
		   ((핎<핇,핈햐>)this).핓(1192);
		   핈햢.핿(this);
		// The list is entered only when this value is 54. Otherwise no entries are added and
		// reading goes straight to the status.
		if (((햢)핈행).핓(1)==54) {
			{
			 ((핎<핇,핈햐>)this).핓(1177);
			핓(54);
			 ((핎<핇,핈햐>)this).핓(1178);
			핓(핢픴);
			 ((핎<핇,핈햐>)this).핓(1179);
			((cp)_localctx).핆픫 = 핍();

			_localctx.핆핏.핆().Add(((cp)_localctx).핆픫.핁햠);
			
			}
			   ((핎<핇,핈햐>)this).핓(1187);
			   핈햢.핿(this);
			int _la = ((핎<핇,핈햐>)this).픪().핓(핈행,82,핈핆);
			// The loop stops when the decision returns 1 or 0. When it returns 2, one more entry,
			// preceded by 핢핹, is read and added.
			while (_la!=1 && _la!=0) {
				if (_la==2) {
					{
					 ((핎<핇,핈햐>)this).핓(1181);
					 핓(핢핹);
					 ((핎<핇,핈햐>)this).핓(1182);
					((cp)_localctx).핆핯 = 핍();

					_localctx.핆핏.핆().Add(((cp)_localctx).핆핯.핁햠);
					
					}
				}
				 ((핎<핇,핈햐>)this).핓(1189);
				 핈햢.핿(this);
				_la = ((핎<핇,핈햐>)this).픪().핓(핈행,82,핈핆);
			}
			 ((핎<핇,핈햐>)this).핓(1190);
			핓(핢픾);
		}
		 ((핎<핇,핈햐>)this).핓(1194);
		핓(40);
		 ((핎<핇,핈햐>)this).핓(1195);
		((cp)_localctx).핆핧 = 핞();

		  _localctx.핆핏.Status = ((cp)_localctx).핆핧.핆핐;
		  
		 ((핎<핇,핈햐>)this).핓(1197);
		핓(41);
		 ((핎<핇,핈햐>)this).핓(1198);
		((cp)_localctx).핆핞 = 핓(핢픩);

		  _localctx.핆핏.Description = ((cp)_localctx).핆핞?.핓();
		  
		{
		 ((핎<핇,핈햐>)this).핓(1203);
		 핈햢.핿(this);
		int la_ = ((햢)핈행).핓(1);
		if (la_==43) {
			{
			 ((핎<핇,핈햐>)this).핓(1200);
			핓(43);
			 ((핎<핇,핈햐>)this).핓(1201);
			((cp)_localctx).핆햕 = 핓(핢픩);

			      _localctx.핆핏.Reference = ((cp)_localctx).핆햕?.핓();
			      
			}
		}

		}
		}
		catch (햄 re) {
			_localctx.행핊 = re;
			핈햢.핈(this, re);
			핈햢.핓(this, re);
		}
		finally {
			픾();
		}
		return _localctx;
	}

	/// <summary>
	/// Builds a TextualConventionMacro: an optional DisplayHint after 55, then the status, the
	/// description and an optional Reference, and finally the base type read after 33 from 향().
	/// </summary>
	[햍(0)]
	public 핬.cq 핑() {
		핬.cq _localctx = new 핬.cq(핈핆, 핢());
		핓(_localctx, 하핝, 64);
		try
		{
		핓(_localctx, 1);
		_localctx.핆핪 =  new TextualConventionMacro();

		   ((핎<핇,핈햐>)this).핓(1206);
		  핓(27);
		   ((핎<핇,핈햐>)this).핓(1210);
		   핈햢.핿(this);
		int la_ = ((햢)핈행).핓(1);
		if (la_==55) {
			{
			 ((핎<핇,핈햐>)this).핓(1207);
			핓(55);
			 ((핎<핇,핈햐>)this).핓(1208);
			((cq)_localctx).핆햙 = 핓(핢픩);

			      _localctx.핆핪.DisplayHint = ((cq)_localctx).핆햙?.핓();
			      
			}
		}

		   ((핎<핇,핈햐>)this).핓(1212);
		  핓(40);
		   ((핎<핇,핈햐>)this).핓(1213);
		  ((cq)_localctx).핆핂 = 핞();

		  _localctx.핆핪.Status = ((cq)_localctx).핆핂.핆핐;
		  
		   ((핎<핇,핈햐>)this).핓(1215);
		  핓(41);
		   ((핎<핇,핈햐>)this).핓(1216);
		  ((cq)_localctx).핆핌 = 핓(핢픩);

		  _localctx.핆핪.Description = ((cq)_localctx).핆핌?.핓();
		  
		{
		 ((핎<핇,핈햐>)this).핓(1221);
		 핈햢.핿(this);
		la_ = ((햢)핈행).핓(1);
		if (la_==43) {
			{
			 ((핎<핇,핈햐>)this).핓(1218);
			핓(43);
			 ((핎<핇,핈햐>)this).핓(1219);
			((cq)_localctx).핆햗 = 핓(핢픩);

			      _localctx.핆핪.Reference = ((cq)_localctx).핆햗?.핓();
			      
			}
		}

		}
		 ((핎<핇,핈햐>)this).핓(1223);
		핓(33);
		 ((핎<핇,핈햐>)this).핓(1224);
		((cq)_localctx).핆햖 = 향();

		  // BaseType is assigned last, so a failure in any earlier step returns a macro whose
		  // Status or Description may be set while BaseType is not.
		  _localctx.핆핪.BaseType = ((cq)_localctx).핆햖.핇햏;
		  
		}
		catch (햄 re) {
			_localctx.행핊 = re;
			핈햢.핈(this, re);
			핈햢.핓(this, re);
		}
		finally {
			픾();
		}
		return _localctx;
	}

	/// <summary>
	/// Builds a NamedBit from a name, then reads a number between 핢핺 and 핢픮. The optional 핢했 before
	/// the number only sets Minus.
	/// </summary>
	[햍(0)]
	public 핬.cr 핏() {
		핬.cr _localctx = new 핬.cr(핈핆, 핢());
		핓(_localctx, 하픵, 65);
		try
		{
		핓(_localctx, 1);
		    ((핎<핇,핈햐>)this).핓(1227);
		   ((cr)_localctx).핆향 = 핓(핢햒);

		    _localctx.핆햓 = new NamedBit(((cr)_localctx).핆향?.핓());
		    픳(((cr)_localctx).핆향);
		    
		{
		 ((핎<핇,핈햐>)this).핓(1229);
		핓(핢핺);
		 ((핎<핇,핈햐>)this).핓(1232);
		 핈햢.핿(this);
		int la_ = ((햢)핈행).핓(1);
		// Minus is set only when this value equals 핢했; otherwise it keeps the NamedBit's initial
		// value.
		if (la_==핢했) {
			{
			 ((핎<핇,핈햐>)this).핓(1230);
			핓(핢했);

			        _localctx.핆햓.Minus = true;
			        
			}
		}

		 ((핎<핇,핈햐>)this).핓(1234);
		((cr)_localctx).핆핉 = 핓(핢핍);
		 ((핎<핇,핈햐>)this).핓(1235);
		핓(핢픮);

		        // Number comes from ulong.Parse, so the text must fit in 0..18446744073709551615.
		        // Larger text throws OverflowException, and null text throws
		        // ArgumentNullException.
		        _localctx.핆햓.Number = ulong.Parse(((cr)_localctx).핆핉?.핓());
		        
		}
		}
		catch (햄 re) {
			_localctx.행핊 = re;
			핈햢.핈(this, re);
			핈햢.핓(this, re);
		}
		finally {
			픾();
		}
		return _localctx;
	}

	/// <summary>
	/// Builds an ObjectGroupMacro. The first value read after 54 goes to the constructor, and each
	/// later value, preceded by 핢핹, goes to Objects.Add. Then come the status, the description and
	/// an optional reference.
	/// </summary>
	[햍(0)]
	public 핬.cs 픫() {
		핬.cs _localctx = new 핬.cs(핈핆, 핢());
		핓(_localctx, 하핊, 66);
		try
		{
		핓(_localctx, 1);

		  ((핎<핇,핈햐>)this).핓(1238);
		  핓(28);
		  ((핎<핇,핈햐>)this).핓(1239);
		  핓(54);
		  ((핎<핇,핈햐>)this).핓(1240);
		  핓(핢픴);
		  ((핎<핇,핈햐>)this).핓(1241);
		                 ((cs)_localctx).핆핾 = 핍();

		        _localctx.핆핤 = new ObjectGroupMacro(((cs)_localctx).핆핾.핁햠);
		        
		 ((핎<핇,핈햐>)this).핓(1249);
		 핈햢.핿(this);
		int la_ = ((핎<핇,핈햐>)this).픪().핓(핈행,88,핈핆);
		// Same loop rule as the other lists: 1 or 0 ends it, and 2 adds one entry.
		while (la_!=1 && la_!=0) {
			if (la_ == 2) {
				{
				 ((핎<핇,핈햐>)this).핓(1243);
				 핓(핢핹);
				 ((핎<핇,핈햐>)this).핓(1244);
				((cs)_localctx).핆햡 = 핍();

				_localctx.핆핤.Objects.Add(((cs)_localctx).핆햡.핁햠);
				
				}
			}
			 ((핎<핇,핈햐>)this).핓(1251);
			 핈햢.핿(this);
			la_ = ((핎<핇,핈햐>)this).픪().핓(핈행,88,핈핆);
		}
		 ((핎<핇,핈햐>)this).핓(1252);
		핓(핢픾);
		 ((핎<핇,핈햐>)this).핓(1253);
		핓(40);
		 ((핎<핇,핈햐>)this).핓(1254);
		((cs)_localctx).핆항 = 핞();

		  _localctx.핆핤.Status = ((cs)_localctx).핆항.핆핐;
		  
		 ((핎<핇,핈햐>)this).핓(1256);
		핓(41);
		 ((핎<핇,핈햐>)this).핓(1257);
		((cs)_localctx).핆픯 = 핓(핢픩);

		  _localctx.핆핤.Description = ((cs)_localctx).핆픯?.핓();
		  
		{
		 ((핎<핇,핈햐>)this).핓(1262);
		 핈햢.핿(this);
		la_ = ((햢)핈행).핓(1);
		if (la_==43) {
			{
			 ((핎<핇,핈햐>)this).핓(1259);
			핓(43);
			 ((핎<핇,핈햐>)this).핓(1260);
			((cs)_localctx).핆해 = 핓(핢픩);

			      _localctx.핆핤.Reference = ((cs)_localctx).핆해?.핓();
			      
			}
		}

		}
		}
		catch (햄 re) {
			_localctx.행핊 = re;
			핈햢.핈(this, re);
			핈햢.핓(this, re);
		}
		finally {
			픾();
		}
		return _localctx;
	}

	/// <summary>
	/// Builds a NotificationGroupMacro in the same shape as 픫. The first value read after 56 goes
	/// to the constructor, and later values are appended to Notifications, followed by the status,
	/// the description and an optional reference.
	/// </summary>
	[햍(0)]
	public 핬.ct 핯() {
		핬.ct _localctx = new 핬.ct(핈핆, 핢());
		핓(_localctx, 하픷, 67);
		try
		{
		핓(_localctx, 1);

		  ((핎<핇,핈햐>)this).핓(1264);
		  핓(29);
		  ((핎<핇,핈햐>)this).핓(1265);
		  핓(56);
		  ((핎<핇,핈햐>)this).핓(1266);
		  핓(핢픴);
		  ((핎<핇,핈햐>)this).핓(1267);
		                 ((ct)_localctx).핆픽 = 핍();

		        _localctx.핆핬 = new NotificationGroupMacro(((ct)_localctx).핆픽.핁햠);
		        
		 ((핎<핇,핈햐>)this).핓(1275);
		 핈햢.핿(this);
		int la_ = ((핎<핇,핈햐>)this).픪().핓(핈행,90,핈핆);
		while (la_!=1 && la_!=0) {
			if (la_ == 2) {
				{
				 ((핎<핇,핈햐>)this).핓(1269);
				 핓(핢핹);
				 ((핎<핇,핈햐>)this).핓(1270);
				((ct)_localctx).핆햛 = 핍();

				_localctx.핆핬.Notifications.Add(((ct)_localctx).핆햛.핁햠);
				
				}
			}
			 ((핎<핇,핈햐>)this).핓(1277);
			 핈햢.핿(this);
			la_ = ((핎<핇,핈햐>)this).픪().핓(핈행,90,핈핆);
		}
		 ((핎<핇,핈햐>)this).핓(1278);
		핓(핢픾);
		 ((핎<핇,핈햐>)this).핓(1279);
		핓(40);
		 ((핎<핇,핈햐>)this).핓(1280);
		((ct)_localctx).핆핝 = 핞();

		  _localctx.핆핬.Status = ((ct)_localctx).핆핝.핆핐;
		  
		 ((핎<핇,핈햐>)this).핓(1282);
		핓(41);
		 ((핎<핇,핈햐>)this).핓(1283);
		((ct)_localctx).핆핛 = 핓(핢픩);

		  _localctx.핆핬.Description = ((ct)_localctx).핆핛?.핓();
		  
		{
		 ((핎<핇,핈햐>)this).핓(1288);
		 핈햢.핿(this);
		la_ = ((햢)핈행).핓(1);
		if (la_==43) {
			{
			 ((핎<핇,핈햐>)this).핓(1285);
			핓(43);
			 ((핎<핇,핈햐>)this).핓(1286);
			((ct)_localctx).핆픵 = 핓(핢픩);

			      _localctx.핆핬.Reference = ((ct)_localctx).핆픵?.핓();
			      
			}
		}

		}
		}
		catch (햄 re) {
			_localctx.행핊 = re;
			핈햢.핈(this, re);
			핈햢.핓(this, re);
		}
		finally {
			픾();
		}
		return _localctx;
	}

	/// <summary>
	/// Builds a ModuleComplianceMacro from the status and description, optionally sets Reference
	/// after 43, then appends one or more ModuleCompliance parts from 햕 to Modules.
	/// </summary>
	[햍(0)]
	public 핬.cu 핧() {
		핬.cu _localctx = new 핬.cu(핈핆, 핢());
		핓(_localctx, 하핐, 68);
		try
		{
		핓(_localctx, 1);

		  ((핎<핇,핈햐>)this).핓(1290);
		  핓(30);
		  ((핎<핇,핈햐>)this).핓(1291);
		  핓(40);
		  ((핎<핇,핈햐>)this).핓(1292);
		  ((cu)_localctx).핆핊 = 핞();
		  ((핎<핇,핈햐>)this).핓(1293);
		  핓(41);
		  ((핎<핇,핈햐>)this).핓(1294);
		  ((cu)_localctx).핆핖 = 핓(핢픩);

		    _localctx.핆피 = new ModuleComplianceMacro(((cu)_localctx).핆핊.핆핐, ((cu)_localctx).핆핖?.핓());
		    
		{
		 ((핎<핇,핈햐>)this).핓(1299);
		 핈햢.핿(this);
		int la_ = ((햢)핈행).핓(1);
		if (la_==43) {
			{
			 ((핎<핇,핈햐>)this).핓(1296);
			핓(43);
			 ((핎<핇,핈햐>)this).핓(1297);
			((cu)_localctx).핆픷 = 핓(핢픩);

			      _localctx.핆피.Reference = ((cu)_localctx).핆픷?.핓();
			      
			}
		}

		}
		    ((핎<핇,핈햐>)this).핓(1304);
		   핈햢.핿(this);
		la_ = ((햢)핈행).핓(1);
		// Because this is a do-while, 햕 runs at least once whatever the value is, and the loop
		// repeats only while the next value is 57, the value 햕 reads first.
		do {
			{
			{
			 ((핎<핇,핈햐>)this).핓(1301);
			((cu)_localctx).핆핻 = 햕();

			_localctx.핆피.Modules.Add(((cu)_localctx).핆핻.핆햀);
			
			 ((핎<핇,핈햐>)this).핓(1306);
			 핈햢.핿(this);
			la_ = ((햢)핈행).핓(1);
			}
			}
		}
		while ( la_==57 );
		}
		catch (햄 re) {
			_localctx.행핊 = re;
			핈햢.핈(this, re);
			핈햢.핓(this, re);
		}
		finally {
			픾();
		}
		return _localctx;
	}

	/// <summary>
	/// Maps a name onto EntityStatus by comparing its text with three values from d.fv, giving
	/// Current, Deprecated or Obsolete. Any other text, including null, that matches none of them
	/// throws SemanticException with the message from d.fv.핿핧().
	/// </summary>
	[햍(0)]
	public 핬.cv 핞() {
		핬.cv _localctx = new 핬.cv(핈핆, 핢());
		핓(_localctx, 하햀, 69);
		try
		{
		핓(_localctx, 1);
		 ((핎<핇,핈햐>)this).핓(1308);
		((cv)_localctx).핆핦 = 핓(핢햒);

		   if ((((cv)_localctx).핆핦?.핓()) == d.fv.핿핕())
		   {
		       _localctx.핆핐 = EntityStatus.Current;
		   }
		   else if ((((cv)_localctx).핆핦?.핓()) == d.fv.핿핑())
		   {
		       _localctx.핆핐 = EntityStatus.Deprecated;
		   }
		   else if ((((cv)_localctx).핆핦?.핓()) == d.fv.핿햎())
		   {
		       _localctx.핆핐 = EntityStatus.Obsolete;
		   }
		   else
		   {
		       throw new SemanticException((((cv)_localctx).핆핦), d.fv.핿핧());
		   }
		   
		}
		catch (햄 re) {
			_localctx.행핊 = re;
			핈햢.핈(this, re);
			핈햢.핓(this, re);
		}
		finally {
			픾();
		}
		return _localctx;
	}

	/// <summary>
	/// Builds one ModuleCompliance: an optional Name and Value, then an optional MandatoryGroups
	/// list after 58, then zero or more compliance entries from 핪.
	/// </summary>
	[햍(0)]
	public 핬.cw 햕() {
		핬.cw _localctx = new 핬.cw(핈핆, 핢());
		핓(_localctx, 하핎, 70);
		try
		{
		핓(_localctx, 1);
		_localctx.핆햀 =  new ModuleCompliance();

		        ((핎<핇,핈햐>)this).핓(1312);
		        핓(57);
		        ((핎<핇,핈햐>)this).핓(1320);
		        핈햢.핿(this);
		// Name is read only when decision 95 returns 1, and Value only when decision 94 also
		// returns 1 inside that branch, so Value is never set without Name.
		if (((핎<핇,핈햐>)this).픪().핓(핈행,95,핈핆)==1) {
			{
			 ((핎<핇,핈햐>)this).핓(1313);
			((cw)_localctx).핆핀 = 핓(핢햒);

			            _localctx.핆햀.Name = ((cw)_localctx).핆핀?.핓();
			            핓(((cw)_localctx).핆핀);
			 ((핎<핇,핈햐>)this).핓(1318);
			 핈햢.핿(this);
			if (((핎<핇,핈햐>)this).픪().핓(핈행,94,핈핆)==1) {
				{
				 ((핎<핇,핈햐>)this).핓(1315);
				((cw)_localctx).핆핎 = 핍();

				_localctx.핆햀.Value = ((cw)_localctx).핆핎.핁햠;
				
				}
			}

			}
		}

		        ((핎<핇,핈햐>)this).핓(1337);
		        핈햢.핿(this);
		int la_;
		// MandatoryGroups gets entries only when this value is 58. It then holds the first entry
		// plus one more for each later 2 from decision 96.
		if (((햢)핈행).핓(1)==58) {
			{
			 ((핎<핇,핈햐>)this).핓(1322);
			핓(58);
			 ((핎<핇,핈햐>)this).핓(1323);
			핓(핢픴);
			 ((핎<핇,핈햐>)this).핓(1324);
			((cw)_localctx).핆픶 = 핍();

			_localctx.핆햀.MandatoryGroups.Add(((cw)_localctx).핆픶.핁햠);
			
			 ((핎<핇,핈햐>)this).핓(1332);
			 핈햢.핿(this);
			la_ = ((핎<핇,핈햐>)this).픪().핓(핈행,96,핈핆);
			while (la_!=1 && la_!=0) {
				if (la_ == 2) {
					{
					 ((핎<핇,핈햐>)this).핓(1326);
					 핓(핢핹);
					 ((핎<핇,핈햐>)this).핓(1327);
					((cw)_localctx).핆햤 = 핍();

					_localctx.핆햀.MandatoryGroups.Add(((cw)_localctx).핆햤.핁햠);
					
					}
				}
				 ((핎<핇,핈햐>)this).핓(1334);
				 핈햢.핿(this);
				la_ = ((핎<핇,핈햐>)this).픪().핓(핈행,96,핈핆);
			}
			 ((핎<핇,핈햐>)this).핓(1335);
			핓(핢픾);
			}
		}

		        ((핎<핇,핈햐>)this).핓(1344);
		        핈햢.핿(this);
		la_ = ((핎<핇,핈햐>)this).픪().핓(핈행,98,핈핆);
		// This loop uses the opposite codes from the lists above: 1 adds a compliance from 핪, and
		// 2 or 0 ends the loop.
		while (la_!=2 && la_!=0) {
			if (la_ == 1) {
				{
				 ((핎<핇,핈햐>)this).핓(1339);
				((cw)_localctx).핆햁 = 핪();

				// Compliance entries are appended in the order they are read.
				_localctx.핆햀.Compliances.Add(((cw)_localctx).핆햁.핆햋);
				
				}
			}
			 ((핎<핇,핈햐>)this).핓(1346);
			 핈햢.핿(this);
			la_ = ((핎<핇,핈햐>)this).픪().핓(핈행,98,핈핆);
		}
		}
		catch (햄 re) {
			_localctx.행핊 = re;
			핈햢.핈(this, re);
			핈햢.핓(this, re);
		}
		finally {
			픾();
		}
		return _localctx;
	}
}
} // namespace 핓
