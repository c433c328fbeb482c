namespace untClasseEnviNFe
{
    using Elrevia.Delphi;
    using Elrevia.Vcl;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    [GeneratedCode("xsd", "2.0.50727.42"), DesignerCategory("code"), DebuggerStepThrough, Serializable, XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe"), TUnitName("untClasseEnviNFe")]
    public partial class TNFeInfNFeDetImpostoICMSICMS51
    {
        internal string forig;
        internal string fcST;
        internal string fmodBC;
        internal bool fmodBCSpecified;
        internal string fpRedBC;
        internal string fcBenefRBC;
        internal string fvBC;
        internal string fpICMS;
        internal string fvICMSOp;
        internal string fpDif;
        internal string fvICMSDif;
        internal string fvICMS;
        internal string fvBCFCP;
        internal string fpFCP;
        internal string fvFCP;
        internal string fpFCPDif;
        internal string fvFCPDif;
        internal string fvFCPEfet;

        internal void Setorig(string orig)
        {
            this.forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig);
        }

        internal void SetcST(string cST)
        {
            this.fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
        }

        internal void SetmodBC(string modBC)
        {
            this.fmodBC = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modBC));
        }

        internal void SetpRedBC(string pRedBC)
        {
            this.fpRedBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedBC);
        }

        internal void SetcBenefRBC(string cBenefRBC)
        {
            this.fcBenefRBC = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cBenefRBC));
        }

        internal void SetvBC(string vBC)
        {
            this.fvBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBC);
        }

        internal void SetpICMS(string pICMS)
        {
            this.fpICMS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMS);
        }

        internal void SetvICMSOp(string vICMSOp)
        {
            this.fvICMSOp = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSOp);
        }

        internal void SetpDif(string pDif)
        {
            this.fpDif = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pDif);
        }

        internal void SetvICMSDif(string vICMSDif)
        {
            this.fvICMSDif = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSDif);
        }

        internal void SetvICMS(string vICMS)
        {
            this.fvICMS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMS);
        }

        internal void SetvBCFCP(string vBCFCP)
        {
            this.fvBCFCP = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCP));
        }

        internal void SetpFCP(string pFCP)
        {
            this.fpFCP = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCP));
        }

        internal void SetvFCP(string vFCP)
        {
            this.fvFCP = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCP));
        }

        internal void SetpFCPDif(string pFCPDif)
        {
            this.fpFCPDif = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCPDif));
        }

        internal void SetvFCPDif(string vFCPDif)
        {
            this.fvFCPDif = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCPDif));
        }

        internal void SetvFCPEfet(string vFCPEfet)
        {
            this.fvFCPEfet = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCPEfet));
        }

        [Browsable(false)]
        public string orig
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            get
            {
                return this.forig;
            }
            [param: MarshalAs(UnmanagedType.LPWStr)]
            set
            {
                this.Setorig(value);
            }
        }

        [Browsable(false)]
        public string CST
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            get
            {
                return this.fcST;
            }
            [param: MarshalAs(UnmanagedType.LPWStr)]
            set
            {
                this.SetcST(value);
            }
        }

        [Browsable(false)]
        public string modBC
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            get
            {
                return this.fmodBC;
            }
            [param: MarshalAs(UnmanagedType.LPWStr)]
            set
            {
                this.SetmodBC(value);
            }
        }

        [Browsable(false), XmlIgnore]
        public bool modBCSpecified
        {
            [return: MarshalAs(UnmanagedType.Bool)]
            get
            {
                return this.fmodBCSpecified;
            }
            [param: MarshalAs(UnmanagedType.Bool)]
            set
            {
                this.fmodBCSpecified = value;
            }
        }

        [Browsable(false)]
        public string pRedBC
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            get
            {
                return this.fpRedBC;
            }
            [param: MarshalAs(UnmanagedType.LPWStr)]
            set
            {
                this.SetpRedBC(value);
            }
        }

        [Browsable(false)]
        public string cBenefRBC
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            get
            {
                return this.fcBenefRBC;
            }
            [param: MarshalAs(UnmanagedType.LPWStr)]
            set
            {
                this.SetcBenefRBC(value);
            }
        }

        [Browsable(false)]
        public string vBC
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            get
            {
                return this.fvBC;
            }
            [param: MarshalAs(UnmanagedType.LPWStr)]
            set
            {
                this.SetvBC(value);
            }
        }

        [Browsable(false)]
        public string pICMS
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            get
            {
                return this.fpICMS;
            }
            [param: MarshalAs(UnmanagedType.LPWStr)]
            set
            {
                this.SetpICMS(value);
            }
        }

        [Browsable(false)]
        public string vICMSOp
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            get
            {
                return this.fvICMSOp;
            }
            [param: MarshalAs(UnmanagedType.LPWStr)]
            set
            {
                this.SetvICMSOp(value);
            }
        }

        [Browsable(false)]
        public string pDif
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            get
            {
                return this.fpDif;
            }
            [param: MarshalAs(UnmanagedType.LPWStr)]
            set
            {
                this.SetpDif(value);
            }
        }

        [Browsable(false)]
        public string vICMSDif
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            get
            {
                return this.fvICMSDif;
            }
            [param: MarshalAs(UnmanagedType.LPWStr)]
            set
            {
                this.SetvICMSDif(value);
            }
        }

        [Browsable(false)]
        public string vICMS
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            get
            {
                return this.fvICMS;
            }
            [param: MarshalAs(UnmanagedType.LPWStr)]
            set
            {
                this.SetvICMS(value);
            }
        }

        [Browsable(false)]
        public string vBCFCP
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            get
            {
                return this.fvBCFCP;
            }
            [param: MarshalAs(UnmanagedType.LPWStr)]
            set
            {
                this.SetvBCFCP(value);
            }
        }

        [Browsable(false)]
        public string pFCP
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            get
            {
                return this.fpFCP;
            }
            [param: MarshalAs(UnmanagedType.LPWStr)]
            set
            {
                this.SetpFCP(value);
            }
        }

        [Browsable(false)]
        public string vFCP
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            get
            {
                return this.fvFCP;
            }
            [param: MarshalAs(UnmanagedType.LPWStr)]
            set
            {
                this.SetvFCP(value);
            }
        }

        [Browsable(false)]
        public string pFCPDif
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            get
            {
                return this.fpFCPDif;
            }
            [param: MarshalAs(UnmanagedType.LPWStr)]
            set
            {
                this.SetpFCPDif(value);
            }
        }

        [Browsable(false)]
        public string vFCPDif
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            get
            {
                return this.fvFCPDif;
            }
            [param: MarshalAs(UnmanagedType.LPWStr)]
            set
            {
                this.SetvFCPDif(value);
            }
        }

        [Browsable(false)]
        public string vFCPEfet
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            get
            {
                return this.fvFCPEfet;
            }
            [param: MarshalAs(UnmanagedType.LPWStr)]
            set
            {
                this.SetvFCPEfet(value);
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

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static string ClassName(MetaClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ClassNameIs(MetaClass Self, [MarshalAs(UnmanagedType.LPWStr), In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        public static Type ClassInfo(MetaClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool InheritsFrom(MetaClass Self, [TAliasType(typeof(__na21253d601aa31a4612b438b))] __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [return: MarshalAs(UnmanagedType.LPArray, SizeConst=1), TAliasType(typeof(object))]
        public object FieldAddress([MarshalAs(UnmanagedType.LPWStr), In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        [return: MarshalAs(UnmanagedType.LPArray, SizeConst=1), TAliasType(typeof(MemberInfo))]
        public static MemberInfo MethodAddress(MetaClass Self, [MarshalAs(UnmanagedType.LPWStr), In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static string MethodName(MetaClass Self, [MarshalAs(UnmanagedType.LPArray, SizeConst=1), TAliasType(typeof(MemberInfo))] MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public void Dispatch([MarshalAs(UnmanagedType.LPArray, SizeConst=1)] ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }

    [GeneratedCode("xsd", "2.0.50727.3038"), DesignerCategory("code"), DebuggerStepThrough, Serializable, XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe"), TUnitName("untClasseEnviNFe")]
    public partial class TNFeInfNFeDetImpostoICMSICMS53
    {
        internal string forig;
        internal string fcST;
        internal string fqBCMono;
        internal string fadRemICMS;
        internal string fvICMSMonoOp;
        internal string fpDif;
        internal string fvICMSMonoDif;
        internal string fvICMSMono;
        internal string fqBCMonoDif;
        internal string fadRemICMSDif;

        internal void Setorig(string orig)
        {
            this.forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig);
        }

        internal void SetcST(string cST)
        {
            this.fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
        }

        internal void SetqBCMono(string qBCMono)
        {
            this.fqBCMono = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qBCMono));
        }

        internal void SetadRemICMS(string adRemICMS)
        {
            this.fadRemICMS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(adRemICMS));
        }

        internal void SetvICMSMonoOp(string vICMSMonoOp)
        {
            this.fvICMSMonoOp = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSMonoOp));
        }

        internal void SetpDif(string pDif)
        {
            this.fpDif = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pDif));
        }

        internal void SetvICMSMonoDif(string vICMSMonoDif)
        {
            this.fvICMSMonoDif = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSMonoDif));
        }

        internal void SetvICMSMono(string vICMSMono)
        {
            this.fvICMSMono = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSMono));
        }

        internal void SetqBCMonoDif(string qBCMonoDif)
        {
            this.fqBCMonoDif = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qBCMonoDif));
        }

        internal void SetadRemICMSDif(string adRemICMSDif)
        {
            this.fadRemICMSDif = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(adRemICMSDif));
        }

        [Browsable(false)]
        public string orig
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            get
            {
                return this.forig;
            }
            [param: MarshalAs(UnmanagedType.LPWStr)]
            set
            {
                this.Setorig(value);
            }
        }

        [Browsable(false)]
        public string CST
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            get
            {
                return this.fcST;
            }
            [param: MarshalAs(UnmanagedType.LPWStr)]
            set
            {
                this.SetcST(value);
            }
        }

        [Browsable(false)]
        public string qBCMono
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            get
            {
                return this.fqBCMono;
            }
            [param: MarshalAs(UnmanagedType.LPWStr)]
            set
            {
                this.SetqBCMono(value);
            }
        }

        [Browsable(false)]
        public string adRemICMS
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            get
            {
                return this.fadRemICMS;
            }
            [param: MarshalAs(UnmanagedType.LPWStr)]
            set
            {
                this.SetadRemICMS(value);
            }
        }

        [Browsable(false)]
        public string vICMSMonoOp
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            get
            {
                return this.fvICMSMonoOp;
            }
            [param: MarshalAs(UnmanagedType.LPWStr)]
            set
            {
                this.SetvICMSMonoOp(value);
            }
        }

        [Browsable(false)]
        public string pDif
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            get
            {
                return this.fpDif;
            }
            [param: MarshalAs(UnmanagedType.LPWStr)]
            set
            {
                this.SetpDif(value);
            }
        }

        [Browsable(false)]
        public string vICMSMonoDif
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            get
            {
                return this.fvICMSMonoDif;
            }
            [param: MarshalAs(UnmanagedType.LPWStr)]
            set
            {
                this.SetvICMSMonoDif(value);
            }
        }

        [Browsable(false)]
        public string vICMSMono
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            get
            {
                return this.fvICMSMono;
            }
            [param: MarshalAs(UnmanagedType.LPWStr)]
            set
            {
                this.SetvICMSMono(value);
            }
        }

        [Browsable(false)]
        public string qBCMonoDif
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            get
            {
                return this.fqBCMonoDif;
            }
            [param: MarshalAs(UnmanagedType.LPWStr)]
            set
            {
                this.SetqBCMonoDif(value);
            }
        }

        [Browsable(false)]
        public string adRemICMSDif
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            get
            {
                return this.fadRemICMSDif;
            }
            [param: MarshalAs(UnmanagedType.LPWStr)]
            set
            {
                this.SetadRemICMSDif(value);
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

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static string ClassName(MetaClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ClassNameIs(MetaClass Self, [MarshalAs(UnmanagedType.LPWStr), In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        public static Type ClassInfo(MetaClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool InheritsFrom(MetaClass Self, [TAliasType(typeof(__na21253d601aa31a4612b438b))] __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [return: MarshalAs(UnmanagedType.LPArray, SizeConst=1), TAliasType(typeof(object))]
        public object FieldAddress([MarshalAs(UnmanagedType.LPWStr), In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        [return: MarshalAs(UnmanagedType.LPArray, SizeConst=1), TAliasType(typeof(MemberInfo))]
        public static MemberInfo MethodAddress(MetaClass Self, [MarshalAs(UnmanagedType.LPWStr), In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static string MethodName(MetaClass Self, [MarshalAs(UnmanagedType.LPArray, SizeConst=1), TAliasType(typeof(MemberInfo))] MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public void Dispatch([MarshalAs(UnmanagedType.LPArray, SizeConst=1)] ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
