/*
 * Reads and edits XML configuration files through two independent in-memory models. LoadXPath
 * builds a read-only XPath view used only by GetElement. LoadDocument builds an editable DOM used
 * by GetElementList, UpdateElement, InsertElement and SaveXml. Each loader must run before the
 * methods that use its model, or those calls hit a null field. Edits to the DOM are not seen by
 * GetElement until LoadXPath reads the saved file again.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;

// The Back Layer
namespace guNa.Back_Layer
{
    /// <summary>
    /// This is the class which processes all the data within XML documents
    /// and performs the required operations as demanded by the other processes
    /// </summary>
    public class XmlController
    {
        // Declrations
        private XPathDocument xpathDocument;
        private XPathNavigator navigator;
        private XPathExpression expression;
        private XPathNodeIterator iterator;
        private XmlDocument document;

        // Default constructor
        public XmlController()
        {
        }
        public void LoadXPath(string fileName)
        {
            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException(" Configuration file is missing", fileName);
            }
            else
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                // An inline DTD is parsed, but with no resolver no external file or URL it names
                // is fetched.
                settings.DtdProcessing     = DtdProcessing.Parse;
                settings.XmlResolver       = null;
                using (FileStream stream = File.OpenRead(fileName))
                using (XmlReader reader = XmlReader.Create(stream, settings))
                {
                    // XPathDocument reads all content into memory, so the stream and reader can be
                    // closed right after.
                    xpathDocument   = new XPathDocument(reader);
                }
                navigator       = xpathDocument.CreateNavigator();
            }
        }
        public void LoadDocument(string fileName)
        {
            if(!File.Exists(fileName))
            {
                throw new FileNotFoundException(" Configuration file is missing", fileName);
            }
            else
            {
                document       = new XmlDocument();
                document.XmlResolver = null;
                document.Load(fileName);
            }
        }
        public string GetElement(string element)
        {
            expression           = navigator.Compile(element);
            iterator             = navigator.Select(expression);
            if(iterator.MoveNext())
            {
                // Working on a clone leaves the iterator's position untouched.
                XPathNavigator newNavigator   = iterator.Current.Clone();
                // If the element has no attributes, the move fails and the clone stays on the
                // element, so Value yields its text content instead.
                newNavigator.MoveToFirstAttribute();
                string text     = newNavigator.Value.Trim();
                // A first match whose trimmed value is empty returns null, just like no match.
                if(!(text.CompareTo("")==0 | text.CompareTo(null)==0))
                {
                    return text;
                }
            }
            return null;
        }
        public XmlNodeList GetElementList(string element)
        {
            return document.GetElementsByTagName(element);
        }
        public bool UpdateElement(string element, string value)
        {
            XmlNodeList list = document.SelectNodes(element);
            // SelectNodes returns an empty list when nothing matches, so false signals that
            // nothing was changed.
            if(list == null || list.Count == 0)
            {
                return false;
            }
            foreach(XmlNode node in list)
            {
                // Every matched node must carry at least one attribute; only its first attribute
                // receives the value.
                node.Attributes[0].Value = value;
            }
            return true;
        }
        public void InsertElement(string element)
        {
            XmlNode documentElement         = document.DocumentElement;
            XmlDocumentFragment fragment    = document.CreateDocumentFragment();
            // The string is parsed as XML here, so malformed markup throws XmlException before
            // anything is inserted.
            fragment.InnerXml               = element;
            // Appends after the root's last child; with no children the reference is null and the
            // fragment goes in first.
            documentElement.InsertAfter(fragment, documentElement.LastChild);
        }
        public void SaveXml(string fileName)
        {
            // The save only overwrites an existing file and never creates a new one.
            if(!File.Exists(fileName))
            {
                throw new FileNotFoundException("Configuration file is missing", fileName);
            }
            else
            {
                document.Save(fileName);
            }
        }
    }
}
