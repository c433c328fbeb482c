object frmGerenciadorDanfeCliente: TfrmGerenciadorDanfeCliente
  Left = 300
  Top = 120
  BorderStyle = bsSingle
  Caption = 'Impressão de DANFEs por cliente'
  ClientHeight = 324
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
    OnMouseEnter = Panel1MouseEnter
    object Label1: TLabel
      Left = 12
      Top = 12
      Width = 380
      Height = 16
      AutoSize = False
      Caption = 'DANFEs de um cliente no período'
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
  object Label4: TLabel
    Left = 16
    Top = 60
    Width = 110
    Height = 16
    AutoSize = False
    Caption = 'Data inicial:'
    Font.Color = clWhite
    Font.Style = [fsBold]
    ParentColor = True
  end
  object dtpDataInicial: TDateTimePicker
    Left = 130
    Top = 58
    Width = 120
    Height = 21
  end
  object Label5: TLabel
    Left = 270
    Top = 60
    Width = 90
    Height = 16
    AutoSize = False
    Caption = 'Data final:'
    Font.Color = clWhite
    Font.Style = [fsBold]
    ParentColor = True
  end
  object dtpDataFinal: TDateTimePicker
    Left = 360
    Top = 58
    Width = 120
    Height = 21
  end
  object Label7: TLabel
    Left = 16
    Top = 92
    Width = 110
    Height = 16
    AutoSize = False
    Caption = 'CNPJ do cliente:'
    Font.Color = clWhite
    Font.Style = [fsBold]
    ParentColor = True
  end
  object edtCNPJ: TEdit
    Left = 130
    Top = 90
    Width = 160
    Height = 21
  end
  object pnlProcessar: TPanel
    Left = 380
    Top = 124
    Width = 120
    Height = 32
    BevelOuter = bvNone
    Color = 6697728
    Cursor = crHandPoint
    OnClick = pnlProcessarClick
    OnMouseEnter = pnlProcessarMouseEnter
    object Image3: TImage
      Left = 4
      Top = 4
      Width = 24
      Height = 24
      Stretch = True
      OnClick = pnlProcessarClick
    end
    object lblProcessar: TLabel
      Left = 32
      Top = 8
      Width = 80
      Height = 16
      AutoSize = False
      Caption = 'Processar'
      Font.Color = clWhite
      Font.Style = [fsBold]
      ParentColor = True
      OnClick = pnlProcessarClick
      OnMouseEnter = pnlProcessarMouseEnter
    end
  end
  object Panel2: TPanel
    Left = 0
    Top = 164
    Width = 520
    Height = 160
    BevelOuter = bvNone
    Color = 6697728
    object lbMensagem: TListBox
      Left = 8
      Top = 0
      Width = 504
      Height = 152
      ItemHeight = 13
      OnMouseEnter = lbMensagemMouseEnter
    end
  end
end
