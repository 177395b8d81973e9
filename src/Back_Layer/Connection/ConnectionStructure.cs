/*
 * Plain holder for one connection's settings, including the ODBC connection string the grid opens.
 */
namespace guNa.Back_Layer.Connection
{
	public class ConnectionStructure
	{
		public string dsn;
		public string driver;
		public string userName;
		public string password;
		public string autoConnect;
		public bool saveSettings;
		public string database;
		public string databaseVendor;
		public string connectionString;
	}
}
