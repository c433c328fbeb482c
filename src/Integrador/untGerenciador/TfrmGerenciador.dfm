object frmGerenciador: TfrmGerenciador
  Left = 300
  Top = 150
  BorderStyle = bsSingle
  Caption = 'Gerenciador Integrador NFe'
  ClientHeight = 470
  ClientWidth = 690
  Color = 6697728
  Font.Color = clWhite
  Font.Height = -11
  Font.Name = 'Tahoma'
  Position = poScreenCenter
  OnMouseEnter = FormMouseEnter
  object Label1: TLabel
    Left = 16
    Top = 12
    Width = 400
    Height = 24
    AutoSize = False
    Caption = 'Gerenciador de NFe'
    Font.Color = clWhite
    Font.Height = -19
    Font.Style = [fsBold]
    ParentColor = True
  end
  object pnlEnviar: TPanel
    Left = 10
    Top = 48
    Width = 220
    Height = 70
    BevelOuter = bvNone
    Color = 6697728
    Cursor = crHandPoint
    OnClick = pnlEnviarClick
    OnMouseEnter = pnlEnviarMouseEnter
    object Image1: TImage
      Left = 4
      Top = 8
      Width = 32
      Height = 32
      Stretch = True
      OnClick = pnlEnviarClick
    end
    object Label2: TLabel
      Left = 44
      Top = 8
      Width = 172
      Height = 18
      AutoSize = False
      Caption = 'Enviar NFe'
      Font.Color = clWhite
      Font.Style = [fsBold]
      ParentColor = True
      OnClick = pnlEnviarClick
      OnMouseEnter = pnlEnviarMouseEnter
    end
    object Label11: TLabel
      Left = 44
      Top = 30
      Width = 172
      Height = 30
      AutoSize = False
      Caption = 'Envio dos lotes da pasta de remessa'
      Font.Color = clWhite
      WordWrap = True
      ParentColor = True
      OnClick = pnlEnviarClick
      OnMouseEnter = pnlEnviarMouseEnter
    end
  end
  object pnlCancelar: TPanel
    Left = 236
    Top = 48
    Width = 220
    Height = 70
    BevelOuter = bvNone
    Color = 6697728
    Cursor = crHandPoint
    OnClick = pnlCancelarClick
    OnMouseEnter = pnlEnviarMouseEnter
    object Image3: TImage
      Left = 4
      Top = 8
      Width = 32
      Height = 32
      Stretch = True
      OnClick = pnlCancelarClick
    end
    object Label4: TLabel
      Left = 44
      Top = 8
      Width = 172
      Height = 18
      AutoSize = False
      Caption = 'Cancelar NFe'
      Font.Color = clWhite
      Font.Style = [fsBold]
      ParentColor = True
      OnClick = pnlCancelarClick
      OnMouseEnter = pnlEnviarMouseEnter
    end
    object Label12: TLabel
      Left = 44
      Top = 30
      Width = 172
      Height = 30
      AutoSize = False
      Caption = 'Cancelamento de uma NFe autorizada'
      Font.Color = clWhite
      WordWrap = True
      ParentColor = True
      OnClick = pnlCancelarClick
      OnMouseEnter = pnlEnviarMouseEnter
    end
  end
  object pnlInutilizar: TPanel
    Left = 462
    Top = 48
    Width = 220
    Height = 70
    BevelOuter = bvNone
    Color = 6697728
    Cursor = crHandPoint
    OnClick = pnlInutilizarClick
    OnMouseEnter = pnlEnviarMouseEnter
    object Image4: TImage
      Left = 4
      Top = 8
      Width = 32
      Height = 32
      Stretch = True
      OnClick = pnlInutilizarClick
    end
    object Label5: TLabel
      Left = 44
      Top = 8
      Width = 172
      Height = 18
      AutoSize = False
      Caption = 'Inutilizar numeração'
      Font.Color = clWhite
      Font.Style = [fsBold]
      ParentColor = True
      OnClick = pnlInutilizarClick
      OnMouseEnter = pnlEnviarMouseEnter
    end
    object Label13: TLabel
      Left = 44
      Top = 30
      Width = 172
      Height = 30
      AutoSize = False
      Caption = 'Inutilização de uma faixa de números'
      Font.Color = clWhite
      WordWrap = True
      ParentColor = True
      OnClick = pnlInutilizarClick
      OnMouseEnter = pnlEnviarMouseEnter
    end
  end
  object pnlConsultar: TPanel
    Left = 10
    Top = 124
    Width = 220
    Height = 70
    BevelOuter = bvNone
    Color = 6697728
    Cursor = crHandPoint
    OnMouseEnter = pnlEnviarMouseEnter
    object Image5: TImage
      Left = 4
      Top = 8
      Width = 32
      Height = 32
      Stretch = True
    end
    object Label6: TLabel
      Left = 44
      Top = 8
      Width = 172
      Height = 18
      AutoSize = False
      Caption = 'Consultar NFe'
      Font.Color = clWhite
      Font.Style = [fsBold]
      ParentColor = True
      OnMouseEnter = pnlEnviarMouseEnter
    end
    object Label14: TLabel
      Left = 44
      Top = 30
      Width = 172
      Height = 30
      AutoSize = False
      Caption = 'Consulta da situação de uma NFe'
      Font.Color = clWhite
      WordWrap = True
      ParentColor = True
      OnMouseEnter = pnlEnviarMouseEnter
    end
  end
  object pnlDanfe: TPanel
    Left = 236
    Top = 124
    Width = 220
    Height = 70
    BevelOuter = bvNone
    Color = 6697728
    Cursor = crHandPoint
    OnClick = pnlDanfeClick
    OnMouseEnter = pnlEnviarMouseEnter
    object Image6: TImage
      Left = 4
      Top = 8
      Width = 32
      Height = 32
      Stretch = True
      OnClick = pnlDanfeClick
    end
    object Label7: TLabel
      Left = 44
      Top = 8
      Width = 172
      Height = 18
      AutoSize = False
      Caption = 'Imprimir DANFE'
      Font.Color = clWhite
      Font.Style = [fsBold]
      ParentColor = True
      OnClick = pnlDanfeClick
      OnMouseEnter = pnlEnviarMouseEnter
    end
    object Label15: TLabel
      Left = 44
      Top = 30
      Width = 172
      Height = 30
      AutoSize = False
      Caption = 'Impressão do DANFE de uma NFe'
      Font.Color = clWhite
      WordWrap = True
      ParentColor = True
      OnClick = pnlDanfeClick
      OnMouseEnter = pnlEnviarMouseEnter
    end
  end
  object pnlEmail: TPanel
    Left = 462
    Top = 124
    Width = 220
    Height = 70
    BevelOuter = bvNone
    Color = 6697728
    Cursor = crHandPoint
    OnClick = pnlEmailClick
    OnMouseEnter = pnlEnviarMouseEnter
    object Image7: TImage
      Left = 4
      Top = 8
      Width = 32
      Height = 32
      Stretch = True
      OnClick = pnlEmailClick
    end
    object Label8: TLabel
      Left = 44
      Top = 8
      Width = 172
      Height = 18
      AutoSize = False
      Caption = 'Enviar e-mail'
      Font.Color = clWhite
      Font.Style = [fsBold]
      ParentColor = True
      OnClick = pnlEmailClick
      OnMouseEnter = pnlEnviarMouseEnter
    end
    object Label16: TLabel
      Left = 44
      Top = 30
      Width = 172
      Height = 30
      AutoSize = False
      Caption = 'Envio da NFe ao destinatário'
      Font.Color = clWhite
      WordWrap = True
      ParentColor = True
      OnClick = pnlEmailClick
      OnMouseEnter = pnlEnviarMouseEnter
    end
  end
  object pnlStatusNFCe: TPanel
    Left = 10
    Top = 200
    Width = 220
    Height = 70
    BevelOuter = bvNone
    Color = 6697728
    Cursor = crHandPoint
    OnClick = pnlStatusNFCeClick
    OnMouseEnter = pnlEnviarMouseEnter
    object Image8: TImage
      Left = 4
      Top = 8
      Width = 32
      Height = 32
      Stretch = True
      OnClick = pnlStatusNFCeClick
    end
    object Label9: TLabel
      Left = 44
      Top = 8
      Width = 172
      Height = 18
      AutoSize = False
      Caption = 'Status NFCe'
      Font.Color = clWhite
      Font.Style = [fsBold]
      ParentColor = True
      OnClick = pnlStatusNFCeClick
      OnMouseEnter = pnlEnviarMouseEnter
    end
    object Label17: TLabel
      Left = 44
      Top = 30
      Width = 172
      Height = 30
      AutoSize = False
      Caption = 'Status do serviço da NFC-e'
      Font.Color = clWhite
      WordWrap = True
      ParentColor = True
      OnClick = pnlStatusNFCeClick
      OnMouseEnter = pnlEnviarMouseEnter
    end
  end
  object pnlCartaCorrecao: TPanel
    Left = 236
    Top = 200
    Width = 220
    Height = 70
    BevelOuter = bvNone
    Color = 6697728
    Cursor = crHandPoint
    OnClick = pnlCartaCorrecaoClick
    OnMouseEnter = pnlEnviarMouseEnter
    object Image9: TImage
      Left = 4
      Top = 8
      Width = 32
      Height = 32
      Stretch = True
      OnClick = pnlCartaCorrecaoClick
    end
    object Label10: TLabel
      Left = 44
      Top = 8
      Width = 172
      Height = 18
      AutoSize = False
      Caption = 'Carta de correção'
      Font.Color = clWhite
      Font.Style = [fsBold]
      ParentColor = True
      OnClick = pnlCartaCorrecaoClick
      OnMouseEnter = pnlEnviarMouseEnter
    end
    object Label18: TLabel
      Left = 44
      Top = 30
      Width = 172
      Height = 30
      AutoSize = False
      Caption = 'Correção de dados de uma NFe'
      Font.Color = clWhite
      WordWrap = True
      ParentColor = True
      OnClick = pnlCartaCorrecaoClick
      OnMouseEnter = pnlEnviarMouseEnter
    end
  end
  object pnlConfiguracao: TPanel
    Left = 462
    Top = 200
    Width = 220
    Height = 70
    BevelOuter = bvNone
    Color = 6697728
    Cursor = crHandPoint
    OnClick = pnlConfiguracaoClick
    OnMouseEnter = pnlEnviarMouseEnter
    object Image10: TImage
      Left = 4
      Top = 8
      Width = 32
      Height = 32
      Stretch = True
      OnClick = pnlConfiguracaoClick
    end
    object Label19: TLabel
      Left = 44
      Top = 8
      Width = 172
      Height = 18
      AutoSize = False
      Caption = 'Configuração'
      Font.Color = clWhite
      Font.Style = [fsBold]
      ParentColor = True
      OnClick = pnlConfiguracaoClick
      OnMouseEnter = pnlEnviarMouseEnter
    end
    object Label20: TLabel
      Left = 44
      Top = 30
      Width = 172
      Height = 30
      AutoSize = False
      Caption = 'Configurações do Integrador'
      Font.Color = clWhite
      WordWrap = True
      ParentColor = True
      OnClick = pnlConfiguracaoClick
      OnMouseEnter = pnlEnviarMouseEnter
    end
  end
  object pnlContabilidade: TPanel
    Left = 10
    Top = 276
    Width = 220
    Height = 70
    BevelOuter = bvNone
    Color = 6697728
    Cursor = crHandPoint
    OnClick = pnlContabilidadeClick
    OnMouseEnter = pnlEnviarMouseEnter
    object Image11: TImage
      Left = 4
      Top = 8
      Width = 32
      Height = 32
      Stretch = True
      OnClick = pnlContabilidadeClick
    end
    object Label21: TLabel
      Left = 44
      Top = 8
      Width = 172
      Height = 18
      AutoSize = False
      Caption = 'Contabilidade'
      Font.Color = clWhite
      Font.Style = [fsBold]
      ParentColor = True
      OnClick = pnlContabilidadeClick
      OnMouseEnter = pnlEnviarMouseEnter
    end
    object Label22: TLabel
      Left = 44
      Top = 30
      Width = 172
      Height = 30
      AutoSize = False
      Caption = 'Arquivos para a contabilidade'
      Font.Color = clWhite
      WordWrap = True
      ParentColor = True
      OnClick = pnlContabilidadeClick
      OnMouseEnter = pnlEnviarMouseEnter
    end
  end
  object pnlDanfeCliente: TPanel
    Left = 236
    Top = 276
    Width = 220
    Height = 70
    BevelOuter = bvNone
    Color = 6697728
    Cursor = crHandPoint
    OnClick = pnlDanfeClienteClick
    OnMouseEnter = pnlEnviarMouseEnter
    object Image12: TImage
      Left = 4
      Top = 8
      Width = 32
      Height = 32
      Stretch = True
      OnClick = pnlDanfeClienteClick
    end
    object Label23: TLabel
      Left = 44
      Top = 8
      Width = 172
      Height = 18
      AutoSize = False
      Caption = 'DANFE por cliente'
      Font.Color = clWhite
      Font.Style = [fsBold]
      ParentColor = True
      OnClick = pnlDanfeClienteClick
      OnMouseEnter = pnlEnviarMouseEnter
    end
    object Label24: TLabel
      Left = 44
      Top = 30
      Width = 172
      Height = 30
      AutoSize = False
      Caption = 'DANFEs de um cliente no período'
      Font.Color = clWhite
      WordWrap = True
      ParentColor = True
      OnClick = pnlDanfeClienteClick
      OnMouseEnter = pnlEnviarMouseEnter
    end
  end
  object pnlUpdate: TPanel
    Left = 462
    Top = 276
    Width = 220
    Height = 70
    BevelOuter = bvNone
    Color = 6697728
    Cursor = crHandPoint
    OnClick = pnlUpdateClick
    OnMouseEnter = pnlEnviarMouseEnter
    object Image13: TImage
      Left = 4
      Top = 8
      Width = 32
      Height = 32
      Stretch = True
      OnClick = pnlUpdateClick
    end
    object Label25: TLabel
      Left = 44
      Top = 8
      Width = 172
      Height = 18
      AutoSize = False
      Caption = 'Atualizar'
      Font.Color = clWhite
      Font.Style = [fsBold]
      ParentColor = True
      OnClick = pnlUpdateClick
      OnMouseEnter = pnlEnviarMouseEnter
    end
    object Label26: TLabel
      Left = 44
      Top = 30
      Width = 172
      Height = 30
      AutoSize = False
      Caption = 'Atualização do Integrador'
      Font.Color = clWhite
      WordWrap = True
      ParentColor = True
      OnClick = pnlUpdateClick
      OnMouseEnter = pnlEnviarMouseEnter
    end
  end
  object pnlContingenciaNFe: TPanel
    Left = 10
    Top = 352
    Width = 220
    Height = 70
    BevelOuter = bvNone
    Color = 6697728
    Cursor = crHandPoint
    OnClick = pnlContingenciaNFeClick
    OnMouseEnter = pnlEnviarMouseEnter
    object Image14: TImage
      Left = 4
      Top = 8
      Width = 32
      Height = 32
      Stretch = True
      OnClick = pnlContingenciaNFeClick
    end
    object Label27: TLabel
      Left = 44
      Top = 8
      Width = 172
      Height = 18
      AutoSize = False
      Caption = 'Contingência NFe'
      Font.Color = clWhite
      Font.Style = [fsBold]
      ParentColor = True
      OnClick = pnlContingenciaNFeClick
      OnMouseEnter = pnlEnviarMouseEnter
    end
    object Label28: TLabel
      Left = 44
      Top = 30
      Width = 172
      Height = 30
      AutoSize = False
      Caption = 'Envio das NFe em contingência'
      Font.Color = clWhite
      WordWrap = True
      ParentColor = True
      OnClick = pnlContingenciaNFeClick
      OnMouseEnter = pnlEnviarMouseEnter
    end
  end
  object pnlContingenciaNFCe: TPanel
    Left = 236
    Top = 352
    Width = 220
    Height = 70
    BevelOuter = bvNone
    Color = 6697728
    Cursor = crHandPoint
    OnClick = pnlContingenciaNFCeClick
    OnMouseEnter = pnlEnviarMouseEnter
    object Image15: TImage
      Left = 4
      Top = 8
      Width = 32
      Height = 32
      Stretch = True
      OnClick = pnlContingenciaNFCeClick
    end
    object Label29: TLabel
      Left = 44
      Top = 8
      Width = 172
      Height = 18
      AutoSize = False
      Caption = 'Contingência NFCe'
      Font.Color = clWhite
      Font.Style = [fsBold]
      ParentColor = True
      OnClick = pnlContingenciaNFCeClick
      OnMouseEnter = pnlEnviarMouseEnter
    end
    object Label30: TLabel
      Left = 44
      Top = 30
      Width = 172
      Height = 30
      AutoSize = False
      Caption = 'Envio das NFC-e em contingência'
      Font.Color = clWhite
      WordWrap = True
      ParentColor = True
      OnClick = pnlContingenciaNFCeClick
      OnMouseEnter = pnlEnviarMouseEnter
    end
  end
  object pnlStatusNFe: TPanel
    Left = 462
    Top = 352
    Width = 220
    Height = 70
    BevelOuter = bvNone
    Color = 6697728
    Cursor = crHandPoint
    OnClick = pnlStatusNFeClick
    OnMouseEnter = pnlEnviarMouseEnter
    object Image16: TImage
      Left = 4
      Top = 8
      Width = 32
      Height = 32
      Stretch = True
      OnClick = pnlStatusNFeClick
    end
    object Label31: TLabel
      Left = 44
      Top = 8
      Width = 172
      Height = 18
      AutoSize = False
      Caption = 'Status NFe'
      Font.Color = clWhite
      Font.Style = [fsBold]
      ParentColor = True
      OnClick = pnlStatusNFeClick
      OnMouseEnter = pnlEnviarMouseEnter
    end
    object Label32: TLabel
      Left = 44
      Top = 30
      Width = 172
      Height = 30
      AutoSize = False
      Caption = 'Status do serviço da NF-e'
      Font.Color = clWhite
      WordWrap = True
      ParentColor = True
      OnClick = pnlStatusNFeClick
      OnMouseEnter = pnlEnviarMouseEnter
    end
  end
  object Panel2: TPanel
    Left = 580
    Top = 430
    Width = 100
    Height = 32
    BevelOuter = bvNone
    Color = 6697728
    Cursor = crHandPoint
    OnClick = Panel2Click
    OnMouseEnter = pnlEnviarMouseEnter
    object Label3: TLabel
      Left = 40
      Top = 8
      Width = 40
      Height = 16
      Caption = 'Sair'
      Font.Color = clWhite
      Font.Style = [fsBold]
      ParentColor = True
      OnClick = Panel2Click
      OnMouseEnter = pnlEnviarMouseEnter
    end
    object Image2: TImage
      Left = 4
      Top = 0
      Width = 32
      Height = 32
      OnClick = Panel2Click
    end
  end
end
