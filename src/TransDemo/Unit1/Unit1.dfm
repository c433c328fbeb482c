object Form1: TForm1
  Left = 220
  Top = 140
  Width = 560
  Height = 400
  Caption = 'Дебет и кредит в одной транзакции'
  Position = poScreenCenter
  OnActivate = FormActivate
  object Label1: TLabel
    Left = 8
    Top = 8
    Width = 60
    Height = 13
    Caption = 'Дебет'
  end
  object Label2: TLabel
    Left = 280
    Top = 8
    Width = 60
    Height = 13
    Caption = 'Кредит'
  end
  object DBGrid1: TDBGrid
    Left = 8
    Top = 26
    Width = 264
    Height = 260
    DataSource = DataSource1
    Columns = <
      item
        FieldName = 'NCOUNT'
        Title.Caption = 'Счёт'
        Width = 80
      end
      item
        FieldName = 'SUMM'
        Title.Caption = 'Сумма'
        Width = 120
      end>
  end
  object DBGrid2: TDBGrid
    Left = 280
    Top = 26
    Width = 264
    Height = 260
    DataSource = DataSource2
    Columns = <
      item
        FieldName = 'NCOUNT'
        Title.Caption = 'Счёт'
        Width = 80
      end
      item
        FieldName = 'SUMM'
        Title.Caption = 'Сумма'
        Width = 120
      end>
  end
  object SpinEdit1: TSpinEdit
    Left = 8
    Top = 300
    Width = 121
    Height = 22
    MaxValue = 0
    MinValue = 0
    Value = 0
  end
  object Button1: TButton
    Left = 144
    Top = 298
    Width = 100
    Height = 25
    Caption = 'Button1'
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
  object DEB: TIBTable
    Database = IBDatabase1
    Transaction = IBTransaction1
    TableName = 'DEB'
    Active = True
    object DEBNCOUNT: TIntegerField
      FieldName = 'NCOUNT'
    end
    object DEBSUMM: TFloatField
      FieldName = 'SUMM'
    end
  end
  object CRED: TIBTable
    Database = IBDatabase1
    Transaction = IBTransaction1
    TableName = 'CRED'
    Active = True
    object CREDNCOUNT: TIntegerField
      FieldName = 'NCOUNT'
    end
    object CREDSUMM: TFloatField
      FieldName = 'SUMM'
    end
  end
  object DataSource1: TDataSource
    DataSet = DEB
  end
  object DataSource2: TDataSource
    DataSet = CRED
  end
  object IBQuery1: TIBQuery
    Database = IBDatabase1
    Transaction = IBTransaction1
  end
end
