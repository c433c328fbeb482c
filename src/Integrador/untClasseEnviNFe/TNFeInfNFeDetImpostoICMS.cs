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
    [GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [XmlIncludeAttribute(typeof(TNFeInfNFeDetImpostoICMSICMS00))]
    [TUnitNameAttribute("untClasseEnviNFe")]
    public class TNFeInfNFeDetImpostoICMS 
    {
        internal object fitem;
        
        [BrowsableAttribute(false)]
        [XmlElementAttribute("ICMS00", typeof(TNFeInfNFeDetImpostoICMSICMS00))]
        [XmlElementAttribute("ICMS10", typeof(TNFeInfNFeDetImpostoICMSICMS10))]
        [XmlElementAttribute("ICMS15", typeof(TNFeInfNFeDetImpostoICMSICMS15))]
        [XmlElementAttribute("ICMS20", typeof(TNFeInfNFeDetImpostoICMSICMS20))]
        [XmlElementAttribute("ICMS30", typeof(TNFeInfNFeDetImpostoICMSICMS30))]
        [XmlElementAttribute("ICMS40", typeof(TNFeInfNFeDetImpostoICMSICMS40))]
        [XmlElementAttribute("ICMS51", typeof(TNFeInfNFeDetImpostoICMSICMS51))]
        [XmlElementAttribute("ICMS53", typeof(TNFeInfNFeDetImpostoICMSICMS53))]
        [XmlElementAttribute("ICMS60", typeof(TNFeInfNFeDetImpostoICMSICMS60))]
        [XmlElementAttribute("ICMS61", typeof(TNFeInfNFeDetImpostoICMSICMS61))]
        [XmlElementAttribute("ICMS70", typeof(TNFeInfNFeDetImpostoICMSICMS70))]
        [XmlElementAttribute("ICMS90", typeof(TNFeInfNFeDetImpostoICMSICMS90))]
        [XmlElementAttribute("ICMSPart", typeof(TNFeInfNFeDetImpostoICMSICMSPart))]
        [XmlElementAttribute("ICMSPrevistoPagtoAntecip", typeof(TNFeInfNFeDetImpostoICMSICMSPrevistoPagtoAntecip))]
        [XmlElementAttribute("ICMSST", typeof(TNFeInfNFeDetImpostoICMSICMSST))]
        [XmlElementAttribute("ICMSSN101", typeof(TNFeInfNFeDetImpostoICMSICMSSN101))]
        [XmlElementAttribute("ICMSSN102", typeof(TNFeInfNFeDetImpostoICMSICMSSN102))]
        [XmlElementAttribute("ICMSSN201", typeof(TNFeInfNFeDetImpostoICMSICMSSN201))]
        [XmlElementAttribute("ICMSSN202", typeof(TNFeInfNFeDetImpostoICMSICMSSN202))]
        [XmlElementAttribute("ICMSSN500", typeof(TNFeInfNFeDetImpostoICMSICMSSN500))]
        [XmlElementAttribute("ICMSSN900", typeof(TNFeInfNFeDetImpostoICMSICMSSN900))]
        [XmlElementAttribute("ICMS02", typeof(TNFeInfNFeDetImpostoICMSICMS02))]
        public object Item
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
