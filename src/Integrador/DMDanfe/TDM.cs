/*
 * Declares TDM, a data module that holds client datasets, their typed field components, report
 * dataset connections, a report project and system, and four render components, all as public
 * fields. The class fills none of these fields, opens no dataset and runs no report. Its only
 * behaviour is construction. Both instance constructors forward straight to TDataModule, and the
 * static constructor first forces the DMDanfe unit type's class constructor to run, so that unit's
 * static setup comes before any use of TDM. The nested MetaTDM supplies one shared class reference
 * built from TDM's type handle.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl;
using DMDanfe.Units;
using Taldara.Rave;
using Quricol.Barcode;

namespace DMDanfe
{
	/// <summary>
	/// Attaches the unit name "DMDanfe" to the class as metadata; nothing in this class reads the
	/// attribute back.
	/// </summary>
	[Elrevia.Delphi.TUnitName("DMDanfe")]
	public class TDM : TDataModule
	{
		/// <summary>The class reference the start and the dispatcher pass to CreateForm.</summary>
		public sealed class MetaTDM : global::Elrevia.Delphi.TClass
		{
			/// <summary>
			/// Created once, when MetaTDM is first initialised, and readonly afterwards, so every
			/// reader of Instance gets the same object.
			/// </summary>
			public static readonly MetaTDM Instance = new MetaTDM();
			/// <summary>
			/// Hands TClass the type handle of TDM, not of MetaTDM, so the reference stands for the
			/// data module type. A MetaTDM built with new elsewhere carries the same handle but is
			/// a different object from Instance.
			/// </summary>
			public MetaTDM() : base(typeof(TDM).TypeHandle) { }
		}
		/// <summary>
		/// Like every other member of TDM, this is a plain public reference field that stays null
		/// until something assigns it. Nothing in this class creates it, opens it, or ties any
		/// field component to it.
		/// </summary>
		public TClientDataSet cdsNFe;
		/// <summary>
		/// The cdsNFe-prefixed columns are mostly TStringField, switching to date-time types for
		/// the ide_ dates and to TFloatField for the totalICMS and totalISSQN runs. Code reading a
		/// column has to use the access that fits its declared type.
		/// </summary>
		public TStringField cdsNFeId;
		public TStringField cdsNFeVersao;
		public TStringField cdsNFeInfNfe_cUF;
		public TStringField cdsNFeInfNFe_cNF;
		public TStringField cdsNFeInfNFe_natOp;
		public TStringField cdsNFeide_indPag;
		public TStringField cdsNFeide_mod;
		public TStringField cdsNFeide_serie;
		/// <summary>
		/// Held as text, so any ordering or comparison on it is textual: "10" sorts before "9".
		/// </summary>
		public TStringField cdsNFeide_nNF;
		public TDateTimeField cdsNFeide_dEmi;
		/// <summary>
		/// Exit date and exit time are two separate date-time fields, so anything showing both
		/// together has to read both and combine them itself.
		/// </summary>
		public TDateTimeField cdsNFeide_dSaiEnt;
		public TDateTimeField cdsNFeide_hSaiEnt;
		public TStringField cdsNFeide_tpNF;
		public TStringField cdsNFeide_cMunFG;
		public TStringField cdsNFeide_tpImp;
		public TStringField cdsNFeide_tpEmis;
		public TStringField cdsNFeide_cDV;
		public TStringField cdsNFeide_tpAmb;
		public TStringField cdsNFeide_finNFe;
		public TStringField cdsNFeide_procEmi;
		public TStringField cdsNFeide_verProc;
		/// <summary>
		/// Report dataset connection. Nothing in this class pairs it with cdsNFe or any other
		/// dataset, so that pairing lives on the component itself.
		/// </summary>
		public TRvDataSetConnection RvDscNfe;
		/// <summary>
		/// Every emit_ column is a TStringField, including code-like values such as cMun, cPais and
		/// CEP. Numeric-looking values therefore keep exactly the characters the source gives them.
		/// </summary>
		public TStringField cdsNFeemit_CPFCNPJ;
		public TStringField cdsNFeemit_xNome;
		public TStringField cdsNFeemit_xFant;
		public TStringField cdsNFeemit_xLgr;
		public TStringField cdsNFeemit_nro;
		public TStringField cdsNFeemit_xCpl;
		public TStringField cdsNFeemit_xBairro;
		public TStringField cdsNFeemit_cMun;
		public TStringField cdsNFeemit_xMun;
		public TStringField cdsNFeemit_uf;
		public TStringField cdsNFeemit_CEP;
		public TStringField cdsNFeemit_cPais;
		public TStringField cdsNFeemit_xPais;
		public TStringField cdsNFeemit_Fone;
		public TStringField cdsNFeemit_IE;
		public TStringField cdsNFeemit_IEST;
		public TStringField cdsNFeemit_IM;
		public TStringField cdsNFeemit_CNAE;
		/// <summary>
		/// All avulsa_ columns are strings, including avulsa_dEmi, avulsa_dPag and avulsa_vDAR,
		/// whereas ide_dEmi above is a date-time field. These values reach a report as plain text.
		/// </summary>
		public TStringField cdsNFeavulsa_CNPJ;
		public TStringField cdsNFeavulsa_xOrgao;
		public TStringField cdsNFeavulsa_Matr;
		public TStringField cdsNFeavulsa_xAgente;
		public TStringField cdsNFeavulsa_fone;
		public TStringField cdsNFeavulsa_uf;
		public TStringField cdsNFeavulsa_nDAR;
		public TStringField cdsNFeavulsa_dEmi;
		public TStringField cdsNFeavulsa_vDAR;
		public TStringField cdsNFeavulsa_repEmi;
		public TStringField cdsNFeavulsa_dPag;
		/// <summary>
		/// The dest_ block is string-only, like emit_. It also has dest_consumidor and
		/// dest_endconsumidor, which are declared much further down.
		/// </summary>
		public TStringField cdsNFedest_CPFCNPJ;
		public TStringField cdsNFedest_xNome;
		public TStringField cdsNFedest_xLgr;
		public TStringField cdsNFedest_nro;
		public TStringField cdsNFedest_xCpl;
		public TStringField cdsNFedest_xBairro;
		public TStringField cdsNFedest_cMun;
		public TStringField cdsNFedest_xMun;
		public TStringField cdsNFedest_uf;
		public TStringField cdsNFedest_CEP;
		public TStringField cdsNFedest_cPais;
		public TStringField cdsNFedest_xPais;
		public TStringField cdsNFedest_fone;
		public TStringField cdsNFedest_ie;
		public TStringField cdsNFedest_ISUF;
		/// <summary>
		/// retirada_ and entrega_ use the same eight suffixes, CNPJ through uf. entrega_ gains
		/// xNome, IE, CEP and fone near the end of the list, so the two blocks are not identical.
		/// </summary>
		public TStringField cdsNFeretirada_CNPJ;
		public TStringField cdsNFeretirada_xLgr;
		public TStringField cdsNFeretirada_nro;
		public TStringField cdsNFeretirada_xCpl;
		public TStringField cdsNFeretirada_xBairro;
		public TStringField cdsNFeretirada_cMun;
		public TStringField cdsNFeretirada_xMun;
		public TStringField cdsNFeretirada_uf;
		public TStringField cdsNFeentrega_CNPJ;
		public TStringField cdsNFeentrega_xLgr;
		public TStringField cdsNFeentrega_nro;
		public TStringField cdsNFeentrega_xCpl;
		public TStringField cdsNFeentrega_xBairro;
		public TStringField cdsNFeentrega_cMun;
		public TStringField cdsNFeentrega_xMun;
		public TStringField cdsNFeentrega_uf;
		/// <summary>
		/// TFloatField holds a binary double, so sums of these values can carry tiny errors; for
		/// example, 0.1 plus 0.2 gives 0.30000000000000004. How many decimals appear depends on how
		/// the value is formatted for display.
		/// </summary>
		public TFloatField cdsNFetotalICMS_vBC;
		public TFloatField cdsNFetotalICMS_vICMS;
		public TFloatField cdsNFetotalICMS_vBCST;
		public TFloatField cdsNFetotalICMS_vST;
		public TFloatField cdsNFetotalICMS_vProd;
		public TFloatField cdsNFetotalICMS_vFrete;
		public TFloatField cdsNFetotalICMS_vSeg;
		public TFloatField cdsNFetotalICMS_vDesc;
		public TFloatField cdsNFetotalICMS_vII;
		public TFloatField cdsNFetotalICMS_vIPI;
		public TFloatField cdsNFetotalICMS_vPIS;
		public TFloatField cdsNFetotalICMS_vCOFINS;
		public TFloatField cdsNFetotalICMS_vOutro;
		public TFloatField cdsNFetotalICMS_vNF;
		/// <summary>
		/// The totalISSQN_ run is float-typed like totalICMS_, and its vPIS and vCOFINS are
		/// separate columns from totalICMS_vPIS and totalICMS_vCOFINS.
		/// </summary>
		public TFloatField cdsNFetotalISSQN_vServ;
		public TFloatField cdsNFetotalISSQN_vBC;
		public TFloatField cdsNFetotalISSQN_vISS;
		public TFloatField cdsNFetotalISSQN_vPIS;
		public TFloatField cdsNFetotalISSQN_vCOFINS;
		/// <summary>
		/// Unlike the float totals just above, every totalRetTrib_ value is a TStringField, so any
		/// arithmetic on them needs a conversion from text first.
		/// </summary>
		public TStringField cdsNFetotalRetTrib_vRetPIS;
		public TStringField cdsNFetotalRetTrib_vRetCOFINS;
		public TStringField cdsNFetotalRetTrib_vRetCSLL;
		public TStringField cdsNFetotalRetTrib_vBCIRRF;
		public TStringField cdsNFetotalRetTrib_vIRRF;
		public TStringField cdsNFetotalRetTrib_vBCRetPrev;
		public TStringField cdsNFetotalRetTrib_vRetPrev;
		/// <summary>
		/// The transp_ block is all strings. Its transporta_xMun column is declared apart from the
		/// rest, after the compra_ fields, so a search by position will miss it.
		/// </summary>
		public TStringField cdsNFetransp_modFrete;
		public TStringField cdsNFetransp_transporta_CPFCNPJ;
		public TStringField cdsNFetransp_transporta_xNome;
		public TStringField cdsNFetransp_transporta_ie;
		public TStringField cdsNFetransp_transporta_xEnder;
		public TStringField cdsNFetransp_transporta_uf;
		/// <summary>
		/// The retTransp_ values, including pICMSRet and vICMSRet, are text rather than float.
		/// </summary>
		public TStringField cdsNFetransp_retTransp_vServ;
		public TStringField cdsNFetransp_retTransp_vBCRet;
		public TStringField cdsNFetransp_retTransp_pICMSRet;
		public TStringField cdsNFetransp_retTransp_vICMSRet;
		public TStringField cdsNFetransp_retTransp_CFOP;
		public TStringField cdsNFetransp_retTransp_cMunFG;
		public TStringField cdsNFetransp_veicTransp_placa;
		public TStringField cdsNFetransp_veicTransp_uf;
		public TStringField cdsNFetransp_veicTransp_RNTC;
		/// <summary>
		/// nFat is text, while vOrig, vDesc and vLiq below are float, so the fat_ group mixes the
		/// two types.
		/// </summary>
		public TStringField cdsNFecobr_fat_nFat;
		public TFloatField cdsNFecobr_fat_vOrig;
		public TFloatField cdsNFecobr_fat_vDesc;
		public TFloatField cdsNFecobr_fat_vLiq;
		/// <summary>
		/// Both infAdic_ columns are plain strings.
		/// </summary>
		public TStringField cdsNFeinfAdic_infAdFisco;
		public TStringField cdsNFeinfAdic_infCpl;
		/// <summary>
		/// The prefixes differ, exporta_ here and exporte_ further down, so a search on one prefix
		/// misses the other column.
		/// </summary>
		public TStringField cdsNFeexporta_xLocEmbarq;
		public TStringField cdsNFecompra_xNEmp;
		public TStringField cdsNFecompra_xPed;
		public TStringField cdsNFecompra_xCont;
		public TStringField cdsNFetransp_transporta_xMun;
		public TStringField cdsNFeexporte_UFEmbarq;
		/// <summary>
		/// The connection is declared ahead of cdsReboque, but declaration order creates no link
		/// between them.
		/// </summary>
		public TRvDataSetConnection RvDscReboque;
		public TClientDataSet cdsReboque;
		/// <summary>
		/// cdsVol and cdsLacres have IdNFe columns with the same name pattern. No master-detail
		/// relation between any of them and cdsNFe is set in this class.
		/// </summary>
		public TStringField cdsReboqueIdNFe;
		public TStringField cdsReboqueplaca;
		public TStringField cdsReboqueuf;
		public TStringField cdsReboqueRNTC;
		/// <summary>
		/// seq is a string, so ordering on it is textual: "10" comes before "2".
		/// </summary>
		public TStringField cdsReboqueseq;
		public TRvDataSetConnection RvDscVol;
		public TClientDataSet cdsVol;
		public TStringField cdsVolIdNFe;
		public TStringField cdsVolseq;
		/// <summary>
		/// qVol and the two weights below are float, while the remaining cdsVol columns, including
		/// nVol declared much later, are strings.
		/// </summary>
		public TFloatField cdsVolqVol;
		public TStringField cdsVolesp;
		public TStringField cdsVolmarca;
		public TFloatField cdsVolpesoL;
		public TFloatField cdsVolpesoB;
		/// <summary>
		/// Connection and client dataset pair for the cdsLacres columns that follow. As with every
		/// pair here, any link between them is set outside these declarations.
		/// </summary>
		public TRvDataSetConnection RvDscLacres;
		public TClientDataSet cdsLacres;
		/// <summary>
		/// Its numbered name says nothing about its column. Check which dataset and column it is
		/// bound to before relying on it.
		/// </summary>
		public TStringField StringField2;
		public TStringField cdsLacresvol;
		public TStringField cdsLacresIdNFe;
		public TStringField cdsLacresnLacre;
		public TRvDataSetConnection RvDscDup;
		/// <summary>
		/// cdsDup has two numbered string fields, then nDup as text, dVenc as a date-time field and
		/// vDup as a float.
		/// </summary>
		public TClientDataSet cdsDup;
		public TStringField StringField1;
		public TStringField StringField4;
		public TStringField cdsDupnDup;
		public TDateTimeField cdsDupdVenc;
		public TFloatField cdsDupvDup;
		/// <summary>
		/// cdsObsCont, cdsObsFisco and cdsProcRef each have two numbered fields here; their named
		/// columns (xTexto, xCampo, nProc, indProc) are declared together further down.
		/// </summary>
		public TRvDataSetConnection RvDscObsCont;
		public TClientDataSet cdsObsCont;
		public TStringField StringField3;
		public TStringField StringField5;
		public TRvDataSetConnection RvDscObsFisco;
		public TClientDataSet cdsObsFisco;
		public TStringField StringField9;
		public TStringField StringField10;
		public TRvDataSetConnection RvDscProcRef;
		public TClientDataSet cdsProcRef;
		public TStringField StringField14;
		public TStringField StringField15;
		public TStringField cdsObsContxTexto;
		public TStringField cdsObsContxCampo;
		public TStringField cdsObsFiscoxTexto;
		public TStringField cdsObsFiscoxCampo;
		public TStringField cdsProcRefnProc;
		public TStringField cdsProcRefindProc;
		public TRvDataSetConnection RvDscDet;
		/// <summary>
		/// This item-level dataset has the largest named column set, extended later by the imposto_
		/// groups and by the summary float columns such as Base_ICMS and TotalImpostos.
		/// </summary>
		public TClientDataSet cdsDet;
		public TStringField StringField6;
		/// <summary>
		/// nItem is text, so item numbers order as strings unless the dataset is given another
		/// ordering.
		/// </summary>
		public TStringField cdsDetnItem;
		public TStringField cdsDetinfAdProd;
		public TStringField cdsDetprod_cProd;
		public TStringField cdsDetprod_CEAN;
		public TStringField cdsDetprod_xProd;
		public TStringField cdsDetprod_nCM;
		public TStringField cdsDetprod_EXTIPI;
		public TStringField cdsDetprod_genero;
		public TStringField cdsDetprod_CFOP;
		public TStringField cdsDetprod_uCom;
		/// <summary>
		/// qCom, vUnCom and vProd are float, while cProd, CEAN, NCM and CFOP stay strings.
		/// </summary>
		public TFloatField cdsDetprod_qCom;
		public TFloatField cdsDetprod_vUnCom;
		public TFloatField cdsDetprod_vProd;
		public TStringField cdsDetprod_CEANTrib;
		public TStringField cdsDetprod_uTrib;
		public TFloatField cdsDetprod_qTrib;
		public TFloatField cdsDetprod_vUnTrib;
		/// <summary>
		/// Unlike its neighbours vSeg and vDesc, vFrete is a TStringField, so reading it yields
		/// text that has to be converted before any sum.
		/// </summary>
		public TStringField cdsDetprod_vFrete;
		public TFloatField cdsDetprod_vSeg;
		public TFloatField cdsDetprod_vDesc;
		public TRvDataSetConnection RvDscProdDI;
		/// <summary>
		/// Both date-like columns of cdsProdDI, dDI and dDesemb, are strings, not date-time fields.
		/// </summary>
		public TClientDataSet cdsProdDI;
		public TStringField StringField7;
		public TStringField cdsProdDIseq;
		public TStringField cdsProdDInDI;
		public TStringField cdsProdDIdDI;
		public TStringField cdsProdDIxLocDesemb;
		public TStringField cdsProdDIufDesemb;
		public TStringField cdsProdDIdDesemb;
		public TStringField cdsProdDIcExportador;
		public TRvDataSetConnection RvDscProdDIAdi;
		/// <summary>
		/// cdsProdDIAdi gets two more columns, prodDI and seq, declared far below near
		/// cdsProdCombICMSComb_vICMSST.
		/// </summary>
		public TClientDataSet cdsProdDIAdi;
		public TStringField StringField11;
		public TStringField cdsProdDIAdinAdicao;
		public TStringField cdsProdDIAdinSeqAdic;
		public TStringField cdsProdDIAdicFabricante;
		public TStringField cdsProdDIAdivDescDI;
		public TRvDataSetConnection RvDscProdArma;
		/// <summary>
		/// cdsProdArma holds seq, tpArma, nSerie, nCano and descr, all as text.
		/// </summary>
		public TClientDataSet cdsProdArma;
		public TStringField StringField13;
		public TStringField cdsProdArmaseq;
		public TStringField cdsProdArmatpArma;
		public TStringField cdsProdArmanSerie;
		public TStringField cdsProdArmanCano;
		public TStringField cdsProdArmafdescr;
		public TRvDataSetConnection RvDscProdComb;
		/// <summary>
		/// Every named cdsProdComb column is a string, including the CIDE and ICMS value columns,
		/// and ICMSComb_vICMSST is declared apart from the rest of this group.
		/// </summary>
		public TClientDataSet cdsProdComb;
		public TStringField StringField17;
		public TStringField StringField19;
		public TStringField cdsProdCombcProdANP;
		public TStringField cdsProdCombcODIF;
		public TStringField cdsProdCombqTemp;
		public TStringField cdsProdCombCIDE_qBCProd;
		public TStringField cdsProdCombCIDE_vAliqProd;
		public TStringField cdsProdCombCIDE_vCIDE;
		public TStringField cdsProdCombICMSComb_vBCICMS;
		public TStringField cdsProdCombICMSComb_vICMS;
		public TStringField cdsProdCombICMSComb_vBCICMSST;
		public TStringField cdsProdCombICMSInter_vBCICMSSTDest;
		public TStringField cdsProdCombICMSInter_vICMSSTDest;
		public TStringField cdsProdCombICMSCons_vBCICMSSTCons;
		public TStringField cdsProdCombICMSCons_vICMSSTCons;
		public TStringField cdsProdCombICMSCons_uFCons;
		public TRvDataSetConnection RvDscProdMed;
		/// <summary>
		/// In cdsProdMed, dFab and dVal are strings, so comparing validity dates means parsing them
		/// first.
		/// </summary>
		public TClientDataSet cdsProdMed;
		public TStringField StringField20;
		public TStringField StringField22;
		public TStringField cdsProdMednLote;
		public TStringField cdsProdMedqLote;
		public TStringField cdsProdMeddFab;
		public TStringField cdsProdMeddVal;
		public TStringField cdsProdMedvPMC;
		public TRvDataSetConnection RvDscProdVeicProd;
		/// <summary>
		/// Every cdsProdVeicProd column, including anoMod, anoFab and pesoL, is text, unlike the
		/// float pesoL and pesoB of cdsVol.
		/// </summary>
		public TClientDataSet cdsProdVeicProd;
		public TStringField StringField23;
		public TStringField StringField25;
		public TStringField cdsProdVeicProdtpOp;
		public TStringField cdsProdVeicProdchassi;
		public TStringField cdsProdVeicProdcCor;
		public TStringField cdsProdVeicProdxCor;
		public TStringField cdsProdVeicProdpot;
		public TStringField cdsProdVeicProdcM3;
		public TStringField cdsProdVeicProdpesoL;
		public TStringField cdsProdVeicProdpesoB;
		public TStringField cdsProdVeicProdnSerie;
		public TStringField cdsProdVeicProdtpComb;
		public TStringField cdsProdVeicProdnMotor;
		public TStringField cdsProdVeicProdcMKG;
		public TStringField cdsProdVeicProddist;
		public TStringField cdsProdVeicProdRENAVAM;
		public TStringField cdsProdVeicProdanoMod;
		public TStringField cdsProdVeicProdanoFab;
		public TStringField cdsProdVeicProdtpPint;
		public TStringField cdsProdVeicProdtpVeic;
		public TStringField cdsProdVeicProdespVeic;
		public TStringField cdsProdVeicProdvIN;
		public TStringField cdsProdVeicProdcondVeic;
		public TStringField cdsProdVeicProdcMod;
		/// <summary>
		/// Each ICMS group repeats orig and cST with its own value columns, all as strings, so a
		/// reader picks the group that holds data. Percentages and amounts need conversion before
		/// arithmetic.
		/// </summary>
		public TStringField cdsDetimposto_ICMS_ICMS00_orig;
		public TStringField cdsDetimposto_ICMS_ICMS00_cST;
		public TStringField cdsDetimposto_ICMS_ICMS00_modBC;
		public TStringField cdsDetimposto_ICMS_ICMS00_vBC;
		public TStringField cdsDetimposto_ICMS_ICMS00_pICMS;
		public TStringField cdsDetimposto_ICMS_ICMS00_vICMS;
		public TStringField cdsDetimposto_ICMS_ICMS10_orig;
		public TStringField cdsDetimposto_ICMS_ICMS10_cST;
		public TStringField cdsDetimposto_ICMS_ICMS10_modBC;
		public TStringField cdsDetimposto_ICMS_ICMS10_vBC;
		public TStringField cdsDetimposto_ICMS_ICMS10_pICMS;
		public TStringField cdsDetimposto_ICMS_ICMS10_vICMS;
		public TStringField cdsDetimposto_ICMS_ICMS10_modBCST;
		public TStringField cdsDetimposto_ICMS_ICMS10_pMVAST;
		public TStringField cdsDetimposto_ICMS_ICMS10_pRedBCST;
		public TStringField cdsDetimposto_ICMS_ICMS10_vBCST;
		public TStringField cdsDetimposto_ICMS_ICMS10_pICMSST;
		public TStringField cdsDetimposto_ICMS_ICMS10_vICMSST;
		public TStringField cdsDetimposto_ICMS_ICMS20_orig;
		public TStringField cdsDetimposto_ICMS_ICMS20_cST;
		public TStringField cdsDetimposto_ICMS_ICMS20_modBC;
		public TStringField cdsDetimposto_ICMS_ICMS20_pRedBC;
		public TStringField cdsDetimposto_ICMS_ICMS20_vBC;
		public TStringField cdsDetimposto_ICMS_ICMS20_pICMS;
		public TStringField cdsDetimposto_ICMS_ICMS20_vICMS;
		public TStringField cdsDetimposto_ICMS_ICMS30_orig;
		public TStringField cdsDetimposto_ICMS_ICMS30_cST;
		public TStringField cdsDetimposto_ICMS_ICMS30_modBCST;
		public TStringField cdsDetimposto_ICMS_ICMS30_pMVAST;
		public TStringField cdsDetimposto_ICMS_ICMS30_pRedBCST;
		public TStringField cdsDetimposto_ICMS_ICMS30_vBCST;
		public TStringField cdsDetimposto_ICMS_ICMS30_pICMSST;
		public TStringField cdsDetimposto_ICMS_ICMS30_vICMSST;
		public TStringField cdsDetimposto_ICMS_ICMS40_orig;
		public TStringField cdsDetimposto_ICMS_ICMS40_cST;
		/// <summary>
		/// The ICMS40 group has only orig and cST, with no value columns.
		/// </summary>
		public TStringField cdsDetimposto_ICMS_ICMS51_orig;
		public TStringField cdsDetimposto_ICMS_ICMS51_cST;
		public TStringField cdsDetimposto_ICMS_ICMS51_modBC;
		public TStringField cdsDetimposto_ICMS_ICMS51_pRedBC;
		public TStringField cdsDetimposto_ICMS_ICMS51_vBC;
		public TStringField cdsDetimposto_ICMS_ICMS51_pICMS;
		public TStringField cdsDetimposto_ICMS_ICMS51_vICMS;
		public TStringField cdsDetimposto_ICMS_ICMS60_orig;
		public TStringField cdsDetimposto_ICMS_ICMS60_cST;
		public TStringField cdsDetimposto_ICMS_ICMS60_vBCST;
		public TStringField cdsDetimposto_ICMS_ICMS60_vICMSST;
		public TStringField cdsDetimposto_ICMS_ICMS70_orig;
		public TStringField cdsDetimposto_ICMS_ICMS70_cST;
		public TStringField cdsDetimposto_ICMS_ICMS70_modBC;
		public TStringField cdsDetimposto_ICMS_ICMS70_pRedBC;
		public TStringField cdsDetimposto_ICMS_ICMS70_vBC;
		public TStringField cdsDetimposto_ICMS_ICMS70_pICMS;
		public TStringField cdsDetimposto_ICMS_ICMS70_vICMS;
		public TStringField cdsDetimposto_ICMS_ICMS70_modBCST;
		public TStringField cdsDetimposto_ICMS_ICMS70_pMVAST;
		public TStringField cdsDetimposto_ICMS_ICMS70_pRedBCST;
		public TStringField cdsDetimposto_ICMS_ICMS70_vBCST;
		public TStringField cdsDetimposto_ICMS_ICMS70_pICMSST;
		public TStringField cdsDetimposto_ICMS_ICMS70_vICMSST;
		public TStringField cdsDetimposto_ICMS_ICMS90_orig;
		public TStringField cdsDetimposto_ICMS_ICMS90_cST;
		public TStringField cdsDetimposto_ICMS_ICMS90_modBC;
		public TStringField cdsDetimposto_ICMS_ICMS90_vBC;
		public TStringField cdsDetimposto_ICMS_ICMS90_pRedBC;
		public TStringField cdsDetimposto_ICMS_ICMS90_pICMS;
		public TStringField cdsDetimposto_ICMS_ICMS90_vICMS;
		public TStringField cdsDetimposto_ICMS_ICMS90_modBCST;
		public TStringField cdsDetimposto_ICMS_ICMS90_pMVAST;
		public TStringField cdsDetimposto_ICMS_ICMS90_pRedBCST;
		public TStringField cdsDetimposto_ICMS_ICMS90_vBCST;
		public TStringField cdsDetimposto_ICMS_ICMS90_pICMSST;
		public TStringField cdsDetimposto_ICMS_ICMS90_vICMSST;
		/// <summary>
		/// The IPI group is mostly strings, but IPITrib_pIPI and IPITrib_vIPI below are floats.
		/// </summary>
		public TStringField cdsDetimposto_IPI_clEnq;
		public TStringField cdsDetimposto_IPI_cNPJProd;
		public TStringField cdsDetimposto_IPI_cSelo;
		public TStringField cdsDetimposto_IPI_qSelo;
		public TStringField cdsDetimposto_IPI_cEnq;
		public TStringField cdsDetimposto_IPI_IPINT_cST;
		public TStringField cdsDetimposto_IPI_IPITrib_cST;
		public TStringField cdsDetimposto_IPI_IPITrib_vBC;
		public TStringField cdsDetimposto_IPI_IPITrib_qUnid;
		public TStringField cdsDetimposto_IPI_IPITrib_vUnid;
		public TFloatField cdsDetimposto_IPI_IPITrib_pIPI;
		public TFloatField cdsDetimposto_IPI_IPITrib_vIPI;
		/// <summary>
		/// All four II_ values are strings.
		/// </summary>
		public TStringField cdsDetimposto_II_vBC;
		public TStringField cdsDetimposto_II_vDespAdu;
		public TStringField cdsDetimposto_II_vII;
		public TStringField cdsDetimposto_II_vIOF;
		/// <summary>
		/// The PIS groups repeat cST with differing value columns. PISNT carries cST alone, and
		/// PISST has no cST.
		/// </summary>
		public TStringField cdsDetimposto_PIS_PISAliq_cST;
		public TStringField cdsDetimposto_PIS_PISAliq_vBC;
		public TStringField cdsDetimposto_PIS_PISAliq_pPIS;
		public TStringField cdsDetimposto_PIS_PISAliq_vPIS;
		public TStringField cdsDetimposto_PIS_PISNT_cST;
		public TStringField cdsDetimposto_PIS_PISOutr_cST;
		public TStringField cdsDetimposto_PIS_PISOutr_vBC;
		public TStringField cdsDetimposto_PIS_PISOutr_pPIS;
		public TStringField cdsDetimposto_PIS_PISOutr_qBCProd;
		public TStringField cdsDetimposto_PIS_PISOutr_vAliqProd;
		public TStringField cdsDetimposto_PIS_PISOutr_vPIS;
		public TStringField cdsDetimposto_PIS_PISQtde_cST;
		public TStringField cdsDetimposto_PIS_PISQtde_qBCProd;
		public TStringField cdsDetimposto_PIS_PISQtde_vAliqProd;
		public TStringField cdsDetimposto_PIS_PISQtde_vPIS;
		public TStringField cdsDetimposto_PISST_vBC;
		public TStringField cdsDetimposto_PISST_pPIS;
		public TStringField cdsDetimposto_PISST_qBCProd;
		public TStringField cdsDetimposto_PISST_vAliqProd;
		public TStringField cdsDetimposto_PISST_vPIS;
		/// <summary>
		/// COFINS suffixes differ between groups, such as pCOF in COFINSAliq and pCOFINS in
		/// COFINSST, so a search by one spelling will not find the other.
		/// </summary>
		public TStringField cdsDetimposto_COFINS_COFINSAliq_cST;
		public TStringField cdsDetimposto_COFINS_COFINSAliq_vBC;
		public TStringField cdsDetimposto_COFINS_COFINSAliq_pCOF;
		public TStringField cdsDetimposto_COFINS_COFINSAliq_vCOF;
		public TStringField cdsDetimposto_COFINS_COFINSNT_cST;
		public TStringField cdsDetimposto_COFINS_COFINSOutr_cST;
		public TStringField cdsDetimposto_COFINS_COFINSOutr_vBC;
		public TStringField cdsDetimposto_COFINS_COFINSOutr_pCOF;
		public TStringField cdsDetimposto_COFINS_COFINSOutr_qBCP;
		public TStringField cdsDetimposto_COFINS_COFINSOutr_vAliq;
		public TStringField cdsDetimposto_COFINS_COFINSOutr_vCOF;
		public TStringField cdsDetimposto_COFINS_COFINSQtde_cST;
		public TStringField cdsDetimposto_COFINS_COFINSQtde_qBCP;
		public TStringField cdsDetimposto_COFINS_COFINSQtde_vAliq;
		public TStringField cdsDetimposto_COFINS_COFINSQtde_vCOF;
		public TStringField cdsDetimposto_COFINS_COFINSST_vBC;
		public TStringField cdsDetimposto_COFINS_COFINSST_pCOFINS;
		public TStringField cdsDetimposto_COFINS_COFINSST_qBCProd;
		public TStringField cdsDetimposto_COFINS_COFINSST_vAliq;
		public TStringField cdsDetimposto_COFINS_COFINSST_vCOFINS;
		/// <summary>
		/// In the ISSQN group only vISSQN is a float; vBC and vAliq are strings.
		/// </summary>
		public TStringField cdsDetimposto_ISSQN_vBC;
		public TStringField cdsDetimposto_ISSQN_vAliq;
		public TFloatField cdsDetimposto_ISSQN_vISSQN;
		public TStringField cdsDetimposto_ISSQN_cMunFG;
		public TStringField cdsDetimposto_ISSQN_cListServ;
		/// <summary>
		/// cdsDetseq is a string; each detail dataset above has its own det column declared in the
		/// run that follows.
		/// </summary>
		public TStringField cdsDetseq;
		public TStringField cdsProdDIdet;
		public TStringField cdsProdDIAdidet;
		public TStringField cdsProdArmadet;
		public TStringField cdsProdCombdet;
		public TStringField cdsProdMeddet;
		public TStringField cdsProdVeicProddet;
		/// <summary>
		/// These two cdsProdDIAdi columns sit outside that dataset's main block.
		/// </summary>
		public TStringField cdsProdDIAdiprodDI;
		public TStringField cdsProdDIAdiseq;
		public TStringField cdsProdCombICMSComb_vICMSST;
		/// <summary>
		/// Report project and report system components. This class makes no calls on them, so
		/// nothing here runs or prints a report.
		/// </summary>
		public TRvProject RvProject1;
		public TRvSystem RvSystem1;
		/// <summary>
		/// The protocol number is text. Its receipt date and time below are two separate date-time
		/// fields.
		/// </summary>
		public TStringField cdsNFeProtocolo;
		public TDateTimeField cdsNFeDataRecbto;
		public TDateTimeField cdsNFeHoraRecbto;
		/// <summary>
		/// These float item columns stand beside the string imposto_ICMS_ group columns. They are
		/// separate storage, and nothing in this class keeps the two in agreement.
		/// </summary>
		public TFloatField cdsDetBase_ICMS;
		public TFloatField cdsDetValor_ICMS;
		public TFloatField cdsDetAliq_ICMS;
		/// <summary>
		/// One render component each for PDF, HTML, RTF and text output; which one is used is not
		/// decided in this class.
		/// </summary>
		public TRvRenderPDF RvRenderPDF1;
		public TRvRenderHTML RvRenderHTML1;
		public TRvRenderRTF RvRenderRTF1;
		public TRvRenderText RvRenderText1;
		/// <summary>
		/// CST_ICMS and Orig_ICMS, declared a few lines below, are single item columns alongside
		/// the per-group cST and orig fields.
		/// </summary>
		public TStringField cdsDetCST_ICMS;
		/// <summary>
		/// DadosNFe, IdImpressao and DadosNFeImpressao are all text fields on cdsNFe.
		/// </summary>
		public TStringField cdsNFeDadosNFe;
		public TStringField cdsNFeIdImpressao;
		public TStringField cdsNFeDadosNFeImpressao;
		public TStringField cdsDetOrig_ICMS;
		public TStringField cdsVolnVol;
		public TStringField cdsNFeemit_site;
		public TStringField cdsNFeemit_email;
		public TStringField cdsNFeconf_obs;
		/// <summary>
		/// The ICMSPart group adds pBCOp and UFST to the columns seen in the ICMS70 and ICMS90
		/// groups.
		/// </summary>
		public TStringField cdsDetimposto_ICMS_ICMSPart_orig;
		public TStringField cdsDetimposto_ICMS_ICMSPart_cST;
		public TStringField cdsDetimposto_ICMS_ICMSPart_modBC;
		public TStringField cdsDetimposto_ICMS_ICMSPart_vBC;
		public TStringField cdsDetimposto_ICMS_ICMSPart_pRedBC;
		public TStringField cdsDetimposto_ICMS_ICMSPart_pICMS;
		public TStringField cdsDetimposto_ICMS_ICMSPart_vICMS;
		public TStringField cdsDetimposto_ICMS_ICMSPart_modBCST;
		public TStringField cdsDetimposto_ICMS_ICMSPart_pMVAST;
		public TStringField cdsDetimposto_ICMS_ICMSPart_pRedBCST;
		public TStringField cdsDetimposto_ICMS_ICMSPart_vBCST;
		public TStringField cdsDetimposto_ICMS_ICMSPart_pICMSST;
		public TStringField cdsDetimposto_ICMS_ICMSPart_vICMSST;
		public TStringField cdsDetimposto_ICMS_ICMSPart_pBCOp;
		public TStringField cdsDetimposto_ICMS_ICMSPart_UFST;
		/// <summary>
		/// The ICMSST group carries retained and destination base and value columns as text.
		/// </summary>
		public TStringField cdsDetimposto_ICMS_ICMSST_orig;
		public TStringField cdsDetimposto_ICMS_ICMSST_cST;
		public TStringField cdsDetimposto_ICMS_ICMSST_vBCSTRet;
		public TStringField cdsDetimposto_ICMS_ICMSST_vICMSSTRet;
		public TStringField cdsDetimposto_ICMS_ICMSST_vBCSTDest;
		public TStringField cdsDetimposto_ICMS_ICMSST_vICMSSTDest;
		/// <summary>
		/// The ICMSSN groups use cSOSN where the ICMS groups above use cST, and SN101, SN201 and
		/// SN900 add pCredSN and vCredICM.
		/// </summary>
		public TStringField cdsDetimposto_ICMS_ICMSSN101_orig;
		public TStringField cdsDetimposto_ICMS_ICMSSN101_cSOSN;
		public TStringField cdsDetimposto_ICMS_ICMSSN101_pCredSN;
		public TStringField cdsDetimposto_ICMS_ICMSSN101_vCredICM;
		public TStringField cdsDetimposto_ICMS_ICMSSN102_orig;
		public TStringField cdsDetimposto_ICMS_ICMSSN102_cSOSN;
		public TStringField cdsDetimposto_ICMS_ICMSSN201_orig;
		public TStringField cdsDetimposto_ICMS_ICMSSN201_cSOSN;
		public TStringField cdsDetimposto_ICMS_ICMSSN201_modBCST;
		public TStringField cdsDetimposto_ICMS_ICMSSN201_pMVAST;
		public TStringField cdsDetimposto_ICMS_ICMSSN201_pRedBCST;
		public TStringField cdsDetimposto_ICMS_ICMSSN201_vBCST;
		public TStringField cdsDetimposto_ICMS_ICMSSN201_pICMSST;
		public TStringField cdsDetimposto_ICMS_ICMSSN201_vICMSST;
		public TStringField cdsDetimposto_ICMS_ICMSSN201_pCredSN;
		public TStringField cdsDetimposto_ICMS_ICMSSN201_vCredICM;
		public TStringField cdsDetimposto_ICMS_ICMSSN202_orig;
		public TStringField cdsDetimposto_ICMS_ICMSSN202_cSOSN;
		public TStringField cdsDetimposto_ICMS_ICMSSN202_modBCST;
		public TStringField cdsDetimposto_ICMS_ICMSSN202_pMVAST;
		public TStringField cdsDetimposto_ICMS_ICMSSN202_pRedBCST;
		public TStringField cdsDetimposto_ICMS_ICMSSN202_vBCST;
		public TStringField cdsDetimposto_ICMS_ICMSSN202_pICMSST;
		public TStringField cdsDetimposto_ICMS_ICMSSN202_vICMSST;
		public TStringField cdsDetimposto_ICMS_ICMSSN500_orig;
		public TStringField cdsDetimposto_ICMS_ICMSSN500_cSOSN;
		public TStringField cdsDetimposto_ICMS_ICMSSN500_vBCSTRet;
		public TStringField cdsDetimposto_ICMS_ICMSSN500_vICMSST;
		public TStringField cdsDetimposto_ICMS_ICMSSN900_orig;
		public TStringField cdsDetimposto_ICMS_ICMSSN900_cSOSN;
		public TStringField cdsDetimposto_ICMS_ICMSSN900_modBC;
		public TStringField cdsDetimposto_ICMS_ICMSSN900_vBC;
		public TStringField cdsDetimposto_ICMS_ICMSSN900_pRedBC;
		public TStringField cdsDetimposto_ICMS_ICMSSN900_pICMS;
		public TStringField cdsDetimposto_ICMS_ICMSSN900_vICMS;
		public TStringField cdsDetimposto_ICMS_ICMSSN900_modBCST;
		public TStringField cdsDetimposto_ICMS_ICMSSN900_pMVAST;
		public TStringField cdsDetimposto_ICMS_ICMSSN900_pRedBCST;
		public TStringField cdsDetimposto_ICMS_ICMSSN900_vBCST;
		public TStringField cdsDetimposto_ICMS_ICMSSN900_pICMSST;
		public TStringField cdsDetimposto_ICMS_ICMSSN900_vICMSST;
		public TStringField cdsDetimposto_ICMS_ICMSSN900_pCredSN;
		public TStringField cdsDetimposto_ICMS_ICMSSN900_vCredICM;
		/// <summary>
		/// Float per-item totals. They are separate from the string PIS, COFINS and ICMS group
		/// values, and nothing in this class derives one from the other.
		/// </summary>
		public TFloatField cdsDetValor_PIS;
		public TFloatField cdsDetValor_COFINS;
		public TFloatField cdsDetValor_ICMSST;
		public TFloatField cdsDetTotalImpostos;
		/// <summary>
		/// Float total on cdsNFe, separate from the per-item cdsDetTotalImpostos.
		/// </summary>
		public TFloatField cdsNFetotalICMS_TotalImpostos;
		/// <summary>
		/// A text column on cdsNFe; nothing in this class sets it.
		/// </summary>
		public TStringField cdsNFeMsgCancelado;
		public TRvDataSetConnection RvDscPag;
		/// <summary>
		/// In cdsPag, tPag, card_tBand, card_CNPJ and card_cAut are text, and only vPag is float.
		/// </summary>
		public TClientDataSet cdsPag;
		public TStringField StringField8;
		public TStringField cdsPagcard_CNPJ;
		public TStringField cdsPagcard_cAut;
		public TStringField cdsPagtPag;
		public TStringField cdsPagcard_tBand;
		public TFloatField cdsPagvPag;
		public TStringField cdsNFedest_consumidor;
		public TStringField cdsNFedest_endconsumidor;
		/// <summary>
		/// Text column on cdsNFe.
		/// </summary>
		public TStringField cdsNFeURLNFCeConsultaPublica;
		/// <summary>
		/// TGraphicField is a binary image column. Nothing in this class writes an image into it.
		/// </summary>
		public TGraphicField cdsNFeQRCode;
		/// <summary>
		/// These float item columns are separate from qCom and vUnCom, and nothing in this class
		/// keeps the values related.
		/// </summary>
		public TFloatField cdsDetprod_qComNFCe;
		public TFloatField cdsDetprod_vUnComNFCe;
		public TFloatField cdsDetprod_vUnCom4Dec;
		/// <summary>
		/// The CCe protocol, correction and sequence are strings.
		/// </summary>
		public TStringField cdsNFeProtocoloCCe;
		public TStringField cdsNFeCorrecaoCCe;
		/// <summary>
		/// A date-only field and a time-only field, whereas DataRecbto and HoraRecbto above are
		/// both date-time fields.
		/// </summary>
		public TDateField cdsNFeDataRecbtoCCe;
		public TTimeField cdsNFeHoraRecbtoCCe;
		public TStringField cdsNFeSequenciaCCe;
		/// <summary>
		/// Float totals on cdsNFe.
		/// </summary>
		public TFloatField cdsNFetotalICMS_vICMSDeson;
		public TFloatField cdsNFepag_troco;
		public TRvDataSetConnection RvDscObsDup;
		/// <summary>
		/// Its four numbered string fields carry no column meaning in their names.
		/// </summary>
		public TClientDataSet cdsObsDup;
		public TStringField StringField12;
		public TStringField StringField16;
		public TStringField StringField18;
		public TStringField StringField21;
		/// <summary>
		/// A second item-level client dataset. The numbered string and float fields up to RvDscDet2
		/// follow it, but their names alone do not tie any of them to it.
		/// </summary>
		public TClientDataSet cdsDet2;
		public TStringField StringField24;
		public TStringField StringField26;
		public TStringField StringField27;
		public TStringField StringField28;
		public TStringField StringField29;
		public TStringField StringField30;
		public TStringField StringField31;
		public TStringField StringField32;
		public TStringField StringField33;
		public TStringField StringField34;
		public TStringField StringField35;
		public TStringField StringField36;
		/// <summary>
		/// FloatField1 to FloatField20 are interleaved with numbered string fields, so a field's
		/// number does not match its position among the float columns.
		/// </summary>
		public TFloatField FloatField1;
		public TFloatField FloatField2;
		public TFloatField FloatField3;
		public TFloatField FloatField4;
		public TFloatField FloatField5;
		public TFloatField FloatField6;
		public TStringField StringField37;
		public TStringField StringField38;
		public TFloatField FloatField7;
		public TFloatField FloatField8;
		public TStringField StringField39;
		public TFloatField FloatField9;
		public TFloatField FloatField10;
		public TStringField StringField40;
		public TStringField StringField41;
		public TStringField StringField42;
		public TStringField StringField43;
		public TStringField StringField44;
		public TStringField StringField45;
		public TStringField StringField46;
		public TStringField StringField47;
		public TStringField StringField48;
		public TStringField StringField49;
		public TStringField StringField50;
		public TStringField StringField51;
		public TStringField StringField52;
		public TStringField StringField53;
		public TStringField StringField54;
		public TStringField StringField55;
		public TStringField StringField56;
		public TStringField StringField57;
		public TStringField StringField58;
		public TStringField StringField59;
		public TStringField StringField60;
		public TStringField StringField61;
		public TStringField StringField62;
		public TStringField StringField63;
		public TStringField StringField64;
		public TStringField StringField65;
		public TStringField StringField66;
		public TStringField StringField67;
		public TStringField StringField68;
		public TStringField StringField69;
		public TStringField StringField70;
		public TStringField StringField71;
		public TStringField StringField72;
		public TStringField StringField73;
		public TStringField StringField74;
		public TStringField StringField75;
		public TStringField StringField76;
		public TStringField StringField77;
		public TStringField StringField78;
		public TStringField StringField79;
		public TStringField StringField80;
		public TStringField StringField81;
		public TStringField StringField82;
		public TStringField StringField83;
		public TStringField StringField84;
		public TStringField StringField85;
		public TStringField StringField86;
		public TStringField StringField87;
		public TStringField StringField88;
		public TStringField StringField89;
		public TStringField StringField90;
		public TStringField StringField91;
		public TStringField StringField92;
		public TStringField StringField93;
		public TStringField StringField94;
		public TStringField StringField95;
		public TStringField StringField96;
		public TStringField StringField97;
		public TStringField StringField98;
		public TStringField StringField99;
		public TStringField StringField100;
		public TStringField StringField101;
		public TStringField StringField102;
		public TStringField StringField103;
		public TStringField StringField104;
		public TStringField StringField105;
		public TStringField StringField106;
		public TStringField StringField107;
		public TStringField StringField108;
		public TStringField StringField109;
		public TStringField StringField110;
		public TStringField StringField111;
		public TStringField StringField112;
		public TStringField StringField113;
		public TStringField StringField114;
		public TStringField StringField115;
		public TStringField StringField116;
		public TStringField StringField117;
		public TStringField StringField118;
		public TStringField StringField119;
		public TStringField StringField120;
		public TStringField StringField121;
		public TStringField StringField122;
		public TStringField StringField123;
		public TStringField StringField124;
		public TStringField StringField125;
		public TStringField StringField126;
		public TStringField StringField127;
		public TStringField StringField128;
		public TStringField StringField129;
		public TStringField StringField130;
		public TStringField StringField131;
		public TStringField StringField132;
		public TStringField StringField133;
		public TStringField StringField134;
		public TStringField StringField135;
		public TStringField StringField136;
		public TStringField StringField137;
		public TStringField StringField138;
		public TStringField StringField139;
		public TStringField StringField140;
		public TStringField StringField141;
		public TStringField StringField142;
		public TStringField StringField143;
		public TStringField StringField144;
		public TStringField StringField145;
		public TStringField StringField146;
		public TStringField StringField147;
		public TStringField StringField148;
		public TStringField StringField149;
		public TStringField StringField150;
		public TStringField StringField151;
		public TStringField StringField152;
		public TStringField StringField153;
		public TStringField StringField154;
		public TStringField StringField155;
		public TStringField StringField156;
		public TStringField StringField157;
		public TStringField StringField158;
		public TStringField StringField159;
		public TStringField StringField160;
		public TStringField StringField161;
		public TStringField StringField162;
		public TStringField StringField163;
		public TStringField StringField164;
		public TStringField StringField165;
		public TStringField StringField166;
		public TStringField StringField167;
		public TStringField StringField168;
		public TStringField StringField169;
		public TStringField StringField170;
		public TStringField StringField171;
		public TStringField StringField172;
		public TStringField StringField173;
		public TStringField StringField174;
		public TStringField StringField175;
		public TStringField StringField176;
		public TStringField StringField177;
		public TStringField StringField178;
		public TStringField StringField179;
		public TStringField StringField180;
		public TStringField StringField181;
		public TStringField StringField182;
		public TStringField StringField183;
		public TStringField StringField184;
		public TStringField StringField185;
		public TFloatField FloatField11;
		public TFloatField FloatField12;
		public TStringField StringField186;
		public TStringField StringField187;
		public TStringField StringField188;
		public TStringField StringField189;
		public TStringField StringField190;
		public TStringField StringField191;
		public TStringField StringField192;
		public TStringField StringField193;
		public TStringField StringField194;
		public TStringField StringField195;
		public TStringField StringField196;
		public TStringField StringField197;
		public TStringField StringField198;
		public TStringField StringField199;
		public TStringField StringField200;
		public TStringField StringField201;
		public TStringField StringField202;
		public TStringField StringField203;
		public TStringField StringField204;
		public TStringField StringField205;
		public TStringField StringField206;
		public TStringField StringField207;
		public TStringField StringField208;
		public TStringField StringField209;
		public TStringField StringField210;
		public TStringField StringField211;
		public TStringField StringField212;
		public TStringField StringField213;
		public TStringField StringField214;
		public TStringField StringField215;
		public TStringField StringField216;
		public TStringField StringField217;
		public TStringField StringField218;
		public TStringField StringField219;
		public TStringField StringField220;
		public TStringField StringField221;
		public TStringField StringField222;
		public TStringField StringField223;
		public TStringField StringField224;
		public TStringField StringField225;
		public TStringField StringField226;
		public TStringField StringField227;
		public TStringField StringField228;
		public TStringField StringField229;
		public TStringField StringField230;
		public TStringField StringField231;
		public TFloatField FloatField13;
		public TStringField StringField232;
		public TStringField StringField233;
		public TFloatField FloatField14;
		public TFloatField FloatField15;
		public TFloatField FloatField16;
		public TStringField StringField234;
		public TStringField StringField235;
		public TFloatField FloatField17;
		public TFloatField FloatField18;
		public TFloatField FloatField19;
		public TFloatField FloatField20;
		/// <summary>
		/// Connection declared after the numbered fields. As with the other connections, nothing
		/// here pairs it with cdsDet2.
		/// </summary>
		public TRvDataSetConnection RvDscDet2;
		/// <summary>
		/// The IPIDevol values below are floats, like the IPITrib pIPI and vIPI columns.
		/// </summary>
		public TFloatField cdsDetBase_ICMSST;
		public TFloatField cdsNFetotalICMS_vIPIDevol;
		public TFloatField cdsDetimposto_IPI_IPITrib_vIPIDevol;
		public TFloatField cdsDetimposto_IPI_IPIDevol_pIPIDevol;
		/// <summary>
		/// TBooleanField holds true or false for cdsNFe.
		/// </summary>
		public TBooleanField cdsNFeimpCobr;
		/// <summary>
		/// Text column on cdsNFe.
		/// </summary>
		public TStringField cdsNFeSoftwareHouse;
		public TStringField cdsNFeentrega_xNome;
		public TStringField cdsNFeentrega_IE;
		public TStringField cdsNFeentrega_CEP;
		public TStringField cdsNFeentrega_fone;
		/// <summary>
		/// Float totals on cdsNFe.
		/// </summary>
		public TFloatField cdsNFetotalIBSCBS_vIBS;
		public TFloatField cdsNFetotalIBSCBS_vCBS;

		// Métodos TDM
		public TDM(global::System.ComponentModel.Component AOwner) : 
				base(AOwner) 
		{}
		/// <summary>
		/// Unlike the one-argument constructor above, which forwards only the owner, this overload
		/// is tagged with the identifier CreateNew and forwards AOwner, Dummy and b unchanged to
		/// the matching TDataModule constructor. Dummy has a recorded default of 0, and b is passed
		/// by reference as an input.
		/// </summary>
		[Elrevia.Delphi.TIdentifier("CreateNew")]
		public TDM(global::System.ComponentModel.Component AOwner, 
				[DefaultParameterValue(0)] int Dummy, 
				[In] global::Elrevia.Vcl.TDataModule.__nd1a772a4158d8e747f033a34 b) : 
				base(AOwner, Dummy, b) 
		{}

		/// <summary>
		/// Runs once per type, before the first TDM instance is built or a static member is
		/// touched, so the work below precedes both constructors.
		/// </summary>
		static TDM()
		{
			// Forces the class constructor of the DMDanfe unit type to run if it has not already.
			// The runtime runs a type's class constructor at most once, so repeated calls do
			// nothing more.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DMDanfe.Units.DMDanfe).TypeHandle);
		}
	}
}
