object Form1: TForm1
  Left = 190
  Top = 120
  Width = 760
  Height = 540
  Caption = 'Накладные (dbExpress)'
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
    object Button1: TButton
      Left = 264
      Top = 6
      Width = 110
      Height = 25
      Caption = 'Сохранить...'
      OnClick = Button1Click
    end
    object Button2: TButton
      Left = 384
      Top = 6
      Width = 110
      Height = 25
      Caption = 'Загрузить...'
      OnClick = Button2Click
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
      PopupMenu = PopupMenu1
      Columns = <
        item
          FieldName = 'NAKLID'
          Title.Caption = '№'
          Width = 40
        end
        item
          FieldName = 'NDATE'
          Title.Caption = 'Дата'
          Width = 120
        end
        item
          FieldName = 'TNAME'
          Title.Caption = 'Тип'
          Width = 90
        end
        item
          FieldName = 'FNAME'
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
      PopupMenu = PopupMenu2
      Columns = <
        item
          FieldName = 'BNAME'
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
  object SQLConnection1: TSQLConnection
    ConnectionName = 'BIBL'
    LoginPrompt = False
    Connected = True
  end
  object NAKLS: TSimpleDataSet
    Connection = SQLConnection1
    DataSet.CommandText = 'select N.NAKLID, cast(N.NDATE as timestamp) as NDATE, F.FNAME, T.TNAME, N.NSUM, N.NPAYEDSUM, N.NCOEFF, N.NRETSUM from NAKLS N join FIRMS F on F.FIRMID = N.NFIRM join TYPES T on T.TYPEID = N.NTYPE order by N.NAKLID'
    Active = True
    object NAKLSNAKLID: TIntegerField
      FieldName = 'NAKLID'
    end
    object NAKLSNDATE: TSQLTimeStampField
      FieldName = 'NDATE'
    end
    object NAKLSFNAME: TStringField
      FieldName = 'FNAME'
      Size = 40
    end
    object NAKLSTNAME: TStringField
      FieldName = 'TNAME'
      Size = 30
    end
    object NAKLSNSUM: TFloatField
      FieldName = 'NSUM'
      OnGetText = NAKLSNSUMGetText
    end
    object NAKLSNPAYEDSUM: TFloatField
      FieldName = 'NPAYEDSUM'
      OnGetText = NAKLSNPAYEDSUMGetText
    end
    object NAKLSNCOEFF: TFloatField
      FieldName = 'NCOEFF'
      OnGetText = NAKLSNCOEFFGetText
    end
    object NAKLSNRETSUM: TFloatField
      FieldName = 'NRETSUM'
      OnGetText = NAKLSNRETSUMGetText
    end
  end
  object DataSource1: TDataSource
    DataSet = NAKLS
  end
  object MOVES: TSimpleDataSet
    Connection = SQLConnection1
    DataSet.CommandText = 'select M.NAKLID, M.MBOOK, B.BNAME, B.BAUTHOR, B.BPUBLISH, M.MQUAN, M.MPRICE from MOVES M join BOOKS B on B.BOOKID = M.MBOOK'
    IndexFieldNames = 'NAKLID'
    MasterFields = 'NAKLID'
    MasterSource = DataSource1
    Active = True
    object MOVESNAKLID: TIntegerField
      FieldName = 'NAKLID'
      Visible = False
    end
    object MOVESMBOOK: TIntegerField
      FieldName = 'MBOOK'
      Visible = False
    end
    object MOVESBNAME: TStringField
      FieldName = 'BNAME'
      OnGetText = MOVESBNAMEGetText
      Size = 70
    end
    object MOVESBAUTHOR: TStringField
      FieldName = 'BAUTHOR'
      Visible = False
      Size = 40
    end
    object MOVESBPUBLISH: TStringField
      FieldName = 'BPUBLISH'
      Visible = False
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
  object DelBook: TSQLQuery
    SQLConnection = SQLConnection1
    SQL.Strings = (
      'delete from MOVES'
      'where NAKLID = :NAKLID and MBOOK = :MBOOK')
  end
  object PopupMenu1: TPopupMenu
    object N1: TMenuItem
      Caption = 'Накладная'
    end
  end
  object PopupMenu2: TPopupMenu
    object N2: TMenuItem
      Caption = 'Удалить книгу из накладной'
      OnClick = N2Click
    end
  end
  object SaveDialog1: TSaveDialog
    DefaultExt = 'cds'
    Filter = 'Накладные (*.cds)|*.cds'
    Options = [ofOverwritePrompt, ofHideReadOnly, ofPathMustExist, ofEnableSizing]
  end
  object OpenDialog1: TOpenDialog
    DefaultExt = 'cds'
    Filter = 'Накладные (*.cds)|*.cds'
    Options = [ofHideReadOnly, ofPathMustExist, ofFileMustExist, ofEnableSizing]
  end
end
