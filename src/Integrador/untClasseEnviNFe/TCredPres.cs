using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
using untTrataStrings.Units;
using untClasseEnviNFe.Units;

namespace untClasseEnviNFe
{
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
    [TUnitNameAttribute("untClasseEnviNFe")]
    public class TCredPres 
    {
        internal string fpCredPres;
        internal string fitem;
        internal untClasseBase.TipoCredPres fitemElementName;
        internal void SetpCredPres(string pCredPres)
        {
            fpCredPres = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pCredPres);
        }
        
        [BrowsableAttribute(false)]
        public string pCredPres
        {
            get
            {
                return fpCredPres;
            }
            set
            {
                SetpCredPres( value);
            }
        }
        
        [BrowsableAttribute(false)]
        [XmlElementAttribute("vCredPres", typeof(string))]
        [XmlElementAttribute("vCredPresCondSus", typeof(string))]
        [XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item
        {
            get
            {
                return fitem;
            }
            set
            {
                fitem = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        [BrowsableAttribute(false)]
        public untClasseBase.TipoCredPres ItemElementName
        {
            get
            {
                return fitemElementName;
            }
            set
            {
                fitemElementName = value;
            }
        }

        #region Additional Helper Methods
        
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        
        public static string ClassName(__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        
        public static bool ClassNameIs(__na21253d601aa31a4612b438b Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        
        public static System.Type ClassInfo(__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        
        public static bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        public static MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        public static string MethodName(__na21253d601aa31a4612b438b Self, MemberInfo ACode)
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
        
        #endregion
    }
}
