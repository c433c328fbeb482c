using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using System.Diagnostics;
using System.Runtime.InteropServices;
namespace untClasseEnviNFe
{
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [TUnitNameAttribute("untClasseEnviNFe")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    public partial class TNFeInfNFeDetImpostoCOFINSCOFINSAliq {
        
        internal string fcST;

        internal string fvBC;

        internal string fpCOFINS;

        internal string fvCOFINS;

        internal void SetcST(string cST)
        {
            fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
        }

        internal void SetvBC(string vBC)
        {
            fvBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBC);
        }

        internal void SetpCOFINS(string pCOFINS)
        {
            fpCOFINS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pCOFINS);
        }

        internal void SetvCOFINS(string vCOFINS)
        {
            fvCOFINS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCOFINS);
        }

		[System.ComponentModel.BrowsableAttribute(false)]
		public string CST
		{
			get
			{
				string b = fcST; return b;
			}
			set
			{
				this.SetcST(value);
			} 
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string vBC
		{
			get
			{
				string b = fvBC; return b;
			}
			set
			{
				this.SetvBC(value);
			} 
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string pCOFINS
		{
			get
			{
				string b = fpCOFINS; return b;
			}
			set
			{
				this.SetpCOFINS(value);
			} 
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string vCOFINS
		{
			get
			{
				string b = fvCOFINS; return b;
			}
			set
			{
				this.SetvCOFINS(value);
			} 
		}

        public void Free()
        {
            TObjectHelper.Free(this);
        }
        
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        
        public static string ClassName(ay Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        
        public static bool ClassNameIs(ay Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        public static __na21253d601aa31a4612b438b ClassParent(ay Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        
        public static System.Type ClassInfo(ay Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        
        public static bool InheritsFrom(ay Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        public static System.Reflection.MemberInfo MethodAddress(ay Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        public static string MethodName(ay Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static TNFeInfNFeDetImpostoCOFINSCOFINSAliq()
        {
            RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [TUnitNameAttribute("untClasseEnviNFe")]
    public partial class TNFeInfNFeDetImpostoCOFINSCOFINSNT {
        
        internal string fcST;

        internal void SetcST(string cST)
        {
            fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
        }

		[System.ComponentModel.BrowsableAttribute(false)]
		public string CST
		{
			get
			{
				string b = fcST; return b;
			}
			set
			{
				this.SetcST(value);
			} 
		}

        public void Free()
        {
            TObjectHelper.Free(this);
        }
        
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        
        public static string ClassName(az Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        
        public static bool ClassNameIs(az Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        public static __na21253d601aa31a4612b438b ClassParent(az Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        
        public static System.Type ClassInfo(az Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        
        public static bool InheritsFrom(az Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        public static System.Reflection.MemberInfo MethodAddress(az Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        public static string MethodName(az Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static TNFeInfNFeDetImpostoCOFINSCOFINSNT()
        {
            RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [TUnitNameAttribute("untClasseEnviNFe")]
    public partial class TNFeInfNFeDetImpostoCOFINSCOFINSOutr {
        
        internal string fcST;

        internal string[] fitems;

        internal TributacaoCOFINS[] fitemsElementName;

        internal string fvCOFINS;

        internal void SetcST(string cST)
        {
            fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
        }

        internal void SetvCOFINS(string vCOFINS)
        {
            fvCOFINS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCOFINS);
        }

		[System.ComponentModel.BrowsableAttribute(false)]
		public string CST
		{
			get
			{
				string b = fcST; return b;
			}
			set
			{
				this.SetcST(value);
			} 
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		[System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
		[System.Xml.Serialization.XmlElementAttribute("pCOFINS", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("qBCProd", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("vAliqProd", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("vBC", typeof(string))]
		public string[] Items
		{
			get
			{
				string[] b = fitems; return b;
			}
			set
			{
				fitems = value;
			} 
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		[System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public TributacaoCOFINS[] ItemsElementName
		{
			get
			{
				TributacaoCOFINS[] b = fitemsElementName; return b;
			}
			set
			{
				fitemsElementName = value;
			} 
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string vCOFINS
		{
			get
			{
				string b = fvCOFINS; return b;
			}
			set
			{
				this.SetvCOFINS(value);
			} 
		}

        public void SetaOcorItems(int Tam)
        {
            { var owner = this; string[] oldItems = owner.fitems; int newLength = Tam; if (Tam < 0)  { newLength = 0; } string[] newItems = new string[newLength]; { var target = newItems; int copyCount; if (Tam > 0 && oldItems != null) { if ((copyCount = oldItems.Length) > Tam)  copyCount = Tam; if (copyCount > 0)  System.Array.Copy(oldItems, target, copyCount); } }
            owner.fitems = newItems; }
            { var owner = this; TributacaoCOFINS[] oldNames = owner.fitemsElementName; int newLength = Tam; if (Tam < 0)  { newLength = 0; } TributacaoCOFINS[] newNames = new TributacaoCOFINS[newLength]; { var target = newNames; int copyCount; if (Tam > 0 && oldNames != null) { if ((copyCount = oldNames.Length) > Tam)  copyCount = Tam; if (copyCount > 0)  System.Array.Copy(oldNames, target, copyCount); } }
            owner.fitemsElementName = newNames; }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }
        
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        
        public static string ClassName(ba Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        
        public static bool ClassNameIs(ba Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        public static __na21253d601aa31a4612b438b ClassParent(ba Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        
        public static System.Type ClassInfo(ba Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        
        public static bool InheritsFrom(ba Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        public static System.Reflection.MemberInfo MethodAddress(ba Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        public static string MethodName(ba Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static TNFeInfNFeDetImpostoCOFINSCOFINSOutr()
        {
            RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [TUnitNameAttribute("untClasseEnviNFe")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    public partial class TNFeInfNFeDetImpostoCOFINSCOFINSQtde {
        
        internal string fcST;

        internal string fqBCProd;

        internal string fvAliqProd;

        internal string fvCOFINS;

        internal void SetcST(string cST)
        {
            fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
        }

        internal void SetqBCProd(string qBCProd)
        {
            fqBCProd = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qBCProd);
        }

        internal void SetvAliqProd(string vAliqProd)
        {
            fvAliqProd = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vAliqProd);
        }

        internal void SetvCOFINS(string vCOFINS)
        {
            fvCOFINS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCOFINS);
        }

		[System.ComponentModel.BrowsableAttribute(false)]
		public string CST
		{
			get
			{
				string b = fcST; return b;
			}
			set
			{
				this.SetcST(value);
			} 
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string qBCProd
		{
			get
			{
				string b = fqBCProd; return b;
			}
			set
			{
				this.SetqBCProd(value);
			} 
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string vAliqProd
		{
			get
			{
				string b = fvAliqProd; return b;
			}
			set
			{
				this.SetvAliqProd(value);
			} 
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string vCOFINS
		{
			get
			{
				string b = fvCOFINS; return b;
			}
			set
			{
				this.SetvCOFINS(value);
			} 
		}

        public void Free()
        {
            TObjectHelper.Free(this);
        }
        
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        
        public static string ClassName(bb Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        
        public static bool ClassNameIs(bb Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        public static __na21253d601aa31a4612b438b ClassParent(bb Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        
        public static System.Type ClassInfo(bb Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        
        public static bool InheritsFrom(bb Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        public static System.Reflection.MemberInfo MethodAddress(bb Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        public static string MethodName(bb Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static TNFeInfNFeDetImpostoCOFINSCOFINSQtde()
        {
            RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [TUnitNameAttribute("untClasseEnviNFe")]
    public partial class TNFeInfNFeDetImpostoCOFINSST {
        
        internal string[] fitems;

        internal TributacaoCOFINS[] fitemsElementName;

        internal string fvCOFINS;

        internal string findSomaCOFINSST;

        internal bool findSomaCOFINSSTFieldSpecified;

        internal void SetvCOFINS(string vCOFINS)
        {
            fvCOFINS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCOFINS);
        }

        internal void SetindSomaCOFINSST(string indSomaCOFINSST)
        {
            findSomaCOFINSST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(indSomaCOFINSST));
        }

		[System.ComponentModel.BrowsableAttribute(false)]
		[System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
		[System.Xml.Serialization.XmlElementAttribute("pCOFINS", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("qBCProd", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("vAliqProd", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("vBC", typeof(string))]
		public string[] Items
		{
			get
			{
				string[] b = fitems; return b;
			}
			set
			{
				fitems = value;
			} 
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		[System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public TributacaoCOFINS[] ItemsElementName
		{
			get
			{
				TributacaoCOFINS[] b = fitemsElementName; return b;
			}
			set
			{
				fitemsElementName = value;
			} 
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string vCOFINS
		{
			get
			{
				string b = fvCOFINS; return b;
			}
			set
			{
				this.SetvCOFINS(value);
			} 
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string indSomaCOFINSST
		{
			get
			{
				string b = findSomaCOFINSST; return b;
			}
			set
			{
				this.SetindSomaCOFINSST(value);
			} 
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool indSomaCOFINSSTSpecified
		{
			get
			{
				bool b = findSomaCOFINSSTFieldSpecified; return b;
			}
			set
			{
				findSomaCOFINSSTFieldSpecified = value;
			} 
		}

        public void SetaOcorItems(int Tam)
        {
            { var owner = this; string[] oldItems = owner.fitems; int newLength = Tam; if (Tam < 0)  { newLength = 0; } string[] newItems = new string[newLength]; { var target = newItems; int copyCount; if (Tam > 0 && oldItems != null) { if ((copyCount = oldItems.Length) > Tam)  copyCount = Tam; if (copyCount > 0)  System.Array.Copy(oldItems, target, copyCount); } }
            owner.fitems = newItems; }
            { var owner = this; TributacaoCOFINS[] oldNames = owner.fitemsElementName; int newLength = Tam; if (Tam < 0)  { newLength = 0; } TributacaoCOFINS[] newNames = new TributacaoCOFINS[newLength]; { var target = newNames; int copyCount; if (Tam > 0 && oldNames != null) { if ((copyCount = oldNames.Length) > Tam)  copyCount = Tam; if (copyCount > 0)  System.Array.Copy(oldNames, target, copyCount); } }
            owner.fitemsElementName = newNames; }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }
        
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        
        public static string ClassName(bc Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        
        public static bool ClassNameIs(bc Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        public static __na21253d601aa31a4612b438b ClassParent(bc Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        
        public static System.Type ClassInfo(bc Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        
        public static bool InheritsFrom(bc Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        public static System.Reflection.MemberInfo MethodAddress(bc Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        public static string MethodName(bc Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static TNFeInfNFeDetImpostoCOFINSST()
        {
            RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
    }
}
