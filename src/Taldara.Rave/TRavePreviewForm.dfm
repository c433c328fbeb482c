object RavePreviewForm: TRavePreviewForm
  Left = 200
  Top = 120
  Caption = 'Report Preview'
  ClientHeight = 450
  ClientWidth = 615
  object ToolPanel: TPanel
    Left = 0
    Top = 0
    Width = 615
    Height = 30
    Align = alTop
    TabOrder = 0
    object PrintSB: TSpeedButton
      Left = 4
      Top = 3
      Width = 50
      Height = 24
      Caption = 'Print'
      OnClick = PrintSBClick
    end
    object ZoomInSB: TSpeedButton
      Left = 60
      Top = 3
      Width = 24
      Height = 24
      Caption = '+'
      OnClick = ZoomInSBClick
    end
    object ZoomOutSB: TSpeedButton
      Left = 86
      Top = 3
      Width = 24
      Height = 24
      Caption = '-'
      OnClick = ZoomOutSBClick
    end
    object FirstPageSB: TSpeedButton
      Left = 120
      Top = 3
      Width = 24
      Height = 24
      Caption = '|<'
      OnClick = FirstPageSBClick
    end
    object PrevPageSB: TSpeedButton
      Left = 146
      Top = 3
      Width = 24
      Height = 24
      Caption = '<'
      OnClick = PrevPageSBClick
    end
    object NextPageSB: TSpeedButton
      Left = 172
      Top = 3
      Width = 24
      Height = 24
      Caption = '>'
      OnClick = NextPageSBClick
    end
    object LastPageSB: TSpeedButton
      Left = 198
      Top = 3
      Width = 24
      Height = 24
      Caption = '>|'
      OnClick = LastPageSBClick
    end
    object PageLabel: TLabel
      Left = 236
      Top = 8
      Width = 100
      Height = 13
      Caption = ''
    end
  end
  object ScrollBox1: TScrollBox
    Left = 0
    Top = 30
    Width = 615
    Height = 420
    Align = alClient
    TabOrder = 1
  end
end
