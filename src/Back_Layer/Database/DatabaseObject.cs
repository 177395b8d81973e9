/*
 * Reads a catalogue of queries from xml/<name>.xml and answers lookups on it. The type attribute
 * of each Object element names an object, and each child element is an output object whose Query
 * children carry a type (Main or Alternative), a dynamic flag and the query text. AddDetails
 * flattens these into one list and loads only while the list is empty. The Get methods search that
 * list or return its distinct names.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;

using guNa.Back_Layer.Connection;

namespace guNa.Back_Layer.Database
{
	
	public class DatabaseObject
	{
		private ArrayList objectList = new ArrayList();
		
		public DatabaseObject()
		{

		}
		
		/// <summary>
		/// Returns the first Main query for the object and output object, or null. isDynamic is
		/// false whenever nothing matches. An empty list shows a warning, then still returns null.
		/// </summary>
		public string GetMainQuery(string objectName, string subObject, ref bool isDynamic)
		{
			isDynamic = false;
			if (objectList.Count < 1)
			{
				MessageBox.Show("Xml is empty");
			}
			foreach (DatabaseObjectDetails objDetails in objectList)
			{
				if (objDetails.objectName.Equals(objectName) && objDetails.outputObject.Equals(subObject) && objDetails.queryType.Equals("Main"))
				{
					isDynamic = objDetails.isQueryDynamic;
					return objDetails.queryString;
				}
			}	
			return null;
		}
		public string GetAlternateQuery(string objectName, string subObject, ref bool isDynamic)
		{
			isDynamic = false;
			foreach (DatabaseObjectDetails objDetails in objectList)
			{
				if (objDetails.objectName.Equals(objectName) && objDetails.outputObject.Equals(subObject) && objDetails.queryType.Equals("Alternative"))
				{
					isDynamic = objDetails.isQueryDynamic;
					return objDetails.queryString;
				}
			}	
			return null;
		}
		/// <summary>
		/// Picks the first Query child whose type equals type, or returns null when none does.
		/// Attributes are read by position, so each Query needs at least two, and type and dynamic
		/// are read only when they come first and second.
		/// </summary>
		public DatabaseObjectDetails populateObject(System.Xml.XmlNode inXmlTag, string type)
		{
			DatabaseObjectDetails DBObject = new DatabaseObjectDetails();
			bool found = false;
			DBObject.outputObject = inXmlTag.Name;
			if (inXmlTag.HasChildNodes)
			{
				foreach (XmlNode childNode in inXmlTag.SelectNodes("Query"))
				{
					string firstAttribute = childNode.Attributes[0].Name, secondAttribute = childNode.Attributes[1].Name;
					if (firstAttribute.Equals("type"))
					{
						DBObject.queryType = childNode.Attributes["type"].Value;			
					}
					if (secondAttribute.Equals("dynamic"))
					{
						DBObject.isQueryDynamic = childNode.Attributes["dynamic"].Value.Equals("Yes");			
					}
					DBObject.queryString = childNode.InnerText;
					// Tabs and line breaks are removed, not replaced by spaces: "SELECT *" on one
					// line followed by an indented "FROM t" becomes "SELECT *FROM t", so query
					// text needs a space before each break.
					DBObject.queryString = DBObject.queryString.Replace("\t", "");
					DBObject.queryString = DBObject.queryString.Replace("\r", "");
					DBObject.queryString = DBObject.queryString.Replace("\n", "");
					if (DBObject.queryType.Equals(type))
					{
						found = true;
						break;
					}
				}
			}
			if (found)
				return DBObject;
			else
				return null;
		}
		/// <summary>
		/// Loads only while the list is empty, so later calls add nothing, even with another file
		/// name. Each output object can yield two entries, one Main and one Alternative.
		/// </summary>
		public void AddDetails(string databaseFile)
		{
			string fileName = "xml/" + databaseFile + ".xml";
			if (objectList.Count < 1)
			{
				XmlController controller = new XmlController();
				try
				{
					
					controller.LoadDocument(fileName);
					XmlNodeList nodeList = controller.GetElementList("Object");
					XmlNodeReader childReader = null;
					foreach (XmlNode childNode in nodeList)
					{
						childReader = new XmlNodeReader(childNode);
						// Moves the reader onto the Object element so that GetAttribute reads its
						// type.
						childReader.Read();

						foreach (XmlNode startNode in childNode.ChildNodes)
						{
							DatabaseObjectDetails DBObject;
							DBObject = populateObject(startNode, "Main");
							if (DBObject != null)
							{
								DBObject.objectName = childReader.GetAttribute("type");
								objectList.Add(DBObject);
							}
							
							DBObject = populateObject(startNode, "Alternative");
							if (DBObject != null)
							{
								DBObject.objectName = childReader.GetAttribute("type");
								objectList.Add(DBObject);
							}
						}
					}
				}
				catch(XmlException xmle)
				{
					MessageBox.Show(xmle.Message);
				}
			}
		}
		/// <summary>
		/// Distinct object names, in load order.
		/// </summary>
		public List<string> GetSideObjectList()
		{
			List<string> sideObjectList = new List<string>();
			foreach(DatabaseObjectDetails objDetails in this.objectList)
			{
				if (!sideObjectList.Contains(objDetails.objectName))
					sideObjectList.Add(objDetails.objectName);
			}
			return sideObjectList;
		}
		/// <summary>
		/// Distinct output objects, leaving out any that has the same name as its object.
		/// </summary>
		public List<string> GetOutputObjectList()
		{
			List<string> outputObjectList = new List<string>();
			foreach (DatabaseObjectDetails objDetails in this.objectList)
			{
				if (!outputObjectList.Contains(objDetails.outputObject) && !objDetails.objectName.Equals(objDetails.outputObject))
					outputObjectList.Add(objDetails.outputObject);
			}
			return outputObjectList;
		}
		
	}
}
