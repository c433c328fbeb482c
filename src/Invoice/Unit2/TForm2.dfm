object Form2: TForm2
  Left = 300
  Top = 220
  Width = 420
  Height = 200
  BorderStyle = bsDialog
  Caption = 'Количество'
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    AutoSize = False
    Left = 16
    Top = 12
    Width = 380
    Height = 16
    Caption = 'Книга'
  end
  object Label2: TLabel
    AutoSize = False
    Left = 16
    Top = 44
    Width = 100
    Height = 16
    Caption = 'Количество:'
  end
  object Edit1: TEdit
    Left = 120
    Top = 40
    Width = 80
    Height = 24
    Text = '0'
    OnChange = Edit1Change
  end
  object Label3: TLabel
    AutoSize = False
    Left = 16
    Top = 78
    Width = 100
    Height = 16
    Caption = 'Цена:'
  end
  object StaticText1: TStaticText
    Left = 120
    Top = 78
    Width = 280
    Height = 20
    Caption = ''
  end
  object BitBtn1: TBitBtn
    Left = 220
    Top = 126
    Width = 80
    Height = 25
    Kind = bkOK
    Caption = 'OK'
  end
  object BitBtn2: TBitBtn
    Left = 310
    Top = 126
    Width = 80
    Height = 25
    Kind = bkCancel
    Caption = 'Отмена'
  end
end
