object frmConfigurador: TfrmConfigurador
  Left = 120
  Top = 60
  BorderStyle = bsSingle
  Caption = 'Configurações do Integrador'
  ClientHeight = 680
  ClientWidth = 960
  Font.Height = -11
  Font.Name = 'Tahoma'
  Position = poScreenCenter
  OnActivate = FormActivate
  OnMouseEnter = FormMouseEnter
  OnShow = FormShow
  object Panel1: TPanel
    Left = 0
    Top = 0
    Width = 960
    Height = 50
    Align = alTop
    BevelOuter = bvNone
    Color = 6697728
    object Image2: TImage
      Left = 10
      Top = 9
      Width = 32
      Height = 32
      Stretch = True
    end
    object Label99: TLabel
      Left = 52
      Top = 14
      Width = 400
      Height = 23
      Caption = 'Configurações do Integrador'
      Font.Color = clWhite
      Font.Height = -19
      Font.Style = [fsBold]
      ParentColor = True
    end
    object pnlSair: TPanel
      Left = 870
      Top = 9
      Width = 80
      Height = 32
      BevelOuter = bvNone
      Color = 6697728
      Cursor = crHandPoint
      OnClick = pnlSairClick
      OnMouseEnter = pnlSairMouseEnter
      object lblSair: TLabel
        Left = 24
        Top = 9
        Width = 32
        Height = 14
        Caption = 'Sair'
        Font.Color = clWhite
        Font.Style = [fsBold]
        ParentColor = True
        OnClick = pnlSairClick
        OnMouseEnter = pnlSairMouseEnter
      end
    end
  end
  object pcConfig: TPageControl
    Left = 0
    Top = 50
    Width = 960
    Height = 590
    ActivePage = tsAmbiente
    object tsAmbiente: TTabSheet
      Caption = 'Ambiente'
      object lblVersao: TLabel
        Left = 8
        Top = 12
        Width = 430
        Height = 13
        Caption = 'V.'
        ParentColor = False
      end
      object Label100: TLabel
        Left = 8
        Top = 42
        Width = 144
        Height = 13
        Caption = 'UF:'
        ParentColor = False
      end
      object cbUF: TComboBox
        Left = 158
        Top = 38
        Width = 280
        Height = 21
        Style = csDropDownList
        Items.Strings = (
          '11 - RO'
          '12 - AC'
          '13 - AM'
          '14 - RR'
          '15 - PA'
          '16 - AP'
          '17 - TO'
          '21 - MA'
          '22 - PI'
          '23 - CE'
          '24 - RN'
          '25 - PB'
          '26 - PE'
          '27 - AL'
          '28 - SE'
          '29 - BA'
          '31 - MG'
          '32 - ES'
          '33 - RJ'
          '35 - SP'
          '41 - PR'
          '42 - SC'
          '43 - RS'
          '50 - MS'
          '51 - MT'
          '52 - GO'
          '53 - DF')
        OnChange = cbUFChange
      end
      object Label9: TLabel
        Left = 8
        Top = 72
        Width = 144
        Height = 13
        Caption = 'Ambiente:'
        ParentColor = False
      end
      object cbAmbiente: TComboBox
        Left = 158
        Top = 68
        Width = 280
        Height = 21
        Style = csDropDownList
        Items.Strings = (
          '1 - Produção'
          '2 - Homologação')
        OnChange = cbAmbienteChange
      end
      object Label16: TLabel
        Left = 8
        Top = 102
        Width = 144
        Height = 13
        Caption = 'Versao Layout N Fe:'
        ParentColor = False
      end
      object cbVersaoLayoutNFe: TComboBox
        Left = 158
        Top = 98
        Width = 280
        Height = 21
        Style = csDropDownList
        Items.Strings = (
          '3.10'
          '4.00')
      end
      object Label23: TLabel
        Left = 8
        Top = 132
        Width = 144
        Height = 13
        Caption = 'Protocolo:'
        ParentColor = False
      end
      object cbProtocolo: TComboBox
        Left = 158
        Top = 128
        Width = 280
        Height = 21
        Style = csDropDownList
        Items.Strings = (
          'TLS 1.2'
          'TLS 1.1'
          'TLS 1.0'
          'SSL 3.0')
      end
      object GroupBox34: TGroupBox
        Left = 8
        Top = 158
        Width = 430
        Height = 114
        Caption = 'NT 2026.006'
        object Label45: TLabel
          Left = 8
          Top = 22
          Width = 144
          Height = 13
          Caption = 'NT2026006Homologacao:'
          ParentColor = False
        end
        object dtpNT2026006Homologacao: TDateTimePicker
          Left = 158
          Top = 18
          Width = 260
          Height = 21
        end
        object Label97: TLabel
          Left = 8
          Top = 52
          Width = 144
          Height = 13
          Caption = 'NT2026006Producao:'
          ParentColor = False
        end
        object dtpNT2026006Producao: TDateTimePicker
          Left = 158
          Top = 48
          Width = 260
          Height = 21
        end
        object cbNT2026006SA: TCheckBox
          Left = 8
          Top = 78
          Width = 410
          Height = 17
          Caption = 'Somente autorizadas'
        end
      end
      object GroupBox35: TGroupBox
        Left = 8
        Top = 276
        Width = 430
        Height = 114
        Caption = 'NT 2026.008'
        object Label101: TLabel
          Left = 8
          Top = 22
          Width = 144
          Height = 13
          Caption = 'NT2026008Homologacao:'
          ParentColor = False
        end
        object dtpNT2026008Homologacao: TDateTimePicker
          Left = 158
          Top = 18
          Width = 260
          Height = 21
        end
        object Label88: TLabel
          Left = 8
          Top = 52
          Width = 144
          Height = 13
          Caption = 'NT2026008Producao:'
          ParentColor = False
        end
        object dtpNT2026008Producao: TDateTimePicker
          Left = 158
          Top = 48
          Width = 260
          Height = 21
        end
        object cbNT2026008SA: TCheckBox
          Left = 8
          Top = 78
          Width = 410
          Height = 17
          Caption = 'Somente autorizadas'
        end
      end
      object lblAlterarSenhaADM: TLabel
        Left = 8
        Top = 398
        Width = 430
        Height = 13
        Caption = 'Alterar senha do administrador'
        ParentColor = False
        Cursor = crHandPoint
        Font.Color = clBlue
        Font.Style = [fsUnderline]
        OnClick = lblAlterarSenhaADMClick
      end
      object pnlAlterarSenhaADM: TPanel
        Left = 458
        Top = 8
        Width = 430
        Height = 140
        BevelOuter = bvNone
        BevelOuter = bvRaised
        Visible = False
        object Label89: TLabel
          Left = 8
          Top = 22
          Width = 144
          Height = 13
          Caption = 'Senha ADM Atual:'
          ParentColor = False
        end
        object edtSenhaADMAtual: TEdit
          Left = 158
          Top = 18
          Width = 260
          Height = 21
          PasswordChar = '*'
        end
        object Label90: TLabel
          Left = 8
          Top = 52
          Width = 144
          Height = 13
          Caption = 'Nova Senha ADM:'
          ParentColor = False
        end
        object edtNovaSenhaADM: TEdit
          Left = 158
          Top = 48
          Width = 260
          Height = 21
          PasswordChar = '*'
        end
        object Label98: TLabel
          Left = 8
          Top = 82
          Width = 144
          Height = 13
          Caption = 'Confirma Senha ADM:'
          ParentColor = False
        end
        object edtConfirmaSenhaADM: TEdit
          Left = 158
          Top = 78
          Width = 260
          Height = 21
          PasswordChar = '*'
        end
        object Button10: TButton
          Left = 8
          Top = 108
          Width = 120
          Height = 24
          Caption = 'Alterar'
          OnClick = Button10Click
        end
        object Button11: TButton
          Left = 144
          Top = 108
          Width = 120
          Height = 24
          Caption = 'Cancelar'
          OnClick = Button11Click
        end
      end
    end
    object tsNFe: TTabSheet
      Caption = 'NF-e'
      object cbHabilitaNFe: TCheckBox
        Left = 8
        Top = 8
        Width = 430
        Height = 17
        Caption = 'Habilitar NF-e'
      end
      object Label12: TLabel
        Left = 8
        Top = 42
        Width = 144
        Height = 13
        Caption = 'Tipo Emissao:'
        ParentColor = False
      end
      object cbTipoEmissao: TComboBox
        Left = 158
        Top = 38
        Width = 280
        Height = 21
        Style = csDropDownList
        Items.Strings = (
          '1 - Normal'
          '2 - Contingência OffLine NFe'
          '4 - Contingência DPEC'
          '6 - Contingência SVC-AN'
          '7 - Contingência SVC-RS')
        OnChange = cbAmbienteChange
      end
      object pnlContingencia: TPanel
        Left = 8
        Top = 68
        Width = 430
        Height = 84
        BevelOuter = bvNone
        object Label50: TLabel
          Left = 8
          Top = 22
          Width = 144
          Height = 13
          Caption = 'Data/hora contingência:'
          ParentColor = False
        end
        object edtdhCont: TEdit
          Left = 158
          Top = 18
          Width = 260
          Height = 21
        end
        object Label51: TLabel
          Left = 8
          Top = 52
          Width = 144
          Height = 13
          Caption = 'Justificativa:'
          ParentColor = False
        end
        object edtxJust: TEdit
          Left = 158
          Top = 48
          Width = 260
          Height = 21
          OnExit = edtxJustExit
        end
      end
      object GroupBox37: TGroupBox
        Left = 8
        Top = 156
        Width = 430
        Height = 234
        Caption = 'Endereços dos serviços NF-e'
        object Label52: TLabel
          Left = 8
          Top = 22
          Width = 144
          Height = 13
          Caption = 'N Fe Autorizacao:'
          ParentColor = False
        end
        object edtNFeAutorizacao: TEdit
          Left = 158
          Top = 18
          Width = 260
          Height = 21
        end
        object Label109: TLabel
          Left = 8
          Top = 52
          Width = 144
          Height = 13
          Caption = 'N Fe Ret Autorizacao:'
          ParentColor = False
        end
        object edtNFeRetAutorizacao: TEdit
          Left = 158
          Top = 48
          Width = 260
          Height = 21
        end
        object Label114: TLabel
          Left = 8
          Top = 82
          Width = 144
          Height = 13
          Caption = 'N Fe Inutilizacao:'
          ParentColor = False
        end
        object edtNFeInutilizacao: TEdit
          Left = 158
          Top = 78
          Width = 260
          Height = 21
        end
        object Label115: TLabel
          Left = 8
          Top = 112
          Width = 144
          Height = 13
          Caption = 'NFe Consulta Protocolo:'
          ParentColor = False
        end
        object edtNFeEvvoNextocolo: TEdit
          Left = 158
          Top = 108
          Width = 260
          Height = 21
        end
        object Label116: TLabel
          Left = 8
          Top = 142
          Width = 144
          Height = 13
          Caption = 'Nfe Status Servico:'
          ParentColor = False
        end
        object edtNfeStatusServico: TEdit
          Left = 158
          Top = 138
          Width = 260
          Height = 21
        end
        object Label1: TLabel
          Left = 8
          Top = 172
          Width = 144
          Height = 13
          Caption = 'Cad Consulta Cadastro:'
          ParentColor = False
        end
        object edtCadConsultaCadastro: TEdit
          Left = 158
          Top = 168
          Width = 260
          Height = 21
        end
        object Label2: TLabel
          Left = 8
          Top = 202
          Width = 144
          Height = 13
          Caption = 'Recepcao Evento:'
          ParentColor = False
        end
        object edtRecepcaoEvento: TEdit
          Left = 158
          Top = 198
          Width = 260
          Height = 21
        end
      end
      object GroupBox3: TGroupBox
        Left = 8
        Top = 394
        Width = 430
        Height = 144
        Caption = 'Ambiente Nacional'
        object Label7: TLabel
          Left = 8
          Top = 22
          Width = 144
          Height = 13
          Caption = 'Recepcao Evento AN:'
          ParentColor = False
        end
        object edtRecepcaoEventoAN: TEdit
          Left = 158
          Top = 18
          Width = 260
          Height = 21
        end
        object Label8: TLabel
          Left = 8
          Top = 52
          Width = 144
          Height = 13
          Caption = 'N Fe Consulta Dest:'
          ParentColor = False
        end
        object edtNFeConsultaDest: TEdit
          Left = 158
          Top = 48
          Width = 260
          Height = 21
        end
        object Label74: TLabel
          Left = 8
          Top = 82
          Width = 144
          Height = 13
          Caption = 'N Fe Download NF:'
          ParentColor = False
        end
        object edtNFeDownloadNF: TEdit
          Left = 158
          Top = 78
          Width = 260
          Height = 21
        end
        object Label75: TLabel
          Left = 8
          Top = 112
          Width = 144
          Height = 13
          Caption = 'N Fe Distribuicao D Fe:'
          ParentColor = False
        end
        object edtNFeDistribuicaoDFe: TEdit
          Left = 158
          Top = 108
          Width = 260
          Height = 21
        end
      end
    end
    object tsNFCe: TTabSheet
      Caption = 'NFC-e'
      object cbHabilitaNFCe: TCheckBox
        Left = 8
        Top = 8
        Width = 430
        Height = 17
        Caption = 'Habilitar NFC-e'
      end
      object Label76: TLabel
        Left = 8
        Top = 42
        Width = 144
        Height = 13
        Caption = 'Id CSC:'
        ParentColor = False
      end
      object edtIdCSC: TEdit
        Left = 158
        Top = 38
        Width = 280
        Height = 21
      end
      object Label77: TLabel
        Left = 8
        Top = 72
        Width = 144
        Height = 13
        Caption = 'CSC:'
        ParentColor = False
      end
      object edtCSC: TEdit
        Left = 158
        Top = 68
        Width = 280
        Height = 21
      end
      object Label78: TLabel
        Left = 8
        Top = 102
        Width = 144
        Height = 13
        Caption = 'Versao QR Code:'
        ParentColor = False
      end
      object cbVersaoQRCode: TComboBox
        Left = 158
        Top = 98
        Width = 280
        Height = 21
        Style = csDropDownList
        Items.Strings = (
          '2'
          '3')
      end
      object Label107: TLabel
        Left = 8
        Top = 132
        Width = 144
        Height = 13
        Caption = 'Tipo Emissao NF Ce:'
        ParentColor = False
      end
      object cbTipoEmissaoNFCe: TComboBox
        Left = 158
        Top = 128
        Width = 280
        Height = 21
        Style = csDropDownList
        Items.Strings = (
          '1 - Normal'
          '9 - Contingência OffLine NFCe')
        OnChange = cbTipoEmissaoNFCeChange
      end
      object pnlContingenciaNFCe: TPanel
        Left = 8
        Top = 158
        Width = 430
        Height = 84
        BevelOuter = bvNone
        object Label108: TLabel
          Left = 8
          Top = 22
          Width = 144
          Height = 13
          Caption = 'Data/hora contingência:'
          ParentColor = False
        end
        object edtdhContNFCe: TEdit
          Left = 158
          Top = 18
          Width = 260
          Height = 21
        end
        object Label19: TLabel
          Left = 8
          Top = 52
          Width = 144
          Height = 13
          Caption = 'Justificativa:'
          ParentColor = False
        end
        object edtxJustNFCe: TEdit
          Left = 158
          Top = 48
          Width = 260
          Height = 21
          OnExit = edtxJustNFCeExit
        end
      end
      object GroupBox18: TGroupBox
        Left = 8
        Top = 246
        Width = 430
        Height = 84
        Caption = 'Contingência automática'
        object cbNFCeHabilitarContAut: TCheckBox
          Left = 8
          Top = 18
          Width = 410
          Height = 17
          Caption = 'NF Ce Habilitar Cont Aut'
        end
        object Label20: TLabel
          Left = 8
          Top = 52
          Width = 144
          Height = 13
          Caption = 'NF Cex Just Aut:'
          ParentColor = False
        end
        object edtNFCexJustAut: TEdit
          Left = 158
          Top = 48
          Width = 260
          Height = 21
        end
      end
      object GroupBox38: TGroupBox
        Left = 8
        Top = 334
        Width = 430
        Height = 204
        Caption = 'Endereços dos serviços NFC-e'
        object Label110: TLabel
          Left = 8
          Top = 22
          Width = 144
          Height = 13
          Caption = 'NF Ce Autorizacao:'
          ParentColor = False
        end
        object edtNFCeAutorizacao: TEdit
          Left = 158
          Top = 18
          Width = 260
          Height = 21
        end
        object Label111: TLabel
          Left = 8
          Top = 52
          Width = 144
          Height = 13
          Caption = 'NF Ce Ret Autorizacao:'
          ParentColor = False
        end
        object edtNFCeRetAutorizacao: TEdit
          Left = 158
          Top = 48
          Width = 260
          Height = 21
        end
        object Label112: TLabel
          Left = 8
          Top = 82
          Width = 144
          Height = 13
          Caption = 'NF Ce Inutilizacao:'
          ParentColor = False
        end
        object edtNFCeInutilizacao: TEdit
          Left = 158
          Top = 78
          Width = 260
          Height = 21
        end
        object Label113: TLabel
          Left = 8
          Top = 112
          Width = 144
          Height = 13
          Caption = 'NFCe Consulta Protocolo:'
          ParentColor = False
        end
        object edtNFCeEvvoNextocolo: TEdit
          Left = 158
          Top = 108
          Width = 260
          Height = 21
        end
        object Label3: TLabel
          Left = 8
          Top = 142
          Width = 144
          Height = 13
          Caption = 'NF Ce Status Servico:'
          ParentColor = False
        end
        object edtNFCeStatusServico: TEdit
          Left = 158
          Top = 138
          Width = 260
          Height = 21
        end
        object Label4: TLabel
          Left = 8
          Top = 172
          Width = 144
          Height = 13
          Caption = 'NF Ce Recepcao Evento:'
          ParentColor = False
        end
        object edtNFCeRecepcaoEvento: TEdit
          Left = 158
          Top = 168
          Width = 260
          Height = 21
        end
      end
      object GroupBox7: TGroupBox
        Left = 458
        Top = 8
        Width = 430
        Height = 84
        Caption = 'Consulta pública'
        object Label5: TLabel
          Left = 8
          Top = 22
          Width = 144
          Height = 13
          Caption = 'NF Ce Consulta Publica:'
          ParentColor = False
        end
        object edtNFCeConsultaPublica: TEdit
          Left = 158
          Top = 18
          Width = 260
          Height = 21
        end
        object Label17: TLabel
          Left = 8
          Top = 52
          Width = 144
          Height = 13
          Caption = 'NF Ce Consulta QR Code:'
          ParentColor = False
        end
        object edtNFCeConsultaQRCode: TEdit
          Left = 158
          Top = 48
          Width = 260
          Height = 21
        end
      end
    end
    object tsSAT: TTabSheet
      Caption = 'CF-e SAT'
      object cbHabilitaSAT: TCheckBox
        Left = 8
        Top = 8
        Width = 430
        Height = 17
        Caption = 'Habilitar CF-e SAT'
      end
      object Label18: TLabel
        Left = 8
        Top = 42
        Width = 144
        Height = 13
        Caption = 'Codigo Ativacao SAT:'
        ParentColor = False
      end
      object edtCodigoAtivacaoSAT: TEdit
        Left = 158
        Top = 38
        Width = 280
        Height = 21
      end
      object Label40: TLabel
        Left = 8
        Top = 72
        Width = 144
        Height = 13
        Caption = 'CNPJ Software House SAT:'
        ParentColor = False
      end
      object edtCNPJSoftwareHouseSAT: TEdit
        Left = 158
        Top = 68
        Width = 280
        Height = 21
      end
      object Label41: TLabel
        Left = 8
        Top = 102
        Width = 144
        Height = 13
        Caption = 'Sign ACSAT:'
        ParentColor = False
      end
      object edtSignACSAT: TEdit
        Left = 158
        Top = 98
        Width = 280
        Height = 21
      end
      object Label91: TLabel
        Left = 8
        Top = 132
        Width = 144
        Height = 13
        Caption = 'Versao Layout C Fe:'
        ParentColor = False
      end
      object cbVersaoLayoutCFe: TComboBox
        Left = 158
        Top = 128
        Width = 280
        Height = 21
        Style = csDropDownList
        Items.Strings = (
          '0.07'
          '0.08'
          '0.09')
      end
      object Label70: TLabel
        Left = 8
        Top = 162
        Width = 144
        Height = 13
        Caption = 'DLL Fabricante SAT:'
        ParentColor = False
      end
      object edtDLLFabricanteSAT: TEdit
        Left = 158
        Top = 158
        Width = 240
        Height = 21
      end
      object sbDLLFabricanteSAT: TSpeedButton
        Left = 404
        Top = 158
        Width = 24
        Height = 22
        Caption = '...'
        OnClick = sbDLLFabricanteSATClick
      end
    end
    object tsCertificado: TTabSheet
      Caption = 'Certificado'
      object rgModoCertificado: TRadioGroup
        Left = 8
        Top = 8
        Width = 430
        Height = 60
        Caption = 'Modo do certificado'
        Columns = 2
        Items.Strings = (
          'Arquivo (.pfx)'
          'Repositório do Windows')
        OnClick = rgModoCertificadoClick
      end
      object gbDadosCertificado: TGroupBox
        Left = 8
        Top = 72
        Width = 430
        Height = 402
        Caption = 'Dados do certificado'
        object pnlPfx: TPanel
          Left = 8
          Top = 18
          Width = 410
          Height = 76
          BevelOuter = bvNone
          object Label71: TLabel
            Left = 8
            Top = 8
            Width = 144
            Height = 13
            Caption = 'Arquivo Pfx:'
            ParentColor = False
          end
          object edtArquivoPfx: TEdit
            Left = 158
            Top = 4
            Width = 200
            Height = 21
          end
          object btnSelecionarPfx: TSpeedButton
            Left = 364
            Top = 4
            Width = 150
            Height = 22
            Caption = '...'
            OnClick = btnSelecionarPfxClick
          end
          object Label72: TLabel
            Left = 8
            Top = 38
            Width = 144
            Height = 13
            Caption = 'Senha Pfx:'
            ParentColor = False
          end
          object edtSenhaPfx: TEdit
            Left = 158
            Top = 34
            Width = 200
            Height = 21
            PasswordChar = '*'
          end
          object imgEyeOnCert: TImage
            Left = 364
            Top = 34
            Width = 22
            Height = 22
            OnClick = imgEyeOnCertClick
          end
          object imgEyeOffCert: TImage
            Left = 392
            Top = 34
            Width = 22
            Height = 22
            Visible = False
            OnClick = imgEyeOffCertClick
          end
        end
        object pnlSelecionar: TPanel
          Left = 8
          Top = 98
          Width = 410
          Height = 294
          BevelOuter = bvNone
          object sbCertificadoAcesso: TSpeedButton
            Left = 8
            Top = 18
            Width = 150
            Height = 22
            Caption = 'Selecionar certificado'
            OnClick = sbCertificadoAcessoClick
          end
          object lblCertificadoExpirado: TLabel
            Left = 8
            Top = 52
            Width = 390
            Height = 13
            Caption = 'Certificado vencido'
            ParentColor = False
            Visible = False
            Font.Color = clRed
          end
          object Label73: TLabel
            Left = 8
            Top = 82
            Width = 144
            Height = 13
            Caption = 'Nome Certificado:'
            ParentColor = False
          end
          object edtNomeCertificado: TEdit
            Left = 158
            Top = 78
            Width = 240
            Height = 21
          end
          object Label83: TLabel
            Left = 8
            Top = 112
            Width = 144
            Height = 13
            Caption = 'CPFCNPJ Certificado:'
            ParentColor = False
          end
          object edtCPFCNPJCertificado: TEdit
            Left = 158
            Top = 108
            Width = 240
            Height = 21
          end
          object Label84: TLabel
            Left = 8
            Top = 142
            Width = 144
            Height = 13
            Caption = 'Validade Certificado:'
            ParentColor = False
          end
          object edtValidadeCertificado: TEdit
            Left = 158
            Top = 138
            Width = 240
            Height = 21
          end
          object Label29: TLabel
            Left = 8
            Top = 172
            Width = 144
            Height = 13
            Caption = 'Emitido Certificado:'
            ParentColor = False
          end
          object edtEmitidoCertificado: TEdit
            Left = 158
            Top = 168
            Width = 240
            Height = 21
          end
          object Label30: TLabel
            Left = 8
            Top = 202
            Width = 144
            Height = 13
            Caption = 'Cidade Certificado:'
            ParentColor = False
          end
          object edtCidadeCertificado: TEdit
            Left = 158
            Top = 198
            Width = 240
            Height = 21
          end
          object Label31: TLabel
            Left = 8
            Top = 232
            Width = 144
            Height = 13
            Caption = 'Estado Certificado:'
            ParentColor = False
          end
          object edtEstadoCertificado: TEdit
            Left = 158
            Top = 228
            Width = 240
            Height = 21
          end
          object Label21: TLabel
            Left = 8
            Top = 262
            Width = 144
            Height = 13
            Caption = 'Pais Certificado:'
            ParentColor = False
          end
          object edtPaisCertificado: TEdit
            Left = 158
            Top = 258
            Width = 240
            Height = 21
          end
        end
      end
      object GroupBox15: TGroupBox
        Left = 458
        Top = 8
        Width = 430
        Height = 84
        Caption = 'Vencimento'
        object cbMensagemVencimentoCertificado: TCheckBox
          Left = 8
          Top = 18
          Width = 410
          Height = 17
          Caption = 'Mensagem Vencimento Certificado'
          OnClick = cbMensagemVencimentoCertificadoClick
        end
        object Label69: TLabel
          Left = 8
          Top = 52
          Width = 144
          Height = 13
          Caption = 'Dias Aviso Vencimento Certificado:'
          ParentColor = False
        end
        object cbDiasAvisoVencimentoCertificado: TComboBox
          Left = 158
          Top = 48
          Width = 260
          Height = 21
          Style = csDropDown
          Items.Strings = (
            '5'
            '10'
            '15'
            '20'
            '30'
            '60')
        end
      end
    end
    object tsPastas: TTabSheet
      Caption = 'Pastas'
      object GroupBox19: TGroupBox
        Left = 8
        Top = 8
        Width = 850
        Height = 232
        Caption = 'Pastas NF-e e NFC-e'
        object Label85: TLabel
          Left = 8
          Top = 22
          Width = 144
          Height = 13
          Caption = 'Pasta XML Remessa:'
          ParentColor = False
        end
        object edtPastaXMLRemessa: TEdit
          Left = 158
          Top = 18
          Width = 220
          Height = 21
        end
        object sbPastaXMLRemessa: TSpeedButton
          Left = 384
          Top = 18
          Width = 24
          Height = 22
          Caption = '...'
          OnClick = sbPastaXMLRemessaClick
        end
        object Label86: TLabel
          Left = 8
          Top = 52
          Width = 144
          Height = 13
          Caption = 'Pasta XML Retorno:'
          ParentColor = False
        end
        object edtPastaXMLRetorno: TEdit
          Left = 158
          Top = 48
          Width = 220
          Height = 21
        end
        object sbPastaXMLRetorno: TSpeedButton
          Left = 384
          Top = 48
          Width = 24
          Height = 22
          Caption = '...'
          OnClick = sbPastaXMLRetornoClick
        end
        object Label34: TLabel
          Left = 8
          Top = 82
          Width = 144
          Height = 13
          Caption = 'Pasta XML Importacao:'
          ParentColor = False
        end
        object edtPastaXMLImportacao: TEdit
          Left = 158
          Top = 78
          Width = 220
          Height = 21
        end
        object sbPastaXMLImportacao: TSpeedButton
          Left = 384
          Top = 78
          Width = 24
          Height = 22
          Caption = '...'
          OnClick = sbPastaXMLImportacaoClick
        end
        object Label35: TLabel
          Left = 8
          Top = 112
          Width = 144
          Height = 13
          Caption = 'Pasta TXT Remessa:'
          ParentColor = False
        end
        object edtPastaTXTRemessa: TEdit
          Left = 158
          Top = 108
          Width = 220
          Height = 21
        end
        object sbPastaTXTRemessa: TSpeedButton
          Left = 384
          Top = 108
          Width = 24
          Height = 22
          Caption = '...'
          OnClick = sbPastaTXTRemessaClick
        end
        object Label36: TLabel
          Left = 8
          Top = 142
          Width = 144
          Height = 13
          Caption = 'Pasta TXT Retorno:'
          ParentColor = False
        end
        object edtPastaTXTRetorno: TEdit
          Left = 158
          Top = 138
          Width = 220
          Height = 21
        end
        object sbPastaTXTRetorno: TSpeedButton
          Left = 384
          Top = 138
          Width = 24
          Height = 22
          Caption = '...'
          OnClick = sbPastaTXTRetornoClick
        end
        object Label37: TLabel
          Left = 8
          Top = 172
          Width = 144
          Height = 13
          Caption = 'Pasta TXT Importacao:'
          ParentColor = False
        end
        object edtPastaTXTImportacao: TEdit
          Left = 158
          Top = 168
          Width = 220
          Height = 21
        end
        object sbPastaTXTImportacao: TSpeedButton
          Left = 384
          Top = 168
          Width = 24
          Height = 22
          Caption = '...'
          OnClick = sbPastaTXTImportacaoClick
        end
        object Label38: TLabel
          Left = 8
          Top = 202
          Width = 144
          Height = 13
          Caption = 'Pasta Schemas:'
          ParentColor = False
        end
        object edtPastaSchemas: TEdit
          Left = 158
          Top = 198
          Width = 220
          Height = 21
        end
        object sbPastaSchemas: TSpeedButton
          Left = 384
          Top = 198
          Width = 24
          Height = 22
          Caption = '...'
          OnClick = sbPastaSchemasClick
        end
        object Label26: TLabel
          Left = 438
          Top = 22
          Width = 144
          Height = 13
          Caption = 'Pasta Downloads:'
          ParentColor = False
        end
        object edtPastaDownloads: TEdit
          Left = 588
          Top = 18
          Width = 220
          Height = 21
        end
        object sbPastaDownloads: TSpeedButton
          Left = 814
          Top = 18
          Width = 24
          Height = 22
          Caption = '...'
          OnClick = sbPastaDownloadsClick
        end
      end
      object GroupBox16: TGroupBox
        Left = 8
        Top = 244
        Width = 850
        Height = 128
        Caption = 'Pastas CF-e SAT'
        object Label39: TLabel
          Left = 8
          Top = 22
          Width = 144
          Height = 13
          Caption = 'Pasta XML Remessa SAT:'
          ParentColor = False
        end
        object edtPastaXMLRemessaSAT: TEdit
          Left = 158
          Top = 18
          Width = 220
          Height = 21
        end
        object sbPastaXMLRemessaSAT: TSpeedButton
          Left = 384
          Top = 18
          Width = 24
          Height = 22
          Caption = '...'
          OnClick = sbPastaXMLRemessaSATClick
        end
        object Label46: TLabel
          Left = 8
          Top = 52
          Width = 144
          Height = 13
          Caption = 'Pasta XML Retorno SAT:'
          ParentColor = False
        end
        object edtPastaXMLRetornoSAT: TEdit
          Left = 158
          Top = 48
          Width = 220
          Height = 21
        end
        object sbPastaXMLRetornoSAT: TSpeedButton
          Left = 384
          Top = 48
          Width = 24
          Height = 22
          Caption = '...'
          OnClick = sbPastaXMLRetornoSATClick
        end
        object Label87: TLabel
          Left = 8
          Top = 82
          Width = 144
          Height = 13
          Caption = 'Pasta TXT Remessa SAT:'
          ParentColor = False
        end
        object edtPastaTXTRemessaSAT: TEdit
          Left = 158
          Top = 78
          Width = 220
          Height = 21
        end
        object sbPastaTXTRemessaSAT: TSpeedButton
          Left = 384
          Top = 78
          Width = 24
          Height = 22
          Caption = '...'
          OnClick = sbPastaTXTRemessaSATClick
        end
        object Label106: TLabel
          Left = 438
          Top = 22
          Width = 144
          Height = 13
          Caption = 'Pasta TXT Retorno SAT:'
          ParentColor = False
        end
        object edtPastaTXTRetornoSAT: TEdit
          Left = 588
          Top = 18
          Width = 220
          Height = 21
        end
        object sbPastaTXTRetornoSAT: TSpeedButton
          Left = 814
          Top = 18
          Width = 24
          Height = 22
          Caption = '...'
          OnClick = sbPastaTXTRetornoSATClick
        end
      end
      object GroupBox36: TGroupBox
        Left = 8
        Top = 376
        Width = 430
        Height = 166
        Caption = 'PDF e cópia de segurança'
        object Label117: TLabel
          Left = 8
          Top = 22
          Width = 144
          Height = 13
          Caption = 'Pasta PDF:'
          ParentColor = False
        end
        object edtPastaPDF: TEdit
          Left = 158
          Top = 18
          Width = 220
          Height = 21
        end
        object sbPastaPDF: TSpeedButton
          Left = 384
          Top = 18
          Width = 24
          Height = 22
          Caption = '...'
          OnClick = sbPastaPDFClick
        end
        object cbSempreGerarPDF: TCheckBox
          Left = 8
          Top = 48
          Width = 410
          Height = 17
          Caption = 'Sempre Gerar PDF'
        end
        object cbGerarPDFMesmaPasta: TCheckBox
          Left = 8
          Top = 78
          Width = 410
          Height = 17
          Caption = 'Gerar PDF Mesma Pasta'
        end
        object Label118: TLabel
          Left = 8
          Top = 112
          Width = 144
          Height = 13
          Caption = 'Pasta Backup:'
          ParentColor = False
        end
        object edtPastaBackup: TEdit
          Left = 158
          Top = 108
          Width = 220
          Height = 21
        end
        object sbPastaBackup: TSpeedButton
          Left = 384
          Top = 108
          Width = 24
          Height = 22
          Caption = '...'
          OnClick = sbPastaBackupClick
        end
        object cbBackupMesmaPasta: TCheckBox
          Left = 8
          Top = 138
          Width = 410
          Height = 17
          Caption = 'Backup Mesma Pasta'
        end
      end
    end
    object tsGerais: TTabSheet
      Caption = 'Gerais'
      object GroupBox1: TGroupBox
        Left = 8
        Top = 8
        Width = 430
        Height = 124
        Caption = 'Logomarca'
        object imgLogomarca: TImage
          Left = 8
          Top = 18
          Width = 120
          Height = 70
          Stretch = True
        end
        object btnSelecionarLogomarca: TButton
          Left = 8
          Top = 92
          Width = 120
          Height = 24
          Caption = 'Selecionar'
          OnClick = btnSelecionarLogomarcaClick
        end
        object btnLimparLogomarca: TButton
          Left = 144
          Top = 92
          Width = 120
          Height = 24
          Caption = 'Limpar'
          OnClick = btnLimparLogomarcaClick
        end
      end
      object GroupBox2: TGroupBox
        Left = 8
        Top = 136
        Width = 430
        Height = 234
        Caption = 'Opções'
        object cbExibirMensagens: TCheckBox
          Left = 8
          Top = 18
          Width = 410
          Height = 17
          Caption = 'Exibir Mensagens'
        end
        object cbExibirTelas: TCheckBox
          Left = 8
          Top = 48
          Width = 410
          Height = 17
          Caption = 'Exibir Telas'
        end
        object cbControlarChaveNFe: TCheckBox
          Left = 8
          Top = 78
          Width = 410
          Height = 17
          Caption = 'Controlar Chave N Fe'
        end
        object cbNaoGerarDigVal: TCheckBox
          Left = 8
          Top = 108
          Width = 410
          Height = 17
          Caption = 'Nao Gerar Dig Val'
        end
        object cbHabilitarLog: TCheckBox
          Left = 8
          Top = 138
          Width = 410
          Height = 17
          Caption = 'Habilitar Log'
        end
        object cbConsultaImpressao: TCheckBox
          Left = 8
          Top = 168
          Width = 410
          Height = 17
          Caption = 'Consulta Impressao'
        end
        object cbEmitirCCe: TCheckBox
          Left = 8
          Top = 198
          Width = 410
          Height = 17
          Caption = 'Emitir C Ce'
        end
      end
      object GroupBox24: TGroupBox
        Left = 8
        Top = 374
        Width = 430
        Height = 54
        Caption = 'Gerenciador'
        object Label104: TLabel
          Left = 8
          Top = 22
          Width = 144
          Height = 13
          Caption = 'Gerenciador Tempo Atualizacao:'
          ParentColor = False
        end
        object edtGerenciadorTempoAtualizacao: TEdit
          Left = 158
          Top = 18
          Width = 260
          Height = 21
        end
      end
      object GroupBox33: TGroupBox
        Left = 8
        Top = 432
        Width = 430
        Height = 54
        Caption = 'Autorização de download do XML'
        object Label105: TLabel
          Left = 8
          Top = 22
          Width = 144
          Height = 13
          Caption = 'Aut XML:'
          ParentColor = False
        end
        object edtAutXML: TEdit
          Left = 158
          Top = 18
          Width = 260
          Height = 21
          OnExit = edtAutXMLExit
        end
      end
      object GroupBox21: TGroupBox
        Left = 458
        Top = 8
        Width = 430
        Height = 278
        Caption = 'Campos do nome do PDF'
        object lbOpcoes: TListBox
          Left = 8
          Top = 18
          Width = 200
          Height = 110
          Items.Strings = (
            'nomearquivo'
            'nnf'
            'serienf'
            'dtemis'
            'cnpjemit'
            'cnpjdest')
          OnMouseDown = lbOpcoesMouseDown
          OnEndDrag = lbOpcoesEndDrag
          OnDragOver = lbOpcoesDragOver
          OnDragDrop = lbOpcoesDragDrop
        end
        object Button1: TButton
          Left = 8
          Top = 132
          Width = 120
          Height = 24
          Caption = '>>'
          OnClick = Button1Click
        end
        object Button2: TButton
          Left = 114
          Top = 132
          Width = 120
          Height = 24
          Caption = '>'
          OnClick = Button2Click
        end
        object Button3: TButton
          Left = 220
          Top = 132
          Width = 120
          Height = 24
          Caption = '<'
          OnClick = Button3Click
        end
        object Button4: TButton
          Left = 326
          Top = 132
          Width = 120
          Height = 24
          Caption = '<<'
          OnClick = Button4Click
        end
        object lbSelecao: TListBox
          Left = 8
          Top = 162
          Width = 200
          Height = 110
          OnMouseDown = lbSelecaoMouseDown
          OnEndDrag = lbSelecaoEndDrag
          OnDragOver = lbSelecaoDragOver
          OnDragDrop = lbSelecaoDragDrop
        end
      end
      object GroupBox22: TGroupBox
        Left = 458
        Top = 290
        Width = 430
        Height = 170
        Caption = 'Nome do PDF'
        object Label22: TLabel
          Left = 8
          Top = 22
          Width = 144
          Height = 13
          Caption = 'Prefixo:'
          ParentColor = False
        end
        object edtPrefixo: TEdit
          Left = 158
          Top = 18
          Width = 260
          Height = 21
          OnChange = edtPrefixoChange
        end
        object Label62: TLabel
          Left = 8
          Top = 52
          Width = 144
          Height = 13
          Caption = 'Sufixo:'
          ParentColor = False
        end
        object edtSufixo: TEdit
          Left = 158
          Top = 48
          Width = 260
          Height = 21
          OnChange = edtSufixoChange
        end
        object lblExemplo: TLabel
          Left = 8
          Top = 82
          Width = 410
          Height = 13
          Caption = ''
          ParentColor = False
        end
        object Button5: TButton
          Left = 8
          Top = 108
          Width = 120
          Height = 24
          Caption = 'Subir'
          OnClick = Button5Click
        end
        object Button6: TButton
          Left = 144
          Top = 108
          Width = 120
          Height = 24
          Caption = 'Descer'
          OnClick = Button6Click
        end
        object cbUsarNomeNaCopia: TCheckBox
          Left = 8
          Top = 138
          Width = 410
          Height = 17
          Caption = 'Usar Nome Na Copia'
        end
      end
    end
    object tsEmail: TTabSheet
      Caption = 'E-mail'
      object Panel4: TPanel
        Left = 8
        Top = 8
        Width = 430
        Height = 54
        BevelOuter = bvNone
        object btnGoogleAuth: TSpeedButton
          Left = 8
          Top = 18
          Width = 150
          Height = 22
          Caption = 'Entrar com o Google'
          OnClick = btnGoogleAuthClick
        end
      end
      object Panel5: TPanel
        Left = 8
        Top = 66
        Width = 430
        Height = 54
        BevelOuter = bvNone
        object btnSMTPAuth: TSpeedButton
          Left = 8
          Top = 18
          Width = 150
          Height = 22
          Caption = 'Outro servidor SMTP'
          OnClick = btnSMTPAuthClick
        end
      end
      object pnlSMTP1: TPanel
        Left = 8
        Top = 124
        Width = 430
        Height = 110
        BevelOuter = bvNone
        object Label63: TLabel
          Left = 8
          Top = 22
          Width = 144
          Height = 13
          Caption = 'Servidor SMTP:'
          ParentColor = False
        end
        object edtServidorSMTP: TEdit
          Left = 158
          Top = 18
          Width = 260
          Height = 21
          OnExit = edtServidorSMTPExit
        end
        object Label67: TLabel
          Left = 8
          Top = 52
          Width = 144
          Height = 13
          Caption = 'Porta SMTP:'
          ParentColor = False
        end
        object edtPortaSMTP: TEdit
          Left = 158
          Top = 48
          Width = 260
          Height = 21
        end
        object cbUsarSSL: TCheckBox
          Left = 8
          Top = 78
          Width = 130
          Height = 17
          Caption = 'Usar SSL'
          OnClick = cbUsarSSLClick
        end
        object cbUsarTLS: TCheckBox
          Left = 144
          Top = 78
          Width = 130
          Height = 17
          Caption = 'Usar TLS'
          OnClick = cbUsarTLSClick
        end
      end
      object pnlSMTP2: TPanel
        Left = 8
        Top = 238
        Width = 430
        Height = 80
        BevelOuter = bvNone
        object Label92: TLabel
          Left = 8
          Top = 22
          Width = 144
          Height = 13
          Caption = 'Usuario SMTP:'
          ParentColor = False
        end
        object edtUsuarioSMTP: TEdit
          Left = 158
          Top = 18
          Width = 260
          Height = 21
        end
        object lblSenhaSMTP: TLabel
          Left = 8
          Top = 52
          Width = 144
          Height = 13
          Caption = 'Senha'
          ParentColor = False
        end
        object edtSenhaSMTP: TEdit
          Left = 158
          Top = 48
          Width = 220
          Height = 21
          PasswordChar = '*'
        end
        object imgEyeOnEmail: TImage
          Left = 384
          Top = 48
          Width = 22
          Height = 22
          OnClick = imgEyeOnEmailClick
        end
        object imgEyeOffEmail: TImage
          Left = 412
          Top = 48
          Width = 22
          Height = 22
          Visible = False
          OnClick = imgEyeOffEmailClick
        end
      end
      object GroupBox20: TGroupBox
        Left = 8
        Top = 322
        Width = 430
        Height = 144
        Caption = 'Remetente'
        object Label53: TLabel
          Left = 8
          Top = 22
          Width = 144
          Height = 13
          Caption = 'Email Remetente:'
          ParentColor = False
        end
        object edtEmailRemetente: TEdit
          Left = 158
          Top = 18
          Width = 260
          Height = 21
        end
        object Label61: TLabel
          Left = 8
          Top = 52
          Width = 144
          Height = 13
          Caption = 'Nome Remetente:'
          ParentColor = False
        end
        object edtNomeRemetente: TEdit
          Left = 158
          Top = 48
          Width = 260
          Height = 21
        end
        object Label65: TLabel
          Left = 8
          Top = 82
          Width = 144
          Height = 13
          Caption = 'Tentativas Envio Email:'
          ParentColor = False
        end
        object edtTentativasEnvioEmail: TSpinEdit
          Left = 158
          Top = 78
          Width = 260
          Height = 21
          MaxValue = 10
        end
        object Label66: TLabel
          Left = 8
          Top = 112
          Width = 144
          Height = 13
          Caption = 'Tempo Tentativas Envio Email:'
          ParentColor = False
        end
        object edtTempoTentativasEnvioEmail: TSpinEdit
          Left = 158
          Top = 108
          Width = 260
          Height = 21
          MaxValue = 600
        end
      end
      object GroupBox12: TGroupBox
        Left = 458
        Top = 8
        Width = 430
        Height = 278
        Caption = 'Mensagens'
        object pcEmail: TPageControl
          Left = 8
          Top = 18
          Width = 410
          Height = 250
          ActivePage = tsEmailAutorizacao
          object tsEmailAutorizacao: TTabSheet
            Caption = 'Autorização'
            object cbEnviarEmailAutorizacao: TCheckBox
              Left = 8
              Top = 8
              Width = 430
              Height = 17
              Caption = 'Enviar Email Autorizacao'
            end
            object cbEnviarPDF: TCheckBox
              Left = 8
              Top = 38
              Width = 430
              Height = 17
              Caption = 'Enviar PDF'
            end
            object Label102: TLabel
              Left = 8
              Top = 72
              Width = 144
              Height = 13
              Caption = 'Assunto:'
              ParentColor = False
            end
            object edtAssunto: TEdit
              Left = 158
              Top = 68
              Width = 280
              Height = 21
            end
            object Label103: TLabel
              Left = 8
              Top = 102
              Width = 144
              Height = 13
              Caption = 'Texto:'
              ParentColor = False
            end
            object mmTexto: TMemo
              Left = 158
              Top = 98
              Width = 280
              Height = 90
              ScrollBars = ssVertical
            end
          end
          object tsEmailCancelamento: TTabSheet
            Caption = 'Cancelamento'
            object cbEnviarEmailCancelamento: TCheckBox
              Left = 8
              Top = 8
              Width = 430
              Height = 17
              Caption = 'Enviar Email Cancelamento'
            end
            object Label64: TLabel
              Left = 8
              Top = 42
              Width = 144
              Height = 13
              Caption = 'Assunto Canc:'
              ParentColor = False
            end
            object edtAssuntoCanc: TEdit
              Left = 158
              Top = 38
              Width = 280
              Height = 21
            end
            object Label93: TLabel
              Left = 8
              Top = 72
              Width = 144
              Height = 13
              Caption = 'Texto Canc:'
              ParentColor = False
            end
            object mmTextoCanc: TMemo
              Left = 158
              Top = 68
              Width = 280
              Height = 90
            end
          end
          object tsEmailCCe: TTabSheet
            Caption = 'Carta de correção'
            object cbEnviarEmailCCe: TCheckBox
              Left = 8
              Top = 8
              Width = 430
              Height = 17
              Caption = 'Enviar Email C Ce'
            end
            object cbEnviarPDFCCe: TCheckBox
              Left = 8
              Top = 38
              Width = 430
              Height = 17
              Caption = 'Enviar PDFC Ce'
            end
            object Label94: TLabel
              Left = 8
              Top = 72
              Width = 144
              Height = 13
              Caption = 'Assunto C Ce:'
              ParentColor = False
            end
            object edtAssuntoCCe: TEdit
              Left = 158
              Top = 68
              Width = 280
              Height = 21
            end
            object Label95: TLabel
              Left = 8
              Top = 102
              Width = 144
              Height = 13
              Caption = 'Texto C Ce:'
              ParentColor = False
            end
            object mmTextoCCe: TMemo
              Left = 158
              Top = 98
              Width = 280
              Height = 90
            end
          end
        end
      end
      object GroupBox13: TGroupBox
        Left = 458
        Top = 290
        Width = 430
        Height = 124
        Caption = 'Cabeçalho do e-mail'
        object imgEmailCabec: TImage
          Left = 8
          Top = 18
          Width = 120
          Height = 70
          Stretch = True
        end
        object btnSelecionarEmailCabec: TButton
          Left = 8
          Top = 92
          Width = 120
          Height = 24
          Caption = 'Selecionar'
          OnClick = btnSelecionarEmailCabecClick
        end
        object btnLimparEmailCabec: TButton
          Left = 144
          Top = 92
          Width = 120
          Height = 24
          Caption = 'Limpar'
          OnClick = btnLimparEmailCabecClick
        end
      end
    end
    object tsConexao: TTabSheet
      Caption = 'Conexão'
      object cbUsarProxy: TCheckBox
        Left = 8
        Top = 8
        Width = 430
        Height = 17
        Caption = 'Usar Proxy'
        OnClick = cbUsarProxyClick
      end
      object Label96: TLabel
        Left = 8
        Top = 42
        Width = 144
        Height = 13
        Caption = 'Endereco Proxy:'
        ParentColor = False
      end
      object edtEnderecoProxy: TEdit
        Left = 158
        Top = 38
        Width = 280
        Height = 21
      end
      object Label119: TLabel
        Left = 8
        Top = 72
        Width = 144
        Height = 13
        Caption = 'Porta Proxy:'
        ParentColor = False
      end
      object edtPortaProxy: TEdit
        Left = 158
        Top = 68
        Width = 280
        Height = 21
      end
      object Label120: TLabel
        Left = 8
        Top = 102
        Width = 144
        Height = 13
        Caption = 'Usuario Proxy:'
        ParentColor = False
      end
      object edtUsuarioProxy: TEdit
        Left = 158
        Top = 98
        Width = 280
        Height = 21
      end
      object Label121: TLabel
        Left = 8
        Top = 132
        Width = 144
        Height = 13
        Caption = 'Senha Proxy:'
        ParentColor = False
      end
      object edtSenhaProxy: TEdit
        Left = 158
        Top = 128
        Width = 280
        Height = 21
        PasswordChar = '*'
      end
    end
    object tsDanfeNFe: TTabSheet
      Caption = 'DANFE NF-e'
      object Label125: TLabel
        Left = 8
        Top = 12
        Width = 144
        Height = 13
        Caption = 'Modelo DANFE:'
        ParentColor = False
      end
      object cbModeloDANFE: TComboBox
        Left = 158
        Top = 8
        Width = 280
        Height = 21
        Style = csDropDownList
        Items.Strings = (
          '01 - Retrato - Grade nos itens'
          '02 - Retrato - Sem grade nos itens'
          '03 - Paisagem'
          '04 - Retrato - Impostos - Itens em várias linhas'
          '05 - Retrato - Impostos sem PIS/COFINS - Itens em várias linhas'
          '06 - Retrato - Sem PIS/COFINS'
          '07 - Retrato - Cabeçalho 25%'
          '08 - Simplificado - Sem itens'
          '09 - Retrato - Grade nos itens - Canhoto'
          '10 - Retrato - Itens em várias linhas - Canhoto'
          '11 - Simplificado - Sem itens - Negrito'
          '12 - Simplificado - Com itens - Negrito'
          '13 - Retrato - Local de entrega'
          '14 - Retrato - Linhas nos itens'
          '15 - Retrato - Reforma Tributária'
          '16 - Paisagem - Reforma Tributária')
        OnChange = cbModeloDANFEChange
      end
      object GroupBox5: TGroupBox
        Left = 8
        Top = 38
        Width = 430
        Height = 50
        Caption = 'Modelo'
        object imgModeloDanfe: TImage
          Left = 8
          Top = 18
          Width = 120
          Height = 60
          Stretch = True
          OnClick = imgModeloDanfeClick
        end
        object imgModeloDanfeEmail: TImage
          Left = 144
          Top = 18
          Width = 120
          Height = 60
          Stretch = True
          OnClick = imgModeloDanfeEmailClick
        end
      end
      object Label126: TLabel
        Left = 8
        Top = 96
        Width = 144
        Height = 13
        Caption = 'Modelo DANFE Email:'
        ParentColor = False
      end
      object cbModeloDANFEEmail: TComboBox
        Left = 158
        Top = 92
        Width = 280
        Height = 21
        Style = csDropDownList
        Items.Strings = (
          '01 - Retrato - Grade nos itens'
          '02 - Retrato - Sem grade nos itens'
          '03 - Paisagem'
          '04 - Retrato - Impostos - Itens em várias linhas'
          '05 - Retrato - Impostos sem PIS/COFINS - Itens em várias linhas'
          '06 - Retrato - Sem PIS/COFINS'
          '07 - Retrato - Cabeçalho 25%'
          '08 - Simplificado - Sem itens'
          '09 - Retrato - Grade nos itens - Canhoto'
          '10 - Retrato - Itens em várias linhas - Canhoto'
          '11 - Simplificado - Sem itens - Negrito'
          '12 - Simplificado - Com itens - Negrito'
          '13 - Retrato - Local de entrega'
          '14 - Retrato - Linhas nos itens'
          '15 - Retrato - Reforma Tributária'
          '16 - Paisagem - Reforma Tributária')
        OnChange = cbModeloDANFEEmailChange
      end
      object GroupBox4: TGroupBox
        Left = 8
        Top = 122
        Width = 430
        Height = 154
        Caption = 'Logomarca do DANFE'
        object imgLogomarcaDANFE: TImage
          Left = 8
          Top = 18
          Width = 120
          Height = 70
          Stretch = True
        end
        object btnSelecionarLogomarcaDANFE: TButton
          Left = 8
          Top = 92
          Width = 120
          Height = 24
          Caption = 'Selecionar'
          OnClick = btnSelecionarLogomarcaDANFEClick
        end
        object btnLimparLogomarcaDANFE: TButton
          Left = 144
          Top = 92
          Width = 120
          Height = 24
          Caption = 'Limpar'
          OnClick = btnLimparLogomarcaDANFEClick
        end
        object Label127: TLabel
          Left = 8
          Top = 126
          Width = 144
          Height = 13
          Caption = 'Numero Copias DANFE:'
          ParentColor = False
        end
        object edtNumeroCopiasDANFE: TSpinEdit
          Left = 158
          Top = 122
          Width = 260
          Height = 21
          MinValue = 1
          MaxValue = 9
          OnChange = edtNumeroCopiasDANFEChange
        end
      end
      object GroupBox14: TGroupBox
        Left = 8
        Top = 280
        Width = 430
        Height = 170
        Caption = 'Cabeçalho'
        object pnlLeft: TPanel
          Left = 8
          Top = 18
          Width = 32
          Height = 32
          BevelOuter = bvRaised
          object Image3: TImage
            Left = 4
            Top = 4
            Width = 24
            Height = 24
            Stretch = True
            OnClick = Image3Click
          end
        end
        object pnlCenter: TPanel
          Left = 114
          Top = 18
          Width = 32
          Height = 32
          BevelOuter = bvRaised
          object Image4: TImage
            Left = 4
            Top = 4
            Width = 24
            Height = 24
            Stretch = True
            OnClick = Image4Click
          end
        end
        object pnlRight: TPanel
          Left = 220
          Top = 18
          Width = 32
          Height = 32
          BevelOuter = bvRaised
          object Image5: TImage
            Left = 4
            Top = 4
            Width = 24
            Height = 24
            Stretch = True
            OnClick = Image5Click
          end
        end
        object pnlJustify: TPanel
          Left = 326
          Top = 18
          Width = 32
          Height = 32
          BevelOuter = bvRaised
          object Image6: TImage
            Left = 4
            Top = 4
            Width = 24
            Height = 24
            Stretch = True
            OnClick = Image6Click
          end
        end
        object Label128: TLabel
          Left = 8
          Top = 52
          Width = 144
          Height = 13
          Caption = 'Tamanho Logomarca:'
          ParentColor = False
        end
        object trkbTamanhoLogomarca: TTrackBar
          Left = 158
          Top = 48
          Width = 260
          Height = 24
          Max = 20
          OnChange = trkbTamanhoLogomarcaChange
        end
        object lblTamanhoLogomarca: TLabel
          Left = 8
          Top = 82
          Width = 410
          Height = 13
          Caption = 'Tamanho da logomarca'
          ParentColor = False
        end
        object Label129: TLabel
          Left = 8
          Top = 112
          Width = 144
          Height = 13
          Caption = 'Posicao Logomarca:'
          ParentColor = False
        end
        object trkbPosicaoLogomarca: TTrackBar
          Left = 158
          Top = 108
          Width = 260
          Height = 24
          Max = 20
          OnChange = trkbPosicaoLogomarcaChange
        end
        object lblPosicaoLogomarca: TLabel
          Left = 8
          Top = 142
          Width = 410
          Height = 13
          Caption = 'Posição da logomarca'
          ParentColor = False
        end
      end
      object Label42: TLabel
        Left = 8
        Top = 458
        Width = 144
        Height = 13
        Caption = 'Arredondar Cantos:'
        ParentColor = False
      end
      object trkbArredondarCantos: TTrackBar
        Left = 158
        Top = 454
        Width = 280
        Height = 24
        Max = 20
        OnChange = trkbArredondarCantosChange
      end
      object lblArredondarCantos: TLabel
        Left = 8
        Top = 488
        Width = 430
        Height = 13
        Caption = 'Arredondar cantos'
        ParentColor = False
      end
      object Label43: TLabel
        Left = 8
        Top = 518
        Width = 144
        Height = 13
        Caption = 'Largura Borda:'
        ParentColor = False
      end
      object edtLarguraBorda: TEdit
        Left = 158
        Top = 514
        Width = 280
        Height = 21
      end
      object Label44: TLabel
        Left = 458
        Top = 12
        Width = 144
        Height = 13
        Caption = 'Quebra Linha:'
        ParentColor = False
      end
      object edtQuebraLinha: TEdit
        Left = 608
        Top = 8
        Width = 280
        Height = 21
      end
      object GroupBox10: TGroupBox
        Left = 458
        Top = 38
        Width = 430
        Height = 174
        Caption = 'Impressoras'
        object Label68: TLabel
          Left = 8
          Top = 22
          Width = 144
          Height = 13
          Caption = 'Impressora:'
          ParentColor = False
        end
        object cbImpressora: TComboBox
          Left = 158
          Top = 18
          Width = 260
          Height = 21
          Style = csDropDown
        end
        object Label80: TLabel
          Left = 8
          Top = 52
          Width = 144
          Height = 13
          Caption = 'Impressora B:'
          ParentColor = False
        end
        object cbImpressoraB: TComboBox
          Left = 158
          Top = 48
          Width = 260
          Height = 21
          Style = csDropDown
        end
        object Label81: TLabel
          Left = 8
          Top = 82
          Width = 144
          Height = 13
          Caption = 'Impressora C:'
          ParentColor = False
        end
        object cbImpressoraC: TComboBox
          Left = 158
          Top = 78
          Width = 260
          Height = 21
          Style = csDropDown
        end
        object Label82: TLabel
          Left = 8
          Top = 112
          Width = 144
          Height = 13
          Caption = 'Impressora D:'
          ParentColor = False
        end
        object cbImpressoraD: TComboBox
          Left = 158
          Top = 108
          Width = 260
          Height = 21
          Style = csDropDown
        end
        object Label122: TLabel
          Left = 8
          Top = 142
          Width = 144
          Height = 13
          Caption = 'Impressora E:'
          ParentColor = False
        end
        object cbImpressoraE: TComboBox
          Left = 158
          Top = 138
          Width = 260
          Height = 21
          Style = csDropDown
        end
      end
      object cbImprimirHoraDANFE: TCheckBox
        Left = 458
        Top = 216
        Width = 430
        Height = 17
        Caption = 'Imprimir Hora DANFE'
      end
      object cbImprimirDireto: TCheckBox
        Left = 458
        Top = 246
        Width = 430
        Height = 17
        Caption = 'Imprimir Direto'
      end
      object cbEmitirDANFE: TCheckBox
        Left = 458
        Top = 276
        Width = 430
        Height = 17
        Caption = 'Emitir DANFE'
      end
      object cbNaoImprimirInfAdProd: TCheckBox
        Left = 458
        Top = 306
        Width = 430
        Height = 17
        Caption = 'Nao Imprimir Inf Ad Prod'
      end
      object cbImprimirRodape: TCheckBox
        Left = 458
        Top = 336
        Width = 430
        Height = 17
        Caption = 'Imprimir Rodape'
      end
      object cbImprimirNomeFantasia: TCheckBox
        Left = 458
        Top = 366
        Width = 430
        Height = 17
        Caption = 'Imprimir Nome Fantasia'
      end
    end
    object tsDanfeNFCe: TTabSheet
      Caption = 'DANFE NFC-e'
      object Label124: TLabel
        Left = 8
        Top = 12
        Width = 144
        Height = 13
        Caption = 'Modelo Danfe NF Ce:'
        ParentColor = False
      end
      object cbModeloDanfeNFCe: TComboBox
        Left = 158
        Top = 8
        Width = 280
        Height = 21
        Style = csDropDownList
        Items.Strings = (
          '01 - Laser A4 Meia Página'
          '02 - Laser A4 Página Inteira'
          '03 - Bobina 80mm'
          '04 - Laser A4 Meia Página 1 Via')
        OnChange = cbModeloDanfeNFCeChange
      end
      object GroupBox8: TGroupBox
        Left = 8
        Top = 38
        Width = 430
        Height = 98
        Caption = 'Modelo'
        object imgModeloDanfeNFCe: TImage
          Left = 8
          Top = 18
          Width = 120
          Height = 70
          Stretch = True
          OnClick = imgModeloDanfeNFCeClick
        end
      end
      object GroupBox9: TGroupBox
        Left = 8
        Top = 140
        Width = 430
        Height = 124
        Caption = 'Logomarca do DANFE NFC-e'
        object imgLogomarcaDANFENFCe: TImage
          Left = 8
          Top = 18
          Width = 120
          Height = 70
          Stretch = True
        end
        object btnSelecionarLogomarcaDANFENFCe: TButton
          Left = 8
          Top = 92
          Width = 120
          Height = 24
          Caption = 'Selecionar'
          OnClick = btnSelecionarLogomarcaDANFENFCeClick
        end
        object btnLimparLogomarcaDANFENFCe: TButton
          Left = 144
          Top = 92
          Width = 120
          Height = 24
          Caption = 'Limpar'
          OnClick = btnLimparLogomarcaDANFENFCeClick
        end
      end
      object Label123: TLabel
        Left = 8
        Top = 272
        Width = 144
        Height = 13
        Caption = 'Numero Copias DANFENF Ce:'
        ParentColor = False
      end
      object edtNumeroCopiasDANFENFCe: TSpinEdit
        Left = 158
        Top = 268
        Width = 280
        Height = 21
        MinValue = 1
        MaxValue = 9
      end
      object Label130: TLabel
        Left = 8
        Top = 302
        Width = 144
        Height = 13
        Caption = 'Largura Borda NF Ce:'
        ParentColor = False
      end
      object edtLarguraBordaNFCe: TEdit
        Left = 158
        Top = 298
        Width = 280
        Height = 21
      end
      object Label131: TLabel
        Left = 8
        Top = 332
        Width = 144
        Height = 13
        Caption = 'Quebra Linha NF Ce:'
        ParentColor = False
      end
      object edtQuebraLinhaNFCe: TEdit
        Left = 158
        Top = 328
        Width = 280
        Height = 21
      end
      object Label132: TLabel
        Left = 8
        Top = 362
        Width = 144
        Height = 13
        Caption = 'Fonte Itens Desc NF Ce:'
        ParentColor = False
      end
      object edtFonteItensDescNFCe: TSpinEdit
        Left = 158
        Top = 358
        Width = 280
        Height = 21
        MinValue = 5
        MaxValue = 12
      end
      object Label133: TLabel
        Left = 8
        Top = 392
        Width = 144
        Height = 13
        Caption = 'Fonte Itens Valor NF Ce:'
        ParentColor = False
      end
      object edtFonteItensValorNFCe: TSpinEdit
        Left = 158
        Top = 388
        Width = 280
        Height = 21
        MinValue = 5
        MaxValue = 12
      end
      object cbEmitirDANFENFCe: TCheckBox
        Left = 8
        Top = 418
        Width = 430
        Height = 17
        Caption = 'Emitir DANFENF Ce'
      end
      object cbImprimirDiretoNFCe: TCheckBox
        Left = 8
        Top = 448
        Width = 430
        Height = 17
        Caption = 'Imprimir Direto NF Ce'
      end
      object cbNaoImprimirInfAdProdNFCe: TCheckBox
        Left = 8
        Top = 478
        Width = 430
        Height = 17
        Caption = 'Nao Imprimir Inf Ad Prod NF Ce'
        OnClick = cbNaoImprimirInfAdProdNFCeClick
      end
      object cbLimitarDescricaoNFCe: TCheckBox
        Left = 8
        Top = 508
        Width = 430
        Height = 17
        Caption = 'Limitar Descricao NF Ce'
      end
      object GroupBox11: TGroupBox
        Left = 458
        Top = 8
        Width = 430
        Height = 174
        Caption = 'Impressoras'
        object Label134: TLabel
          Left = 8
          Top = 22
          Width = 144
          Height = 13
          Caption = 'Impressora NF Ce:'
          ParentColor = False
        end
        object cbImpressoraNFCe: TComboBox
          Left = 158
          Top = 18
          Width = 260
          Height = 21
          Style = csDropDown
        end
        object Label135: TLabel
          Left = 8
          Top = 52
          Width = 144
          Height = 13
          Caption = 'Impressora NF Ce B:'
          ParentColor = False
        end
        object cbImpressoraNFCeB: TComboBox
          Left = 158
          Top = 48
          Width = 260
          Height = 21
          Style = csDropDown
        end
        object Label136: TLabel
          Left = 8
          Top = 82
          Width = 144
          Height = 13
          Caption = 'Impressora NF Ce C:'
          ParentColor = False
        end
        object cbImpressoraNFCeC: TComboBox
          Left = 158
          Top = 78
          Width = 260
          Height = 21
          Style = csDropDown
        end
        object Label138: TLabel
          Left = 8
          Top = 112
          Width = 144
          Height = 13
          Caption = 'Impressora NF Ce D:'
          ParentColor = False
        end
        object cbImpressoraNFCeD: TComboBox
          Left = 158
          Top = 108
          Width = 260
          Height = 21
          Style = csDropDown
        end
        object Label139: TLabel
          Left = 8
          Top = 142
          Width = 144
          Height = 13
          Caption = 'Impressora NF Ce E:'
          ParentColor = False
        end
        object cbImpressoraNFCeE: TComboBox
          Left = 158
          Top = 138
          Width = 260
          Height = 21
          Style = csDropDown
        end
      end
    end
    object TabSheet1: TTabSheet
      Caption = 'Extrato CF-e'
      object Label140: TLabel
        Left = 8
        Top = 12
        Width = 144
        Height = 13
        Caption = 'Modelo C Fe:'
        ParentColor = False
      end
      object cbModeloCFe: TComboBox
        Left = 158
        Top = 8
        Width = 280
        Height = 21
        Style = csDropDownList
        Items.Strings = (
          '01 - CFe 80mm'
          '02 - CFe 50mm')
        OnChange = cbModeloCFeChange
      end
      object GroupBox25: TGroupBox
        Left = 8
        Top = 38
        Width = 430
        Height = 98
        Caption = 'Modelo'
        object imgModeloCFe: TImage
          Left = 8
          Top = 18
          Width = 120
          Height = 70
          Stretch = True
          OnClick = imgModeloCFeClick
        end
      end
      object GroupBox26: TGroupBox
        Left = 8
        Top = 140
        Width = 430
        Height = 124
        Caption = 'Logomarca do extrato'
        object imgLogomarcaCFe: TImage
          Left = 8
          Top = 18
          Width = 120
          Height = 70
          Stretch = True
        end
        object btnSelecionarLogomarcaCFe: TButton
          Left = 8
          Top = 92
          Width = 120
          Height = 24
          Caption = 'Selecionar'
          OnClick = btnSelecionarLogomarcaCFeClick
        end
        object btnLimparLogomarcaCFe: TButton
          Left = 144
          Top = 92
          Width = 120
          Height = 24
          Caption = 'Limpar'
          OnClick = btnLimparLogomarcaCFeClick
        end
      end
      object Label143: TLabel
        Left = 8
        Top = 272
        Width = 144
        Height = 13
        Caption = 'Numero Copias C Fe:'
        ParentColor = False
      end
      object edtNumeroCopiasCFe: TSpinEdit
        Left = 158
        Top = 268
        Width = 280
        Height = 21
        MinValue = 1
        MaxValue = 9
      end
      object Label144: TLabel
        Left = 8
        Top = 302
        Width = 144
        Height = 13
        Caption = 'Largura Borda C Fe:'
        ParentColor = False
      end
      object edtLarguraBordaCFe: TEdit
        Left = 158
        Top = 298
        Width = 280
        Height = 21
      end
      object cbEmitirCFe: TCheckBox
        Left = 8
        Top = 328
        Width = 430
        Height = 17
        Caption = 'Emitir C Fe'
      end
      object cbImprimirDiretoCFe: TCheckBox
        Left = 8
        Top = 358
        Width = 430
        Height = 17
        Caption = 'Imprimir Direto C Fe'
      end
      object GroupBox28: TGroupBox
        Left = 8
        Top = 388
        Width = 430
        Height = 170
        Caption = 'Cabeçalho'
        object pnlLeftCFe: TPanel
          Left = 8
          Top = 18
          Width = 32
          Height = 32
          BevelOuter = bvRaised
          object Image7: TImage
            Left = 4
            Top = 4
            Width = 24
            Height = 24
            Stretch = True
            OnClick = Image7Click
          end
        end
        object pnlCenterCFe: TPanel
          Left = 114
          Top = 18
          Width = 32
          Height = 32
          BevelOuter = bvRaised
          object Image8: TImage
            Left = 4
            Top = 4
            Width = 24
            Height = 24
            Stretch = True
            OnClick = Image8Click
          end
        end
        object pnlRightCFe: TPanel
          Left = 220
          Top = 18
          Width = 32
          Height = 32
          BevelOuter = bvRaised
          object Image9: TImage
            Left = 4
            Top = 4
            Width = 24
            Height = 24
            Stretch = True
            OnClick = Image9Click
          end
        end
        object pnlJustifyCFe: TPanel
          Left = 326
          Top = 18
          Width = 32
          Height = 32
          BevelOuter = bvRaised
          object Image10: TImage
            Left = 4
            Top = 4
            Width = 24
            Height = 24
            Stretch = True
            OnClick = Image10Click
          end
        end
        object Label142: TLabel
          Left = 8
          Top = 52
          Width = 144
          Height = 13
          Caption = 'Tamanho Logomarca C Fe:'
          ParentColor = False
        end
        object trkbTamanhoLogomarcaCFe: TTrackBar
          Left = 158
          Top = 48
          Width = 260
          Height = 24
          Max = 20
          OnChange = trkbTamanhoLogomarcaCFeChange
        end
        object lblTamanhoLogomarcaCFe: TLabel
          Left = 8
          Top = 82
          Width = 410
          Height = 13
          Caption = 'Tamanho da logomarca'
          ParentColor = False
        end
        object Label145: TLabel
          Left = 8
          Top = 112
          Width = 144
          Height = 13
          Caption = 'Posicao Logomarca C Fe:'
          ParentColor = False
        end
        object trkbPosicaoLogomarcaCFe: TTrackBar
          Left = 158
          Top = 108
          Width = 260
          Height = 24
          Max = 20
          OnChange = trkbPosicaoLogomarcaCFeChange
        end
        object lblPosicaoLogomarcaCFe: TLabel
          Left = 8
          Top = 142
          Width = 410
          Height = 13
          Caption = 'Posição da logomarca'
          ParentColor = False
        end
      end
      object GroupBox27: TGroupBox
        Left = 458
        Top = 8
        Width = 430
        Height = 174
        Caption = 'Impressoras'
        object Label146: TLabel
          Left = 8
          Top = 22
          Width = 144
          Height = 13
          Caption = 'Impressora C Fe:'
          ParentColor = False
        end
        object cbImpressoraCFe: TComboBox
          Left = 158
          Top = 18
          Width = 260
          Height = 21
          Style = csDropDown
        end
        object Label148: TLabel
          Left = 8
          Top = 52
          Width = 144
          Height = 13
          Caption = 'Impressora C Fe B:'
          ParentColor = False
        end
        object cbImpressoraCFeB: TComboBox
          Left = 158
          Top = 48
          Width = 260
          Height = 21
          Style = csDropDown
        end
        object Label150: TLabel
          Left = 8
          Top = 82
          Width = 144
          Height = 13
          Caption = 'Impressora C Fe C:'
          ParentColor = False
        end
        object cbImpressoraCFeC: TComboBox
          Left = 158
          Top = 78
          Width = 260
          Height = 21
          Style = csDropDown
        end
        object Label25: TLabel
          Left = 8
          Top = 112
          Width = 144
          Height = 13
          Caption = 'Impressora C Fe D:'
          ParentColor = False
        end
        object cbImpressoraCFeD: TComboBox
          Left = 158
          Top = 108
          Width = 260
          Height = 21
          Style = csDropDown
        end
        object Label47: TLabel
          Left = 8
          Top = 142
          Width = 144
          Height = 13
          Caption = 'Impressora C Fe E:'
          ParentColor = False
        end
        object cbImpressoraCFeE: TComboBox
          Left = 158
          Top = 138
          Width = 260
          Height = 21
          Style = csDropDown
        end
      end
    end
    object tsInformacoesAdicionais: TTabSheet
      Caption = 'Informações adicionais'
      object GroupBox6: TGroupBox
        Left = 8
        Top = 8
        Width = 430
        Height = 114
        Caption = 'Emitente'
        object Label48: TLabel
          Left = 8
          Top = 22
          Width = 144
          Height = 13
          Caption = 'Emit Site:'
          ParentColor = False
        end
        object edtEmitSite: TEdit
          Left = 158
          Top = 18
          Width = 260
          Height = 21
        end
        object Label49: TLabel
          Left = 8
          Top = 52
          Width = 144
          Height = 13
          Caption = 'Emit Email:'
          ParentColor = False
        end
        object edtEmitEmail: TEdit
          Left = 158
          Top = 48
          Width = 260
          Height = 21
        end
        object Label10: TLabel
          Left = 8
          Top = 82
          Width = 144
          Height = 13
          Caption = 'Emit Telefone Adicional:'
          ParentColor = False
        end
        object edtEmitTelefoneAdicional: TEdit
          Left = 158
          Top = 78
          Width = 260
          Height = 21
        end
      end
      object GroupBox17: TGroupBox
        Left = 8
        Top = 126
        Width = 430
        Height = 54
        Caption = 'Conferência'
        object Label11: TLabel
          Left = 8
          Top = 22
          Width = 144
          Height = 13
          Caption = 'Obs Conferencia:'
          ParentColor = False
        end
        object edtObsConferencia: TEdit
          Left = 158
          Top = 18
          Width = 260
          Height = 21
        end
      end
    end
    object tsAutenticacao: TTabSheet
      Caption = 'Autenticação'
      object GroupBox23: TGroupBox
        Left = 8
        Top = 8
        Width = 430
        Height = 164
        Caption = 'Servidores de autenticação'
        object lbAutenticacao: TListBox
          Left = 8
          Top = 18
          Width = 200
          Height = 110
        end
        object Button8: TButton
          Left = 8
          Top = 132
          Width = 120
          Height = 24
          Caption = 'Subir'
          OnClick = Button8Click
        end
        object Button7: TButton
          Left = 144
          Top = 132
          Width = 120
          Height = 24
          Caption = 'Descer'
          OnClick = Button7Click
        end
        object Button9: TButton
          Left = 280
          Top = 132
          Width = 120
          Height = 24
          Caption = 'Restaurar padrão'
          OnClick = Button9Click
        end
      end
    end
  end
  object Panel2: TPanel
    Left = 0
    Top = 640
    Width = 960
    Height = 40
    Align = alBottom
    BevelOuter = bvNone
    object sbSalvar: TSpeedButton
      Left = 750
      Top = 8
      Width = 95
      Height = 25
      Caption = 'Salvar'
      OnClick = sbSalvarClick
    end
    object sbCancelar: TSpeedButton
      Left = 855
      Top = 8
      Width = 95
      Height = 25
      Caption = 'Cancelar'
      OnClick = sbCancelarClick
    end
  end
end
