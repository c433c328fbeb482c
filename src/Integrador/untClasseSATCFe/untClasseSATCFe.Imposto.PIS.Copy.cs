namespace untClasseSATCFe
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Xml.Serialization;
    using Elrevia.Delphi;

    [GeneratedCode("xsd", "2.0.50727.3038"), DebuggerStepThrough, DesignerCategory("code"), XmlType(AnonymousType=true), TUnitName("untClasseSATCFe")]
    [Serializable]
    public partial class envCFeCFeInfCFeDetImposto
    {
        internal envCFeCFeInfCFeDetImpostoCOFINS fcOFINS;
        internal envCFeCFeInfCFeDetImpostoCOFINSST fcOFINSST;
        [Browsable(false), XmlElement("ISSQN", typeof(envCFeCFeInfCFeDetImpostoISSQN)), XmlElement("ICMS", typeof(envCFeCFeInfCFeDetImpostoICMS))]
        public object Item
        {
            get
            {
                object fitem = this.fitem;
                return fitem;
            }
            set
            {
                this.fitem = value;
            }
        }

        [Browsable(false)]
        public envCFeCFeInfCFeDetImpostoPIS PIS
        {
            get
            {
                envCFeCFeInfCFeDetImpostoPIS fPIS = this.fpIS;
                return fPIS;
            }
            set
            {
                this.fpIS = value;
            }
        }

        [Browsable(false)]
        public envCFeCFeInfCFeDetImpostoPISST PISST
        {
            get
            {
                envCFeCFeInfCFeDetImpostoPISST fPISST = this.fpISST;
                return fPISST;
            }
            set
            {
                this.fpISST = value;
            }
        }

        [Browsable(false)]
        public envCFeCFeInfCFeDetImpostoCOFINS COFINS
        {
            get
            {
                envCFeCFeInfCFeDetImpostoCOFINS fCOFINS = this.fcOFINS;
                return fCOFINS;
            }
            set
            {
                this.fcOFINS = value;
            }
        }

        [Browsable(false)]
        public envCFeCFeInfCFeDetImpostoCOFINSST COFINSST
        {
            get
            {
                envCFeCFeInfCFeDetImpostoCOFINSST fCOFINSST = this.fcOFINSST;
                return fCOFINSST;
            }
            set
            {
                this.fcOFINSST = value;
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

        internal object fitem;
        internal envCFeCFeInfCFeDetImpostoPIS fpIS;
        internal envCFeCFeInfCFeDetImpostoPISST fpISST;
        internal string fvItem12741;

        [Browsable(false)]
        public string vItem12741
        {
            get
            {
                string fvItem12741 = this.fvItem12741;
                return fvItem12741;
            }
            set
            {
                this.SetvItem12741(value);
            }
        }

        [TMethod(4u)]
        public static string ClassName(MetaClass Self)
        {
            return TObjectHelper.ClassName((__na21253d601aa31a4612b438b) Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(MetaClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs((__na21253d601aa31a4612b438b) Self, Name);
        }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b)), TMethod(4u)]
        public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
        {
            return TObjectHelper.ClassParent((__na21253d601aa31a4612b438b) Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(MetaClass Self)
        {
            return TObjectHelper.ClassInfo((__na21253d601aa31a4612b438b) Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom((__na21253d601aa31a4612b438b) Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress((__na21253d601aa31a4612b438b) Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(MetaClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName((__na21253d601aa31a4612b438b) Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        internal void SetvItem12741(string vItem12741)
        {
            this.fvItem12741 = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vItem12741));
        }
    }

    [GeneratedCode("xsd", "2.0.50727.3038"), DesignerCategory("code"), DebuggerStepThrough, XmlType(AnonymousType=true), TUnitName("untClasseSATCFe")]
    [Serializable]
    public partial class envCFeCFeInfCFeDetImpostoPIS
    {
        internal object fitem;
        [Browsable(false), XmlElement("PISSN", typeof(envCFeCFeInfCFeDetImpostoPISPISSN)), XmlElement("PISNT", typeof(envCFeCFeInfCFeDetImpostoPISPISNT)), XmlElement("PISOutr", typeof(envCFeCFeInfCFeDetImpostoPISPISOutr)), XmlElement("PISQtde", typeof(envCFeCFeInfCFeDetImpostoPISPISQtde)), XmlElement("PISAliq", typeof(envCFeCFeInfCFeDetImpostoPISPISAliq))]
        public object Item
        {
            get
            {
                object fitem = this.fitem;
                return fitem;
            }
            set
            {
                this.fitem = value;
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

        [TMethod(4u)]
        public static string ClassName(MetaClass Self)
        {
            return TObjectHelper.ClassName((__na21253d601aa31a4612b438b) Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(MetaClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs((__na21253d601aa31a4612b438b) Self, Name);
        }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b)), TMethod(4u)]
        public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
        {
            return TObjectHelper.ClassParent((__na21253d601aa31a4612b438b) Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(MetaClass Self)
        {
            return TObjectHelper.ClassInfo((__na21253d601aa31a4612b438b) Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom((__na21253d601aa31a4612b438b) Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress((__na21253d601aa31a4612b438b) Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(MetaClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName((__na21253d601aa31a4612b438b) Self, ACode);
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

    [DesignerCategory("code"), XmlType(AnonymousType=true), TUnitName("untClasseSATCFe"), DebuggerStepThrough, Serializable, GeneratedCode("xsd", "2.0.50727.3038")]
    public partial class envCFeCFeInfCFeDetImpostoPISPISAliq
    {
        internal string fcST;
        internal string fpPIS;
        internal string fvBC;
        internal string fvPIS;
        [Browsable(false)]
        public string CST
        {
            get
            {
                string fcST = this.fcST;
                return fcST;
            }
            set
            {
                this.fcST = value;
            }
        }

        [Browsable(false)]
        public string pPIS
        {
            get
            {
                string fpPIS = this.fpPIS;
                return fpPIS;
            }
            set
            {
                this.fpPIS = value;
            }
        }

        [Browsable(false)]
        public string vBC
        {
            get
            {
                string fvBC = this.fvBC;
                return fvBC;
            }
            set
            {
                this.fvBC = value;
            }
        }

        [Browsable(false)]
        public string vPIS
        {
            get
            {
                string fvPIS = this.fvPIS;
                return fvPIS;
            }
            set
            {
                this.fvPIS = value;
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

        [TMethod(4u)]
        public static string ClassName(MetaClass Self)
        {
            return TObjectHelper.ClassName((__na21253d601aa31a4612b438b) Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(MetaClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs((__na21253d601aa31a4612b438b) Self, Name);
        }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b)), TMethod(4u)]
        public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
        {
            return TObjectHelper.ClassParent((__na21253d601aa31a4612b438b) Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(MetaClass Self)
        {
            return TObjectHelper.ClassInfo((__na21253d601aa31a4612b438b) Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom((__na21253d601aa31a4612b438b) Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress((__na21253d601aa31a4612b438b) Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(MetaClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName((__na21253d601aa31a4612b438b) Self, ACode);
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

    [DesignerCategory("code"), GeneratedCode("xsd", "2.0.50727.3038"), Serializable, TUnitName("untClasseSATCFe"), DebuggerStepThrough, XmlType(AnonymousType=true)]
    public partial class envCFeCFeInfCFeDetImpostoPISPISNT
    {
        internal string fcST;
        [Browsable(false)]
        public string CST
        {
            get
            {
                string fcST = this.fcST;
                return fcST;
            }
            set
            {
                this.fcST = value;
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

        [TMethod(4u)]
        public static string ClassName(MetaClass Self)
        {
            return TObjectHelper.ClassName((__na21253d601aa31a4612b438b) Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(MetaClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs((__na21253d601aa31a4612b438b) Self, Name);
        }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b)), TMethod(4u)]
        public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
        {
            return TObjectHelper.ClassParent((__na21253d601aa31a4612b438b) Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(MetaClass Self)
        {
            return TObjectHelper.ClassInfo((__na21253d601aa31a4612b438b) Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom((__na21253d601aa31a4612b438b) Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress((__na21253d601aa31a4612b438b) Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(MetaClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName((__na21253d601aa31a4612b438b) Self, ACode);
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

    [DesignerCategory("code"), DebuggerStepThrough, TUnitName("untClasseSATCFe"), GeneratedCode("xsd", "2.0.50727.3038"), XmlType(AnonymousType=true), Serializable]
    public partial class envCFeCFeInfCFeDetImpostoPISPISOutr
    {
        internal PISOutrElementName[] fitemsElementName;
        internal string[] fitems;
        internal string fvPIS;
        internal string fcST;
        [Browsable(false), XmlElement("pPIS", typeof(string)), XmlElement("qBCProd", typeof(string)), XmlElement("vBC", typeof(string)), XmlElement("vAliqProd", typeof(string)), XmlChoiceIdentifier("ItemsElementName")]
        public string[] Items
        {
            get
            {
                string[] fitems = this.fitems;
                return fitems;
            }
            set
            {
                this.fitems = value;
            }
        }

        [Browsable(false), XmlIgnore, XmlElement("ItemsElementName")]
        public PISOutrElementName[] ItemsElementName
        {
            get
            {
                PISOutrElementName[] fitemsElementName = this.fitemsElementName;
                return fitemsElementName;
            }
            set
            {
                this.fitemsElementName = value;
            }
        }

        [Browsable(false)]
        public string CST
        {
            get
            {
                string fcST = this.fcST;
                return fcST;
            }
            set
            {
                this.fcST = value;
            }
        }

        [Browsable(false)]
        public string vPIS
        {
            get
            {
                string fvPIS = this.fvPIS;
                return fvPIS;
            }
            set
            {
                this.fvPIS = value;
            }
        }

        public void SetaOcorItems(int Tam)
        {
            int num;
            string[] numArray = this.fitems;
            int num2 = (Tam < 0) ? 0 : Tam;
            string[] destinationArray = new string[num2];
            if (((Tam > 0) && (numArray != null)) && ((num = numArray.Length) > 0))
            {
                if (num > Tam)
                {
                    num = Tam;
                }
                Array.Copy(numArray, destinationArray, num);
            }
            this.fitems = destinationArray;
            for (int i = 0; i < Tam; i++)
            {
                this.Items[i] = null;
            }
        }

        public void SetaOcorItemsElementName(int Tam)
        {
            int num;
            PISOutrElementName[] nameArray = this.fitemsElementName;
            int num2 = (Tam < 0) ? 0 : Tam;
            PISOutrElementName[] destinationArray = new PISOutrElementName[num2];
            if (((Tam > 0) && (nameArray != null)) && ((num = nameArray.Length) > 0))
            {
                if (num > Tam)
                {
                    num = Tam;
                }
                Array.Copy(nameArray, destinationArray, num);
            }
            this.fitemsElementName = destinationArray;
            for (int i = 0; i < Tam; i++)
            {
                this.ItemsElementName[i] = PISOutrElementName.povBC;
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

        [TMethod(4u)]
        public static string ClassName(MetaClass Self)
        {
            return TObjectHelper.ClassName((__na21253d601aa31a4612b438b) Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(MetaClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs((__na21253d601aa31a4612b438b) Self, Name);
        }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b)), TMethod(4u)]
        public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
        {
            return TObjectHelper.ClassParent((__na21253d601aa31a4612b438b) Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(MetaClass Self)
        {
            return TObjectHelper.ClassInfo((__na21253d601aa31a4612b438b) Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom((__na21253d601aa31a4612b438b) Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress((__na21253d601aa31a4612b438b) Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(MetaClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName((__na21253d601aa31a4612b438b) Self, ACode);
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
