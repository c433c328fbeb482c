object frmIntegrador: TfrmIntegrador
  Left = 320
  Top = 200
  BorderStyle = bsSingle
  Caption = 'Integrador'
  ClientHeight = 330
  ClientWidth = 480
  Color = 6697728
  Font.Color = clWhite
  Font.Height = -11
  Font.Name = 'Tahoma'
  Position = poScreenCenter
  OnActivate = FormActivate
  OnCreate = FormCreate
  OnMouseEnter = FormMouseEnter
  OnShow = FormShow
  object Image1: TImage
    Left = 16
    Top = 16
    Width = 48
    Height = 48
    Stretch = True
  end
  object Label1: TLabel
    Left = 76
    Top = 16
    Width = 300
    Height = 26
    AutoSize = False
    Caption = 'Integrador NFe'
    Font.Color = clWhite
    Font.Height = -19
    Font.Name = 'Tahoma'
    Font.Style = [fsBold]
    ParentColor = True
  end
  object lblVersao: TLabel
    Left = 76
    Top = 44
    Width = 80
    Height = 13
    Caption = 'V.'
    ParentColor = True
  end
  object Label2: TLabel
    Left = 16
    Top = 80
    Width = 448
    Height = 13
    Caption = 'Integração do sistema emissor com os serviços da SEFAZ:'
    ParentColor = True
  end
  object ListBox1: TListBox
    Left = 16
    Top = 100
    Width = 448
    Height = 130
    BorderStyle = bsNone
    Color = 6697728
    ItemHeight = 16
    Items.Strings = (
      'NF-e (modelo 55) e NFC-e (modelo 65): envio, retorno e contingência'
      'Consultas, inutilização, eventos e carta de correção'
      'Download de notas e distribuição de DF-e'
      'DANFE, DANFE NFC-e, PDF e envio por e-mail'
      'CF-e SAT: venda, consulta e cancelamento')
    OnClick = ListBox1Click
    OnDrawItem = ListBox1DrawItem
  end
  object Label4: TLabel
    Left = 16
    Top = 240
    Width = 448
    Height = 26
    AutoSize = False
    Caption = 'Os serviços são chamados pelo sistema emissor com um parâmetro (por exemplo /envianfe arquivo.txt).'
    ParentColor = True
    WordWrap = True
  end
  object Panel1: TPanel
    Left = 0
    Top = 280
    Width = 480
    Height = 50
    Align = alBottom
    BevelOuter = bvNone
    Color = 6697728
    object Image2: TImage
      Left = 16
      Top = 9
      Width = 32
      Height = 32
      Stretch = True
    end
    object pnlSair: TPanel
      Left = 384
      Top = 9
      Width = 80
      Height = 32
      BevelOuter = bvNone
      Color = 6697728
      Cursor = crHandPoint
      OnClick = pnlSairClick
      OnMouseEnter = pnlSairMouseEnter
      object Label3: TLabel
        Left = 24
        Top = 9
        Width = 32
        Height = 14
        Caption = 'Sair'
        Font.Color = clWhite
        Font.Height = -12
        Font.Name = 'Tahoma'
        Font.Style = [fsBold]
        ParentColor = True
        OnClick = lblSairClick
        OnMouseEnter = pnlSairMouseEnter
      end
    end
  end
end
