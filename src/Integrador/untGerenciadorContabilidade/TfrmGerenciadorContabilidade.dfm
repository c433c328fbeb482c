object frmGerenciadorContabilidade: TfrmGerenciadorContabilidade
  Left = 300
  Top = 120
  BorderStyle = bsSingle
  Caption = 'Exportação para a contabilidade'
  ClientHeight = 440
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
      Caption = 'Exportação para a contabilidade'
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
  object Label2: TLabel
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
  object Label4: TLabel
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
  object Label5: TLabel
    Left = 16
    Top = 92
    Width = 110
    Height = 16
    AutoSize = False
    Caption = 'Pasta de destino:'
    Font.Color = clWhite
    Font.Style = [fsBold]
    ParentColor = True
  end
  object edtPasta: TEdit
    Left = 130
    Top = 90
    Width = 330
    Height = 21
  end
  object Image1: TImage
    Left = 466
    Top = 88
    Width = 24
    Height = 24
    Cursor = crHandPoint
    Stretch = True
    OnClick = topen
  end
  object Label6: TLabel
    Left = 16
    Top = 124
    Width = 110
    Height = 16
    AutoSize = False
    Caption = 'Destinatário:'
    Font.Color = clWhite
    Font.Style = [fsBold]
    ParentColor = True
  end
  object edtCNPJ: TEdit
    Left = 130
    Top = 122
    Width = 160
    Height = 21
  end
  object Label7: TLabel
    Left = 300
    Top = 124
    Width = 120
    Height = 16
    AutoSize = False
    Caption = '(vazio: todos)'
    Font.Color = clWhite
    ParentColor = True
  end
  object Label8: TLabel
    Left = 16
    Top = 156
    Width = 200
    Height = 16
    AutoSize = False
    Caption = 'Documentos e opções:'
    Font.Color = clWhite
    Font.Style = [fsBold]
    ParentColor = True
  end
  object cbNFe: TCheckBox
    Left = 16
    Top = 178
    Width = 230
    Height = 17
    Caption = 'NF-e'
    Font.Color = clWhite
    ParentColor = True
    Checked = True
  end
  object cbNFCe: TCheckBox
    Left = 256
    Top = 178
    Width = 230
    Height = 17
    Caption = 'NFC-e'
    Font.Color = clWhite
    ParentColor = True
    Checked = True
  end
  object cbCancelamento: TCheckBox
    Left = 16
    Top = 202
    Width = 230
    Height = 17
    Caption = 'Cancelamentos'
    Font.Color = clWhite
    ParentColor = True
    Checked = True
  end
  object cbCCe: TCheckBox
    Left = 256
    Top = 202
    Width = 230
    Height = 17
    Caption = 'Cartas de correção'
    Font.Color = clWhite
    ParentColor = True
    Checked = True
  end
  object cbInutilizacao: TCheckBox
    Left = 16
    Top = 226
    Width = 230
    Height = 17
    Caption = 'Inutilizações'
    Font.Color = clWhite
    ParentColor = True
    Checked = True
  end
  object cbJuntarArquivos: TCheckBox
    Left = 256
    Top = 226
    Width = 230
    Height = 17
    Caption = 'Juntar os arquivos numa só pasta'
    Font.Color = clWhite
    ParentColor = True
  end
  object cbLimparPasta: TCheckBox
    Left = 16
    Top = 250
    Width = 230
    Height = 17
    Caption = 'Limpar a pasta de destino'
    Font.Color = clWhite
    ParentColor = True
    OnClick = cbLimparPastaClick
  end
  object cbExportarICMSUFDest: TCheckBox
    Left = 256
    Top = 250
    Width = 230
    Height = 17
    Caption = 'Só notas com ICMS da UF de destino'
    Font.Color = clWhite
    ParentColor = True
  end
  object pnlProcessar: TPanel
    Left = 380
    Top = 280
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
    Top = 320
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
