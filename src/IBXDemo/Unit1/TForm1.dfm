object Form1: TForm1
  Left = 200
  Top = 120
  Width = 760
  Height = 540
  Caption = 'IBX: накладные'
  Position = poScreenCenter
  object Panel1: TPanel
    Left = 0
    Top = 0
    Width = 752
    Height = 36
    Align = alTop
    object DBNavigator1: TDBNavigator
      Left = 8
      Top = 6
      Width = 240
      Height = 25
      DataSource = DataSource1
    end
    object BitBtn1: TBitBtn
      Left = 660
      Top = 6
      Width = 80
      Height = 25
      Kind = bkClose
      Caption = 'Закрыть'
    end
  end
  object Panel2: TPanel
    Left = 0
    Top = 36
    Width = 752
    Height = 220
    Align = alTop
    object DBGrid1: TDBGrid
      Left = 1
      Top = 1
      Width = 750
      Height = 218
      Align = alClient
      DataSource = DataSource1
      Columns = <
        item
          FieldName = 'NAKLID'
          Title.Caption = '№'
          Width = 40
        end
        item
          FieldName = 'NDATE'
          Title.Caption = 'Дата'
          Width = 80
        end
        item
          FieldName = 'Types'
          Title.Caption = 'Тип'
          Width = 90
        end
        item
          FieldName = 'Firms'
          Title.Caption = 'Фирма'
          Width = 150
        end
        item
          FieldName = 'NCOEFF'
          Title.Caption = 'Коэфф.'
          Width = 55
        end
        item
          FieldName = 'NSUM'
          Title.Caption = 'Сумма'
          Width = 80
        end
        item
          FieldName = 'NPAYEDSUM'
          Title.Caption = 'Оплачено'
          Width = 80
        end
        item
          FieldName = 'NRETSUM'
          Title.Caption = 'Возвращено'
          Width = 80
        end
        item
          FieldName = 'NRETDATE'
          Title.Caption = 'Срок'
          Width = 80
        end>
    end
  end
  object Splitter1: TSplitter
    Left = 0
    Top = 256
    Width = 752
    Height = 4
    Align = alTop
  end
  object Panel3: TPanel
    Left = 0
    Top = 260
    Width = 752
    Height = 246
    Align = alClient
    object DBGrid2: TDBGrid
      Left = 1
      Top = 1
      Width = 750
      Height = 244
      Align = alClient
      DataSource = DataSource2
      Columns = <
        item
          FieldName = 'Author'
          Title.Caption = 'Книга /автор /издательство'
          Width = 460
        end
        item
          FieldName = 'MQUAN'
          Title.Caption = 'Кол-во'
          Width = 60
        end
        item
          FieldName = 'MPRICE'
          Title.Caption = 'Цена'
          Width = 80
        end>
    end
  end
  object IBDatabase1: TIBDatabase
    LoginPrompt = False
    DefaultTransaction = IBTransaction1
    Connected = True
  end
  object IBTransaction1: TIBTransaction
    DefaultDatabase = IBDatabase1
    Active = True
  end
  object BOOKS: TIBTable
    Database = IBDatabase1
    Transaction = IBTransaction1
    TableName = 'BOOKS'
    Active = True
  end
  object FIRMS: TIBTable
    Database = IBDatabase1
    Transaction = IBTransaction1
    TableName = 'FIRMS'
    Active = True
  end
  object TYPES: TIBTable
    Database = IBDatabase1
    Transaction = IBTransaction1
    TableName = 'TYPES'
    Active = True
  end
  object NAKLS: TIBTable
    Database = IBDatabase1
    Transaction = IBTransaction1
    TableName = 'NAKLS'
    Active = True
    object NAKLSNAKLID: TIntegerField
      FieldName = 'NAKLID'
    end
    object NAKLSNDATE: TDateTimeField
      FieldName = 'NDATE'
    end
    object NAKLSNTYPE: TSmallintField
      FieldName = 'NTYPE'
    end
    object NAKLSTYPEID: TSmallintField
      FieldKind = fkLookup
      FieldName = 'TYPEID'
      LookupDataSet = TYPES
      LookupKeyFields = 'TYPEID'
      LookupResultField = 'TYPEID'
      KeyFields = 'NTYPE'
      Visible = False
    end
    object NAKLSTypes: TStringField
      FieldKind = fkLookup
      FieldName = 'Types'
      LookupDataSet = TYPES
      LookupKeyFields = 'TYPEID'
      LookupResultField = 'TNAME'
      KeyFields = 'NTYPE'
      Size = 30
    end
    object NAKLSNFIRM: TIntegerField
      FieldName = 'NFIRM'
    end
    object NAKLSFirms: TStringField
      FieldKind = fkLookup
      FieldName = 'Firms'
      LookupDataSet = FIRMS
      LookupKeyFields = 'FIRMID'
      LookupResultField = 'FNAME'
      KeyFields = 'NFIRM'
      Size = 40
    end
    object NAKLSNCOEFF: TFloatField
      FieldName = 'NCOEFF'
      OnGetText = NAKLSNCOEFFGetText
    end
    object NAKLSNSUM: TFloatField
      FieldName = 'NSUM'
      OnGetText = NAKLSNSUMGetText
    end
    object NAKLSNPAYEDSUM: TFloatField
      FieldName = 'NPAYEDSUM'
      OnGetText = NAKLSNPAYEDSUMGetText
    end
    object NAKLSNRETSUM: TFloatField
      FieldName = 'NRETSUM'
      OnGetText = NAKLSNRETSUMGetText
    end
    object NAKLSNRETDATE: TDateTimeField
      FieldName = 'NRETDATE'
    end
  end
  object DataSource1: TDataSource
    DataSet = NAKLS
  end
  object MOVES: TIBTable
    Database = IBDatabase1
    Transaction = IBTransaction1
    TableName = 'MOVES'
    IndexFieldNames = 'NAKLID'
    MasterSource = DataSource1
    MasterFields = 'NAKLID'
    Active = True
    object MOVESMOVEID: TIntegerField
      FieldName = 'MOVEID'
    end
    object MOVESNAKLID: TIntegerField
      FieldName = 'NAKLID'
    end
    object MOVESMBOOK: TIntegerField
      FieldName = 'MBOOK'
    end
    object MOVESName: TStringField
      FieldKind = fkLookup
      FieldName = 'Name'
      LookupDataSet = BOOKS
      LookupKeyFields = 'BOOKID'
      LookupResultField = 'BNAME'
      KeyFields = 'MBOOK'
      Size = 70
    end
    object MOVESAuthor: TStringField
      FieldKind = fkLookup
      FieldName = 'Author'
      LookupDataSet = BOOKS
      LookupKeyFields = 'BOOKID'
      LookupResultField = 'BAUTHOR'
      KeyFields = 'MBOOK'
      OnGetText = MOVESAuthorGetText
      Size = 40
    end
    object MOVESPublish: TStringField
      FieldKind = fkLookup
      FieldName = 'Publish'
      LookupDataSet = BOOKS
      LookupKeyFields = 'BOOKID'
      LookupResultField = 'BPUBLISH'
      KeyFields = 'MBOOK'
      Size = 30
    end
    object MOVESMQUAN: TSmallintField
      FieldName = 'MQUAN'
    end
    object MOVESMPRICE: TFloatField
      FieldName = 'MPRICE'
      OnGetText = MOVESMPRICEGetText
    end
  end
  object DataSource2: TDataSource
    DataSet = MOVES
  end
end
