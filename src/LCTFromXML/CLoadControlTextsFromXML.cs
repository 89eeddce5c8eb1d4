/*
 * Reads a control-text XML file, splits it into named sections, and turns selected rows of a
 * section into lists of strings joined with ';'. LoadCTDocument loads the file and, through
 * GetCTDocumentPart, keeps a deep copy of each section that it finds by its name attribute.
 * GetCTDocumentPartNode must run after a load: it picks one stored copy by index, queries it with
 * an XPath that SElements builds, and fills the caller's list. While it parses the MOP table it
 * also records the default special MOP type, the without-MOP names and the default temperature
 * values, which IsDefaultSonderMOPValue, IsWithoutMOP and GetDefaultTemperatureMOPValues read
 * later. A failed load sets a flag that makes both lookup methods return false until a later load
 * succeeds.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Collections;



namespace Honeywell.ValveTool.LCTFromXML
{
    /// <summary>
    /// This class is written to handle the xml-file of all control texts.
    /// </summary>
    //**************************************************************************
    public class CLoadControlTextsFromXML
    {
        /// <summary>
        /// Used only to show the message box of a failed load and to pass on the gas ballast type
        /// found in the MOP table.
        /// </summary>
        private CUtility m_cUtility                    = null;
        /// <summary>
        /// One XmlDocument serves every LoadCTDocument call, and each Load replaces its content;
        /// the section fields below hold clones, so they do not change with it.
        /// </summary>
        private XmlDocument  m_xdocCTDocument          = null;
        /// <summary>
        /// Each of these nine fields holds a deep copy of one section, set by LoadCTDocument and
        /// picked by index in GetCTDocumentPartNode; a field stays null while its section has never
        /// been found.
        /// </summary>
        private XmlNode m_xnodCTNodeSystem             = null;
        private XmlNode m_xnodCTNodeSettings           = null;
        private XmlNode m_xnodCTNodeUpdate             = null;
        private XmlNode m_xnodCTNodeAbout              = null;
        private XmlNode m_xnodCTNodeValveTool          = null;
        private XmlNode m_xnodCTNodeLogin              = null;
        private XmlNode m_xnodCTNodeErrors             = null;
        private XmlNode m_xnodCTNodeBrowser            = null;
        private XmlNode m_xnodCTNodeProgress            = null;

        /// <summary>
        /// True after the last LoadCTDocument threw; GetCTDocumentPart and GetCTDocumentPartNode
        /// then return false at once.
        /// </summary>
        private bool   m_bInitialisationError            = false;
        /// <summary>
        /// Written only after a successful load, so it keeps the path of the last file that loaded
        /// without error.
        /// </summary>
        private string m_strFileName                     = "";
        
        /// <summary>
        /// Taken from the sondermop attribute of the MOP default row and compared by
        /// IsDefaultSonderMOPValue.
        /// </summary>
        private string m_strDefaultSonderMOPType        = "";
        
        /// <summary>
        /// Filled from the value attribute of the MOP default row, split at ';', and emptied again
        /// when that split gives fewer than two entries. It is public and is also returned by
        /// GetDefaultTemperatureMOPValues, so every caller shares this one list.
        /// </summary>
        public ArrayList m_alDefaultTemperatureMOPValues= null;
        /// <summary>
        /// Filled once per instance from the default attribute of the MOP default row, split at
        /// ';'; it is never cleared afterwards.
        /// </summary>
        public ArrayList m_alDefaultMOPOhneValues       = null;

        /// <summary>
        /// Section indexes of GetCTDocumentPartNode for the lists that CUtility loads: the units
        /// are System options, the tool tips DlgValveTool controls, the messages ErrorMessages.
        /// </summary>
        public struct CTYPE
        {
            public const int UNITS          = 2;
            public const int TOOLTIPS       = 3;
            public const int ERRORMESSAGES  = 6;
        }


        //*****************************************************
        /// <summary>
        /// class constructor.
        /// </summary>
        //*****************************************************
        public CLoadControlTextsFromXML( CUtility cUtility )
        {
            // The lists and the document exist from construction on, so the getters and
            // IsWithoutMOP work on empty lists before any load, and GetCTDocumentPartNode returns
            // false because every section field is still null.
            m_cUtility                  = cUtility;
            m_alDefaultTemperatureMOPValues = new ArrayList();
            m_alDefaultMOPOhneValues    = new ArrayList();
            m_xdocCTDocument            = new XmlDocument();
        }

        //*****************************************************
        /// <summary>
        /// This method returns the received arraylist with all temperature mops.
        /// </summary>
        /// <returns></returns>
        //*****************************************************
        public ArrayList GetDefaultTemperatureMOPValues()
        {
            // Returns the live list, not a copy. It stays empty until GetCTDocumentPartNode has
            // parsed a MOP default row, and a caller that changes it changes what later callers
            // see.
            return m_alDefaultTemperatureMOPValues;
        }
        
        //*****************************************************
        /// <summary>
        /// This method is called to check whether the received string is a 
        /// default sondermop value and return TRUE or FALSE.
        /// </summary>
        /// <param name="strSonderMOPType"></param>
        /// <returns></returns>
        //*****************************************************
        public bool IsDefaultSonderMOPValue(string strSonderMOPType)
        {
            // Exact, case-sensitive string comparison against the type recorded while parsing the
            // MOP table; before that, the field still holds its initial value.
            if( m_strDefaultSonderMOPType == strSonderMOPType )
                return true;
            else
                return false;
        }	

        //*****************************************************
        /// <summary>
        /// This method is called to check whether the received string is 
        /// without mop and return TRUE or FALSE.
        /// </summary>
        /// <param name="strMOPName"></param>
        /// <returns></returns>
        //*****************************************************
        public bool IsWithoutMOP( string strMOPName )
        {
            // ArrayList.Contains compares whole strings with Equals: if default was "A;B", then
            // "A" and "B" match, but "A;B" and "a" do not.
            if (m_alDefaultMOPOhneValues.Contains(strMOPName) == true)
                return true;
            else
                return false;
        }	


        //*****************************************************
        /// <summary>
        /// This method is called to load the xml-file to a XMLDocument
        /// and handle it.
        /// </summary>
        /// <param name="strCTSourcePath"></param>
        /// <returns></returns>
        //*****************************************************
        public bool LoadCTDocument( string strCTSourcePath )
        {
            // Returns true whenever the file loads, even if some sections are absent, because
            // GetCTDocumentPart reports a missing section by returning false and that result is
            // ignored here.
            try
            {
                // initialize all attributes
                CAttributes cAttributes = new CAttributes();

                // A load after a failed one starts again without the error.
                m_bInitialisationError = false;

                //load the xml-file
                m_xdocCTDocument.Load(strCTSourcePath);
                
                // load all control text: system texts
                GetCTDocumentPart(cAttributes.m_strAttributMain, cAttributes.m_strSystem,  ref m_xnodCTNodeSystem);
                // GetCTDocumentPart writes its ref argument only on a match, so after a second
                // load a section that is missing from the new file keeps the copy from the earlier
                // file.
                GetCTDocumentPart(cAttributes.m_strAttributMain, cAttributes.m_strValveTool, ref m_xnodCTNodeValveTool);
                GetCTDocumentPart(cAttributes.m_strAttributMain, cAttributes.m_strSettings, ref m_xnodCTNodeSettings);
                GetCTDocumentPart(cAttributes.m_strAttributMain, cAttributes.m_strUpdate,   ref m_xnodCTNodeUpdate);
                GetCTDocumentPart(cAttributes.m_strAttributMain, cAttributes.m_strAbout,    ref m_xnodCTNodeAbout);
                GetCTDocumentPart(cAttributes.m_strAttributMain, cAttributes.m_strLogin,    ref m_xnodCTNodeLogin);
                GetCTDocumentPart(cAttributes.m_strAttributMain, cAttributes.m_strErrorMessages, ref m_xnodCTNodeErrors);
                GetCTDocumentPart(cAttributes.m_strAttributMain, cAttributes.m_strBrowser,  ref m_xnodCTNodeBrowser);
                GetCTDocumentPart(cAttributes.m_strAttributMain, cAttributes.m_strProgress,  ref m_xnodCTNodeProgress);



            }
            catch (Exception excEx)
            {
                // Any exception from loading or searching ends up here. The flag set below makes
                // every later lookup in this instance return false until a load succeeds.
                m_cUtility.GetShowMessage().ShowMessageBox(excEx.Message, excEx.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_bInitialisationError = true;
                return false;
            }
            // Reached only after every section search has run; a failed load returns before this
            // point and leaves the earlier path in place.
            m_strFileName = strCTSourcePath;

            return true;
        }

        /// <summary>
        /// Returns an empty string before the first successful load, and otherwise the path of the
        /// latest file that loaded.
        /// </summary>
        public string GetXMLFileNamePath()
        {
            return m_strFileName;
        }


        //*****************************************************
        /// <summary>
        /// This method is called to look for a specific xmlnode
        /// and copies def branch to the def node.
        /// </summary>
        /// <param name="strAttributeName"></param>
        /// <param name="strAttributeValue"></param>
        /// <param name="xNode"></param>
        /// <returns></returns>
        //*****************************************************
        public bool GetCTDocumentPart(string strAttributeName, string strAttributeValue, ref XmlNode xNode)
        {
            //no initialisation error allowed
            if (m_bInitialisationError)
                return false;

            // A new SElements is created per call only to build the XPath string.
            SElements cElements        = new SElements();

            string strBufferSource     = cElements.SetElement(strAttributeName, strAttributeValue);

                //look for the branch in the document
            if (m_xdocCTDocument.SelectSingleNode(strBufferSource) != null)
            {
                // The deep clone takes the whole subtree, so later queries run on this copy, and
                // its content survives the next Load of the shared document.
                xNode = m_xdocCTDocument.SelectSingleNode(strBufferSource).CloneNode(true);
                return true;
            }
            else
                return false; 
        }

        //*****************************************************
        /// <summary>
        /// This method is called to look for a specific xmlnode
        /// and handles the values into an arraylist.
        /// </summary>
        /// <param name="iNode"></param>
        /// <param name="strNodeAttributeName"></param>
        /// <param name="strNodeAttributeValue"></param>
        /// <param name="strTextNodeName"></param>
        /// <param name="alList"></param>
        /// <returns></returns>
        //*****************************************************
        public bool GetCTDocumentPartNode(Int32 iNode, string strNodeAttributeName, string strNodeAttributeValue,
            string strTextNodeName, string strNodeSize, ref ArrayList alList)
        {
            // The switch sets this to one stored section copy, and every case returns false when
            // that section was never found.
            XmlNode xnodeBuffer = null;

            // A new CAttributes is built per call, here only to read m_strOptionMOP.
            CAttributes cAttributes    = new CAttributes();
            SElements cElementsNode    = new SElements();

            // This check comes before alList.Clear, so after a failed load the caller's list keeps
            // its old content.
            if (m_bInitialisationError)
                return false;

            // Because the list is cleared first, results never pile up across calls, and every
            // false return after this point leaves the list empty.
            alList.Clear();

            // The index chooses the section. Any other value returns false.
            switch (iNode)
            {
                // The case labels are constants of CUtility, each mapped to one stored section
                // field.
                case CUtility.sMAIN_ATTRIBUTES.UPDATE:
                    if ((xnodeBuffer = m_xnodCTNodeUpdate) == null)
                        return false;
                    break;

                case CUtility.sMAIN_ATTRIBUTES.SETTINGS:
                    if ((xnodeBuffer = m_xnodCTNodeSettings) == null)
                        return false;
                    break;

                case CUtility.sMAIN_ATTRIBUTES.SYSTEM:
                    if ((xnodeBuffer = m_xnodCTNodeSystem) == null)
                        return false;
                    break;

                case CUtility.sMAIN_ATTRIBUTES.VALVETOOL:
                    if ((xnodeBuffer = m_xnodCTNodeValveTool) == null)
                        return false;
                    break;

                case CUtility.sMAIN_ATTRIBUTES.ABOUT:
                    if ((xnodeBuffer = m_xnodCTNodeAbout) == null)
                        return false;
                    break;

                case CUtility.sMAIN_ATTRIBUTES.LOGIN:
                    if ((xnodeBuffer = m_xnodCTNodeLogin) == null)
                        return false;
                    break;

                case CUtility.sMAIN_ATTRIBUTES.ERRORS:
                    if ((xnodeBuffer = m_xnodCTNodeErrors) == null)
                        return false;
                    break;

                case CUtility.sMAIN_ATTRIBUTES.BROWSER:
                    if ((xnodeBuffer = m_xnodCTNodeBrowser) == null)
                        return false;
                    break;

                case CUtility.sMAIN_ATTRIBUTES.PROGRESS:
                    if ((xnodeBuffer = m_xnodCTNodeProgress) == null)
                        return false;
                    break;

                default:
                    return false;
            }

            // A section without children yields false before any query runs.
            if (xnodeBuffer.HasChildNodes == true)
            {
                string strBufferSource     = cElementsNode.SetElementNode(strNodeAttributeName, strNodeAttributeValue) + strTextNodeName;

                XmlNodeList xnodlistBuffer = xnodeBuffer.SelectNodes(strBufferSource);

                string strBuff = "";
                for (Int32 iActNode = 0; iActNode < xnodlistBuffer.Count; iActNode++ )
                {
                    strBuff = "";
                    // This starts as the row's child count; rows that have attributes, when a size
                    // argument is given, replace it below with their size attribute, and it then
                    // caps how many children are joined.
                    Int32 iActNodeSize = xnodlistBuffer.Item(iActNode).ChildNodes.Count;
                    // With a size argument, a non-MOP row that has fewer children than that number
                    // is dropped without adding anything; for example, size "3" drops a row with
                    // two children. MOP rows are never dropped here. The size argument goes
                    // through Convert.ToInt32, so it must be numeric whenever it is non-empty.
                    if (strNodeSize != "" && iActNodeSize < Convert.ToInt32(strNodeSize) && strNodeAttributeValue != cAttributes.m_strOptionMOP)
                    {

                    }
                    else
                    {
                        // Without a size argument, or for a row that has no attributes, attribute
                        // parsing is skipped and all of the row's children are joined.
                        if (strNodeSize != "" && xnodlistBuffer.Item(iActNode).Attributes.Count > 0)
                        {
                            ArrayList alAttributNames = new ArrayList();
                            ArrayList alAttributValues = new ArrayList();
                            for (Int32 iActAttribute = 0; iActAttribute < xnodlistBuffer.Item(iActNode).Attributes.Count; iActAttribute++)
                            {
                                // Names are collected in attribute order, so IndexOf on this list
                                // gives the matching index for Attributes.Item.
                                alAttributNames.Add(xnodlistBuffer.Item(iActNode).Attributes.Item(iActAttribute).Name);
                            }

                            // A single row without a size attribute ends the whole call with an
                            // empty list, even if earlier rows had already been added.
                            if (alAttributNames.Contains("size") == false)
                            {
                                alList.Clear();
                                return false;
                            }

            //option.MOP
                            if (strNodeAttributeValue == cAttributes.m_strOptionMOP)
                            {
                                // A MOP row with type and column starts its text with
                                // "type;column;". Its child texts are then added below, e.g.
                                // "R404A;3;" followed by "a;b;". A row with only one of them is
                                // skipped below.
                                if (alAttributNames.Contains("type") == true && alAttributNames.Contains("column") == true)
                                {
                                    // The type and column attribute values become the first two
                                    // fields of this row's string, before its joined children.
                                    strBuff = xnodlistBuffer.Item(iActNode).Attributes.Item(alAttributNames.IndexOf("type")).Value + ";";
                                    strBuff = strBuff + xnodlistBuffer.Item(iActNode).Attributes.Item(alAttributNames.IndexOf("column")).Value + ";";
                                }
                                else
                                {
                                    // This is the MOP default row. It needs value, default and
                                    // sondermop attributes and size "0", and it is read only while
                                    // the temperature list is empty, so a later default row is
                                    // ignored once the list holds values.
                                    if (alAttributNames.Contains("value") == true
                                        && m_alDefaultTemperatureMOPValues.Count == 0
                                        && xnodlistBuffer.Item(iActNode).Attributes.Item(alAttributNames.IndexOf("size")).Value == "0"
                                        && alAttributNames.Contains("default")
                                        && alAttributNames.Contains("sondermop"))
                                    {
                                        // Overwritten each time a default row is accepted.
                                        m_strDefaultSonderMOPType = xnodlistBuffer.Item(iActNode).Attributes.Item(alAttributNames.IndexOf("sondermop")).Value;

                                        // The without-MOP names are added only once per instance,
                                        // even when the temperature list is later emptied and
                                        // filled again.
                                        if (m_alDefaultMOPOhneValues.Count == 0)
                                        {
                                            string[] arrayBuf = xnodlistBuffer.Item(iActNode).Attributes.Item(alAttributNames.IndexOf("default")).Value.Split(';');

                                            for (Int32 iActArray = 0; iActArray < arrayBuf.Length; iActArray++)
                                            {
                                                m_alDefaultMOPOhneValues.Add(arrayBuf[iActArray]);
                                            }
                                        }

                                        // For example, value "-10;0;10" adds three entries, while
                                        // a value with no ';' adds one entry, which the check
                                        // below removes again.
                                        string[] arrayBuf1 = xnodlistBuffer.Item(iActNode).Attributes.Item(alAttributNames.IndexOf("value")).Value.Split(';');

                                        for (Int32 iActArray = 0; iActArray < arrayBuf1.Length; iActArray++)
                                        {
                                            m_alDefaultTemperatureMOPValues.Add(arrayBuf1[iActArray]);
                                        }
                                        // Fewer than two temperatures count as no default list, so
                                        // a later call may fill it again from another default row.
                                        if(m_alDefaultTemperatureMOPValues.Count <= 1)
                                            m_alDefaultTemperatureMOPValues.Clear();
                                    }
                                    else if (alAttributNames.Contains("value") == true
                                        && xnodlistBuffer.Item(iActNode).Attributes.Item(alAttributNames.IndexOf("size")).Value == "1"
                                        && xnodlistBuffer.Item(iActNode).Attributes.Item(alAttributNames.IndexOf("value")).Value == "GB")
                                    {
                                        // A row with value "GB" and size "1" passes the text of
                                        // its first child on as the gas ballast type.
                                        m_cUtility.SetGasBallastType(xnodlistBuffer.Item(iActNode).ChildNodes.Item(0).InnerText);
                                    }
                                    // A MOP row that lacks type or column never reaches alList,
                                    // whichever of the branches above matched.
                                    continue;
                                }
                            }

                            // This replaces the child count with the size attribute; for example,
                            // size "2" on a row of three children joins only the first two.
                            iActNodeSize = Convert.ToInt32(xnodlistBuffer.Item(iActNode).Attributes.Item(alAttributNames.IndexOf("size")).Value);
                        }

                        // The loop stops at the smaller of the child count and iActNodeSize.
                        for (Int32 iActInnerNode = 0; iActInnerNode < xnodlistBuffer.Item(iActNode).ChildNodes.Count && iActInnerNode < iActNodeSize; iActInnerNode++)
                        {
                            strBuff += xnodlistBuffer.Item(iActNode).ChildNodes.Item(iActInnerNode).InnerText;
                            // The separator depends on the row's total child count, not on how
                            // many children are joined: children "a", "b", "c" with size 2 give
                            // "a;b;", while a single child "x" gives "x" with no separator.
                            if (xnodlistBuffer.Item(iActNode).ChildNodes.Count > 1)
                                strBuff += ";";
                        }

                        // Each kept row adds one string, in document order.
                        alList.Add(strBuff);
                    }
                }

                // This returns true whenever the query matched something, even when every row was
                // dropped or used as a MOP setting and the list is empty.
                if (xnodlistBuffer.Count == 0)
                    return false;
                else
                    return true;
            }
            else
                return false;
        }

        //*****************************************************
        /// <summary>
        /// This class holds all xml-elements.
        /// </summary>
        //*****************************************************
        public class SElements
        {
            /// <summary>
            /// These strings equal the attribute names that GetCTDocumentPartNode tests, but that
            /// method uses its own literals, so changing a constant here does not change what it
            /// looks for.
            /// </summary>
            public const string TYPE            = "type";
            public const string SIZE            = "size";
            public const string COLUMN          = "column";
            public const string VALUE           = "value";
            public const string DEFAULT         = "default";
            public const string SONDERMOP       = "sondermop";

            //*****************************************************
            /// <summary>
            /// Node function.
            /// </summary>
            /// <param name="strAttributeName"></param>
            /// <param name="strAttributeValue"></param>
            /// <returns></returns>
            //*****************************************************
            public string SetElement(string strAttributeName, string strAttributeValue)
            {
                string strElement = "//*[@" + strAttributeName + "='" + strAttributeValue + "']";
                return strElement;
            }

            //*****************************************************
            /// <summary>
            /// Node for search in node function.
            /// </summary>
            /// <param name="strNodeAttributeName"></param>
            /// <param name="strNodeAttributeValue"></param>
            /// <returns></returns>
            //*****************************************************
            public string SetElementNode(string strNodeAttributeName, string strNodeAttributeValue)
            {
                // Same shape as SetElement plus a trailing '/', so the caller can append a child
                // element name to form the full query.
                string strElement = "//*[@" + strNodeAttributeName + "='" + strNodeAttributeValue + "']/";
                return strElement;
            }

        }
        
        //*****************************************************
        /// <summary>
        /// This class initialize all xml-attributes.
        /// </summary>
        public class CAttributes   
        {
            /// <summary>
            /// The attribute whose value names a section; LoadCTDocument uses it for every section
            /// search.
            /// </summary>
            public string m_strAttributMain         = "name";
            public string m_strAttributTitle        = "Title";
            public string m_strAttributOption       = "option";     
            public string m_strAttributControl      = "control";
            public string m_strAttributMsg          = "msg";


            /// <summary>
            /// These section names are compared in XPath, which is case-sensitive, so each must
            /// equal the spelling in the file exactly.
            /// </summary>
            public string m_strSystem               = "System";
            public string m_strValveTool            = "DlgValveTool";
            public string m_strSettings             = "DlgSettings";
            public string m_strUpdate               = "DlgUpdate";
            public string m_strAbout                = "DlgAbout";
            public string m_strLogin                = "LoginDlg";
            public string m_strBrowser              = "DlgBrowser";
            public string m_strProgress             = "DlgProgress";
            public string m_strErrorMessages        = "ErrorMessages";


            public string m_strToolTipOrifice       = "ToolTipOrifice";
            public string m_strToolTipVentil        = "ToolTipVentil"; 
            public string m_strToolTipSockel        = "ToolTipSockel";
            public string m_strToolTipCoil          = "ToolTipCoil";


            public string m_strOptionValveCoilVoltage= "Solenoid_valve_coil_voltage";
            public string m_strOptionUnitOfDemant   = "Unit_of_demand";
            public string m_strOptionTemperatureUnits= "Temperature_Units";
            public string m_strOptionUnitOfPressure = "Unit_of_pressure";
            public string m_strOptionLanguage       = "Language";
            /// <summary>
            /// The only option value with its own handling in GetCTDocumentPartNode: rows are kept
            /// regardless of their child count, and their type, column, default, sondermop and
            /// value attributes are parsed.
            /// </summary>
            public string m_strOptionMOP            = "MOP_table";

            public string m_strValueMenu            = "menuData";
            public string m_strValueMenuHelp        = "menuHelp";
            public string m_strValueMenuSettings    = "menuSettings";
            public string m_strValueMenuDbUpdate    = "menuDbUpdate";
            public string m_strValueMenuExit        = "menuExit";
            public string m_strValueMenuOnlineHelp  = "menuOnlineHelp";
            public string m_strValueMenuOnlineKatalog= "menuOnlineKatalog";
            public string m_strValueMenuContact     = "menuContact";
            public string m_strValueMenuAbout       = "menuAbout";

            public string m_strValueDegreeOfLoad    = "DegreeOfLoad";
            public string m_strValuedcNumber        = "dcNumber";
            public string m_strValuedcType          = "dcType";
            public string m_strValuedcSensible       = "dcSensible";
            public string m_strValuedcMOP           = "dcMOP";
            public string m_strValuedcThroat        = "dcThroat";
            public string m_strValuedcInlet         = "dcInlet";
            public string m_strValuedcOutlet        = "dcOutlet";
            public string m_strValuedcComment       = "dcComment";
            public string m_strValuedcCount         = "dcCount";
            public string m_strdcStaticSuperheat    = "dcStaticSuperheat";
            public string m_strValueSpannungMag     = "dcSpannungMag";
            public string m_strValuekvWertMag       = "dckvWertMag";
            public string m_strMagnetVentilePrintText1 = "MagnetVentilePrintText1";
            public string m_strMagnetVentilePrintText2 = "MagnetVentilePrintText2";
            public string m_strMagnetVentilePrintText3 = "MagnetVentilePrintText3";
            public string m_strMagnetVentilePrintText4 = "MagnetVentilePrintText4";
            public string m_strDownloadPage         = "DownloadPage";

            public string m_strError                = "No error description!";
            public string m_strNoValveFound         = "No_valve_found";
            
            public string m_strCheckExp_T0TooLow    = "CheckExp_T0TooLow";
            public string m_strCheckExp_TcMinusDtEuTooLow = "CheckExp_TcMinusDtEuTooLow";
            public string m_strCheckExp_TcTooLow    = "CheckExp_TcTooLow";
            public string m_strCheckExp_T0TooHigh   = "CheckExp_T0TooHigh";
            public string m_strCheckExp_TcuTooHigh  = "CheckExp_TcuTooHigh";
            public string m_strCheckExp_TcTooHigh   = "CheckExp_TcTooHigh";
            public string m_strCheckExp_T0Plus10K   = "CheckExp_T0Plus10K";
            public string m_strCheckExp_T0Plus5K    = "CheckExp_T0Plus5K";

            public string m_strCheckMag_T0TooLow    = "CheckMag_T0TooLow";
            public string m_strCheckMag_TcTooLow    = "CheckMag_TcTooLow";
            public string m_strCheckMag_TcminusDtEuTooLow = "CheckMag_TcminusDtEuTooLow";
            public string m_strCheckMag_T0TooHigh   = "CheckMag_T0TooHigh";
            public string m_strCheckMag_TcTooHigh   = "CheckMag_TcTooHigh";
            public string m_strCheckMag_T0Plus10K   = "CheckMag_T0Plus10K";
            public string m_strCheckMag_T0Plus5K    = "CheckMag_T0Plus5K";
            public string m_strCheckMag_DpTooHigh   = "CheckMag_DpTooHigh";
            public string CheckMag_LocationNotSupported   = "CheckMag_LocationNotSupported";
            public string m_strCheckMag_DpTooLow    = "CheckMag_DpTooLow";
            public string m_strCheckMag_SmallCapacity= "CheckMag_SmallCapacity";
            public string m_strCheckMag_BigCapacity = "CheckMag_BigCapacity";
            
            public string m_strErrorAcrobatReader   = "AcrobatReader";
            public string m_strRegistry_DataNotConsistent = "Registry_DataNotConsistent";
            public string m_strPDFPreview_UndefinedFile = "PDFPreview_UndefinedFile";
            public string m_strPDFPreview_FileDoesNotExist = "PDFPreview_FileDoesNotExist";
            public string m_strValveToolClient_NoCoolingLiquid = "ValveToolClient_NoCoolingLiquid";
            public string m_strValveToolClient_ValuesNotSavedIntoClipboard = "ValveToolClient_ValuesNotSavedIntoClipboard";
            public string m_strValveToolClient_BadClipboard = "ValveToolClient_BadClipboard";
            public string m_strValveToolClient_DatagridNoSelectedValues = "ValveToolClient_DatagridNoSelectedValues";
            public string m_strValveToolClient_DataGridNoValues = "ValveToolClient_DataGridNoValues";
            public string m_strValveToolClient_EnterCorrectValue = "ValveToolClient_EnterCorrectValue";
            public string m_strValveToolClient_CalcNotSucceeded = "ValveToolClient_CalcNotSucceeded";
            public string m_strValveToolClient_NotCorrectFile = "ValveToolClient_NotCorrectFile";
            public string m_strValveToolClient_UnkLaguage = "ValveToolClient_UnkLaguage";
            public string m_strKatalogError_NoLangPreviewFileSource = "KatalogError_NoLangPreviewFileSource";
            
            public string m_strInitialisationError_XMLNotAllUnitsLoaded = "InitialisationError_XMLNotAllUnitsLoaded";
            public string m_strDatabaseError_DbCannotConnect = "DatabaseError_DbCannotConnect";
            public string m_strDatabaseError_TableNotFilled = "DatabaseError_TableNotFilled";
            public string m_strDatabaseError_DbDirDoesNotExist = "DatabaseError_DbDirDoesNotExist";
            public string m_strDatabaseError_TableNotCreated = "DatabaseError_TableNotCreated";
            public string m_strDatabaseError_TableNotAltered = "DatabaseError_TableNotAltered";
            public string m_strDatabaseError_DBNotCreated = "DatabaseError_DBNotCreated";
            public string m_strDatabaseError_ConnectionFailed = "DatabaseError_ConnectionFailed";
            public string m_strDatabaseError_DefaultTempNotDefined = "DatabaseError_DefaultTempNotDefined";
            public string m_strUpdateMsg_OlderData = "UpdateMsg_OlderData";
            public string m_strUpdateMsg_SucInst = "UpdateMsg_SucInst";
            public string m_strDatabaseError_T0OutOfRange = "DatabaseError_T0OutOfRange";
            public string m_strDatabaseError_BadVersionLangDep = "DatabaseError_BadVersionLangDep";
            public string m_strDatabaseError_SQLManagerError = "DatabaseError_SQLManagerError";
            
            public string m_strFlicaCalc_BufferFile = "FlicaCalc_BufferFile";
            public string m_strFlicaCalc_FileNameNull = "FlicaCalc_FileNameNull";
            public string m_strFlicaCalc_FileNotOpened = "FlicaCalc_FileNotOpened";
            public string m_strFlicaCalc_MemNotAllocated = "FlicaCalc_MemNotAllocated";
            public string m_strFlicaCalc_Warning = "FlicaCalc_Warning";
            public string m_strFlicaCalc_ScanfError = "FlicaCalc_ScanfError";
            public string m_strFlicaCalc_LongFile = "FlicaCalc_LongFile";
            public string m_strFlicaCalc_EndReached = "FlicaCalc_EndReached";
            public string m_strFlicaCalc_DataSelection = "FlicaCalc_DataSelection";
            public string m_strFlicaCalc_ReadToLow = "FlicaCalc_ReadToLow";
            public string m_strFlicaCalc_SaveToRow = "FlicaCalc_SaveToRow";
            public string m_strFlicaCalc_ProductData = "FlicaCalc_ProductData";
            public string m_strFlicaCalc_FlicaCalc_XUnderlaps = "FlicaCalc_FlicaCalc_XUnderlaps";
            public string m_strFlicaCalc_XOverlaps = "FlicaCalc_XOverlaps";
            public string m_strFlicaCalc_YUnderlaps = "FlicaCalc_YUnderlaps";
            public string m_strFlicaCalc_YOverlaps = "FlicaCalc_YOverlaps";
            public string m_strFlicaCalc_FileNotExist = "FlicaCalc_FileNotExist";
            public string m_strFlicaCalc_UnsuccessfullProcess = "FlicaCalc_UnsuccessfullProcess";
            public string m_strFlicaCalc_BadArrayType = "FlicaCalc_BadArrayType";
            public string m_strFlicaCalc_DataFormatNotReadAble = "FlicaCalc_DataFormatNotReadAble";
            public string m_strFlicaCalc_DiffVersion = "FlicaCalc_DiffVersion";
            public string m_strFlicaCalc_DataVersion = "FlicaCalc_DataVersion";
            public string m_strFlicaCalc_AppVersion = "FlicaCalc_AppVersion";
            public string m_strFlicaCalc_AllocationProblem = "FlicaCalc_AllocationProblem";
            public string m_strFlicaCalc_BigTxtBuffer = "FlicaCalc_BigTxtBuffer";
            public string m_strFlicaCalc_KorFact = "FlicaCalc_KorFact";
            public string m_strFlicaCalc_CALCEXPANS = "FlicaCalc_CALCEXPANS";



        }//{ public class CAttributes 
    }
      //end_of_namespace

}
