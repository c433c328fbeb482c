using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using untTrataStrings;
using untTrataStrings.Units;

namespace untClasseEnviNFe
{
  [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  [DesignerCategory("code")]
  [GeneratedCode("xsd", "2.0.50727.42"), System.Diagnostics.DebuggerStepThrough]
  [Serializable, TUnitName("untClasseEnviNFe")]
  public class TNFeInfNFeTranspTransporta
  {

    internal string fitem;

    internal untClasseBase.TipoDocumento fitemElementName;

    internal string fxNome;

    internal string fie;

    internal string fxEnder;

    internal string fxMun;

    internal string fuf;

    internal bool fufSpecified;

    [XmlElement("CNPJ", typeof(string), DataType="token")]
    [XmlElement("CPF", typeof(string), DataType="token")]
    [XmlChoiceIdentifier("ItemElementName")]
    [Browsable(false)]
    public string Item
    {
        get
        {
            string local = this.fitem;
            return local;
        }
        set
        {
            this.Setitem(value);
        }
    }

    [XmlIgnore]
    [Browsable(false)]
    public untClasseBase.TipoDocumento ItemElementName
    {
        get
        {
            untClasseBase.TipoDocumento local = this.fitemElementName;
            return local;
        }
        set
        {
            this.fitemElementName = value;
        }
    }

    [Browsable(false)]
    public string xNome
    {
        get
        {
            string local = this.fxNome;
            return local;
        }
        set
        {
            this.SetxNome(value);
        }
    }

    [Browsable(false)]
    [XmlElement(DataType="token")]
    public string IE
    {
        get
        {
            string local = this.fie;
            return local;
        }
        set
        {
            this.Setie(value);
        }
    }

    [Browsable(false)]
    public string xEnder
    {
        get
        {
            string local = this.fxEnder;
            return local;
        }
        set
        {
            this.SetxEnder(value);
        }
    }

    [Browsable(false)]
    public string xMun
    {
        get
        {
            string local = this.fxMun;
            return local;
        }
        set
        {
            this.SetxMun(value);
        }
    }

    [Browsable(false)]
    public string UF
    {
        get
        {
            string local = this.fuf;
            return local;
        }
        set
        {
            this.Setuf(value);
        }
    }

    [Browsable(false)]
    [XmlIgnore]
    public bool UFSpecified
    {
        get
        {
            bool local = this.fufSpecified;
            return local;
        }
        set
        {
            this.fufSpecified = value;
        }
    }

    internal void Setitem(string item)
    {
        this.fitem = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(item));
    }

    internal void SetxNome(string xNome)
    {
        this.fxNome = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xNome));
    }

    internal void Setie(string ie)
    {
        this.fie = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(ie));
    }

    internal void SetxEnder(string xEnder)
    {
        this.fxEnder = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xEnder));
    }

    internal void SetxMun(string xMun)
    {
        this.fxMun = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xMun));
    }

    internal void Setuf(string uf)
    {
        this.fuf = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(uf.ToUpper()));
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
    [TMethod(TMethodTable.mtReflection)]
    public static string ClassName(TNFeInfNFeTranspTransporta.Meta Self)
    {
        return TObjectHelper.ClassName(Self);
    }
    [TMethod(TMethodTable.mtReflection)]
    public static bool ClassNameIs(TNFeInfNFeTranspTransporta.Meta Self, [In] string Name)
    {
        return TObjectHelper.ClassNameIs(Self, Name);
    }
    [TMethod(TMethodTable.mtReflection)]
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(TNFeInfNFeTranspTransporta.Meta Self)
    {
        return TObjectHelper.ClassParent(Self);
    }
    [TMethod(TMethodTable.mtReflection)]
    public static Type ClassInfo(TNFeInfNFeTranspTransporta.Meta Self)
    {
        return TObjectHelper.ClassInfo(Self);
    }
    [TMethod(TMethodTable.mtReflection)]
    public static bool InheritsFrom(TNFeInfNFeTranspTransporta.Meta Self, __na21253d601aa31a4612b438b AClass)
    {
        return TObjectHelper.InheritsFrom(Self, AClass);
    }
    [TMethod(TMethodTable.mtReflection)]
    public static MemberInfo MethodAddress(TNFeInfNFeTranspTransporta.Meta Self, [In] string AName)
    {
        return TObjectHelper.MethodAddress(Self, AName);
    }
    [TMethod(TMethodTable.mtReflection)]
    public static string MethodName(TNFeInfNFeTranspTransporta.Meta Self, MemberInfo ACode)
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

    [TUnitName("untClasseEnviNFe")]
    public class Meta : __na21253d601aa31a4612b438b
    {
    }

    static TNFeInfNFeTranspTransporta()
    {
        RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
    }

  }

  [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  [GeneratedCode("xsd", "2.0.50727.42"), System.Diagnostics.DebuggerStepThrough]
  [DesignerCategory("code")]
  [Serializable, TUnitName("untClasseEnviNFe")]
  public class TNFeInfNFeTranspRetTransp
  {

    internal string fvServ;

    internal string fvBCRet;

    internal string fpICMSRet;

    internal string fvICMSRet;

    internal string fcFOP;

    internal string fcMunFG;

    [Browsable(false)]
    public string vServ
    {
        get
        {
            string local = this.fvServ;
            return local;
        }
        set
        {
            this.SetvServ(value);
        }
    }

    [Browsable(false)]
    public string vBCRet
    {
        get
        {
            string local = this.fvBCRet;
            return local;
        }
        set
        {
            this.SetvBCRet(value);
        }
    }

    [Browsable(false)]
    public string pICMSRet
    {
        get
        {
            string local = this.fpICMSRet;
            return local;
        }
        set
        {
            this.SetpICMSRet(value);
        }
    }

    [Browsable(false)]
    public string vICMSRet
    {
        get
        {
            string local = this.fvICMSRet;
            return local;
        }
        set
        {
            this.SetvICMSRet(value);
        }
    }

    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string CFOP
    {
        get
        {
            string local = this.fcFOP;
            return local;
        }
        set
        {
            this.SetcFOP(value);
        }
    }

    [Browsable(false)]
    [XmlElement(DataType="token")]
    public string cMunFG
    {
        get
        {
            string local = this.fcMunFG;
            return local;
        }
        set
        {
            this.SetcMunFG(value);
        }
    }

    internal void SetvServ(string vServ)
    {
        this.fvServ = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vServ);
    }

    internal void SetvBCRet(string vBCRet)
    {
        this.fvBCRet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCRet);
    }

    internal void SetpICMSRet(string pICMSRet)
    {
        this.fpICMSRet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMSRet);
    }

    internal void SetvICMSRet(string vICMSRet)
    {
        this.fvICMSRet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSRet);
    }

    internal void SetcFOP(string cFOP)
    {
        this.fcFOP = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cFOP);
    }

    internal void SetcMunFG(string cMunFG)
    {
        this.fcMunFG = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cMunFG);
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
    [TMethod(TMethodTable.mtReflection)]
    public static string ClassName(TNFeInfNFeTranspRetTransp.Meta Self)
    {
        return TObjectHelper.ClassName(Self);
    }
    [TMethod(TMethodTable.mtReflection)]
    public static bool ClassNameIs(TNFeInfNFeTranspRetTransp.Meta Self, [In] string Name)
    {
        return TObjectHelper.ClassNameIs(Self, Name);
    }
    [TMethod(TMethodTable.mtReflection)]
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(TNFeInfNFeTranspRetTransp.Meta Self)
    {
        return TObjectHelper.ClassParent(Self);
    }
    [TMethod(TMethodTable.mtReflection)]
    public static Type ClassInfo(TNFeInfNFeTranspRetTransp.Meta Self)
    {
        return TObjectHelper.ClassInfo(Self);
    }
    [TMethod(TMethodTable.mtReflection)]
    public static bool InheritsFrom(TNFeInfNFeTranspRetTransp.Meta Self, __na21253d601aa31a4612b438b AClass)
    {
        return TObjectHelper.InheritsFrom(Self, AClass);
    }
    [TMethod(TMethodTable.mtReflection)]
    public static MemberInfo MethodAddress(TNFeInfNFeTranspRetTransp.Meta Self, [In] string AName)
    {
        return TObjectHelper.MethodAddress(Self, AName);
    }
    [TMethod(TMethodTable.mtReflection)]
    public static string MethodName(TNFeInfNFeTranspRetTransp.Meta Self, MemberInfo ACode)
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

    [TUnitName("untClasseEnviNFe")]
    public class Meta : __na21253d601aa31a4612b438b
    {
    }

    static TNFeInfNFeTranspRetTransp()
    {
        RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
    }
  }

  [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  [GeneratedCode("xsd", "2.0.50727.42"), System.Diagnostics.DebuggerStepThrough]
  [DesignerCategory("code")]
  [Serializable, TUnitName("untClasseEnviNFe")]
  public class TNFeInfNFeTranspVol
  {

    internal string fqVol;

    internal string fesp;

    internal string fmarca;

    internal string fnVol;

    internal string fpesoL;

    internal string fpesoB;

    internal TNFeInfNFeTranspVolLacres[] flacres;

    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string qVol
    {
        get
        {
            string local = this.fqVol;
            return local;
        }
        set
        {
            this.SetqVol(value);
        }
    }

    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string esp
    {
        get
        {
            string local = this.fesp;
            return local;
        }
        set
        {
            this.Setesp(value);
        }
    }

    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string marca
    {
        get
        {
            string local = this.fmarca;
            return local;
        }
        set
        {
            this.Setmarca(value);
        }
    }

    [Browsable(false)]
    [XmlElement(DataType="token")]
    public string nVol
    {
        get
        {
            string local = this.fnVol;
            return local;
        }
        set
        {
            this.SetnVol(value);
        }
    }

    [Browsable(false)]
    public string pesoL
    {
        get
        {
            string local = this.fpesoL;
            return local;
        }
        set
        {
            this.SetpesoL(value);
        }
    }

    [Browsable(false)]
    public string pesoB
    {
        get
        {
            string local = this.fpesoB;
            return local;
        }
        set
        {
            this.SetpesoB(value);
        }
    }

    [XmlElement("lacres")]
    [Browsable(false)]
    public TNFeInfNFeTranspVolLacres[] lacres
    {
        get
        {
            TNFeInfNFeTranspVolLacres[] local = this.flacres;
            return local;
        }
        set
        {
            this.flacres = value;
        }
    }

    public void SetaOcorLacres(int Tam)
    {
        int tamanho = Tam;
        if (Tam < 0)
        {
            tamanho = 0;
        }
        TNFeInfNFeTranspVolLacres[] novosLacres = new TNFeInfNFeTranspVolLacres[tamanho];
        if (Tam > 0 && this.flacres != null)
        {
            int copiar = Math.Min(this.flacres.Length, Tam);
            if (copiar > 0)
            {
                Array.Copy(this.flacres, novosLacres, copiar);
            }
        }
        this.flacres = novosLacres;
        for (int i = 0; i < Tam; i++)
        {
            this.lacres[i] = new TNFeInfNFeTranspVolLacres();
        }
    }

    internal void SetqVol(string qVol)
    {
        this.fqVol = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qVol));
    }

    internal void Setesp(string esp)
    {
        this.fesp = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(esp));
    }

    internal void Setmarca(string marca)
    {
        this.fmarca = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(marca));
    }

    internal void SetnVol(string nVol)
    {
        this.fnVol = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nVol));
    }

    internal void SetpesoL(string pesoL)
    {
        this.fpesoL = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pesoL));
    }

    internal void SetpesoB(string pesoB)
    {
        this.fpesoB = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pesoB));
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
    [TMethod(TMethodTable.mtReflection)]
    public static string ClassName(TNFeInfNFeTranspVol.Meta Self)
    {
        return TObjectHelper.ClassName(Self);
    }
    [TMethod(TMethodTable.mtReflection)]
    public static bool ClassNameIs(TNFeInfNFeTranspVol.Meta Self, [In] string Name)
    {
        return TObjectHelper.ClassNameIs(Self, Name);
    }
    [TMethod(TMethodTable.mtReflection)]
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(TNFeInfNFeTranspVol.Meta Self)
    {
        return TObjectHelper.ClassParent(Self);
    }
    [TMethod(TMethodTable.mtReflection)]
    public static Type ClassInfo(TNFeInfNFeTranspVol.Meta Self)
    {
        return TObjectHelper.ClassInfo(Self);
    }
    [TMethod(TMethodTable.mtReflection)]
    public static bool InheritsFrom(TNFeInfNFeTranspVol.Meta Self, __na21253d601aa31a4612b438b AClass)
    {
        return TObjectHelper.InheritsFrom(Self, AClass);
    }
    [TMethod(TMethodTable.mtReflection)]
    public static MemberInfo MethodAddress(TNFeInfNFeTranspVol.Meta Self, [In] string AName)
    {
        return TObjectHelper.MethodAddress(Self, AName);
    }
    [TMethod(TMethodTable.mtReflection)]
    public static string MethodName(TNFeInfNFeTranspVol.Meta Self, MemberInfo ACode)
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

    [TUnitName("untClasseEnviNFe")]
    public class Meta : __na21253d601aa31a4612b438b
    {
    }

    static TNFeInfNFeTranspVol()
    {
        RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
    }
  }

  [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  [GeneratedCode("xsd", "2.0.50727.42"), System.Diagnostics.DebuggerStepThrough]
  [DesignerCategory("code")]
  [Serializable, TUnitName("untClasseEnviNFe")]
  public class TNFeInfNFeTranspVolLacres
  {

    internal string fnLacre;

    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string nLacre
    {
        get
        {
            string local = this.fnLacre;
            return local;
        }
        set
        {
            this.SetnLacre(value);
        }
    }

    internal void SetnLacre(string nLacre)
    {
        this.fnLacre = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nLacre);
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
    [TMethod(TMethodTable.mtReflection)]
    public static string ClassName(TNFeInfNFeTranspVolLacres.Meta Self)
    {
        return TObjectHelper.ClassName(Self);
    }
    [TMethod(TMethodTable.mtReflection)]
    public static bool ClassNameIs(TNFeInfNFeTranspVolLacres.Meta Self, [In] string Name)
    {
        return TObjectHelper.ClassNameIs(Self, Name);
    }
    [TMethod(TMethodTable.mtReflection)]
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(TNFeInfNFeTranspVolLacres.Meta Self)
    {
        return TObjectHelper.ClassParent(Self);
    }
    [TMethod(TMethodTable.mtReflection)]
    public static Type ClassInfo(TNFeInfNFeTranspVolLacres.Meta Self)
    {
        return TObjectHelper.ClassInfo(Self);
    }
    [TMethod(TMethodTable.mtReflection)]
    public static bool InheritsFrom(TNFeInfNFeTranspVolLacres.Meta Self, __na21253d601aa31a4612b438b AClass)
    {
        return TObjectHelper.InheritsFrom(Self, AClass);
    }
    [TMethod(TMethodTable.mtReflection)]
    public static MemberInfo MethodAddress(TNFeInfNFeTranspVolLacres.Meta Self, [In] string AName)
    {
        return TObjectHelper.MethodAddress(Self, AName);
    }
    [TMethod(TMethodTable.mtReflection)]
    public static string MethodName(TNFeInfNFeTranspVolLacres.Meta Self, MemberInfo ACode)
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

    [TUnitName("untClasseEnviNFe")]
    public class Meta : __na21253d601aa31a4612b438b
    {
    }

    static TNFeInfNFeTranspVolLacres()
    {
        RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
    }

  }

  [XmlType(Namespace="http://www.portalfiscal.inf.br/nfe")]
  [GeneratedCode("xsd", "2.0.50727.42"), System.Diagnostics.DebuggerStepThrough]
  [DesignerCategory("code")]
  [Serializable, TUnitName("untClasseEnviNFe")]
  public class TVeiculo
  {

    internal string fplaca;

    internal string fuf;

    internal string frNTC;

    [Browsable(false)]
    [XmlElement(DataType="token")]
    public string placa
    {
        get
        {
            string local = this.fplaca;
            return local;
        }
        set
        {
            this.Setplaca(value);
        }
    }

    [Browsable(false)]
    public string UF
    {
        get
        {
            string local = this.fuf;
            return local;
        }
        set
        {
            this.Setuf(value);
        }
    }

    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string RNTC
    {
        get
        {
            string local = this.frNTC;
            return local;
        }
        set
        {
            this.SetrNTC(value);
        }
    }

    internal void Setplaca(string placa)
    {
        this.fplaca = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(placa);
    }

    internal void Setuf(string uf)
    {
        this.fuf = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(uf.ToUpper());
    }

    internal void SetrNTC(string rNTC)
    {
        this.frNTC = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(rNTC));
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
    [TMethod(TMethodTable.mtReflection)]
    public static string ClassName(TVeiculo.Meta Self)
    {
        return TObjectHelper.ClassName(Self);
    }
    [TMethod(TMethodTable.mtReflection)]
    public static bool ClassNameIs(TVeiculo.Meta Self, [In] string Name)
    {
        return TObjectHelper.ClassNameIs(Self, Name);
    }
    [TMethod(TMethodTable.mtReflection)]
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(TVeiculo.Meta Self)
    {
        return TObjectHelper.ClassParent(Self);
    }
    [TMethod(TMethodTable.mtReflection)]
    public static Type ClassInfo(TVeiculo.Meta Self)
    {
        return TObjectHelper.ClassInfo(Self);
    }
    [TMethod(TMethodTable.mtReflection)]
    public static bool InheritsFrom(TVeiculo.Meta Self, __na21253d601aa31a4612b438b AClass)
    {
        return TObjectHelper.InheritsFrom(Self, AClass);
    }
    [TMethod(TMethodTable.mtReflection)]
    public static MemberInfo MethodAddress(TVeiculo.Meta Self, [In] string AName)
    {
        return TObjectHelper.MethodAddress(Self, AName);
    }
    [TMethod(TMethodTable.mtReflection)]
    public static string MethodName(TVeiculo.Meta Self, MemberInfo ACode)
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

    [TUnitName("untClasseEnviNFe")]
    public class Meta : __na21253d601aa31a4612b438b
    {
    }

    static TVeiculo()
    {
        RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
    }
  }
}
