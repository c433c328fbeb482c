object Form1: TForm1
  Left = 240
  Top = 160
  Width = 420
  Height = 250
  Caption = 'Поиск накладной'
  Position = poScreenCenter
  object Label1: TLabel
    Left = 16
    Top = 20
    Width = 110
    Height = 13
    Caption = 'Номер накладной'
  end
  object Label2: TLabel
    Left = 16
    Top = 64
    Width = 110
    Height = 13
    Caption = 'Дата'
  end
  object Label3: TLabel
    Left = 16
    Top = 94
    Width = 110
    Height = 13
    Caption = 'Фирма'
  end
  object Label4: TLabel
    Left = 16
    Top = 124
    Width = 110
    Height = 13
    Caption = 'Сумма'
  end
  object Label5: TLabel
    Left = 16
    Top = 154
    Width = 110
    Height = 13
    Caption = 'Оплачено'
  end
  object edNaklID: TEdit
    Left = 136
    Top = 16
    Width = 80
    Height = 21
    Text = '1'
    OnChange = edNaklIDChange
  end
  object Button1: TButton
    Left = 232
    Top = 14
    Width = 100
    Height = 25
    Caption = 'Найти'
    Default = True
    OnClick = Button1Click
  end
  object stDate: TDBText
    Left = 136
    Top = 64
    Width = 250
    Height = 17
  end
  object stName: TDBText
    Left = 136
    Top = 94
    Width = 250
    Height = 17
  end
  object stSum: TDBText
    Left = 136
    Top = 124
    Width = 250
    Height = 17
  end
  object stPayed: TDBText
    Left = 136
    Top = 154
    Width = 250
    Height = 17
  end
  object DB: TDatabase
    AliasName = 'BIBL'
    DatabaseName = 'Nakl'
    LoginPrompt = False
    Connected = True
  end
  object FIRMS: TTable
    DatabaseName = 'Nakl'
    TableName = 'FIRMS'
    Active = True
  end
  object NAKLS: TTable
    DatabaseName = 'Nakl'
    TableName = 'NAKLS'
    Active = True
    object NAKLSNAKLID: TIntegerField
      FieldName = 'NAKLID'
    end
    object NAKLSNDATE: TDateTimeField
      FieldName = 'NDATE'
    end
    object NAKLSNRETDATE: TDateTimeField
      FieldName = 'NRETDATE'
    end
    object NAKLSNTYPE: TSmallintField
      FieldName = 'NTYPE'
    end
    object NAKLSNFIRM: TSmallintField
      FieldName = 'NFIRM'
    end
    object NAKLSNAME: TStringField
      FieldKind = fkLookup
      FieldName = 'NAME'
      LookupDataSet = FIRMS
      LookupKeyFields = 'FIRMID'
      LookupResultField = 'FNAME'
      KeyFields = 'NFIRM'
      Size = 40
    end
    object NAKLSNCOEFF: TFloatField
      FieldName = 'NCOEFF'
    end
    object NAKLSNSUM: TFloatField
      FieldName = 'NSUM'
    end
    object NAKLSNPAYEDSUM: TFloatField
      FieldName = 'NPAYEDSUM'
    end
    object NAKLSNRETSUM: TFloatField
      FieldName = 'NRETSUM'
    end
  end
  object DataSource1: TDataSource
    DataSet = NAKLS
  end
end
