using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Elrevia.Delphi;
using Elrevia.Delphi.System;

namespace untClasseSATCFe
{
    [Serializable]
    [TUnitName("untClasseSATCFe")]
    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DesignerCategory("code")]
    public class envCFeCFeInfCFeDetImpostoPISPISQtde
    {
        public class kj : Elrevia.Delphi.TClass { public kj() : base(typeof(envCFeCFeInfCFeDetImpostoPISPISQtde).TypeHandle) { } }
        internal string fcST;

        internal string fqBCProd;

        internal string fvAliqProd;

        internal string fvPIS;

        [Browsable(false)]
        public string CST
        {
            get { return this.fcST; }
            set { this.fcST = value; }
        }

        [Browsable(false)]
        public string qBCProd
        {
            get { return this.fqBCProd; }
            set { this.fqBCProd = value; }
        }

        [Browsable(false)]
        public string vAliqProd
        {
            get { return this.fvAliqProd; }
            set { this.fvAliqProd = value; }
        }

        [Browsable(false)]
        public string vPIS
        {
            get { return this.fvPIS; }
            set { this.fvPIS = value; }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4)]
        public static string ClassName(envCFeCFeInfCFeDetImpostoPISPISQtde.kj Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4)]
        public static bool ClassNameIs(envCFeCFeInfCFeDetImpostoPISPISQtde.kj Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(envCFeCFeInfCFeDetImpostoPISPISQtde.kj Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4)]
        public static Type ClassInfo(envCFeCFeInfCFeDetImpostoPISPISQtde.kj Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4)]
        public static bool InheritsFrom(envCFeCFeInfCFeDetImpostoPISPISQtde.kj Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4)]
        public static MemberInfo MethodAddress(envCFeCFeInfCFeDetImpostoPISPISQtde.kj Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4)]
        public static string MethodName(envCFeCFeInfCFeDetImpostoPISPISQtde.kj Self, MemberInfo ACode)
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
    }

    
    [Serializable]
    [TUnitName("untClasseSATCFe")]
    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DesignerCategory("code")]
    public class envCFeCFeInfCFeDetImpostoPISPISSN
    {
        public class kk : Elrevia.Delphi.TClass { public kk() : base(typeof(envCFeCFeInfCFeDetImpostoPISPISSN).TypeHandle) { } }
        internal string fcST;

        [Browsable(false)]
        public string CST
        {
            get { return this.fcST; }
            set { this.fcST = value; }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4)]
        public static string ClassName(envCFeCFeInfCFeDetImpostoPISPISSN.kk Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4)]
        public static bool ClassNameIs(envCFeCFeInfCFeDetImpostoPISPISSN.kk Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(envCFeCFeInfCFeDetImpostoPISPISSN.kk Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4)]
        public static Type ClassInfo(envCFeCFeInfCFeDetImpostoPISPISSN.kk Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4)]
        public static bool InheritsFrom(envCFeCFeInfCFeDetImpostoPISPISSN.kk Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4)]
        public static MemberInfo MethodAddress(envCFeCFeInfCFeDetImpostoPISPISSN.kk Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4)]
        public static string MethodName(envCFeCFeInfCFeDetImpostoPISPISSN.kk Self, MemberInfo ACode)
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
    }
    
    [Serializable]
    [TUnitName("untClasseSATCFe")]
    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DesignerCategory("code")]
    public class envCFeCFeInfCFeDetImpostoPISST
    {
        public class kl : Elrevia.Delphi.TClass { public kl() : base(typeof(envCFeCFeInfCFeDetImpostoPISST).TypeHandle) { } }
        internal string[] fitems;

        internal PISSTElementName[] fitemsElementName;

        internal string fvPIS;

        [Browsable(false)]
        [XmlElement("pPIS", typeof(string))]
        [XmlElement("qBCProd", typeof(string))]
        [XmlElement("vAliqProd", typeof(string))]
        [XmlElement("vBC", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public string[] Items
        {
            get { return this.fitems; }
            set { this.fitems = value; }
        }

        [Browsable(false)]
        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public PISSTElementName[] ItemsElementName
        {
            get { return this.fitemsElementName; }
            set { this.fitemsElementName = value; }
        }

        [Browsable(false)]
        public string vPIS
        {
            get { return this.fvPIS; }
            set { this.fvPIS = value; }
        }

        public void SetaOcorItems(int Tam)
        {
            string[] oldItems = this.fitems;
            int size = Tam;
            if (Tam < 0)
            {
                size = 0;
            }
            string[] newItems = new string[size];
            if (Tam > 0 && oldItems != null)
            {
                int count = oldItems.Length;
                if (count > Tam)
                {
                    count = Tam;
                }
                if (count > 0)
                {
                    Array.Copy(oldItems, newItems, count);
                }
            }
            this.fitems = newItems;
            for (int i = 0; i < Tam; i++)
            {
                Items[i] = null;
            }
        }

        public void SetaOcorItemsElementName(int Tam)
        {
            PISSTElementName[] oldNames = this.fitemsElementName;
            int size = Tam;
            if (Tam < 0)
            {
                size = 0;
            }
            PISSTElementName[] newNames = new PISSTElementName[size];
            if (Tam > 0 && oldNames != null)
            {
                int count = oldNames.Length;
                if (count > Tam)
                {
                    count = Tam;
                }
                if (count > 0)
                {
                    Array.Copy(oldNames, newNames, count);
                }
            }
            this.fitemsElementName = newNames;
            for (int i = 0; i < Tam; i++)
            {
                ItemsElementName[i] = PISSTElementName.pspPIS;
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4)]
        public static string ClassName(envCFeCFeInfCFeDetImpostoPISST.kl Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4)]
        public static bool ClassNameIs(envCFeCFeInfCFeDetImpostoPISST.kl Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(envCFeCFeInfCFeDetImpostoPISST.kl Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4)]
        public static Type ClassInfo(envCFeCFeInfCFeDetImpostoPISST.kl Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4)]
        public static bool InheritsFrom(envCFeCFeInfCFeDetImpostoPISST.kl Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4)]
        public static MemberInfo MethodAddress(envCFeCFeInfCFeDetImpostoPISST.kl Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4)]
        public static string MethodName(envCFeCFeInfCFeDetImpostoPISST.kl Self, MemberInfo ACode)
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
    }
    [Serializable]
    [TUnitName("untClasseSATCFe")]
    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DesignerCategory("code")]
    public class envCFeCFeInfCFeDetImpostoCOFINS
    {
        public class km : Elrevia.Delphi.TClass { public km() : base(typeof(envCFeCFeInfCFeDetImpostoCOFINS).TypeHandle) { } }
        internal object fitem;

        [Browsable(false)]
        [XmlElement("COFINSAliq", typeof(envCFeCFeInfCFeDetImpostoCOFINSCOFINSAliq))]
        [XmlElement("COFINSNT", typeof(envCFeCFeInfCFeDetImpostoCOFINSCOFINSNT))]
        [XmlElement("COFINSOutr", typeof(envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr))]
        [XmlElement("COFINSQtde", typeof(envCFeCFeInfCFeDetImpostoCOFINSCOFINSQtde))]
        [XmlElement("COFINSSN", typeof(envCFeCFeInfCFeDetImpostoCOFINSCOFINSSN))]
        public object Item
        {
            get { return this.fitem; }
            set { this.fitem = value; }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4)]
        public static string ClassName(envCFeCFeInfCFeDetImpostoCOFINS.km Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4)]
        public static bool ClassNameIs(envCFeCFeInfCFeDetImpostoCOFINS.km Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(envCFeCFeInfCFeDetImpostoCOFINS.km Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4)]
        public static Type ClassInfo(envCFeCFeInfCFeDetImpostoCOFINS.km Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4)]
        public static bool InheritsFrom(envCFeCFeInfCFeDetImpostoCOFINS.km Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4)]
        public static MemberInfo MethodAddress(envCFeCFeInfCFeDetImpostoCOFINS.km Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4)]
        public static string MethodName(envCFeCFeInfCFeDetImpostoCOFINS.km Self, MemberInfo ACode)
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
    }
    
    [Serializable]
    [TUnitName("untClasseSATCFe")]
    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DesignerCategory("code")]
    public class envCFeCFeInfCFeDetImpostoCOFINSCOFINSAliq
    {
        public class kn : Elrevia.Delphi.TClass { public kn() : base(typeof(envCFeCFeInfCFeDetImpostoCOFINSCOFINSAliq).TypeHandle) { } }
        internal string fcST;

        internal string fvBC;

        internal string fpCOFINS;

        internal string fvCOFINS;

        [Browsable(false)]
        public string CST
        {
            get { return this.fcST; }
            set { this.fcST = value; }
        }

        [Browsable(false)]
        public string vBC
        {
            get { return this.fvBC; }
            set { this.fvBC = value; }
        }

        [Browsable(false)]
        public string pCOFINS
        {
            get { return this.fpCOFINS; }
            set { this.fpCOFINS = value; }
        }

        [Browsable(false)]
        public string vCOFINS
        {
            get { return this.fvCOFINS; }
            set { this.fvCOFINS = value; }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4)]
        public static string ClassName(envCFeCFeInfCFeDetImpostoCOFINSCOFINSAliq.kn Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4)]
        public static bool ClassNameIs(envCFeCFeInfCFeDetImpostoCOFINSCOFINSAliq.kn Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(envCFeCFeInfCFeDetImpostoCOFINSCOFINSAliq.kn Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4)]
        public static Type ClassInfo(envCFeCFeInfCFeDetImpostoCOFINSCOFINSAliq.kn Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4)]
        public static bool InheritsFrom(envCFeCFeInfCFeDetImpostoCOFINSCOFINSAliq.kn Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4)]
        public static MemberInfo MethodAddress(envCFeCFeInfCFeDetImpostoCOFINSCOFINSAliq.kn Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4)]
        public static string MethodName(envCFeCFeInfCFeDetImpostoCOFINSCOFINSAliq.kn Self, MemberInfo ACode)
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
    }
    [Serializable]
    [TUnitName("untClasseSATCFe")]
    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DesignerCategory("code")]
    public class envCFeCFeInfCFeDetImpostoCOFINSCOFINSNT
    {
        public class ko : Elrevia.Delphi.TClass { public ko() : base(typeof(envCFeCFeInfCFeDetImpostoCOFINSCOFINSNT).TypeHandle) { } }
        internal string fcST;

        [Browsable(false)]
        public string CST
        {
            get { return this.fcST; }
            set { this.fcST = value; }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4)]
        public static string ClassName(envCFeCFeInfCFeDetImpostoCOFINSCOFINSNT.ko Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4)]
        public static bool ClassNameIs(envCFeCFeInfCFeDetImpostoCOFINSCOFINSNT.ko Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(envCFeCFeInfCFeDetImpostoCOFINSCOFINSNT.ko Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4)]
        public static Type ClassInfo(envCFeCFeInfCFeDetImpostoCOFINSCOFINSNT.ko Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4)]
        public static bool InheritsFrom(envCFeCFeInfCFeDetImpostoCOFINSCOFINSNT.ko Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4)]
        public static MemberInfo MethodAddress(envCFeCFeInfCFeDetImpostoCOFINSCOFINSNT.ko Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4)]
        public static string MethodName(envCFeCFeInfCFeDetImpostoCOFINSCOFINSNT.ko Self, MemberInfo ACode)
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
    }
}
