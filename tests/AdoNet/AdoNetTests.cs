/*
 * Tests that run TADONETConnector over an in-memory DataTable, a detail DataTable and a Firebird
 * table, and TListConnector over BindingLists that describe their items through ITypedList. People
 * builds the three-row sample table and Open binds a connector to a table and opens it. Scalar
 * checks and restores the Firebird row on a connection of its own, apart from the one the adapter
 * fills from.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using Elrevia.Data.Common;
using Elrevia.Vcl;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace Tests.AdoNet
{
	public class AdoNetTests
	{
		static DataTable People()
		{
			DataTable t = new DataTable("People");
			t.Columns.Add("ID", typeof(int));
			t.Columns.Add("NAME", typeof(string));
			t.Rows.Add(1, "Ana");
			t.Rows.Add(2, "Bruno");
			t.Rows.Add(3, "Carla");
			// With every row Unchanged, a later Delete marks the row Deleted but leaves it in
			// t.Rows, so t.Rows[1].RowState can be checked after it.
			t.AcceptChanges();
			return t;
		}

		static TADONETConnector Open(DataTable t)
		{
			TADONETConnector c = new TADONETConnector(null);
			c.DataTable = t;
			c.Open();
			return c;
		}

		[Fact]
		public void EditPostCancelAndDeleteReachTheDataTable()
		{
			DataTable t = People();
			TADONETConnector c = Open(t);
			Assert.Equal(3, c.RecordCount);
			Assert.Equal("Ana", c.FieldByName("NAME").AsString);
			// Moves from Ana to Bruno, the row at index 1 of t.
			c.Next();
			c.Edit();
			c.FieldByName("NAME").AsString = "Beto";
			c.Post();
			Assert.Equal("Beto", t.Rows[1]["NAME"]);
			c.Edit();
			c.FieldByName("NAME").AsString = "Xavier";
			// Cancel drops the pending Xavier value, so the field reads back the posted Beto.
			c.Cancel();
			Assert.Equal("Beto", c.FieldByName("NAME").AsString);
			c.Delete();
			Assert.Equal(2, c.RecordCount);
			Assert.Equal(DataRowState.Deleted, t.Rows[1].RowState);
		}

		[Fact]
		public void FilterSortAndLocate()
		{
			TADONETConnector c = Open(People());
			c.Sort = "NAME DESC";
			// Descending by name puts Carla first.
			Assert.Equal("Carla", c.FieldByName("NAME").AsString);
			c.Filter = "ID < 3";
			c.Filtered = true;
			// The filter keeps IDs 1 and 2, Ana and Bruno.
			Assert.Equal(2, c.RecordCount);
			Assert.True(c.Locate("NAME", "ana", TLocateOptions.loCaseInsensitive));
			Assert.Equal(1, c.FieldByName("ID").AsInteger);
			Assert.True(c.Locate("ID", 3, 0));
			Assert.Equal(1, c.FieldByName("ID").AsInteger);
		}

		[Fact]
		public void FindFirstAndFindNextUseTheFilterTextWhileFilteredIsOff()
		{
			TADONETConnector c = Open(People());
			// Filtered stays false: FindFirst and FindNext step through the matches of the filter
			// text (Bruno, then Carla), yet RecordCount still counts all three rows.
			c.Filter = "ID > 1";
			Assert.True(c.FindFirst());
			Assert.Equal("Bruno", c.FieldByName("NAME").AsString);
			Assert.True(c.FindNext());
			Assert.Equal("Carla", c.FieldByName("NAME").AsString);
			Assert.False(c.FindNext());
			Assert.Equal(3, c.RecordCount);

			DataTable items = new DataTable("Items");
			items.Columns.Add("ID", typeof(int));
			items.Columns.Add("ITEM", typeof(string));
			items.Rows.Add(1, "pen");
			items.Rows.Add(2, "cup");
			items.Rows.Add(2, "mug");
			items.AcceptChanges();
			TADONETConnector detail = new TADONETConnector(null);
			detail.DataTable = items;
			// The detail follows the master's current ID; with master ID 2 it holds cup and mug,
			// and its filter text leaves only cup for FindFirst to reach.
			detail.MasterFields = "ID";
			detail.MasterSource = new TDataSource(null) { DataSet = c };
			detail.Open();
			c.Locate("ID", 2, 0);
			detail.Filter = "ITEM <> 'mug'";
			Assert.True(detail.FindFirst());
			Assert.Equal("cup", detail.FieldByName("ITEM").AsString);
			Assert.False(detail.FindNext());
		}

		[Fact]
		public void XmlSaveAndLoadRoundTrip()
		{
			// A unique file name in the temp folder; the finally block deletes it whatever the
			// outcome.
			string file = Path.Combine(Path.GetTempPath(), "adonet-" + System.Guid.NewGuid() + ".xml");
			try
			{
				DataTable people = People();
				new DataSet().Tables.Add(people);
				Open(people).SaveToFile(file);
				TADONETConnector c = new TADONETConnector(null);
				// Clone copies the ID and NAME columns but no rows, so all three records counted
				// afterwards come from the file.
				DataTable empty = people.Clone();
				new DataSet().Tables.Add(empty);
				c.DataTable = empty;
				c.LoadFromFile(file);
				Assert.Equal(3, c.RecordCount);
				c.Last();
				Assert.Equal("Carla", c.FieldByName("NAME").AsString);
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void ApplyUpdatesWritesAnEditThroughTheAdapter()
		{
			// DatabaseSettings supplies the server, database path and credentials of the test
			// database.
			FbConnectionStringBuilder builder = new FbConnectionStringBuilder { DataSource = DatabaseSettings.Host, Database = DatabaseSettings.Path, UserID = DatabaseSettings.User, Password = DatabaseSettings.Password, Charset = "UTF8" };
			using (FbConnection connection = new FbConnection(builder.ConnectionString))
			using (FbDataAdapter adapter = new FbDataAdapter("SELECT TYPEID, TNAME FROM TYPES ORDER BY TYPEID", connection))
			using (new FbCommandBuilder(adapter))
			{
				adapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
				DataSet data = new DataSet();
				adapter.Fill(data, "TYPES");
				TADONETConnector c = Open(data.Tables["TYPES"]);
				string name = c.FieldByName("TNAME").AsString;
				// The key is kept as an object so it can be passed straight to Scalar as a
				// parameter value.
				object id = c.FieldByName("TYPEID").AsInteger;
				try
				{
					c.Edit();
					c.FieldByName("TNAME").AsString = "adonet test";
					c.Post();
					c.ApplyUpdates(adapter);
					// After ApplyUpdates the connector reports no pending changes, and the
					// database row holds the new name.
					Assert.Equal(0, c.ChangeCount);
					Assert.Equal("adonet test", Scalar(connection, "SELECT TNAME FROM TYPES WHERE TYPEID = @id", id));
				}
				finally
				{
					// Writes the original name back so the shared TYPES table is left as it was,
					// even when an assert fails.
					Scalar(connection, "UPDATE TYPES SET TNAME = @name WHERE TYPEID = @id", id, name);
				}
			}
		}

		static object Scalar(FbConnection connection, string sql, object id, string name = null)
		{
			// Opens a separate connection from the same connection string, so each query runs and
			// closes on its own.
			using (FbConnection own = new FbConnection(connection.ConnectionString))
			using (FbCommand command = new FbCommand(sql, own))
			{
				own.Open();
				command.Parameters.AddWithValue("@id", id);
				if (name != null)
					command.Parameters.AddWithValue("@name", name);
				return command.ExecuteScalar();
			}
		}

		public class Item
		{
			public string Name { get; set; }
			public int Qty { get; set; }
		}

		/// <summary>
		/// ITypedList hands the connector Item's properties, Name and Qty, as the fields it shows.
		/// </summary>
		public class ItemList : BindingList<Item>, ITypedList
		{
			public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
			{
				return TypeDescriptor.GetProperties(typeof(Item));
			}

			public string GetListName(PropertyDescriptor[] listAccessors)
			{
				return "Items";
			}
		}

		[Fact]
		public void ListConnectorBrowsesAndEditsAnIList()
		{
			ItemList list = new ItemList { new Item { Name = "a", Qty = 1 }, new Item { Name = "b", Qty = 2 } };
			TListConnector c = new TListConnector(null);
			c.SetDataObject(list);
			c.Open();
			Assert.Equal(2, c.RecordCount);
			c.Last();
			Assert.Equal("b", c.FieldByName("Name").AsString);
			c.Edit();
			c.FieldByName("Qty").AsInteger = 5;
			c.Post();
			Assert.Equal(5, list[1].Qty);
			Item b = list[1];
			// Inserting an equal item at index 1 pushes b to index 2; the edit that follows still
			// reaches b, as the final assert checks.
			list.Insert(1, new Item { Name = "b", Qty = 5 });
			c.Edit();
			c.FieldByName("Qty").AsInteger = 6;
			c.Post();
			Assert.Equal(6, b.Qty);
		}

		public class Book
		{
			/// <summary>
			/// A DBNull-typed property, which the test below expects the connector to skip while
			/// Title and Pages stay usable.
			/// </summary>
			public DBNull Mark { get; set; }
			public string Title { get; set; }
			public int Pages { get; set; }
		}

		public class BookList : BindingList<Book>, ITypedList
		{
			public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
			{
				return TypeDescriptor.GetProperties(typeof(Book));
			}

			public string GetListName(PropertyDescriptor[] listAccessors)
			{
				return "Books";
			}
		}

		[Fact]
		public void ListConnectorReadsTheListItWasGivenLast()
		{
			TListConnector c = new TListConnector(null);
			c.SetDataObject(new ItemList { new Item { Name = "a", Qty = 1 } });
			c.Open();
			// A second list of another item type; after reopening, the fields come from Book, not
			// Item.
			c.SetDataObject(new BookList { new Book { Title = "Dom Casmurro", Pages = 256 } });
			c.Open();
			Assert.Equal("Dom Casmurro", c.FieldByName("Title").AsString);
		}

		[Fact]
		public void ListConnectorFieldsSkipAPropertyOfNoFieldType()
		{
			BookList list = new BookList { new Book { Title = "Iracema", Pages = 180 } };
			TListConnector c = new TListConnector(null);
			c.SetDataObject(list);
			c.Open();
			Assert.Equal("Iracema", c.FieldByName("Title").AsString);
			c.Edit();
			c.FieldByName("Pages").AsInteger = 200;
			c.Post();
			Assert.Equal(200, list[0].Pages);
		}
	}
}
