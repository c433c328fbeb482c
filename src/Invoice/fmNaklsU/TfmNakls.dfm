object fmNakls: TfmNakls
  Left = 180
  Top = 110
  Width = 760
  Height = 540
  Caption = 'Накладные'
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
      OnDrawColumnCell = DBGrid1DrawColumnCell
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
          FieldName = 'Type'
          Title.Caption = 'Тип'
          Width = 90
        end
        item
          FieldName = 'Firm'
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
    Align = alTop
    Left = 0
    Top = 256
    Width = 752
    Height = 4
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
      PopupMenu = PopupMenu1
      Columns = <
        item
          FieldName = 'Name'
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
    object FIRMSFirmID: TAutoIncField
      FieldName = 'FIRMID'
    end
    object FIRMSFName: TStringField
      FieldName = 'FNAME'
      Size = 40
    end
    object FIRMSFAddress: TStringField
      FieldName = 'FADDRESS'
      Size = 60
    end
    object FIRMSFCity: TStringField
      FieldName = 'FCITY'
      Size = 30
    end
    object FIRMSFPhone: TStringField
      FieldName = 'FPHONE'
    end
    object FIRMSFEMail: TStringField
      FieldName = 'FEMAIL'
      Size = 40
    end
    object FIRMSFPerson: TStringField
      FieldName = 'FPERSON'
      Size = 40
    end
    object FIRMSFFinDelta: TCurrencyField
      FieldName = 'FFINDELTA'
    end
    object FIRMSFChgDelta: TCurrencyField
      FieldName = 'FCHGDELTA'
    end
    object FIRMSFCoeff: TFloatField
      FieldName = 'FCOEFF'
    end
    object FIRMSFRetDays: TSmallintField
      FieldName = 'FRETDAYS'
    end
  end
  object TYPES: TTable
    DatabaseName = 'Nakl'
    TableName = 'TYPES'
    Active = True
    object TYPESTypeID: TSmallintField
      FieldName = 'TYPEID'
    end
    object TYPESTName: TStringField
      FieldName = 'TNAME'
      Size = 30
    end
  end
  object BOOKS: TTable
    DatabaseName = 'Nakl'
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
    object BOOKSBPrice: TCurrencyField
      FieldName = 'BPRICE'
    end
    object BOOKSBOpt: TCurrencyField
      FieldName = 'BOPT'
    end
    object BOOKSBRozn: TCurrencyField
      FieldName = 'BROZN'
    end
  end
  object NAKLS: TTable
    DatabaseName = 'Nakl'
    TableName = 'NAKLS'
    BeforeDelete = NAKLSBeforeDelete
    Active = True
    object NAKLSNaklId: TIntegerField
      FieldName = 'NAKLID'
    end
    object NAKLSNDate: TDateField
      FieldName = 'NDATE'
    end
    object NAKLSNType: TSmallintField
      FieldName = 'NTYPE'
    end
    object NAKLSType: TStringField
      FieldKind = fkLookup
      FieldName = 'Type'
      LookupDataSet = TYPES
      LookupKeyFields = 'TYPEID'
      LookupResultField = 'TNAME'
      KeyFields = 'NTYPE'
      Size = 30
    end
    object NAKLSNFirm: TSmallintField
      FieldName = 'NFIRM'
    end
    object NAKLSFirm: TStringField
      FieldKind = fkLookup
      FieldName = 'Firm'
      LookupDataSet = FIRMS
      LookupKeyFields = 'FIRMID'
      LookupResultField = 'FNAME'
      KeyFields = 'NFIRM'
      Size = 40
    end
    object NAKLSNCoeff: TFloatField
      FieldName = 'NCOEFF'
    end
    object NAKLSNSum: TCurrencyField
      FieldName = 'NSUM'
    end
    object NAKLSNPayedSum: TCurrencyField
      FieldName = 'NPAYEDSUM'
    end
    object NAKLSNRetSum: TCurrencyField
      FieldName = 'NRETSUM'
    end
    object NAKLSNRetDate: TDateField
      FieldName = 'NRETDATE'
    end
  end
  object DataSource1: TDataSource
    DataSet = NAKLS
  end
  object Move: TTable
    DatabaseName = 'Nakl'
    TableName = 'MOVES'
    IndexFieldNames = 'NAKLID'
    MasterSource = DataSource1
    MasterFields = 'NAKLID'
    Active = True
    object MoveMoveID: TAutoIncField
      FieldName = 'MOVEID'
    end
    object MoveNaklID: TIntegerField
      FieldName = 'NAKLID'
    end
    object MoveMBook: TIntegerField
      FieldName = 'MBOOK'
    end
    object MoveName: TStringField
      FieldKind = fkLookup
      FieldName = 'Name'
      LookupDataSet = BOOKS
      LookupKeyFields = 'BOOKID'
      LookupResultField = 'BNAME'
      KeyFields = 'MBOOK'
      OnGetText = MOVENameGetText
      Size = 70
    end
    object MoveAuthor: TStringField
      FieldKind = fkLookup
      FieldName = 'Author'
      LookupDataSet = BOOKS
      LookupKeyFields = 'BOOKID'
      LookupResultField = 'BAUTHOR'
      KeyFields = 'MBOOK'
      Visible = False
      Size = 40
    end
    object MovePublish: TStringField
      FieldKind = fkLookup
      FieldName = 'Publish'
      LookupDataSet = BOOKS
      LookupKeyFields = 'BOOKID'
      LookupResultField = 'BPUBLISH'
      KeyFields = 'MBOOK'
      Visible = False
      Size = 30
    end
    object MoveMQuan: TSmallintField
      FieldName = 'MQUAN'
    end
    object MoveMPrice: TCurrencyField
      FieldName = 'MPRICE'
    end
  end
  object DataSource2: TDataSource
    DataSet = Move
  end
  object PopupMenu1: TPopupMenu
    object N1: TMenuItem
      Caption = 'Каталог книг...'
      OnClick = N1Click
    end
  end
end
