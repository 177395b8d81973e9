/*
 * Lets the user choose a database connection and stores new ones. Run loads saved entries from
 * xml/Connection.xml into the guNaConnection dialog. On the first instance it connects at once
 * when the dialog reports auto-connect and the connection check passes; otherwise it shows the
 * dialog. When the user changed the settings, the chosen entry is appended to the same XML
 * document, which is then saved, and connectionStructure holds the result for the caller.
 */
using System;
using System.Xml;
using System.IO;
using System.Windows.Forms;

using guNa.Front_Layer.Dialog;

/* Class Connection - This class is used to create/ read the available dsn's */
namespace guNa.Back_Layer.Connection
{
	public class Connection
	{
		private guNa.Front_Layer.Dialog.guNaConnection connection;
		private bool firstInstance = true;
		public ConnectionStructure connectionStructure;
		/// <summary>
		/// Only an instance created with isFirst set can take the auto-connect shortcut; every
		/// other instance always shows the dialog.
		/// </summary>
		public Connection(bool isFirst)
		{
			this.firstInstance = isFirst;
			this.connectionStructure = new ConnectionStructure();
		}
		/// <summary>
		/// Returns false when the dialog's own Run fails or the user cancels; true means
		/// connectionStructure holds the chosen settings.
		/// </summary>
		public bool Run()
		{	
			/* Present the Connection Dialog List : Existing connections and New connection*/
			connection = new guNaConnection();
			XmlController con = new XmlController();
			this.GetStoredConnection(con);
			if (!connection.Run())
			{
				return false;
			}
			if (firstInstance == true)
			{
				if ((connection.GetAutoConnectString() == true) && (connection.CheckConnection() == true))
				{
						this.connectionStructure = connection.connectionStructure;
						return true;
				}
			}
			connection.ShowDialog();
			if (connection.isCancelled == true)
			{
				return false;
			}
			else
			{
				this.connectionStructure = connection.connectionStructure;
				if (connection.isChanged == true)
				{
					try
					{
						this.InsertConnections(con);
						con.SaveXml("xml/Connection.xml");
					}
					catch(XmlException xmle)
					{
						MessageBox.Show(xmle.Message);
					}
				}
				
			}
			return true;
		}
		/// <summary>
		/// A missing file is not an error: the dialog just starts with no saved rows. Any other
		/// exception passes on to Run's caller.
		/// </summary>
		private bool GetStoredConnection(XmlController customController)
		{
			try
			{
				customController.LoadDocument("xml/Connection.xml");	
				this.FetchConnections(customController);
			}
			catch(FileNotFoundException)
			{
				return false;
			}
			catch(Exception e)
			{
				throw e;
			}
			return true;
		}
		private void FetchConnections(XmlController controller)
		{
			XmlNodeList dataBaseList = controller.GetElementList("Database");
			foreach (XmlNode database in dataBaseList)
			{
				PopulateDatabaseView(database);
			}
		}
		/// <summary>
		/// Takes the first attribute of each element child in document order, which
		/// InsertConnections writes as DSN, Driver, UserName, Password and AutoConnect; the row
		/// holds five values.
		/// </summary>
		private void PopulateDatabaseView(XmlNode databaseNode)
		{
			string[] row = new string[5];
			int ctr = 0;
			foreach (XmlNode item in databaseNode.ChildNodes)
			{
				if (item.NodeType == XmlNodeType.Element)
				{
					row[ctr] = item.Attributes[0].Value;
					ctr ++;
				}
			}
			if (row != null)
			{
				/*Add Item to list*/
				connection.AddRowToView(row);
			}
		}
		
		/// <summary>
		/// Each value is escaped, so quotes, ampersands and angle brackets in it keep the fragment
		/// well-formed.
		/// </summary>
		private void InsertConnections(XmlController controller)
		{
			string database;
			database = @"<Database>"
				+ @"<DSN value=" + '"' +  System.Security.SecurityElement.Escape(connectionStructure.dsn) + '"' + @"/>"
				+ @"<Driver value=" + '"' +  System.Security.SecurityElement.Escape(connectionStructure.driver) + '"'+ @"/>"
				+ @"<UserName value=" + '"' + System.Security.SecurityElement.Escape(connectionStructure.userName) + '"'+ @"/>"
				+ @"<Password value=" + '"' + System.Security.SecurityElement.Escape(connectionStructure.password) + '"'+ @"/>"
				+ @"<AutoConnect value=" + '"' + System.Security.SecurityElement.Escape(connectionStructure.autoConnect) + '"'+ @"/>"
				+ @"</Database>";
			controller.InsertElement(database);
		}
	}
}
