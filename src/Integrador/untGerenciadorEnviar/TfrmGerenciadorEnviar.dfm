object frmGerenciadorEnviar: TfrmGerenciadorEnviar
  Left = 300
  Top = 120
  BorderStyle = bsSingle
  Caption = 'Envio de NFe'
  ClientHeight = 520
  ClientWidth = 700
  Color = 6697728
  Font.Height = -11
  Font.Name = 'Tahoma'
  Position = poScreenCenter
  OnActivate = FormActivate
  object Panel1: TPanel
    Left = 0
    Top = 0
    Width = 700
    Height = 44
    BevelOuter = bvNone
    Color = 6697728
    OnMouseEnter = Panel1MouseEnter
    object Label1: TLabel
      Left = 12
      Top = 12
      Width = 560
      Height = 16
      AutoSize = False
      Caption = 'Envio de NFe'
      Font.Color = clWhite
      Font.Style = [fsBold]
      ParentColor = True
    end
    object pnlSair: TPanel
      Left = 590
      Top = 8
      Width = 100
      Height = 28
      BevelOuter = bvNone
      Color = 6697728
      Cursor = crHandPoint
      OnClick = pnlSairClick
      OnMouseEnter = pnlSairMouseEnter
      object Label3: TLabel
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
  object Panel2: TPanel
    Left = 0
    Top = 44
    Width = 700
    Height = 476
    BevelOuter = bvNone
    Color = 6697728
    OnMouseEnter = Panel1MouseEnter
    object Label2: TLabel
      Left = 8
      Top = 8
      Width = 330
      Height = 16
      AutoSize = False
      Caption = 'Arquivos a enviar (selecione e clique em Enviar)'
      Font.Color = clWhite
      Font.Style = [fsBold]
      ParentColor = True
    end
    object lbArquivos: TListBox
      Left = 8
      Top = 28
      Width = 330
      Height = 300
      ItemHeight = 13
      MultiSelect = True
      OnDragDrop = lbArquivosDragDrop
      OnDragOver = lbArquivosDragOver
    end
    object Label4: TLabel
      Left = 360
      Top = 8
      Width = 330
      Height = 16
      AutoSize = False
      Caption = 'Arquivos enviados (arraste para reenviar)'
      Font.Color = clWhite
      Font.Style = [fsBold]
      ParentColor = True
    end
    object lbEnviados: TListBox
      Left = 360
      Top = 28
      Width = 330
      Height = 300
      ItemHeight = 13
      MultiSelect = True
      OnEndDrag = lbEnviadosEndDrag
      OnMouseDown = lbEnviadosMouseDown
    end
    object Image1: TImage
      Left = 8
      Top = 336
      Width = 32
      Height = 32
      Cursor = crHandPoint
      Stretch = True
      OnClick = Image1Click
    end
    object lblEnviando: TLabel
      Left = 48
      Top = 336
      Width = 300
      Height = 16
      AutoSize = False
      Caption = ''
      Font.Color = clWhite
      Font.Style = [fsBold]
      ParentColor = True
      Visible = False
    end
    object pbEnviando: TProgressBar
      Left = 48
      Top = 354
      Width = 290
      Height = 14
      Visible = False
    end
    object lblAtualizacao: TLabel
      Left = 8
      Top = 450
      Width = 680
      Height = 16
      AutoSize = False
      Caption = ''
      Font.Color = clWhite
      ParentColor = True
    end
    object lbMensagem: TListBox
      Left = 360
      Top = 336
      Width = 330
      Height = 108
      ItemHeight = 13
      Visible = False
    end
    object tmAtualizacao: TTimer
      OnTimer = tmAtualizacaoTimer
    end
  end
end
