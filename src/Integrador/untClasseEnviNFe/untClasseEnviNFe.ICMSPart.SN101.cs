namespace untClasseEnviNFe
{
    using Elrevia.Delphi;
    using global::System;
    using global::System.CodeDom.Compiler;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Reflection;
    using global::System.Runtime.InteropServices;
    using global::System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [TUnitName("untClasseEnviNFe")]
    public partial class TNFeInfNFeDetImpostoICMSICMSPart
    {
        public class cq : Elrevia.Delphi.TClass { public cq() : base(typeof(TNFeInfNFeDetImpostoICMSICMSPart).TypeHandle) { } }
        
        internal string forig;
        
        internal string fcST;
        
        internal string fmodBC;
        
        internal string fvBC;
        
        internal string fpRedBC;
        
        internal string fpICMS;
        
        internal string fvICMS;
        
        internal string fmodBCST;
        
        internal string fpMVAST;
        
        internal string fpRedBCST;
        
        internal string fvBCST;
        
        internal string fpICMSST;
        
        internal string fvICMSST;
        
        internal string fvBCFCPST;
        
        internal string fpFCPST;
        
        internal string fvFCPST;
        
        internal string fpBCOp;
        
        internal string fuFST;
        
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
            this.fmodBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modBC);
        }
        
        internal void SetvBC(string vBC)
        {
            this.fvBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBC);
        }
        
        internal void SetpRedBC(string pRedBC)
        {
            this.fpRedBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedBC);
        }
        
        internal void SetpICMS(string pICMS)
        {
            this.fpICMS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMS);
        }
        
        internal void SetvICMS(string vICMS)
        {
            this.fvICMS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMS);
        }
        
        internal void SetmodBCST(string modBCST)
        {
            this.fmodBCST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modBCST);
        }
        
        internal void SetpMVAST(string pMVAST)
        {
            this.fpMVAST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pMVAST);
        }
        
        internal void SetpRedBCST(string pRedBCST)
        {
            this.fpRedBCST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedBCST);
        }
        
        internal void SetvBCST(string vBCST)
        {
            this.fvBCST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCST);
        }
        
        internal void SetpICMSST(string pICMSST)
        {
            this.fpICMSST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMSST);
        }
        
        internal void SetvICMSST(string vICMSST)
        {
            this.fvICMSST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSST);
        }
        
        internal void SetvBCFCPST(string vBCFCPST)
        {
            if (((!string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCPST)))) 
                        || (!string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(this.pFCPST))))) 
                        || (!string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(this.vFCPST)))))
            {
                if (string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCPST))))
                {
                    this.fvBCFCPST = "0.00";
                }
                else
                {
                    this.fvBCFCPST = Elrevia.Vcl.Units.SysUtils.Trim(vBCFCPST);
                }
            }
        }
        
        internal void SetpFCPST(string pFCPST)
        {
            if (((!string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(this.vBCFCPST)))) 
                        || (!string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCPST))))) 
                        || (!string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(this.vFCPST)))))
            {
                if (string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCPST))))
                {
                    this.fpFCPST = "0.00";
                }
                else
                {
                    this.fpFCPST = Elrevia.Vcl.Units.SysUtils.Trim(pFCPST);
                }
            }
        }
        
        internal void SetvFCPST(string vFCPST)
        {
            if (((!string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(this.vBCFCPST)))) 
                        || (!string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(this.pFCPST))))) 
                        || (!string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCPST)))))
            {
                if (string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCPST))))
                {
                    this.fvFCPST = "0.00";
                }
                else
                {
                    this.fvFCPST = Elrevia.Vcl.Units.SysUtils.Trim(vFCPST);
                }
            }
        }
        
        internal void SetpBCOp(string pBCOp)
        {
            this.fpBCOp = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pBCOp);
        }
        
        internal void SetuFST(string uFST)
        {
            this.fuFST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(uFST);
        }
        
        [Browsable(false)]
        public string orig
        {
            get
            {
                string b = this.forig;
                return b;
            }
            set
            {
                this.Setorig(value);
            }
        }
        
        [Browsable(false)]
        public string CST
        {
            get
            {
                string b = this.fcST;
                return b;
            }
            set
            {
                this.SetcST(value);
            }
        }
        
        [Browsable(false)]
        public string modBC
        {
            get
            {
                string b = this.fmodBC;
                return b;
            }
            set
            {
                this.SetmodBC(value);
            }
        }
        
        [Browsable(false)]
        public string vBC
        {
            get
            {
                string b = this.fvBC;
                return b;
            }
            set
            {
                this.SetvBC(value);
            }
        }
        
        [Browsable(false)]
        public string pRedBC
        {
            get
            {
                string b = this.fpRedBC;
                return b;
            }
            set
            {
                this.SetpRedBC(value);
            }
        }
        
        [Browsable(false)]
        public string pICMS
        {
            get
            {
                string b = this.fpICMS;
                return b;
            }
            set
            {
                this.SetpICMS(value);
            }
        }
        
        [Browsable(false)]
        public string vICMS
        {
            get
            {
                string b = this.fvICMS;
                return b;
            }
            set
            {
                this.SetvICMS(value);
            }
        }
        
        [Browsable(false)]
        public string modBCST
        {
            get
            {
                string b = this.fmodBCST;
                return b;
            }
            set
            {
                this.SetmodBCST(value);
            }
        }
        
        [Browsable(false)]
        public string pMVAST
        {
            get
            {
                string b = this.fpMVAST;
                return b;
            }
            set
            {
                this.SetpMVAST(value);
            }
        }
        
        [Browsable(false)]
        public string pRedBCST
        {
            get
            {
                string b = this.fpRedBCST;
                return b;
            }
            set
            {
                this.SetpRedBCST(value);
            }
        }
        
        [Browsable(false)]
        public string vBCST
        {
            get
            {
                string b = this.fvBCST;
                return b;
            }
            set
            {
                this.SetvBCST(value);
            }
        }
        
        [Browsable(false)]
        public string pICMSST
        {
            get
            {
                string b = this.fpICMSST;
                return b;
            }
            set
            {
                this.SetpICMSST(value);
            }
        }
        
        [Browsable(false)]
        public string vICMSST
        {
            get
            {
                string b = this.fvICMSST;
                return b;
            }
            set
            {
                this.SetvICMSST(value);
            }
        }
        
        [Browsable(false)]
        public string vBCFCPST
        {
            get
            {
                string b = this.fvBCFCPST;
                return b;
            }
            set
            {
                this.SetvBCFCPST(value);
            }
        }
        
        [Browsable(false)]
        public string pFCPST
        {
            get
            {
                string b = this.fpFCPST;
                return b;
            }
            set
            {
                this.SetpFCPST(value);
            }
        }
        
        [Browsable(false)]
        public string vFCPST
        {
            get
            {
                string b = this.fvFCPST;
                return b;
            }
            set
            {
                this.SetvFCPST(value);
            }
        }
        
        [Browsable(false)]
        public string pBCOp
        {
            get
            {
                string b = this.fpBCOp;
                return b;
            }
            set
            {
                this.SetpBCOp(value);
            }
        }
        
        [Browsable(false)]
        public string UFST
        {
            get
            {
                string b = this.fuFST;
                return b;
            }
            set
            {
                this.SetuFST(value);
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
        
        [TMethod(MethodKind.mkClassFunction)]
        public static string ClassName(TNFeInfNFeDetImpostoICMSICMSPart.cq Self)
        {
            string b = TObjectHelper.ClassName(((__na21253d601aa31a4612b438b)(Self)));
            return b;
        }
        
        [TMethod(MethodKind.mkClassFunction)]
        public static bool ClassNameIs(TNFeInfNFeDetImpostoICMSICMSPart.cq Self, [In] string Name)
        {
            bool b = TObjectHelper.ClassNameIs(((__na21253d601aa31a4612b438b)(Self)), Name);
            return b;
        }
        
        [TMethod(MethodKind.mkClassFunction)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(TNFeInfNFeDetImpostoICMSICMSPart.cq Self)
        {
            __na21253d601aa31a4612b438b b = TObjectHelper.ClassParent(((__na21253d601aa31a4612b438b)(Self)));
            return b;
        }
        
        [TMethod(MethodKind.mkClassFunction)]
        public static System.Type ClassInfo(TNFeInfNFeDetImpostoICMSICMSPart.cq Self)
        {
            System.Type b = TObjectHelper.ClassInfo(((__na21253d601aa31a4612b438b)(Self)));
            return b;
        }
        
        [TMethod(MethodKind.mkClassFunction)]
        public static bool InheritsFrom(TNFeInfNFeDetImpostoICMSICMSPart.cq Self, __na21253d601aa31a4612b438b AClass)
        {
            bool b = TObjectHelper.InheritsFrom(((__na21253d601aa31a4612b438b)(Self)), AClass);
            return b;
        }
        
        [TMethod(MethodKind.mkClassFunction)]
        public static System.Reflection.MemberInfo MethodAddress(TNFeInfNFeDetImpostoICMSICMSPart.cq Self, [In] string AName)
        {
            System.Reflection.MemberInfo b = TObjectHelper.MethodAddress(((__na21253d601aa31a4612b438b)(Self)), AName);
            return b;
        }
        
        [TMethod(MethodKind.mkClassFunction)]
        public static string MethodName(TNFeInfNFeDetImpostoICMSICMSPart.cq Self, System.Reflection.MemberInfo ACode)
        {
            string b = TObjectHelper.MethodName(((__na21253d601aa31a4612b438b)(Self)), ACode);
            return b;
        }
        
        public object FieldAddress([In] string AName)
        {
            object b = TObjectHelper.FieldAddress(this, AName);
            return b;
        }
        
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [TUnitName("untClasseEnviNFe")]
    public partial class TNFeInfNFeDetImpostoICMSICMSPrevistoPagtoAntecip
    {
        public class cr : Elrevia.Delphi.TClass { public cr() : base(typeof(TNFeInfNFeDetImpostoICMSICMSPrevistoPagtoAntecip).TypeHandle) { } }
        
        internal string fvICMSPrevisto;
        
        internal void SetvICMSPrevisto(string vICMSPrevisto)
        {
            this.fvICMSPrevisto = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSPrevisto);
        }
        
        [Browsable(false)]
        public string vICMSPrevisto
        {
            get
            {
                string b = this.fvICMSPrevisto;
                return b;
            }
            set
            {
                this.SetvICMSPrevisto(value);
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
        
        [TMethod(MethodKind.mkClassFunction)]
        public static string ClassName(TNFeInfNFeDetImpostoICMSICMSPrevistoPagtoAntecip.cr Self)
        {
            string b = TObjectHelper.ClassName(((__na21253d601aa31a4612b438b)(Self)));
            return b;
        }
        
        [TMethod(MethodKind.mkClassFunction)]
        public static bool ClassNameIs(TNFeInfNFeDetImpostoICMSICMSPrevistoPagtoAntecip.cr Self, [In] string Name)
        {
            bool b = TObjectHelper.ClassNameIs(((__na21253d601aa31a4612b438b)(Self)), Name);
            return b;
        }
        
        [TMethod(MethodKind.mkClassFunction)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(TNFeInfNFeDetImpostoICMSICMSPrevistoPagtoAntecip.cr Self)
        {
            __na21253d601aa31a4612b438b b = TObjectHelper.ClassParent(((__na21253d601aa31a4612b438b)(Self)));
            return b;
        }
        
        [TMethod(MethodKind.mkClassFunction)]
        public static System.Type ClassInfo(TNFeInfNFeDetImpostoICMSICMSPrevistoPagtoAntecip.cr Self)
        {
            System.Type b = TObjectHelper.ClassInfo(((__na21253d601aa31a4612b438b)(Self)));
            return b;
        }
        
        [TMethod(MethodKind.mkClassFunction)]
        public static bool InheritsFrom(TNFeInfNFeDetImpostoICMSICMSPrevistoPagtoAntecip.cr Self, __na21253d601aa31a4612b438b AClass)
        {
            bool b = TObjectHelper.InheritsFrom(((__na21253d601aa31a4612b438b)(Self)), AClass);
            return b;
        }
        
        [TMethod(MethodKind.mkClassFunction)]
        public static System.Reflection.MemberInfo MethodAddress(TNFeInfNFeDetImpostoICMSICMSPrevistoPagtoAntecip.cr Self, [In] string AName)
        {
            System.Reflection.MemberInfo b = TObjectHelper.MethodAddress(((__na21253d601aa31a4612b438b)(Self)), AName);
            return b;
        }
        
        [TMethod(MethodKind.mkClassFunction)]
        public static string MethodName(TNFeInfNFeDetImpostoICMSICMSPrevistoPagtoAntecip.cr Self, System.Reflection.MemberInfo ACode)
        {
            string b = TObjectHelper.MethodName(((__na21253d601aa31a4612b438b)(Self)), ACode);
            return b;
        }
        
        public object FieldAddress([In] string AName)
        {
            object b = TObjectHelper.FieldAddress(this, AName);
            return b;
        }
        
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [TUnitName("untClasseEnviNFe")]
    public partial class TNFeInfNFeDetImpostoICMSICMSSN101
    {
        public class cs : Elrevia.Delphi.TClass { public cs() : base(typeof(TNFeInfNFeDetImpostoICMSICMSSN101).TypeHandle) { } }
        
        internal string forig;
        
        internal string fcSOSN;
        
        internal string fpCredSN;
        
        internal string fvCredICMSSN;
        
        internal void Setorig(string orig)
        {
            this.forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig);
        }
        
        internal void SetcSOSN(string cSOSN)
        {
            this.fcSOSN = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cSOSN);
        }
        
        internal void SetpCredSN(string pCredSN)
        {
            this.fpCredSN = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pCredSN);
        }
        
        internal void SetvCredICMSSN(string vCredICMSSN)
        {
            this.fvCredICMSSN = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCredICMSSN);
        }
        
        [Browsable(false)]
        public string orig
        {
            get
            {
                string b = this.forig;
                return b;
            }
            set
            {
                this.Setorig(value);
            }
        }
        
        [Browsable(false)]
        public string CSOSN
        {
            get
            {
                string b = this.fcSOSN;
                return b;
            }
            set
            {
                this.SetcSOSN(value);
            }
        }
        
        [Browsable(false)]
        public string pCredSN
        {
            get
            {
                string b = this.fpCredSN;
                return b;
            }
            set
            {
                this.SetpCredSN(value);
            }
        }
        
        [Browsable(false)]
        public string vCredICMSSN
        {
            get
            {
                string b = this.fvCredICMSSN;
                return b;
            }
            set
            {
                this.SetvCredICMSSN(value);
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
        
        [TMethod(MethodKind.mkClassFunction)]
        public static string ClassName(TNFeInfNFeDetImpostoICMSICMSSN101.cs Self)
        {
            string b = TObjectHelper.ClassName(((__na21253d601aa31a4612b438b)(Self)));
            return b;
        }
        
        [TMethod(MethodKind.mkClassFunction)]
        public static bool ClassNameIs(TNFeInfNFeDetImpostoICMSICMSSN101.cs Self, [In] string Name)
        {
            bool b = TObjectHelper.ClassNameIs(((__na21253d601aa31a4612b438b)(Self)), Name);
            return b;
        }
        
        [TMethod(MethodKind.mkClassFunction)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(TNFeInfNFeDetImpostoICMSICMSSN101.cs Self)
        {
            __na21253d601aa31a4612b438b b = TObjectHelper.ClassParent(((__na21253d601aa31a4612b438b)(Self)));
            return b;
        }
        
        [TMethod(MethodKind.mkClassFunction)]
        public static System.Type ClassInfo(TNFeInfNFeDetImpostoICMSICMSSN101.cs Self)
        {
            System.Type b = TObjectHelper.ClassInfo(((__na21253d601aa31a4612b438b)(Self)));
            return b;
        }
        
        [TMethod(MethodKind.mkClassFunction)]
        public static bool InheritsFrom(TNFeInfNFeDetImpostoICMSICMSSN101.cs Self, __na21253d601aa31a4612b438b AClass)
        {
            bool b = TObjectHelper.InheritsFrom(((__na21253d601aa31a4612b438b)(Self)), AClass);
            return b;
        }
        
        [TMethod(MethodKind.mkClassFunction)]
        public static System.Reflection.MemberInfo MethodAddress(TNFeInfNFeDetImpostoICMSICMSSN101.cs Self, [In] string AName)
        {
            System.Reflection.MemberInfo b = TObjectHelper.MethodAddress(((__na21253d601aa31a4612b438b)(Self)), AName);
            return b;
        }
        
        [TMethod(MethodKind.mkClassFunction)]
        public static string MethodName(TNFeInfNFeDetImpostoICMSICMSSN101.cs Self, System.Reflection.MemberInfo ACode)
        {
            string b = TObjectHelper.MethodName(((__na21253d601aa31a4612b438b)(Self)), ACode);
            return b;
        }
        
        public object FieldAddress([In] string AName)
        {
            object b = TObjectHelper.FieldAddress(this, AName);
            return b;
        }
        
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [TUnitName("untClasseEnviNFe")]
    public partial class TNFeInfNFeDetImpostoICMSICMSSN102
    {
        public class ct : Elrevia.Delphi.TClass { public ct() : base(typeof(TNFeInfNFeDetImpostoICMSICMSSN102).TypeHandle) { } }
        
        internal string forig;
        
        internal string fcSOSN;
        
        internal void Setorig(string orig)
        {
            this.forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig);
        }
        
        internal void SetcSOSN(string cSOSN)
        {
            this.fcSOSN = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cSOSN);
        }
        
        [Browsable(false)]
        public string orig
        {
            get
            {
                string b = this.forig;
                return b;
            }
            set
            {
                this.Setorig(value);
            }
        }
        
        [Browsable(false)]
        public string CSOSN
        {
            get
            {
                string b = this.fcSOSN;
                return b;
            }
            set
            {
                this.SetcSOSN(value);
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
        
        [TMethod(MethodKind.mkClassFunction)]
        public static string ClassName(TNFeInfNFeDetImpostoICMSICMSSN102.ct Self)
        {
            string b = TObjectHelper.ClassName(((__na21253d601aa31a4612b438b)(Self)));
            return b;
        }
        
        [TMethod(MethodKind.mkClassFunction)]
        public static bool ClassNameIs(TNFeInfNFeDetImpostoICMSICMSSN102.ct Self, [In] string Name)
        {
            bool b = TObjectHelper.ClassNameIs(((__na21253d601aa31a4612b438b)(Self)), Name);
            return b;
        }
        
        [TMethod(MethodKind.mkClassFunction)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(TNFeInfNFeDetImpostoICMSICMSSN102.ct Self)
        {
            __na21253d601aa31a4612b438b b = TObjectHelper.ClassParent(((__na21253d601aa31a4612b438b)(Self)));
            return b;
        }
        
        [TMethod(MethodKind.mkClassFunction)]
        public static System.Type ClassInfo(TNFeInfNFeDetImpostoICMSICMSSN102.ct Self)
        {
            System.Type b = TObjectHelper.ClassInfo(((__na21253d601aa31a4612b438b)(Self)));
            return b;
        }
        
        [TMethod(MethodKind.mkClassFunction)]
        public static bool InheritsFrom(TNFeInfNFeDetImpostoICMSICMSSN102.ct Self, __na21253d601aa31a4612b438b AClass)
        {
            bool b = TObjectHelper.InheritsFrom(((__na21253d601aa31a4612b438b)(Self)), AClass);
            return b;
        }
        
        [TMethod(MethodKind.mkClassFunction)]
        public static System.Reflection.MemberInfo MethodAddress(TNFeInfNFeDetImpostoICMSICMSSN102.ct Self, [In] string AName)
        {
            System.Reflection.MemberInfo b = TObjectHelper.MethodAddress(((__na21253d601aa31a4612b438b)(Self)), AName);
            return b;
        }
        
        [TMethod(MethodKind.mkClassFunction)]
        public static string MethodName(TNFeInfNFeDetImpostoICMSICMSSN102.ct Self, System.Reflection.MemberInfo ACode)
        {
            string b = TObjectHelper.MethodName(((__na21253d601aa31a4612b438b)(Self)), ACode);
            return b;
        }
        
        public object FieldAddress([In] string AName)
        {
            object b = TObjectHelper.FieldAddress(this, AName);
            return b;
        }
        
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
