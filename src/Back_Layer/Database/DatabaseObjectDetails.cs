/*
 * One stored query, keyed by object, output object and query type.
 */
namespace guNa.Back_Layer.Database
{
	public class DatabaseObjectDetails
	{
		public string objectName;
		public string outputObject;
		public string queryString;
		public bool isQueryDynamic;
		public string queryType;
	}
}
