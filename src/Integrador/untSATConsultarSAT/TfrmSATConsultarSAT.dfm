object frmSATConsultarSAT: TfrmSATConsultarSAT
  Left = 400
  Top = 300
  BorderStyle = bsNone
  Caption = 'Consultar SAT'
  ClientHeight = 150
  ClientWidth = 420
  Color = clWhite
  FormStyle = fsStayOnTop
  Position = poScreenCenter
  OnActivate = FormActivate
  OnShow = FormShow
  object imgLogomarca: TImage
    Left = 8
    Top = 8
    Width = 120
    Height = 60
    Proportional = True
    Stretch = True
  end
  object lblConectando: TLabel
    Left = 136
    Top = 24
    Width = 276
    Height = 16
    AutoSize = False
    Caption = 'Consultando o equipamento SAT...'
  end
  object lblAguarde: TLabel
    Left = 136
    Top = 48
    Width = 276
    Height = 16
    AutoSize = False
    Caption = 'Aguarde...'
  end
  object pnlSair: TPanel
    Left = 300
    Top = 104
    Width = 112
    Height = 36
    BevelOuter = bvNone
    Color = clSilver
    OnClick = pnlSairClick
    OnMouseEnter = pnlSairMouseEnter
    object Image2: TImage
      Left = 4
      Top = 6
      Width = 24
      Height = 24
    end
    object Label3: TLabel
      Left = 36
      Top = 10
      Width = 60
      Height = 16
      Caption = 'Sair'
      OnClick = pnlSairClick
    end
  end
end
