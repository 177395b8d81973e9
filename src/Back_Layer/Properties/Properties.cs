/*
 * Keeps the program's configuration as one shared table of text values, keyed by element paths and
 * read from and written back to an XML file. LoadDetails reads every known path from the user file
 * through XmlController and fills the table. When that fails it falls back to the default file.
 * Other code then reads values with GetValue and changes them with UpdateValue. CommitChanges
 * loads the user file again, writes every table entry into its element and saves it. Load and
 * commit report their failures in message boxes instead of throwing, so callers see only the state
 * the table is left in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using guNa.Back_Layer.Properties;

/// <summary>
/// Each string here is both the dictionary key in Properties and the element path given to
/// XmlController, so one value names the same setting in memory and in the file. The fields are
/// static but not readonly, so assigning one changes which element later loads and commits use.
/// </summary>
public static class PropertyStructure
{

    public static string GeneralConfirmClose = "Configuration/General/ConfirmClose";
    public static string GeneralShowStringOnTitle = "Configuration/General/ShowStringOnTitle";
    public static string GeneralShowEditorOnLoad = "Configuration/General/ShowEditorOnLoad";

    public static string EditorDisplayBackGroundColour = "Configuration/Editor/Display/BackGroundColour";
    public static string EditorDisplayForeGroundColour = "Configuration/Editor/Display/ForeGroundColour";
    public static string EditorDisplayFont = "Configuration/Editor/Display/Font";
    public static string EditorDisplayFontSize = "Configuration/Editor/Display/FontSize";
    public static string EditorDisplayBold = "Configuration/Editor/Display/Bold";
    public static string EditorDisplayItalic = "Configuration/Editor/Display/Italic";
    public static string EditorDisplayUnderlined = "Configuration/Editor/Display/Underlined";

    public static string EditorBehaviourMoveBehindEOL = "Configuration/Editor/Behaviour/MoveBehindEOLD";
    public static string EditorBehaviourConvertTabToSpaces = "Configuration/Editor/Behaviour/ConvertTabToSpaces";
    public static string EditorBehaviourShowLineNumber = "Configuration/Editor/Behaviour/ShowLineNumber";
    public static string EditorBehaviourShowEOL = "Configuration/Editor/Behaviour/ShowEOL";
    public static string EditorBehaviourShowSpaces = "Configuration/Editor/Behaviour/ShowSpaces";
    public static string EditorBehaviourShowTabs = "Configuration/Editor/Behaviour/ShowTabs";
    public static string EditorBehaviourAutoInsertBraces = "Configuration/Editor/Behaviour/AutoInsertBraces";
    
    public static string DataGridGeneralFont = "Configuration/DataGrid/General/Font";
    public static string DataGridGeneralFontSize = "Configuration/DataGrid/General/FontSize";

    public static string DataGridBehaviourNumberOfRecords = "Configuration/DataGrid/Behaviour/NumberOfRecords";
    public static string DataGridBehaviourScrollNumberOfRecords = "Configuration/DataGrid/Behaviour/ScrollNumberOfRecords";
    public static string DataGridBehaviourDateFormat = "Configuration/DataGrid/Behaviour/DateFormat";
    public static string DataGridBehaviourNullValue = "Configuration/DataGrid/Behaviour/NullValue";
};

namespace guNa.Back_Layer.Properties
{
	/// <summary>
	/// There is a single process-wide instance, and every caller that goes through Instance shares
	/// the same confList.
	/// </summary>
	public sealed class Properties
	{
        /// <summary>
        /// This is created when the type is first used, before any caller can reach Instance, so
        /// Instance does not return null.
        /// </summary>
        private static Properties instance = new Properties();
        /// <summary>
        /// Maps a PropertyStructure path to the raw text read from XML. Values are kept as strings,
        /// and nothing here parses colours, sizes or flags.
        /// </summary>
        private Dictionary<string, string> confList;
        public static Properties Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// The constructor is private so that Instance is the only way to get a Properties object.
        /// </summary>
        private Properties()
        {
            confList = new Dictionary<string, string>();
        }
        /// <summary>
        /// The first value for a key wins, and a second AddKey with the same key is ignored without
        /// error. LoadDetails depends on this and clears the table before falling back. Without the
        /// clear, keys read from a half-loaded user file would keep their values and the default
        /// values for them would be dropped.
        /// </summary>
        public void AddKey(string key, string value)
        {
            if (!confList.ContainsKey(key))
                confList.Add(key, value);
        }

        public string GetValue (string key)
        {
            // An empty table, as left before LoadDetails or after a failed load, gives null for
            // any key. Once any key exists, asking for a key not in the table throws
            // KeyNotFoundException from the dictionary indexer.
            if(confList.Count > 0)
            return confList[key];
            return null;
        }

        public void UpdateValue(string key, string value)
        {
            // Only keys that were already loaded can be changed, and an unknown key throws, so
            // UpdateValue cannot add settings. Changes stay in memory until CommitChanges writes
            // them.
            if (confList.ContainsKey(key))
                confList[key] = value;
            else
                throw new System.Exception("Key not found");
        }

        public void CommitChanges()
        {
            try
            {
                // The file is loaded fresh on each commit and every table entry is written onto
                // it. Entries that were not changed since the load are written back with their
                // current values as well.
                XmlController xControl = new XmlController();
                xControl.LoadDocument(@"xml/guNaConfiguration.xml");
                // WriteConfiguration throws on the first key it cannot write, which skips SaveXml,
                // so the file on disk stays as it was. The exception message is that key, and the
                // general catch shows it as the field name.
                WriteConfiguration(xControl);
                xControl.SaveXml(@"xml/guNaConfiguration.xml");
                MessageBox.Show("Configuration Settings Updated");
            }
            catch (FileNotFoundException exc)
            {
                // The message text is the missing file's name and the caption is the exception
                // message. No exception leaves CommitChanges.
                MessageBox.Show(exc.FileName, exc.Message + " Error Updating Configuration ");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Configuration file seems to be corrupt for field " + ex.Message + " : Error Updating Configuration");
            }
        }

        /// <summary>
        /// Reads the user file, and on any failure reads the default file instead. If that fails
        /// too, the table is left empty, so GetValue then returns null for every key. Because
        /// AddKey keeps existing keys, calling this again after a successful load does not refresh
        /// values that are already present.
        /// </summary>
        public void LoadDetails()
        {
            try
            {
                XmlController xControl = new XmlController();
                xControl.LoadXPath(@"xml/guNaConfiguration.xml");
                // A missing element makes FetchConfiguration throw with that element's path as its
                // message. That lands in the general catch below after any earlier keys were
                // already added.
                FetchConfiguration(xControl);
            }
            catch (FileNotFoundException exc)
            {
                MessageBox.Show(exc.FileName, exc.Message + " Using Default Configuration " );
                try
                {
                    // The table is cleared before the defaults are read, so keys partly taken from
                    // the user file don't block the default values through AddKey's first-wins
                    // rule.
                    confList.Clear();
                    XmlController xControl = new XmlController();
                    xControl.LoadXPath(@"xml/DefaultConfiguration.xml");
                    FetchConfiguration(xControl);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("Configuration file seems to be corrupt for field " + ex.Message + " Something is wrong");
                    // The table is cleared again so a half-read default file leaves no partial
                    // default set behind.
                    confList.Clear();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Configuration file seems to be corrupt for field " + ex.Message + " : using Default configuration");
                try
                {
                    // This is the same fallback as above, reached when the user file exists but an
                    // element is missing or reading it fails.
                    confList.Clear();
                    XmlController xControl = new XmlController();
                    xControl.LoadXPath(@"xml/DefaultConfiguration.xml");
                    FetchConfiguration(xControl);
                }
                catch (System.Exception exd)
                {
                    MessageBox.Show("Configuration file seems to be corrupt for field " + exd.Message + " Something is wrong");
                    confList.Clear();
                }
            }
        }

        /*
        * Private Methods
        */

        private void WriteConfiguration(XmlController xmlController)
        {
            // Entries are written in dictionary enumeration order, stopping at the first element
            // that UpdateElement reports as not updated.
            foreach (KeyValuePair<string, string> pair in confList)
            {
                if (!xmlController.UpdateElement(pair.Key, pair.Value))
                    throw new System.Exception(pair.Key);
            }
        }

        /// <summary>
        /// The order decides how much of the table is filled when an element is missing, because
        /// the first failing read stops all later ones. For example, a missing General/ConfirmClose
        /// adds nothing in that pass. A missing DataGrid DateFormat leaves every earlier key,
        /// NullValue included, already added.
        /// </summary>
        private void FetchConfiguration(XmlController xmlController)
        {
            FetchGeneral(xmlController);
            FetchEditorDisplay(xmlController);
            FetchEditorBehaviour(xmlController);
            // FetchEditorHighLight and FetchDebug add no keys, so no highlight or debug paths
            // enter the table or get written back by CommitChanges.
            FetchEditorHighLight(xmlController);
            FetchDebug(xmlController);
            FetchDataGridGeneral(xmlController);
            FetchDataGridBehaviour(xmlController);
        }

        private void FetchGeneral(XmlController xmlController)
        {
            // Every setting follows the same pattern: read the element, add it if it is present,
            // otherwise throw with the path as the message so LoadDetails can name the field.
            string value = xmlController.GetElement(PropertyStructure.GeneralConfirmClose);
            if (value != null)
                AddKey(PropertyStructure.GeneralConfirmClose, value);
            else
                throw new System.Exception(PropertyStructure.GeneralConfirmClose); // Unable to access element

            value = xmlController.GetElement(PropertyStructure.GeneralShowStringOnTitle);
            if (value != null)
                AddKey(PropertyStructure.GeneralShowStringOnTitle, value);
            else
                throw new System.Exception(PropertyStructure.GeneralShowStringOnTitle); // Unable to access element

            value = xmlController.GetElement(PropertyStructure.GeneralShowEditorOnLoad);
            if (value != null)
                AddKey(PropertyStructure.GeneralShowEditorOnLoad, value);
            else
                throw new System.Exception(PropertyStructure.GeneralShowEditorOnLoad); // Unable to access element
        }

        private void FetchEditorDisplay(XmlController xmlController)
        {
            string value = xmlController.GetElement(PropertyStructure.EditorDisplayBackGroundColour);
            if (value != null)
                AddKey(PropertyStructure.EditorDisplayBackGroundColour, value);
            else
                throw new System.Exception(PropertyStructure.EditorDisplayBackGroundColour); // Unable to access element

            value = xmlController.GetElement(PropertyStructure.EditorDisplayForeGroundColour);
            if (value != null)
                AddKey(PropertyStructure.EditorDisplayForeGroundColour, value);
            else
                throw new System.Exception(PropertyStructure.EditorDisplayForeGroundColour); // Unable to access element

            value = xmlController.GetElement(PropertyStructure.EditorDisplayFont);
            if (value != null)
                AddKey(PropertyStructure.EditorDisplayFont, value);
            else
                throw new System.Exception(PropertyStructure.EditorDisplayFont); // Unable to access element

            value = xmlController.GetElement(PropertyStructure.EditorDisplayFontSize);
            if (value != null)
                AddKey(PropertyStructure.EditorDisplayFontSize, value);
            else
                throw new System.Exception(PropertyStructure.EditorDisplayFontSize); // Unable to access element

            value = xmlController.GetElement(PropertyStructure.EditorDisplayBold);
            if (value != null)
                AddKey(PropertyStructure.EditorDisplayBold, value);
            else
                throw new System.Exception(PropertyStructure.EditorDisplayBold); // Unable to access element

            value = xmlController.GetElement(PropertyStructure.EditorDisplayItalic);
            if (value != null)
                AddKey(PropertyStructure.EditorDisplayItalic, value);
            else
                throw new System.Exception(PropertyStructure.EditorDisplayItalic); // Unable to access element

            value = xmlController.GetElement(PropertyStructure.EditorDisplayUnderlined);
            
            if (value != null)
                AddKey(PropertyStructure.EditorDisplayUnderlined, value);
            else
                throw new System.Exception(PropertyStructure.EditorDisplayUnderlined); // Unable to access element
        }

        private void FetchEditorBehaviour(XmlController xmlController)
        {
            string value = xmlController.GetElement(PropertyStructure.EditorBehaviourMoveBehindEOL);
            if (value != null)
                AddKey(PropertyStructure.EditorBehaviourMoveBehindEOL, value);
            else
                throw new System.Exception(PropertyStructure.EditorBehaviourMoveBehindEOL); // Unable to access element

            value = xmlController.GetElement(PropertyStructure.EditorBehaviourConvertTabToSpaces);
            if (value != null)
                AddKey(PropertyStructure.EditorBehaviourConvertTabToSpaces, value);
            else
                throw new System.Exception(PropertyStructure.EditorBehaviourConvertTabToSpaces); // Unable to access element

            value = xmlController.GetElement(PropertyStructure.EditorBehaviourShowLineNumber);
            if (value != null)
                AddKey(PropertyStructure.EditorBehaviourShowLineNumber, value);
            else
                throw new System.Exception(PropertyStructure.EditorBehaviourShowLineNumber); // Unable to access element

            value = xmlController.GetElement(PropertyStructure.EditorBehaviourShowEOL);
            if (value != null)
                AddKey(PropertyStructure.EditorBehaviourShowEOL, value);
            else
                throw new System.Exception(PropertyStructure.EditorBehaviourShowEOL); // Unable to access element

            value = xmlController.GetElement(PropertyStructure.EditorBehaviourShowSpaces);
            if (value != null)
                AddKey(PropertyStructure.EditorBehaviourShowSpaces, value);
            else
                throw new System.Exception(PropertyStructure.EditorBehaviourShowSpaces); // Unable to access element

            value = xmlController.GetElement(PropertyStructure.EditorBehaviourShowTabs);
            if (value != null)
                AddKey(PropertyStructure.EditorBehaviourShowTabs, value);
            else
                throw new System.Exception(PropertyStructure.EditorBehaviourShowTabs); // Unable to access element

            value = xmlController.GetElement(PropertyStructure.EditorBehaviourAutoInsertBraces);
            if (value != null)
                AddKey(PropertyStructure.EditorBehaviourAutoInsertBraces, value);
            else
                throw new System.Exception(PropertyStructure.EditorBehaviourAutoInsertBraces);         // Unable to access element

        }

        private void FetchEditorHighLight(XmlController xmlController)
        {
        }

        private void FetchDebug(XmlController xmlController)
        {
        }

        private void FetchDataGridGeneral(XmlController xmlController)
        {
            string value = xmlController.GetElement(PropertyStructure.DataGridGeneralFont);
            if (value != null)
                AddKey(PropertyStructure.DataGridGeneralFont, value);
            else
                throw new System.Exception(PropertyStructure.DataGridGeneralFont);

            value = xmlController.GetElement(PropertyStructure.DataGridGeneralFontSize);
            if (value != null)
                AddKey(PropertyStructure.DataGridGeneralFontSize, value);
            else
                throw new System.Exception(PropertyStructure.DataGridGeneralFontSize);
        }

        private void FetchDataGridBehaviour(XmlController xmlController)
        {
            string value = xmlController.GetElement(PropertyStructure.DataGridBehaviourNumberOfRecords);
            if (value != null)
                AddKey(PropertyStructure.DataGridBehaviourNumberOfRecords, value);
            else
                throw new System.Exception(PropertyStructure.DataGridBehaviourNumberOfRecords);

            value = xmlController.GetElement(PropertyStructure.DataGridBehaviourScrollNumberOfRecords);
            if (value != null)
                AddKey(PropertyStructure.DataGridBehaviourScrollNumberOfRecords, value);
            else
                throw new System.Exception(PropertyStructure.DataGridBehaviourScrollNumberOfRecords);

            // Unlike every other setting, a missing NullValue element is not an error. It is
            // stored as an empty string so the key still exists for GetValue and UpdateValue.
            value = xmlController.GetElement(PropertyStructure.DataGridBehaviourNullValue);
            if (value != null)
                AddKey(PropertyStructure.DataGridBehaviourNullValue, value);
            else
                AddKey(PropertyStructure.DataGridBehaviourNullValue,"");
            
            // DateFormat is read after NullValue, so when its element is missing the NullValue key
            // has already been added before the throw.
            value = xmlController.GetElement(PropertyStructure.DataGridBehaviourDateFormat);
            if (value != null)
                AddKey(PropertyStructure.DataGridBehaviourDateFormat, value);
            else
                throw new System.Exception(PropertyStructure.DataGridBehaviourDateFormat);
        }
    }
}
