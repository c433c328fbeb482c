using System;
using System.Xml.Serialization;
using untTrataStrings.Units;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl.Units;

namespace untClasseEnviNFe {
    [System.Serializable]
    [System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [TUnitName("untClasseEnviNFe")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public class TNFeInfNFeDetImpostoICMSICMSSN201
    {
        internal string forig;
        internal string fcSOSN;
        internal string fmodBCST;
        internal string fpMVAST;
        internal string fpRedBCST;
        internal string fvBCST;
        internal string fpICMSST;
        internal string fvICMSST;
        internal string fvBCFCPST;
        internal string fpFCPST;
        internal string fvFCPST;
        internal string fpCredSN;
        internal string fvCredICMSSN;
        
        internal void Setorig(string orig)
        {
            forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig);
        }
        
        internal void SetcSOSN(string cSOSN)
        {
            fcSOSN = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cSOSN);
        }
        
        internal void SetmodBCST(string modBCST)
        {
            fmodBCST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modBCST);
        }
        
        internal void SetpMVAST(string pMVAST)
        {
            fpMVAST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pMVAST));
        }
        
        internal void SetpRedBCST(string pRedBCST)
        {
            fpRedBCST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedBCST));
        }
        
        internal void SetvBCST(string vBCST)
        {
            fvBCST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCST);
        }
        
        internal void SetpICMSST(string pICMSST)
        {
            fpICMSST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMSST);
        }
        
        internal void SetvICMSST(string vICMSST)
        {
            fvICMSST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSST);
        }
        
        internal void SetvBCFCPST(string vBCFCPST)
        {
            fvBCFCPST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCPST));
        }
        
        internal void SetpFCPST(string pFCPST)
        {
            fpFCPST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCPST));
        }
        
        internal void SetvFCPST(string vFCPST)
        {
            fvFCPST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCPST));
        }
        
        internal void SetpCredSN(string pCredSN)
        {
            fpCredSN = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pCredSN);
        }
        
        internal void SetvCredICMSSN(string vCredICMSSN)
        {
            fvCredICMSSN = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCredICMSSN);
        }
        
        [XmlElement(DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string orig
        {
            get
            {
                string result;
                result = this.forig;
                return result;
            }
            set
            {
                Setorig(value);
            }
        }
        
        [XmlElement(DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string CSOSN
        {
            get
            {
                string result;
                result = this.fcSOSN;
                return result;
            }
            set
            {
                SetcSOSN(value);
            }
        }
        
        [XmlElement(DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string modBCST
        {
            get
            {
                string result;
                result = this.fmodBCST;
                return result;
            }
            set
            {
                SetmodBCST(value);
            }
        }
        
        [XmlElement(DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string pMVAST
        {
            get
            {
                string result;
                result = this.fpMVAST;
                return result;
            }
            set
            {
                SetpMVAST(value);
            }
        }
        
        [XmlElement(DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string pRedBCST
        {
            get
            {
                string result;
                result = this.fpRedBCST;
                return result;
            }
            set
            {
                SetpRedBCST(value);
            }
        }
        
        [XmlElement(DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string vBCST
        {
            get
            {
                string result;
                result = this.fvBCST;
                return result;
            }
            set
            {
                SetvBCST(value);
            }
        }
        
        [XmlElement(DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string pICMSST
        {
            get
            {
                string result;
                result = this.fpICMSST;
                return result;
            }
            set
            {
                SetpICMSST(value);
            }
        }
        
        [XmlElement(DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string vICMSST
        {
            get
            {
                string result;
                result = this.fvICMSST;
                return result;
            }
            set
            {
                SetvICMSST(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vBCFCPST
        {
            get
            {
                string result;
                result = this.fvBCFCPST;
                return result;
            }
            set
            {
                SetvBCFCPST(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string pFCPST
        {
            get
            {
                string result;
                result = this.fpFCPST;
                return result;
            }
            set
            {
                SetpFCPST(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vFCPST
        {
            get
            {
                string result;
                result = this.fvFCPST;
                return result;
            }
            set
            {
                SetvFCPST(value);
            }
        }
        
        [XmlElement(DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string pCredSN
        {
            get
            {
                string result;
                result = this.fpCredSN;
                return result;
            }
            set
            {
                SetpCredSN(value);
            }
        }
        
        [XmlElement(DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string vCredICMSSN
        {
            get
            {
                string result;
                result = this.fvCredICMSSN;
                return result;
            }
            set
            {
                SetvCredICMSSN(value);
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

		[TMethod(MethodKind.mkMethod)]
		public static string ClassName(__na21253d601aa31a4612b438b Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(MethodKind.mkMethod)]
		public static bool ClassNameIs(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(MethodKind.mkMethod)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(MethodKind.mkMethod)]
		public static System.Type ClassInfo(__na21253d601aa31a4612b438b Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(MethodKind.mkMethod)]
		public static bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(MethodKind.mkMethod)]
		public static System.Reflection.MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(MethodKind.mkMethod)]
		public static string MethodName(__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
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

		static TNFeInfNFeDetImpostoICMSICMSSN201()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
		}
	}
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [TUnitName("untClasseEnviNFe")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public class TNFeInfNFeDetImpostoICMSICMSSN202 {
        internal string forig;
        internal string fcSOSN;
        internal string fmodBCST;
        internal string fpMVAST;
        internal string fpRedBCST;
        internal string fvBCST;
        internal string fpICMSST;
        internal string fvICMSST;
        internal string fvBCFCPST;
        internal string fpFCPST;
        internal string fvFCPST;

        internal void Setorig(string orig)
        {
            forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig);
        }

        internal void SetcSOSN(string cSOSN)
        {
            fcSOSN = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cSOSN);
        }

        internal void SetmodBCST(string modBCST)
        {
            fmodBCST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modBCST);
        }

        internal void SetpMVAST(string pMVAST)
        {
            fpMVAST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pMVAST));
        }

        internal void SetpRedBCST(string pRedBCST)
        {
            fpRedBCST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedBCST));
        }

        internal void SetvBCST(string vBCST)
        {
            fvBCST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCST);
        }

        internal void SetpICMSST(string pICMSST)
        {
            fpICMSST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMSST);
        }

        internal void SetvICMSST(string vICMSST)
        {
            fvICMSST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSST);
        }

        internal void SetvBCFCPST(string vBCFCPST)
        {
            fvBCFCPST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCPST));
        }

        internal void SetpFCPST(string pFCPST)
        {
            fpFCPST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCPST));
        }

        internal void SetvFCPST(string vFCPST)
        {
            fvFCPST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCPST));
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string orig
        {
            get
            {
                string result;
                result = this.forig;
                return result;
            }
            set
            {
                Setorig(value);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string CSOSN
        {
            get
            {
                string result;
                result = this.fcSOSN;
                return result;
            }
            set
            {
                SetcSOSN(value);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string modBCST
        {
            get
            {
                string result;
                result = this.fmodBCST;
                return result;
            }
            set
            {
                SetmodBCST(value);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string pMVAST
        {
            get
            {
                string result;
                result = this.fpMVAST;
                return result;
            }
            set
            {
                SetpMVAST(value);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string pRedBCST
        {
            get
            {
                string result;
                result = this.fpRedBCST;
                return result;
            }
            set
            {
                SetpRedBCST(value);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string vBCST
        {
            get
            {
                string result;
                result = this.fvBCST;
                return result;
            }
            set
            {
                SetvBCST(value);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string pICMSST
        {
            get
            {
                string result;
                result = this.fpICMSST;
                return result;
            }
            set
            {
                SetpICMSST(value);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string vICMSST
        {
            get
            {
                string result;
                result = this.fvICMSST;
                return result;
            }
            set
            {
                SetvICMSST(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vBCFCPST
        {
            get
            {
                string result;
                result = this.fvBCFCPST;
                return result;
            }
            set
            {
                SetvBCFCPST(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string pFCPST
        {
            get
            {
                string result;
                result = this.fpFCPST;
                return result;
            }
            set
            {
                SetpFCPST(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vFCPST
        {
            get
            {
                string result;
                result = this.fvFCPST;
                return result;
            }
            set
            {
                SetvFCPST(value);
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

		[TMethod(MethodKind.mkMethod)]
		public static string ClassName(__na21253d601aa31a4612b438b Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(MethodKind.mkMethod)]
		public static bool ClassNameIs(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(MethodKind.mkMethod)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(MethodKind.mkMethod)]
		public static System.Type ClassInfo(__na21253d601aa31a4612b438b Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(MethodKind.mkMethod)]
		public static bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(MethodKind.mkMethod)]
		public static System.Reflection.MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(MethodKind.mkMethod)]
		public static string MethodName(__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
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


		static TNFeInfNFeDetImpostoICMSICMSSN202()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
		}
	}
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [TUnitName("untClasseEnviNFe")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TNFeInfNFeDetImpostoICMSICMSSN500 {
        internal string forig;
        internal string fcSOSN;
        internal string fvBCSTRet;
        internal string fpST;
        internal string fvICMSSubstituto;
        internal string fvICMSSTRet;
        internal string fvBCFCPSTRet;
        internal string fpFCPSTRet;
        internal string fvFCPSTRet;
        internal string fpRedBCEfet;
        internal string fvBCEfet;
        internal string fpICMSEfet;
        internal string fvICMSEfet;

        internal void Setorig(string orig)
        {
            forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig);
        }

        internal void SetcSOSN(string cSOSN)
        {
            fcSOSN = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cSOSN);
        }

        internal void SetvBCSTRet(string vBCSTRet)
        {
            fvBCSTRet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCSTRet);
        }

        internal void SetpST(string pST)
        {
            fpST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pST);
        }

        internal void SetvICMSSubstituto(string vICMSSubstituto)
        {
            if (System.String.Compare(Elrevia.Vcl.Units.SysUtils.Trim(vICMSSubstituto), "", System.StringComparison.Ordinal) == 0)
            {
                fvICMSSubstituto = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSSubstituto));
            }
            else
            {
                fvICMSSubstituto = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSSubstituto);
            }
        }

        internal void SetvICMSSTRet(string vICMSSTRet)
        {
            fvICMSSTRet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSSTRet);
        }

        internal void SetvBCFCPSTRet(string vBCFCPSTRet)
        {
            fvBCFCPSTRet = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCPSTRet));
        }

        internal void SetpFCPSTRet(string pFCPSTRet)
        {
            fpFCPSTRet = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCPSTRet));
        }

        internal void SetvFCPSTRet(string vFCPSTRet)
        {
            fvFCPSTRet = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCPSTRet));
        }

        internal void SetpRedBCEfet(string pRedBCEfet)
        {
            fpRedBCEfet = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedBCEfet));
        }

        internal void SetvBCEfet(string vBCEfet)
        {
            fvBCEfet = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCEfet));
        }

        internal void SetpICMSEfet(string pICMSEfet)
        {
            fpICMSEfet = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMSEfet));
        }

        internal void SetvICMSEfet(string vICMSEfet)
        {
            fvICMSEfet = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSEfet));
        }

        [System.ComponentModel.Browsable(false)]
        public string orig
        {
            get
            {
                string result;
                result = this.forig;
                return result;
            }
            set
            {
                Setorig(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string CSOSN
        {
            get
            {
                string result;
                result = this.fcSOSN;
                return result;
            }
            set
            {
                SetcSOSN(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vBCSTRet
        {
            get
            {
                string result;
                result = this.fvBCSTRet;
                return result;
            }
            set
            {
                SetvBCSTRet(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string pST
        {
            get
            {
                string result;
                result = this.fpST;
                return result;
            }
            set
            {
                SetpST(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vICMSSubstituto
        {
            get
            {
                string result;
                result = this.fvICMSSubstituto;
                return result;
            }
            set
            {
                SetvICMSSubstituto(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vICMSSTRet
        {
            get
            {
                string result;
                result = this.fvICMSSTRet;
                return result;
            }
            set
            {
                SetvICMSSTRet(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vBCFCPSTRet
        {
            get
            {
                string result;
                result = this.fvBCFCPSTRet;
                return result;
            }
            set
            {
                SetvBCFCPSTRet(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string pFCPSTRet
        {
            get
            {
                string result;
                result = this.fpFCPSTRet;
                return result;
            }
            set
            {
                SetpFCPSTRet(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vFCPSTRet
        {
            get
            {
                string result;
                result = this.fvFCPSTRet;
                return result;
            }
            set
            {
                SetvFCPSTRet(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string pRedBCEfet
        {
            get
            {
                string result;
                result = this.fpRedBCEfet;
                return result;
            }
            set
            {
                SetpRedBCEfet(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vBCEfet
        {
            get
            {
                string result;
                result = this.fvBCEfet;
                return result;
            }
            set
            {
                SetvBCEfet(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string pICMSEfet
        {
            get
            {
                string result;
                result = this.fpICMSEfet;
                return result;
            }
            set
            {
                SetpICMSEfet(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vICMSEfet
        {
            get
            {
                string result;
                result = this.fvICMSEfet;
                return result;
            }
            set
            {
                SetvICMSEfet(value);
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

		[TMethod(MethodKind.mkMethod)]
		public static string ClassName(__na21253d601aa31a4612b438b Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(MethodKind.mkMethod)]
		public static bool ClassNameIs(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(MethodKind.mkMethod)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(MethodKind.mkMethod)]
		public static System.Type ClassInfo(__na21253d601aa31a4612b438b Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(MethodKind.mkMethod)]
		public static bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(MethodKind.mkMethod)]
		public static System.Reflection.MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(MethodKind.mkMethod)]
		public static string MethodName(__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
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

		static TNFeInfNFeDetImpostoICMSICMSSN500()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
		}
	}
}
