namespace untClasseSATCFe
{
	using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Diagnostics;
using System.CodeDom.Compiler;
using Elrevia.Vcl;
using Elrevia.Delphi;
using untTrataStrings.Units;

[Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
[System.Xml.Serialization.XmlRootAttribute("CFe", IsNullable = false)]
[TUnitName("untClasseSATCFe")]
public class TCFe : untClasseBase.TObjetoBase
{
    
    internal envCFeCFeInfCFe finfCFe;
    
    internal System.Xml.XmlElement fany;
    
    public envCFeCFeInfCFe infCFe
    {
		get
		{
             return finfCFe;
		}
		set
		{
			finfCFe = value;
		}
	}
    
    [System.Xml.Serialization.XmlAnyElementAttribute()]
    public System.Xml.XmlElement Any
    {
		get
		{
             return fany;
		}
		set
		{
			fany = value;
		}
	}
    
    static TCFe()
    {
    	RuntimeHelpers.RunClassConstructor(typeof(untClasseSATCFe.Units.untClasseSATCFe).TypeHandle);
    }
}

[Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
[TUnitName("untClasseSATCFe")]
public class envCFeCFeInfCFe
{
    
    internal envCFeCFeInfCFeIde fide;
    
    internal envCFeCFeInfCFeEmit femit;
    
    internal envCFeCFeInfCFeDest fdest;
    
    internal envCFeCFeInfCFeEntrega fentrega;
    
    internal envCFeCFeInfCFeDet[] fdet;
    
    internal envCFeCFeInfCFeTotal ftotal;
    
    internal envCFeCFeInfCFePgto fpgto;
    
    internal envCFeCFeInfCFeInfAdic finfAdic;
    
    internal envCFeCFeInfCFeObsFisco[] fobsFisco;
    
    internal string fversao;
    
    internal string fversaoDadosEnt;
    
    internal string fversaoSB;
    
    internal string fid;
    
    public envCFeCFeInfCFeIde ide
    {
		get
		{
             return fide;
		}
		set
		{
			fide = value;
		}
	}
    
    public envCFeCFeInfCFeEmit emit
    {
		get
		{
             return femit;
		}
		set
		{
			femit = value;
		}
	}
    
    public envCFeCFeInfCFeDest dest
    {
		get
		{
             return fdest;
		}
		set
		{
			fdest = value;
		}
	}
    
    public envCFeCFeInfCFeEntrega entrega
    {
		get
		{
             return fentrega;
		}
		set
		{
			fentrega = value;
		}
	}
    
    [System.Xml.Serialization.XmlElementAttribute("det")]
    public envCFeCFeInfCFeDet[] det
    {
		get
		{
             return fdet;
		}
		set
		{
			fdet = value;
		}
	}
    
    public envCFeCFeInfCFeTotal total
    {
		get
		{
             return ftotal;
		}
		set
		{
			ftotal = value;
		}
	}
    
    public envCFeCFeInfCFePgto pgto
    {
		get
		{
             return fpgto;
		}
		set
		{
			fpgto = value;
		}
	}
    
    public envCFeCFeInfCFeInfAdic infAdic
    {
		get
		{
             return finfAdic;
		}
		set
		{
			finfAdic = value;
		}
	}
    
    [System.Xml.Serialization.XmlElementAttribute("obsFisco")]
    public envCFeCFeInfCFeObsFisco[] obsFisco
    {
		get
		{
             return fobsFisco;
		}
		set
		{
			fobsFisco = value;
		}
	}
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string versao
    {
		get
		{
             return fversao;
		}
		set
		{
			fversao = value;
		}
	}
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string versaoDadosEnt
    {
		get
		{
             return fversaoDadosEnt;
		}
		set
		{
			fversaoDadosEnt = value;
		}
	}
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string versaoSB
    {
		get
		{
             return fversaoSB;
		}
		set
		{
			fversaoSB = value;
		}
	}
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Id
    {
		get
		{
             return fid;
		}
		set
		{
			fid = value;
		}
	}
    
    public void SetaOcorDet(int Tam)
    {
      envCFeCFeInfCFeDet[] anterior = fdet;
      int tamanho = Tam;
      if (Tam >= 0)
	  {
          tamanho = Tam;
	  }
      else tamanho = 0;
      envCFeCFeInfCFeDet[] novo = new envCFeCFeInfCFeDet[tamanho];
      envCFeCFeInfCFeDet[] destino = novo;
      if (Tam > 0 && anterior != null)
	  {
        int quantidade;
        int tamanhoAnterior = anterior.Length;
	quantidade = tamanhoAnterior;
        if (quantidade > Tam)
	{
           quantidade = Tam;
	}
        if (quantidade > 0)
	{
          Array.Copy(anterior, 0, destino, 0, quantidade);
	}
	}
      fdet = novo;
      int indice = 0;
      for(int ultimo = Tam - 1; indice <= ultimo; indice++) 
      {
        if (det[indice] == null) det[indice] = new envCFeCFeInfCFeDet();
      }
    }
    
    public void SetaOcorObsFisco(int Tam)
    {
      envCFeCFeInfCFeObsFisco[] anterior = fobsFisco;
      int tamanho = Tam;
      if (Tam >= 0)
	  {
          tamanho = Tam;
	  }
      else tamanho = 0;
      envCFeCFeInfCFeObsFisco[] novo = new envCFeCFeInfCFeObsFisco[tamanho];
      envCFeCFeInfCFeObsFisco[] destino = novo;
      if (Tam > 0 && anterior != null)
	  {
        int quantidade;
        int tamanhoAnterior = anterior.Length;
	quantidade = tamanhoAnterior;
        if (quantidade > Tam)
	{
           quantidade = Tam;
	}
        if (quantidade > 0)
	{
          Array.Copy(anterior, 0, destino, 0, quantidade);
	}
	}
      fobsFisco = novo;
      int indice = 0;
      for(int ultimo = Tam - 1; indice <= ultimo; indice++) 
      {
        if (obsFisco[indice] == null) obsFisco[indice] = new envCFeCFeInfCFeObsFisco();
      }
    }
    
    static envCFeCFeInfCFe()
    {
    	RuntimeHelpers.RunClassConstructor(typeof(untClasseSATCFe.Units.untClasseSATCFe).TypeHandle);
    }
}

[Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
[TUnitName("untClasseSATCFe")]
public class envCFeCFeInfCFeIde
{
    
    internal string fcUF;
    
    internal string fcNF;
    
    internal string fmodelo;
    
    internal string fnserieSAT;
    
    internal string fnCFe;
    
    internal string fdEmi;
    
    internal string fhEmi;
    
    internal string fcDV;
    
    internal string ftpAmb;
    
    internal string fcNPJ;
    
    internal string fsignAC;
    
    internal string fassinaturaQRCODE;
    
    internal string fnumeroCaixa;
    
    public string cUF
    {
		get
		{
             return fcUF;
		}
		set
		{
			fcUF = value;
		}
	}
    
    public string cNF
    {
		get
		{
             return fcNF;
		}
		set
		{
			fcNF = value;
		}
	}
    
    [System.Xml.Serialization.XmlElementAttribute("mod", DataType = "token")]
    public string modelo
    {
		get
		{
             return fmodelo;
		}
		set
		{
			fmodelo = value;
		}
	}
    
    public string nserieSAT
    {
		get
		{
             return fnserieSAT;
		}
		set
		{
			fnserieSAT = value;
		}
	}
    
    public string nCFe
    {
		get
		{
             return fnCFe;
		}
		set
		{
			fnCFe = value;
		}
	}
    
    public string dEmi
    {
		get
		{
             return fdEmi;
		}
		set
		{
			fdEmi = value;
		}
	}
    
    public string hEmi
    {
		get
		{
             return fhEmi;
		}
		set
		{
			fhEmi = value;
		}
	}
    
    public string cDV
    {
		get
		{
             return fcDV;
		}
		set
		{
			fcDV = value;
		}
	}
    
    public string tpAmb
    {
		get
		{
             return ftpAmb;
		}
		set
		{
			ftpAmb = value;
		}
	}
    
    public string CNPJ
    {
		get
		{
             return fcNPJ;
		}
		set
		{
			fcNPJ = value;
		}
	}
    
    public string signAC
    {
		get
		{
             return fsignAC;
		}
		set
		{
			fsignAC = value;
		}
	}
    
    public string assinaturaQRCODE
    {
		get
		{
             return fassinaturaQRCODE;
		}
		set
		{
			fassinaturaQRCODE = value;
		}
	}
    
    public string numeroCaixa
    {
		get
		{
             return fnumeroCaixa;
		}
		set
		{
			fnumeroCaixa = value;
		}
	}
    
    static envCFeCFeInfCFeIde()
    {
    	RuntimeHelpers.RunClassConstructor(typeof(untClasseSATCFe.Units.untClasseSATCFe).TypeHandle);
    }
}

[Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
[TUnitName("untClasseSATCFe")]
public class envCFeCFeInfCFeEmit
{
    
    internal string fcNPJ;
    
    internal string fxNome;
    
    internal string fxFant;
    
    internal envCFeCFeInfCFeEmitEnderEmit fenderEmit;
    
    internal string fie;
    
    internal string fim;
    
    internal string fcRegTrib;
    
    internal string fcRegTribISSQN;
    
    internal string findRatISSQN;
    
    public string CNPJ
    {
		get
		{
             return fcNPJ;
		}
		set
		{
			fcNPJ = value;
		}
	}
    
    public string xNome
    {
		get
		{
             return fxNome;
		}
		set
		{
			fxNome = value;
		}
	}
    
    public string xFant
    {
		get
		{
             return fxFant;
		}
		set
		{
			fxFant = value;
		}
	}
    
    public envCFeCFeInfCFeEmitEnderEmit enderEmit
    {
		get
		{
             return fenderEmit;
		}
		set
		{
			fenderEmit = value;
		}
	}
    
    public string IE
    {
		get
		{
             return fie;
		}
		set
		{
			fie = value;
		}
	}
    
    public string IM
    {
		get
		{
             return fim;
		}
		set
		{
             Setim( value);
		}
	}
    
    public string cRegTrib
    {
		get
		{
             return fcRegTrib;
		}
		set
		{
			fcRegTrib = value;
		}
	}
    
    public string cRegTribISSQN
    {
		get
		{
             return fcRegTribISSQN;
		}
		set
		{
             SetcRegTribISSQN( value);
		}
	}
    
    public string indRatISSQN
    {
		get
		{
             return findRatISSQN;
		}
		set
		{
			findRatISSQN = value;
		}
	}
    
    internal void Setim(string im)
    {
      string semCaracteres = untTrataStrings.VerificaCaracteres(im);
      string verificado = untTrataStrings.VerificaNulo(semCaracteres);
      fim = verificado;
    }
    
    internal void SetcRegTribISSQN(string cRegTribISSQN)
    {
      string semCaracteres = untTrataStrings.VerificaCaracteres(cRegTribISSQN);
      string verificado = untTrataStrings.VerificaNulo(semCaracteres);
      fcRegTribISSQN = verificado;
    }
    
    static envCFeCFeInfCFeEmit()
    {
    	RuntimeHelpers.RunClassConstructor(typeof(untClasseSATCFe.Units.untClasseSATCFe).TypeHandle);
    }
}

[Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
[TUnitName("untClasseSATCFe")]
public class envCFeCFeInfCFeEmitEnderEmit
{
    
    internal string fxLgr;
    
    internal string fnro;
    
    internal string fxCpl;
    
    internal string fxBairro;
    
    internal string fxMun;
    
    internal string fcEP;
    
    public string xLgr
    {
		get
		{
             return fxLgr;
		}
		set
		{
			fxLgr = value;
		}
	}
    
    public string nro
    {
		get
		{
             return fnro;
		}
		set
		{
			fnro = value;
		}
	}
    
    public string xCpl
    {
		get
		{
             return fxCpl;
		}
		set
		{
			fxCpl = value;
		}
	}
    
    public string xBairro
    {
		get
		{
             return fxBairro;
		}
		set
		{
			fxBairro = value;
		}
	}
    
    public string xMun
    {
		get
		{
             return fxMun;
		}
		set
		{
			fxMun = value;
		}
	}
    
    public string CEP
    {
		get
		{
             return fcEP;
		}
		set
		{
			fcEP = value;
		}
	}
    
    static envCFeCFeInfCFeEmitEnderEmit()
    {
    	RuntimeHelpers.RunClassConstructor(typeof(untClasseSATCFe.Units.untClasseSATCFe).TypeHandle);
    }
}
}
