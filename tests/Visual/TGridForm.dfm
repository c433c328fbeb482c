object GridForm: TGridForm
  Left = 0
  Top = 0
  Caption = 'Grid form'
  ClientHeight = 200
  ClientWidth = 320
  object DBGrid1: TDBGrid
    Left = 0
    Top = 0
    Width = 320
    Height = 200
    Align = alClient
    DataSource = DataSource1
    OnDrawColumnCell = DBGrid1DrawColumnCell
    OnEditButtonClick = DBGrid1EditButtonClick
    Columns = <
      item
        FieldName = 'ID'
        Width = 40
      end
      item
        ButtonStyle = cbsEllipsis
        FieldName = 'NAME'
        Title.Caption = 'Name'
        Width = 120
      end>
  end
  object DataSource1: TDataSource
  end
end
