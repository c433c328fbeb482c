object Form1: TForm1
  Left = 200
  Top = 130
  Width = 760
  Height = 540
  Caption = 'Накладные (ADO)'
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
          FieldName = 'TYPE'
          Title.Caption = 'Тип'
          Width = 90
        end
        item
          FieldName = 'FIRM'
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
          FieldName = 'NAME'
          Title.Caption = 'Книга'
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
  object ADOConnection1: TADOConnection
    ConnectionString = 'Provider=MSDASQL.1;Persist Security Info=False;Data Source=BIBL'
    LoginPrompt = False
    Connected = True
  end
  object FIRMS: TADOTable
    Connection = ADOConnection1
    TableName = 'FIRMS'
    Active = True
  end
  object TYPES: TADOTable
    Connection = ADOConnection1
    TableName = 'TYPES'
    Active = True
  end
  object BOOKS: TADOTable
    Connection = ADOConnection1
    TableName = 'BOOKS'
    Active = True
    object BOOKSBookID: TAutoIncField
      FieldName = 'BOOKID'
    end
    object BOOKSBName: TStringField
      FieldName = 'BNAME'
      Size = 70
    end
    object BOOKSBAuthor: TStringField
      FieldName = 'BAUTHOR'
      Size = 40
    end
    object BOOKSBPublish: TStringField
      FieldName = 'BPUBLISH'
      Size = 30
    end
    object BOOKSBYear: TSmallintField
      FieldName = 'BYEAR'
    end
    object BOOKSBPages: TSmallintField
      FieldName = 'BPAGES'
    end
    object BOOKSBISBN: TStringField
      FieldName = 'BISBN'
    end
    object BOOKSBStand: TSmallintField
      FieldName = 'BSTAND'
    end
    object BOOKSBQuan: TSmallintField
      FieldName = 'BQUAN'
    end
    object BOOKSBPrice: TFloatField
      FieldName = 'BPRICE'
    end
    object BOOKSBOpt: TFloatField
      FieldName = 'BOPT'
    end
    object BOOKSBRozn: TFloatField
      FieldName = 'BROZN'
    end
  end
  object NAKLS: TADOTable
    Connection = ADOConnection1
    TableName = 'NAKLS'
    Active = True
    object NAKLSNaklId: TAutoIncField
      FieldName = 'NAKLID'
    end
    object NAKLSNDate: TDateTimeField
      FieldName = 'NDATE'
    end
    object NAKLSNType: TSmallintField
      FieldName = 'NTYPE'
    end
    object NAKLSTYPE: TStringField
      FieldKind = fkLookup
      FieldName = 'TYPE'
      LookupDataSet = TYPES
      LookupKeyFields = 'TYPEID'
      LookupResultField = 'TNAME'
      KeyFields = 'NTYPE'
      Size = 30
    end
    object NAKLSNFirm: TIntegerField
      FieldName = 'NFIRM'
    end
    object NAKLSFIRM: TStringField
      FieldKind = fkLookup
      FieldName = 'FIRM'
      LookupDataSet = FIRMS
      LookupKeyFields = 'FIRMID'
      LookupResultField = 'FNAME'
      KeyFields = 'NFIRM'
      Size = 40
    end
    object NAKLSNCoeff: TFloatField
      FieldName = 'NCOEFF'
      OnGetText = NAKLSNCoeffGetText
    end
    object NAKLSNSum: TFloatField
      FieldName = 'NSUM'
      OnGetText = NAKLSNSumGetText
    end
    object NAKLSNPayedSum: TFloatField
      FieldName = 'NPAYEDSUM'
      OnGetText = NAKLSNPayedSumGetText
    end
    object NAKLSNRetSum: TFloatField
      FieldName = 'NRETSUM'
      OnGetText = NAKLSNRetSumGetText
    end
    object NAKLSNRetDate: TDateTimeField
      FieldName = 'NRETDATE'
    end
  end
  object DataSource1: TDataSource
    DataSet = NAKLS
  end
  object MOVES: TADOTable
    Connection = ADOConnection1
    TableName = 'MOVES'
    IndexFieldNames = 'NAKLID'
    MasterFields = 'NAKLID'
    MasterSource = DataSource1
    Active = True
    object MOVESMoveID: TAutoIncField
      FieldName = 'MOVEID'
    end
    object MOVESNaklID: TIntegerField
      FieldName = 'NAKLID'
    end
    object MOVESMBook: TIntegerField
      FieldName = 'MBOOK'
    end
    object MOVESNAME: TStringField
      FieldKind = fkLookup
      FieldName = 'NAME'
      LookupDataSet = BOOKS
      LookupKeyFields = 'BOOKID'
      LookupResultField = 'BNAME'
      KeyFields = 'MBOOK'
      OnGetText = MOVESNAMEGetText
      Size = 70
    end
    object MOVESAUTHOR: TStringField
      FieldKind = fkLookup
      FieldName = 'AUTHOR'
      LookupDataSet = BOOKS
      LookupKeyFields = 'BOOKID'
      LookupResultField = 'BAUTHOR'
      KeyFields = 'MBOOK'
      Visible = False
      Size = 40
    end
    object MOVESPUBLISH: TStringField
      FieldKind = fkLookup
      FieldName = 'PUBLISH'
      LookupDataSet = BOOKS
      LookupKeyFields = 'BOOKID'
      LookupResultField = 'BPUBLISH'
      KeyFields = 'MBOOK'
      Visible = False
      Size = 30
    end
    object MOVESMQuan: TSmallintField
      FieldName = 'MQUAN'
    end
    object MOVESMPrice: TFloatField
      FieldName = 'MPRICE'
      OnGetText = MOVESMPriceGetText
    end
  end
  object DataSource2: TDataSource
    DataSet = MOVES
  end
end
