/*
 * Holds the billing and payment parts of an invoice document as classes that XmlSerializer maps to
 * elements in the portalfiscal.inf.br/nfe namespace. TNFeInfNFeCobr groups one fat object with a
 * repeatable list of TNFeInfNFeCobrDup entries, and TNFeInfNFePag groups a repeatable list of
 * TNFeInfNFePagDetPag entries with a vTroco value. Callers usually size a list first with
 * SetOcorDup or SetaOcordetPag, which also creates every entry, and then assign each entry's
 * properties. Several string setters pass their input through untTrataStrings helpers before
 * storing it, and the getters return the stored field unchanged. Each class also forwards a set of
 * TObject-style members to Elrevia.Delphi.TObjectHelper.
 */
namespace untClasseEnviNFe {
	using System.Xml.Serialization;

	/// <summary>
	/// Billing container with one fat object and an array of dup entries. AnonymousType=true means
	/// the element name comes from the property that holds this object, not from the class name.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
	public class TNFeInfNFeCobr {
		/// <summary>
		/// XmlElement on an array makes XmlSerializer write each item as its own repeated dup
		/// element with no wrapping element around them; a null array writes nothing at all.
		/// </summary>
		[global::System.Xml.Serialization.XmlElement("dup")]
		[global::System.ComponentModel.Browsable(false)]
		public untClasseEnviNFe.TNFeInfNFeCobrDup[] dup {
			get {
				/* --> Begin */
				global::untClasseEnviNFe.TNFeInfNFeCobrDup[] Result = fdup;
				return Result;
				/* <-- end */
			}
			// Stores the array reference exactly as given, with no copy or null check; a later
			// SetOcorDup call replaces it with a new array.
			set {
				/* --> Begin */
				fdup = value;
				/* <-- end */
			}
		}

		/// <summary>
		/// With no XmlElement attribute the element is named after the property, fat, and a null
		/// value produces no element.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public untClasseEnviNFe.TNFeInfNFeCobrFat fat {
			get {
				/* --> Begin */
				global::untClasseEnviNFe.TNFeInfNFeCobrFat Result = ffat;
				return Result;
				/* <-- end */
			}
			set {
				/* --> Begin */
				ffat = value;
				/* <-- end */
			}
		}
		/// <summary>
		/// Both fields are internal, so code in the same assembly can assign them directly and
		/// bypass the properties.
		/// </summary>
		internal untClasseEnviNFe.TNFeInfNFeCobrFat ffat;
		internal untClasseEnviNFe.TNFeInfNFeCobrDup[] fdup;

		/// <summary>
		/// Resizes the dup array to Tam slots and fills every slot. A negative Tam is clamped to 0,
		/// so the result is an empty array rather than the exception that new[] throws on a
		/// negative length.
		/// </summary>
		public void SetOcorDup(int Tam) {
			/* --> Begin */
			global::untClasseEnviNFe.TNFeInfNFeCobrDup[] novo = new global::untClasseEnviNFe.TNFeInfNFeCobrDup[Tam < 0 ? 0 : Tam];
			// The copy runs only when Tam is positive and an old array exists. qtd is the smaller
			// of the two lengths: an old length of 3 with Tam 5 gives qtd 3, and an old length of
			// 4 with Tam 2 gives qtd 2, so Array.Copy never goes past the end of either array.
			if (Tam > 0 && fdup != null) {
				int qtd = fdup.Length > Tam ? Tam : fdup.Length;
				if (qtd > 0) { System.Array.Copy(fdup, novo, qtd); }
			}
			// The field is swapped before the loop because the loop writes through the dup getter,
			// which returns fdup; in the other order the writes would land in the old array.
			fdup = novo;
			// Each index from 0 to Tam-1 gets a new TNFeInfNFeCobrDup, so no slot is left null;
			// when Tam is 0 or less the loop body never runs.
			for (int i = 0; i < Tam; i++) {
				dup[i] = new global::untClasseEnviNFe.TNFeInfNFeCobrDup();
			}
			/* <-- end */
		}
		#region Début du bloc CODEGEN: Méthodes de TObject
		/// <summary>
		/// The members in this region contain no logic of their own: each one forwards to
		/// Elrevia.Delphi.TObjectHelper, passing this for instance members or the Self argument for
		/// static ones.
		/// </summary>
		public void Free() {
			Elrevia.Delphi.TObjectHelper.Free(this);
		}

		[return:Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
		public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
			return Elrevia.Delphi.TObjectHelper.ClassType(this);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		[return:Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
		public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(Elrevia.Delphi.__na21253d601aa31a4612b438b Self) {
			return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static string ClassName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self) {
			return Elrevia.Delphi.TObjectHelper.ClassName(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static bool ClassNameIs(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string Name) {
			return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self,Name);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static System.Type ClassInfo(Elrevia.Delphi.__na21253d601aa31a4612b438b Self) {
			return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static bool InheritsFrom(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
			return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self,AClass);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static System.Reflection.MemberInfo MethodAddress(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string AName) {
			return Elrevia.Delphi.TObjectHelper.MethodAddress(Self,AName);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static string MethodName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode) {
			return Elrevia.Delphi.TObjectHelper.MethodName(Self,ACode);
		}

		public object FieldAddress([System.Runtime.InteropServices.In] string AName) {
			return Elrevia.Delphi.TObjectHelper.FieldAddress(this,AName);
		}

		/// <summary>
		/// Message is passed by ref so that TObjectHelper.Dispatch can replace the caller's object.
		/// </summary>
		public void Dispatch(ref object Message) {
			Elrevia.Delphi.TObjectHelper.Dispatch(this,ref Message);
		}
		#endregion Fin du bloc CODEGEN
	}

	/// <summary>
	/// Holds four string values. Each setter routes through a Set method that runs the input
	/// through VerificaCaracteres and then turns an empty result into null.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
	public class TNFeInfNFeCobrFat {
		/// <summary>
		/// When VerificaCaracteres returns "", null is stored instead. XmlSerializer skips null
		/// string members, so an empty value removes the nFat element entirely rather than writing
		/// an empty one.
		/// </summary>
		internal void SetnFat(string nFat) {
			/* --> Begin */
			fnFat = global::untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nFat);
			if(fnFat == "") { fnFat = null; }
			/* <-- end */
		}
		/// <summary>
		/// Follows the same pattern as SetnFat: VerificaCaracteres runs first, and an empty result
		/// becomes null so that no vOrig element is written.
		/// </summary>
		internal void SetvOrig(string vOrig) {
			/* --> Begin */
			fvOrig = global::untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vOrig);
			if(fvOrig == "") { fvOrig = null; }
			/* <-- end */
		}
		/// <summary>
		/// Follows the same pattern for vDesc: an empty helper result is stored as null so that no
		/// element is emitted.
		/// </summary>
		internal void SetvDesc(string vDesc) {
			/* --> Begin */
			fvDesc = global::untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDesc);
			if(fvDesc == "") { fvDesc = null; }
			/* <-- end */
		}
		/// <summary>
		/// Follows the same pattern for vLiq: an empty helper result is stored as null so that no
		/// element is emitted.
		/// </summary>
		internal void SetvLiq(string vLiq) {
			/* --> Begin */
			fvLiq = global::untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vLiq);
			if(fvLiq == "") { fvLiq = null; }
			/* <-- end */
		}
		/// <summary>
		/// DataType token makes XmlSerializer treat the value as xs:token. Properties without this
		/// attribute in this class are written as plain strings.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[global::System.ComponentModel.Browsable(false)]
		public string nFat {
			get {
				/* --> Begin */
				string Result = fnFat;
				return Result;
				/* <-- end */
			}
			// Assignments from callers and values set by XmlSerializer during deserialization both
			// pass through SetnFat, so both get the same processing.
			set {
				SetnFat(value);
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		public string vOrig {
			get {
				/* --> Begin */
				string Result = fvOrig;
				return Result;
				/* <-- end */
			}
			set {
				SetvOrig(value);
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		public string vDesc {
			get {
				/* --> Begin */
				string Result = fvDesc;
				return Result;
				/* <-- end */
			}
			set {
				SetvDesc(value);
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		public string vLiq {
			get {
				/* --> Begin */
				string Result = fvLiq;
				return Result;
				/* <-- end */
			}
			set {
				SetvLiq(value);
			}
		}
		/// <summary>
		/// These fields are internal, so writing them directly skips the VerificaCaracteres call
		/// and the conversion of an empty string to null.
		/// </summary>
		internal string fnFat;
		internal string fvOrig;
		internal string fvDesc;
		internal string fvLiq;
		#region Début du bloc CODEGEN: Méthodes de TObject
		/// <summary>
		/// Forwards to TObjectHelper just like the matching region in TNFeInfNFeCobr.
		/// </summary>
		public void Free() {
			Elrevia.Delphi.TObjectHelper.Free(this);
		}

		[return:Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
		public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
			return Elrevia.Delphi.TObjectHelper.ClassType(this);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		[return:Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
		public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(Elrevia.Delphi.__na21253d601aa31a4612b438b Self) {
			return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static string ClassName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self) {
			return Elrevia.Delphi.TObjectHelper.ClassName(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static bool ClassNameIs(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string Name) {
			return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self,Name);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static System.Type ClassInfo(Elrevia.Delphi.__na21253d601aa31a4612b438b Self) {
			return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static bool InheritsFrom(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
			return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self,AClass);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static System.Reflection.MemberInfo MethodAddress(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string AName) {
			return Elrevia.Delphi.TObjectHelper.MethodAddress(Self,AName);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static string MethodName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode) {
			return Elrevia.Delphi.TObjectHelper.MethodName(Self,ACode);
		}

		public object FieldAddress([System.Runtime.InteropServices.In] string AName) {
			return Elrevia.Delphi.TObjectHelper.FieldAddress(this,AName);
		}

		public void Dispatch(ref object Message) {
			Elrevia.Delphi.TObjectHelper.Dispatch(this,ref Message);
		}
		#endregion Fin du bloc CODEGEN
	}

	/// <summary>
	/// One repeated dup entry. nDup and vDup pass through two untTrataStrings helpers before they
	/// are stored, while dVenc is stored as given.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
	public class TNFeInfNFeCobrDup {
		/// <summary>
		/// The helpers are nested: VerificaCaracteres runs first and its output goes to
		/// VerificaNulo, so VerificaNulo sees the already processed text and not the raw argument.
		/// </summary>
		internal void SetnDup(string nDup) {
			/* --> Begin */
			/* <-- end */
			#region Début du bloc Experts
			fnDup = global::untTrataStrings.Units.untTrataStrings.VerificaNulo(global::untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nDup));
			#endregion
		}
		/// <summary>
		/// Uses the same nested order as SetnDup: VerificaCaracteres first, then VerificaNulo on
		/// its result.
		/// </summary>
		internal void SetvDup(string vDup) {
			/* --> Begin */
			/* <-- end */
			#region Début du bloc Experts
			fvDup = global::untTrataStrings.Units.untTrataStrings.VerificaNulo(global::untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDup));
			#endregion
		}

		[global::System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[global::System.ComponentModel.Browsable(false)]
		public string nDup {
			get {
				/* --> Begin */
				string Result = fnDup;
				/* <-- end */
				#region Début du bloc Experts
				return Result;
				#endregion Fin Experts Bloc
			}
			set {
				SetnDup(value);
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[global::System.ComponentModel.Browsable(false)]
		public string dVenc {
			get {
				/* --> Begin */
				string Result = fdVenc;
				return Result;
				/* <-- end */
			}
			set {
				/* --> Begin */
				fdVenc = value;
				/* <-- end */
			}
		}

		/// <summary>
		/// vDup has no DataType, so it is serialized as a plain string, while nDup and dVenc are
		/// marked as token.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public string vDup {
			get {
				/* --> Begin */
				string Result = fvDup;
				/* <-- end */
				#region Début du bloc Experts
				return Result;
				#endregion Fin Experts Bloc
			}
			// Values set during XML deserialization also pass through SetvDup.
			set {
				SetvDup(value);
			}
		}
		/// <summary>
		/// These fields are internal; assigning fnDup or fvDup directly skips both helper calls.
		/// </summary>
		internal string fnDup;
		internal string fdVenc;
		internal string fvDup;
		#region Début du bloc CODEGEN: Méthodes de TObject
		/// <summary>
		/// Forwards to TObjectHelper in the same way as the other classes in this namespace.
		/// </summary>
		public void Free() {
			Elrevia.Delphi.TObjectHelper.Free(this);
		}

		[return:Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
		public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
			return Elrevia.Delphi.TObjectHelper.ClassType(this);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		[return:Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
		public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(Elrevia.Delphi.__na21253d601aa31a4612b438b Self) {
			return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static string ClassName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self) {
			return Elrevia.Delphi.TObjectHelper.ClassName(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static bool ClassNameIs(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string Name) {
			return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self,Name);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static System.Type ClassInfo(Elrevia.Delphi.__na21253d601aa31a4612b438b Self) {
			return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static bool InheritsFrom(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
			return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self,AClass);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static System.Reflection.MemberInfo MethodAddress(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string AName) {
			return Elrevia.Delphi.TObjectHelper.MethodAddress(Self,AName);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static string MethodName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode) {
			return Elrevia.Delphi.TObjectHelper.MethodName(Self,ACode);
		}

		public object FieldAddress([System.Runtime.InteropServices.In] string AName) {
			return Elrevia.Delphi.TObjectHelper.FieldAddress(this,AName);
		}

		public void Dispatch(ref object Message) {
			Elrevia.Delphi.TObjectHelper.Dispatch(this,ref Message);
		}
		#endregion Fin du bloc CODEGEN
	}

	/// <summary>
	/// Payment container with a detPag array and a vTroco string. Its array is sized and filled by
	/// SetaOcordetPag in the same way that TNFeInfNFeCobr handles dup.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
	public class TNFeInfNFePag {
		/// <summary>
		/// Applies VerificaCaracteres and then VerificaNulo, in that order, before storing the
		/// value.
		/// </summary>
		internal void SetvTroco(string vTroco) {
			/* --> Begin */
			fvTroco = global::untTrataStrings.Units.untTrataStrings.VerificaNulo(global::untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vTroco));
			/* <-- end */
		}
		/// <summary>
		/// Each array item is written as a separate detPag element with no wrapper; a null array
		/// writes no detPag elements.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute("detPag")]
		[global::System.ComponentModel.Browsable(false)]
		public untClasseEnviNFe.TNFeInfNFePagDetPag[] detPag {
			get {
				/* --> Begin */
				global::untClasseEnviNFe.TNFeInfNFePagDetPag[] Result = fdetPag;
				return Result;
				/* <-- end */
			}
			// Stores the caller's array reference directly, with no copy.
			set {
				/* --> Begin */
				fdetPag = value;
				/* <-- end */
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		public string vTroco {
			get {
				/* --> Begin */
				string Result = fvTroco;
				return Result;
				/* <-- end */
			}
			set {
				SetvTroco(value);
			}
		}
		/// <summary>
		/// These fields are internal and can be assigned directly from code in the same assembly.
		/// </summary>
		internal untClasseEnviNFe.TNFeInfNFePagDetPag[] fdetPag;
		internal string fvTroco;
		#region Début du bloc CODEGEN: Méthodes de TObject
		/// <summary>
		/// This method is in the CODEGEN region but has real logic rather than forwarding. It
		/// resizes detPag to Tam slots, and a negative Tam gives an empty array.
		/// </summary>
		public void SetaOcordetPag(int Tam) {
			/* --> Begin */
			global::untClasseEnviNFe.TNFeInfNFePagDetPag[] novo = new global::untClasseEnviNFe.TNFeInfNFePagDetPag[Tam < 0 ? 0 : Tam];
			// qtd is the smaller of the old length and Tam: an old length of 2 with Tam 3 copies 2
			// entries, and an old length of 5 with Tam 1 copies 1.
			if (Tam > 0 && fdetPag != null) {
				int qtd = fdetPag.Length > Tam ? Tam : fdetPag.Length;
				if (qtd > 0) { System.Array.Copy(fdetPag, novo, qtd); }
			}
			// The new array must be in the field before the loop, because the loop writes through
			// the detPag getter, which reads fdetPag.
			fdetPag = novo;
			// Every index from 0 to Tam-1 is given a new TNFeInfNFePagDetPag, so callers can set
			// properties on detPag[i] without checking it for null.
			for (int i = 0; i < Tam; i++) {
				detPag[i] = new global::untClasseEnviNFe.TNFeInfNFePagDetPag();
			}
			/* <-- end */
		}

		/// <summary>
		/// From here to the end of the region, each member forwards to TObjectHelper with this or
		/// Self.
		/// </summary>
		public void Free() {
			Elrevia.Delphi.TObjectHelper.Free(this);
		}

		[return:Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
		public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
			return Elrevia.Delphi.TObjectHelper.ClassType(this);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		[return:Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
		public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(Elrevia.Delphi.__na21253d601aa31a4612b438b Self) {
			return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static string ClassName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self) {
			return Elrevia.Delphi.TObjectHelper.ClassName(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static bool ClassNameIs(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string Name) {
			return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self,Name);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static System.Type ClassInfo(Elrevia.Delphi.__na21253d601aa31a4612b438b Self) {
			return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static bool InheritsFrom(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
			return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self,AClass);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static System.Reflection.MemberInfo MethodAddress(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string AName) {
			return Elrevia.Delphi.TObjectHelper.MethodAddress(Self,AName);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static string MethodName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode) {
			return Elrevia.Delphi.TObjectHelper.MethodName(Self,ACode);
		}

		public object FieldAddress([System.Runtime.InteropServices.In] string AName) {
			return Elrevia.Delphi.TObjectHelper.FieldAddress(this,AName);
		}

		public void Dispatch(ref object Message) {
			Elrevia.Delphi.TObjectHelper.Dispatch(this,ref Message);
		}
		#endregion Fin du bloc CODEGEN
	}

	/// <summary>
	/// One payment detail entry. Four of its strings go through the untTrataStrings helpers, while
	/// indPag, tPag and vPag are stored exactly as given.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
	public class TNFeInfNFePagDetPag {
		/// <summary>
		/// Each of the four Set methods here uses the same nested call: VerificaCaracteres first,
		/// then VerificaNulo on its result.
		/// </summary>
		internal void SetxPag(string xPag) {
			/* --> Begin */
			fxPag = global::untTrataStrings.Units.untTrataStrings.VerificaNulo(global::untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xPag));
			/* <-- end */
		}
		internal void SetdPag(string dPag) {
			/* --> Begin */
			fdPag = global::untTrataStrings.Units.untTrataStrings.VerificaNulo(global::untTrataStrings.Units.untTrataStrings.VerificaCaracteres(dPag));
			/* <-- end */
		}
		internal void SetcNPJPag(string CNPJPag) {
			/* --> Begin */
			fcNPJPag = global::untTrataStrings.Units.untTrataStrings.VerificaNulo(global::untTrataStrings.Units.untTrataStrings.VerificaCaracteres(CNPJPag));
			/* <-- end */
		}
		internal void SetuFPag(string uFPag) {
			/* --> Begin */
			fuFPag = global::untTrataStrings.Units.untTrataStrings.VerificaNulo(global::untTrataStrings.Units.untTrataStrings.VerificaCaracteres(uFPag));
			/* <-- end */
		}

		/// <summary>
		/// indPag has a plain setter with no helper call, so an empty string stays empty and is
		/// written as an empty element.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[global::System.ComponentModel.Browsable(false)]
		public string indPag {
			get {
				/* --> Begin */
				string Result = findPag;
				return Result;
				/* <-- end */
			}
			set {
				/* --> Begin */
				findPag = value;
				/* <-- end */
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[global::System.ComponentModel.Browsable(false)]
		public string tPag {
			get {
				/* --> Begin */
				string Result = ftPag;
				return Result;
				/* <-- end */
			}
			// tPag is stored without processing, just like indPag.
			set {
				/* --> Begin */
				ftPag = value;
				/* <-- end */
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[global::System.ComponentModel.Browsable(false)]
		public string xPag {
			get {
				/* --> Begin */
				string Result = fxPag;
				return Result;
				/* <-- end */
			}
			// The setter routes through SetxPag, so deserialized values get the same processing as
			// values assigned in code.
			set {
				SetxPag(value);
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[global::System.ComponentModel.Browsable(false)]
		public string vPag {
			get {
				/* --> Begin */
				string Result = fvPag;
				return Result;
				/* <-- end */
			}
			// vPag is stored unchanged even though it carries the token DataType; no helper runs
			// on it.
			set {
				/* --> Begin */
				fvPag = value;
				/* <-- end */
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[global::System.ComponentModel.Browsable(false)]
		public string dPag {
			get {
				/* --> Begin */
				string Result = fdPag;
				return Result;
				/* <-- end */
			}
			set {
				SetdPag(value);
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[global::System.ComponentModel.Browsable(false)]
		public string CNPJPag {
			get {
				/* --> Begin */
				string Result = fcNPJPag;
				return Result;
				/* <-- end */
			}
			// The property is named CNPJPag, but the backing field and setter are fcNPJPag and
			// SetcNPJPag. The XML element name comes from the property.
			set {
				SetcNPJPag(value);
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[global::System.ComponentModel.Browsable(false)]
		public string UFPag {
			get {
				/* --> Begin */
				string Result = fuFPag;
				return Result;
				/* <-- end */
			}
			set {
				SetuFPag(value);
			}
		}

		/// <summary>
		/// The card object reference is stored as given; when it is null, XmlSerializer writes no
		/// card element.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public untClasseEnviNFe.TNFeInfNFePagDetPagCard card {
			get {
				/* --> Begin */
				global::untClasseEnviNFe.TNFeInfNFePagDetPagCard Result = fcard;
				return Result;
				/* <-- end */
			}
			set {
				/* --> Begin */
				fcard = value;
				/* <-- end */
			}
		}
		/// <summary>
		/// All eight fields are internal. Writing fxPag, fdPag, fcNPJPag or fuFPag directly skips
		/// the helper calls that their setters apply.
		/// </summary>
		internal string findPag;
		internal string ftPag;
		internal string fxPag;
		internal string fvPag;
		internal string fdPag;
		internal string fcNPJPag;
		internal string fuFPag;
		internal untClasseEnviNFe.TNFeInfNFePagDetPagCard fcard;
		#region Début du bloc CODEGEN: Méthodes de TObject
		/// <summary>
		/// Forwards to TObjectHelper in the same way as the matching members in the other classes.
		/// </summary>
		public void Free() {
			Elrevia.Delphi.TObjectHelper.Free(this);
		}

		[return:Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
		public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
			return Elrevia.Delphi.TObjectHelper.ClassType(this);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		[return:Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
		public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(Elrevia.Delphi.__na21253d601aa31a4612b438b Self) {
			return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static string ClassName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self) {
			return Elrevia.Delphi.TObjectHelper.ClassName(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static bool ClassNameIs(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string Name) {
			return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self,Name);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static System.Type ClassInfo(Elrevia.Delphi.__na21253d601aa31a4612b438b Self) {
			return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static bool InheritsFrom(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
			return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self,AClass);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static System.Reflection.MemberInfo MethodAddress(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string AName) {
			return Elrevia.Delphi.TObjectHelper.MethodAddress(Self,AName);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static string MethodName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode) {
			return Elrevia.Delphi.TObjectHelper.MethodName(Self,ACode);
		}

		public object FieldAddress([System.Runtime.InteropServices.In] string AName) {
			return Elrevia.Delphi.TObjectHelper.FieldAddress(this,AName);
		}

		public void Dispatch(ref object Message) {
			Elrevia.Delphi.TObjectHelper.Dispatch(this,ref Message);
		}
		#endregion Fin du bloc CODEGEN
	}
}
