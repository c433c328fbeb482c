object frmEnviaNFe: TfrmEnviaNFe
  Left = 380
  Top = 260
  BorderStyle = bsNone
  Caption = 'Envio de NFe'
  ClientHeight = 120
  ClientWidth = 480
  Color = 4210752
  Position = poScreenCenter
  OnCreate = FormCreate
  OnActivate = FormActivate
  object imgLogomarca: TImage
    Left = 8
    Top = 8
    Width = 120
    Height = 60
  end
  object lblConectando: TLabel
    Left = 136
    Top = 16
    Width = 336
    Height = 20
    AutoSize = False
    Caption = 'Enviando NFe para a SEFAZ...'
    Font.Color = clWhite
    ParentColor = True
  end
  object lblAguarde: TLabel
    Left = 136
    Top = 44
    Width = 336
    Height = 20
    AutoSize = False
    Caption = 'Aguarde...'
    Font.Color = clWhite
    ParentColor = True
  end
  object pnlSair: TPanel
    Left = 372
    Top = 84
    Width = 100
    Height = 28
    BevelOuter = bvNone
    Color = 4210752
    object Label3: TLabel
      Left = 28
      Top = 6
      Width = 40
      Height = 16
      Caption = 'Sair'
      Font.Color = clWhite
      ParentColor = True
    end
    object Image2: TImage
      Left = 4
      Top = 4
      Width = 20
      Height = 20
    end
  end
end
