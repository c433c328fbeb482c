object Form1: TForm1
  Left = 220
  Top = 160
  Width = 640
  Height = 400
  Caption = 'Каталог книг'
  Position = poScreenCenter
  object Panel1: TPanel
    Left = 0
    Top = 330
    Width = 632
    Height = 40
    Align = alBottom
    object Label1: TLabel
      Left = 8
      Top = 12
      Width = 300
      Height = 16
      Caption = 'Кнопка в столбце «Остаток» открывает расчёт цены'
    end
    object BitBtn1: TBitBtn
      Left = 450
      Top = 8
      Width = 80
      Height = 25
      Kind = bkOK
      Caption = 'OK'
    end
    object BitBtn2: TBitBtn
      Left = 540
      Top = 8
      Width = 80
      Height = 25
      Kind = bkCancel
      Caption = 'Отмена'
    end
  end
  object DBGrid1: TDBGrid
    Left = 0
    Top = 0
    Width = 632
    Height = 330
    Align = alClient
    DataSource = DataSource1
    OnEditButtonClick = DBGrid1EditButtonClick
    Columns = <
      item
        FieldName = 'BPUBLISH'
        Title.Caption = 'Книга'
        Width = 360
      end
      item
        FieldName = 'BQUAN'
        Title.Caption = 'Остаток'
        ButtonStyle = cbsEllipsis
        Width = 70
      end
      item
        FieldName = 'BOPT'
        Title.Caption = 'Опт'
        Width = 80
      end
      item
        FieldName = 'BROZN'
        Title.Caption = 'Розница'
        Width = 80
      end>
  end
  object tbBOOKS: TTable
    DatabaseName = 'Nakl'
    TableName = 'BOOKS'
    Active = True
    object tbBOOKSBookID: TAutoIncField
      FieldName = 'BOOKID'
    end
    object tbBOOKSBName: TStringField
      FieldName = 'BNAME'
      Size = 70
    end
    object tbBOOKSBAuthor: TStringField
      FieldName = 'BAUTHOR'
      Size = 40
    end
    object tbBOOKSBPublish: TStringField
      FieldName = 'BPUBLISH'
      OnGetText = tbBOOKSBPublishGetText
      Size = 30
    end
    object tbBOOKSBYear: TSmallintField
      FieldName = 'BYEAR'
    end
    object tbBOOKSBPages: TSmallintField
      FieldName = 'BPAGES'
    end
    object tbBOOKSBISBN: TStringField
      FieldName = 'BISBN'
    end
    object tbBOOKSBStand: TSmallintField
      FieldName = 'BSTAND'
    end
    object tbBOOKSBQuan: TSmallintField
      FieldName = 'BQUAN'
    end
    object tbBOOKSBPrice: TCurrencyField
      FieldName = 'BPRICE'
    end
    object tbBOOKSBOpt: TCurrencyField
      FieldName = 'BOPT'
    end
    object tbBOOKSBRozn: TCurrencyField
      FieldName = 'BROZN'
    end
  end
  object DataSource1: TDataSource
    DataSet = tbBOOKS
  end
end
