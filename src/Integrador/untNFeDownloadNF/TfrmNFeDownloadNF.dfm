object frmNFeDownloadNF: TfrmNFeDownloadNF
  Left = 380
  Top = 260
  BorderStyle = bsNone
  Caption = 'Download de NFe'
  ClientHeight = 232
  ClientWidth = 480
  Color = 4210752
  Position = poScreenCenter
  OnShow = FormShow
  OnActivate = FormActivate
  OnMouseEnter = FormMouseEnter
  object imgLogomarca: TImage
    Left = 8
    Top = 8
    Width = 120
    Height = 60
  end
  object Label1: TLabel
    Left = 136
    Top = 16
    Width = 336
    Height = 20
    AutoSize = False
    Caption = 'Baixando NFes da SEFAZ...'
    Font.Color = clWhite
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
  object pnlWebservice: TPanel
    Left = 8
    Top = 112
    Width = 464
    Height = 24
    BevelOuter = bvNone
    Caption = ''
    Color = clWhite
  end
  object pnlUF: TPanel
    Left = 8
    Top = 140
    Width = 464
    Height = 24
    BevelOuter = bvNone
    Caption = 'UF:'
    Color = clWhite
  end
  object pnlAmbiente: TPanel
    Left = 8
    Top = 168
    Width = 464
    Height = 24
    BevelOuter = bvNone
    Caption = 'Ambiente:'
    Color = clWhite
  end
  object pnlSair: TPanel
    Left = 372
    Top = 196
    Width = 100
    Height = 28
    BevelOuter = bvNone
    Color = 4210752
    OnClick = pnlSairClick
    OnMouseEnter = pnlSairMouseEnter
    object Label3: TLabel
      Left = 28
      Top = 6
      Width = 40
      Height = 16
      Caption = 'Sair'
      Font.Color = clWhite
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
