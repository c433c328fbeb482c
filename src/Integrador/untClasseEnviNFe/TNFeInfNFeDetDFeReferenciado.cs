using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Xml.Serialization;
using Elrevia.Delphi.System;
using Elrevia.Delphi;

namespace untClasseEnviNFe
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
    public class TNFeInfNFeDetDFeReferenciado
    {
        internal string fchaveAcesso;
        internal string fnItem;

        internal void SetchaveAcesso(string chaveAcesso)
        {
            this.fchaveAcesso = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(chaveAcesso));
        }

        internal void SetnItem(string nItem)
        {
            this.fnItem = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nItem));
        }

        [System.ComponentModel.Browsable(false)]
        public string chaveAcesso
        {
            get
            {
                return this.fchaveAcesso;
            }
            set
            {
                this.SetchaveAcesso(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string nItem
        {
            get
            {
                return this.fnItem;
            }
            set
            {
                this.SetnItem(value);
            }
        }

        //Free
        public void Free()
        {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }

        //Get ClassType
        public Type ClassType()
        {
            return this.GetType();
        }

        //ClassName(Self)
        public static string ClassName(Type Self)
        {
            return Self.Name;
        }

        //ClassNameIs(Self, Name)
        public static bool ClassNameIs(Type Self, string Name)
        {
            return Self.Name == Name;
        }

        //ClassParent(Self)
        public static Type ClassParent(Type Self)
        {
            return Self.BaseType;
        }

        //ClassInfo(Self)
        public static Type ClassInfo(Type Self)
        {
            return Self;
        }

        //InheritsFrom(Self, AClass)
        public static bool InheritsFrom(Type Self, Type AClass)
        {
            return AClass.IsAssignableFrom(Self);
        }

        //MethodAddress(Self, AName)
        public static System.Reflection.MemberInfo MethodAddress(Type Self, string AName)
        {
            return Self.GetMethod(AName);
        }

        //MethodName(Self, ACode)
        public static string MethodName(Type Self, System.Reflection.MemberInfo ACode)
        {
            return ((System.Reflection.MethodInfo)ACode).Name;
        }

        //FieldAddress(AName)
        public object FieldAddress(string AName)
        {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        //Dispatch(!Message)
        public void Dispatch(ref object Message)
        {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
