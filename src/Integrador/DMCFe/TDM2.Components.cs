/*
 * A data module that holds report components: a project, a system object, and renderers for PDF,
 * HTML, RTF and text. Beside them are four client datasets: the CFe header, its items, its
 * payments and its fisco observations. Each dataset is exposed to the report through its own
 * dataset connection, and its typed field components name the columns the report reads. The module
 * has no logic of its own beyond its two constructors, which both defer to the base data module.
 */
namespace DMCFe
{
  [Elrevia.Delphi.TUnitNameAttribute("DMCFe")]
  public partial class TDM2 : Elrevia.Vcl.TDataModule
  {
      /// <summary>The class reference the start and the dispatcher pass to CreateForm.</summary>
      public sealed class MetaTDM2 : global::Elrevia.Delphi.TClass
      {
          /// <summary>
          /// One shared class reference; its constructor binds it to TDM2's type handle.
          /// </summary>
          public static readonly MetaTDM2 Instance = new MetaTDM2();
          public MetaTDM2() : base(typeof(TDM2).TypeHandle) { }
      }
    /// <summary>
    /// The report project, with RvSystem1 and the four renderers below for PDF, HTML, RTF and text
    /// output.
    /// </summary>
    public Taldara.Rave.TRvProject RvProject1;
    
    public Taldara.Rave.TRvSystem RvSystem1;
    
    public Taldara.Rave.TRvRenderPDF RvRenderPDF1;
    
    public Taldara.Rave.TRvRenderHTML RvRenderHTML1;
    
    public Taldara.Rave.TRvRenderRTF RvRenderRTF1;
    
    public Taldara.Rave.TRvRenderText RvRenderText1;
    
    /// <summary>
    /// Header dataset of the CFe, one record per document; RvDscCFe below feeds it to the report.
    /// </summary>
    public Elrevia.Vcl.TClientDataSet cdsCFe;
    
    public Taldara.Rave.TRvDataSetConnection RvDscCFe;
    
    /// <summary>
    /// The emit_ fields hold the issuer's name, address and registrations, and the dest_ fields
    /// hold the buyer.
    /// </summary>
    public Elrevia.Vcl.TStringField cdsCFeId;
    
    public Elrevia.Vcl.TStringField cdsCFeemit_xNome;
    
    public Elrevia.Vcl.TStringField cdsCFeemit_xFant;
    
    public Elrevia.Vcl.TStringField cdsCFeemit_xLgr;
    
    public Elrevia.Vcl.TStringField cdsCFeemit_nro;
    
    public Elrevia.Vcl.TStringField cdsCFeemit_xCpl;
    
    public Elrevia.Vcl.TStringField cdsCFeemit_xBairro;
    
    public Elrevia.Vcl.TStringField cdsCFeemit_xMun;
    
    public Elrevia.Vcl.TStringField cdsCFeide_cUF;
    
    public Elrevia.Vcl.TStringField cdsCFeemit_CNPJ;
    
    public Elrevia.Vcl.TStringField cdsCFeemit_IE;
    
    public Elrevia.Vcl.TStringField cdsCFeemit_IM;
    
    public Elrevia.Vcl.TStringField cdsCFedest_CPFCNPJ;
    
    public Elrevia.Vcl.TStringField cdsCFedest_xNome;
    
    public Elrevia.Vcl.TStringField cdsCFeide_nserieSAT;
    
    public Elrevia.Vcl.TStringField cdsCFeide_nCFe;
    
    /// <summary>
    /// Item dataset; its Id field sits beside the header's Id field.
    /// </summary>
    public Elrevia.Vcl.TClientDataSet cdsCFeDet;
    
    public Taldara.Rave.TRvDataSetConnection RvDscCFeDet;
    
    public Elrevia.Vcl.TStringField cdsCFeDetId;
    
    public Elrevia.Vcl.TStringField cdsCFeDetnItem;
    
    public Elrevia.Vcl.TStringField cdsCFeDetcProd;
    
    public Elrevia.Vcl.TStringField cdsCFeDetxProd;
    
    public Elrevia.Vcl.TStringField cdsCFeDetuCom;
    
    /// <summary>
    /// Payment dataset, with an Id, a seq, a cMP string and a float vMP per record.
    /// </summary>
    public Elrevia.Vcl.TClientDataSet cdsCFePgto;
    
    public Taldara.Rave.TRvDataSetConnection RvDscCFePgto;
    
    public Elrevia.Vcl.TStringField cdsCFePgtoId;
    
    public Elrevia.Vcl.TStringField cdsCFePgtocMP;
    
    /// <summary>
    /// Fisco observation dataset, holding xCampo and xTexto pairs with a seq.
    /// </summary>
    public Elrevia.Vcl.TClientDataSet cdsCFeObsFisco;
    
    public Elrevia.Vcl.TStringField StringField1;
    
    public Taldara.Rave.TRvDataSetConnection RvDscCFeObsFisco;
    
    public Elrevia.Vcl.TStringField cdsCFeObsFiscoxCampo;
    
    public Elrevia.Vcl.TStringField cdsCFeObsFiscoxTexto;
    
    /// <summary>
    /// The entrega_ fields hold the delivery address on the header record.
    /// </summary>
    public Elrevia.Vcl.TStringField cdsCFeentrega_xLgr;
    
    public Elrevia.Vcl.TStringField cdsCFeentrega_nro;
    
    public Elrevia.Vcl.TStringField cdsCFeentrega_xCpl;
    
    public Elrevia.Vcl.TStringField cdsCFeentrega_xBairro;
    
    public Elrevia.Vcl.TStringField cdsCFeentrega_xMun;
    
    public Elrevia.Vcl.TStringField cdsCFeentrega_UF;
    
    public Elrevia.Vcl.TStringField cdsCFeinfadic_infCpl;
    
    /// <summary>
    /// The header totals and the change (pgto_vTroco) are float fields.
    /// </summary>
    public Elrevia.Vcl.TFloatField cdsCFetotal_vProd;
    
    public Elrevia.Vcl.TFloatField cdsCFetotal_vDescSubtot;
    
    public Elrevia.Vcl.TFloatField cdsCFetotal_vAcresSubtot;
    
    public Elrevia.Vcl.TFloatField cdsCFetotal_vCFe;
    
    public Elrevia.Vcl.TFloatField cdsCFepgto_vTroco;
    
    /// <summary>
    /// Item quantities and values are float fields, while nItem, cProd and uCom are strings.
    /// </summary>
    public Elrevia.Vcl.TFloatField cdsCFeDetqCom;
    
    public Elrevia.Vcl.TFloatField cdsCFeDetvUnCom;
    
    public Elrevia.Vcl.TFloatField cdsCFeDetvProd;
    
    public Elrevia.Vcl.TFloatField cdsCFeDetvDesc;
    
    public Elrevia.Vcl.TFloatField cdsCFeDetvOutro;
    
    public Elrevia.Vcl.TFloatField cdsCFeDetvRatDesc;
    
    public Elrevia.Vcl.TFloatField cdsCFeDetvRatAcr;
    
    public Elrevia.Vcl.TFloatField cdsCFeDetimposto_vItem12741;
    
    public Elrevia.Vcl.TFloatField cdsCFeDetissqn_vDeducISSQN;
    
    public Elrevia.Vcl.TFloatField cdsCFeDetissqn_vBC;
    
    public Elrevia.Vcl.TStringField cdsCFeObsFiscoseq;
    
    public Elrevia.Vcl.TStringField cdsCFePgtoseq;
    
    public Elrevia.Vcl.TStringField cdsCFeIdFormatado;
    
    public Elrevia.Vcl.TFloatField cdsCFePgtovMP;
    
    public Elrevia.Vcl.TFloatField cdsCFetotal_vCFeLei12741;
    
    public Elrevia.Vcl.TFloatField cdsCFetotal_DescontosAcrescimos;
    
    /// <summary>
    /// Boolean fields on each item record, one for each optional value line named after them.
    /// </summary>
    public Elrevia.Vcl.TBooleanField cdsCFeDetimpDescontoItem;
    
    public Elrevia.Vcl.TBooleanField cdsCFeDetimpAcrescimoItem;
    
    public Elrevia.Vcl.TBooleanField cdsCFeDetimpRateioDesconto;
    
    public Elrevia.Vcl.TBooleanField cdsCFeDetimpRateioAcrescimo;
    
    public Elrevia.Vcl.TBooleanField cdsCFeDetimpDeducaoISSQN;
    
    public Elrevia.Vcl.TBooleanField cdsCFeDetimpBaseCalculoISSQN;
    
    /// <summary>
    /// The emission date and time are separate date-time fields; the cancellation has the same
    /// pair.
    /// </summary>
    public Elrevia.Vcl.TDateTimeField cdsCFeide_dEmi;
    
    public Elrevia.Vcl.TDateTimeField cdsCFeide_hEmi;
    
    /// <summary>
    /// The sale's QR code is a blob field, while the cancellation's QR code at cdsCFecanc_QRCode is
    /// a graphic field.
    /// </summary>
    public Elrevia.Vcl.TBlobField cdsCFeide_QRCode;
    
    public Elrevia.Vcl.TDateTimeField cdsCFecanc_dEmi;
    
    public Elrevia.Vcl.TDateTimeField cdsCFecanc_hEmi;
    
    public Elrevia.Vcl.TStringField cdsCFecanc_chCanc;
    
    public Elrevia.Vcl.TStringField cdsCFecanc_chCancFormatado;
    
    public Elrevia.Vcl.TGraphicField cdsCFecanc_QRCode;
    
    /// <summary>
    /// Passes the owner to the base data module and adds nothing else.
    /// </summary>
    public TDM2(System.ComponentModel.Component AOwner) : 
        base(AOwner)
    {
    }
    
    /// <summary>
    /// Exposed under the identifier CreateNew; it passes all three arguments unchanged to the
    /// matching base constructor.
    /// </summary>
    [Elrevia.Delphi.TIdentifierAttribute("CreateNew")]
    public TDM2(System.ComponentModel.Component AOwner, int Dummy, Elrevia.Vcl.TDataModule.__nd1a772a4158d8e747f033a34 b) : 
        base(AOwner, Dummy, b)
    {
    }
  }
}
