namespace untClasseEnvEvento
{
    using global::Elrevia.Delphi;
    using global::System;
    using global::System.CodeDom.Compiler;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    using global::System.Xml.Serialization;
    using global::untClasseAssinaturaDigital;
    using global::untClasseBase;

    [Serializable]
    [TUnitName("untClasseEnvEvento")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TEvento : TObjetoBase {
        internal TEventoInfEvento finfEvento;

        internal SignatureType fsignature;

        internal string fversao;

        [Browsable(false)]
        public TEventoInfEvento infEvento
        {
            get
            {
                TEventoInfEvento result = finfEvento;
                return result;
            }

            set
            {
                finfEvento = value;
            }
        }

        [Browsable(false)]
        [XmlElement(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature
        {
            get
            {
                SignatureType result = fsignature;
                return result;
            }

            set
            {
                fsignature = value;
            }
        }

        [Browsable(false)]
        [XmlAttribute]
        public string versao
        {
            get
            {
                string result = fversao;
                return result;
            }

            set
            {
                fversao = value;
            }
        }

        static TEvento()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.untClasseEnvEvento).TypeHandle);
        }
    }

    [Serializable]
    [TUnitName("untClasseEnvEvento")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public partial class TEventoInfEvento {
        public class gn : Elrevia.Delphi.TClass { public gn() : base(typeof(TEventoInfEvento).TypeHandle) { } }
        internal string fcOrgao;

        internal string ftpAmb;

        internal string fitem;

        internal TipoDocumento fitemElementName;

        internal string fchNFe;

        internal string fdhEvento;

        internal string ftpEvento;

        internal string fnSeqEvento;

        internal string fverEvento;

        internal TEventoInfEventoDetEvento fdetEvento;

        internal string fid;

        [Browsable(false)]
        public string cOrgao
        {
            get
            {
                string result = fcOrgao;
                return result;
            }

            set
            {
                fcOrgao = value;
            }
        }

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
        [XmlChoiceIdentifier("ItemElementName")]
        [XmlElement("CPF", typeof(string))]
        [XmlElement("CNPJ", typeof(string))]
        public string Item
        {
            get
            {
                string result = fitem;
                return result;
            }

            set
            {
                fitem = value;
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public TipoDocumento ItemElementName
        {
            get
            {
                TipoDocumento result = fitemElementName;
                return result;
            }

            set
            {
                fitemElementName = value;
            }
        }

        [Browsable(false)]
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
        public string dhEvento
        {
            get
            {
                string result = fdhEvento;
                return result;
            }

            set
            {
                fdhEvento = value;
            }
        }

        [Browsable(false)]
        public string tpEvento
        {
            get
            {
                string result = ftpEvento;
                return result;
            }

            set
            {
                ftpEvento = value;
            }
        }

        [Browsable(false)]
        public string nSeqEvento
        {
            get
            {
                string result = fnSeqEvento;
                return result;
            }

            set
            {
                fnSeqEvento = value;
            }
        }

        [Browsable(false)]
        public string verEvento
        {
            get
            {
                string result = fverEvento;
                return result;
            }

            set
            {
                fverEvento = value;
            }
        }

        [Browsable(false)]
        [XmlElement("detEvento")]
        public TEventoInfEventoDetEvento detEvento
        {
            get
            {
                TEventoInfEventoDetEvento result = fdetEvento;
                return result;
            }

            set
            {
                fdetEvento = value;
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
        public static string ClassName(TEventoInfEvento.gn Self)
        {
            string result = TObjectHelper.ClassName(Self);
            return result;
        }

        [TMethod(4u)]
        public static bool ClassNameIs(TEventoInfEvento.gn Self, [In] string Name)
        {
            bool result = TObjectHelper.ClassNameIs(Self, Name);
            return result;
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(TEventoInfEvento.gn Self)
        {
            __na21253d601aa31a4612b438b result = TObjectHelper.ClassParent(Self);
            return result;
        }

        [TMethod(4u)]
        public static Type ClassInfo(TEventoInfEvento.gn Self)
        {
            Type result = TObjectHelper.ClassInfo(Self);
            return result;
        }

        [TMethod(4u)]
        public static bool InheritsFrom(TEventoInfEvento.gn Self, __na21253d601aa31a4612b438b AClass)
        {
            bool result = TObjectHelper.InheritsFrom(Self, AClass);
            return result;
        }

        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TEventoInfEvento.gn Self, [In] string AName)
        {
            System.Reflection.MemberInfo result = TObjectHelper.MethodAddress(Self, AName);
            return result;
        }

        [TMethod(4u)]
        public static string MethodName(TEventoInfEvento.gn Self, System.Reflection.MemberInfo ACode)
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

        static TEventoInfEvento()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.untClasseEnvEvento).TypeHandle);
        }
    }
}
