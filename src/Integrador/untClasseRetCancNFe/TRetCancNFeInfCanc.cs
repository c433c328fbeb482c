namespace untClasseRetCancNFe
{
    using global::Elrevia.Delphi;
    using global::System;
    using global::System.CodeDom.Compiler;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    using global::System.Xml.Serialization;

    [Serializable]
    [TUnitName("untClasseRetCancNFe")]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public partial class TRetCancNFeInfCanc {
        public class gk : Elrevia.Delphi.TClass { public gk() : base(typeof(TRetCancNFeInfCanc).TypeHandle) { } }
        internal string ftpAmb;

        internal string fverAplic;

        internal string fcStat;

        internal string fxMotivo;

        internal string fcUF;

        internal string fchNFe;

        internal DateTime fdhRecbto;

        internal bool fdhRecbtoSpecified;

        internal string fnProt;

        internal string fid;

        [Browsable(false)]
        public string tpAmb
        {
            get
            {
                string result = ftpAmb;
                return result;
            }

            set
            {
                ftpAmb = value;
            }
        }

        [Browsable(false)]
        [XmlElement(DataType = "token")]
        public string verAplic
        {
            get
            {
                string result = fverAplic;
                return result;
            }

            set
            {
                fverAplic = value;
            }
        }

        [Browsable(false)]
        [XmlElement(DataType = "token")]
        public string cStat
        {
            get
            {
                string result = fcStat;
                return result;
            }

            set
            {
                fcStat = value;
            }
        }

        [Browsable(false)]
        [XmlElement(DataType = "token")]
        public string xMotivo
        {
            get
            {
                string result = fxMotivo;
                return result;
            }

            set
            {
                fxMotivo = value;
            }
        }

        [Browsable(false)]
        public string cUF
        {
            get
            {
                string result = fcUF;
                return result;
            }

            set
            {
                fcUF = value;
            }
        }

        [Browsable(false)]
        [XmlElement(DataType = "token")]
        public string chNFe
        {
            get
            {
                string result = fchNFe;
                return result;
            }

            set
            {
                fchNFe = value;
            }
        }

        [Browsable(false)]
        public DateTime dhRecbto
        {
            get
            {
                DateTime result = fdhRecbto;
                return result;
            }

            set
            {
                fdhRecbto = value;
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool dhRecbtoSpecified
        {
            get
            {
                bool result = fdhRecbtoSpecified;
                return result;
            }

            set
            {
                fdhRecbtoSpecified = value;
            }
        }

        [Browsable(false)]
        [XmlElement(DataType = "token")]
        public string nProt
        {
            get
            {
                string result = fnProt;
                return result;
            }

            set
            {
                fnProt = value;
            }
        }

        [Browsable(false)]
        [XmlAttribute(DataType = "ID")]
        public string Id
        {
            get
            {
                string result = fid;
                return result;
            }

            set
            {
                fid = value;
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            __na21253d601aa31a4612b438b result = TObjectHelper.ClassType(this);
            return result;
        }

        [TMethod(4u)]
        public static string ClassName(TRetCancNFeInfCanc.gk Self)
        {
            string result = TObjectHelper.ClassName(Self);
            return result;
        }

        [TMethod(4u)]
        public static bool ClassNameIs(TRetCancNFeInfCanc.gk Self, [In] string Name)
        {
            bool result = TObjectHelper.ClassNameIs(Self, Name);
            return result;
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(TRetCancNFeInfCanc.gk Self)
        {
            __na21253d601aa31a4612b438b result = TObjectHelper.ClassParent(Self);
            return result;
        }

        [TMethod(4u)]
        public static Type ClassInfo(TRetCancNFeInfCanc.gk Self)
        {
            Type result = TObjectHelper.ClassInfo(Self);
            return result;
        }

        [TMethod(4u)]
        public static bool InheritsFrom(TRetCancNFeInfCanc.gk Self, __na21253d601aa31a4612b438b AClass)
        {
            bool result = TObjectHelper.InheritsFrom(Self, AClass);
            return result;
        }

        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TRetCancNFeInfCanc.gk Self, [In] string AName)
        {
            System.Reflection.MemberInfo result = TObjectHelper.MethodAddress(Self, AName);
            return result;
        }

        [TMethod(4u)]
        public static string MethodName(TRetCancNFeInfCanc.gk Self, System.Reflection.MemberInfo ACode)
        {
            string result = TObjectHelper.MethodName(Self, ACode);
            return result;
        }

        public object FieldAddress([In] string AName)
        {
            object result = TObjectHelper.FieldAddress(this, AName);
            return result;
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static TRetCancNFeInfCanc()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.untClasseRetCancNFe).TypeHandle);
        }
    }
}
