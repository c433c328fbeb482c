object frmVisualizador: TfrmVisualizador
  Left = 150
  Top = 80
  Caption = 'Visualizador de NF-e'
  ClientHeight = 640
  ClientWidth = 980
  Color = clWhite
  Position = poScreenCenter
  OnMouseEnter = FormMouseEnter
  OnShow = FormShow
  object Panel1: TPanel
    Left = 0
    Top = 0
    Width = 980
    Height = 36
    Align = alTop
    Caption = ''
    object lblTitulo: TLabel
      Left = 12
      Top = 8
      Width = 400
      Height = 16
      Caption = 'Visualizador de NF-e'
      Font.Style = [fsBold]
    end
    object pnlSair: TPanel
      Left = 880
      Top = 4
      Width = 90
      Height = 28
      Caption = ''
      OnClick = pnlSairClick
      OnMouseEnter = pnlSairMouseEnter
      object lblSair: TLabel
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
  object pnlEsquerdaInteiro: TPanel
    Left = 0
    Top = 36
    Width = 266
    Height = 604
    Align = alLeft
    Caption = ''
    object pnlEsquerdoCima: TPanel
      Left = 0
      Top = 0
      Width = 266
      Height = 262
      Align = alTop
      Caption = ''
      object Label1: TLabel
        Left = 8
        Top = 4
        Width = 240
        Height = 16
        Caption = 'Arquivos de NF-e'
        Font.Style = [fsBold]
      end
      object dcbNFes: TDriveComboBox
        Left = 8
        Top = 24
        Width = 250
        Height = 21
        DirList = dlbNFes
      end
      object dlbNFes: TDirectoryListBox
        Left = 8
        Top = 50
        Width = 250
        Height = 180
        FileList = flbNFes
      end
      object fcbNFes: TFilterComboBox
        Left = 8
        Top = 236
        Width = 250
        Height = 21
        FileList = flbNFes
        Filter = 'NFe Processada (*-procNfe.xml)|*-procNfe.xml|NFe (*-nfe.xml)|*-nfe.xml|Todos (*.xml)|*.xml'
      end
    end
    object flbNFes: TFileListBox
      Left = 8
      Top = 270
      Width = 250
      Height = 330
      Mask = '*-procNfe.xml'
      OnChange = flbNFesChange
    end
  end
  object pnlDireitaInteiro: TPanel
    Left = 266
    Top = 36
    Width = 714
    Height = 604
    Align = alClient
    Caption = ''
    object lblDados: TLabel
      Left = 8
      Top = 4
      Width = 500
      Height = 16
      Caption = 'Dados da Nota'
      Font.Style = [fsBold]
    end
    object pnlDadosNota: TPanel
      Left = 0
      Top = 24
      Width = 714
      Height = 190
      Caption = ''
      object Label2: TLabel
        Left = 8
        Top = 8
        Width = 110
        Height = 16
        Caption = 'Emitente:'
      end
      object lblEmitente: TLabel
        Left = 124
        Top = 8
        Width = 560
        Height = 16
        Caption = ''
      end
      object Label4: TLabel
        Left = 8
        Top = 28
        Width = 110
        Height = 16
        Caption = 'Destinatário:'
      end
      object lblDestinatario: TLabel
        Left = 124
        Top = 28
        Width = 560
        Height = 16
        Caption = ''
      end
      object Label5: TLabel
        Left = 8
        Top = 48
        Width = 110
        Height = 16
        Caption = 'Chave:'
      end
      object lblChave: TLabel
        Left = 124
        Top = 48
        Width = 560
        Height = 16
        Caption = ''
      end
      object Label6: TLabel
        Left = 8
        Top = 68
        Width = 110
        Height = 16
        Caption = 'Autorização:'
      end
      object lblAutorizacao: TLabel
        Left = 124
        Top = 68
        Width = 560
        Height = 16
        Caption = ''
      end
      object Label22: TLabel
        Left = 8
        Top = 88
        Width = 110
        Height = 16
        Caption = 'Cancelamento:'
      end
      object lblCancelamento: TLabel
        Left = 124
        Top = 88
        Width = 560
        Height = 16
        Caption = ''
      end
      object Label7: TLabel
        Left = 8
        Top = 108
        Width = 110
        Height = 16
        Caption = 'Data de emissão:'
      end
      object lblDataEmissao: TLabel
        Left = 124
        Top = 108
        Width = 560
        Height = 16
        Caption = ''
      end
      object Label8: TLabel
        Left = 8
        Top = 128
        Width = 110
        Height = 16
        Caption = 'Nota fiscal:'
      end
      object lblNotaFiscal: TLabel
        Left = 124
        Top = 128
        Width = 560
        Height = 16
        Caption = ''
      end
      object Label11: TLabel
        Left = 8
        Top = 148
        Width = 110
        Height = 16
        Caption = 'Ambiente:'
      end
      object lblAmbiente: TLabel
        Left = 124
        Top = 148
        Width = 560
        Height = 16
        Caption = ''
      end
      object Label21: TLabel
        Left = 8
        Top = 168
        Width = 110
        Height = 16
        Caption = 'Modelo:'
      end
      object lblModelo: TLabel
        Left = 124
        Top = 168
        Width = 560
        Height = 16
        Caption = ''
      end
      object Label9: TLabel
        Left = 690
        Top = 8
        Width = 10
        Height = 16
        Caption = ''
      end
      object Label10: TLabel
        Left = 690
        Top = 28
        Width = 10
        Height = 16
        Caption = ''
      end
      object Label3: TLabel
        Left = 690
        Top = 48
        Width = 10
        Height = 16
        Caption = ''
      end
      object Label23: TLabel
        Left = 690
        Top = 68
        Width = 10
        Height = 16
        Caption = ''
      end
    end
    object pnlTotalNota: TPanel
      Left = 0
      Top = 216
      Width = 714
      Height = 46
      Caption = ''
      object Label12: TLabel
        Left = 8
        Top = 4
        Width = 130
        Height = 16
        Caption = 'Valor II'
      end
      object lblValorII: TLabel
        Left = 8
        Top = 22
        Width = 130
        Height = 16
        Caption = ''
      end
      object Label15: TLabel
        Left = 148
        Top = 4
        Width = 130
        Height = 16
        Caption = 'Valor IPI'
      end
      object lblValorIPI: TLabel
        Left = 148
        Top = 22
        Width = 130
        Height = 16
        Caption = ''
      end
      object Label18: TLabel
        Left = 288
        Top = 4
        Width = 130
        Height = 16
        Caption = 'Valor PIS'
      end
      object lblValorPIS: TLabel
        Left = 288
        Top = 22
        Width = 130
        Height = 16
        Caption = ''
      end
      object Label20: TLabel
        Left = 428
        Top = 4
        Width = 130
        Height = 16
        Caption = 'Valor COFINS'
      end
      object lblValorCOFINS: TLabel
        Left = 428
        Top = 22
        Width = 130
        Height = 16
        Caption = ''
      end
      object pnlValorTotal: TPanel
        Left = 570
        Top = 0
        Width = 140
        Height = 44
        Caption = ''
        object Label19: TLabel
          Left = 8
          Top = 4
          Width = 120
          Height = 16
          Caption = 'Valor Total'
          Font.Style = [fsBold]
        end
        object lblValorTotal: TLabel
          Left = 8
          Top = 22
          Width = 120
          Height = 16
          Caption = ''
          Font.Style = [fsBold]
        end
      end
      object Label13: TLabel
        Left = 0
        Top = 0
        Width = 1
        Height = 16
        Caption = ''
      end
      object Label14: TLabel
        Left = 0
        Top = 0
        Width = 1
        Height = 16
        Caption = ''
      end
      object Label16: TLabel
        Left = 0
        Top = 0
        Width = 1
        Height = 16
        Caption = ''
      end
      object Label17: TLabel
        Left = 0
        Top = 0
        Width = 1
        Height = 16
        Caption = ''
      end
    end
    object pnlItensNota: TPanel
      Left = 0
      Top = 264
      Width = 714
      Height = 272
      Caption = ''
      object lvItens: TListView
        Left = 0
        Top = 0
        Width = 714
        Height = 270
        Align = alClient
        Columns = <
          item
            Caption = 'Código'
            Width = 90
          end
          item
            Caption = 'Descrição'
            Width = 300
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
            Caption = 'Valor Unitário'
            Width = 90
          end
          item
            Caption = 'Valor Total'
            Width = 90
          end>
        ViewStyle = vsReport
      end
    end
    object pnlDireitaBaixo: TPanel
      Left = 0
      Top = 540
      Width = 714
      Height = 62
      Caption = ''
      object pnlBotoes: TPanel
        Left = 0
        Top = 0
        Width = 714
        Height = 40
        Caption = ''
        object sbConsultar: TSpeedButton
          Left = 8
          Top = 6
          Width = 140
          Height = 28
          Caption = 'Consultar NF-e'
          OnClick = sbConsultarClick
        end
        object sbImprimir: TSpeedButton
          Left = 156
          Top = 6
          Width = 140
          Height = 28
          Caption = 'Imprimir DANFE'
          OnClick = sbImprimirClick
        end
      end
      object pnlProgresso: TPanel
        Left = 0
        Top = 40
        Width = 714
        Height = 20
        Caption = ''
        Visible = False
      end
    end
    object pnlDANFE: TPanel
      Left = 200
      Top = 250
      Width = 320
      Height = 60
      Caption = ''
      Visible = False
    end
    object pnlArquivo: TPanel
      Left = 150
      Top = 200
      Width = 420
      Height = 96
      Caption = ''
      Visible = False
      object mmMensagem: TMemo
        Left = 8
        Top = 8
        Width = 400
        Height = 80
        ReadOnly = True
      end
    end
  end
end
