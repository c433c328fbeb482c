/*
 * Defines XML data classes in the nfe namespace: daily entries and deductions under the
 * TNFeInfNFeCana names, a TInfRespTec block, and a TNFeInfNFeAgropecuario block whose Items array
 * can mix defensivo and guiaTransito entries. Values enter through property setters. Some setters
 * pass the value through an untTrataStrings helper and store the helper's result. XmlSerializer
 * later reads the same public properties back. SetaOcorItems sizes the Items array and puts a
 * defensivo object in every empty slot, so a guiaTransito entry has to be stored either before
 * that call or by replacing a slot afterwards. Every class also has a block of object and class
 * methods that forward to TObjectHelper, and each class pairs with a nested TClass subclass built
 * from its own type handle.
 */
namespace untClasseEnviNFe
{
	using System;
	using System.Runtime.InteropServices;
	using System.Diagnostics;
	using System.Xml.Serialization;
	using System.Xml.Schema;
	using System.ComponentModel;
	using Elrevia.Delphi;
	

	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe", AnonymousType=true)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[global::Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
	public partial class TNFeInfNFeCanaForDia
	{
		/// <summary>
		/// Nested TClass subclass whose constructor hands the base class the type handle of
		/// TNFeInfNFeCanaForDia. The static class-level methods below take an instance of it as
		/// Self, so they describe the class itself and need no TNFeInfNFeCanaForDia object.
		/// </summary>
		public class es : Elrevia.Delphi.TClass { public es() : base(typeof(TNFeInfNFeCanaForDia).TypeHandle) { } }
		/// <summary>
		/// One daily supply entry. qtde and dia pass through VerificaCaracteres on assignment, so
		/// the getters return the helper's result rather than the value that was assigned. Writing
		/// the internal backing fields directly from code in the same assembly bypasses that step.
		/// </summary>
		internal string fqtde;
		
		/// <summary>
		/// Every assignment through the qtde property goes through this method. Changing the
		/// processing here therefore changes what is stored and serialized for every entry, while
		/// direct writes to fqtde skip it.
		/// </summary>
		internal void Setqtde(string qtde)
		{
			// The input goes to VerificaCaracteres as received, null included. Whatever the helper
			// returns is stored, and if it returns null, XmlSerializer leaves the qtde element out
			// of the output.
			this.fqtde = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qtde);
		}
		
		/// <summary>
		/// The XML element name comes from the property name, so renaming a public property changes
		/// the serialized layout. Browsable(false) only hides the property from designers and has
		/// no effect on serialization.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public string qtde
		{
			get
			{
				return this.fqtde;
			}
			set
			{
				this.Setqtde(value);
			}
		}
		/// <summary>
		/// XmlSerializer ignores this internal field and reads only the public dia property.
		/// Because the class is marked Serializable, binary serialization copies the field
		/// directly, without going through Setdia.
		/// </summary>
		internal string fdia;
		
		internal void Setdia(string dia)
		{
			// If the helper returns null here, the dia attribute is omitted from the serialized
			// element instead of being written empty.
			this.fdia = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(dia);
		}
		
		/// <summary>
		/// Serialized as an XML attribute on the entry element, while qtde is written as a child
		/// element.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		[global::System.ComponentModel.Browsable(false)]
		public string dia
		{
			get
			{
				return this.fdia;
			}
			set
			{
				this.Setdia(value);
			}
		}
		
		/// <summary>
		/// Free and the class-level helpers below only forward to TObjectHelper, which gives these
		/// classes the Delphi TObject surface. They hold no state of their own.
		/// </summary>
		public void Free()
		{
			global::Elrevia.Delphi.TObjectHelper.Free(this);
		}
		
		/// <summary>
		/// Instance counterpart of the static class methods. It takes no Self because the object
		/// itself is handed to the helper.
		/// </summary>
		[return: global::Elrevia.Delphi.TAliasTypeAttribute(typeof(global::Elrevia.Delphi.System.TClass))]
		public global::Elrevia.Delphi.System.TClass ClassType()
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// The class-level methods take Self typed as the nested es class, so a caller passes an es
		/// instance, not a TNFeInfNFeCanaForDia object.
		/// </summary>
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static string ClassName(global::untClasseEnviNFe.TNFeInfNFeCanaForDia.es Self)
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(global::untClasseEnviNFe.TNFeInfNFeCanaForDia.es Self, [In()] string Name)
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		[return: global::Elrevia.Delphi.TAliasTypeAttribute(typeof(global::Elrevia.Delphi.System.TClass))]
		public static global::Elrevia.Delphi.System.TClass ClassParent(global::untClasseEnviNFe.TNFeInfNFeCanaForDia.es Self)
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static global::System.Type ClassInfo(global::untClasseEnviNFe.TNFeInfNFeCanaForDia.es Self)
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(global::untClasseEnviNFe.TNFeInfNFeCanaForDia.es Self, global::Elrevia.Delphi.System.TClass AClass)
		{
			return global::Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		/// <summary>
		/// Returns a reflection MemberInfo rather than a raw address. MethodName below accepts the
		/// same kind of value back.
		/// </summary>
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static global::System.Reflection.MemberInfo MethodAddress(global::untClasseEnviNFe.TNFeInfNFeCanaForDia.es Self, [In()] string AName)
		{
			return global::Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static string MethodName(global::untClasseEnviNFe.TNFeInfNFeCanaForDia.es Self, global::System.Reflection.MemberInfo ACode)
		{
			return global::Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		/// <summary>
		/// The result is typed as object, so a caller has to cast it before using it as a field
		/// value or descriptor.
		/// </summary>
		public object FieldAddress([In()] string AName)
		{
			return global::Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		/// <summary>
		/// Message is passed by ref, so any reassignment the helper makes is visible to the caller
		/// afterwards.
		/// </summary>
		public void Dispatch(ref object Message)
		{
			global::Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
	}
	
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe", AnonymousType=true)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[Serializable()]
	[global::Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
	public partial class TNFeInfNFeCanaDeduc
	{
		/// <summary>
		/// Nested TClass subclass tied to TNFeInfNFeCanaDeduc's type handle. It is the Self type
		/// for this class's static methods, in the same way as es is for the daily entry class.
		/// </summary>
		public class et : Elrevia.Delphi.TClass { public et() : base(typeof(TNFeInfNFeCanaDeduc).TypeHandle) { } }
		/// <summary>
		/// One deduction entry. xDed and vDed both pass through VerificaCaracteres when set, and
		/// the stored result is what gets serialized.
		/// </summary>
		internal string fxDed;
		
		/// <summary>
		/// The xDed property setter delegates here. Code in the assembly can call it directly to
		/// get the same VerificaCaracteres processing without going through the property.
		/// </summary>
		internal void SetxDed(string xDed)
		{
			this.fxDed = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xDed);
		}
		
		[global::System.ComponentModel.Browsable(false)]
		public string xDed
		{
			get
			{
				return this.fxDed;
			}
			set
			{
				this.SetxDed(value);
			}
		}
		/// <summary>
		/// Internal backing field for vDed. Writing it directly stores the raw value, and
		/// XmlSerializer would then emit that raw value through the getter.
		/// </summary>
		internal string fvDed;
		
		internal void SetvDed(string vDed)
		{
			// No check or conversion happens before the helper call. Validation of the value
			// depends entirely on what VerificaCaracteres does with it.
			this.fvDed = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDed);
		}
		
		[global::System.ComponentModel.Browsable(false)]
		public string vDed
		{
			get
			{
				return this.fvDed;
			}
			set
			{
				this.SetvDed(value);
			}
		}
		
		/// <summary>
		/// Like every Free in this file, this only forwards to the helper. The method itself clears
		/// no fields, and the Items arrays of other classes are not walked.
		/// </summary>
		public void Free()
		{
			global::Elrevia.Delphi.TObjectHelper.Free(this);
		}
		
		[return: global::Elrevia.Delphi.TAliasTypeAttribute(typeof(global::Elrevia.Delphi.System.TClass))]
		public global::Elrevia.Delphi.System.TClass ClassType()
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// Same forwarding pattern as the daily entry class, typed on the nested et class instead
		/// of es.
		/// </summary>
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static string ClassName(global::untClasseEnviNFe.TNFeInfNFeCanaDeduc.et Self)
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(global::untClasseEnviNFe.TNFeInfNFeCanaDeduc.et Self, [In()] string Name)
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		[return: global::Elrevia.Delphi.TAliasTypeAttribute(typeof(global::Elrevia.Delphi.System.TClass))]
		public static global::Elrevia.Delphi.System.TClass ClassParent(global::untClasseEnviNFe.TNFeInfNFeCanaDeduc.et Self)
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static global::System.Type ClassInfo(global::untClasseEnviNFe.TNFeInfNFeCanaDeduc.et Self)
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(global::untClasseEnviNFe.TNFeInfNFeCanaDeduc.et Self, global::Elrevia.Delphi.System.TClass AClass)
		{
			return global::Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static global::System.Reflection.MemberInfo MethodAddress(global::untClasseEnviNFe.TNFeInfNFeCanaDeduc.et Self, [In()] string AName)
		{
			return global::Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static string MethodName(global::untClasseEnviNFe.TNFeInfNFeCanaDeduc.et Self, global::System.Reflection.MemberInfo ACode)
		{
			return global::Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		/// <summary>
		/// Forwards the field name unchanged. Any lookup rules, such as case handling, belong to
		/// the helper, not to this class.
		/// </summary>
		public object FieldAddress([In()] string AName)
		{
			return global::Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			global::Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
	}
	
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[Serializable()]
	[global::Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
	public partial class TInfRespTec
	{
		/// <summary>
		/// Nested TClass subclass bound to TInfRespTec's type handle and used as Self by the static
		/// methods of this class.
		/// </summary>
		public class eu : Elrevia.Delphi.TClass { public eu() : base(typeof(TInfRespTec).TypeHandle) { } }
		/// <summary>
		/// Declared as a named schema type rather than an anonymous one, so other types in the nfe
		/// namespace can refer to it. CNPJ, xContato, email and fone are stored exactly as
		/// assigned, with no processing.
		/// </summary>
		internal string fcNPJ;
		
		/// <summary>
		/// The setter stores the reference directly, so assigning null keeps null, and
		/// XmlSerializer then omits the CNPJ element.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public string CNPJ
		{
			get
			{
				return this.fcNPJ;
			}
			set
			{
				this.fcNPJ = value;
			}
		}
		/// <summary>
		/// Plain backing field. It holds exactly what was last assigned to xContato.
		/// </summary>
		internal string fxContato;
		
		[global::System.ComponentModel.Browsable(false)]
		public string xContato
		{
			get
			{
				return this.fxContato;
			}
			set
			{
				this.fxContato = value;
			}
		}
		internal string femail;
		
		[global::System.ComponentModel.Browsable(false)]
		public string email
		{
			get
			{
				return this.femail;
			}
			set
			{
				this.femail = value;
			}
		}
		internal string ffone;
		
		[global::System.ComponentModel.Browsable(false)]
		public string fone
		{
			get
			{
				return this.ffone;
			}
			set
			{
				this.ffone = value;
			}
		}
		/// <summary>
		/// Holds the VerificaNulo result for idCSRT, not the raw input, whenever the value was set
		/// through the property.
		/// </summary>
		internal string fidCSRT;
		
		/// <summary>
		/// The CSRT pair goes through VerificaNulo, not the VerificaCaracteres used by the cana
		/// classes. The stored value is that helper's result, not the raw input.
		/// </summary>
		internal void SetidCSRT(string idCSRT)
		{
			this.fidCSRT = untTrataStrings.Units.untTrataStrings.VerificaNulo(idCSRT);
		}
		
		[global::System.ComponentModel.Browsable(false)]
		public string idCSRT
		{
			get
			{
				return this.fidCSRT;
			}
			// Routing through SetidCSRT keeps the property and any direct caller of the setter on
			// the same processing path.
			set
			{
				this.SetidCSRT(value);
			}
		}
		internal string fhashCSRT;
		
		internal void SethashCSRT(string hashCSRT)
		{
			// Same processing as idCSRT. The two CSRT values are handled identically, each
			// independently of the other, and neither setter reads the other field.
			this.fhashCSRT = untTrataStrings.Units.untTrataStrings.VerificaNulo(hashCSRT);
		}
		
		[global::System.ComponentModel.Browsable(false)]
		public string hashCSRT
		{
			get
			{
				return this.fhashCSRT;
			}
			set
			{
				this.SethashCSRT(value);
			}
		}
		
		/// <summary>
		/// Forwards to the helper and does nothing else. The string fields are left as they are by
		/// this method.
		/// </summary>
		public void Free()
		{
			global::Elrevia.Delphi.TObjectHelper.Free(this);
		}
		
		[return: global::Elrevia.Delphi.TAliasTypeAttribute(typeof(global::Elrevia.Delphi.System.TClass))]
		public global::Elrevia.Delphi.System.TClass ClassType()
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassType(this);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static string ClassName(global::untClasseEnviNFe.TInfRespTec.eu Self)
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(global::untClasseEnviNFe.TInfRespTec.eu Self, [In()] string Name)
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		[return: global::Elrevia.Delphi.TAliasTypeAttribute(typeof(global::Elrevia.Delphi.System.TClass))]
		public static global::Elrevia.Delphi.System.TClass ClassParent(global::untClasseEnviNFe.TInfRespTec.eu Self)
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static global::System.Type ClassInfo(global::untClasseEnviNFe.TInfRespTec.eu Self)
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(global::untClasseEnviNFe.TInfRespTec.eu Self, global::Elrevia.Delphi.System.TClass AClass)
		{
			return global::Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		/// <summary>
		/// Same helper-forwarding pattern as the other classes, typed on the nested eu class.
		/// </summary>
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static global::System.Reflection.MemberInfo MethodAddress(global::untClasseEnviNFe.TInfRespTec.eu Self, [In()] string AName)
		{
			return global::Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static string MethodName(global::untClasseEnviNFe.TInfRespTec.eu Self, global::System.Reflection.MemberInfo ACode)
		{
			return global::Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In()] string AName)
		{
			return global::Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			global::Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
	}
	
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe", AnonymousType=true)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[Serializable()]
	[global::Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
	public partial class TNFeInfNFeAgropecuario
	{
		/// <summary>
		/// Nested TClass subclass bound to TNFeInfNFeAgropecuario's type handle. It is the Self
		/// type for the static methods further down.
		/// </summary>
		public class ev : Elrevia.Delphi.TClass { public ev() : base(typeof(TNFeInfNFeAgropecuario).TypeHandle) { } }
		/// <summary>
		/// Holds defensivo and guiaTransito objects in one array. The array order is the order in
		/// which the elements are written to the XML.
		/// </summary>
		internal object[] fitems;
		
		/// <summary>
		/// XmlSerializer picks the element name from each item's runtime type: defensivo for
		/// TNFeInfNFeAgropecuarioDefensivo and guiaTransito for TNFeInfNFeAgropecuarioGuiaTransito.
		/// An item of any other type makes serialization fail, so only these two types may be
		/// stored in the array.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute("defensivo", typeof(global::untClasseEnviNFe.TNFeInfNFeAgropecuarioDefensivo))]
		[global::System.Xml.Serialization.XmlElementAttribute("guiaTransito", typeof(global::untClasseEnviNFe.TNFeInfNFeAgropecuarioGuiaTransito))]
		[global::System.ComponentModel.Browsable(false)]
		public object[] Items
		{
			// Returns the live array, not a copy. Writing Items[i] changes this object's state
			// directly, which is how SetaOcorItems fills slots through the property.
			get
			{
				return this.fitems;
			}
			// Only the reference is stored. A caller that keeps its own reference to the array
			// shares it with this object, so later changes on either side show up in both.
			set
			{
				this.fitems = value;
			}
		}
		
		/// <summary>
		/// Resizes Items to exactly Tam slots and fills each slot the resize adds with a new
		/// TNFeInfNFeAgropecuarioDefensivo. A negative Tam is treated as zero. For example, with
		/// three existing items and Tam 2 the array becomes length 2 and keeps the first two
		/// items, and with Tam 5 it becomes length 5, keeps the three items and adds two fresh
		/// defensivo objects.
		/// </summary>
		public void SetaOcorItems(int Tam)
		{
			// id is a second reference to this object. The resized array is stored through it,
			// which has the same effect as writing this.fitems.
			global::untClasseEnviNFe.TNFeInfNFeAgropecuario id = this;
			{
				// The current array is captured before the field is replaced, because its entries
				// still have to be copied into the new array.
				object[] old = this.fitems;
				int size;
				
				// A negative length would make the array allocation throw, so it is clamped to
				// zero and the result is an empty array.
				if (Tam < 0)
					size = 0;
				else
					size = Tam;
				
				// Items is never null after this call: even a Tam of zero or less leaves an
				// allocated empty array in the field.
				object[] result = new object[size];
				
				// At most min(old.Length, Tam) entries are copied. With Tam 2 and an old length of
				// 3, n becomes 2 and the third old entry is not carried over. A null old array
				// skips the copy entirely.
				if (Tam > 0 && old != null)
				{
					int n;
					
					if ((n = old.Length) > Tam)
						n = Tam;
					if (n > 0)
						System.Array.Copy(old, result, n);
				}
				
				// The new array replaces the field before the loop, so the writes through Items
				// below land in the resized array, not the old one.
				id.fitems = result;
			}
			// b and e are the bounds of an inclusive index range for the fill loop that follows.
			int b;
			int e;
			
			// The loop runs e from 0 to Tam - 1 inclusive. The guard before the do-while is
			// required: with Tam of 0 or less, b is below e, and even one pass would index an
			// empty array and throw.
			e = 0;
			// b is the last index visited. With Tam 3, b is 2 and the loop handles indexes 0, 1
			// and 2, stopping once e reaches 3.
			b = Tam - 1;
			if (b >= e)
				do
				{
					// Only null slots are filled. An existing entry in the kept range, whether
					// defensivo or guiaTransito, stays untouched, and a null that was already in
					// the old array also receives a new defensivo.
					if (this.Items[e] == null)
						this.Items[e] = new global::untClasseEnviNFe.TNFeInfNFeAgropecuarioDefensivo();
					e++;
				}
				while (e != b + 1);
		}
		
		/// <summary>
		/// Forwards to the helper only. The objects held in Items are not freed by this method.
		/// </summary>
		public void Free()
		{
			global::Elrevia.Delphi.TObjectHelper.Free(this);
		}
		
		[return: global::Elrevia.Delphi.TAliasTypeAttribute(typeof(global::Elrevia.Delphi.System.TClass))]
		public global::Elrevia.Delphi.System.TClass ClassType()
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassType(this);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static string ClassName(global::untClasseEnviNFe.TNFeInfNFeAgropecuario.ev Self)
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(global::untClasseEnviNFe.TNFeInfNFeAgropecuario.ev Self, [In()] string Name)
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		[return: global::Elrevia.Delphi.TAliasTypeAttribute(typeof(global::Elrevia.Delphi.System.TClass))]
		public static global::Elrevia.Delphi.System.TClass ClassParent(global::untClasseEnviNFe.TNFeInfNFeAgropecuario.ev Self)
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static global::System.Type ClassInfo(global::untClasseEnviNFe.TNFeInfNFeAgropecuario.ev Self)
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(global::untClasseEnviNFe.TNFeInfNFeAgropecuario.ev Self, global::Elrevia.Delphi.System.TClass AClass)
		{
			return global::Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static global::System.Reflection.MemberInfo MethodAddress(global::untClasseEnviNFe.TNFeInfNFeAgropecuario.ev Self, [In()] string AName)
		{
			return global::Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static string MethodName(global::untClasseEnviNFe.TNFeInfNFeAgropecuario.ev Self, global::System.Reflection.MemberInfo ACode)
		{
			return global::Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In()] string AName)
		{
			return global::Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		/// <summary>
		/// Message is passed by ref, so a replacement object set by the helper reaches the caller.
		/// </summary>
		public void Dispatch(ref object Message)
		{
			global::Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
	}
	
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe", AnonymousType=true)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[Serializable()]
	[global::Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
	public partial class TNFeInfNFeAgropecuarioDefensivo
	{
		/// <summary>
		/// Nested TClass subclass bound to TNFeInfNFeAgropecuarioDefensivo's type handle. It is the
		/// Self type for this class's static methods.
		/// </summary>
		public class ew : Elrevia.Delphi.TClass { public ew() : base(typeof(TNFeInfNFeAgropecuarioDefensivo).TypeHandle) { } }
		/// <summary>
		/// Both values are stored unmodified, so any cleaning has to happen before assignment.
		/// </summary>
		internal string fnReceituario;
		
		/// <summary>
		/// XmlSerializer writes this as a child element of the defensivo element that Items emits
		/// for an object of this class.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public string nReceituario
		{
			get
			{
				return this.fnReceituario;
			}
			set
			{
				this.fnReceituario = value;
			}
		}
		/// <summary>
		/// Holds exactly the last value assigned to CPFRespTec, null included.
		/// </summary>
		internal string fcPFRespTec;
		
		[global::System.ComponentModel.Browsable(false)]
		public string CPFRespTec
		{
			get
			{
				return this.fcPFRespTec;
			}
			set
			{
				this.fcPFRespTec = value;
			}
		}
		
		/// <summary>
		/// SetaOcorItems creates instances of this class for empty slots. Freeing one here does not
		/// remove it from the Items array that holds it.
		/// </summary>
		public void Free()
		{
			global::Elrevia.Delphi.TObjectHelper.Free(this);
		}
		
		[return: global::Elrevia.Delphi.TAliasTypeAttribute(typeof(global::Elrevia.Delphi.System.TClass))]
		public global::Elrevia.Delphi.System.TClass ClassType()
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassType(this);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static string ClassName(global::untClasseEnviNFe.TNFeInfNFeAgropecuarioDefensivo.ew Self)
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(global::untClasseEnviNFe.TNFeInfNFeAgropecuarioDefensivo.ew Self, [In()] string Name)
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		[return: global::Elrevia.Delphi.TAliasTypeAttribute(typeof(global::Elrevia.Delphi.System.TClass))]
		public static global::Elrevia.Delphi.System.TClass ClassParent(global::untClasseEnviNFe.TNFeInfNFeAgropecuarioDefensivo.ew Self)
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static global::System.Type ClassInfo(global::untClasseEnviNFe.TNFeInfNFeAgropecuarioDefensivo.ew Self)
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(global::untClasseEnviNFe.TNFeInfNFeAgropecuarioDefensivo.ew Self, global::Elrevia.Delphi.System.TClass AClass)
		{
			return global::Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static global::System.Reflection.MemberInfo MethodAddress(global::untClasseEnviNFe.TNFeInfNFeAgropecuarioDefensivo.ew Self, [In()] string AName)
		{
			return global::Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static string MethodName(global::untClasseEnviNFe.TNFeInfNFeAgropecuarioDefensivo.ew Self, global::System.Reflection.MemberInfo ACode)
		{
			return global::Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In()] string AName)
		{
			return global::Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			global::Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
	}
	
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe", AnonymousType=true)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[Serializable()]
	[global::Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
	public partial class TNFeInfNFeAgropecuarioGuiaTransito
	{
		/// <summary>
		/// Nested TClass subclass bound to TNFeInfNFeAgropecuarioGuiaTransito's type handle and
		/// used as Self by the static methods below.
		/// </summary>
		public class ex : Elrevia.Delphi.TClass { public ex() : base(typeof(TNFeInfNFeAgropecuarioGuiaTransito).TypeHandle) { } }
		/// <summary>
		/// All four guide fields are stored exactly as assigned, with no processing.
		/// </summary>
		internal string ftpGuia;
		
		/// <summary>
		/// Unlike the cana classes, this setter applies no helper. The value is written as given,
		/// and a null value leaves the tpGuia element out of the output.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public string tpGuia
		{
			get
			{
				return this.ftpGuia;
			}
			set
			{
				this.ftpGuia = value;
			}
		}
		internal string fuFGuia;
		
		/// <summary>
		/// Stored as a plain string. Nothing here checks its length or content before it is
		/// serialized.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public string UFGuia
		{
			get
			{
				return this.fuFGuia;
			}
			set
			{
				this.fuFGuia = value;
			}
		}
		/// <summary>
		/// Kept as a string rather than a number, so any leading zeros in the assigned value are
		/// preserved in the output.
		/// </summary>
		internal string fserieGuia;
		
		[global::System.ComponentModel.Browsable(false)]
		public string serieGuia
		{
			get
			{
				return this.fserieGuia;
			}
			set
			{
				this.fserieGuia = value;
			}
		}
		/// <summary>
		/// A direct assignment, the same as the other three guide fields.
		/// </summary>
		internal string fnGuia;
		
		[global::System.ComponentModel.Browsable(false)]
		public string nGuia
		{
			get
			{
				return this.fnGuia;
			}
			set
			{
				this.fnGuia = value;
			}
		}
		
		/// <summary>
		/// Forwards to the helper only. An instance stays in any Items array that references it
		/// after this call.
		/// </summary>
		public void Free()
		{
			global::Elrevia.Delphi.TObjectHelper.Free(this);
		}
		
		[return: global::Elrevia.Delphi.TAliasTypeAttribute(typeof(global::Elrevia.Delphi.System.TClass))]
		public global::Elrevia.Delphi.System.TClass ClassType()
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassType(this);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static string ClassName(global::untClasseEnviNFe.TNFeInfNFeAgropecuarioGuiaTransito.ex Self)
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(global::untClasseEnviNFe.TNFeInfNFeAgropecuarioGuiaTransito.ex Self, [In()] string Name)
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		[return: global::Elrevia.Delphi.TAliasTypeAttribute(typeof(global::Elrevia.Delphi.System.TClass))]
		public static global::Elrevia.Delphi.System.TClass ClassParent(global::untClasseEnviNFe.TNFeInfNFeAgropecuarioGuiaTransito.ex Self)
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static global::System.Type ClassInfo(global::untClasseEnviNFe.TNFeInfNFeAgropecuarioGuiaTransito.ex Self)
		{
			return global::Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(global::untClasseEnviNFe.TNFeInfNFeAgropecuarioGuiaTransito.ex Self, global::Elrevia.Delphi.System.TClass AClass)
		{
			return global::Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static global::System.Reflection.MemberInfo MethodAddress(global::untClasseEnviNFe.TNFeInfNFeAgropecuarioGuiaTransito.ex Self, [In()] string AName)
		{
			return global::Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[global::Elrevia.Delphi.TMethodAttribute(4u)]
		public static string MethodName(global::untClasseEnviNFe.TNFeInfNFeAgropecuarioGuiaTransito.ex Self, global::System.Reflection.MemberInfo ACode)
		{
			return global::Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In()] string AName)
		{
			return global::Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		/// <summary>
		/// The last forwarding member. Message is passed by ref, so the helper's changes to it
		/// reach the caller.
		/// </summary>
		public void Dispatch(ref object Message)
		{
			global::Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
