using System;
using System.Web.Services;
using System.Diagnostics;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.ComponentModel;
using Elrevia.Delphi;
using System.ComponentModel.Design;

namespace untClasseEnviNFe
{
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    [TUnitName("untClasseEnviNFe")]
    public class TMonofasiaGMonoPadrao
    {
        internal string fqBCMono;
        internal string fadRemIBS;
        internal string fadRemCBS;
        internal string fvIBSMono;
        internal string fvCBSMono;

        internal void SetqBCMono(string qBCMono)
        {
            fqBCMono = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qBCMono);
        }

        internal void SetadRemIBS(string adRemIBS)
        {
            fadRemIBS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(adRemIBS);
        }

        internal void SetadRemCBS(string adRemCBS)
        {
            fadRemCBS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(adRemCBS);
        }

        internal void SetvIBSMono(string vIBSMono)
        {
            fvIBSMono = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBSMono);
        }

        internal void SetvCBSMono(string vCBSMono)
        {
            fvCBSMono = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCBSMono);
        }

        [System.ComponentModel.Browsable(false)]
        public string qBCMono
        {
            get
            {
                string b = fqBCMono;
                return b;
            }
            set
            {
                SetqBCMono(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string adRemIBS
        {
            get
            {
                string b = fadRemIBS;
                return b;
            }
            set
            {
                SetadRemIBS(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string adRemCBS
        {
            get
            {
                string b = fadRemCBS;
                return b;
            }
            set
            {
                SetadRemCBS(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vIBSMono
        {
            get
            {
                string b = fvIBSMono;
                return b;
            }
            set
            {
                SetvIBSMono(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vCBSMono
        {
            get
            {
                string b = fvCBSMono;
                return b;
            }
            set
            {
                SetvCBSMono(value);
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasTypeAttribute(typeof(System.Type))]
        public System.Type ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        static public string ClassName(System.Type Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        static public bool ClassNameIs(System.Type Self, [System.Runtime.InteropServices.In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasTypeAttribute(typeof(System.Type))]
        static public System.Type ClassParent(System.Type Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        static public System.Type ClassInfo(System.Type Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        static public bool InheritsFrom(System.Type Self, System.Type AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        static public System.Reflection.MemberInfo MethodAddress(System.Type Self, [System.Runtime.InteropServices.In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        static public string MethodName(System.Type Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([System.Runtime.InteropServices.In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

		static TMonofasiaGMonoPadrao()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
		}

    }
}

namespace untClasseEnviNFe
{
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    [TUnitName("untClasseEnviNFe")]
    public class TMonofasiaGMonoReten
    {
        internal string fqBCMonoReten;
        internal string fadRemIBSReten;
        internal string fvIBSMonoReten;
        internal string fadRemCBSReten;
        internal string fvCBSMonoReten;

        internal void SetqBCMonoReten(string qBCMonoReten)
        {
            fqBCMonoReten = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qBCMonoReten);
        }

        internal void SetadRemIBSReten(string adRemIBSReten)
        {
            fadRemIBSReten = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(adRemIBSReten);
        }

        internal void SetvIBSMonoReten(string vIBSMonoReten)
        {
            fvIBSMonoReten = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBSMonoReten);
        }

        internal void SetadRemCBSReten(string adRemCBSReten)
        {
            fadRemCBSReten = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(adRemCBSReten);
        }

        internal void SetvCBSMonoReten(string vCBSMonoReten)
        {
            fvCBSMonoReten = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCBSMonoReten);
        }

        [System.ComponentModel.Browsable(false)]
        public string qBCMonoReten
        {
            get
            {
                string b = fqBCMonoReten;
                return b;
            }
            set
            {
                SetqBCMonoReten(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string adRemIBSReten
        {
            get
            {
                string b = fadRemIBSReten;
                return b;
            }
            set
            {
                SetadRemIBSReten(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vIBSMonoReten
        {
            get
            {
                string b = fvIBSMonoReten;
                return b;
            }
            set
            {
                SetvIBSMonoReten(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string adRemCBSReten
        {
            get
            {
                string b = fadRemCBSReten;
                return b;
            }
            set
            {
                SetadRemCBSReten(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vCBSMonoReten
        {
            get
            {
                string b = fvCBSMonoReten;
                return b;
            }
            set
            {
                SetvCBSMonoReten(value);
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasTypeAttribute(typeof(System.Type))]
        public System.Type ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        static public string ClassName(System.Type Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        static public bool ClassNameIs(System.Type Self, [System.Runtime.InteropServices.In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasTypeAttribute(typeof(System.Type))]
        static public System.Type ClassParent(System.Type Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        static public System.Type ClassInfo(System.Type Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        static public bool InheritsFrom(System.Type Self, System.Type AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        static public System.Reflection.MemberInfo MethodAddress(System.Type Self, [System.Runtime.InteropServices.In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        static public string MethodName(System.Type Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([System.Runtime.InteropServices.In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

		static TMonofasiaGMonoReten()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
		}
    }
}

namespace untClasseEnviNFe
{
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    [TUnitName("untClasseEnviNFe")]
    public class TMonofasiaGMonoRet
    {
        internal string fqBCMonoRet;
        internal string fadRemIBSRet;
        internal string fvIBSMonoRet;
        internal string fadRemCBSRet;
        internal string fvCBSMonoRet;

        internal void SetqBCMonoRet(string qBCMonoRet)
        {
            fqBCMonoRet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qBCMonoRet);
        }

        internal void SetadRemIBSRet(string adRemIBSRet)
        {
            fadRemIBSRet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(adRemIBSRet);
        }

        internal void SetvIBSMonoRet(string vIBSMonoRet)
        {
            fvIBSMonoRet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBSMonoRet);
        }

        internal void SetadRemCBSRet(string adRemCBSRet)
        {
            fadRemCBSRet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(adRemCBSRet);
        }

        internal void SetvCBSMonoRet(string vCBSMonoRet)
        {
            fvCBSMonoRet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCBSMonoRet);
        }

        [System.ComponentModel.Browsable(false)]
        public string qBCMonoRet
        {
            get
            {
                string b = fqBCMonoRet;
                return b;
            }
            set
            {
                SetqBCMonoRet(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string adRemIBSRet
        {
            get
            {
                string b = fadRemIBSRet;
                return b;
            }
            set
            {
                SetadRemIBSRet(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vIBSMonoRet
        {
            get
            {
                string b = fvIBSMonoRet;
                return b;
            }
            set
            {
                SetvIBSMonoRet(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string adRemCBSRet
        {
            get
            {
                string b = fadRemCBSRet;
                return b;
            }
            set
            {
                SetadRemCBSRet(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vCBSMonoRet
        {
            get
            {
                string b = fvCBSMonoRet;
                return b;
            }
            set
            {
                SetvCBSMonoRet(value);
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasTypeAttribute(typeof(System.Type))]
        public System.Type ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        static public string ClassName(System.Type Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        static public bool ClassNameIs(System.Type Self, [System.Runtime.InteropServices.In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasTypeAttribute(typeof(System.Type))]
        static public System.Type ClassParent(System.Type Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        static public System.Type ClassInfo(System.Type Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        static public bool InheritsFrom(System.Type Self, System.Type AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        static public System.Reflection.MemberInfo MethodAddress(System.Type Self, [System.Runtime.InteropServices.In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        static public string MethodName(System.Type Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([System.Runtime.InteropServices.In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

		static TMonofasiaGMonoRet()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
		}
    }
}

namespace untClasseEnviNFe
{
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    [TUnitName("untClasseEnviNFe")]
    public class TMonofasiaGMonoDif
    {
        internal string fpDifIBS;
        internal string fvIBSMonoDif;
        internal string fpDifCBS;
        internal string fvCBSMonoDif;

        internal void SetpDifIBS(string pDifIBS)
        {
            fpDifIBS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pDifIBS);
        }

        internal void SetvIBSMonoDif(string vIBSMonoDif)
        {
            fvIBSMonoDif = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBSMonoDif);
        }

        internal void SetpDifCBS(string pDifCBS)
        {
            fpDifCBS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pDifCBS);
        }

        internal void SetvCBSMonoDif(string vCBSMonoDif)
        {
            fvCBSMonoDif = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCBSMonoDif);
        }

        [System.ComponentModel.Browsable(false)]
        public string pDifIBS
        {
            get
            {
                string b = fpDifIBS;
                return b;
            }
            set
            {
                SetpDifIBS(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vIBSMonoDif
        {
            get
            {
                string b = fvIBSMonoDif;
                return b;
            }
            set
            {
                SetvIBSMonoDif(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string pDifCBS
        {
            get
            {
                string b = fpDifCBS;
                return b;
            }
            set
            {
                SetpDifCBS(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vCBSMonoDif
        {
            get
            {
                string b = fvCBSMonoDif;
                return b;
            }
            set
            {
                SetvCBSMonoDif(value);
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasTypeAttribute(typeof(System.Type))]
        public System.Type ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        static public string ClassName(System.Type Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        static public bool ClassNameIs(System.Type Self, [System.Runtime.InteropServices.In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasTypeAttribute(typeof(System.Type))]
        static public System.Type ClassParent(System.Type Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        static public System.Type ClassInfo(System.Type Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        static public bool InheritsFrom(System.Type Self, System.Type AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        static public System.Reflection.MemberInfo MethodAddress(System.Type Self, [System.Runtime.InteropServices.In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        static public string MethodName(System.Type Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([System.Runtime.InteropServices.In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

		static TMonofasiaGMonoDif()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
		}
    }
}

namespace untClasseEnviNFe
{
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    [TUnitName("untClasseEnviNFe")]
    public class TTransfCred
    {
        internal string fvIBS;
        internal string fvCBS;

        internal void SetvIBS(string vIBS)
        {
            fvIBS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBS);
        }

        internal void SetvCBS(string vCBS)
        {
            fvCBS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCBS);
        }

        [System.ComponentModel.Browsable(false)]
        public string vIBS
        {
            get
            {
                string b = fvIBS;
                return b;
            }
            set
            {
                SetvIBS(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vCBS
        {
            get
            {
                string b = fvCBS;
                return b;
            }
            set
            {
                SetvCBS(value);
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasTypeAttribute(typeof(System.Type))]
        public System.Type ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        static public string ClassName(System.Type Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        static public bool ClassNameIs(System.Type Self, [System.Runtime.InteropServices.In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasTypeAttribute(typeof(System.Type))]
        static public System.Type ClassParent(System.Type Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        static public System.Type ClassInfo(System.Type Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        static public bool InheritsFrom(System.Type Self, System.Type AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        static public System.Reflection.MemberInfo MethodAddress(System.Type Self, [System.Runtime.InteropServices.In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        static public string MethodName(System.Type Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([System.Runtime.InteropServices.In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

		static TTransfCred()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
		}
    }
}
