namespace untClasseRetEnvEvento
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseRetEnvEvento")]
    public partial class TretEventoInfEvento
    {
        public class hh : Elrevia.Delphi.TClassType { public hh() : base(typeof(TretEventoInfEvento).TypeHandle) { } }
        
        internal string fTpAmb;
        
        internal string fVerAplic;
        
        internal string fCOrgao;
        
        internal string fCStat;
        
        internal string fXMotivo;
        
        internal string fChNFe;
        
        internal string fTpEvento;
        
        internal string fXEvento;
        
        internal string fNSeqEvento;
        
        internal string fItem;
        
        internal untClasseBase.TipoDocumento fItemElementName;
        
        internal string femailDest;
        
        internal string fDhRegEvento;
        
        internal string fNProt;
        
        internal string fId;

        [System.ComponentModel.Browsable(false)]
        public string tpAmb
        {
            get
            {
                string result = fTpAmb;
                return result;
            }
            set
            {
                fTpAmb = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string verAplic
        {
            get
            {
                string result = fVerAplic;
                return result;
            }
            set
            {
                fVerAplic = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string cOrgao
        {
            get
            {
                string result = fCOrgao;
                return result;
            }
            set
            {
                fCOrgao = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string cStat
        {
            get
            {
                string result = fCStat;
                return result;
            }
            set
            {
                fCStat = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string xMotivo
        {
            get
            {
                string result = fXMotivo;
                return result;
            }
            set
            {
                fXMotivo = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string chNFe
        {
            get
            {
                string result = fChNFe;
                return result;
            }
            set
            {
                fChNFe = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string tpEvento
        {
            get
            {
                string result = fTpEvento;
                return result;
            }
            set
            {
                fTpEvento = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string xEvento
        {
            get
            {
                string result = fXEvento;
                return result;
            }
            set
            {
                fXEvento = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string nSeqEvento
        {
            get
            {
                string result = fNSeqEvento;
                return result;
            }
            set
            {
                fNSeqEvento = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CNPJ", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("CPF", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        [System.ComponentModel.Browsable(false)]
        public string Item
        {
            get
            {
                string result = fItem;
                return result;
            }
            set
            {
                fItem = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public untClasseBase.TipoDocumento ItemElementName
        {
            get
            {
                untClasseBase.TipoDocumento result = fItemElementName;
                return result;
            }
            set
            {
                fItemElementName = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string emailDest
        {
            get
            {
                string result = femailDest;
                return result;
            }
            set
            {
                femailDest = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string dhRegEvento
        {
            get
            {
                string result = fDhRegEvento;
                return result;
            }
            set
            {
                fDhRegEvento = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string nProt
        {
            get
            {
                string result = fNProt;
                return result;
            }
            set
            {
                fNProt = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        [System.ComponentModel.Browsable(false)]
        public string Id
        {
            get
            {
                string result = fId;
                return result;
            }
            set
            {
                fId = value;
            }
        }

        public void Free()
        {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }

        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.TClassType))]
        public Elrevia.Delphi.TClassType ClassType()
        {
            Elrevia.Delphi.TClassType result = Elrevia.Delphi.TObjectHelper.ClassType(this);
            return result;
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static string ClassName
        (
            TretEventoInfEvento.hh Self
        )
        {
            string result = Elrevia.Delphi.TObjectHelper.ClassName((Elrevia.Delphi.TClassType)Self);
            return result;
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs
        (
            TretEventoInfEvento.hh Self
            , 
            [System.Runtime.InteropServices.In] string Name
        )
        {
            bool result = Elrevia.Delphi.TObjectHelper.ClassNameIs((Elrevia.Delphi.TClassType)Self, Name);
            return result;
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.TClassType))]
        public static Elrevia.Delphi.TClassType ClassParent
        (
            TretEventoInfEvento.hh Self
        )
        {
            Elrevia.Delphi.TClassType result = Elrevia.Delphi.TObjectHelper.ClassParent((Elrevia.Delphi.TClassType)Self);
            return result;
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo
        (
            TretEventoInfEvento.hh Self
        )
        {
            System.Type result = Elrevia.Delphi.TObjectHelper.ClassInfo((Elrevia.Delphi.TClassType)Self);
            return result;
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom
        (
            TretEventoInfEvento.hh Self
            , 
            Elrevia.Delphi.TClassType AClass
        )
        {
            bool result = Elrevia.Delphi.TObjectHelper.InheritsFrom((Elrevia.Delphi.TClassType)Self, AClass);
            return result;
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress
        (
            TretEventoInfEvento.hh Self
            , 
            [System.Runtime.InteropServices.In] string AName
        )
        {
            System.Reflection.MemberInfo result = Elrevia.Delphi.TObjectHelper.MethodAddress((Elrevia.Delphi.TClassType)Self, AName);
            return result;
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static string MethodName
        (
            TretEventoInfEvento.hh Self
            , 
            System.Reflection.MemberInfo ACode
        )
        {
            string result = Elrevia.Delphi.TObjectHelper.MethodName((Elrevia.Delphi.TClassType)Self, ACode);
            return result;
        }

        public object FieldAddress
        (
            [System.Runtime.InteropServices.In] string AName
        )
        {
            object result = Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
            return result;
        }

        public void Dispatch
        (
            ref object Message
        )
        {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        static TretEventoInfEvento()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseRetEnvEvento.Units.untClasseRetEnvEvento).TypeHandle);
        }

    }
}
