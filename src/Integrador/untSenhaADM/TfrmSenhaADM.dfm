object frmSenhaADM: TfrmSenhaADM
  Left = 400
  Top = 300
  BorderStyle = bsDialog
  Caption = 'Senha do Administrador'
  ClientHeight = 110
  ClientWidth = 300
  Font.Height = -11
  Font.Name = 'Tahoma'
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 16
    Top = 16
    Width = 268
    Height = 13
    Caption = 'Informe a senha do administrador:'
  end
  object edtSenha: TEdit
    Left = 16
    Top = 36
    Width = 268
    Height = 21
    PasswordChar = '*'
    TabOrder = 0
  end
  object btnOK: TButton
    Left = 128
    Top = 72
    Width = 75
    Height = 25
    Caption = 'OK'
    Default = True
    TabOrder = 1
    OnClick = btnOKClick
  end
  object btnCancelar: TButton
    Left = 209
    Top = 72
    Width = 75
    Height = 25
    Cancel = True
    Caption = 'Cancelar'
    ModalResult = 2
    TabOrder = 2
  end
end
