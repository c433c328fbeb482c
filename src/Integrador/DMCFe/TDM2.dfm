object DM2: TDM2
  OldCreateOrder = False
  Height = 300
  Width = 500
  object cdsCFe: TClientDataSet
    object cdsCFeId: TStringField
      FieldName = 'Id'
      Size = 255
    end
    object cdsCFeemit_xNome: TStringField
      FieldName = 'emit_xNome'
      Size = 255
    end
    object cdsCFeemit_xFant: TStringField
      FieldName = 'emit_xFant'
      Size = 255
    end
    object cdsCFeemit_xLgr: TStringField
      FieldName = 'emit_xLgr'
      Size = 255
    end
    object cdsCFeemit_nro: TStringField
      FieldName = 'emit_nro'
      Size = 255
    end
    object cdsCFeemit_xCpl: TStringField
      FieldName = 'emit_xCpl'
      Size = 255
    end
    object cdsCFeemit_xBairro: TStringField
      FieldName = 'emit_xBairro'
      Size = 255
    end
    object cdsCFeemit_xMun: TStringField
      FieldName = 'emit_xMun'
      Size = 255
    end
    object cdsCFeide_cUF: TStringField
      FieldName = 'ide_cUF'
      Size = 255
    end
    object cdsCFeemit_CNPJ: TStringField
      FieldName = 'emit_CNPJ'
      Size = 255
    end
    object cdsCFeemit_IE: TStringField
      FieldName = 'emit_IE'
      Size = 255
    end
    object cdsCFeemit_IM: TStringField
      FieldName = 'emit_IM'
      Size = 255
    end
    object cdsCFedest_CPFCNPJ: TStringField
      FieldName = 'dest_CPFCNPJ'
      Size = 255
    end
    object cdsCFedest_xNome: TStringField
      FieldName = 'dest_xNome'
      Size = 255
    end
    object cdsCFeide_nserieSAT: TStringField
      FieldName = 'ide_nserieSAT'
      Size = 255
    end
    object cdsCFeide_nCFe: TStringField
      FieldName = 'ide_nCFe'
      Size = 255
    end
    object cdsCFeentrega_xLgr: TStringField
      FieldName = 'entrega_xLgr'
      Size = 255
    end
    object cdsCFeentrega_nro: TStringField
      FieldName = 'entrega_nro'
      Size = 255
    end
    object cdsCFeentrega_xCpl: TStringField
      FieldName = 'entrega_xCpl'
      Size = 255
    end
    object cdsCFeentrega_xBairro: TStringField
      FieldName = 'entrega_xBairro'
      Size = 255
    end
    object cdsCFeentrega_xMun: TStringField
      FieldName = 'entrega_xMun'
      Size = 255
    end
    object cdsCFeentrega_UF: TStringField
      FieldName = 'entrega_UF'
      Size = 255
    end
    object cdsCFeinfadic_infCpl: TStringField
      FieldName = 'infadic_infCpl'
      Size = 255
    end
    object cdsCFetotal_vProd: TFloatField
      FieldName = 'total_vProd'
      DisplayFormat = '0.00'
    end
    object cdsCFetotal_vDescSubtot: TFloatField
      FieldName = 'total_vDescSubtot'
      DisplayFormat = '0.00'
    end
    object cdsCFetotal_vAcresSubtot: TFloatField
      FieldName = 'total_vAcresSubtot'
      DisplayFormat = '0.00'
    end
    object cdsCFetotal_vCFe: TFloatField
      FieldName = 'total_vCFe'
      DisplayFormat = '0.00'
    end
    object cdsCFepgto_vTroco: TFloatField
      FieldName = 'pgto_vTroco'
      DisplayFormat = '0.00'
    end
    object cdsCFeIdFormatado: TStringField
      FieldName = 'IdFormatado'
      Size = 255
    end
    object cdsCFetotal_vCFeLei12741: TFloatField
      FieldName = 'total_vCFeLei12741'
      DisplayFormat = '0.00'
    end
    object cdsCFetotal_DescontosAcrescimos: TFloatField
      FieldName = 'total_DescontosAcrescimos'
      DisplayFormat = '0.00'
    end
    object cdsCFeide_dEmi: TDateTimeField
      FieldName = 'ide_dEmi'
      DisplayFormat = 'dd/mm/yyyy'
    end
    object cdsCFeide_hEmi: TDateTimeField
      FieldName = 'ide_hEmi'
      DisplayFormat = 'hh:nn:ss'
    end
    object cdsCFeide_QRCode: TBlobField
      FieldName = 'ide_QRCode'
      BlobType = ftBlob
    end
    object cdsCFecanc_dEmi: TDateTimeField
      FieldName = 'canc_dEmi'
      DisplayFormat = 'dd/mm/yyyy'
    end
    object cdsCFecanc_hEmi: TDateTimeField
      FieldName = 'canc_hEmi'
      DisplayFormat = 'hh:nn:ss'
    end
    object cdsCFecanc_chCanc: TStringField
      FieldName = 'canc_chCanc'
      Size = 255
    end
    object cdsCFecanc_chCancFormatado: TStringField
      FieldName = 'canc_chCancFormatado'
      Size = 255
    end
    object cdsCFecanc_QRCode: TGraphicField
      FieldName = 'canc_QRCode'
      BlobType = ftGraphic
    end
  end
  object RvDscCFe: TRvDataSetConnection
    DataSet = cdsCFe
  end
  object cdsCFeDet: TClientDataSet
    object cdsCFeDetId: TStringField
      FieldName = 'Id'
      Size = 255
    end
    object cdsCFeDetnItem: TStringField
      FieldName = 'nItem'
      Size = 255
    end
    object cdsCFeDetcProd: TStringField
      FieldName = 'cProd'
      Size = 255
    end
    object cdsCFeDetxProd: TStringField
      FieldName = 'xProd'
      Size = 255
    end
    object cdsCFeDetuCom: TStringField
      FieldName = 'uCom'
      Size = 255
    end
    object cdsCFeDetqCom: TFloatField
      FieldName = 'qCom'
      DisplayFormat = '0.000'
    end
    object cdsCFeDetvUnCom: TFloatField
      FieldName = 'vUnCom'
      DisplayFormat = '0.00'
    end
    object cdsCFeDetvProd: TFloatField
      FieldName = 'vProd'
      DisplayFormat = '0.00'
    end
    object cdsCFeDetvDesc: TFloatField
      FieldName = 'vDesc'
      DisplayFormat = '0.00'
    end
    object cdsCFeDetvOutro: TFloatField
      FieldName = 'vOutro'
      DisplayFormat = '0.00'
    end
    object cdsCFeDetvRatDesc: TFloatField
      FieldName = 'vRatDesc'
      DisplayFormat = '0.00'
    end
    object cdsCFeDetvRatAcr: TFloatField
      FieldName = 'vRatAcr'
      DisplayFormat = '0.00'
    end
    object cdsCFeDetimposto_vItem12741: TFloatField
      FieldName = 'imposto_vItem12741'
      DisplayFormat = '0.00'
    end
    object cdsCFeDetissqn_vDeducISSQN: TFloatField
      FieldName = 'issqn_vDeducISSQN'
      DisplayFormat = '0.00'
    end
    object cdsCFeDetissqn_vBC: TFloatField
      FieldName = 'issqn_vBC'
      DisplayFormat = '0.00'
    end
    object cdsCFeDetimpDescontoItem: TBooleanField
      FieldName = 'impDescontoItem'
    end
    object cdsCFeDetimpAcrescimoItem: TBooleanField
      FieldName = 'impAcrescimoItem'
    end
    object cdsCFeDetimpRateioDesconto: TBooleanField
      FieldName = 'impRateioDesconto'
    end
    object cdsCFeDetimpRateioAcrescimo: TBooleanField
      FieldName = 'impRateioAcrescimo'
    end
    object cdsCFeDetimpDeducaoISSQN: TBooleanField
      FieldName = 'impDeducaoISSQN'
    end
    object cdsCFeDetimpBaseCalculoISSQN: TBooleanField
      FieldName = 'impBaseCalculoISSQN'
    end
  end
  object RvDscCFeDet: TRvDataSetConnection
    DataSet = cdsCFeDet
  end
  object cdsCFePgto: TClientDataSet
    object cdsCFePgtoId: TStringField
      FieldName = 'Id'
      Size = 255
    end
    object cdsCFePgtocMP: TStringField
      FieldName = 'cMP'
      Size = 255
    end
    object cdsCFePgtoseq: TStringField
      FieldName = 'seq'
      Size = 255
    end
    object cdsCFePgtovMP: TFloatField
      FieldName = 'vMP'
      DisplayFormat = '0.00'
    end
  end
  object RvDscCFePgto: TRvDataSetConnection
    DataSet = cdsCFePgto
  end
  object cdsCFeObsFisco: TClientDataSet
    object StringField1: TStringField
      FieldName = 'Id'
      Size = 255
    end
    object cdsCFeObsFiscoxCampo: TStringField
      FieldName = 'xCampo'
      Size = 255
    end
    object cdsCFeObsFiscoxTexto: TStringField
      FieldName = 'xTexto'
      Size = 255
    end
    object cdsCFeObsFiscoseq: TStringField
      FieldName = 'seq'
      Size = 255
    end
  end
  object RvDscCFeObsFisco: TRvDataSetConnection
    DataSet = cdsCFeObsFisco
  end
  object RvProject1: TRvProject
    Engine = RvSystem1
  end
  object RvSystem1: TRvSystem
    TitlePreview = 'Integrador NFe'
    SystemSetups = []
    SystemOptions = [soAllowPrintFromPreview, soPreviewModal]
  end
  object RvRenderPDF1: TRvRenderPDF
  end
  object RvRenderHTML1: TRvRenderHTML
  end
  object RvRenderRTF1: TRvRenderRTF
  end
  object RvRenderText1: TRvRenderText
  end
end
