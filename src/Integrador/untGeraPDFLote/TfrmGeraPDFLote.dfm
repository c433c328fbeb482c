object frmGeraPDFLote: TfrmGeraPDFLote
  Left = 300
  Top = 200
  BorderStyle = bsNone
  Caption = 'Geração de PDF em Lote'
  ClientHeight = 230
  ClientWidth = 420
  Color = clWhite
  Position = poScreenCenter
  OnActivate = FormActivate
  OnCreate = FormCreate
  OnMouseEnter = FormMouseEnter
  OnShow = FormShow
  object imgLogomarca: TImage
    Left = 8
    Top = 8
    Width = 64
    Height = 64
  end
  object Label2: TLabel
    Left = 84
    Top = 16
    Width = 320
    Height = 20
    Caption = 'Gerando PDFs em lote'
    Font.Height = -16
    Font.Style = [fsBold]
  end
  object lblAguarde: TLabel
    Left = 84
    Top = 48
    Width = 320
    Height = 16
    Caption = 'Aguarde...'
  end
  object pnlData: TPanel
    Left = 84
    Top = 80
    Width = 320
    Height = 44
    Caption = ''
    object lblData: TLabel
      Left = 8
      Top = 4
      Width = 300
      Height = 16
      Caption = 'Data:'
    end
    object GaugeData: TGauge
      Left = 8
      Top = 22
      Width = 300
      Height = 16
    end
  end
  object pnlArquivo: TPanel
    Left = 84
    Top = 130
    Width = 320
    Height = 44
    Caption = ''
    object lblArquivo: TLabel
      Left = 8
      Top = 4
      Width = 300
      Height = 16
      Caption = 'Arquivo:'
    end
    object GaugeArquivo: TGauge
      Left = 8
      Top = 22
      Width = 300
      Height = 16
    end
  end
  object pnlSair: TPanel
    Left = 320
    Top = 192
    Width = 90
    Height = 28
    Caption = ''
    OnClick = pnlSairClick
    OnMouseEnter = pnlSairMouseEnter
    object Label3: TLabel
      Left = 30
      Top = 6
      Width = 40
      Height = 16
      Caption = 'Sair'
      OnClick = pnlSairClick
    end
    object Image2: TImage
      Left = 4
      Top = 4
      Width = 20
      Height = 20
      OnClick = pnlSairClick
    end
  end
end
