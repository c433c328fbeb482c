object DM: TDM
  OldCreateOrder = False
  Height = 600
  Width = 800
  object cdsNFe: TClientDataSet
    object cdsNFeId: TStringField
      FieldName = 'Id'
      Size = 255
    end
    object cdsNFeVersao: TStringField
      FieldName = 'Versao'
      Size = 255
    end
    object cdsNFeide_mod: TStringField
      FieldName = 'ide_mod'
      Size = 255
    end
    object cdsNFeide_serie: TStringField
      FieldName = 'ide_serie'
      Size = 255
    end
    object cdsNFeide_nNF: TStringField
      FieldName = 'ide_nNF'
      Size = 255
    end
    object cdsNFeide_dEmi: TDateTimeField
      FieldName = 'ide_dEmi'
    end
    object cdsNFeide_dSaiEnt: TDateTimeField
      FieldName = 'ide_dSaiEnt'
    end
    object cdsNFeide_hSaiEnt: TDateTimeField
      FieldName = 'ide_hSaiEnt'
    end
    object cdsNFeide_tpNF: TStringField
      FieldName = 'ide_tpNF'
      Size = 255
    end
    object cdsNFeide_cMunFG: TStringField
      FieldName = 'ide_cMunFG'
      Size = 255
    end
    object cdsNFeide_tpImp: TStringField
      FieldName = 'ide_tpImp'
      Size = 255
    end
    object cdsNFeide_tpEmis: TStringField
      FieldName = 'ide_tpEmis'
      Size = 255
    end
    object cdsNFeide_cDV: TStringField
      FieldName = 'ide_cDV'
      Size = 255
    end
    object cdsNFeide_tpAmb: TStringField
      FieldName = 'ide_tpAmb'
      Size = 255
    end
    object cdsNFeide_finNFe: TStringField
      FieldName = 'ide_finNFe'
      Size = 255
    end
    object cdsNFeide_procEmi: TStringField
      FieldName = 'ide_procEmi'
      Size = 255
    end
    object cdsNFeide_verProc: TStringField
      FieldName = 'ide_verProc'
      Size = 255
    end
    object cdsNFeemit_CPFCNPJ: TStringField
      FieldName = 'emit_CPFCNPJ'
      Size = 255
    end
    object cdsNFeemit_xNome: TStringField
      FieldName = 'emit_xNome'
      Size = 120
    end
    object cdsNFeemit_xFant: TStringField
      FieldName = 'emit_xFant'
      Size = 255
    end
    object cdsNFeemit_xLgr: TStringField
      FieldName = 'emit_xLgr'
      Size = 255
    end
    object cdsNFeemit_nro: TStringField
      FieldName = 'emit_nro'
      Size = 255
    end
    object cdsNFeemit_xCpl: TStringField
      FieldName = 'emit_xCpl'
      Size = 255
    end
    object cdsNFeemit_xBairro: TStringField
      FieldName = 'emit_xBairro'
      Size = 255
    end
    object cdsNFeemit_cMun: TStringField
      FieldName = 'emit_cMun'
      Size = 255
    end
    object cdsNFeemit_xMun: TStringField
      FieldName = 'emit_xMun'
      Size = 255
    end
    object cdsNFeemit_uf: TStringField
      FieldName = 'emit_uf'
      Size = 255
    end
    object cdsNFeemit_CEP: TStringField
      FieldName = 'emit_CEP'
      Size = 255
    end
    object cdsNFeemit_cPais: TStringField
      FieldName = 'emit_cPais'
      Size = 255
    end
    object cdsNFeemit_xPais: TStringField
      FieldName = 'emit_xPais'
      Size = 255
    end
    object cdsNFeemit_Fone: TStringField
      FieldName = 'emit_fone'
      Size = 255
    end
    object cdsNFeemit_IE: TStringField
      FieldName = 'emit_IE'
      Size = 255
    end
    object cdsNFeemit_IEST: TStringField
      FieldName = 'emit_IEST'
      Size = 255
    end
    object cdsNFeemit_IM: TStringField
      FieldName = 'emit_IM'
      Size = 255
    end
    object cdsNFeemit_CNAE: TStringField
      FieldName = 'emit_CNAE'
      Size = 255
    end
    object cdsNFeavulsa_CNPJ: TStringField
      FieldName = 'avulsa_CNPJ'
      Size = 255
    end
    object cdsNFeavulsa_xOrgao: TStringField
      FieldName = 'avulsa_xOrgao'
      Size = 255
    end
    object cdsNFeavulsa_Matr: TStringField
      FieldName = 'avulsa_Matr'
      Size = 255
    end
    object cdsNFeavulsa_xAgente: TStringField
      FieldName = 'avulsa_xAgente'
      Size = 255
    end
    object cdsNFeavulsa_fone: TStringField
      FieldName = 'avulsa_fone'
      Size = 255
    end
    object cdsNFeavulsa_uf: TStringField
      FieldName = 'avulsa_uf'
      Size = 255
    end
    object cdsNFeavulsa_nDAR: TStringField
      FieldName = 'avulsa_nDAR'
      Size = 255
    end
    object cdsNFeavulsa_dEmi: TStringField
      FieldName = 'avulsa_dEmi'
      Size = 255
    end
    object cdsNFeavulsa_vDAR: TStringField
      FieldName = 'avulsa_vDAR'
      Size = 255
    end
    object cdsNFeavulsa_repEmi: TStringField
      FieldName = 'avulsa_repEmi'
      Size = 255
    end
    object cdsNFeavulsa_dPag: TStringField
      FieldName = 'avulsa_dPag'
      Size = 255
    end
    object cdsNFedest_CPFCNPJ: TStringField
      FieldName = 'dest_CPFCNPJ'
      Size = 255
    end
    object cdsNFedest_xNome: TStringField
      FieldName = 'dest_xNome'
      Size = 120
    end
    object cdsNFedest_xLgr: TStringField
      FieldName = 'dest_xLgr'
      Size = 255
    end
    object cdsNFedest_nro: TStringField
      FieldName = 'dest_nro'
      Size = 255
    end
    object cdsNFedest_xCpl: TStringField
      FieldName = 'dest_xCpl'
      Size = 255
    end
    object cdsNFedest_xBairro: TStringField
      FieldName = 'dest_xBairro'
      Size = 255
    end
    object cdsNFedest_cMun: TStringField
      FieldName = 'dest_cMun'
      Size = 255
    end
    object cdsNFedest_xMun: TStringField
      FieldName = 'dest_xMun'
      Size = 255
    end
    object cdsNFedest_uf: TStringField
      FieldName = 'dest_uf'
      Size = 255
    end
    object cdsNFedest_CEP: TStringField
      FieldName = 'dest_CEP'
      Size = 255
    end
    object cdsNFedest_cPais: TStringField
      FieldName = 'dest_cPais'
      Size = 255
    end
    object cdsNFedest_xPais: TStringField
      FieldName = 'dest_xPais'
      Size = 255
    end
    object cdsNFedest_fone: TStringField
      FieldName = 'dest_fone'
      Size = 255
    end
    object cdsNFedest_ie: TStringField
      FieldName = 'dest_IE'
      Size = 255
    end
    object cdsNFedest_ISUF: TStringField
      FieldName = 'dest_ISUF'
      Size = 255
    end
    object cdsNFeretirada_CNPJ: TStringField
      FieldName = 'retirada_CNPJ'
      Size = 255
    end
    object cdsNFeretirada_xLgr: TStringField
      FieldName = 'retirada_xLgr'
      Size = 255
    end
    object cdsNFeretirada_nro: TStringField
      FieldName = 'retirada_nro'
      Size = 255
    end
    object cdsNFeretirada_xCpl: TStringField
      FieldName = 'retirada_xCpl'
      Size = 255
    end
    object cdsNFeretirada_xBairro: TStringField
      FieldName = 'retirada_xBairro'
      Size = 255
    end
    object cdsNFeretirada_cMun: TStringField
      FieldName = 'retirada_cMun'
      Size = 255
    end
    object cdsNFeretirada_xMun: TStringField
      FieldName = 'retirada_xMun'
      Size = 255
    end
    object cdsNFeretirada_uf: TStringField
      FieldName = 'retirada_UF'
      Size = 255
    end
    object cdsNFeentrega_CNPJ: TStringField
      FieldName = 'entrega_CNPJ'
      Size = 255
    end
    object cdsNFeentrega_xLgr: TStringField
      FieldName = 'entrega_xLgr'
      Size = 255
    end
    object cdsNFeentrega_nro: TStringField
      FieldName = 'entrega_nro'
      Size = 255
    end
    object cdsNFeentrega_xCpl: TStringField
      FieldName = 'entrega_xCpl'
      Size = 255
    end
    object cdsNFeentrega_xBairro: TStringField
      FieldName = 'entrega_xBairro'
      Size = 255
    end
    object cdsNFeentrega_cMun: TStringField
      FieldName = 'entrega_cMun'
      Size = 255
    end
    object cdsNFeentrega_xMun: TStringField
      FieldName = 'entrega_xMun'
      Size = 255
    end
    object cdsNFeentrega_uf: TStringField
      FieldName = 'entrega_UF'
      Size = 255
    end
    object cdsNFetotalICMS_vBC: TFloatField
      FieldName = 'totalICMS_vBC'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalICMS_vICMS: TFloatField
      FieldName = 'totalICMS_vICMS'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalICMS_vBCST: TFloatField
      FieldName = 'totalICMS_vBCST'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalICMS_vST: TFloatField
      FieldName = 'totalICMS_vST'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalICMS_vProd: TFloatField
      FieldName = 'totalICMS_vProd'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalICMS_vFrete: TFloatField
      FieldName = 'totalICMS_vFrete'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalICMS_vSeg: TFloatField
      FieldName = 'totalICMS_vSeg'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalICMS_vDesc: TFloatField
      FieldName = 'totalICMS_vDesc'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalICMS_vII: TFloatField
      FieldName = 'totalICMS_vII'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalICMS_vIPI: TFloatField
      FieldName = 'totalICMS_vIPI'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalICMS_vPIS: TFloatField
      FieldName = 'totalICMS_vPIS'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalICMS_vCOFINS: TFloatField
      FieldName = 'totalICMS_vCOFINS'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalICMS_vOutro: TFloatField
      FieldName = 'totalICMS_vOutro'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalICMS_vNF: TFloatField
      FieldName = 'totalICMS_vNF'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalISSQN_vServ: TFloatField
      FieldName = 'totalISSQN_vServ'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalISSQN_vBC: TFloatField
      FieldName = 'totalISSQN_vBC'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalISSQN_vISS: TFloatField
      FieldName = 'totalISSQN_vISS'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalISSQN_vPIS: TFloatField
      FieldName = 'totalISSQN_vPIS'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalISSQN_vCOFINS: TFloatField
      FieldName = 'totalISSQN_vCOFINS'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalRetTrib_vRetPIS: TStringField
      FieldName = 'totalRetTrib_vRetPIS'
      Size = 255
    end
    object cdsNFetotalRetTrib_vRetCOFINS: TStringField
      FieldName = 'totalRetTrib_vRetCOFINS'
      Size = 255
    end
    object cdsNFetotalRetTrib_vRetCSLL: TStringField
      FieldName = 'totalRetTrib_vRetCSLL'
      Size = 255
    end
    object cdsNFetotalRetTrib_vBCIRRF: TStringField
      FieldName = 'totalRetTrib_vBCIRRF'
      Size = 255
    end
    object cdsNFetotalRetTrib_vIRRF: TStringField
      FieldName = 'totalRetTrib_vIRRF'
      Size = 255
    end
    object cdsNFetotalRetTrib_vBCRetPrev: TStringField
      FieldName = 'totalRetTrib_vBCRetPrev'
      Size = 255
    end
    object cdsNFetotalRetTrib_vRetPrev: TStringField
      FieldName = 'totalRetTrib_vRetPrev'
      Size = 255
    end
    object cdsNFetransp_modFrete: TStringField
      FieldName = 'transp_modFrete'
      Size = 255
    end
    object cdsNFetransp_transporta_CPFCNPJ: TStringField
      FieldName = 'transp_transporta_CPFCNPJ'
      Size = 255
    end
    object cdsNFetransp_transporta_xNome: TStringField
      FieldName = 'transp_transporta_xNome'
      Size = 120
    end
    object cdsNFetransp_transporta_ie: TStringField
      FieldName = 'transp_transporta_ie'
      Size = 255
    end
    object cdsNFetransp_transporta_xEnder: TStringField
      FieldName = 'transp_transporta_xEnder'
      Size = 255
    end
    object cdsNFetransp_transporta_uf: TStringField
      FieldName = 'transp_transporta_uf'
      Size = 255
    end
    object cdsNFetransp_retTransp_vServ: TStringField
      FieldName = 'transp_retTransp_vServ'
      Size = 255
    end
    object cdsNFetransp_retTransp_vBCRet: TStringField
      FieldName = 'transp_retTransp_vBCRet'
      Size = 255
    end
    object cdsNFetransp_retTransp_pICMSRet: TStringField
      FieldName = 'transp_retTransp_pICMSRet'
      Size = 255
    end
    object cdsNFetransp_retTransp_vICMSRet: TStringField
      FieldName = 'transp_retTransp_vICMSRet'
      Size = 255
    end
    object cdsNFetransp_retTransp_CFOP: TStringField
      FieldName = 'transp_retTransp_CFOP'
      Size = 255
    end
    object cdsNFetransp_retTransp_cMunFG: TStringField
      FieldName = 'transp_retTransp_cMunFG'
      Size = 255
    end
    object cdsNFetransp_veicTransp_placa: TStringField
      FieldName = 'transp_veicTransp_placa'
      Size = 255
    end
    object cdsNFetransp_veicTransp_uf: TStringField
      FieldName = 'transp_veicTransp_uf'
      Size = 255
    end
    object cdsNFetransp_veicTransp_RNTC: TStringField
      FieldName = 'transp_veicTransp_RNTC'
      Size = 255
    end
    object cdsNFecobr_fat_nFat: TStringField
      FieldName = 'cobr_fat_nFat'
      Size = 255
    end
    object cdsNFecobr_fat_vOrig: TFloatField
      FieldName = 'cobr_fat_vOrig'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFecobr_fat_vDesc: TFloatField
      FieldName = 'cobr_fat_vDesc'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFecobr_fat_vLiq: TFloatField
      FieldName = 'cobr_fat_vLiq'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFeinfAdic_infAdFisco: TStringField
      FieldName = 'infAdic_infAdFisco'
      Size = 5000
    end
    object cdsNFeinfAdic_infCpl: TStringField
      FieldName = 'infAdic_infCpl'
      Size = 5000
    end
    object cdsNFecompra_xNEmp: TStringField
      FieldName = 'compra_xNEmp'
      Size = 255
    end
    object cdsNFetransp_transporta_xMun: TStringField
      FieldName = 'transp_transporta_xMun'
      Size = 255
    end
    object cdsNFeProtocolo: TStringField
      FieldName = 'Protocolo'
      Size = 255
    end
    object cdsNFeDataRecbto: TDateTimeField
      FieldName = 'DataRecbto'
    end
    object cdsNFeHoraRecbto: TDateTimeField
      FieldName = 'HoraRecbto'
    end
    object cdsNFeDadosNFe: TStringField
      FieldName = 'DadosNFe'
      Size = 255
    end
    object cdsNFeIdImpressao: TStringField
      FieldName = 'IdImpressao'
      Size = 255
    end
    object cdsNFeDadosNFeImpressao: TStringField
      FieldName = 'DadosNFeImpressao'
      Size = 255
    end
    object cdsNFeemit_site: TStringField
      FieldName = 'emit_site'
      Size = 255
    end
    object cdsNFeemit_email: TStringField
      FieldName = 'emit_email'
      Size = 255
    end
    object cdsNFeconf_obs: TStringField
      FieldName = 'conf_obs'
      Size = 5000
    end
    object cdsNFetotalICMS_TotalImpostos: TFloatField
      FieldName = 'totalICMS_TotalImpostos'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFeMsgCancelado: TStringField
      FieldName = 'MsgCancelado'
      Size = 255
    end
    object cdsNFedest_consumidor: TStringField
      FieldName = 'dest_consumidor'
      Size = 5000
    end
    object cdsNFedest_endconsumidor: TStringField
      FieldName = 'dest_endconsumidor'
      Size = 5000
    end
    object cdsNFeURLNFCeConsultaPublica: TStringField
      FieldName = 'URLNFCeConsultaPublica'
      Size = 5000
    end
    object cdsNFeQRCode: TGraphicField
      FieldName = 'QRCode'
      BlobType = ftGraphic
    end
    object cdsNFeProtocoloCCe: TStringField
      FieldName = 'ProtocoloCCe'
      Size = 255
    end
    object cdsNFeCorrecaoCCe: TStringField
      FieldName = 'CorrecaoCCe'
      Size = 5000
    end
    object cdsNFeDataRecbtoCCe: TDateField
      FieldName = 'DataRecbtoCCe'
    end
    object cdsNFeHoraRecbtoCCe: TTimeField
      FieldName = 'HoraRecbtoCCe'
    end
    object cdsNFeSequenciaCCe: TStringField
      FieldName = 'SequenciaCCe'
      Size = 255
    end
    object cdsNFetotalICMS_vICMSDeson: TFloatField
      FieldName = 'totalICMS_vICMSDeson'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFepag_troco: TFloatField
      FieldName = 'pag_troco'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalICMS_vIPIDevol: TFloatField
      FieldName = 'totalICMS_vIPIDevol'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFeimpCobr: TBooleanField
      FieldName = 'impCobr'
    end
    object cdsNFeentrega_xNome: TStringField
      FieldName = 'entrega_xNome'
      Size = 120
    end
    object cdsNFeentrega_IE: TStringField
      FieldName = 'entrega_IE'
      Size = 255
    end
    object cdsNFeentrega_CEP: TStringField
      FieldName = 'entrega_CEP'
      Size = 255
    end
    object cdsNFeentrega_fone: TStringField
      FieldName = 'entrega_fone'
      Size = 255
    end
    object cdsNFetotalIBSCBS_vIBS: TFloatField
      FieldName = 'totalIBSCBS_vIBS'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalIBSCBS_vCBS: TFloatField
      FieldName = 'totalIBSCBS_vCBS'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFeInfNfe_cUF: TStringField
      FieldName = 'ide_cUF'
      Size = 255
    end
    object cdsNFeInfNFe_cNF: TStringField
      FieldName = 'ide_cNF'
      Size = 255
    end
    object cdsNFeInfNFe_natOp: TStringField
      FieldName = 'ide_natOP'
      Size = 255
    end
    object cdsNFeide_indPag: TStringField
      FieldName = 'ide_indPag'
      Size = 255
    end
    object cdsNFeexporta_xLocEmbarq: TStringField
      FieldName = 'exporta_xLocEmbarq'
      Size = 255
    end
    object cdsNFecompra_xPed: TStringField
      FieldName = 'compra_xPed'
      Size = 255
    end
    object cdsNFecompra_xCont: TStringField
      FieldName = 'compra_xCont'
      Size = 255
    end
    object cdsNFeexporte_UFEmbarq: TStringField
      FieldName = 'exporte_UFEmbarq'
      Size = 255
    end
    object cdsNFeSoftwareHouse: TStringField
      FieldName = 'SoftwareHouse'
      Size = 255
    end
    object cdsNFeemit_CRT: TStringField
      FieldName = 'emit_CRT'
      Size = 255
    end
    object cdsNFetotalICMS_vFCP: TFloatField
      FieldName = 'totalICMS_vFCP'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalICMS_vFCPSTRet: TFloatField
      FieldName = 'totalICMS_vFCPSTRet'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalICMS_vFCPUFDest: TFloatField
      FieldName = 'totalICMS_vFCPUFDest'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalICMS_qBCMono: TFloatField
      FieldName = 'totalICMS_qBCMono'
    end
    object cdsNFetotalICMS_vICMSMono: TFloatField
      FieldName = 'totalICMS_vICMSMono'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalICMS_qBCMonoReten: TFloatField
      FieldName = 'totalICMS_qBCMonoReten'
    end
    object cdsNFetotalICMS_vICMSMonoReten: TFloatField
      FieldName = 'totalICMS_vICMSMonoReten'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalIBSCBS_vIBSUF: TFloatField
      FieldName = 'totalIBSCBS_vIBSUF'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalIBSCBS_vIBSMun: TFloatField
      FieldName = 'totalIBSCBS_vIBSMun'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalIBSCBS_vIBSMono: TFloatField
      FieldName = 'totalIBSCBS_vIBSMono'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalIBSCBS_vCBSMono: TFloatField
      FieldName = 'totalIBSCBS_vCBSMono'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalIBSCBS_vIBSMonoReten: TFloatField
      FieldName = 'totalIBSCBS_vIBSMonoReten'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalIBSCBS_vCBSMonoReten: TFloatField
      FieldName = 'totalIBSCBS_vCBSMonoReten'
      DisplayFormat = '#,##0.00'
    end
    object cdsNFetotalIBSCBS_vIS: TFloatField
      FieldName = 'totalIBSCBS_vIS'
      DisplayFormat = '#,##0.00'
    end
  end
  object RvDscNfe: TRvDataSetConnection
    DataSet = cdsNFe
  end
  object RvDscReboque: TRvDataSetConnection
    DataSet = cdsReboque
  end
  object cdsReboque: TClientDataSet
    object cdsReboqueIdNFe: TStringField
      FieldName = 'IdNFe'
      Size = 255
    end
    object cdsReboqueplaca: TStringField
      FieldName = 'placa'
      Size = 255
    end
    object cdsReboqueuf: TStringField
      FieldName = 'uf'
      Size = 255
    end
    object cdsReboqueRNTC: TStringField
      FieldName = 'RNTC'
      Size = 255
    end
    object cdsReboqueseq: TStringField
      FieldName = 'seq'
      Size = 255
    end
  end
  object RvDscVol: TRvDataSetConnection
    DataSet = cdsVol
  end
  object cdsVol: TClientDataSet
    object cdsVolIdNFe: TStringField
      FieldName = 'IdNFe'
      Size = 255
    end
    object cdsVolseq: TStringField
      FieldName = 'seq'
      Size = 255
    end
    object cdsVolqVol: TFloatField
      FieldName = 'qVol'
    end
    object cdsVolesp: TStringField
      FieldName = 'esp'
      Size = 255
    end
    object cdsVolmarca: TStringField
      FieldName = 'marca'
      Size = 255
    end
    object cdsVolpesoL: TFloatField
      FieldName = 'pesoL'
    end
    object cdsVolpesoB: TFloatField
      FieldName = 'pesoB'
    end
    object cdsVolnVol: TStringField
      FieldName = 'nVol'
      Size = 255
    end
  end
  object RvDscLacres: TRvDataSetConnection
    DataSet = cdsLacres
  end
  object cdsLacres: TClientDataSet
    object StringField2: TStringField
      FieldName = 'seq'
      Size = 255
    end
    object cdsLacresvol: TStringField
      FieldName = 'vol'
      Size = 255
    end
    object cdsLacresIdNFe: TStringField
      FieldName = 'IdNFe'
      Size = 255
    end
    object cdsLacresnLacre: TStringField
      FieldName = 'nLacre'
      Size = 255
    end
  end
  object RvDscDup: TRvDataSetConnection
    DataSet = cdsDup
  end
  object cdsDup: TClientDataSet
    object StringField1: TStringField
      FieldName = 'IdNFe'
      Size = 255
    end
    object StringField4: TStringField
      FieldName = 'seq'
      Size = 255
    end
    object cdsDupnDup: TStringField
      FieldName = 'nDup'
      Size = 255
    end
    object cdsDupdVenc: TDateTimeField
      FieldName = 'dVenc'
    end
    object cdsDupvDup: TFloatField
      FieldName = 'vDup'
      DisplayFormat = '#,##0.00'
    end
  end
  object RvDscObsCont: TRvDataSetConnection
    DataSet = cdsObsCont
  end
  object cdsObsCont: TClientDataSet
    object StringField3: TStringField
      FieldName = 'IdNFe'
      Size = 255
    end
    object StringField5: TStringField
      FieldName = 'seq'
      Size = 255
    end
    object cdsObsContxTexto: TStringField
      FieldName = 'xTexto'
      Size = 5000
    end
    object cdsObsContxCampo: TStringField
      FieldName = 'xCampo'
      Size = 255
    end
  end
  object RvDscObsFisco: TRvDataSetConnection
    DataSet = cdsObsFisco
  end
  object cdsObsFisco: TClientDataSet
    object StringField9: TStringField
      FieldName = 'IdNFe'
      Size = 255
    end
    object StringField10: TStringField
      FieldName = 'seq'
      Size = 255
    end
    object cdsObsFiscoxTexto: TStringField
      FieldName = 'xTexto'
      Size = 5000
    end
    object cdsObsFiscoxCampo: TStringField
      FieldName = 'xCampo'
      Size = 255
    end
  end
  object RvDscProcRef: TRvDataSetConnection
    DataSet = cdsProcRef
  end
  object cdsProcRef: TClientDataSet
    object StringField14: TStringField
      FieldName = 'IdNFe'
      Size = 255
    end
    object StringField15: TStringField
      FieldName = 'seq'
      Size = 255
    end
    object cdsProcRefnProc: TStringField
      FieldName = 'nProc'
      Size = 255
    end
    object cdsProcRefindProc: TStringField
      FieldName = 'indProc'
      Size = 255
    end
  end
  object RvDscDet: TRvDataSetConnection
    DataSet = cdsDet
  end
  object cdsDet: TClientDataSet
    object cdsDetnItem: TStringField
      FieldName = 'nItem'
      Size = 255
    end
    object cdsDetinfAdProd: TStringField
      FieldName = 'infAdProd'
      Size = 5000
    end
    object cdsDetprod_cProd: TStringField
      FieldName = 'prod_cProd'
      Size = 255
    end
    object cdsDetprod_CEAN: TStringField
      FieldName = 'prod_CEAN'
      Size = 255
    end
    object cdsDetprod_xProd: TStringField
      FieldName = 'prod_xProd'
      Size = 120
    end
    object cdsDetprod_nCM: TStringField
      FieldName = 'prod_nCM'
      Size = 255
    end
    object cdsDetprod_EXTIPI: TStringField
      FieldName = 'prod_EXTIPI'
      Size = 255
    end
    object cdsDetprod_CFOP: TStringField
      FieldName = 'prod_CFOP'
      Size = 255
    end
    object cdsDetprod_uCom: TStringField
      FieldName = 'prod_uCom'
      Size = 255
    end
    object cdsDetprod_qCom: TFloatField
      FieldName = 'prod_qCom'
    end
    object cdsDetprod_vUnCom: TFloatField
      FieldName = 'prod_vUnCom'
    end
    object cdsDetprod_vProd: TFloatField
      FieldName = 'prod_vProd'
      DisplayFormat = '#,##0.00'
    end
    object cdsDetprod_CEANTrib: TStringField
      FieldName = 'prod_CEANTrib'
      Size = 255
    end
    object cdsDetprod_uTrib: TStringField
      FieldName = 'prod_uTrib'
      Size = 255
    end
    object cdsDetprod_qTrib: TFloatField
      FieldName = 'prod_qTrib'
    end
    object cdsDetprod_vUnTrib: TFloatField
      FieldName = 'prod_vUnTrib'
    end
    object cdsDetprod_vFrete: TStringField
      FieldName = 'prod_vFrete'
      Size = 255
    end
    object cdsDetprod_vSeg: TFloatField
      FieldName = 'prod_vSeg'
      DisplayFormat = '#,##0.00'
    end
    object cdsDetprod_vDesc: TFloatField
      FieldName = 'prod_vDesc'
      DisplayFormat = '#,##0.00'
    end
    object cdsDetimposto_ICMS_ICMS00_orig: TStringField
      FieldName = 'imposto_ICMS_ICMS00_orig'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS00_cST: TStringField
      FieldName = 'imposto_ICMS_ICMS00_cST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS00_modBC: TStringField
      FieldName = 'imposto_ICMS_ICMS00_modBC'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS00_vBC: TStringField
      FieldName = 'imposto_ICMS_ICMS00_vBC'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS00_pICMS: TStringField
      FieldName = 'imposto_ICMS_ICMS00_pICMS'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS00_vICMS: TStringField
      FieldName = 'imposto_ICMS_ICMS00_vICMS'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS10_orig: TStringField
      FieldName = 'imposto_ICMS_ICMS10_orig'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS10_cST: TStringField
      FieldName = 'imposto_ICMS_ICMS10_cST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS10_modBC: TStringField
      FieldName = 'imposto_ICMS_ICMS10_modBC'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS10_vBC: TStringField
      FieldName = 'imposto_ICMS_ICMS10_vBC'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS10_pICMS: TStringField
      FieldName = 'imposto_ICMS_ICMS10_pICMS'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS10_vICMS: TStringField
      FieldName = 'imposto_ICMS_ICMS10_vICMS'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS10_modBCST: TStringField
      FieldName = 'imposto_ICMS_ICMS10_modBCST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS10_pMVAST: TStringField
      FieldName = 'imposto_ICMS_ICMS10_pMVAST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS10_pRedBCST: TStringField
      FieldName = 'imposto_ICMS_ICMS10_pRedBCST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS10_vBCST: TStringField
      FieldName = 'imposto_ICMS_ICMS10_vBCST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS10_pICMSST: TStringField
      FieldName = 'imposto_ICMS_ICMS10_pICMSST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS10_vICMSST: TStringField
      FieldName = 'imposto_ICMS_ICMS10_vICMSST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS20_orig: TStringField
      FieldName = 'imposto_ICMS_ICMS20_orig'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS20_cST: TStringField
      FieldName = 'imposto_ICMS_ICMS20_cST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS20_modBC: TStringField
      FieldName = 'imposto_ICMS_ICMS20_modBC'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS20_pRedBC: TStringField
      FieldName = 'imposto_ICMS_ICMS20_pRedBC'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS20_vBC: TStringField
      FieldName = 'imposto_ICMS_ICMS20_vBC'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS20_pICMS: TStringField
      FieldName = 'imposto_ICMS_ICMS20_pICMS'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS20_vICMS: TStringField
      FieldName = 'imposto_ICMS_ICMS20_vICMS'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS30_orig: TStringField
      FieldName = 'imposto_ICMS_ICMS30_orig'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS30_cST: TStringField
      FieldName = 'imposto_ICMS_ICMS30_cST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS30_modBCST: TStringField
      FieldName = 'imposto_ICMS_ICMS30_modBCST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS30_pMVAST: TStringField
      FieldName = 'imposto_ICMS_ICMS30_pMVAST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS30_pRedBCST: TStringField
      FieldName = 'imposto_ICMS_ICMS30_pRedBCST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS30_vBCST: TStringField
      FieldName = 'imposto_ICMS_ICMS30_vBCST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS30_pICMSST: TStringField
      FieldName = 'imposto_ICMS_ICMS30_pICMSST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS30_vICMSST: TStringField
      FieldName = 'imposto_ICMS_ICMS30_vICMSST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS40_orig: TStringField
      FieldName = 'imposto_ICMS_ICMS40_orig'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS40_cST: TStringField
      FieldName = 'imposto_ICMS_ICMS40_cST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS51_orig: TStringField
      FieldName = 'imposto_ICMS_ICMS51_orig'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS51_cST: TStringField
      FieldName = 'imposto_ICMS_ICMS51_cST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS51_modBC: TStringField
      FieldName = 'imposto_ICMS_ICMS51_modBC'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS51_pRedBC: TStringField
      FieldName = 'imposto_ICMS_ICMS51_pRedBC'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS51_vBC: TStringField
      FieldName = 'imposto_ICMS_ICMS51_vBC'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS51_pICMS: TStringField
      FieldName = 'imposto_ICMS_ICMS51_pICMS'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS51_vICMS: TStringField
      FieldName = 'imposto_ICMS_ICMS51_vICMS'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS60_orig: TStringField
      FieldName = 'imposto_ICMS_ICMS60_orig'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS60_cST: TStringField
      FieldName = 'imposto_ICMS_ICMS60_cST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS60_vBCST: TStringField
      FieldName = 'imposto_ICMS_ICMS60_vBCST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS60_vICMSST: TStringField
      FieldName = 'imposto_ICMS_ICMS60_vICMSST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS70_orig: TStringField
      FieldName = 'imposto_ICMS_ICMS70_orig'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS70_cST: TStringField
      FieldName = 'imposto_ICMS_ICMS70_cST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS70_modBC: TStringField
      FieldName = 'imposto_ICMS_ICMS70_modBC'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS70_pRedBC: TStringField
      FieldName = 'imposto_ICMS_ICMS70_pRedBC'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS70_vBC: TStringField
      FieldName = 'imposto_ICMS_ICMS70_vBC'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS70_pICMS: TStringField
      FieldName = 'imposto_ICMS_ICMS70_pICMS'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS70_vICMS: TStringField
      FieldName = 'imposto_ICMS_ICMS70_vICMS'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS70_modBCST: TStringField
      FieldName = 'imposto_ICMS_ICMS70_modBCST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS70_pMVAST: TStringField
      FieldName = 'imposto_ICMS_ICMS70_pMVAST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS70_pRedBCST: TStringField
      FieldName = 'imposto_ICMS_ICMS70_pRedBCST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS70_vBCST: TStringField
      FieldName = 'imposto_ICMS_ICMS70_vBCST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS70_pICMSST: TStringField
      FieldName = 'imposto_ICMS_ICMS70_pICMSST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS70_vICMSST: TStringField
      FieldName = 'imposto_ICMS_ICMS70_vICMSST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS90_orig: TStringField
      FieldName = 'imposto_ICMS_ICMS90_orig'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS90_cST: TStringField
      FieldName = 'imposto_ICMS_ICMS90_cST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS90_modBC: TStringField
      FieldName = 'imposto_ICMS_ICMS90_modBC'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS90_vBC: TStringField
      FieldName = 'imposto_ICMS_ICMS90_vBC'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS90_pRedBC: TStringField
      FieldName = 'imposto_ICMS_ICMS90_pRedBC'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS90_pICMS: TStringField
      FieldName = 'imposto_ICMS_ICMS90_pICMS'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS90_vICMS: TStringField
      FieldName = 'imposto_ICMS_ICMS90_vICMS'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS90_modBCST: TStringField
      FieldName = 'imposto_ICMS_ICMS90_modBCST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS90_pMVAST: TStringField
      FieldName = 'imposto_ICMS_ICMS90_pMVAST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS90_pRedBCST: TStringField
      FieldName = 'imposto_ICMS_ICMS90_pRedBCST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS90_vBCST: TStringField
      FieldName = 'imposto_ICMS_ICMS90_vBCST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS90_pICMSST: TStringField
      FieldName = 'imposto_ICMS_ICMS90_pICMSST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMS90_vICMSST: TStringField
      FieldName = 'imposto_ICMS_ICMS90_vICMSST'
      Size = 255
    end
    object cdsDetimposto_IPI_cNPJProd: TStringField
      FieldName = 'imposto_IPI_cNPJProd'
      Size = 255
    end
    object cdsDetimposto_IPI_cSelo: TStringField
      FieldName = 'imposto_IPI_cSelo'
      Size = 255
    end
    object cdsDetimposto_IPI_qSelo: TStringField
      FieldName = 'imposto_IPI_qSelo'
      Size = 255
    end
    object cdsDetimposto_IPI_cEnq: TStringField
      FieldName = 'imposto_IPI_cEnq'
      Size = 255
    end
    object cdsDetimposto_IPI_IPINT_cST: TStringField
      FieldName = 'imposto_IPI_IPINT_cST'
      Size = 255
    end
    object cdsDetimposto_IPI_IPITrib_cST: TStringField
      FieldName = 'imposto_IPI_IPITrib_cST'
      Size = 255
    end
    object cdsDetimposto_IPI_IPITrib_vBC: TStringField
      FieldName = 'imposto_IPI_IPITrib_vBC'
      Size = 255
    end
    object cdsDetimposto_IPI_IPITrib_qUnid: TStringField
      FieldName = 'imposto_IPI_IPITrib_qUnid'
      Size = 255
    end
    object cdsDetimposto_IPI_IPITrib_vUnid: TStringField
      FieldName = 'imposto_IPI_IPITrib_vUnid'
      Size = 255
    end
    object cdsDetimposto_IPI_IPITrib_pIPI: TFloatField
      FieldName = 'imposto_IPI_IPITrib_pIPI'
      DisplayFormat = '#,##0.00'
    end
    object cdsDetimposto_IPI_IPITrib_vIPI: TFloatField
      FieldName = 'imposto_IPI_IPITrib_vIPI'
      DisplayFormat = '#,##0.00'
    end
    object cdsDetimposto_II_vBC: TStringField
      FieldName = 'imposto_II_vBC'
      Size = 255
    end
    object cdsDetimposto_II_vDespAdu: TStringField
      FieldName = 'imposto_II_vDespAdu'
      Size = 255
    end
    object cdsDetimposto_II_vII: TStringField
      FieldName = 'imposto_II_vII'
      Size = 255
    end
    object cdsDetimposto_II_vIOF: TStringField
      FieldName = 'imposto_II_vIOF'
      Size = 255
    end
    object cdsDetimposto_PIS_PISAliq_cST: TStringField
      FieldName = 'imposto_PIS_PISAliq_cST'
      Size = 255
    end
    object cdsDetimposto_PIS_PISAliq_vBC: TStringField
      FieldName = 'imposto_PIS_PISAliq_vBC'
      Size = 255
    end
    object cdsDetimposto_PIS_PISAliq_pPIS: TStringField
      FieldName = 'imposto_PIS_PISAliq_pPIS'
      Size = 255
    end
    object cdsDetimposto_PIS_PISAliq_vPIS: TStringField
      FieldName = 'imposto_PIS_PISAliq_vPIS'
      Size = 255
    end
    object cdsDetimposto_PIS_PISNT_cST: TStringField
      FieldName = 'imposto_PIS_PISNT_cST'
      Size = 255
    end
    object cdsDetimposto_PIS_PISOutr_cST: TStringField
      FieldName = 'imposto_PIS_PISOutr_cST'
      Size = 255
    end
    object cdsDetimposto_PIS_PISOutr_vBC: TStringField
      FieldName = 'imposto_PIS_PISOutr_vBC'
      Size = 255
    end
    object cdsDetimposto_PIS_PISOutr_pPIS: TStringField
      FieldName = 'imposto_PIS_PISOutr_pPIS'
      Size = 255
    end
    object cdsDetimposto_PIS_PISOutr_qBCProd: TStringField
      FieldName = 'imposto_PIS_PISOutr_qBCProd'
      Size = 255
    end
    object cdsDetimposto_PIS_PISOutr_vAliqProd: TStringField
      FieldName = 'imposto_PIS_PISOutr_vAliqProd'
      Size = 255
    end
    object cdsDetimposto_PIS_PISOutr_vPIS: TStringField
      FieldName = 'imposto_PIS_PISOutr_vPIS'
      Size = 255
    end
    object cdsDetimposto_PIS_PISQtde_cST: TStringField
      FieldName = 'imposto_PIS_PISQtde_cST'
      Size = 255
    end
    object cdsDetimposto_PIS_PISQtde_qBCProd: TStringField
      FieldName = 'imposto_PIS_PISQtde_qBCProd'
      Size = 255
    end
    object cdsDetimposto_PIS_PISQtde_vAliqProd: TStringField
      FieldName = 'imposto_PIS_PISQtde_vAliqProd'
      Size = 255
    end
    object cdsDetimposto_PIS_PISQtde_vPIS: TStringField
      FieldName = 'imposto_PIS_PISQtde_vPIS'
      Size = 255
    end
    object cdsDetimposto_PISST_vBC: TStringField
      FieldName = 'imposto_PISST_vBC'
      Size = 255
    end
    object cdsDetimposto_PISST_pPIS: TStringField
      FieldName = 'imposto_PISST_pPIS'
      Size = 255
    end
    object cdsDetimposto_PISST_qBCProd: TStringField
      FieldName = 'imposto_PISST_qBCProd'
      Size = 255
    end
    object cdsDetimposto_PISST_vAliqProd: TStringField
      FieldName = 'imposto_PISST_vAliqProd'
      Size = 255
    end
    object cdsDetimposto_PISST_vPIS: TStringField
      FieldName = 'imposto_PISST_vPIS'
      Size = 255
    end
    object cdsDetimposto_COFINS_COFINSAliq_cST: TStringField
      FieldName = 'imposto_COFINS_COFINSAliq_cST'
      Size = 255
    end
    object cdsDetimposto_COFINS_COFINSAliq_vBC: TStringField
      FieldName = 'imposto_COFINS_COFINSAliq_vBC'
      Size = 255
    end
    object cdsDetimposto_COFINS_COFINSAliq_pCOF: TStringField
      FieldName = 'imposto_COFINS_COFINSAliq_pCOF'
      Size = 255
    end
    object cdsDetimposto_COFINS_COFINSAliq_vCOF: TStringField
      FieldName = 'imposto_COFINS_COFINSAliq_vCOF'
      Size = 255
    end
    object cdsDetimposto_COFINS_COFINSNT_cST: TStringField
      FieldName = 'imposto_COFINS_COFINSNT_cST'
      Size = 255
    end
    object cdsDetimposto_COFINS_COFINSOutr_cST: TStringField
      FieldName = 'imposto_COFINS_COFINSOutr_cST'
      Size = 255
    end
    object cdsDetimposto_COFINS_COFINSOutr_vBC: TStringField
      FieldName = 'imposto_COFINS_COFINSOutr_vBC'
      Size = 255
    end
    object cdsDetimposto_COFINS_COFINSOutr_pCOF: TStringField
      FieldName = 'imposto_COFINS_COFINSOutr_pCOF'
      Size = 255
    end
    object cdsDetimposto_COFINS_COFINSOutr_qBCP: TStringField
      FieldName = 'imposto_COFINS_COFINSOutr_qBCP'
      Size = 255
    end
    object cdsDetimposto_COFINS_COFINSOutr_vAliq: TStringField
      FieldName = 'imposto_COFINS_COFINSOutr_vAliq'
      Size = 255
    end
    object cdsDetimposto_COFINS_COFINSOutr_vCOF: TStringField
      FieldName = 'imposto_COFINS_COFINSOutr_vCOF'
      Size = 255
    end
    object cdsDetimposto_COFINS_COFINSQtde_cST: TStringField
      FieldName = 'imposto_COFINS_COFINSQtde_cST'
      Size = 255
    end
    object cdsDetimposto_COFINS_COFINSQtde_qBCP: TStringField
      FieldName = 'imposto_COFINS_COFINSQtde_qBCP'
      Size = 255
    end
    object cdsDetimposto_COFINS_COFINSQtde_vAliq: TStringField
      FieldName = 'imposto_COFINS_COFINSQtde_vAliq'
      Size = 255
    end
    object cdsDetimposto_COFINS_COFINSQtde_vCOF: TStringField
      FieldName = 'imposto_COFINS_COFINSQtde_vCOF'
      Size = 255
    end
    object cdsDetimposto_COFINS_COFINSST_vBC: TStringField
      FieldName = 'imposto_COFINS_COFINSST_vBC'
      Size = 255
    end
    object cdsDetimposto_COFINS_COFINSST_pCOFINS: TStringField
      FieldName = 'imposto_COFINS_COFINSST_pCOFINS'
      Size = 255
    end
    object cdsDetimposto_COFINS_COFINSST_qBCProd: TStringField
      FieldName = 'imposto_COFINS_COFINSST_qBCProd'
      Size = 255
    end
    object cdsDetimposto_COFINS_COFINSST_vAliq: TStringField
      FieldName = 'imposto_COFINS_COFINSST_vAliq'
      Size = 255
    end
    object cdsDetimposto_COFINS_COFINSST_vCOFINS: TStringField
      FieldName = 'imposto_COFINS_COFINSST_vCOFINS'
      Size = 255
    end
    object cdsDetseq: TStringField
      FieldName = 'seq'
      Size = 255
    end
    object cdsDetBase_ICMS: TFloatField
      FieldName = 'Base_ICMS'
      DisplayFormat = '#,##0.00'
    end
    object cdsDetValor_ICMS: TFloatField
      FieldName = 'Valor_ICMS'
      DisplayFormat = '#,##0.00'
    end
    object cdsDetAliq_ICMS: TFloatField
      FieldName = 'Aliq_ICMS'
      DisplayFormat = '#,##0.00'
    end
    object cdsDetCST_ICMS: TStringField
      FieldName = 'CST_ICMS'
      Size = 255
    end
    object cdsDetOrig_ICMS: TStringField
      FieldName = 'Orig_ICMS'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSPart_orig: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_orig'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSPart_cST: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_cST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSPart_modBC: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_modBC'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSPart_vBC: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_vBC'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSPart_pRedBC: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_pRedBC'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSPart_pICMS: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_pICMS'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSPart_vICMS: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_vICMS'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSPart_modBCST: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_modBCST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSPart_pMVAST: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_pMVAST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSPart_pRedBCST: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_pRedBCST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSPart_vBCST: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_vBCST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSPart_pICMSST: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_pICMSST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSPart_vICMSST: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_vICMSST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSPart_pBCOp: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_pBCOp'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSPart_UFST: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_UFST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSST_orig: TStringField
      FieldName = 'imposto_ICMS_ICMSST_orig'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSST_cST: TStringField
      FieldName = 'imposto_ICMS_ICMSST_cST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSST_vBCSTRet: TStringField
      FieldName = 'imposto_ICMS_ICMSST_vBCSTRet'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSST_vICMSSTRet: TStringField
      FieldName = 'imposto_ICMS_ICMSST_vICMSSTRet'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSST_vBCSTDest: TStringField
      FieldName = 'imposto_ICMS_ICMSST_vBCSTDest'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSST_vICMSSTDest: TStringField
      FieldName = 'imposto_ICMS_ICMSST_vICMSSTDest'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN101_orig: TStringField
      FieldName = 'imposto_ICMS_ICMSSN101_orig'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN101_cSOSN: TStringField
      FieldName = 'imposto_ICMS_ICMSSN101_cSOSN'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN101_pCredSN: TStringField
      FieldName = 'imposto_ICMS_ICMSSN101_pCredSN'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN101_vCredICM: TStringField
      FieldName = 'imposto_ICMS_ICMSSN101_vCredICM'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN102_orig: TStringField
      FieldName = 'imposto_ICMS_ICMSSN102_orig'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN102_cSOSN: TStringField
      FieldName = 'imposto_ICMS_ICMSSN102_cSOSN'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN201_orig: TStringField
      FieldName = 'imposto_ICMS_ICMSSN201_orig'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN201_cSOSN: TStringField
      FieldName = 'imposto_ICMS_ICMSSN201_cSOSN'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN201_modBCST: TStringField
      FieldName = 'imposto_ICMS_ICMSSN201_modBCST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN201_pMVAST: TStringField
      FieldName = 'imposto_ICMS_ICMSSN201_pMVAST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN201_pRedBCST: TStringField
      FieldName = 'imposto_ICMS_ICMSSN201_pRedBCST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN201_vBCST: TStringField
      FieldName = 'imposto_ICMS_ICMSSN201_vBCST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN201_pICMSST: TStringField
      FieldName = 'imposto_ICMS_ICMSSN201_pICMSST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN201_vICMSST: TStringField
      FieldName = 'imposto_ICMS_ICMSSN201_vICMSST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN201_pCredSN: TStringField
      FieldName = 'imposto_ICMS_ICMSSN201_pCredSN'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN201_vCredICM: TStringField
      FieldName = 'imposto_ICMS_ICMSSN201_vCredICM'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN202_orig: TStringField
      FieldName = 'imposto_ICMS_ICMSSN202_orig'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN202_cSOSN: TStringField
      FieldName = 'imposto_ICMS_ICMSSN202_cSOSN'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN202_modBCST: TStringField
      FieldName = 'imposto_ICMS_ICMSSN202_modBCST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN202_pMVAST: TStringField
      FieldName = 'imposto_ICMS_ICMSSN202_pMVAST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN202_pRedBCST: TStringField
      FieldName = 'imposto_ICMS_ICMSSN202_pRedBCST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN202_vBCST: TStringField
      FieldName = 'imposto_ICMS_ICMSSN202_vBCST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN202_pICMSST: TStringField
      FieldName = 'imposto_ICMS_ICMSSN202_pICMSST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN202_vICMSST: TStringField
      FieldName = 'imposto_ICMS_ICMSSN202_vICMSST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN500_orig: TStringField
      FieldName = 'imposto_ICMS_ICMSSN500_orig'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN500_cSOSN: TStringField
      FieldName = 'imposto_ICMS_ICMSSN500_cSOSN'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN500_vBCSTRet: TStringField
      FieldName = 'imposto_ICMS_ICMSSN500_vBCSTRet'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN500_vICMSST: TStringField
      FieldName = 'imposto_ICMS_ICMSSN500_vICMSST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN900_orig: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_orig'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN900_cSOSN: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_cSOSN'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN900_modBC: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_modBC'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN900_vBC: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_vBC'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN900_pRedBC: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_pRedBC'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN900_pICMS: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_pICMS'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN900_vICMS: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_vICMS'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN900_modBCST: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_modBCST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN900_pMVAST: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_pMVAST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN900_pRedBCST: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_pRedBCST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN900_vBCST: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_vBCST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN900_pICMSST: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_pICMSST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN900_vICMSST: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_vICMSST'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN900_pCredSN: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_pCredSN'
      Size = 255
    end
    object cdsDetimposto_ICMS_ICMSSN900_vCredICM: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_vCredICM'
      Size = 255
    end
    object cdsDetValor_PIS: TFloatField
      FieldName = 'Valor_PIS'
      DisplayFormat = '#,##0.00'
    end
    object cdsDetValor_COFINS: TFloatField
      FieldName = 'Valor_COFINS'
      DisplayFormat = '#,##0.00'
    end
    object cdsDetValor_ICMSST: TFloatField
      FieldName = 'Valor_ICMSST'
      DisplayFormat = '#,##0.00'
    end
    object cdsDetTotalImpostos: TFloatField
      FieldName = 'TotalImpostos'
      DisplayFormat = '#,##0.00'
    end
    object cdsDetprod_qComNFCe: TFloatField
      FieldName = 'prod_qComNFCe'
    end
    object cdsDetprod_vUnComNFCe: TFloatField
      FieldName = 'prod_vUnComNFCe'
    end
    object cdsDetprod_vUnCom4Dec: TFloatField
      FieldName = 'prod_vUnCom4Dec'
      DisplayFormat = '#,##0.0000'
    end
    object cdsDetBase_ICMSST: TFloatField
      FieldName = 'Base_ICMSST'
      DisplayFormat = '#,##0.00'
    end
    object StringField6: TStringField
      FieldName = 'idNFe'
      Size = 255
    end
    object cdsDetprod_genero: TStringField
      FieldName = 'prod_genero'
      Size = 255
    end
    object cdsDetimposto_IPI_clEnq: TStringField
      FieldName = 'imposto_IPI_clEnq'
      Size = 255
    end
    object cdsDetimposto_ISSQN_vBC: TStringField
      FieldName = 'imposto_ISSQN_vBC'
      Size = 255
    end
    object cdsDetimposto_ISSQN_vAliq: TStringField
      FieldName = 'imposto_ISSQN_vAliq'
      Size = 255
    end
    object cdsDetimposto_ISSQN_vISSQN: TFloatField
      FieldName = 'imposto_ISSQN_vISSQN'
      DisplayFormat = '#,##0.00'
    end
    object cdsDetimposto_ISSQN_cMunFG: TStringField
      FieldName = 'imposto_ISSQN_cMunFG'
      Size = 255
    end
    object cdsDetimposto_ISSQN_cListServ: TStringField
      FieldName = 'imposto_ISSQN_cListServ'
      Size = 255
    end
    object cdsDetimposto_IPI_IPITrib_vIPIDevol: TFloatField
      FieldName = 'imposto_IPI_IPITrib_vIPIDevol'
      DisplayFormat = '#,##0.00'
    end
    object cdsDetimposto_IPI_IPIDevol_pIPIDevol: TFloatField
      FieldName = 'imposto_IPI_IPIDevol_pIPIDevol'
      DisplayFormat = '#,##0.00'
    end
    object cdsDetprod_cClassTrib: TStringField
      FieldName = 'prod_cClassTrib'
      Size = 255
    end
    object cdsDetimposto_IBSCBS_vBC: TFloatField
      FieldName = 'imposto_IBSCBS_vBC'
      DisplayFormat = '#,##0.00'
    end
    object cdsDetimposto_IBSCBS_pCBS: TFloatField
      FieldName = 'imposto_IBSCBS_pCBS'
      DisplayFormat = '#,##0.00'
    end
    object cdsDetimposto_IBSCBS_vCBS: TFloatField
      FieldName = 'imposto_IBSCBS_vCBS'
      DisplayFormat = '#,##0.00'
    end
    object cdsDetimposto_IBSCBS_pIBSUF: TFloatField
      FieldName = 'imposto_IBSCBS_pIBSUF'
      DisplayFormat = '#,##0.00'
    end
    object cdsDetimposto_IBSCBS_vIBSUF: TFloatField
      FieldName = 'imposto_IBSCBS_vIBSUF'
      DisplayFormat = '#,##0.00'
    end
    object cdsDetimposto_IBSCBS_pIBSMun: TFloatField
      FieldName = 'imposto_IBSCBS_pIBSMun'
      DisplayFormat = '#,##0.00'
    end
    object cdsDetimposto_IBSCBS_vIBSMun: TFloatField
      FieldName = 'imposto_IBSCBS_vIBSMun'
      DisplayFormat = '#,##0.00'
    end
    object cdsDetimposto_IS_vBCIS: TFloatField
      FieldName = 'imposto_IS_vBCIS'
      DisplayFormat = '#,##0.00'
    end
    object cdsDetimposto_IS_pIS: TFloatField
      FieldName = 'imposto_IS_pIS'
      DisplayFormat = '#,##0.00'
    end
    object cdsDetimposto_IS_vIS: TFloatField
      FieldName = 'imposto_IS_vIS'
      DisplayFormat = '#,##0.00'
    end
  end
  object RvDscProdDI: TRvDataSetConnection
    DataSet = cdsProdDI
  end
  object cdsProdDI: TClientDataSet
    object StringField7: TStringField
      FieldName = 'IdNFe'
      Size = 255
    end
    object cdsProdDIseq: TStringField
      FieldName = 'seq'
      Size = 255
    end
    object cdsProdDInDI: TStringField
      FieldName = 'nDI'
      Size = 255
    end
    object cdsProdDIdDI: TStringField
      FieldName = 'dDI'
      Size = 255
    end
    object cdsProdDIxLocDesemb: TStringField
      FieldName = 'xLocDesemb'
      Size = 255
    end
    object cdsProdDIufDesemb: TStringField
      FieldName = 'ufDesemb'
      Size = 255
    end
    object cdsProdDIdDesemb: TStringField
      FieldName = 'dDesemb'
      Size = 255
    end
    object cdsProdDIcExportador: TStringField
      FieldName = 'cExportador'
      Size = 255
    end
    object cdsProdDIdet: TStringField
      FieldName = 'det'
      Size = 255
    end
  end
  object RvDscProdDIAdi: TRvDataSetConnection
    DataSet = cdsProdDIAdi
  end
  object cdsProdDIAdi: TClientDataSet
    object StringField11: TStringField
      FieldName = 'IdNFe'
      Size = 255
    end
    object cdsProdDIAdinAdicao: TStringField
      FieldName = 'nAdicao'
      Size = 255
    end
    object cdsProdDIAdinSeqAdic: TStringField
      FieldName = 'nSeqAdic'
      Size = 255
    end
    object cdsProdDIAdicFabricante: TStringField
      FieldName = 'cFabricante'
      Size = 255
    end
    object cdsProdDIAdivDescDI: TStringField
      FieldName = 'vDescDI'
      Size = 255
    end
    object cdsProdDIAdidet: TStringField
      FieldName = 'det'
      Size = 255
    end
    object cdsProdDIAdiprodDI: TStringField
      FieldName = 'prodDI'
      Size = 255
    end
    object cdsProdDIAdiseq: TStringField
      FieldName = 'seq'
      Size = 255
    end
  end
  object RvDscProdArma: TRvDataSetConnection
    DataSet = cdsProdArma
  end
  object cdsProdArma: TClientDataSet
    object StringField13: TStringField
      FieldName = 'IdNFe'
      Size = 255
    end
    object cdsProdArmaseq: TStringField
      FieldName = 'seq'
      Size = 255
    end
    object cdsProdArmatpArma: TStringField
      FieldName = 'tpArma'
      Size = 255
    end
    object cdsProdArmanSerie: TStringField
      FieldName = 'nSerie'
      Size = 255
    end
    object cdsProdArmanCano: TStringField
      FieldName = 'nCano'
      Size = 255
    end
    object cdsProdArmafdescr: TStringField
      FieldName = 'fdescr'
      Size = 255
    end
    object cdsProdArmadet: TStringField
      FieldName = 'det'
      Size = 255
    end
  end
  object RvDscProdComb: TRvDataSetConnection
    DataSet = cdsProdComb
  end
  object cdsProdComb: TClientDataSet
    object StringField17: TStringField
      FieldName = 'IdNFe'
      Size = 255
    end
    object StringField19: TStringField
      FieldName = 'seq'
      Size = 255
    end
    object cdsProdCombcProdANP: TStringField
      FieldName = 'cProdANP'
      Size = 255
    end
    object cdsProdCombcODIF: TStringField
      FieldName = 'cODIF'
      Size = 255
    end
    object cdsProdCombqTemp: TStringField
      FieldName = 'qTemp'
      Size = 255
    end
    object cdsProdCombCIDE_qBCProd: TStringField
      FieldName = 'CIDE_qBCProd'
      Size = 255
    end
    object cdsProdCombCIDE_vAliqProd: TStringField
      FieldName = 'CIDE_vAliqProd'
      Size = 255
    end
    object cdsProdCombCIDE_vCIDE: TStringField
      FieldName = 'CIDE_vCIDE'
      Size = 255
    end
    object cdsProdCombICMSComb_vBCICMS: TStringField
      FieldName = 'ICMSComb_vBCICMS'
      Size = 255
    end
    object cdsProdCombICMSComb_vICMS: TStringField
      FieldName = 'ICMSComb_vICMS'
      Size = 255
    end
    object cdsProdCombICMSComb_vBCICMSST: TStringField
      FieldName = 'ICMSComb_vBCICMSST'
      Size = 255
    end
    object cdsProdCombICMSInter_vBCICMSSTDest: TStringField
      FieldName = 'ICMSInter_vBCICMSSTDest'
      Size = 255
    end
    object cdsProdCombICMSInter_vICMSSTDest: TStringField
      FieldName = 'ICMSInter_vICMSSTDest'
      Size = 255
    end
    object cdsProdCombICMSCons_vBCICMSSTCons: TStringField
      FieldName = 'ICMSCons_vBCICMSSTCons'
      Size = 255
    end
    object cdsProdCombICMSCons_vICMSSTCons: TStringField
      FieldName = 'ICMSCons_vICMSSTCons'
      Size = 255
    end
    object cdsProdCombICMSCons_uFCons: TStringField
      FieldName = 'ICMSCons_uFCons'
      Size = 255
    end
    object cdsProdCombdet: TStringField
      FieldName = 'det'
      Size = 255
    end
    object cdsProdCombICMSComb_vICMSST: TStringField
      FieldName = 'ICMSComb_vICMSST'
      Size = 255
    end
  end
  object RvDscProdMed: TRvDataSetConnection
    DataSet = cdsProdMed
  end
  object cdsProdMed: TClientDataSet
    object StringField20: TStringField
      FieldName = 'IdNFe'
      Size = 255
    end
    object StringField22: TStringField
      FieldName = 'seq'
      Size = 255
    end
    object cdsProdMednLote: TStringField
      FieldName = 'nLote'
      Size = 255
    end
    object cdsProdMedqLote: TStringField
      FieldName = 'qLote'
      Size = 255
    end
    object cdsProdMeddFab: TStringField
      FieldName = 'dFab'
      Size = 255
    end
    object cdsProdMeddVal: TStringField
      FieldName = 'dVal'
      Size = 255
    end
    object cdsProdMedvPMC: TStringField
      FieldName = 'vPMC'
      Size = 255
    end
    object cdsProdMeddet: TStringField
      FieldName = 'det'
      Size = 255
    end
  end
  object RvDscProdVeicProd: TRvDataSetConnection
    DataSet = cdsProdVeicProd
  end
  object cdsProdVeicProd: TClientDataSet
    object StringField23: TStringField
      FieldName = 'IdNFe'
      Size = 255
    end
    object StringField25: TStringField
      FieldName = 'seq'
      Size = 255
    end
    object cdsProdVeicProdtpOp: TStringField
      FieldName = 'tpOp'
      Size = 255
    end
    object cdsProdVeicProdchassi: TStringField
      FieldName = 'chassi'
      Size = 255
    end
    object cdsProdVeicProdcCor: TStringField
      FieldName = 'cCor'
      Size = 255
    end
    object cdsProdVeicProdxCor: TStringField
      FieldName = 'xCor'
      Size = 255
    end
    object cdsProdVeicProdpot: TStringField
      FieldName = 'pot'
      Size = 255
    end
    object cdsProdVeicProdcM3: TStringField
      FieldName = 'cM3'
      Size = 255
    end
    object cdsProdVeicProdpesoL: TStringField
      FieldName = 'pesoL'
      Size = 255
    end
    object cdsProdVeicProdpesoB: TStringField
      FieldName = 'pesoB'
      Size = 255
    end
    object cdsProdVeicProdnSerie: TStringField
      FieldName = 'nSerie'
      Size = 255
    end
    object cdsProdVeicProdtpComb: TStringField
      FieldName = 'tpComb'
      Size = 255
    end
    object cdsProdVeicProdnMotor: TStringField
      FieldName = 'nMotor'
      Size = 255
    end
    object cdsProdVeicProdcMKG: TStringField
      FieldName = 'cMKG'
      Size = 255
    end
    object cdsProdVeicProddist: TStringField
      FieldName = 'dist'
      Size = 255
    end
    object cdsProdVeicProdRENAVAM: TStringField
      FieldName = 'RENAVAM'
      Size = 255
    end
    object cdsProdVeicProdanoMod: TStringField
      FieldName = 'anoMod'
      Size = 255
    end
    object cdsProdVeicProdanoFab: TStringField
      FieldName = 'anoFab'
      Size = 255
    end
    object cdsProdVeicProdtpPint: TStringField
      FieldName = 'tpPint'
      Size = 255
    end
    object cdsProdVeicProdtpVeic: TStringField
      FieldName = 'tpVeic'
      Size = 255
    end
    object cdsProdVeicProdespVeic: TStringField
      FieldName = 'espVeic'
      Size = 255
    end
    object cdsProdVeicProdvIN: TStringField
      FieldName = 'vIN'
      Size = 255
    end
    object cdsProdVeicProdcondVeic: TStringField
      FieldName = 'condVeic'
      Size = 255
    end
    object cdsProdVeicProdcMod: TStringField
      FieldName = 'cMod'
      Size = 255
    end
    object cdsProdVeicProddet: TStringField
      FieldName = 'det'
      Size = 255
    end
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
  object RvDscPag: TRvDataSetConnection
    DataSet = cdsPag
  end
  object cdsPag: TClientDataSet
    object StringField8: TStringField
      FieldName = 'IdNFe'
      Size = 255
    end
    object cdsPagcard_CNPJ: TStringField
      FieldName = 'card_CNPJ'
      Size = 255
    end
    object cdsPagcard_cAut: TStringField
      FieldName = 'card_cAut'
      Size = 255
    end
    object cdsPagtPag: TStringField
      FieldName = 'tPag'
      Size = 255
    end
    object cdsPagcard_tBand: TStringField
      FieldName = 'card_tBand'
      Size = 255
    end
    object cdsPagvPag: TFloatField
      FieldName = 'vPag'
      DisplayFormat = '#,##0.00'
    end
  end
  object RvDscObsDup: TRvDataSetConnection
    DataSet = cdsObsDup
  end
  object cdsObsDup: TClientDataSet
    object StringField12: TStringField
      FieldName = 'IdNFe'
      Size = 255
    end
    object StringField16: TStringField
      FieldName = 'seq'
      Size = 255
    end
    object StringField18: TStringField
      FieldName = 'xCampo'
      Size = 255
    end
    object StringField21: TStringField
      FieldName = 'xTexto'
      Size = 5000
    end
  end
  object cdsDet2: TClientDataSet
    object StringField24: TStringField
      FieldName = 'idNFe'
      Size = 255
    end
    object StringField26: TStringField
      FieldName = 'seq'
      Size = 255
    end
    object StringField27: TStringField
      FieldName = 'nItem'
      Size = 255
    end
    object StringField28: TStringField
      FieldName = 'infAdProd'
      Size = 5000
    end
    object StringField29: TStringField
      FieldName = 'prod_cProd'
      Size = 255
    end
    object StringField30: TStringField
      FieldName = 'prod_CEAN'
      Size = 255
    end
    object StringField31: TStringField
      FieldName = 'prod_xProd'
      Size = 120
    end
    object StringField32: TStringField
      FieldName = 'prod_nCM'
      Size = 255
    end
    object StringField33: TStringField
      FieldName = 'prod_EXTIPI'
      Size = 255
    end
    object StringField34: TStringField
      FieldName = 'prod_CFOP'
      Size = 255
    end
    object StringField35: TStringField
      FieldName = 'prod_uCom'
      Size = 255
    end
    object StringField36: TStringField
      FieldName = 'prod_CEANTrib'
      Size = 255
    end
    object FloatField1: TFloatField
      FieldName = 'TotalImpostos'
      DisplayFormat = '#,##0.00'
    end
    object FloatField2: TFloatField
      FieldName = 'prod_qCom'
    end
    object FloatField3: TFloatField
      FieldName = 'prod_qComNFCe'
    end
    object FloatField4: TFloatField
      FieldName = 'prod_vUnCom'
    end
    object FloatField5: TFloatField
      FieldName = 'prod_vUnCom4Dec'
      DisplayFormat = '#,##0.0000'
    end
    object FloatField6: TFloatField
      FieldName = 'prod_vUnComNFCe'
    end
    object StringField37: TStringField
      FieldName = 'prod_uTrib'
      Size = 255
    end
    object StringField38: TStringField
      FieldName = 'prod_vFrete'
      Size = 255
    end
    object FloatField7: TFloatField
      FieldName = 'prod_vProd'
      DisplayFormat = '#,##0.00'
    end
    object FloatField8: TFloatField
      FieldName = 'prod_qTrib'
    end
    object StringField39: TStringField
      FieldName = 'imposto_ICMS_ICMS00_orig'
      Size = 255
    end
    object FloatField9: TFloatField
      FieldName = 'prod_vUnTrib'
    end
    object FloatField10: TFloatField
      FieldName = 'prod_vSeg'
      DisplayFormat = '#,##0.00'
    end
    object StringField40: TStringField
      FieldName = 'imposto_ICMS_ICMS00_cST'
      Size = 255
    end
    object StringField41: TStringField
      FieldName = 'imposto_ICMS_ICMS00_modBC'
      Size = 255
    end
    object StringField42: TStringField
      FieldName = 'imposto_ICMS_ICMS00_vBC'
      Size = 255
    end
    object StringField43: TStringField
      FieldName = 'imposto_ICMS_ICMS00_pICMS'
      Size = 255
    end
    object StringField44: TStringField
      FieldName = 'imposto_ICMS_ICMS00_vICMS'
      Size = 255
    end
    object StringField45: TStringField
      FieldName = 'Base_ICMS'
      Size = 255
    end
    object StringField46: TStringField
      FieldName = 'Valor_ICMS'
      Size = 255
    end
    object StringField47: TStringField
      FieldName = 'Aliq_ICMS'
      Size = 255
    end
    object StringField48: TStringField
      FieldName = 'CST_ICMS'
      Size = 255
    end
    object StringField49: TStringField
      FieldName = 'Orig_ICMS'
      Size = 255
    end
    object StringField50: TStringField
      FieldName = 'Valor_ICMSST'
      Size = 255
    end
    object StringField51: TStringField
      FieldName = 'imposto_ICMS_ICMS10_orig'
      Size = 255
    end
    object StringField52: TStringField
      FieldName = 'imposto_ICMS_ICMS10_cST'
      Size = 255
    end
    object StringField53: TStringField
      FieldName = 'imposto_ICMS_ICMS10_modBC'
      Size = 255
    end
    object StringField54: TStringField
      FieldName = 'imposto_ICMS_ICMS10_vBC'
      Size = 255
    end
    object StringField55: TStringField
      FieldName = 'imposto_ICMS_ICMS10_pICMS'
      Size = 255
    end
    object StringField56: TStringField
      FieldName = 'imposto_ICMS_ICMS10_vICMS'
      Size = 255
    end
    object StringField57: TStringField
      FieldName = 'imposto_ICMS_ICMS10_modBCST'
      Size = 255
    end
    object StringField58: TStringField
      FieldName = 'imposto_ICMS_ICMS10_pMVAST'
      Size = 255
    end
    object StringField59: TStringField
      FieldName = 'imposto_ICMS_ICMS10_pRedBCST'
      Size = 255
    end
    object StringField60: TStringField
      FieldName = 'imposto_ICMS_ICMS10_vBCST'
      Size = 255
    end
    object StringField61: TStringField
      FieldName = 'imposto_ICMS_ICMS10_pICMSST'
      Size = 255
    end
    object StringField62: TStringField
      FieldName = 'imposto_ICMS_ICMS10_vICMSST'
      Size = 255
    end
    object StringField63: TStringField
      FieldName = 'imposto_ICMS_ICMS20_orig'
      Size = 255
    end
    object StringField64: TStringField
      FieldName = 'imposto_ICMS_ICMS20_cST'
      Size = 255
    end
    object StringField65: TStringField
      FieldName = 'imposto_ICMS_ICMS20_modBC'
      Size = 255
    end
    object StringField66: TStringField
      FieldName = 'imposto_ICMS_ICMS20_pRedBC'
      Size = 255
    end
    object StringField67: TStringField
      FieldName = 'imposto_ICMS_ICMS20_vBC'
      Size = 255
    end
    object StringField68: TStringField
      FieldName = 'imposto_ICMS_ICMS20_pICMS'
      Size = 255
    end
    object StringField69: TStringField
      FieldName = 'imposto_ICMS_ICMS20_vICMS'
      Size = 255
    end
    object StringField70: TStringField
      FieldName = 'imposto_ICMS_ICMS30_orig'
      Size = 255
    end
    object StringField71: TStringField
      FieldName = 'imposto_ICMS_ICMS30_cST'
      Size = 255
    end
    object StringField72: TStringField
      FieldName = 'imposto_ICMS_ICMS30_modBCST'
      Size = 255
    end
    object StringField73: TStringField
      FieldName = 'imposto_ICMS_ICMS30_pMVAST'
      Size = 255
    end
    object StringField74: TStringField
      FieldName = 'imposto_ICMS_ICMS30_pRedBCST'
      Size = 255
    end
    object StringField75: TStringField
      FieldName = 'imposto_ICMS_ICMS30_vBCST'
      Size = 255
    end
    object StringField76: TStringField
      FieldName = 'imposto_ICMS_ICMS30_pICMSST'
      Size = 255
    end
    object StringField77: TStringField
      FieldName = 'imposto_ICMS_ICMS30_vICMSST'
      Size = 255
    end
    object StringField78: TStringField
      FieldName = 'imposto_ICMS_ICMS40_orig'
      Size = 255
    end
    object StringField79: TStringField
      FieldName = 'imposto_ICMS_ICMS40_cST'
      Size = 255
    end
    object StringField80: TStringField
      FieldName = 'imposto_ICMS_ICMS51_orig'
      Size = 255
    end
    object StringField81: TStringField
      FieldName = 'imposto_ICMS_ICMS51_cST'
      Size = 255
    end
    object StringField82: TStringField
      FieldName = 'imposto_ICMS_ICMS51_modBC'
      Size = 255
    end
    object StringField83: TStringField
      FieldName = 'imposto_ICMS_ICMS51_pRedBC'
      Size = 255
    end
    object StringField84: TStringField
      FieldName = 'imposto_ICMS_ICMS51_vBC'
      Size = 255
    end
    object StringField85: TStringField
      FieldName = 'imposto_ICMS_ICMS51_pICMS'
      Size = 255
    end
    object StringField86: TStringField
      FieldName = 'imposto_ICMS_ICMS51_vICMS'
      Size = 255
    end
    object StringField87: TStringField
      FieldName = 'imposto_ICMS_ICMS60_orig'
      Size = 255
    end
    object StringField88: TStringField
      FieldName = 'imposto_ICMS_ICMS60_cST'
      Size = 255
    end
    object StringField89: TStringField
      FieldName = 'imposto_ICMS_ICMS60_vBCST'
      Size = 255
    end
    object StringField90: TStringField
      FieldName = 'imposto_ICMS_ICMS60_vICMSST'
      Size = 255
    end
    object StringField91: TStringField
      FieldName = 'imposto_ICMS_ICMS70_orig'
      Size = 255
    end
    object StringField92: TStringField
      FieldName = 'imposto_ICMS_ICMS70_cST'
      Size = 255
    end
    object StringField93: TStringField
      FieldName = 'imposto_ICMS_ICMS70_modBC'
      Size = 255
    end
    object StringField94: TStringField
      FieldName = 'imposto_ICMS_ICMS70_pRedBC'
      Size = 255
    end
    object StringField95: TStringField
      FieldName = 'imposto_ICMS_ICMS70_vBC'
      Size = 255
    end
    object StringField96: TStringField
      FieldName = 'imposto_ICMS_ICMS70_pICMS'
      Size = 255
    end
    object StringField97: TStringField
      FieldName = 'imposto_ICMS_ICMS70_vICMS'
      Size = 255
    end
    object StringField98: TStringField
      FieldName = 'imposto_ICMS_ICMS70_modBCST'
      Size = 255
    end
    object StringField99: TStringField
      FieldName = 'imposto_ICMS_ICMS70_pMVAST'
      Size = 255
    end
    object StringField100: TStringField
      FieldName = 'imposto_ICMS_ICMS70_pRedBCST'
      Size = 255
    end
    object StringField101: TStringField
      FieldName = 'imposto_ICMS_ICMS70_vBCST'
      Size = 255
    end
    object StringField102: TStringField
      FieldName = 'imposto_ICMS_ICMS70_pICMSST'
      Size = 255
    end
    object StringField103: TStringField
      FieldName = 'imposto_ICMS_ICMS70_vICMSST'
      Size = 255
    end
    object StringField104: TStringField
      FieldName = 'imposto_ICMS_ICMS90_orig'
      Size = 255
    end
    object StringField105: TStringField
      FieldName = 'imposto_ICMS_ICMS90_cST'
      Size = 255
    end
    object StringField106: TStringField
      FieldName = 'imposto_ICMS_ICMS90_modBC'
      Size = 255
    end
    object StringField107: TStringField
      FieldName = 'imposto_ICMS_ICMS90_vBC'
      Size = 255
    end
    object StringField108: TStringField
      FieldName = 'imposto_ICMS_ICMS90_pRedBC'
      Size = 255
    end
    object StringField109: TStringField
      FieldName = 'imposto_ICMS_ICMS90_pICMS'
      Size = 255
    end
    object StringField110: TStringField
      FieldName = 'imposto_ICMS_ICMS90_vICMS'
      Size = 255
    end
    object StringField111: TStringField
      FieldName = 'imposto_ICMS_ICMS90_modBCST'
      Size = 255
    end
    object StringField112: TStringField
      FieldName = 'imposto_ICMS_ICMS90_pMVAST'
      Size = 255
    end
    object StringField113: TStringField
      FieldName = 'imposto_ICMS_ICMS90_pRedBCST'
      Size = 255
    end
    object StringField114: TStringField
      FieldName = 'imposto_ICMS_ICMS90_vBCST'
      Size = 255
    end
    object StringField115: TStringField
      FieldName = 'imposto_ICMS_ICMS90_pICMSST'
      Size = 255
    end
    object StringField116: TStringField
      FieldName = 'imposto_ICMS_ICMS90_vICMSST'
      Size = 255
    end
    object StringField117: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_orig'
      Size = 255
    end
    object StringField118: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_cST'
      Size = 255
    end
    object StringField119: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_modBC'
      Size = 255
    end
    object StringField120: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_vBC'
      Size = 255
    end
    object StringField121: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_pRedBC'
      Size = 255
    end
    object StringField122: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_pICMS'
      Size = 255
    end
    object StringField123: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_vICMS'
      Size = 255
    end
    object StringField124: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_modBCST'
      Size = 255
    end
    object StringField125: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_pMVAST'
      Size = 255
    end
    object StringField126: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_pRedBCST'
      Size = 255
    end
    object StringField127: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_vBCST'
      Size = 255
    end
    object StringField128: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_pICMSST'
      Size = 255
    end
    object StringField129: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_vICMSST'
      Size = 255
    end
    object StringField130: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_pBCOp'
      Size = 255
    end
    object StringField131: TStringField
      FieldName = 'imposto_ICMS_ICMSPart_UFST'
      Size = 255
    end
    object StringField132: TStringField
      FieldName = 'imposto_ICMS_ICMSST_orig'
      Size = 255
    end
    object StringField133: TStringField
      FieldName = 'imposto_ICMS_ICMSST_cST'
      Size = 255
    end
    object StringField134: TStringField
      FieldName = 'imposto_ICMS_ICMSST_vBCSTRet'
      Size = 255
    end
    object StringField135: TStringField
      FieldName = 'imposto_ICMS_ICMSST_vICMSSTRet'
      Size = 255
    end
    object StringField136: TStringField
      FieldName = 'imposto_ICMS_ICMSST_vBCSTDest'
      Size = 255
    end
    object StringField137: TStringField
      FieldName = 'imposto_ICMS_ICMSST_vICMSSTDest'
      Size = 255
    end
    object StringField138: TStringField
      FieldName = 'imposto_ICMS_ICMSSN101_orig'
      Size = 255
    end
    object StringField139: TStringField
      FieldName = 'imposto_ICMS_ICMSSN101_cSOSN'
      Size = 255
    end
    object StringField140: TStringField
      FieldName = 'imposto_ICMS_ICMSSN101_pCredSN'
      Size = 255
    end
    object StringField141: TStringField
      FieldName = 'imposto_ICMS_ICMSSN101_vCredICM'
      Size = 255
    end
    object StringField142: TStringField
      FieldName = 'imposto_ICMS_ICMSSN102_orig'
      Size = 255
    end
    object StringField143: TStringField
      FieldName = 'imposto_ICMS_ICMSSN102_cSOSN'
      Size = 255
    end
    object StringField144: TStringField
      FieldName = 'imposto_ICMS_ICMSSN201_orig'
      Size = 255
    end
    object StringField145: TStringField
      FieldName = 'imposto_ICMS_ICMSSN201_cSOSN'
      Size = 255
    end
    object StringField146: TStringField
      FieldName = 'imposto_ICMS_ICMSSN201_modBCST'
      Size = 255
    end
    object StringField147: TStringField
      FieldName = 'imposto_ICMS_ICMSSN201_pMVAST'
      Size = 255
    end
    object StringField148: TStringField
      FieldName = 'imposto_ICMS_ICMSSN201_pRedBCST'
      Size = 255
    end
    object StringField149: TStringField
      FieldName = 'imposto_ICMS_ICMSSN201_vBCST'
      Size = 255
    end
    object StringField150: TStringField
      FieldName = 'imposto_ICMS_ICMSSN201_pICMSST'
      Size = 255
    end
    object StringField151: TStringField
      FieldName = 'imposto_ICMS_ICMSSN201_vICMSST'
      Size = 255
    end
    object StringField152: TStringField
      FieldName = 'imposto_ICMS_ICMSSN201_pCredSN'
      Size = 255
    end
    object StringField153: TStringField
      FieldName = 'imposto_ICMS_ICMSSN201_vCredICM'
      Size = 255
    end
    object StringField154: TStringField
      FieldName = 'imposto_ICMS_ICMSSN202_orig'
      Size = 255
    end
    object StringField155: TStringField
      FieldName = 'imposto_ICMS_ICMSSN202_cSOSN'
      Size = 255
    end
    object StringField156: TStringField
      FieldName = 'imposto_ICMS_ICMSSN202_modBCST'
      Size = 255
    end
    object StringField157: TStringField
      FieldName = 'imposto_ICMS_ICMSSN202_pMVAST'
      Size = 255
    end
    object StringField158: TStringField
      FieldName = 'imposto_ICMS_ICMSSN202_pRedBCST'
      Size = 255
    end
    object StringField159: TStringField
      FieldName = 'imposto_ICMS_ICMSSN202_vBCST'
      Size = 255
    end
    object StringField160: TStringField
      FieldName = 'imposto_ICMS_ICMSSN202_pICMSST'
      Size = 255
    end
    object StringField161: TStringField
      FieldName = 'imposto_ICMS_ICMSSN202_vICMSST'
      Size = 255
    end
    object StringField162: TStringField
      FieldName = 'imposto_ICMS_ICMSSN500_orig'
      Size = 255
    end
    object StringField163: TStringField
      FieldName = 'imposto_ICMS_ICMSSN500_cSOSN'
      Size = 255
    end
    object StringField164: TStringField
      FieldName = 'imposto_ICMS_ICMSSN500_vBCSTRet'
      Size = 255
    end
    object StringField165: TStringField
      FieldName = 'imposto_ICMS_ICMSSN500_vICMSST'
      Size = 255
    end
    object StringField166: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_orig'
      Size = 255
    end
    object StringField167: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_cSOSN'
      Size = 255
    end
    object StringField168: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_modBC'
      Size = 255
    end
    object StringField169: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_vBC'
      Size = 255
    end
    object StringField170: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_pRedBC'
      Size = 255
    end
    object StringField171: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_pICMS'
      Size = 255
    end
    object StringField172: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_vICMS'
      Size = 255
    end
    object StringField173: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_modBCST'
      Size = 255
    end
    object StringField174: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_pMVAST'
      Size = 255
    end
    object StringField175: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_pRedBCST'
      Size = 255
    end
    object StringField176: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_vBCST'
      Size = 255
    end
    object StringField177: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_pICMSST'
      Size = 255
    end
    object StringField178: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_vICMSST'
      Size = 255
    end
    object StringField179: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_pCredSN'
      Size = 255
    end
    object StringField180: TStringField
      FieldName = 'imposto_ICMS_ICMSSN900_vCredICM'
      Size = 255
    end
    object StringField181: TStringField
      FieldName = 'imposto_IPI_cNPJProd'
      Size = 255
    end
    object StringField182: TStringField
      FieldName = 'imposto_IPI_cSelo'
      Size = 255
    end
    object StringField183: TStringField
      FieldName = 'imposto_IPI_qSelo'
      Size = 255
    end
    object StringField184: TStringField
      FieldName = 'imposto_IPI_cEnq'
      Size = 255
    end
    object StringField185: TStringField
      FieldName = 'imposto_IPI_IPINT_cST'
      Size = 255
    end
    object FloatField11: TFloatField
      FieldName = 'prod_vDesc'
      DisplayFormat = '#,##0.00'
    end
    object FloatField12: TFloatField
      FieldName = 'imposto_IPI_IPITrib_cST'
      DisplayFormat = '#,##0.00'
    end
    object StringField186: TStringField
      FieldName = 'imposto_IPI_IPITrib_vBC'
      Size = 255
    end
    object StringField187: TStringField
      FieldName = 'imposto_IPI_IPITrib_qUnid'
      Size = 255
    end
    object StringField188: TStringField
      FieldName = 'imposto_IPI_IPITrib_vUnid'
      Size = 255
    end
    object StringField189: TStringField
      FieldName = 'imposto_IPI_IPITrib_pIPI'
      Size = 255
    end
    object StringField190: TStringField
      FieldName = 'imposto_IPI_IPITrib_vIPI'
      Size = 255
    end
    object StringField191: TStringField
      FieldName = 'imposto_II_vBC'
      Size = 255
    end
    object StringField192: TStringField
      FieldName = 'imposto_II_vDespAdu'
      Size = 255
    end
    object StringField193: TStringField
      FieldName = 'imposto_II_vII'
      Size = 255
    end
    object StringField194: TStringField
      FieldName = 'imposto_II_vIOF'
      Size = 255
    end
    object StringField195: TStringField
      FieldName = 'imposto_PIS_PISAliq_cST'
      Size = 255
    end
    object StringField196: TStringField
      FieldName = 'imposto_PIS_PISAliq_vBC'
      Size = 255
    end
    object StringField197: TStringField
      FieldName = 'imposto_PIS_PISAliq_pPIS'
      Size = 255
    end
    object StringField198: TStringField
      FieldName = 'imposto_PIS_PISAliq_vPIS'
      Size = 255
    end
    object StringField199: TStringField
      FieldName = 'Valor_PIS'
      Size = 255
    end
    object StringField200: TStringField
      FieldName = 'imposto_PIS_PISNT_cST'
      Size = 255
    end
    object StringField201: TStringField
      FieldName = 'imposto_PIS_PISOutr_cST'
      Size = 255
    end
    object StringField202: TStringField
      FieldName = 'imposto_PIS_PISOutr_pPIS'
      Size = 255
    end
    object StringField203: TStringField
      FieldName = 'imposto_PIS_PISOutr_qBCProd'
      Size = 255
    end
    object StringField204: TStringField
      FieldName = 'imposto_PIS_PISOutr_vAliqProd'
      Size = 255
    end
    object StringField205: TStringField
      FieldName = 'imposto_PIS_PISOutr_vBC'
      Size = 255
    end
    object StringField206: TStringField
      FieldName = 'imposto_PIS_PISOutr_vPIS'
      Size = 255
    end
    object StringField207: TStringField
      FieldName = 'imposto_PIS_PISQtde_cST'
      Size = 255
    end
    object StringField208: TStringField
      FieldName = 'imposto_PIS_PISQtde_qBCProd'
      Size = 255
    end
    object StringField209: TStringField
      FieldName = 'imposto_PIS_PISQtde_vAliqProd'
      Size = 255
    end
    object StringField210: TStringField
      FieldName = 'imposto_PIS_PISQtde_vPIS'
      Size = 255
    end
    object StringField211: TStringField
      FieldName = 'imposto_PISST_pPIS'
      Size = 255
    end
    object StringField212: TStringField
      FieldName = 'imposto_PISST_qBCProd'
      Size = 255
    end
    object StringField213: TStringField
      FieldName = 'imposto_PISST_vAliqProd'
      Size = 255
    end
    object StringField214: TStringField
      FieldName = 'imposto_PISST_vBC'
      Size = 255
    end
    object StringField215: TStringField
      FieldName = 'imposto_PISST_vPIS'
      Size = 255
    end
    object StringField216: TStringField
      FieldName = 'imposto_COFINS_COFINSAliq_cST'
      Size = 255
    end
    object StringField217: TStringField
      FieldName = 'imposto_COFINS_COFINSAliq_vBC'
      Size = 255
    end
    object StringField218: TStringField
      FieldName = 'imposto_COFINS_COFINSAliq_pCOF'
      Size = 255
    end
    object StringField219: TStringField
      FieldName = 'imposto_COFINS_COFINSAliq_vCOF'
      Size = 255
    end
    object StringField220: TStringField
      FieldName = 'Valor_COFINS'
      Size = 255
    end
    object StringField221: TStringField
      FieldName = 'imposto_COFINS_COFINSNT_cST'
      Size = 255
    end
    object StringField222: TStringField
      FieldName = 'imposto_COFINS_COFINSOutr_cST'
      Size = 255
    end
    object StringField223: TStringField
      FieldName = 'imposto_COFINS_COFINSOutr_pCOF'
      Size = 255
    end
    object StringField224: TStringField
      FieldName = 'imposto_COFINS_COFINSOutr_qBCP'
      Size = 255
    end
    object StringField225: TStringField
      FieldName = 'imposto_COFINS_COFINSOutr_vAliq'
      Size = 255
    end
    object StringField226: TStringField
      FieldName = 'imposto_COFINS_COFINSOutr_vBC'
      Size = 255
    end
    object StringField227: TStringField
      FieldName = 'imposto_COFINS_COFINSOutr_vCOF'
      Size = 255
    end
    object StringField228: TStringField
      FieldName = 'imposto_COFINS_COFINSQtde_cST'
      Size = 255
    end
    object StringField229: TStringField
      FieldName = 'imposto_COFINS_COFINSQtde_qBCP'
      Size = 255
    end
    object StringField230: TStringField
      FieldName = 'imposto_COFINS_COFINSQtde_vAliq'
      Size = 255
    end
    object StringField231: TStringField
      FieldName = 'imposto_COFINS_COFINSQtde_vCOF'
      Size = 255
    end
    object FloatField13: TFloatField
      FieldName = 'imposto_COFINS_COFINSST_pCOFINS'
      DisplayFormat = '#,##0.00'
    end
    object StringField232: TStringField
      FieldName = 'imposto_COFINS_COFINSST_qBCProd'
      Size = 255
    end
    object StringField233: TStringField
      FieldName = 'imposto_COFINS_COFINSST_vAliq'
      Size = 255
    end
    object FloatField14: TFloatField
      FieldName = 'imposto_COFINS_COFINSST_vBC'
      DisplayFormat = '#,##0.00'
    end
    object FloatField15: TFloatField
      FieldName = 'imposto_COFINS_COFINSST_vCOFINS'
      DisplayFormat = '#,##0.00'
    end
    object FloatField16: TFloatField
      FieldName = 'FloatField16'
      DisplayFormat = '#,##0.00'
    end
    object StringField234: TStringField
      FieldName = 'StringField234'
      Size = 255
    end
    object StringField235: TStringField
      FieldName = 'StringField235'
      Size = 255
    end
    object FloatField17: TFloatField
      FieldName = 'FloatField17'
      DisplayFormat = '#,##0.00'
    end
    object FloatField18: TFloatField
      FieldName = 'FloatField18'
      DisplayFormat = '#,##0.00'
    end
    object FloatField19: TFloatField
      FieldName = 'FloatField19'
      DisplayFormat = '#,##0.00'
    end
    object FloatField20: TFloatField
      FieldName = 'FloatField20'
      DisplayFormat = '#,##0.00'
    end
  end
  object RvDscDet2: TRvDataSetConnection
    DataSet = cdsDet2
  end
end
