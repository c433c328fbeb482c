object frmImporta: TfrmImporta
  Left = 380
  Top = 260
  BorderStyle = bsNone
  Caption = 'Importação de XML'
  ClientHeight = 204
  ClientWidth = 480
  Color = 6697728
  Position = poScreenCenter
  OnActivate = FormActivate
  OnMouseEnter = FormMouseEnter
  OnShow = FormShow
  object imgLogomarca: TImage
    Left = 8
    Top = 8
    Width = 120
    Height = 60
    Stretch = True
  end
  object Label1: TLabel
    Left = 136
    Top = 16
    Width = 336
    Height = 20
    AutoSize = False
    Caption = 'Importando o XML da NFe...'
    Font.Color = clWhite
    Font.Style = [fsBold]
    ParentColor = True
  end
  object lblAguarde: TLabel
    Left = 136
    Top = 44
    Width = 336
    Height = 20
    AutoSize = False
    Caption = 'Aguarde...'
    Font.Color = clWhite
    ParentColor = True
  end
  object pnlArquivo: TPanel
    Left = 8
    Top = 84
    Width = 464
    Height = 24
    BevelOuter = bvNone
    Caption = ''
    Color = clWhite
  end
  object pnlProcessando: TPanel
    Left = 8
    Top = 112
    Width = 464
    Height = 24
    BevelOuter = bvNone
    Caption = ''
    Color = clWhite
  end
  object pnlSair: TPanel
    Left = 372
    Top = 168
    Width = 100
    Height = 28
    BevelOuter = bvNone
    Color = 6697728
    Cursor = crHandPoint
    OnClick = pnlSairClick
    OnMouseEnter = pnlSairMouseEnter
    object Label3: TLabel
      Left = 28
      Top = 6
      Width = 40
      Height = 16
      Caption = 'Sair'
      Font.Color = clWhite
      Font.Style = [fsBold]
      ParentColor = True
      OnClick = pnlSairClick
      OnMouseEnter = pnlSairMouseEnter
    end
    object Image2: TImage
      Left = 4
      Top = 4
      Width = 20
      Height = 20
    end
  end
end
