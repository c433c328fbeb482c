object frmImagem: TfrmImagem
  Left = 190
  Top = 0
  BorderStyle = bsDialog
  Caption = 'Modelo'
  ClientHeight = 600
  ClientWidth = 480
  Position = poDesigned
  OnShow = FormShow
  object sbImagem: TScrollBox
    Left = 0
    Top = 0
    Width = 480
    Height = 600
    object imgDanfe: TImage
      Left = 0
      Top = 0
      Width = 460
      Height = 600
      Cursor = crHandPoint
      OnClick = imgDanfeClick
    end
  end
end
