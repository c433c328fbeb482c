object Form1: TForm1
  Left = 220
  Top = 140
  Width = 460
  Height = 420
  Caption = 'Накладные'
  Position = poScreenCenter
  object Panel1: TPanel
    Left = 0
    Top = 0
    Width = 452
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
      Left = 360
      Top = 6
      Width = 80
      Height = 25
      Kind = bkClose
      Caption = 'Закрыть'
    end
  end
  object DBCtrlGrid1: TDBCtrlGrid
    Left = 0
    Top = 36
    Width = 452
    Height = 350
    Align = alClient
    DataSource = DataSource1
    PanelHeight = 116
    PanelWidth = 436
    RowCount = 3
    object Label1: TLabel
      Left = 8
      Top = 10
      Width = 60
      Height = 13
      Caption = 'Дата'
    end
    object Label2: TLabel
      Left = 8
      Top = 36
      Width = 60
      Height = 13
      Caption = 'Сумма'
    end
    object Label3: TLabel
      Left = 8
      Top = 62
      Width = 60
      Height = 13
      Caption = 'Фирма'
    end
    object Label4: TLabel
      Left = 8
      Top = 88
      Width = 60
      Height = 13
      Caption = 'Тип'
    end
    object DBEdit1: TDBEdit
      Left = 80
      Top = 6
      Width = 100
      Height = 21
      DataSource = DataSource1
      DataField = 'NDATE'
    end
    object DBEdit2: TDBEdit
      Left = 80
      Top = 32
      Width = 100
      Height = 21
      DataSource = DataSource1
      DataField = 'NSUM'
    end
    object DBComboBox1: TDBComboBox
      Left = 80
      Top = 58
      Width = 60
      Height = 21
      Style = csDropDownList
      DataSource = DataSource1
      DataField = 'NFIRM'
      Items.Strings = (
        '1'
        '2'
        '3')
    end
    object DBComboBox2: TDBComboBox
      Left = 80
      Top = 84
      Width = 60
      Height = 21
      Style = csDropDownList
      DataSource = DataSource1
      DataField = 'NTYPE'
      Items.Strings = (
        '1'
        '2'
        '3')
    end
  end
  object Database1: TDatabase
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
  object TYPES: TTable
    DatabaseName = 'Nakl'
    TableName = 'TYPES'
    Active = True
  end
  object NAKLS: TTable
    DatabaseName = 'Nakl'
    TableName = 'NAKLS'
    Active = True
    object NAKLSNaklId: TAutoIncField
      FieldName = 'NAKLID'
    end
    object NAKLSNDate: TDateField
      FieldName = 'NDATE'
    end
    object NAKLSNRetDate: TDateField
      FieldName = 'NRETDATE'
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
    object NAKLSFIRMS: TStringField
      FieldKind = fkLookup
      FieldName = 'FIRMS'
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
  end
  object DataSource1: TDataSource
    DataSet = NAKLS
  end
end
