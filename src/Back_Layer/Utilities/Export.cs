using System;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace guNa.Back_Layer.Utilities
{
	/// <summary>
	/// Writes result rows to a file: the rows a grid holds, or, when the grid has not fetched them
	/// all, every row of its query run again on a new connection.
	/// </summary>
	public class Export
	{
		public Export()
		{
		}

		public void SaveAsDelimited(string path, string delimiter, DataTable table)
		{
			try
			{
				using (StreamWriter writer = new StreamWriter(path))
				{
					string[] fields = new string[table.Columns.Count];
					for (int i = 0; i < fields.Length; i++)
					{
						fields[i] = table.Columns[i].ColumnName;
					}
					writer.WriteLine(String.Join(delimiter, fields));
					foreach (DataRow row in table.Rows)
					{
						for (int i = 0; i < fields.Length; i++)
						{
							fields[i] = row[i].ToString();
						}
						writer.WriteLine(String.Join(delimiter, fields));
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		public void SaveAsDelimited(string path, string delimiter, string query, string connectionString)
		{
			DataTable table = RunQuery(query, connectionString);
			if (table != null)
			{
				SaveAsDelimited(path, delimiter, table);
			}
		}

		/// <summary>
		/// An Excel 97-2003 workbook of one sheet: the column names, then a row per record.
		/// </summary>
		public void SaveAsExcel(string path, DataTable table)
		{
			try
			{
				HSSFWorkbook workbook = new HSSFWorkbook();
				ISheet sheet = workbook.CreateSheet("Records");
				IRow header = sheet.CreateRow(0);
				for (int i = 0; i < table.Columns.Count; i++)
				{
					header.CreateCell(i).SetCellValue(table.Columns[i].ColumnName);
				}
				for (int r = 0; r < table.Rows.Count; r++)
				{
					IRow row = sheet.CreateRow(r + 1);
					for (int i = 0; i < table.Columns.Count; i++)
					{
						object value = table.Rows[r][i];
						if (value is DBNull)
						{
							continue;
						}
						if (value is int || value is long || value is short || value is decimal || value is double || value is float)
						{
							row.CreateCell(i).SetCellValue(Convert.ToDouble(value));
						}
						else
						{
							row.CreateCell(i).SetCellValue(value.ToString());
						}
					}
				}
				using (FileStream stream = new FileStream(path, FileMode.Create))
				{
					workbook.Write(stream);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		public void SaveAsExcel(string path, string query, string connectionString)
		{
			DataTable table = RunQuery(query, connectionString);
			if (table != null)
			{
				SaveAsExcel(path, table);
			}
		}

		/// <summary>
		/// The rows with their schema, so the file reads back as the same table. A table without a
		/// name is written as a copy named Records.
		/// </summary>
		public void SaveAsXML(string path, DataTable table)
		{
			try
			{
				if (table.TableName.Length == 0)
				{
					table = table.Copy();
					table.TableName = "Records";
				}
				table.WriteXml(path, XmlWriteMode.WriteSchema);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		public void SaveAsXML(string path, string query, string connectionString)
		{
			DataTable table = RunQuery(query, connectionString);
			if (table != null)
			{
				SaveAsXML(path, table);
			}
		}

		private DataTable RunQuery(string query, string connectionString)
		{
			try
			{
				using (OdbcConnection connection = new OdbcConnection(connectionString))
				{
					DataTable table = new DataTable("Records");
					new OdbcDataAdapter(query, connection).Fill(table);
					return table;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return null;
			}
		}
	}
}
