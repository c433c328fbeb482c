object frmGerenciadorInutilizar: TfrmGerenciadorInutilizar
  Left = 300
  Top = 120
  BorderStyle = bsSingle
  Caption = 'Inutilização de NFe'
  ClientHeight = 460
  ClientWidth = 520
  Color = 6697728
  Font.Height = -11
  Font.Name = 'Tahoma'
  Position = poScreenCenter
  OnMouseEnter = FormMouseEnter
  OnShow = FormShow
  object Panel1: TPanel
    Left = 0
    Top = 0
    Width = 520
    Height = 44
    BevelOuter = bvNone
    Color = 6697728
    object Label1: TLabel
      Left = 12
      Top = 12
      Width = 380
      Height = 16
      AutoSize = False
      Caption = 'Inutilização de numeração de NFe'
      Font.Color = clWhite
      Font.Style = [fsBold]
      ParentColor = True
    end
    object pnlSair: TPanel
      Left = 410
      Top = 8
      Width = 100
      Height = 28
      BevelOuter = bvNone
      Color = 6697728
      Cursor = crHandPoint
      OnClick = pnlSairClick
      OnMouseEnter = pnlSairMouseEnter
      object lblSair: TLabel
        Left = 36
        Top = 6
        Width = 40
        Height = 16
        AutoSize = False
        Caption = 'Sair'
        Font.Color = clWhite
        Font.Style = [fsBold]
        ParentColor = True
        OnClick = pnlSairClick
        OnMouseEnter = pnlSairMouseEnter
      end
      object Image2: TImage
        Left = 4
        Top = 2
        Width = 24
        Height = 24
        Stretch = True
        OnClick = pnlSairClick
      end
    end
  end
  object Label9: TLabel
    Left = 16
    Top = 60
    Width = 110
    Height = 16
    AutoSize = False
    Caption = 'Modelo:'
    Font.Color = clWhite
    Font.Style = [fsBold]
    ParentColor = True
  end
  object Label7: TLabel
    Left = 16
    Top = 90
    Width = 110
    Height = 16
    AutoSize = False
    Caption = 'CNPJ:'
    Font.Color = clWhite
    Font.Style = [fsBold]
    ParentColor = True
  end
  object edtCNPJ: TEdit
    Left = 130
    Top = 88
    Width = 160
    Height = 21
  end
  object Label2: TLabel
    Left = 16
    Top = 120
    Width = 110
    Height = 16
    AutoSize = False
    Caption = 'Ano:'
    Font.Color = clWhite
    Font.Style = [fsBold]
    ParentColor = True
  end
  object edtAno: TEdit
    Left = 130
    Top = 118
    Width = 160
    Height = 21
  end
  object Label3: TLabel
    Left = 16
    Top = 150
    Width = 110
    Height = 16
    AutoSize = False
    Caption = 'Série:'
    Font.Color = clWhite
    Font.Style = [fsBold]
    ParentColor = True
  end
  object edtSerie: TEdit
    Left = 130
    Top = 148
    Width = 160
    Height = 21
  end
  object Label4: TLabel
    Left = 16
    Top = 180
    Width = 110
    Height = 16
    AutoSize = False
    Caption = 'Número inicial:'
    Font.Color = clWhite
    Font.Style = [fsBold]
    ParentColor = True
  end
  object edtInicial: TEdit
    Left = 130
    Top = 178
    Width = 160
    Height = 21
  end
  object Label5: TLabel
    Left = 16
    Top = 210
    Width = 110
    Height = 16
    AutoSize = False
    Caption = 'Número final:'
    Font.Color = clWhite
    Font.Style = [fsBold]
    ParentColor = True
  end
  object edtFinal: TEdit
    Left = 130
    Top = 208
    Width = 160
    Height = 21
  end
  object Label6: TLabel
    Left = 16
    Top = 240
    Width = 110
    Height = 16
    AutoSize = False
    Caption = 'Justificativa:'
    Font.Color = clWhite
    Font.Style = [fsBold]
    ParentColor = True
  end
  object edtJustificativa: TEdit
    Left = 130
    Top = 238
    Width = 360
    Height = 21
    OnKeyUp = edtJustificativaKeyUp
  end
  object cbModelo: TComboBox
    Left = 130
    Top = 58
    Width = 160
    Height = 21
    Style = csDropDownList
    Items.Strings = (
      'NF-e (modelo 55)'
      'NFC-e (modelo 65)')
  end
  object Label8: TLabel
    Left = 16
    Top = 276
    Width = 480
    Height = 16
    AutoSize = False
    Caption = 'Informe a faixa de números a inutilizar e clique em Inutilizar.'
    Font.Color = clWhite
    ParentColor = True
  end
  object pnlInutilizar: TPanel
    Left = 380
    Top = 300
    Width = 120
    Height = 32
    BevelOuter = bvNone
    Color = 6697728
    Cursor = crHandPoint
    OnClick = pnlInutilizarClick
    OnMouseEnter = pnlSairMouseEnter
    object Image3: TImage
      Left = 4
      Top = 4
      Width = 24
      Height = 24
      Stretch = True
      OnClick = pnlInutilizarClick
    end
    object lblInutilizar: TLabel
      Left = 32
      Top = 8
      Width = 80
      Height = 16
      AutoSize = False
      Caption = 'Inutilizar'
      Font.Color = clWhite
      Font.Style = [fsBold]
      ParentColor = True
      OnClick = pnlInutilizarClick
      OnMouseEnter = pnlSairMouseEnter
    end
  end
  object Panel2: TPanel
    Left = 0
    Top = 340
    Width = 520
    Height = 120
    BevelOuter = bvNone
    Color = 6697728
    object lbMensagem: TListBox
      Left = 8
      Top = 0
      Width = 504
      Height = 112
      ItemHeight = 13
      OnMouseEnter = lbMensagemMouseEnter
    end
  end
end
