object frmEnviaContingencia: TfrmEnviaContingencia
  Left = 200
  Top = 120
  BorderStyle = bsNone
  Caption = 'Envio de Contingência'
  ClientHeight = 560
  ClientWidth = 860
  Color = clWhite
  Position = poScreenCenter
  OnShow = FormShow
  OnActivate = FormActivate
  OnMouseEnter = FormMouseEnter
  object Panel1: TPanel
    Left = 0
    Top = 0
    Width = 860
    Height = 40
    Align = alTop
    BevelOuter = bvNone
    Color = 4210752
    object lblTitulo: TLabel
      Left = 12
      Top = 12
      Width = 600
      Height = 18
      AutoSize = False
      Caption = 'Envio de Lotes Emitidos em Contingência'
      Font.Color = clWhite
      ParentColor = True
    end
    object pnlSair: TPanel
      Left = 756
      Top = 6
      Width = 96
      Height = 28
      BevelOuter = bvNone
      Color = 4210752
      OnClick = pnlSairClick
      OnMouseEnter = pnlSairMouseEnter
      object lblSair: TLabel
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
  object Panel2: TPanel
    Left = 0
    Top = 40
    Width = 860
    Height = 32
    Align = alTop
    BevelOuter = bvNone
    Color = clWhite
    object Label11: TLabel
      Left = 12
      Top = 8
      Width = 160
      Height = 16
      Caption = 'Identificação do arquivo:'
    end
    object edtIDArquivo: TEdit
      Left = 180
      Top = 4
      Width = 200
      Height = 24
      OnExit = edtIDArquivoExit
    end
  end
  object pnlEsquerdaInteiro: TPanel
    Left = 0
    Top = 72
    Width = 240
    Height = 440
    BevelOuter = bvNone
    Color = clWhite
    object pnlEsquerdoCima: TPanel
      Left = 0
      Top = 0
      Width = 240
      Height = 24
      BevelOuter = bvNone
      Caption = 'Lotes'
    end
    object clbLotes: TCheckListBox
      Left = 8
      Top = 28
      Width = 224
      Height = 316
      OnClick = clbLotesClick
    end
    object CheckBox1: TCheckBox
      Left = 8
      Top = 352
      Width = 20
      Height = 20
      OnClick = cbMarcarTodosClick
    end
    object cbMarcarTodos: TLabel
      Left = 32
      Top = 354
      Width = 180
      Height = 16
      Caption = 'Marcar todos'
      OnClick = cbMarcarTodosClick
    end
    object CheckBox2: TCheckBox
      Left = 8
      Top = 376
      Width = 20
      Height = 20
      OnClick = cbDesmarcarTodosClick
    end
    object cbDesmarcarTodos: TLabel
      Left = 32
      Top = 378
      Width = 180
      Height = 16
      Caption = 'Desmarcar todos'
      OnClick = cbDesmarcarTodosClick
    end
    object CheckBox3: TCheckBox
      Left = 8
      Top = 400
      Width = 20
      Height = 20
      OnClick = cbInverterSelecaoClick
    end
    object cbInverterSelecao: TLabel
      Left = 32
      Top = 402
      Width = 180
      Height = 16
      Caption = 'Inverter seleção'
      OnClick = cbInverterSelecaoClick
    end
  end
  object pnlDireitaInteiro: TPanel
    Left = 244
    Top = 72
    Width = 612
    Height = 440
    BevelOuter = bvNone
    Color = clWhite
    object pnlDireitaCima: TPanel
      Left = 0
      Top = 0
      Width = 612
      Height = 24
      BevelOuter = bvNone
      Caption = 'Dados do lote'
    end
    object pnlDadosLote: TPanel
      Left = 0
      Top = 24
      Width = 612
      Height = 24
      BevelOuter = bvNone
    object Label4: TLabel
      Left = 4
      Top = 4
      Width = 40
      Height = 16
      AutoSize = False
      Caption = 'Lote:'
    end
    object lblIdLote: TLabel
      Left = 48
      Top = 4
      Width = 160
      Height = 16
      AutoSize = False
      Caption = ''
    end
    object Label5: TLabel
      Left = 216
      Top = 4
      Width = 40
      Height = 16
      AutoSize = False
      Caption = 'Data:'
    end
    object lblDataLote: TLabel
      Left = 260
      Top = 4
      Width = 100
      Height = 16
      AutoSize = False
      Caption = ''
    end
    object Label6: TLabel
      Left = 368
      Top = 4
      Width = 50
      Height = 16
      AutoSize = False
      Caption = 'Versão:'
    end
    object lblVersaoLote: TLabel
      Left = 424
      Top = 4
      Width = 60
      Height = 16
      AutoSize = False
      Caption = ''
    end
    end
    object lvNotas: TListView
      Left = 0
      Top = 52
      Width = 612
      Height = 100
      ViewStyle = vsReport
      RowSelect = True
      Columns = <
        item
          Caption = 'Chave'
          Width = 300
        end
        item
          Caption = 'Destinatário'
          Width = 260
        end>
      OnSelectItem = lvNotasSelectItem
    end
    object pnlDadosNota: TPanel
      Left = 0
      Top = 156
      Width = 612
      Height = 48
      BevelOuter = bvNone
    object Label7: TLabel
      Left = 4
      Top = 4
      Width = 40
      Height = 16
      AutoSize = False
      Caption = 'Nota:'
    end
    object lblIdNota: TLabel
      Left = 48
      Top = 4
      Width = 360
      Height = 16
      AutoSize = False
      Caption = ''
    end
    object Label8: TLabel
      Left = 416
      Top = 4
      Width = 50
      Height = 16
      AutoSize = False
      Caption = 'Número:'
    end
    object lblNotaFiscal: TLabel
      Left = 470
      Top = 4
      Width = 120
      Height = 16
      AutoSize = False
      Caption = ''
    end
    object Label9: TLabel
      Left = 4
      Top = 26
      Width = 90
      Height = 16
      AutoSize = False
      Caption = 'Destinatário:'
    end
    object lblDestinatario: TLabel
      Left = 96
      Top = 26
      Width = 320
      Height = 16
      AutoSize = False
      Caption = ''
    end
    object Label10: TLabel
      Left = 416
      Top = 26
      Width = 60
      Height = 16
      AutoSize = False
      Caption = 'Emissão:'
    end
    object lblDataEmissao: TLabel
      Left = 480
      Top = 26
      Width = 120
      Height = 16
      AutoSize = False
      Caption = ''
    end
    end
    object pnlItensNota: TPanel
      Left = 0
      Top = 208
      Width = 612
      Height = 150
      BevelOuter = bvNone
      object lvItens: TListView
        Left = 0
        Top = 0
        Width = 612
        Height = 150
        ViewStyle = vsReport
        Columns = <
          item
            Caption = 'Código'
            Width = 70
          end
          item
            Caption = 'Descrição'
            Width = 200
          end
          item
            Caption = 'Qtde'
            Width = 60
          end
          item
            Caption = 'Un'
            Width = 40
          end
          item
            Caption = 'Valor Un.'
            Width = 70
          end
          item
            Caption = 'Valor'
            Width = 70
          end>
      end
    end
    object pnlTotalNota: TPanel
      Left = 0
      Top = 362
      Width = 612
      Height = 44
      BevelOuter = bvNone
    object Label12: TLabel
      Left = 4
      Top = 4
      Width = 30
      Height = 16
      AutoSize = False
      Caption = 'II:'
    end
    object lblValorII: TLabel
      Left = 36
      Top = 4
      Width = 80
      Height = 16
      AutoSize = False
      Caption = ''
    end
    object Label13: TLabel
      Left = 120
      Top = 4
      Width = 30
      Height = 16
      AutoSize = False
      Caption = 'IPI:'
    end
    object lblValorIPI: TLabel
      Left = 152
      Top = 4
      Width = 80
      Height = 16
      AutoSize = False
      Caption = ''
    end
    object Label14: TLabel
      Left = 240
      Top = 4
      Width = 30
      Height = 16
      AutoSize = False
      Caption = 'PIS:'
    end
    object lblValorPIS: TLabel
      Left = 272
      Top = 4
      Width = 80
      Height = 16
      AutoSize = False
      Caption = ''
    end
    object Label15: TLabel
      Left = 360
      Top = 4
      Width = 60
      Height = 16
      AutoSize = False
      Caption = 'COFINS:'
    end
    object lblValorCOFINS: TLabel
      Left = 424
      Top = 4
      Width = 80
      Height = 16
      AutoSize = False
      Caption = ''
    end
    object Label16: TLabel
      Left = 4
      Top = 24
      Width = 100
      Height = 16
      AutoSize = False
      Caption = 'Valores da nota'
    end
    object Label17: TLabel
      Left = 120
      Top = 24
      Width = 10
      Height = 16
      AutoSize = False
      Caption = ''
    end
    object Label18: TLabel
      Left = 240
      Top = 24
      Width = 10
      Height = 16
      AutoSize = False
      Caption = ''
    end
    object Label20: TLabel
      Left = 360
      Top = 24
      Width = 10
      Height = 16
      AutoSize = False
      Caption = ''
    end
    end
    object pnlValorTotal: TPanel
      Left = 0
      Top = 410
      Width = 612
      Height = 28
      BevelOuter = bvNone
    object Label19: TLabel
      Left = 380
      Top = 6
      Width = 100
      Height = 16
      AutoSize = False
      Caption = 'Valor total:'
    end
    object lblValorTotal: TLabel
      Left = 484
      Top = 6
      Width = 120
      Height = 16
      AutoSize = False
      Caption = ''
    end
    end
  end
  object pnlBotoes: TPanel
    Left = 0
    Top = 512
    Width = 860
    Height = 48
    BevelOuter = bvNone
    Color = clWhite
    object Label1: TLabel
      Left = 12
      Top = 16
      Width = 300
      Height = 16
      AutoSize = False
      Caption = 'Marque os lotes e clique em Enviar.'
    end
    object Label2: TLabel
      Left = 320
      Top = 16
      Width = 10
      Height = 16
      AutoSize = False
      Caption = ''
    end
    object Label3: TLabel
      Left = 340
      Top = 16
      Width = 10
      Height = 16
      AutoSize = False
      Caption = ''
    end
    object sbEnviar: TSpeedButton
      Left = 736
      Top = 8
      Width = 112
      Height = 32
      Caption = 'Enviar'
      OnClick = sbEnviarClick
    end
  end
  object pnlProgresso: TPanel
    Left = 230
    Top = 220
    Width = 400
    Height = 120
    Color = clWhite
    Visible = False
    object lblEnviando: TLabel
      Left = 12
      Top = 8
      Width = 376
      Height = 16
      AutoSize = False
      Caption = 'Enviando...'
    end
    object pbEnviando: TProgressBar
      Left = 12
      Top = 30
      Width = 376
      Height = 18
    end
    object lblarquivos: TLabel
      Left = 12
      Top = 56
      Width = 376
      Height = 16
      AutoSize = False
      Caption = ''
    end
    object pbConsultando: TProgressBar
      Left = 12
      Top = 80
      Width = 376
      Height = 18
    end
  end
end
