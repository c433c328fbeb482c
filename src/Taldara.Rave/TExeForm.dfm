object ExeForm: TExeForm
  Left = 250
  Top = 150
  BorderStyle = bsDialog
  Caption = 'Rave Project Storage'
  ClientHeight = 170
  ClientWidth = 400
  Position = poScreenCenter
  OnShow = FormShow
  object Panel1: TPanel
    Left = 0
    Top = 0
    Width = 400
    Height = 130
    Align = alTop
    TabOrder = 0
    object Label1: TLabel
      Left = 8
      Top = 12
      Width = 60
      Height = 13
      Caption = 'Project File:'
    end
    object SpeedButton1: TSpeedButton
      Left = 364
      Top = 26
      Width = 24
      Height = 22
      Caption = '...'
      OnClick = SpeedButton1Click
    end
    object Bevel1: TBevel
      Left = 8
      Top = 58
      Width = 380
      Height = 2
    end
    object FileNameEdit: TEdit
      Left = 8
      Top = 28
      Width = 350
      Height = 21
      TabOrder = 0
    end
    object Panel2: TPanel
      Left = 8
      Top = 68
      Width = 380
      Height = 50
      TabOrder = 1
      object Label2: TLabel
        Left = 8
        Top = 8
        Width = 120
        Height = 13
        Caption = 'Stored project date:'
      end
      object DateTimeLabel: TLabel
        Left = 8
        Top = 26
        Width = 200
        Height = 13
        Caption = '(none)'
      end
    end
  end
  object LoadBtn: TBitBtn
    Left = 8
    Top = 138
    Width = 88
    Height = 25
    Caption = 'Load'
    TabOrder = 1
    OnClick = LoadBtnClick
  end
  object ClearBtn: TBitBtn
    Left = 104
    Top = 138
    Width = 88
    Height = 25
    Caption = 'Clear'
    TabOrder = 2
    OnClick = ClearBtnClick
  end
  object SaveBtn: TBitBtn
    Left = 200
    Top = 138
    Width = 88
    Height = 25
    Caption = 'Save'
    TabOrder = 3
  end
  object CloseBtn: TBitBtn
    Left = 304
    Top = 138
    Width = 88
    Height = 25
    Caption = 'Close'
    ModalResult = 1
    TabOrder = 4
  end
  object OpenDialog1: TOpenDialog
    DefaultExt = 'rav'
    Filter = 'Rave Projects (*.rav)|*.rav'
  end
  object SaveDialog1: TSaveDialog
    DefaultExt = 'rav'
    Filter = 'Rave Projects (*.rav)|*.rav'
  end
end
