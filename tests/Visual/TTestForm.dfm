object TestForm: TTestForm
  Left = 0
  Top = 0
  Caption = 'Test form'
  ClientHeight = 200
  ClientWidth = 300
  OnCreate = FormCreate
  object Panel1: TPanel
    Left = 0
    Top = 0
    Width = 300
    Height = 41
    Align = alTop
    Caption = ''
    PopupMenu = PopupMenu1
    object Button1: TButton
      Left = 8
      Top = 8
      Width = 75
      Height = 25
      Caption = 'OK'
      ModalResult = 1
      OnClick = Button1Click
    end
  end
  object Label1: TLabel
    Left = 8
    Top = 60
    Caption = 'Hello'
  end
  object PopupMenu1: TPopupMenu
    object N1: TMenuItem
      Caption = 'Delete'
      OnClick = N1Click
    end
  end
end
