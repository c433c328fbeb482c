object frmGerenciadorGeral: TfrmGerenciadorGeral
  Left = 200
  Top = 80
  BorderStyle = bsSingle
  Caption = 'Operações com a NFe'
  ClientHeight = 600
  ClientWidth = 900
  Color = 6697728
  Font.Height = -11
  Font.Name = 'Tahoma'
  Position = poScreenCenter
  OnClose = FormClose
  OnMouseEnter = FormMouseEnter
  OnShow = FormShow
  object Panel1: TPanel
    Left = 0
    Top = 0
    Width = 900
    Height = 44
    BevelOuter = bvNone
    Color = 6697728
    OnMouseEnter = Panel3MouseEnter
    object lblTitulo: TLabel
      Left = 12
      Top = 12
      Width = 500
      Height = 16
      AutoSize = False
      Caption = 'Operações com a NFe'
      Font.Color = clWhite
      Font.Style = [fsBold]
      ParentColor = True
    end
    object pnlSair: TPanel
      Left = 790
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
        OnMouseEnter = lblSairMouseEnter
      end
      object Image2: TImage
        Left = 4
        Top = 2
        Width = 24
        Height = 24
        Stretch = True
        OnClick = pnlSairClick
        OnMouseEnter = Image2MouseEnter
      end
    end
  end
  object Panel2: TPanel
    Left = 0
    Top = 44
    Width = 900
    Height = 556
    BevelOuter = bvNone
    Color = 6697728
    OnMouseEnter = Panel2MouseEnter
    object pnlSelecao: TPanel
      Left = 0
      Top = 0
      Width = 260
      Height = 556
      BevelOuter = bvNone
      Color = 6697728
      object Panel3: TPanel
        Left = 0
        Top = 0
        Width = 260
        Height = 24
        BevelOuter = bvNone
        Color = 6697728
        OnMouseEnter = Panel3MouseEnter
        object Label2: TLabel
          Left = 8
          Top = 4
          Width = 240
          Height = 16
          AutoSize = False
          Caption = 'Selecione a NFe'
          Font.Color = clWhite
          Font.Style = [fsBold]
          ParentColor = True
        end
      end
      object dcbNFes: TDriveComboBox
        Left = 8
        Top = 30
        Width = 244
        Height = 21
        DirList = dlbNFes
      end
      object dlbNFes: TDirectoryListBox
        Left = 8
        Top = 56
        Width = 244
        Height = 200
        FileList = flbNFes
      end
      object flbNFes: TFileListBox
        Left = 8
        Top = 262
        Width = 244
        Height = 286
        OnChange = flbNFesChange
      end
    end
    object Panel4: TPanel
      Left = 264
      Top = 0
      Width = 636
      Height = 556
      BevelOuter = bvNone
      Color = 6697728
      OnMouseEnter = Panel5MouseEnter
      object pnlDadosNota: TPanel
        Left = 0
        Top = 0
        Width = 636
        Height = 206
        BevelOuter = bvNone
        Color = 6697728
        object Label3: TLabel
          Left = 8
          Top = 8
          Width = 110
          Height = 16
          AutoSize = False
          Caption = 'Chave:'
          Font.Color = clWhite
          Font.Style = [fsBold]
          ParentColor = True
        end
        object lblChave: TLabel
          Left = 122
          Top = 8
          Width = 480
          Height = 16
          AutoSize = False
          Caption = ''
          Font.Color = clWhite
          ParentColor = True
        end
        object Label7: TLabel
          Left = 8
          Top = 28
          Width = 110
          Height = 16
          AutoSize = False
          Caption = 'Emitente:'
          Font.Color = clWhite
          Font.Style = [fsBold]
          ParentColor = True
        end
        object lblEmitente: TLabel
          Left = 122
          Top = 28
          Width = 480
          Height = 16
          AutoSize = False
          Caption = ''
          Font.Color = clWhite
          ParentColor = True
        end
        object Label8: TLabel
          Left = 8
          Top = 48
          Width = 110
          Height = 16
          AutoSize = False
          Caption = 'Destinatário:'
          Font.Color = clWhite
          Font.Style = [fsBold]
          ParentColor = True
        end
        object lblDestinatario: TLabel
          Left = 122
          Top = 48
          Width = 480
          Height = 16
          AutoSize = False
          Caption = ''
          Font.Color = clWhite
          ParentColor = True
        end
        object Label9: TLabel
          Left = 8
          Top = 68
          Width = 110
          Height = 16
          AutoSize = False
          Caption = 'Emissão:'
          Font.Color = clWhite
          Font.Style = [fsBold]
          ParentColor = True
        end
        object lblDataEmissao: TLabel
          Left = 122
          Top = 68
          Width = 480
          Height = 16
          AutoSize = False
          Caption = ''
          Font.Color = clWhite
          ParentColor = True
        end
        object Label10: TLabel
          Left = 8
          Top = 88
          Width = 110
          Height = 16
          AutoSize = False
          Caption = 'Nota fiscal:'
          Font.Color = clWhite
          Font.Style = [fsBold]
          ParentColor = True
        end
        object lblNotaFiscal: TLabel
          Left = 122
          Top = 88
          Width = 480
          Height = 16
          AutoSize = False
          Caption = ''
          Font.Color = clWhite
          ParentColor = True
        end
        object Label6: TLabel
          Left = 8
          Top = 108
          Width = 110
          Height = 16
          AutoSize = False
          Caption = 'Autorização:'
          Font.Color = clWhite
          Font.Style = [fsBold]
          ParentColor = True
        end
        object lblAutorizacao: TLabel
          Left = 122
          Top = 108
          Width = 480
          Height = 16
          AutoSize = False
          Caption = ''
          Font.Color = clWhite
          ParentColor = True
        end
        object Label11: TLabel
          Left = 8
          Top = 128
          Width = 110
          Height = 16
          AutoSize = False
          Caption = 'Cancelamento:'
          Font.Color = clWhite
          Font.Style = [fsBold]
          ParentColor = True
        end
        object lblCancelamento: TLabel
          Left = 122
          Top = 128
          Width = 480
          Height = 16
          AutoSize = False
          Caption = ''
          Font.Color = clWhite
          ParentColor = True
        end
        object Label22: TLabel
          Left = 8
          Top = 148
          Width = 110
          Height = 16
          AutoSize = False
          Caption = 'Ambiente:'
          Font.Color = clWhite
          Font.Style = [fsBold]
          ParentColor = True
        end
        object lblAmbiente: TLabel
          Left = 122
          Top = 148
          Width = 480
          Height = 16
          AutoSize = False
          Caption = ''
          Font.Color = clWhite
          ParentColor = True
        end
        object Label16: TLabel
          Left = 8
          Top = 168
          Width = 110
          Height = 16
          AutoSize = False
          Caption = 'Última correção:'
          Font.Color = clWhite
          Font.Style = [fsBold]
          ParentColor = True
        end
        object lblUltimaCorrecao: TLabel
          Left = 122
          Top = 168
          Width = 480
          Height = 16
          AutoSize = False
          Caption = ''
          Font.Color = clWhite
          ParentColor = True
        end
        object Label17: TLabel
          Left = 8
          Top = 188
          Width = 110
          Height = 16
          AutoSize = False
          Caption = 'Versão do layout:'
          Font.Color = clWhite
          Font.Style = [fsBold]
          ParentColor = True
        end
        object lblVersaoLayout: TLabel
          Left = 122
          Top = 188
          Width = 480
          Height = 16
          AutoSize = False
          Caption = ''
          Font.Color = clWhite
          ParentColor = True
        end
      end
      object pnlTotalNota: TPanel
        Left = 0
        Top = 208
        Width = 636
        Height = 42
        BevelOuter = bvNone
        Color = 6697728
        object Label12: TLabel
          Left = 8
          Top = 4
          Width = 140
          Height = 16
          AutoSize = False
          Caption = 'Valor II'
          Font.Color = clWhite
          Font.Style = [fsBold]
          ParentColor = True
        end
        object lblValorII: TLabel
          Left = 8
          Top = 22
          Width = 140
          Height = 16
          AutoSize = False
          Caption = ''
          Font.Color = clWhite
          ParentColor = True
        end
        object Label15: TLabel
          Left = 158
          Top = 4
          Width = 140
          Height = 16
          AutoSize = False
          Caption = 'Valor IPI'
          Font.Color = clWhite
          Font.Style = [fsBold]
          ParentColor = True
        end
        object lblValorIPI: TLabel
          Left = 158
          Top = 22
          Width = 140
          Height = 16
          AutoSize = False
          Caption = ''
          Font.Color = clWhite
          ParentColor = True
        end
        object Label18: TLabel
          Left = 308
          Top = 4
          Width = 140
          Height = 16
          AutoSize = False
          Caption = 'Valor PIS'
          Font.Color = clWhite
          Font.Style = [fsBold]
          ParentColor = True
        end
        object lblValorPIS: TLabel
          Left = 308
          Top = 22
          Width = 140
          Height = 16
          AutoSize = False
          Caption = ''
          Font.Color = clWhite
          ParentColor = True
        end
        object Label20: TLabel
          Left = 458
          Top = 4
          Width = 140
          Height = 16
          AutoSize = False
          Caption = 'Valor COFINS'
          Font.Color = clWhite
          Font.Style = [fsBold]
          ParentColor = True
        end
        object lblValorCOFINS: TLabel
          Left = 458
          Top = 22
          Width = 140
          Height = 16
          AutoSize = False
          Caption = ''
          Font.Color = clWhite
          ParentColor = True
        end
      end
      object pnlValorTotal: TPanel
        Left = 0
        Top = 252
        Width = 636
        Height = 24
        BevelOuter = bvNone
        Color = 6697728
        object Label19: TLabel
          Left = 8
          Top = 4
          Width = 150
          Height = 16
          AutoSize = False
          Caption = 'Valor total da NFe:'
          Font.Color = clWhite
          Font.Style = [fsBold]
          ParentColor = True
        end
        object lblValorTotal: TLabel
          Left = 160
          Top = 4
          Width = 200
          Height = 16
          AutoSize = False
          Caption = ''
          Font.Color = clWhite
          Font.Style = [fsBold]
          ParentColor = True
        end
      end
      object Panel9: TPanel
        Left = 0
        Top = 278
        Width = 636
        Height = 150
        BevelOuter = bvNone
        Color = 6697728
        object lvItens: TListView
          Left = 0
          Top = 0
          Width = 636
          Height = 150
          RowSelect = True
          ReadOnly = True
          ViewStyle = vsReport
          Columns = <
            item
              Caption = 'Código'
              Width = 80
            end
            item
              Caption = 'Descrição'
              Width = 230
            end
            item
              Caption = 'Quantidade'
              Width = 80
            end
            item
              Caption = 'Unidade'
              Width = 60
            end
            item
              Caption = 'Valor unitário'
              Width = 90
            end
            item
              Caption = 'Valor total'
              Width = 80
            end>
        end
      end
      object Panel5: TPanel
        Left = 0
        Top = 430
        Width = 636
        Height = 126
        BevelOuter = bvNone
        Color = 6697728
        object Label4: TLabel
          Left = 8
          Top = 0
          Width = 200
          Height = 16
          AutoSize = False
          Caption = 'Mensagens'
          Font.Color = clWhite
          Font.Style = [fsBold]
          ParentColor = True
        end
        object lbMensagem: TListBox
          Left = 8
          Top = 18
          Width = 460
          Height = 100
          ItemHeight = 13
        end
        object pnlComando: TPanel
          Left = 480
          Top = 30
          Width = 150
          Height = 40
          BevelOuter = bvNone
          Color = 6697728
          Cursor = crHandPoint
          object imgComando: TImage
            Left = 4
            Top = 8
            Width = 24
            Height = 24
            Stretch = True
          end
          object lblComando: TLabel
            Left = 34
            Top = 12
            Width = 110
            Height = 16
            AutoSize = False
            Caption = ''
            Font.Color = clWhite
            Font.Style = [fsBold]
            ParentColor = True
          end
        end
        object Panel6: TPanel
          Left = 480
          Top = 74
          Width = 150
          Height = 4
          BevelOuter = bvNone
          Color = 6697728
        end
        object Panel7: TPanel
          Left = 480
          Top = 80
          Width = 150
          Height = 4
          BevelOuter = bvNone
          Color = 6697728
        end
        object Panel8: TPanel
          Left = 480
          Top = 86
          Width = 150
          Height = 4
          BevelOuter = bvNone
          Color = 6697728
        end
        object imgCancelar: TImage
          Left = 0
          Top = 0
          Width = 24
          Height = 24
          Stretch = True
          Visible = False
        end
        object imgImprimirDANFE: TImage
          Left = 0
          Top = 0
          Width = 24
          Height = 24
          Stretch = True
          Visible = False
        end
        object imgEnviarEmail: TImage
          Left = 0
          Top = 0
          Width = 24
          Height = 24
          Stretch = True
          Visible = False
        end
        object imgEnviarCCe: TImage
          Left = 0
          Top = 0
          Width = 24
          Height = 24
          Stretch = True
          Visible = False
        end
      end
      object pnlJustificativa: TPanel
        Left = 40
        Top = 300
        Width = 560
        Height = 60
        BevelOuter = bvNone
        Color = 6697728
        Visible = False
        object Label5: TLabel
          Left = 8
          Top = 4
          Width = 480
          Height = 16
          AutoSize = False
          Caption = 'Justificativa do cancelamento (mínimo 15 caracteres):'
          Font.Color = clWhite
          Font.Style = [fsBold]
          ParentColor = True
        end
        object edtJustificativa: TEdit
          Left = 8
          Top = 26
          Width = 470
          Height = 21
          OnExit = edtJustificativaExit
          OnKeyUp = edtJustificativaKeyUp
        end
        object imgConfirmaCancelamento: TImage
          Left = 490
          Top = 24
          Width = 24
          Height = 24
          Stretch = True
          OnClick = imgConfirmaCancelamentoClick
        end
        object Image4: TImage
          Left = 520
          Top = 24
          Width = 24
          Height = 24
          Stretch = True
          OnClick = Image4Click
        end
      end
      object pnlEmail: TPanel
        Left = 40
        Top = 300
        Width = 560
        Height = 60
        BevelOuter = bvNone
        Color = 6697728
        Visible = False
        object Label1: TLabel
          Left = 8
          Top = 4
          Width = 300
          Height = 16
          AutoSize = False
          Caption = 'E-mail do destinatário:'
          Font.Color = clWhite
          Font.Style = [fsBold]
          ParentColor = True
        end
        object Label13: TLabel
          Left = 310
          Top = 4
          Width = 200
          Height = 16
          AutoSize = False
          Caption = '(separe vários com ;)'
          Font.Color = clWhite
          ParentColor = True
        end
        object edtEmail: TEdit
          Left = 8
          Top = 26
          Width = 470
          Height = 21
          OnExit = edtEmailExit
        end
        object imgConfirmaEmail: TImage
          Left = 490
          Top = 24
          Width = 24
          Height = 24
          Stretch = True
          OnClick = imgConfirmaEmailClick
        end
        object imgCancelaEmail: TImage
          Left = 520
          Top = 24
          Width = 24
          Height = 24
          Stretch = True
          OnClick = imgCancelaEmailClick
        end
      end
      object pnlCCe: TPanel
        Left = 40
        Top = 260
        Width = 560
        Height = 120
        BevelOuter = bvNone
        Color = 6697728
        Visible = False
        object Label14: TLabel
          Left = 8
          Top = 4
          Width = 400
          Height = 16
          AutoSize = False
          Caption = 'Correção (mínimo 15 caracteres):'
          Font.Color = clWhite
          Font.Style = [fsBold]
          ParentColor = True
        end
        object mmCorrecao: TMemo
          Left = 8
          Top = 24
          Width = 470
          Height = 88
          OnExit = mmCorrecaoExit
          OnKeyUp = mmCorrecaoKeyUp
        end
        object imgConfirmaCCe: TImage
          Left = 490
          Top = 24
          Width = 24
          Height = 24
          Stretch = True
          OnClick = imgConfirmaCCeClick
        end
        object imgCancelaCCe: TImage
          Left = 520
          Top = 24
          Width = 24
          Height = 24
          Stretch = True
          OnClick = imgCancelaCCeClick
        end
      end
    end
  end
end
