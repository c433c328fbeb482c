using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace untClasseEnviNFe
{
    [Serializable]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class TNFeInfNFeInfAdicObsFisco
    {
        
        internal string fxTexto;
        
        internal string fxCampo;
        
        [XmlElementAttribute(DataType="token")]
        [BrowsableAttribute(false)]
        public string xTexto
        {
            get
            {
                string Result;
                Result = this.fxTexto;
                return Result;
            }
            set
            {
                this.fxTexto = value;
            }
        }
        
        [XmlAttributeAttribute(DataType="token")]
        [BrowsableAttribute(false)]
        public string xCampo
        {
            get
            {
                string Result;
                Result = this.fxCampo;
                return Result;
            }
            set
            {
                this.fxCampo = value;
            }
        }
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        [return: TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        [TMethodAttribute(4)]
        public static string ClassName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        [TMethodAttribute(4)]
        public static bool ClassNameIs(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethodAttribute(4)]
        [return: TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        [TMethodAttribute(4)]
        public static Type ClassInfo(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethodAttribute(4)]
        public static bool InheritsFrom(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethodAttribute(4)]
        public static System.Reflection.MemberInfo MethodAddress(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethodAttribute(4)]
        public static string MethodName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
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
        
        static TNFeInfNFeInfAdicObsFisco()
        {
            RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
        
        public TNFeInfNFeInfAdicObsFisco()
        {
        }
    }
    
    [Serializable]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class TNFeInfNFeInfAdicProcRef
    {
        
        internal string fnProc;
        
        internal string findProc;
        
        internal string ftpAto;
        
        internal bool ftpAtoFieldSpecified;
        
        internal void SetnProc(string nProc)
        {
            this.fnProc = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nProc);
        }
        
        internal void SetindProc(string indProc)
        {
            this.findProc = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(indProc);
        }
        
        internal void SettpAto(string tpAto)
        {
            this.ftpAto = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tpAto);
        }
        
        [BrowsableAttribute(false)]
        [XmlElementAttribute(DataType="token")]
        public string nProc
        {
            get
            {
                string Result;
                Result = this.fnProc;
                return Result;
            }
            set
            {
                this.SetnProc(value);
            }
        }
        
        [BrowsableAttribute(false)]
        public string indProc
        {
            get
            {
                string Result;
                Result = this.findProc;
                return Result;
            }
            set
            {
                this.SetindProc(value);
            }
        }
        
        [BrowsableAttribute(false)]
        public string tpAto
        {
            get
            {
                string Result;
                Result = this.ftpAto;
                return Result;
            }
            set
            {
                this.SettpAto(value);
            }
        }
        
        [BrowsableAttribute(false)]
        [XmlIgnoreAttribute()]
        public bool tpAtoFieldSpecified
        {
            get
            {
                bool Result;
                Result = this.ftpAtoFieldSpecified;
                return Result;
            }
            set
            {
                this.ftpAtoFieldSpecified = value;
            }
        }
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        [return: TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        [TMethodAttribute(4)]
        public static string ClassName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        [TMethodAttribute(4)]
        public static bool ClassNameIs(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethodAttribute(4)]
        [return: TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        [TMethodAttribute(4)]
        public static Type ClassInfo(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethodAttribute(4)]
        public static bool InheritsFrom(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethodAttribute(4)]
        public static System.Reflection.MemberInfo MethodAddress(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethodAttribute(4)]
        public static string MethodName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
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
        
        static TNFeInfNFeInfAdicProcRef()
        {
            RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
        
        public TNFeInfNFeInfAdicProcRef()
        {
        }
    }
    
    [Serializable]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class TNFeInfNFeExporta
    {
        
        internal string fuFSaidaPais;
        
        internal string fxLocExporta;
        
        internal string fxLocDespacho;
        
        internal void SetuFSaidaPais(string uFSaidaPais)
        {
            this.fuFSaidaPais = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(uFSaidaPais);
        }
        
        internal void SetxLocExporta(string xLocExporta)
        {
            this.fxLocExporta = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xLocExporta);
        }
        
        internal void SetxLocDespacho(string xLocDespacho)
        {
            this.fxLocDespacho = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xLocDespacho));
        }
        
        [BrowsableAttribute(false)]
        public string UFSaidaPais
        {
            get
            {
                string Result;
                Result = this.fuFSaidaPais;
                return Result;
            }
            set
            {
                this.SetuFSaidaPais(value);
            }
        }
        
        [BrowsableAttribute(false)]
        public string xLocExporta
        {
            get
            {
                string Result;
                Result = this.fxLocExporta;
                return Result;
            }
            set
            {
                this.SetxLocExporta(value);
            }
        }
        
        [BrowsableAttribute(false)]
        public string xLocDespacho
        {
            get
            {
                string Result;
                Result = this.fxLocDespacho;
                return Result;
            }
            set
            {
                this.SetxLocDespacho(value);
            }
        }
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        [return: TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        [TMethodAttribute(4)]
        public static string ClassName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        [TMethodAttribute(4)]
        public static bool ClassNameIs(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethodAttribute(4)]
        [return: TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        [TMethodAttribute(4)]
        public static Type ClassInfo(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethodAttribute(4)]
        public static bool InheritsFrom(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethodAttribute(4)]
        public static System.Reflection.MemberInfo MethodAddress(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethodAttribute(4)]
        public static string MethodName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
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
        
        static TNFeInfNFeExporta()
        {
            RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
        
        public TNFeInfNFeExporta()
        {
        }
    }
    
    [Serializable]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class TNFeInfNFeCompra
    {
        
        internal string fxNEmp;
        
        internal string fxPed;
        
        internal string fxCont;
        
        internal void SetxNEmp(string xNEmp)
        {
            this.fxNEmp = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xNEmp));
        }
        
        internal void SetxPed(string xPed)
        {
            this.fxPed = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xPed));
        }
        
        internal void SetxCont(string xCont)
        {
            this.fxCont = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xCont));
        }
        
        [BrowsableAttribute(false)]
        [XmlElementAttribute(DataType="token")]
        public string xNEmp
        {
            get
            {
                string Result;
                Result = this.fxNEmp;
                return Result;
            }
            set
            {
                this.SetxNEmp(value);
            }
        }
        
        [BrowsableAttribute(false)]
        [XmlElementAttribute(DataType="token")]
        public string xPed
        {
            get
            {
                string Result;
                Result = this.fxPed;
                return Result;
            }
            set
            {
                this.SetxPed(value);
            }
        }
        
        [BrowsableAttribute(false)]
        [XmlElementAttribute(DataType="token")]
        public string xCont
        {
            get
            {
                string Result;
                Result = this.fxCont;
                return Result;
            }
            set
            {
                this.SetxCont(value);
            }
        }
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        [return: TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        [TMethodAttribute(4)]
        public static string ClassName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        [TMethodAttribute(4)]
        public static bool ClassNameIs(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethodAttribute(4)]
        [return: TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        [TMethodAttribute(4)]
        public static Type ClassInfo(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethodAttribute(4)]
        public static bool InheritsFrom(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethodAttribute(4)]
        public static System.Reflection.MemberInfo MethodAddress(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethodAttribute(4)]
        public static string MethodName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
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
        
        static TNFeInfNFeCompra()
        {
            RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
        
        public TNFeInfNFeCompra()
        {
        }
    }
    
    [Serializable]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class TNFeInfNFeCana
    {
        
        internal string fsafra;
        
        internal string fref;
        
        internal TNFeInfNFeCanaForDia[] fforDia;
        
        internal string fqTotMes;
        
        internal string fqTotAnt;
        
        internal string fqTotGer;
        
        internal TNFeInfNFeCanaDeduc[] fdeduc;
        
        internal string fvFor;
        
        internal string fvTotDed;
        
        internal string fvLiqFor;
        
        internal void Setsafra(string safra)
        {
            this.fsafra = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(safra);
        }
        
        internal void Setref(string @ref)
        {
            this.fref = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(@ref);
        }
        
        internal void SetqTotMes(string qTotMes)
        {
            this.fqTotMes = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qTotMes);
        }
        
        internal void SetqTotAnt(string qTotAnt)
        {
            this.fqTotAnt = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qTotAnt);
        }
        
        internal void SetqTotGer(string qTotGer)
        {
            this.fqTotGer = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qTotGer);
        }
        
        internal void SetvFor(string vFor)
        {
            this.fvFor = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFor);
        }
        
        internal void SetvTotDed(string vTotDed)
        {
            this.fvTotDed = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vTotDed);
        }
        
        internal void SetvLiqFor(string vLiqFor)
        {
            this.fvLiqFor = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vLiqFor);
        }
        
        [BrowsableAttribute(false)]
        public string safra
        {
            get
            {
                string Result;
                Result = this.fsafra;
                return Result;
            }
            set
            {
                this.Setsafra(value);
            }
        }
        
        [BrowsableAttribute(false)]
        public string @ref
        {
            get
            {
                string Result;
                Result = this.fref;
                return Result;
            }
            set
            {
                this.Setref(value);
            }
        }
        
        [BrowsableAttribute(false)]
        [XmlElementAttribute("forDia")]
        public TNFeInfNFeCanaForDia[] forDia
        {
            get
            {
                TNFeInfNFeCanaForDia[] Result;
                Result = this.fforDia;
                return Result;
            }
            set
            {
                this.fforDia = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public string qTotMes
        {
            get
            {
                string Result;
                Result = this.fqTotMes;
                return Result;
            }
            set
            {
                this.SetqTotMes(value);
            }
        }
        
        [BrowsableAttribute(false)]
        public string qTotAnt
        {
            get
            {
                string Result;
                Result = this.fqTotAnt;
                return Result;
            }
            set
            {
                this.SetqTotAnt(value);
            }
        }
        
        [BrowsableAttribute(false)]
        public string qTotGer
        {
            get
            {
                string Result;
                Result = this.fqTotGer;
                return Result;
            }
            set
            {
                this.SetqTotGer(value);
            }
        }
        
        [BrowsableAttribute(false)]
        [XmlElementAttribute("deduc")]
        public TNFeInfNFeCanaDeduc[] deduc
        {
            get
            {
                TNFeInfNFeCanaDeduc[] Result;
                Result = this.fdeduc;
                return Result;
            }
            set
            {
                this.fdeduc = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public string vFor
        {
            get
            {
                string Result;
                Result = this.fvFor;
                return Result;
            }
            set
            {
                this.SetvFor(value);
            }
        }
        
        [BrowsableAttribute(false)]
        public string vTotDed
        {
            get
            {
                string Result;
                Result = this.fvTotDed;
                return Result;
            }
            set
            {
                this.SetvTotDed(value);
            }
        }
        
        [BrowsableAttribute(false)]
        public string vLiqFor
        {
            get
            {
                string Result;
                Result = this.fvLiqFor;
                return Result;
            }
            set
            {
                this.SetvLiqFor(value);
            }
        }
        
        public void SetaOcorCanaForDia(int Tam)
        {
            TNFeInfNFeCanaForDia[] novo = new TNFeInfNFeCanaForDia[((Tam) < (0)) ? (0) : (Tam)];
            if (Tam > 0 && this.fforDia != null)
            {
                Array.Copy(this.fforDia, novo, Math.Min(this.fforDia.Length, Tam));
            }
            this.fforDia = novo;
            for (int i = 0; i < Tam; i++)
            {
                this.forDia[i] = new TNFeInfNFeCanaForDia();
            }
        }
        
        public void SetaOcorCanaDeduc(int Tam)
        {
            TNFeInfNFeCanaDeduc[] novo = new TNFeInfNFeCanaDeduc[((Tam) < (0)) ? (0) : (Tam)];
            if (Tam > 0 && this.fdeduc != null)
            {
                Array.Copy(this.fdeduc, novo, Math.Min(this.fdeduc.Length, Tam));
            }
            this.fdeduc = novo;
            for (int i = 0; i < Tam; i++)
            {
                this.deduc[i] = new TNFeInfNFeCanaDeduc();
            }
        }
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        [return: TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        [TMethodAttribute(4)]
        public static string ClassName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        [TMethodAttribute(4)]
        public static bool ClassNameIs(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethodAttribute(4)]
        [return: TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        [TMethodAttribute(4)]
        public static Type ClassInfo(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethodAttribute(4)]
        public static bool InheritsFrom(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethodAttribute(4)]
        public static System.Reflection.MemberInfo MethodAddress(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethodAttribute(4)]
        public static string MethodName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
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
        
        static TNFeInfNFeCana()
        {
            RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
        
        public TNFeInfNFeCana()
        {
        }
    }
}
