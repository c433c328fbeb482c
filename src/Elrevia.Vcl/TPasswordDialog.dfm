object PasswordDialog: TPasswordDialog
  Left = 256
  Top = 158
  BorderStyle = bsDialog
  Caption = 'Enter password'
  ClientHeight = 126
  ClientWidth = 275
  Position = poScreenCenter
  object GroupBox1: TGroupBox
    Left = 8
    Top = 6
    Width = 177
    Height = 113
    Caption = 'Password'
    TabOrder = 0
    object Password: TEdit
      Left = 12
      Top = 20
      Width = 153
      Height = 21
      PasswordChar = '*'
      TabOrder = 0
    end
    object AddButton: TButton
      Left = 12
      Top = 48
      Width = 75
      Height = 25
      Caption = '&Add'
      TabOrder = 1
      OnClick = AddButtonClick
    end
    object RemoveButton: TButton
      Left = 90
      Top = 48
      Width = 75
      Height = 25
      Caption = '&Remove'
      TabOrder = 2
      OnClick = RemoveButtonClick
    end
    object RemoveAllButton: TButton
      Left = 12
      Top = 78
      Width = 153
      Height = 25
      Caption = 'Remove A&ll'
      TabOrder = 3
      OnClick = RemoveAllButtonClick
    end
  end
  object OKButton: TButton
    Left = 192
    Top = 12
    Width = 75
    Height = 25
    Caption = 'OK'
    Default = True
    TabOrder = 1
    OnClick = OKButtonClick
  end
  object CancelButton: TButton
    Left = 192
    Top = 42
    Width = 75
    Height = 25
    Cancel = True
    Caption = 'Cancel'
    ModalResult = 2
    TabOrder = 2
  end
end
