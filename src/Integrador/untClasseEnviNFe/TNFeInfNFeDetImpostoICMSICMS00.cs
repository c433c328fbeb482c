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
    [TUnitNameAttribute("untClasseEnviNFe")]
    public class TNFeInfNFeDetImpostoICMSICMS00 
    {
        internal string forig;
        internal string fcST;
        internal string fmodBC;
        internal string fvBC;
        internal string fpICMS;
        internal string fvICMS;
        internal string fpFCP;
        internal string fvFCP;
        internal void Setorig(string orig)
        {
            forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig);
        }
        internal void SetcST(string cST)
        {
            fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
        }
        internal void SetmodBC(string modBC)
        {
            fmodBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modBC);
        }
        internal void SetvBC(string vBC)
        {
            fvBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBC);
        }
        internal void SetpICMS(string pICMS)
        {
            fpICMS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMS);
        }
        internal void SetvICMS(string vICMS)
        {
            fvICMS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMS);
        }
        internal void SetpFCP(string pFCP)
        {
            fpFCP = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCP));
        }
        internal void SetvFCP(string vFCP)
        {
            fvFCP = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCP));
        }
        
        [BrowsableAttribute(false)]
        public string orig
        {
            get
            {
                return forig;
            }
            set
            {
                Setorig( value);
            }
        }
        
        [BrowsableAttribute(false)]
        public string CST
        {
            get
            {
                return fcST;
            }
            set
            {
                SetcST( value);
            }
        }
        
        [BrowsableAttribute(false)]
        public string modBC
        {
            get
            {
                return fmodBC;
            }
            set
            {
                SetmodBC( value);
            }
        }
        
        [BrowsableAttribute(false)]
        public string vBC
        {
            get
            {
                return fvBC;
            }
            set
            {
                SetvBC( value);
            }
        }
        
        [BrowsableAttribute(false)]
        public string pICMS
        {
            get
            {
                return fpICMS;
            }
            set
            {
                SetpICMS( value);
            }
        }
        
        [BrowsableAttribute(false)]
        public string vICMS
        {
            get
            {
                return fvICMS;
            }
            set
            {
                SetvICMS( value);
            }
        }
        
        [BrowsableAttribute(false)]
        public string pFCP
        {
            get
            {
                 return fpFCP;
            }
            set
            {
                SetpFCP( value);
            }
        }
        
        [BrowsableAttribute(false)]
        public string vFCP
        {
            get
            {
                 return fvFCP;
            }
            set
            {
                SetvFCP( value);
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
