/*
 * Builds and queries the application's SQLite database file in the common application-data folder.
 * CreateDB shows the login dialog, opens the file, creates the fixed tables, builds the liquid and
 * MOP tables from their CSV headers, fills product and language rows from CSV files, adds foreign
 * keys and then runs ConnectUser. Every query takes its column names from position-keyed
 * SortedLists through the sINDEX constants, so a list and its constants must agree. All statements
 * share one open connection and are built by concatenation, and the value helpers of
 * CDatabaseConstants double single quotes. The select methods fill grids, combo boxes and lists
 * for valve searches, and the liquid queries need CreateDB or ConnectUser to have loaded the
 * liquid column lists first.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.ServiceProcess;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using Microsoft.Win32;
using Honeywell.ValveTool.Database_Explorer;

namespace Honeywell.ValveTool.Database_Explorer
{
	/// <summary>
	/// Owns the single SQLite connection and the column lists every query reads. Create one
	/// instance and run CreateDB or ConnectUser on it before any select method. Until then the
	/// liquid and MOP lists are empty, and their positional lookups throw
	/// ArgumentOutOfRangeException.
	/// </summary>
	public class CCreateDatabase
	{
		/// <summary>
		/// GetOSVersion returns these values as int and StartMSDEService compares them. Each value
		/// is its declaration position, 0 to 5, so reordering the members changes the ints that
		/// callers see.
		/// </summary>
		public enum eOSVersion
		{
			Win95,
			Win98,
			WinMe,
			WinNT,
			Win2K,
			WinXP
		}

		/// <summary>
		/// Range of character codes RefreshCSVString tries as an internal cell separator. The loop
		/// starts at MINIMALRANGE and stops before MAXIMALRANGE.
		/// </summary>
		public enum eSPLITER_RANGE
		{
			MINIMALRANGE = 58,
			MAXIMALRANGE = 255
		}

		/// <summary>
		/// SQL Server error numbers. ExecuteMessageCommand compares an exception's Number with
		/// SQLERROR_CATALOG_DOESNOT_EXIST.
		/// </summary>
		public enum eSQL_ERRORS
		{
			SQLERROR_DATABASE_IS_IN_USE	= 17,
			SQLERROR_CATALOG_DOESNOT_EXIST = 3701,
			SQLERROR_LOGIN_FAILED = 4060,
			SQLERROR_LOGIN_FAILED_2 = 18456,
			SQLERROR_ACCESS_TO_SQLSERVER_DENIED = 17142
		}

		/// <summary>
		/// Table names used in every statement. They are const, so CreateTableFromCSVFile can use
		/// them as switch labels.
		/// </summary>
		public struct sTABLES
		{
			public const string APPCONFIG = "appConfig";
			public const string PRODUCTLANGUAGE = "productLanguage";
			public const string APPLANGUAGE = "appLanguage";
			public const string PRODUCTDATA = "productData";
			public const string PRODUCTLIQUID = "productLiquid";
			public const string PRODUCTLIQUIDMOP = "productLiquidMOP";
		}

		/// <summary>
		/// Column names of the four fixed tables, read only by the InitializeTable methods. Queries
		/// take names from the SortedLists those methods fill, so renaming a column here changes
		/// both the CREATE statements and every query built from the lists.
		/// </summary>
		public struct sCOLUMNS
		{
			public const string APPVERSION = "appVersion";
			public const string FALLBACKLANGUAGEID = "fallbackLanguageID";
			public const string DATABASEVERSION = "databaseVersion";
			public const string CREATIONDATE = "creationDate";
			public const string LANGUAGEID = "languageID";
			public const string LANGUAGENAME = "languageName";
			public const string ORDERNO = "orderNo";
			public const string COMMENT = "comment";
			public const string TYPE = "type";
			public const string ORIFICESIZE = "orificeSize";
			public const string REFRIGERANT = "refrigerant";
			public const string EVAPTEMPRANGE = "evapTempRange";
			public const string INLETCON = "inletCon";
			public const string OUTLETCON = "outletCon";
			public const string PRESSUREEQUALISERCON = "pressureEqualiserCon";
			public const string STATICSUPERHEAT = "staticSuperheat";
			public const string CATEGORIE = "categorie";
			public const string MOP = "mop";
			public const string CHARGETYPE = "chargeType";
			public const string KVVALUE = "kvValue";
			public const string CONSTRUCTION = "construction";
			public const string ORIFICETYPE = "orificeType";
			public const string BASETYPE = "baseType";
			public const string COILTYPE = "coilType";
			public const string VOLTAGE = "voltage";
		}

		public struct sCONNECTION
		{
			public const int USER = 1;
			public const int ADMINISTRATOR = 2;
			public const int USER_INTO_DB = 3;
			public const int SQL_USER_INTO_DB = 4;
		}

		/// <summary>
		/// Positions into the column SortedLists, which are keyed 0..n-1. Each group must follow
		/// the order in which the InitializeTable methods add columns, or, for the liquid tables,
		/// the order of the CSV header.
		/// </summary>
		public struct sINDEX
		{
			/// <summary>
			/// Thresholds compared in GetOSVersion against the major and minor numbers of
			/// Environment.OSVersion.
			/// </summary>
			public const int MAJOR_WINDOWS_VERSION = 4;
			public const int MAJOR_NT_VERSION = 5;
			public const int MINOR_WINDOWS_VERSION = 90;
			public const int MINOR_NT_VERSION = 0;

			public const int TEMPERATURE_MIN_RANGE = 0;
			public const int TEMPERATURE_MAX_RANGE = 1;

			public const int DATAGRID_KVVALUE = 4;
			public const int DATAGRID_THROAT = 5;
			public const int DATAGRID_SUPERHEAT = 6;

			/// <summary>
			/// Positions in m_slAppConfig as added by InitializeTableAppConfig.
			/// CreateTableAppConfig and FillAppConfig list the columns through them.
			/// </summary>
			public const int APPCONFIG_APPVERSION = 0;
			public const int APPCONFIG_LANG_ID = 1;
			public const int APPCONFIG_DATABASEVERSION = 2;
			public const int APPCONFIG_DATE = 3;

			public const int APPLANGUAGE_LANG_ID = 0;
			public const int APPLANGUAGE_LANG_NAME = 1;

			/// <summary>
			/// Positions of the liquid table's columns as the liquid CSV header orders them and,
			/// after ConnectUser, as the table itself orders them. SelectTableNewProductLiquid
			/// reads positions 3 to 17, so that table needs at least 18 columns in this order.
			/// </summary>
			public const int PRODUCTLIQUID_LIQUID_ID = 0;
			public const int PRODUCTLIQUID_LIQUID_NAME = 1;
			public const int PRODUCTLIQUID_FLAG = 2;
			public const int PRODUCTLIQUID_FILENAME = 3;
			public const int PRODUCTLIQUID_FILENAME2 = 4;
			public const int PRODUCTLIQUID_FILENAME3 = 5;
			public const int PRODUCTLIQUID_NEW_LIQUID_TCN_DP= 6;
			public const int PRODUCTLIQUID_NEW_LIQUID_T0N_DP= 7;
			public const int PRODUCTLIQUID_NEW_LIQUID_T0N_DH= 8;
			public const int PRODUCTLIQUID_NEW_LIQUID_STAT = 9;
			public const int PRODUCTLIQUID_NEW_LIQUID_TUN = 10;
			public const int PRODUCTLIQUID_NEW_LIQUID_DP_FUN_COUNTING= 11;
			public const int PRODUCTLIQUID_NEW_LIQUID_DP_FU_COUNTING= 12;
			public const int PRODUCTLIQUID_NEW_LIQUID_NUM_KM_DRUCK= 13;
			public const int PRODUCTLIQUID_NEW_LIQUID_NUM_KM_ROV= 14;
			public const int PRODUCTLIQUID_NEW_LIQUID_NUM_KM_ROL= 15;
			public const int PRODUCTLIQUID_NEW_LIQUID_TC_DYN= 16;
			public const int PRODUCTLIQUID_KG_M3 = 17;

			
			/// <summary>
			/// The liquid-id column of the MOP table, and the two positions that
			/// CreateTableProductLiquidMOP makes nullable.
			/// </summary>
			public const int PRODUCTLIQUIDMOP_LIQUID_ID = 0;
			public const int PRODUCTLIQUIDMOP_MOP_MINUS40C = 3;
			public const int PRODUCTLIQUIDMOP_MOP_PLUS5C = 13;

			/// <summary>
			/// Positions in m_slProductData. In SelectTableProductData and AddRow, positions 5 and
			/// 6 also serve as DataRow column numbers: they pick the grid columns whose commas
			/// become dots.
			/// </summary>
			public const int PRODUCTDATA_ORDERNO = 0;
			public const int PRODUCTDATA_TYPE = 1;
			public const int PRODUCTDATA_ORIFICE_SIZE = 2;
			public const int PRODUCTDATA_REFRIGERANT = 3;
			public const int PRODUCTDATA_EVAPTEMPRANGE = 4;
			public const int PRODUCTDATA_INLETCON = 5;
			public const int PRODUCTDATA_OUTLETCON = 6;
			public const int PRODUCTDATA_PRESSURE_EQUALISER_CON = 7;
			public const int PRODUCTDATA_STATIC_SUPERHEAT = 8;
			public const int PRODUCTDATA_CATEGORIE = 9;
			public const int PRODUCTDATA_MOP = 10;
			public const int PRODUCTDATA_CHARGE_TYPE = 11;
			public const int PRODUCTDATA_KVVALUE = 12;
			public const int PRODUCTDATA_CONSTRUCTION = 13;
			public const int PRODUCTDATA_ORIFICE_TYPE = 14;
			public const int PRODUCTDATA_BASE_TYPE = 15;
			public const int PRODUCTDATA_COIL_TYPE = 16;
			public const int PRODUCTDATA_VOLTAGE = 17;

			/// <summary>
			/// Positions in m_slProductLanguage. Position 1 has no cell in the language CSV files;
			/// FillInitialisationProductData fills it from the culture name.
			/// </summary>
			public const int PRODUCTLANGUAGE_ORDERNO = 0;
			public const int PRODUCTLANGUAGE_LANG_ID = 1;
			public const int PRODUCTLANGUAGE_COMMENT = 2;
			/// <summary>
			/// RefreshCSVString uses these to remove one quote character at the start or end of a
			/// line.
			/// </summary>
			public const int DELIMITER_STARTING_POSITION = 0;
			public const int DELIMITER_REMOVE_COUNT = 1;
		}

		/// <summary>
		/// Builds SQL and connection-string fragments by concatenation. Helpers that take a match
		/// value pass it through EscapeValue. Table names, column names, file paths and
		/// connection-string values go in exactly as given.
		/// </summary>
		private class CDatabaseConstants
		{		
			/// <summary>
			/// Names StartMSDEService uses to look for the server process, to read its path from
			/// the registry and to control its service.
			/// </summary>
			public const string SQL_SERVICE_NAME = "MSSQLSERVER";
			public const string SQL_SERVICE_ARG = "-sMSSQLSERVER";
			public const string SQL_SERVER_PATH_WIN98 = "SQLPath";
			public const string SQL_SERVER_PATH_WINNT = "ImagePath";
			public const string SQL_SERVER_PROCESS_NAME = "sqlservr";
			public const string SQL_SERVER_PROCESS_NAME_WIN98 = "sqlmangr";
			public const string SQL_SERVER_BINN_DIRECTORY = @"\Binn\sqlservr.exe";

			public const int DEFAULT_MOP_COLUMN = 3;

			public const string INLETCON = "I";
			public const string OUTLETCON = "O";
			public const string AUTOMATISH = "A";
			public const string GASBALLAST = "GB";
			public const string THERMOSTATISH = "T";

			/// <summary>
			/// Splits the comma-separated type lists in orificeType, baseType and coilType into
			/// single accessory types.
			/// </summary>
			public const char COMMASPLIT = ',';

			public const string MOP = "MOP ";
			/// <summary>
			/// Index statements. CreateTableAppConfig and CreateTableProductLanguage complete them
			/// with a table name and a column in parentheses.
			/// </summary>
			public const string CREATEINDEXXIF16APPCONFIG = "CREATE INDEX XIF16appConfig ON ";
			public const string CREATEINDEXXIF17PRODUCTLANGUAGE = "CREATE INDEX XIF17productLanguage ON ";
			public const string CREATEINDEXXIF19PRODUCTLANGUAGE = "CREATE INDEX XIF19productLanguage ON ";
			public const string DISTINCT = " distinct ";
			public const string DEFAULT_USER_ADMIN = "sa"; 
			/// <summary>
			/// Refrigerant value of products that fit every liquid. GetMOPFromTable and
			/// SelectTableProductData accept it next to the searched liquid.
			/// </summary>
			public const string ALLE_LIQUIDES = "alle";
			public const string DEFAULT_USER_ADMIN_PASSWORD = "";
			public const string ADDLOGIN = "sp_addlogin '";
			public const string ADDUSER = "sp_adduser '";
			public const string MAG_VENTILES = " like 'M%' and";
			public const string PACKAGE_SIZE = "packet size=4096;";
			/// <summary>
			/// Base name of the product CSV. FillTables reads the base file and then one file per
			/// culture, named base + '-' + culture name, all with the csv extension.
			/// </summary>
			public const string INITIAL_PRODUCTDATA = "Valvetool-valve";
			public const string CSV = "csv";
			/// <summary>
			/// Files in the CSV directory whose headers define the columns of the liquid and MOP
			/// tables.
			/// </summary>
			public const string LIQUID_FILENAME = "liquid.csv";
			public const string MOL_FILENAME = "mop.csv";
			/// <summary>
			/// Column type suffixes written after a column name. Each ends in a comma because
			/// CreateTableProductLiquid and CreateTableProductLiquidMOP append the PRIMARY KEY
			/// clause after the last column. The chosen suffix is also stored in the column's
			/// strItemValue.
			/// </summary>
			public const string VARCHAR255 = " varchar(255) NOT NULL,";
			public const string VARCHAR255ENABLENULL = " varchar(255) NULL,";
			public const string VARCHAR1000NULL = " varchar(1000) NULL,";
			public const string VARCHAR20NULL = " varchar(20) NULL,";
			public const string VARCHAR20NOTNULL = " varchar(20) NOT NULL,";
			public const string FLOAT_NOTNULL = " float NOT NULL,";
			public const string SMALLINT_NOTNULL = " smallint NOT NULL,";
			/// <summary>
			/// Short type tags that the InitializeTable methods store in strItemValue.
			/// FillInitialisationProductData compares tags with ==. CreateTableFromCSVFile uses
			/// StartsWith, so there ' varchar(20) NULL,' counts as VARCHAR and ' smallint NOT
			/// NULL,' goes to the numeric branch.
			/// </summary>
			public const string VARCHAR = " v";
			public const string DATETIME = " d";
			public const string SMALLINT = "I";
			
			public const string DTTABLE_DEFINITION = " dt ";
			public const string DLTABLE_DEFINITION = " dl ";
			public const string DTTABLE = " dt.";
			public const string DLTABLE = " dl.";

			public const string PersistSecurityInfo = "persist security info=False;";
			public const string IntegratedSecurity="Integrated Security=SSPI;";


			/// <summary>
			/// Doubles each single quote so the value can sit inside a '...' literal; a'b becomes
			/// a''b. A null value comes back unchanged and concatenates as empty text in the
			/// callers.
			/// </summary>
			public string EscapeValue(string strValue)
			{
				if(strValue == null)
					return strValue;

				return strValue.Replace("'", "''");
			}

			/// <summary>
			/// NOT LIKE pattern: 'MOP A', then one arbitrary character, then the value, then
			/// anything. CreateSonderMOPCondition pairs it with SonderMOP to leave out the default
			/// MOP values.
			/// </summary>
			public string SonderMOPA(string strMOPValue)
			{
				return " not like 'MOP A_" + EscapeValue(strMOPValue) + "%'";
			}

			/// <summary>
			/// The same exclusion without the A: one arbitrary character follows 'MOP ' before the
			/// value.
			/// </summary>
			public string SonderMOP(string strMOPValue)
			{
				return " not like 'MOP _" + EscapeValue(strMOPValue) + "%'";
			}

			/// <summary>
			/// SQL Server-style CREATE DATABASE pieces. CreateMDFFile and CreateLDFFile add the
			/// data file and log file clauses, with the name and paths inserted unescaped.
			/// </summary>
			public string CreateDatabase(string strDBName)
			{
				return "CREATE DATABASE " + strDBName + " ON PRIMARY";
			}

			public string CreateMDFFile(string strDBName, string strMDFPath)
			{
				return "(Name=" + strDBName + ", filename = '" + strMDFPath + @"\" +  strDBName  + ".mdf', size=3,maxsize=5, filegrowth=10%)" + "log on";
			}

			public string CreateLDFFile(string strDBName, string strLDFPath)
			{
				return "(Name=" + strDBName + "_log, filename='" + strLDFPath + @"\" +  strDBName  + ".ldf',size=3,maxsize=20,filegrowth=1)";
			}

			/// <summary>
			/// Matches 'MOP ' plus the value plus exactly one more character, because _ is the
			/// single-character wildcard of LIKE. For the value -10, a stored 'MOP -10C' matches
			/// but 'MOP -10 C' does not.
			/// </summary>
			public string MOPAll(string strMOPValue)
			{
				return " like 'MOP " + EscapeValue(strMOPValue) + "_' ";
			}

			/// <summary>
			/// Quoted equality. A string argument binds to this overload rather than to
			/// object.Equals. Equals and EqualsEnd produce the same text.
			/// </summary>
			public string Equals(string strEqualsValue)
			{
				return " ='" + EscapeValue(strEqualsValue) + "' ";
			}
			
			/// <summary>
			/// Equality followed by ' and ', so the next condition can be appended directly.
			/// </summary>
			public string EqualsAnd(string strEqualsAndValue)
			{
				return " ='" + EscapeValue(strEqualsAndValue) + "' and ";
			}

			public string EqualsOr(string strEqualsOrValue)
			{
				return " ='" + EscapeValue(strEqualsOrValue) + "' or ";
			}

			/// <summary>
			/// Assignment form for UPDATE ... SET lists. FillInitialisationProductData removes the
			/// comma after the last one.
			/// </summary>
			public string EqualsComma(string strEqualsCommaValue)
			{
				return " ='" + EscapeValue(strEqualsCommaValue) + "',";
			}

			public string EqualsEnd(string strEqualsEndValue)
			{
				return " ='" + EscapeValue(strEqualsEndValue) + "' ";
			}
			
			/// <summary>
			/// One quoted item of a VALUES list. The caller removes the trailing comma after the
			/// last item.
			/// </summary>
			public string StringComma(string strStringCommaValue)
			{
				return " '" + EscapeValue(strStringCommaValue) + "',";
			}

			public string SelectAllFrom(string strTable)
			{
				return "select * from " + strTable;
			}

			/// <summary>
			/// LIKE '%' matches every non-null value. It is used where an empty filter means all
			/// values.
			/// </summary>
			public string SelectAllWithoutEnd()
			{
				return " like '%' ";
			}

			/// <summary>
			/// Prefix match followed by ' and ' for chaining.
			/// </summary>
			public string SelectLikeAnd(string strSelectLikeAndValue)
			{
				return " like '" + EscapeValue(strSelectLikeAndValue) + "%' and ";
			}

			/// <summary>
			/// The value is the whole pattern, so callers add % or _ themselves. GetMOPFromTable
			/// passes G% to match every charge type that starts with G.
			/// </summary>
			public string LikeVarchar(string strLikeVarcharValue)
			{
				return " like '" + EscapeValue(strLikeVarcharValue) + "' ";
			}

			/// <summary>
			/// These three match one name inside a comma-separated list stored without spaces: as
			/// last item, first item or middle item. In the list A,B,C, the name C matches '%,C', A
			/// matches 'A,%' and B matches '%,B,%'. A single-item list is matched by LikeVarchar.
			/// </summary>
			public string LikeVarcharCommaStart(string strLikeVarcharCommaStart )
			{
				return " like '%," + EscapeValue(strLikeVarcharCommaStart) + "' ";
			}

			public string LikeVarcharCommaEnd(string strLikeVarcharCommaEnd)
			{
				return " like '" + EscapeValue(strLikeVarcharCommaEnd) + ",%' ";
			}

			public string LikeVarcharCommaBoth(string strLikeVarcharCommaBoth)
			{
				return " like '%," + EscapeValue(strLikeVarcharCommaBoth) + ",%' ";
			}
			
			
			/// <summary>
			/// Prefix match.
			/// </summary>
			public string LikeVarcharNew(string strLikeVarcharValue)
			{
				return " like '" + EscapeValue(strLikeVarcharValue) + "%' ";
			}
			
			/// <summary>
			/// Matches values that end with the given text.
			/// </summary>
			public string LikeVarcharAll(string strLikeVarcharAllValue)
			{
				return " like '%" + EscapeValue(strLikeVarcharAllValue) + "' ";
			}
			/// <summary>
			/// LikeVarcharAllBothSides and LikeVarcharBothSides build the same contains-pattern.
			/// </summary>
			public string LikeVarcharAllBothSides(string strLikeVarcharAllValue)
			{
				return " like '%" + EscapeValue(strLikeVarcharAllValue) + "%' ";
			}
			
			public string LikeVarcharBothSides(string strLikeVarcharAllValue)
			{
				return " like '%" + EscapeValue(strLikeVarcharAllValue) + "%' ";
			}


			/// <summary>
			/// Connection-string fragments in key=value; form, with the values inserted unescaped.
			/// </summary>
			public string InitialCatalog(string strDBName)
			{
				return "Initial Catalog=" + strDBName + ";";				
			}
		
			public string DataSource(string strDataSource)
			{
				return "data source=" + strDataSource + ";";			
			}

			public string UserID(string strUser)
			{
				return "user id=" + strUser + ";";
			}

			public string WorkstationID(string strServer)
			{
				return "workstation id=" + strServer + ";";
			}

			public string UserPassword(string strPassword)
			{
				return "Password=" + strPassword + ";";
			}

			/// <summary>
			/// Wraps text in parentheses with spaces. Nested calls set how and/or conditions group,
			/// e.g. Branches(Branches(a or b) + and c).
			/// </summary>
			public string Branches(string strText)
			{
				return " ( " + strText + " ) ";
			}

			/// <summary>
			/// SQLite has no DROP DATABASE: the database is its file, so its tables are dropped.
			/// </summary>
			public string DropDatabase(string strDBName)
			{
				// strDBName is not used. The six drop statements are sent as one command text
				// separated by semicolons. 'if exists' lets them run on a file where only some of
				// the tables were created.
				return "drop table if exists " + sTABLES.APPCONFIG + "; drop table if exists " + sTABLES.APPLANGUAGE +
					"; drop table if exists " + sTABLES.PRODUCTLANGUAGE + "; drop table if exists " + sTABLES.PRODUCTDATA +
					"; drop table if exists " + sTABLES.PRODUCTLIQUID + "; drop table if exists " + sTABLES.PRODUCTLIQUIDMOP;
			}

			/// <summary>
			/// Deletes every row; the table name goes in unescaped.
			/// </summary>
			public string DeleteTableRows(string strTableName)
			{
				return "delete from " + strTableName;
			}

			/// <summary>
			/// Builds ALTER TABLE t ADD FOREIGN KEY (column) REFERENCES table. AlterTableAppConfig
			/// and AlterTableProductLanguage run it and ignore the result.
			/// </summary>
			public string AlterTable(string strAlterTable, string strColumnName, string strReference)
			{
				return "ALTER TABLE " + strAlterTable + " ADD FOREIGN KEY (" + strColumnName + ") REFERENCES " + strReference;
			}

			/// <summary>
			/// Permission statements run by SetLoginDBSetting.
			/// </summary>
			public string GrantAllOn(string strTable, string strUser)
			{
				return "grant all on " + strTable + " to " + strUser;
			}

			public string GrantAcces(string strUser)
			{
				return "sp_grantdbaccess " + strUser;
			}

			/// <summary>
			/// Adds only the outer quotes and parentheses. A caller with several values joins them
			/// with ',' and escapes each one itself, as FillAppLanguage does.
			/// </summary>
			public string InsertValues(string strInsertValue)
			{
				return " VALUES ('" + strInsertValue + "')";
			}

			/// <summary>
			/// Closes a column definition list, so it comes after the last column's trailing comma
			/// and has no comma of its own.
			/// </summary>
			public string PrimaryKey(string strPrimaryKeyName)
			{
				return "PRIMARY KEY (" + strPrimaryKeyName + ")";
			}
		}

		/// <summary>
		/// One shared instance, because the fragment builders are instance methods.
		/// </summary>
		private CDatabaseConstants m_cdcConstants = new CDatabaseConstants();
		/// <summary>
		/// The one connection every query and command here uses. OpenConnection creates and opens
		/// it once; CreateDB opens it through LoginConnection.
		/// </summary>
		private SQLiteConnection m_sqlConnection;
		private string m_strDatabasePath = "";
		private string m_strServer = "";
		private string m_strConnectString = "";
		/// <summary>
		/// Path of the CSV file being processed. ReadCSVFile overwrites it with every file it
		/// reads, FillTables sets it before each fill, FillInitialisationProductData reads the file
		/// again to count lines, and UpdateTable takes the language from its ending. So the caller
		/// must read the update file before calling UpdateTable.
		/// </summary>
		private string m_strCSVFileName = "";
		/// <summary>
		/// The database file, in a fixed subfolder of the common application-data folder. The field
		/// is static, so all instances share it.
		/// </summary>
		private static string dataSourceFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\Honeywell\\ValveTool.db";
		private string m_strDBName = "";
		/// <summary>
		/// The only connection string, used by both OpenConnection and LoginConnection. The
		/// database-name, user and password arguments of the public methods therefore never select
		/// a different file.
		/// </summary>
		string dataSource = "Data Source=" + dataSourceFile + ";Version=3;New=False;Compress=True;";
		/// <summary>
		/// Filled from the login dialog in LoginConnection.
		/// </summary>
		private string m_strUser = "";
		private string m_strUserPassword = "";
		/// <summary>
		/// LoginConnection sets this when the dialog is cancelled or the open fails. Once it is
		/// true, ConnectUser returns false at once, and no method here clears it.
		/// </summary>
		private bool m_bConnectionError = false;
		/// <summary>
		/// Supplies message texts and boxes, the CSV directory, version strings and number
		/// conversion.
		/// </summary>
		private CUtility m_cuUtility = null;

		private Honeywell.ValveTool.LCTFromXML.CLoadControlTextsFromXML m_clXML = null;

		/// <summary>
		/// Column lists keyed by position 0..n-1, each value an SDBItems with name and type.
		/// Because keys equal positions, list[list.GetKey(i)] is column i. The constructor fixes
		/// the product-data, product-language, app-language and app-config lists.
		/// CreateTableFromCSVFile fills the liquid and MOP lists from CSV headers, and ConnectUser
		/// refills them from the live tables.
		/// </summary>
		private SortedList m_slProductData = null;
		private SortedList m_slProductLanguage = null;
		private SortedList m_slProductLiquid = null;
		private SortedList m_slAppLanguage = null;
		private SortedList m_slAppConfig = null;
		private SortedList m_slLiquidMOP = null;
		/// <summary>
		/// Culture names of the enabled languages. FillAppLanguage appends to it and ConnectUser
		/// refills it from appLanguage.
		/// </summary>
		private ArrayList m_alEnableLanguages = null;

		/// <summary>
		/// Builds only the four fixed column lists. strDatabasePath is not stored. The liquid and
		/// MOP lists stay empty until CreateDB or ConnectUser fills them.
		/// </summary>
		public CCreateDatabase(string strDatabasePath, CUtility cUtility, Honeywell.ValveTool.LCTFromXML.CLoadControlTextsFromXML clXML)
		{
			m_cuUtility = cUtility;
			m_clXML = clXML;

			m_alEnableLanguages = new ArrayList();
			m_slProductLiquid = new SortedList();
			m_slLiquidMOP = new SortedList();

			m_slProductData = new SortedList();
			InitializeTableProductData(ref m_slProductData);

			m_slProductLanguage = new SortedList();
			InitializeTableProductLanguage(ref m_slProductLanguage);

			m_slAppLanguage = new SortedList();
			InitializeTableAppLanguage(ref m_slAppLanguage);

			m_slAppConfig = new SortedList();
			InitializeTableAppConfig(ref m_slAppConfig);	
		}

		/// <summary>
		/// Three outcomes. With no file, the folder is created so a later open has somewhere to
		/// write, and false is returned. A file with content gives true. A zero-length file is
		/// deleted so CreateDB starts on a fresh file, and false is returned.
		/// </summary>
		public bool DatabaseExists()
		{
			if (!File.Exists(dataSourceFile))
			{
				if (!Directory.Exists(Path.GetDirectoryName(dataSourceFile)))
				{
					Directory.CreateDirectory(Path.GetDirectoryName(dataSourceFile));
				}
				return false;
			}

			long fileSize = new FileInfo(dataSourceFile).Length;
			if (fileSize > 0)
			{
				return true;
			}

			File.Delete(dataSourceFile);
			return false;
		}

		public bool IsConnectionError()
		{
			return m_bConnectionError;
		}

		/// <summary>
		/// Trennen des Datenbankverbindung
		/// </summary>
		public void Disconnect()
		{
		}

		/// <summary>
		/// Leert die Datenbank komplett
		/// </summary>
		/// <param name="strDBName">Zu leerende Datenbank</param>
		/// <param name="sqlConnection">Datenbankverbindung</param>
		public bool DropDBTables(string strDBName, SQLiteConnection sqlConnection)
		{
			// Needs only a non-null name and an open connection; the name itself never enters the
			// statement. ExecuteMessageCommand shows any error.
			if(strDBName != null && sqlConnection != null && sqlConnection.State==ConnectionState.Open)
				return ExecuteMessageCommand(m_cdcConstants.DropDatabase(strDBName), sqlConnection);
			return false;
		}

		/// <summary>
		/// Deletes every row of the named table; the name goes into the statement unescaped.
		/// </summary>
		public bool DeleteFormTable(string strTableName, SQLiteConnection sqlConnection)
		{
			if(strTableName != null && sqlConnection != null && sqlConnection.State==ConnectionState.Open)
				return ExecuteMessageCommand(m_cdcConstants.DeleteTableRows(strTableName), sqlConnection);
			return false;
		}


		/// <summary>
		/// Only the first call creates and opens the connection. Later calls report the existing
		/// object's state and never reopen it. After a failed open the message is shown and the
		/// closed object is kept, so every later call returns false. The three arguments are not
		/// used.
		/// </summary>
		private bool OpenConnection(string strDBName, string strUser, string strPassword)
		{
			if (m_sqlConnection == null)
			{
				m_sqlConnection = new SQLiteConnection();
				m_sqlConnection.ConnectionString = dataSource;

				try
				{
					m_sqlConnection.Open();
				}
				catch (Exception exc)
				{
					MessageBox.Show(exc.Message);
					return false;
				}
				
			}
			return (m_sqlConnection.State == ConnectionState.Open);
		}	


		/// <summary>
		/// Erstellen natuerlichen Datenbankverbindung
		/// </summary>
		/// <param name="strDBName">Zu verbindenden Datenbank</param>
		/// <param name="strUser">Zu verbindenden Datenbankuser</param>
		/// <param name="strPassword">Passwort des Users</param>
		/// <returns>True wenn erfolgreich</returns>
		public bool ConnectUser(string strDBName, string strUser, string strPassword)
		{
			
			// After a failed login in this instance, every later connect fails here.
			if(m_bConnectionError)
				return false;

			//Connect if already not connected
			try
			{
				if(OpenConnection(strDBName, strUser, strPassword) == false)
					return false;
			}
			catch(Exception excp)
			{


			}


			//Fill enalble Languages
			SelectTableAppLanguage(m_alEnableLanguages);
			
			//Fill productLiquidMOP Column names
			GetTableColumnNames(m_slLiquidMOP, sTABLES.PRODUCTLIQUIDMOP);
			// Both liquid column lists are replaced by the live tables' columns, so the
			// PRODUCTLIQUID and PRODUCTLIQUIDMOP positions now follow the tables' real column
			// order. These calls are outside the try, so the exception for a missing table leaves
			// ConnectUser.
			GetTableColumnNames(m_slProductLiquid, sTABLES.PRODUCTLIQUID);
			return true;
		}

		/// <summary>
		/// Ausfuehren eines SQL Commandos
		/// </summary>
		/// <param name="strCommandText">SQL Command</param>
		/// <param name="sqlConnection">SQL Verbindung</param>
		/// <returns>true wenn erfolgreich</returns>
		private bool ExecuteCommand(string strCommandText, SQLiteConnection sqlConnection)
		{
			// Failures go only to debug output and return false. An empty text, a null connection
			// or a closed connection returns false without running anything. Most create and alter
			// helpers ignore this result.
			if (strCommandText == null || strCommandText == "" || 
				sqlConnection == null || sqlConnection.State != ConnectionState.Open)
				return false;

			SQLiteCommand sqlCommand = new SQLiteCommand(strCommandText, sqlConnection);
			
			try
			{
				sqlCommand.ExecuteNonQuery();
			}
			catch(Exception exc)
			{   
				Debug.WriteLine(exc.ToString());
				return false ; 
			}
			finally
			{
				sqlCommand.Dispose();
			}
			return true;
		}

		/// <summary>
		/// Ausfuehren eines SQL Commandos mit Message bei Errors
		/// </summary>
		/// <param name="strCommandText">SQL Command</param>
		/// <param name="sqlConnection">Datenbank Verbindung</param>
		/// <returns>true wenn erfolgreich</returns>
		private bool ExecuteMessageCommand(string strCommandText, SQLiteConnection sqlConnection)
		{
			// Same checks as ExecuteCommand, but a failed statement shows the exception text in a
			// message box.
			if (strCommandText == null || strCommandText == "" || 
				sqlConnection == null || sqlConnection.State != ConnectionState.Open)
				return false;

			SQLiteCommand sqlCommand = new SQLiteCommand(strCommandText, sqlConnection);
			
			try
			{
				sqlCommand.ExecuteNonQuery();
			}
			catch(Exception exc)
			{
				// Datenbank nicht vorhanden, kein Message
				SqlException sqlExc = exc as SqlException;
				// SqlException is the SQL Server client type. For an exception of any other type
				// the cast gives null, and the exception goes to the message box.
				if(sqlExc != null && sqlExc.Number == (int)eSQL_ERRORS.SQLERROR_CATALOG_DOESNOT_EXIST)
					return true;

				m_cuUtility.GetShowMessage().ShowMessageBox(exc.Message, exc.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false ; 
			}
			finally
			{
				sqlCommand.Dispose();
			}
			return true;
		}

		/// <summary>
		/// Reuses the caller's command, which already carries the connection and transaction; only
		/// CommandText changes. The caller commits or rolls back depending on the result. The
		/// command is not disposed here because the caller runs more statements on it.
		/// </summary>
		private bool ExecuteCommandTransaction(SQLiteCommand sqlCommand, string strCommandText, bool bShowMessage)
		{
			if (strCommandText == null || strCommandText == "" || sqlCommand == null)
				return false;

			sqlCommand.CommandText = strCommandText;


			try
			{
				sqlCommand.ExecuteNonQuery();
			}
			catch(Exception exc)
			{   
				if(bShowMessage)
					MessageBox.Show(exc.Message, exc.Source);

				return false;
			}
			return true;
		}

		/// <summary>
		/// Builds the database on the first start: the login opens the new file, then the tables
		/// are created and filled from the csv folder, and the column lists are loaded as on
		/// ConnectUser. Each step shows its own message when it fails.
		/// </summary>
		public bool CreateDB(string strDBName, string strUser, string strPassword, string strAdmin, string strAdminPassword, string strDatabasePath)
		{
			// Order matters. The login opens the connection, and the fixed tables must exist
			// before FillTables inserts into them. The || chain stops at the first failing step,
			// and tables created before that step stay in the file.
			m_strDBName = strDBName;
			m_strDatabasePath = strDatabasePath;

			// An existing connection object is reused.
			if(m_sqlConnection == null)
				m_sqlConnection = new SQLiteConnection();

			if(!LoginConnection(ref m_sqlConnection, ref m_strConnectString))
				return false;

			if(!CreateCSVIndependentTables() || !CreateCSVTables() || !FillTables(strDBName) || !AlterTables())
				return false;

			// The connection is already open, so OpenConnection inside ConnectUser only checks its
			// state before the languages and liquid column lists are loaded.
			return ConnectUser(strDBName, strUser, strPassword);
		}

		/// <summary>
		/// Loeschen der Datenbank files
		/// </summary>
		/// <param name="strDBName">Zu loeschenden Datenbank</param>
		/// <param name="strDatabasePath">Pfad in dass der Datebankfile steht</param>
		public void DeleteDatabaseFiles(string strDBName, string strDatabasePath)
		{
			// Delete MDF File		
			try
			{
				// Deletes the files path\name.mdf and path\name.ldf and ignores any exception.
				FileInfo inFile = new FileInfo(strDatabasePath + "\\" + strDBName + ".mdf");
				inFile.Delete();
			}
			catch(Exception exc1)
			{
			}
			
			// Delete LDF File
			try
			{
				FileInfo inFile = new FileInfo(strDatabasePath + "\\" + strDBName + ".ldf");
				inFile.Delete();
			}
			catch(Exception exc2)
			{
			}
			finally
			{
				// This five-second wait runs on every call and blocks the calling thread, whether
				// or not a file existed.
				Thread.Sleep(5000);
			}
		}

		/// <summary>
		/// Success depends on the dialog and the open alone. The dialog's server, user and password
		/// are stored, but the connection opens with the fixed dataSource string. Cancelling or a
		/// failed open sets m_bConnectionError.
		/// </summary>
		public bool LoginConnection(ref SQLiteConnection sqlConnect, ref string strConnectString)
		{	
			CLoginDlg lgDlg = new CLoginDlg(m_cuUtility, m_clXML);

			if(lgDlg.ShowDialog() == DialogResult.OK)
			{
				// Alle noetigen Informationen holen
				m_strServer = lgDlg.GetServerName();
				m_strUser = lgDlg.GetUserName();
				m_strUserPassword = lgDlg.GetPassword();
				
				// Daten fuer die Verbindung vor bereiten
				sqlConnect.ConnectionString = dataSource;

				try
				{
					// connect to database
					sqlConnect.Open();

					// Pruefen, ob Connection ok ist, wenn nicht return false
					if(sqlConnect.State != ConnectionState.Open)
					{
						m_bConnectionError = true;	
						return false;
					}
				}
				catch (Exception e)
				{
					// The user sees a fixed text, with the exception's Source as caption; the
					// exception message itself is not shown.
					m_cuUtility.GetShowMessage().ShowMessageBox("Database connect failed!", e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);	
					m_bConnectionError = true;	
					return false;
				}
			}
			else
			{
				m_bConnectionError = true;
				return false;
			}

	
			return true;
		}

		/// <summary>
		/// Creates appConfig, appLanguage, productData and productLanguage in that order and stops
		/// at the first false. CreateTableProductData and CreateTableProductLanguage return true
		/// whenever their column lists are long enough. So only those list checks and the appConfig
		/// and appLanguage results can stop this chain.
		/// </summary>
		public bool CreateCSVIndependentTables()
		{
			//Message strings
			string strMessage = "";
			string strCaption = "";

			if(CreateTableAppConfig(m_sqlConnection) == false)
			{
				m_cuUtility.GetErrorMessage( 
					m_cuUtility.GetXMLAttrib().m_strDatabaseError_TableNotCreated, 
					ref strMessage, 
					ref strCaption 
					);
								
				// The %s in the loaded text is replaced by the name of the table that failed.
				strMessage = strMessage.Replace("%s",  sTABLES.APPCONFIG);
				m_cuUtility.GetShowMessage().ShowMessageBox(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);	
				return false;
			}

			if(CreateTableAppLanguage(m_sqlConnection) == false)
			{
				m_cuUtility.GetErrorMessage( 
					m_cuUtility.GetXMLAttrib().m_strDatabaseError_TableNotCreated, 
					ref strMessage, 
					ref strCaption 
					);
								
				strMessage = strMessage.Replace("%s",  sTABLES.APPLANGUAGE);
				m_cuUtility.GetShowMessage().ShowMessageBox(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);	
				return false;
			}
			
			if(CreateTableProductData(m_sqlConnection) == false)
			{
				m_cuUtility.GetErrorMessage( 
					m_cuUtility.GetXMLAttrib().m_strDatabaseError_TableNotCreated, 
					ref strMessage, 
					ref strCaption 
					);
								
				strMessage = strMessage.Replace("%s",  sTABLES.PRODUCTDATA);
				m_cuUtility.GetShowMessage().ShowMessageBox(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);	
				return false;
			}
			if(CreateTableProductLanguage(m_sqlConnection) == false)
			{
				m_cuUtility.GetErrorMessage( 
					m_cuUtility.GetXMLAttrib().m_strDatabaseError_TableNotCreated, 
					ref strMessage, 
					ref strCaption 
					);
								
				strMessage = strMessage.Replace("%s",  sTABLES.PRODUCTLANGUAGE);
				m_cuUtility.GetShowMessage().ShowMessageBox(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);	
				return false;
			}
			return true;
		}

		/// <summary>
		/// Product data from the base CSV must load. The appLanguage and appConfig fills may fail
		/// without stopping the method. appLanguage must be filled first because FillAppConfig's
		/// INSERT ... SELECT writes one row per appLanguage row. Then each culture whose file is
		/// among the found files fills productLanguage.
		/// </summary>
		public bool FillTables(string strDBName)
		{
			// Messages dieser Funktion
			string strMessage = "";
			string strCaption = "";

			// The base product file is the CSV directory + INITIAL_PRODUCTDATA + .csv.
			// FillProductData reads it from this field.
			m_strCSVFileName = m_cuUtility.GetCSVDirectory() + CDatabaseConstants.INITIAL_PRODUCTDATA + "." + CDatabaseConstants.CSV;

			if(FillProductData(m_sqlConnection) == false)
			{
				m_cuUtility.GetErrorMessage( 
					m_cuUtility.GetXMLAttrib().m_strDatabaseError_TableNotFilled, 
					ref strMessage, 
					ref strCaption 
					);
								
				strMessage = strMessage.Replace("%s",  sTABLES.PRODUCTDATA);
				m_cuUtility.GetShowMessage().ShowMessageBox(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);	
				return false;
			}

			FillAppLanguage(m_sqlConnection);
			
			FillAppConfig(m_sqlConnection, m_cuUtility.GetAppVersion(), m_cuUtility.GetDBVersion());

			// List of all vale files
			ArrayList  alFiles = new ArrayList();
			int iFiles = 0;
			// alFiles receives the files found. The loop below compares complete built paths with
			// its entries and runs only when the returned count is above zero.
			if((iFiles = m_cuUtility.LoadSearchingFiles(alFiles, 
				CDatabaseConstants.INITIAL_PRODUCTDATA, 
				"." + CDatabaseConstants.CSV, 
				CDatabaseConstants.CSV)) > 0)
			{
				// Every culture known to .NET is tried, so a language file loads only if its name
				// ends in '-' plus an exact culture name. The culture de-DE, for example, needs
				// the file INITIAL_PRODUCTDATA + -de-DE.csv.
				CultureInfo[] cul = CultureInfo.GetCultures(CultureTypes.AllCultures);
				
				for(int i=0; i < cul.GetLength(0); i++)
				{
					string szFileName = m_cuUtility.GetCSVDirectory() + 
						CDatabaseConstants.INITIAL_PRODUCTDATA + 
						"-" +
						cul[i].Name + 
						"." +
						CDatabaseConstants.CSV;

					// Backslashes in the built path become the platform separator before the
					// comparison; on Windows this changes nothing.
					if(alFiles.Contains(szFileName.Replace('\\', Path.DirectorySeparatorChar)))
					{
						// FillProductLanguage reads the file named in this field, so the field
						// must be set first.
						m_strCSVFileName = szFileName;

						if(FillProductLanguage(m_sqlConnection, cul[i].Name) == false)
						{
							m_cuUtility.GetErrorMessage( 
								m_cuUtility.GetXMLAttrib().m_strDatabaseError_TableNotFilled, 
								ref strMessage, 
								ref strCaption 
								);
								
							// This message names the database rather than the table.
							strMessage = strMessage.Replace("%s",  strDBName);
							m_cuUtility.GetShowMessage().ShowMessageBox(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);	
							return false;
						}
					}
				}            
			}			
			return true;
		}

		/// <summary>
		/// Builds the liquid table first, then the MOP table, each from its CSV header.
		/// TABLE_WAS_NOT_CREATED gets a message here; other error codes return false without a
		/// message of their own. The ';' passed in is only a starting value, which RefreshCSVString
		/// replaces with its own separator.
		/// </summary>
		public bool CreateCSVTables()
		{
			string strMessage = "";
			string strCaption = "";
		
			switch(CreateTableFromCSVFile(m_sqlConnection, 
				sTABLES.PRODUCTLIQUID,
				m_slProductLiquid,
				m_cuUtility.GetCSVDirectory() + CDatabaseConstants.LIQUID_FILENAME,
				';' // Seperator in file
				))
			{
				case CUtility.sRETURN_VALUES.TABLE_WAS_NOT_CREATED:
					m_cuUtility.GetErrorMessage( 
					m_cuUtility.GetXMLAttrib().m_strDatabaseError_TableNotCreated, 
						ref strMessage, 
						ref strCaption 
						);
								
					strMessage = strMessage.Replace("%s",  sTABLES.PRODUCTLIQUID);
					m_cuUtility.GetShowMessage().ShowMessageBox(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);	
					return false;

				case CUtility.sRETURN_VALUES.OK:
					break;
				default:
					return false;
			}

         
			switch(CreateTableFromCSVFile(m_sqlConnection, 
				sTABLES.PRODUCTLIQUIDMOP,
				m_slLiquidMOP,
				m_cuUtility.GetCSVDirectory() + CDatabaseConstants.MOL_FILENAME,
				';' // Seperator in file
				))
			{
				case CUtility.sRETURN_VALUES.TABLE_WAS_NOT_CREATED:
					m_cuUtility.GetErrorMessage( 
						m_cuUtility.GetXMLAttrib().m_strDatabaseError_TableNotCreated, 
						ref strMessage, 
						ref strCaption 
						);
								
					strMessage = strMessage.Replace("%s",  sTABLES.PRODUCTLIQUIDMOP);
					m_cuUtility.GetShowMessage().ShowMessageBox(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);	
					return false;
				
				case CUtility.sRETURN_VALUES.OK:
					break;
				default:
					return false;
			}
			
			return true;
		}

		/// <summary>
		/// Schlieszt Tabellen zusammen
		/// </summary>
		/// <returns>True wenn erfolgreich</returns>
		public bool AlterTables()
		{
			// Messages dieser Funktion
			string strMessage = "";
			// Both Alter helpers return true whatever their statements do, so this method returns
			// true unless one of them throws.
			string strCaption = "";

			// Alterungs des Tabellen AppConfig
			if(AlterTableAppConfig(m_sqlConnection) == false)
			{
				m_cuUtility.GetErrorMessage( 
					m_cuUtility.GetXMLAttrib().m_strDatabaseError_TableNotAltered, 
					ref strMessage, 
					ref strCaption 
					);
								
				strMessage = strMessage.Replace("%s",  sTABLES.APPCONFIG);
				m_cuUtility.GetShowMessage().ShowMessageBox(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);	
				return false;
			}

			// Alterungs des Tabellen productLanguage			
			if(AlterTableProductLanguage(m_sqlConnection) == false)
			{
				m_cuUtility.GetErrorMessage( 
					m_cuUtility.GetXMLAttrib().m_strDatabaseError_TableNotAltered, 
					ref strMessage, 
					ref strCaption 
					);
								
				strMessage = strMessage.Replace("%s",  sTABLES.PRODUCTLANGUAGE);
				m_cuUtility.GetShowMessage().ShowMessageBox(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);	
				return false;
			}			
			return true;
		}

		/// <summary>
		/// Column types are written out here instead of coming from the type tags, so creationDate
		/// becomes varchar(255) NULL although its tag is DATETIME. The key (appVersion,
		/// fallbackLanguageID) fits the one-row-per-language inserts of FillAppConfig. The CREATE
		/// TABLE result is not checked. The return value comes from the index statement, which also
		/// fails when the table is missing.
		/// </summary>
		private bool CreateTableAppConfig(SQLiteConnection scConnection)
		{
			if( m_slAppConfig == null || m_slAppConfig.Count < 3 )
				return false;

			ExecuteCommand(
				"CREATE TABLE " +  sTABLES.APPCONFIG + 
				m_cdcConstants.Branches(
				((SDBItems)m_slAppConfig[m_slAppConfig.GetKey(sINDEX.APPCONFIG_APPVERSION)]).strItemName + " varchar(255) NOT NULL," +

				((SDBItems)m_slAppConfig[m_slAppConfig.GetKey(sINDEX.APPCONFIG_LANG_ID)]).strItemName + " varchar(255) NOT NULL," +

			    ((SDBItems)m_slAppConfig[m_slAppConfig.GetKey(sINDEX.APPCONFIG_DATABASEVERSION)]).strItemName + " varchar(255) NULL," +

				((SDBItems)m_slAppConfig[m_slAppConfig.GetKey(sINDEX.APPCONFIG_DATE)]).strItemName + " varchar(255) NULL," +

                m_cdcConstants.PrimaryKey(
				((SDBItems)m_slAppConfig[m_slAppConfig.GetKey(sINDEX.APPCONFIG_APPVERSION)]).strItemName + ", " + 
				((SDBItems)m_slAppConfig[m_slAppConfig.GetKey(sINDEX.APPCONFIG_LANG_ID)]).strItemName)),
				scConnection);

			return ExecuteCommand(
				CDatabaseConstants.CREATEINDEXXIF16APPCONFIG + sTABLES.APPCONFIG + m_cdcConstants.Branches(
				((SDBItems)m_slAppConfig[m_slAppConfig.GetKey(sINDEX.APPCONFIG_LANG_ID)]).strItemName), scConnection);	
		}
		
		/// <summary>
		/// Two columns, with languageID as primary key, so each culture name can occur once.
		/// </summary>
		private bool CreateTableAppLanguage(SQLiteConnection scConnection)
		{
			if( m_slAppLanguage == null || m_slAppLanguage.Count < 2 )
				return false;

			return ExecuteCommand(
				"CREATE TABLE " + sTABLES.APPLANGUAGE + 
				m_cdcConstants.Branches(
				((SDBItems)m_slAppLanguage[m_slAppLanguage.GetKey(sINDEX.APPLANGUAGE_LANG_ID)]).strItemName + " varchar(255) NOT NULL," +
				((SDBItems)m_slAppLanguage[m_slAppLanguage.GetKey(sINDEX.APPLANGUAGE_LANG_NAME)]).strItemName + " varchar(255) NULL," +
				m_cdcConstants.PrimaryKey(((SDBItems)m_slAppLanguage[m_slAppLanguage.GetKey(sINDEX.APPLANGUAGE_LANG_ID)]).strItemName)),
		scConnection);
		}
						
		/// <summary>
		/// Turns the header read by CreateTableFromCSVFile into a table. Positions 0 and 2 become
		/// smallint NOT NULL, every other column varchar(255) NOT NULL, and position 1 is the
		/// primary key. The header id;name;flag;file gives ( id smallint NOT NULL,name varchar(255)
		/// NOT NULL,flag smallint NOT NULL,file varchar(255) NOT NULL,PRIMARY KEY (name) ). Each
		/// type is also written into strItemValue, which decides how data cells are formatted. A
		/// header with fewer than two columns makes GetKey(1) throw.
		/// </summary>
		private bool CreateTableProductLiquid(ref SortedList slList, SQLiteConnection scConnection)
		{
			if(slList == null)
				return false;

			string strMessage = "CREATE TABLE " + sTABLES.PRODUCTLIQUID;
			string strColumns = "";

			for(int i=0; i<slList.Count; i++)
			{
				if(i == sINDEX.PRODUCTLIQUID_LIQUID_ID 
					|| i == sINDEX.PRODUCTLIQUID_FLAG 
					)
				{	
					strColumns = strColumns + ((SDBItems)slList[slList.GetKey(i)]).strItemName + CDatabaseConstants.SMALLINT_NOTNULL;
					((SDBItems)slList[slList.GetKey(i)]).strItemValue = CDatabaseConstants.SMALLINT_NOTNULL;
				}
				else
				{
					strColumns = strColumns + ((SDBItems)slList[slList.GetKey(i)]).strItemName + CDatabaseConstants.VARCHAR255;
					((SDBItems)slList[slList.GetKey(i)]).strItemValue = CDatabaseConstants.VARCHAR255;
				}
			}

			strMessage = strMessage + m_cdcConstants.Branches(strColumns + m_cdcConstants.PrimaryKey(((SDBItems)slList[slList.GetKey(sINDEX.PRODUCTLIQUID_LIQUID_NAME)]).strItemName));
			return ExecuteCommand(strMessage, scConnection);
		}

		/// <summary>
		/// Needs at least 13 header columns. Position 0 becomes smallint NOT NULL and the primary
		/// key, positions 3 and 13 become varchar(20) NULL, and all others varchar(20) NOT NULL, so
		/// a row without one of those cells fails its insert. With exactly 13 columns, position 13
		/// does not exist and the loop never reaches it.
		/// </summary>
		private bool CreateTableProductLiquidMOP(ref SortedList slList, SQLiteConnection scConnection)
		{
			if( slList == null || slList.Count < 13)
				return false;

			string strMessage = "CREATE TABLE " + sTABLES.PRODUCTLIQUIDMOP;
			string strColumns = "";

			for(int i=0; i<slList.Count; i++)
			{
				if(i == sINDEX.PRODUCTLIQUIDMOP_LIQUID_ID)
				{	
					strColumns = strColumns + ((SDBItems)slList[slList.GetKey(i)]).strItemName + CDatabaseConstants.SMALLINT_NOTNULL;
					((SDBItems)slList[slList.GetKey(i)]).strItemValue = CDatabaseConstants.SMALLINT_NOTNULL;
				}
				else if(i == sINDEX.PRODUCTLIQUIDMOP_MOP_MINUS40C 
					|| i == sINDEX.PRODUCTLIQUIDMOP_MOP_PLUS5C
					)
				{	
					strColumns = strColumns + ((SDBItems)slList[slList.GetKey(i)]).strItemName + CDatabaseConstants.VARCHAR20NULL;
					((SDBItems)slList[slList.GetKey(i)]).strItemValue = CDatabaseConstants.VARCHAR20NULL;
				}
				else
				{
					strColumns = strColumns + ((SDBItems)slList[slList.GetKey(i)]).strItemName + CDatabaseConstants.VARCHAR20NOTNULL;
					((SDBItems)slList[slList.GetKey(i)]).strItemValue = CDatabaseConstants.VARCHAR20NOTNULL;
				}

			}

			strMessage = strMessage + m_cdcConstants.Branches(strColumns + m_cdcConstants.PrimaryKey(((SDBItems)slList[slList.GetKey(sINDEX.PRODUCTLIQUIDMOP_LIQUID_ID)]).strItemName));
			return ExecuteCommand(strMessage, scConnection);
		}

		/// <summary>
		/// Reads one column, chosen by position, of the liquid row with the given id.
		/// strReturnFileName keeps its old value when no row matches, and false comes back only
		/// when the query throws. An out-of-range iColumnIndex throws while the SQL is built,
		/// before the try.
		/// </summary>
		public bool SelectProductLiquid(int iColumnIndex, int iProductLiquid, ref string strReturnFileName)
		{
			string strSql = "select " + ((SDBItems)m_slProductLiquid[m_slProductLiquid.GetKey(iColumnIndex)]).strItemName +
				" from " + sTABLES.PRODUCTLIQUID +
				" where " + ((SDBItems)m_slProductLiquid[m_slProductLiquid.GetKey(sINDEX.PRODUCTLIQUID_LIQUID_ID)]).strItemName + 
				m_cdcConstants.Equals(iProductLiquid.ToString());
			
			bool bSuccess = true;

			SQLiteCommand sqlCommand = null;
			SQLiteDataReader sqlReader = null;

			try
			{
				sqlCommand = new SQLiteCommand(strSql, m_sqlConnection);
				sqlReader = sqlCommand.ExecuteReader();
				if(sqlReader.Read())
					strReturnFileName = sqlReader.GetValue(0).ToString();
			}
			catch(Exception excp)
			{
				bSuccess =false;
			} 
			finally
			{
				if(sqlReader != null)
					sqlReader.Close();

				if(sqlCommand != null)
					sqlCommand.Dispose();
			}
			return bSuccess;
		}

		/// <summary>
		/// Formt ein Spaltenwert raus
		/// </summary>
		/// <param name="iInternal">Gibt an welche Spalten zu lesen sind</param>
		/// <param name="alList">Liste wo der Wert stehl</param>
		/// <returns>Letzndlich erkannt</returns>
		public bool SelectTableProductLiquid(int iInternal, ArrayList alList)
		{	
			// Returns the liquid names ordered by id. For EXTERNAL, the flag column must equal
			// iInternal's own numeric value; INTERNAL and any other value list every liquid. A
			// query error clears the list, so false means either an error or no rows.
			alList.Clear();


			// Variable strSql represents the SELECT command
			string strSql = "select " + ((SDBItems)m_slProductLiquid[m_slProductLiquid.GetKey(sINDEX.PRODUCTLIQUID_LIQUID_NAME)]).strItemName + 
				" from " + sTABLES.PRODUCTLIQUID;

			switch(iInternal)
			{					

				//No special liquids
				case CUtility.sVERSION_TYPE.EXTERNAL:
				{
					strSql = strSql + " where " + ((SDBItems)m_slProductLiquid[m_slProductLiquid.GetKey(sINDEX.PRODUCTLIQUID_FLAG)]).strItemName + "=" + iInternal;
					break;
				}

				case CUtility.sVERSION_TYPE.INTERNAL:
				default:
				{	
					break;
				}
			}
			// Oeffnung, Abfrage und Schlieszung
			strSql = strSql + " order by " + ((SDBItems)m_slProductLiquid[m_slProductLiquid.GetKey(sINDEX.PRODUCTLIQUID_LIQUID_ID)]).strItemName;
			SQLiteCommand sqlCommand = null;
			SQLiteDataReader sqlReader = null;

			try
			{
				sqlCommand = new SQLiteCommand(strSql, m_sqlConnection);
				sqlReader = sqlCommand.ExecuteReader();
			
				while(sqlReader.Read()) 
				{	
					alList.Add(sqlReader.GetValue(0).ToString());
				}
			}
			catch(Exception e)
			{
				alList.Clear();
			}
			finally
			{
				if(sqlReader != null)
					sqlReader.Close();

				if(sqlCommand != null)
					sqlCommand.Dispose();
			}
			return alList.Count > 0;
		}

		
		/// <summary>
		/// Selestiert den verbundenene Mittelwert
		/// </summary>
		/// <param name="iIndex">Mittel Index</param>
		/// <param name="strReturn">Mittelname</param>
		/// <returns>Falls Kaeltemittel gefunden ist retourniert True</returns>
		public bool SelectDefaultLiquid(int iInternal, int iIndex, ref string strReturn)
		{	
			// There is no catch here: a query error leaves the method after the finally closes the
			// reader. EXTERNAL also matches the flag column to iInternal's value; other values
			// match the id only. Only the first row's name is read, and true means that name is
			// not empty.
			strReturn = "";
			// Variable strSql represents the SELECT command

			string strSql = "select " + ((SDBItems)m_slProductLiquid[m_slProductLiquid.GetKey(sINDEX.PRODUCTLIQUID_LIQUID_NAME)]).strItemName + 
				" from " + sTABLES.PRODUCTLIQUID;

			switch(iInternal)
			{
			case CUtility.sVERSION_TYPE.EXTERNAL:
			{
				// new Kaeltemittel
				strSql = strSql + " where " + ((SDBItems)m_slProductLiquid[m_slProductLiquid.GetKey(sINDEX.PRODUCTLIQUID_FLAG)]).strItemName + "=" + iInternal +
					" and " + ((SDBItems)m_slProductLiquid[m_slProductLiquid.GetKey(sINDEX.PRODUCTLIQUID_LIQUID_ID)]).strItemName + "=" + iIndex;
				break;
			}

			case CUtility.sVERSION_TYPE.INTERNAL:
			default:
				{					
					//not new Kaeltemittel
					strSql = strSql + " where " + ((SDBItems)m_slProductLiquid[m_slProductLiquid.GetKey(sINDEX.PRODUCTLIQUID_LIQUID_ID)]).strItemName + "=" + iIndex;
					break;
				}
			}
			strSql = strSql + " order by " + ((SDBItems)m_slProductLiquid[m_slProductLiquid.GetKey(sINDEX.PRODUCTLIQUID_LIQUID_ID)]).strItemName;
			
			// Oeffnung, Abfrage und Schlieszung			
			SQLiteCommand sqlCommand = null;
			SQLiteDataReader sqlReader = null;
			
			try
			{
				sqlCommand = new SQLiteCommand(strSql, m_sqlConnection);
				sqlReader = sqlCommand.ExecuteReader();
				
				// read first
				if(sqlReader.Read())
					strReturn = sqlReader.GetValue(0).ToString();
			}
			finally
			{
				if(sqlReader != null)
					sqlReader.Close();

				if(sqlCommand != null)
					sqlCommand.Dispose();
			}

			return strReturn != ""; 
		}

		/// <summary>
		/// Returns the id of the liquid with exactly this name, or -1 when there is none. The name
		/// is escaped. Reader and conversion errors leave the method.
		/// </summary>
		public int GetLiquidIndex(string strLiquidName)
		{
			string strSql = "select " + ((SDBItems)m_slProductLiquid[m_slProductLiquid.GetKey(sINDEX.PRODUCTLIQUID_LIQUID_ID)]).strItemName +
				" from " + sTABLES.PRODUCTLIQUID +
				" where " + ((SDBItems)m_slProductLiquid[m_slProductLiquid.GetKey(sINDEX.PRODUCTLIQUID_LIQUID_NAME)]).strItemName + 
				m_cdcConstants.Equals(strLiquidName);
			
			SQLiteCommand sqlCommand = null;
			SQLiteDataReader sqlReader = null;
			int iIndex = -1;

			try
			{
				sqlCommand = new SQLiteCommand(strSql, m_sqlConnection);
				sqlReader = sqlCommand.ExecuteReader();

				if(sqlReader.Read())
					iIndex = Convert.ToInt32(sqlReader.GetValue(0));
			}
			finally
			{
				if(sqlReader != null)
					sqlReader.Close();

				if(sqlCommand != null)
					sqlCommand.Dispose();
			}
			return iIndex;
		}

		/// <summary>
		/// Fill out productLiqdiMOP
		/// </summary>
		/// <param name="strLiquidName">Actual Liquidname</param>
		/// <param name="strFullingType">Fillingtype of Product</param>
		public void SelectTableProductLiquidMOP(ComboBox cboControl, 
			SortedList alList, 
			ref ArrayList alMOPTemperatureList, 
			int iLiquidIndex, 
			string strFullingType, 
			string strLiquidName
			)
		{	
			// reset controls
			cboControl.Items.Clear();
			// Fills the combo box with the liquid's MOP choices and alMOPTemperatureList with one
			// temperature range per choice, in the same order. The liquid's row in the MOP table
			// supplies the ranges, GetMOPFromTable supplies the distinct MOP values of the
			// matching products, and fillTempValues pairs them. With no products the combo shows
			// only '-'. With products but no MOP row the range list is empty, so the index lookup
			// throws and the catch shows it.
			alMOPTemperatureList.Clear();

			SQLiteCommand sqlCommand = null;
			SQLiteDataReader sqlReader = null;
			
			try
			{
				string strSql = m_cdcConstants.SelectAllFrom(sTABLES.PRODUCTLIQUIDMOP) +
					" where " + ((SDBItems)m_slLiquidMOP[m_slLiquidMOP.GetKey(sINDEX.PRODUCTLIQUIDMOP_LIQUID_ID)]).strItemName + "=" + iLiquidIndex;

				sqlCommand = new SQLiteCommand(strSql, m_sqlConnection);
				sqlReader = sqlCommand.ExecuteReader();
				
				// get all MOP values
				ArrayList arrMopValues = new ArrayList();
				GetMOPFromTable(ref arrMopValues, strLiquidName, strFullingType);
              
				// get the column names and temperature ranges of the MOPs
				ArrayList arrMopNames = new ArrayList();
				ArrayList arrMopRanges = new ArrayList();
				
				if(sqlReader.Read())
				{
					// Starts at 1 to skip the liquid-id column. arrMopRanges[0] therefore holds
					// column 1 of the MOP table, and each index in fillTempValues is one below its
					// column.
					for(int i =1; i<sqlReader.FieldCount; i++)
					{
						arrMopNames.Add(sqlReader.GetName(i));		
						arrMopRanges.Add(sqlReader.GetValue(i));			
					}
				}


				// fill temperature lists
				fillTempValues(ref alMOPTemperatureList, 
					arrMopNames, 
					arrMopRanges, 
					ref arrMopValues, 
					cboControl, 
					strFullingType
					);

			}
			catch(Exception excp)
			{
				MessageBox.Show(excp.Message, excp.Source);
			}
			finally
			{
				if(sqlCommand != null)
					sqlCommand.Dispose();

				if(sqlReader != null)
					sqlReader.Close();
			}
		}

		/// <summary>
		/// arrMopRanges holds the temperature ranges of the liquid's MOP columns and arrMopValues
		/// the MOP values of the products. The branches below depend on the order of the tests.
		/// "-55" is tested before "-5", and "+15" before "+5" would never
		/// be reached, because "+15" contains "+1" and not "+5", so the more specific token has to
		/// come first.
		/// </summary>
		private void fillTempValues(
			ref ArrayList alMOPTemperatureList, 
			ArrayList arrMopNames, 
			ArrayList arrMopRanges, 
			ref ArrayList arrMopValues, 
			ComboBox cboControl, 
			string strFullingType)
		{
			// With no MOP values, the combo shows only '-' and the temperature list stays empty.
			// Otherwise each value adds exactly one temperature entry and one combo item, so both
			// stay parallel by index. The first test excludes only an A at position 0, the other
			// plain tests require no A at all, and the later group requires one. 'MOP -10C'
			// reaches the -10 test and takes arrMopRanges[9]; 'MOP A-25C' fails every A-free test
			// and takes arrMopRanges[17]. A value that matches nothing gets '0'.
			if(arrMopValues.Count == 0)
			{
				cboControl.Items.Add("-");
				return;
			}

			for(int i=0; i<arrMopValues.Count; i++)
			{
				bool bFlag = false;
				string strTemp = (string)arrMopValues[i];
				//Advanced for G
				if(strTemp.IndexOf("-55") != -1 && strTemp.IndexOf("A") != 0)
				{							
					alMOPTemperatureList.Add((string)arrMopRanges[0]);
				}
				else if(strTemp.IndexOf("-45") != -1 && strTemp.IndexOf("A") == -1)
				{							
					alMOPTemperatureList.Add((string)arrMopRanges[1]);
				}
				else if(strTemp.IndexOf("-40") != -1 && strTemp.IndexOf("A") == -1)
				{							
					alMOPTemperatureList.Add((string)arrMopRanges[2]);
				}
				else if(strTemp.IndexOf("-35") != -1 && strTemp.IndexOf("A") == -1)
				{							
					alMOPTemperatureList.Add((string)arrMopRanges[3]);
				}
				else if(strTemp.IndexOf("-30") != -1 && strTemp.IndexOf("A") == -1)
				{							
					alMOPTemperatureList.Add((string)arrMopRanges[4]);
				}
				else if(strTemp.IndexOf("-25") != -1 && strTemp.IndexOf("A") == -1)
				{							
					alMOPTemperatureList.Add((string)arrMopRanges[5]);
				}
				else if(strTemp.IndexOf("-20") != -1 && strTemp.IndexOf("A") == -1)
				{							
					alMOPTemperatureList.Add((string)arrMopRanges[6]);
				}
				else if(strTemp.IndexOf("-18") != -1 && strTemp.IndexOf("A") == -1)
				{							
					alMOPTemperatureList.Add((string)arrMopRanges[7]);
				}
				else if(strTemp.IndexOf("-15") != -1 && strTemp.IndexOf("A") == -1)
				{							
					alMOPTemperatureList.Add((string)arrMopRanges[8]);
				}
				else if(strTemp.IndexOf("-10") != -1 && strTemp.IndexOf("A") == -1)
				{							
					alMOPTemperatureList.Add((string)arrMopRanges[9]);
				}
				else if(strTemp.IndexOf("-5") != -1 && strTemp.IndexOf("A") == -1)
				{							
					alMOPTemperatureList.Add((string)arrMopRanges[10]);
				}
				else if(strTemp.IndexOf("+0") != -1 && strTemp.IndexOf("A") == -1)
				{							
					alMOPTemperatureList.Add((string)arrMopRanges[11]);
				}
				else if(strTemp.IndexOf("+5") != -1 && strTemp.IndexOf("A") == -1)
				{							
					alMOPTemperatureList.Add((string)arrMopRanges[12]);
				}
				else if(strTemp.IndexOf("+10") != -1 && strTemp.IndexOf("A") == -1)
				{							
					alMOPTemperatureList.Add((string)arrMopRanges[13]);
				}
				else if(strTemp.IndexOf("+15") != -1 && strTemp.IndexOf("A") == -1)
				{							
					alMOPTemperatureList.Add((string)arrMopRanges[14]);
				}
				else if(strTemp.IndexOf("+20") != -1 && strTemp.IndexOf("A") == -1)
				{							
					alMOPTemperatureList.Add((string)arrMopRanges[15]);
				}
				else if(strTemp == "0")
				{							
					// A value of exactly 0 takes index 22 for charge type F and index 16
					// otherwise; the combo then shows the without-MOP text instead of 0.
					if(strFullingType == "F")
						alMOPTemperatureList.Add((string)arrMopRanges[22]);
					else
						alMOPTemperatureList.Add((string)arrMopRanges[16]);

					bFlag = true;
				}

				//Advanced for L
				else if(strTemp.IndexOf("-25") != -1 && strTemp.IndexOf("A") != -1 )
				{							
					alMOPTemperatureList.Add((string)arrMopRanges[17]);
				}
				else if(strTemp.IndexOf("-18") != -1 && strTemp.IndexOf("A") != -1)
				{							
					alMOPTemperatureList.Add((string)arrMopRanges[18]);
				}
				else if(strTemp.IndexOf("-10") != -1 && strTemp.IndexOf("A") != -1)
				{							
					alMOPTemperatureList.Add((string)arrMopRanges[19]);
				}
				else if(strTemp.IndexOf("+0") != -1 && strTemp.IndexOf("A") != -1)
				{							
					alMOPTemperatureList.Add((string)arrMopRanges[20]);
				}
				else if(strTemp.IndexOf("+15") != -1 && strTemp.IndexOf("A") != -1)
				{							
					alMOPTemperatureList.Add((string)arrMopRanges[21]);
				}
				else
				{
					alMOPTemperatureList.Add("0");
				}

				//Ordering preparation for connection of both liquid tables
				arrMopValues[i] = arrMopValues[i].ToString().Replace("MOP ", "");
				arrMopValues[i] = arrMopValues[i].ToString().Replace("C", "");
				arrMopValues[i] = arrMopValues[i].ToString().Replace(" ", "");

				if(bFlag)
					cboControl.Items.Add(m_cuUtility.GetWithoutMOPName());
				else
					cboControl.Items.Add(arrMopValues[i].ToString());
			}
		}
		
		/// <summary>
		///	MOPWerte aus Tabelle raushohlen
		/// </summary>
		private void GetMOPFromTable(ref ArrayList alTargetMOPList, string strLiquidName, string strChargeType)
		{
			// Collects the distinct MOP values of products for a liquid and charge type. The
			// liquid matches when refrigerant equals it, holds it as first, middle or last item of
			// a comma list, or holds the all-liquids value. Errors are shown, and the list keeps
			// what was read before the error.
			SQLiteCommand sqlCommand = null;
			SQLiteDataReader sqlReader = null;
			
			alTargetMOPList.Clear();

			try
			{
				string strChargeTypeString;


				// von charge type abgascht
				if(strChargeType == "G")
					strChargeTypeString = m_cdcConstants.LikeVarchar(strChargeType  + "%");
				else
					strChargeTypeString = m_cdcConstants.Equals(strChargeType);

				// all overrides the earlier choice with LIKE '%'. G has become a prefix match, and
				// any other type must be equal.
				if(strChargeType == "all")
					strChargeTypeString = m_cdcConstants.LikeVarchar("%");




				string strSql = 
					"select " + CDatabaseConstants.DISTINCT + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_MOP)]).strItemName + 
					" from " + sTABLES.PRODUCTDATA +
					" where " + m_cdcConstants.Branches((
					((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_REFRIGERANT)]).strItemName + 
					m_cdcConstants.LikeVarchar(strLiquidName) + 
					" or " + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_REFRIGERANT)]).strItemName + 
					m_cdcConstants.LikeVarcharCommaStart(strLiquidName) + 
					" or " + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_REFRIGERANT)]).strItemName + 
					m_cdcConstants.LikeVarcharCommaEnd(strLiquidName) + 
					" or " + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_REFRIGERANT)]).strItemName + 
					m_cdcConstants.LikeVarcharCommaBoth(strLiquidName) + 
					" or " + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_REFRIGERANT)]).strItemName + 
					m_cdcConstants.LikeVarchar(CDatabaseConstants.ALLE_LIQUIDES))) + 
					" and " + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_CHARGE_TYPE)]).strItemName + strChargeTypeString;

				sqlCommand = new SQLiteCommand(strSql, m_sqlConnection);
				sqlReader = sqlCommand.ExecuteReader();
				
				while(sqlReader.Read())
				{	
					alTargetMOPList.Add(sqlReader[0].ToString());
				}
			}
			catch(Exception excp)
			{
				MessageBox.Show(excp.Message, excp.Source);
			}
			finally
			{
				if(sqlCommand != null)
					sqlCommand.Dispose();
				if(sqlReader != null)
					sqlReader.Close();
			}
		}

		/// <summary>
		/// Returns true at once for a without-MOP value or the type all. Otherwise spaces are
		/// removed and '-+' or '+-' become _, the one-character wildcard of LIKE, so '+ -10' turns
		/// into _10 and the pattern like 'MOP _10_'. The result is true when some product with such
		/// a MOP has a refrigerant ending with the liquid name.
		/// </summary>
		private bool IsEnabledForAllFulling(string strMOPValue, string strType, string strLiquidName)
		{
			bool bAll = false;

			SQLiteCommand sqlCommand = null;
			SQLiteDataReader sqlReader = null;
			
			// if no is defined... all filling types are allowed
			if(m_cuUtility.IsWithoutMOP(strMOPValue) || strType == "all")
				return true;

			// Correction
			strMOPValue = strMOPValue.Replace(" ", "");
			strMOPValue = strMOPValue.Replace("-+", "_");
			strMOPValue = strMOPValue.Replace("+-", "_");

			try
			{
				string strSql = 
					"select " + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_MOP)]).strItemName +  
					" from " + sTABLES.PRODUCTDATA +
					" where " + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_MOP)]).strItemName + 
					m_cdcConstants.MOPAll(strMOPValue) + 
					" and " + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_REFRIGERANT)]).strItemName + m_cdcConstants.LikeVarcharAll(strLiquidName);

				sqlCommand = new SQLiteCommand(strSql, m_sqlConnection);
				sqlReader = sqlCommand.ExecuteReader();

				if(sqlReader.Read())
				{
					bAll = true;
				}
			}
			catch(Exception excp)
			{
				MessageBox.Show(excp.Message, excp.Source);
			}
			finally
			{
				if(sqlCommand != null)
					sqlCommand.Dispose();
				
				if(sqlReader != null)
					sqlReader.Close();
			}

			return bAll;

		}


		public void SelectTableNewProductLiquid(int iInternal, 
			ArrayList alList, 
			int iMittel, 
			ref string strFileName,
			ref string strFileName2,
			ref string strFileName3,
			ref float fTcn,
			ref float fT0n_Dp,
			ref float fT0n_Dt,
			ref float fTStat,
			ref float tDyn,
			ref float fTu,
			ref int iDpFunCounting,
			ref int iDpFuCounting,
			ref int iNumKmDruck,
			ref int iNumKvRov,
			ref int iNumKmRol,
			ref int iDataUnits
			)
		{	
			// Selects positions 3 to 17 of the liquid row, so reader column n is position n+3, and
			// puts every value of every matching row into alList as text. Only the first row's 15
			// values are converted. By that order, alList[7] is the TUN column going into fTu,
			// [13] TC_DYN into tDyn and [14] KG_M3 into iDataUnits. When no row matches or the
			// query fails, the ref values keep what the caller passed.
			alList.Clear();

			string strSql = 
				"select " + ((SDBItems)m_slProductLiquid[m_slProductLiquid.GetKey(sINDEX.PRODUCTLIQUID_FILENAME)]).strItemName + 
				"," +  ((SDBItems)m_slProductLiquid[m_slProductLiquid.GetKey(sINDEX.PRODUCTLIQUID_FILENAME2)]).strItemName + 
				"," +  ((SDBItems)m_slProductLiquid[m_slProductLiquid.GetKey(sINDEX.PRODUCTLIQUID_FILENAME3)]).strItemName + 
 
				"," +  ((SDBItems)m_slProductLiquid[m_slProductLiquid.GetKey(sINDEX.PRODUCTLIQUID_NEW_LIQUID_TCN_DP)]).strItemName + 
				"," +  ((SDBItems)m_slProductLiquid[m_slProductLiquid.GetKey(sINDEX.PRODUCTLIQUID_NEW_LIQUID_T0N_DP)]).strItemName + 
				"," +  ((SDBItems)m_slProductLiquid[m_slProductLiquid.GetKey(sINDEX.PRODUCTLIQUID_NEW_LIQUID_T0N_DH)]).strItemName + 
				"," +  ((SDBItems)m_slProductLiquid[m_slProductLiquid.GetKey(sINDEX.PRODUCTLIQUID_NEW_LIQUID_STAT)]).strItemName + 
				"," +  ((SDBItems)m_slProductLiquid[m_slProductLiquid.GetKey(sINDEX.PRODUCTLIQUID_NEW_LIQUID_TUN)]).strItemName + 
				"," +  ((SDBItems)m_slProductLiquid[m_slProductLiquid.GetKey(sINDEX.PRODUCTLIQUID_NEW_LIQUID_DP_FUN_COUNTING)]).strItemName + 
				"," +  ((SDBItems)m_slProductLiquid[m_slProductLiquid.GetKey(sINDEX.PRODUCTLIQUID_NEW_LIQUID_DP_FU_COUNTING)]).strItemName + 
				"," +  ((SDBItems)m_slProductLiquid[m_slProductLiquid.GetKey(sINDEX.PRODUCTLIQUID_NEW_LIQUID_NUM_KM_DRUCK)]).strItemName + 
				"," +  ((SDBItems)m_slProductLiquid[m_slProductLiquid.GetKey(sINDEX.PRODUCTLIQUID_NEW_LIQUID_NUM_KM_ROV)]).strItemName + 
				"," +  ((SDBItems)m_slProductLiquid[m_slProductLiquid.GetKey(sINDEX.PRODUCTLIQUID_NEW_LIQUID_NUM_KM_ROL)]).strItemName + 
				"," +  ((SDBItems)m_slProductLiquid[m_slProductLiquid.GetKey(sINDEX.PRODUCTLIQUID_NEW_LIQUID_TC_DYN)]).strItemName + 
				"," +  ((SDBItems)m_slProductLiquid[m_slProductLiquid.GetKey(sINDEX.PRODUCTLIQUID_KG_M3)]).strItemName + 

				" from " + sTABLES.PRODUCTLIQUID +
				" where " + ((SDBItems)m_slProductLiquid[m_slProductLiquid.GetKey(sINDEX.PRODUCTLIQUID_LIQUID_ID)]).strItemName + 
				"=" + iMittel;
			// EXTERNAL adds the flag column equal to iInternal's value; other values leave the id
			// as the only filter.
			switch(iInternal)
			{					
				//only for new liquids
				case CUtility.sVERSION_TYPE.EXTERNAL:
				{
					strSql = strSql + " and " + ((SDBItems)m_slProductLiquid[m_slProductLiquid.GetKey(sINDEX.PRODUCTLIQUID_FLAG)]).strItemName + "=" + iInternal;
					break;
				}

				case CUtility.sVERSION_TYPE.INTERNAL:
				default:
				{						
					break;
				}
			}
			// Oeffnung, Abfrage und Schlieszung
			int j = 0;
			try
			{							
				SQLiteCommand sqlCommand = new SQLiteCommand(strSql, m_sqlConnection);
				SQLiteDataReader sqlReader = sqlCommand.ExecuteReader();
			
				while(sqlReader.Read()) 
				{	
					j++;
					for(int i = 0; i<sqlReader.FieldCount; i++)
					{
						alList.Add(sqlReader.GetValue(i).ToString());				
					}
				}
				sqlReader.Close();
				sqlCommand.Dispose();
			}
			catch(Exception excp)
			{
			}
		
			// These conversions run outside the try and use the current culture, so a non-numeric
			// cell throws to the caller.
			if(j > 0)
			{
				strFileName =  (string)alList[0];
				strFileName2 =  (string)alList[1];
				strFileName3 =  (string)alList[2];
				fTcn = (float)Convert.ToDouble(alList[3]);
				fT0n_Dp = (float)Convert.ToDouble(alList[4]);
				fT0n_Dt =(float)Convert.ToDouble(alList[5]);
				fTStat = (float)Convert.ToDouble(alList[6]);
				fTu = (float)Convert.ToDouble(alList[7]);
				iDpFunCounting = Convert.ToInt32(alList[8]);
				iDpFuCounting = Convert.ToInt32(alList[9]);
				iNumKmDruck = Convert.ToInt32(alList[10]);
				iNumKvRov = Convert.ToInt32(alList[11]);
				iNumKmRol = Convert.ToInt32(alList[12]);
				tDyn = (float)Convert.ToDouble(alList[13]);

				iDataUnits = Convert.ToInt32(alList[14]);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="dtTable">Package bereit, wo alle Daten geschrieben werden</param>
		/// <param name="strSpannung">Aus der Spannungstabelle</param>
		/// <param name="strVentilArt">Aus der Ventiltabelle</param>
		/// <param name="strLanguage">Landessprache</param>
		public void SelectTableProductDataMag(
			DataTable dtTable, string strSpannung, string strVentilArt, string strLanguage, 			
			float fMinKv, float fSearched, float fMaxServoKv, 
			ref bool bWasHit)
		{
			// Fills dtTable with magnet valves, meaning types starting with M, in the given
			// language. inletCon must end with strVentilArt, or anything when it is empty, and
			// voltage must start with strSpannung or be 0. The query runs twice: the first pass
			// finds the kv values around fSearched, the second keeps valves within those bounds
			// and adds their coil accessories. bWasHit says only that the query returned rows,
			// even if the second pass keeps none.
			dtTable.Rows.Clear();

			string strVentilartCondition = m_cdcConstants.LikeVarcharAll(strVentilArt ) + " and ";
			
			if(strVentilArt == "")
				strVentilartCondition = " like '%' and ";

			// SQL string
			string strSql = 
				//Die Tabelle Data - dt	
				"select  dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_ORDERNO)]).strItemName + 
				", dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_TYPE)]).strItemName + 
				", dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_VOLTAGE)]).strItemName + 
				", dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_KVVALUE)]).strItemName + 
				", dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_INLETCON)]).strItemName + 
				", dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_OUTLETCON)]).strItemName + 				
				//Die Tabelle Language - dl
				", dl." + ((SDBItems)m_slProductLanguage[m_slProductLanguage.GetKey(sINDEX.PRODUCTLANGUAGE_COMMENT)]).strItemName +
				//Die Tabelle Data - dt	
				", dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_COIL_TYPE)]).strItemName +

				//* Mit Landsaprache Verbindung zwischen dt und dl
				" from productData dt , productLanguage dl " + 
				" where " + 
				//der Ventilart
				" dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_INLETCON)]).strItemName  + strVentilartCondition +  
				m_cdcConstants.Branches(
				//Alle Spannungsmodelle
				m_cdcConstants.Branches(" dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_VOLTAGE)]).strItemName  
				+ m_cdcConstants.LikeVarcharNew(strSpannung) 

				+ " or  dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_VOLTAGE)]).strItemName  
				+ m_cdcConstants.Equals("0")) 

				//Alle Magnet Ventilen	
				+ " and  dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_TYPE)]).strItemName 
				+ " like 'M%' and dl." + ((SDBItems)m_slProductLanguage[m_slProductLanguage.GetKey(sINDEX.PRODUCTLANGUAGE_LANG_ID)]).strItemName + m_cdcConstants.EqualsAnd(strLanguage) 
				//Aus dt kann dt verbunden werden
				+ " dt." + ((SDBItems)m_slProductLanguage[m_slProductLanguage.GetKey(sINDEX.PRODUCTLANGUAGE_ORDERNO)]).strItemName + "= dl." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_ORDERNO)]).strItemName); 

			// Bracket around fSearched, narrowed in the first pass. A kv inside the bracket and
			// above fSearched lowers fNextMagKv; one at or below it raises fPrevMagKv. With kv
			// 2.0, 0.5, 1.2 and fSearched 1.0, 2.0 sets next, 0.5 sets prev and 1.2 lowers next,
			// ending at 0.5 and 1.2 whatever the row order.
			float fPrevMagKv = 0;
			float fNextMagKv = 1000;

			// get biggest mag valve for the case, that no mag valve was found
			SQLiteCommand sqlCommand = null;
			SQLiteDataReader sqlReader = null;

			try
			{
				sqlCommand = new SQLiteCommand(strSql, m_sqlConnection);
				sqlReader = sqlCommand.ExecuteReader();				
				bool bFloat = false;
				bWasHit = false;

				while(sqlReader.Read())
				{	
					bWasHit = true;
					DataRow drRow = dtTable.NewRow();
					
					// Reader columns are 0 orderNo, 1 type, 2 voltage, 3 kvValue, 4 inletCon, 5
					// outletCon, 6 comment, 7 coilType.
					float fValue = m_cuUtility.ConvertToFloat(sqlReader.GetValue(3).ToString(), ref bFloat);

					if(fPrevMagKv <= fValue && fNextMagKv >= fValue)
					{
						if(fValue > fSearched)
							fNextMagKv = fValue;
						else
							fPrevMagKv = fValue;
					}
				}
				sqlReader.Close();
				// Read out Mag Ventile

				sqlReader = sqlCommand.ExecuteReader();
				
				// Second pass over the same command, now keeping only rows that fit the bracket.
				while(sqlReader.Read())
				{	
					DataRow drRow = dtTable.NewRow();

					float fValue = m_cuUtility.ConvertToFloat(sqlReader.GetValue(3).ToString(), ref bFloat);
					string strOrificeSize = sqlReader.GetValue(1).ToString();
					string strVoltage = sqlReader.GetValue(0).ToString();

					// Type MS must lie within 0.01 of the bracket on both sides and not above
					// fMaxServoKv + 0.01. Other types only need a kv above fPrevMagKv - 0.01 and
					// above fMinKv. With bracket 0.5 to 1.2, an MS valve with kv 2.0 is dropped,
					// while another type with kv 2.0 and fMinKv 0.3 is kept.
					if(
						((strOrificeSize == "MS") && (fPrevMagKv - 0.01 < fValue) &&	(fNextMagKv + 0.01 > fValue) && (fMaxServoKv + 0.01 >= fValue)) ||
						((strOrificeSize != "MS") && (fPrevMagKv - 0.01 < fValue) && (fMinKv < fValue))	
						)
					{	
						// Grid column i takes reader column i-1, leaving column 0 for the row type
						// and the last column for the hidden flag. A cell of 0 shows as a space,
						// and the kv in column 4 gets a dot decimal separator.
						for(int i=1; i<drRow.ItemArray.Length - 1 && i<=sqlReader.FieldCount; i++)
						{
							if(sqlReader.GetValue(i-1).ToString() != "0")
							{
								drRow[i] = sqlReader.GetValue(i-1).ToString();
								if(i == 4)
									drRow[i] = drRow[i].ToString().Replace(",", ".");
							}
							else
								drRow[i] = " ";
						}

						// For Show
						drRow[0] = m_cuUtility.GetToolTips(0);

						// Not used here
						drRow[drRow.ItemArray.Length-1] = Boolean.FalseString;
					

						// append to data grid
						dtTable.Rows.Add(drRow);

						// A valve whose voltage is 0 gets coil accessory rows. Each
						// comma-separated type in coilType, reader column 7, is looked up with the
						// searched voltage prefix and language.
						if(sqlReader.GetValue(2).Equals("0"))
						{
							// Add accessoire for mag valve
							strSql = 
								"select  dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_ORDERNO)]).strItemName + 
								", dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_TYPE)]).strItemName + 
								", dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_VOLTAGE)]).strItemName + 
								", dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_KVVALUE)]).strItemName + 
								", dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_INLETCON)]).strItemName + 
								", dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_OUTLETCON)]).strItemName + 
								", dl." + ((SDBItems)m_slProductLanguage[m_slProductLanguage.GetKey(sINDEX.PRODUCTLANGUAGE_COMMENT)]).strItemName +
								" from productData dt ,productLanguage dl " ;

							if(!sqlReader.GetValue(7).ToString().Equals("0"))
							{

								string[] parts_eletricConnector = sqlReader.GetValue(7).ToString().Split(',');
								
								for(int i=0;i<parts_eletricConnector.Length;i++)
								{
									string strAccessorySql = strSql + 
										" where  dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_TYPE)]).strItemName + 
										m_cdcConstants.EqualsAnd(parts_eletricConnector[i]) +
										" dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_VOLTAGE)]).strItemName + 
										m_cdcConstants.SelectLikeAnd(strSpannung) + 
										" dl." + ((SDBItems)m_slProductLanguage[m_slProductLanguage.GetKey(sINDEX.PRODUCTLANGUAGE_LANG_ID)]).strItemName + 
										m_cdcConstants.EqualsAnd(strLanguage) + 
										" dl." + ((SDBItems)m_slProductLanguage[m_slProductLanguage.GetKey(sINDEX.PRODUCTLANGUAGE_ORDERNO)]).strItemName + 
										"= dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_ORDERNO)]).strItemName;
								
									SQLiteCommand sqlCommand2 = null;

									try
									{
										sqlCommand2 = new SQLiteCommand(strAccessorySql, m_sqlConnection);
										// A valve for whose coil types AddRow finds no accessory at
										// all is removed: after the last type, the valve row is then
										// still the last row.
										if(!AddRow(dtTable, "", sqlCommand2.ExecuteReader(), 0, m_cuUtility.GetToolTips(3),false, "")
											&& i == parts_eletricConnector.Length-1 && dtTable.Rows[dtTable.Rows.Count-1] == drRow)
											dtTable.Rows.Remove(drRow);
									}
									catch(Exception excp2)
									{
										sqlCommand2.Dispose();
										sqlReader.Close();
										break;

									}
									finally
									{
										sqlCommand2.Dispose();
									}
								}
							}
						}
					}
				}
				
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message, e.Source);
			}
			finally
			{
				if(sqlReader != null)
					sqlReader.Close();

				if(sqlCommand != null)
					sqlCommand.Dispose();
			}
		}

		/// <summary>
		/// An empty MOP selects products whose MOP is 0. % asks CreateSonderMOPCondition for a full
		/// condition that already names the column, which is why SelectTableProductData adds the
		/// column name only in the other cases. Any other value goes through MOPAll, e.g. -10 gives
		/// like 'MOP -10_'.
		/// </summary>
		private string CreateProductDataMOPCondition(string strMOP)
		{
			string strMOPCondition = m_cdcConstants.MOPAll(strMOP);
		
			if(strMOP == "")
			{
				strMOPCondition = m_cdcConstants.EqualsEnd("0"); 
			}
			else if(strMOP == "%")
			{
				CreateSonderMOPCondition(ref strMOPCondition, " dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_MOP)]).strItemName);
			}
			return strMOPCondition;
		}


		/// <summary>
		/// Prefix match with a trailing and: T gives like 'T%' and. An empty value accepts any
		/// type.
		/// </summary>
		private string CreateProductDataValveCondition(string strValveType)
		{
			string strReturn = m_cdcConstants.SelectLikeAnd(strValveType);
			if(strValveType == "")
				strReturn =  " like '%' and ";

			return strReturn;
		}

		private string CreateProductdataPressureCondition(string strPressure)
		{

			string strCondition = " like '%' ";

			if(strPressure == "I")
				strCondition = " = '0'";
			else if(strPressure == "O")
				strCondition = " <> '0' ";

			return strCondition;

		}

		/// <summary>
		/// Suffix match on the connection columns; an empty value matches any.
		/// </summary>
		private string CreateProductDataVentileArtCondition(string strVentilArt)
		{

			string strReturn = m_cdcConstants.LikeVarcharAll(strVentilArt);

			if(strVentilArt == "")
				strReturn =  m_cdcConstants.SelectAllWithoutEnd();
			
			return strReturn;
		}

		/// <summary>
		/// Exact construction, or any construction when empty.
		/// </summary>
		private string CreateProductDataConstructionCondition(string strConstruction)
		{

			string strReturn = m_cdcConstants.Equals(strConstruction);

			if(strConstruction == "")
				strReturn =  m_cdcConstants.LikeVarchar("%");
			
			return strReturn;
		}


		/// <summary>
		/// These 13 columns, in this order, are reader positions 0 to 12 for
		/// SelectTableProductData, OrificeSizeFaild, InletOutletConFaild and AddRow: 0 orderNo, 1
		/// type, 2 chargeType, 3 mop, 4 orificeSize, 5 staticSuperheat, 6 inletCon, 7 outletCon, 8
		/// comment, 9 evapTempRange, 10 orificeType, 11 baseType, 12 construction. Changing the
		/// order shifts every GetValue index in those methods.
		/// </summary>
		private string CreateProductDataColumnSelect()
		{
			string strSql = 
				//Die Tabelle Data - dt	
				"select  dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_ORDERNO)]).strItemName + 
				", dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_TYPE)]).strItemName + 
				", dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_CHARGE_TYPE)]).strItemName + 
				", dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_MOP)]).strItemName +
				", dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_ORIFICE_SIZE)]).strItemName + 	
				", dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_STATIC_SUPERHEAT)]).strItemName + 
				", dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_INLETCON)]).strItemName + 
				", dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_OUTLETCON)]).strItemName + 
				//Die Tabelle Language - dl
				", dl." + ((SDBItems)m_slProductLanguage[m_slProductLanguage.GetKey(sINDEX.PRODUCTLANGUAGE_COMMENT)]).strItemName +
				//Die Tabelle Data - dt	
				", dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_EVAPTEMPRANGE)]).strItemName +
				", dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_ORIFICE_TYPE)]).strItemName +
				", dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_BASE_TYPE)]).strItemName +
				", dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_CONSTRUCTION)]).strItemName;
			return strSql;
		}

		/// <summary>
		/// Fills dtTable with the valves matching the filters, each followed by its orifice and
		/// base accessory rows. The main query adds pressureEqualiserCon as column 13. A valve row
		/// stays only if its temperature range holds the searched value or
		/// bSelectWithoutTemperature is set. A valve that needs accessories stays only when they
		/// are found and fit; otherwise it and its accessory rows are removed again.
		/// </summary>
		public void SelectTableProductData(DataTable dtTable, 
			ref bool bWasHit,
			string strLanguage,
			string strSizeMin,
			string strSizeMax,
			string strLiquid,
			int iLiquidIndex,
			string strChargeType,
			string strMOP,
			string strConstruction,
			string strTypeName,
			string strValveType,
			string strPressure,
			string strVentilArt,
			string strTemperature,
			bool bSelectWithoutTemperature
			)
		{
			string strMOPCondition = CreateProductDataMOPCondition(strMOP);
			string strValveTypeCondition = CreateProductDataValveCondition(strValveType);
			// The main query does not filter on O, because a valve without an equaliser connection
			// can still stay when its base step runs; O is checked per row below.
			string strPressureCondition = CreateProductdataPressureCondition(strPressure == "O" ? "" : strPressure);
			string strVentilArtCondition = CreateProductDataVentileArtCondition(strVentilArt);
			string strConstructionCondition = CreateProductDataConstructionCondition(strConstruction);
			string strChargeTypeString =  m_cdcConstants.SelectLikeAnd(strChargeType);

			// Auto and ordinary values both become prefix matches followed by and; all matches any
			// value.
			if(strChargeType == "Auto")
			{
				strChargeTypeString =  m_cdcConstants.LikeVarchar(strChargeType  + "%") + " and ";
			}
			else if(strChargeType == "all")
				strChargeTypeString =  " like '%' and ";

			// SQL string
			string strSql = 
				// column select
				CreateProductDataColumnSelect() +
				//Die Tabelle Data - dt	
				", dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_PRESSURE_EQUALISER_CON)]).strItemName +
				//Die Tabelle Data - dl
				" from productData dt ,productLanguage dl " + 
				" where " +
				//of orificesize 
				m_cdcConstants.Branches(
					m_cdcConstants.Branches(
						m_cdcConstants.Branches(
							m_cdcConstants.Branches(
								" dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_ORIFICE_SIZE)]).strItemName + ">=@sizeMin" +  
								" and  dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_ORIFICE_SIZE)]).strItemName + "<=@sizeMax") +  
							" or  dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_ORIFICE_SIZE)]).strItemName  + m_cdcConstants.Equals("0")) + 
						" and  dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_PRESSURE_EQUALISER_CON)]).strItemName + strPressureCondition)) + 

				//of liquid 
				" and " + m_cdcConstants.Branches( 
					" dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_REFRIGERANT)]).strItemName + m_cdcConstants.LikeVarcharBothSides(strLiquid) +
					" or  dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_REFRIGERANT)]).strItemName + " like '" + CDatabaseConstants.ALLE_LIQUIDES + "'" 
					) +
				//of charge type
				" and  dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_CHARGE_TYPE)]).strItemName + strChargeTypeString
				//of ventil type
				+ " dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_TYPE)]).strItemName  + strValveTypeCondition +  
				//into the language table
				" dl." + ((SDBItems)m_slProductLanguage[m_slProductLanguage.GetKey(sINDEX.PRODUCTLANGUAGE_LANG_ID)]).strItemName + m_cdcConstants.EqualsAnd(strLanguage) + 
				//connection between both tables
				" dl." + ((SDBItems)m_slProductLanguage[m_slProductLanguage.GetKey(sINDEX.PRODUCTLANGUAGE_ORDERNO)]).strItemName + "= dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_ORDERNO)]).strItemName; 
			
			// now all
			if(strMOP == "%")
				strSql = strSql + " and " + strMOPCondition;
			else
				strSql = strSql + " and  dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_MOP)]).strItemName + strMOPCondition;

			// valve art condition
			if(strVentilArt != "")
			{
				strSql = strSql + " and " +  // insert ventil type
					m_cdcConstants.Branches(
					m_cdcConstants.Branches(
					" dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_INLETCON)]).strItemName + strVentilArtCondition + 
					" and  dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_OUTLETCON)]).strItemName + strVentilArtCondition) + 
					" or " +  
					m_cdcConstants.Branches(
					" dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_INLETCON)]).strItemName + " = '0' and dt." +
					((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_OUTLETCON)]).strItemName + m_cdcConstants.Equals("0")));
			}
			else
			{
				strSql = strSql + " and " + 
				m_cdcConstants.Branches(
				" dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_INLETCON)]).strItemName + strVentilArtCondition + 
				" and  dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_OUTLETCON)]).strItemName + strVentilArtCondition); // select all
			}

			// Oeffnung, Abfrage und Schlieszung		
			float fTemperatureValue = 0f;
			SQLiteCommand sqlCommand = null;
			SQLiteDataReader sqlReader = null;

			try
			{
				sqlCommand = new SQLiteCommand(strSql, m_sqlConnection);
				// The size bounds are bound as text. SQLite applies the float column's numeric
				// affinity to them, so the range test is numeric. Rows with orifice size 0 pass
				// whatever the range.
				sqlCommand.Parameters.AddWithValue("@sizeMin", strSizeMin);
				sqlCommand.Parameters.AddWithValue("@sizeMax", strSizeMax);
				sqlReader = sqlCommand.ExecuteReader();
				bWasHit = false;

				//Tabelle mit der passenden Produkten im Zubehor oder Einzelprodukten 
				while(sqlReader.Read())
				{	
					bWasHit = true;
					DataRow drRow = dtTable.NewRow();
					// With the 14-column select, these are construction at 12 and
					// pressureEqualiserCon at 13.
					string strCon = sqlReader.GetValue(sqlReader.FieldCount - 2).ToString();
					string strPressureEqualiserCon = sqlReader.GetValue(sqlReader.FieldCount - 1).ToString().Trim();

					// Grid column i mostly takes reader column i-1. Column 3 instead shows the
					// charge type as MOP text, column 4 shows the MOP with C turned into °C, and
					// column 13 stays empty.
					for(int i=1; i<drRow.ItemArray.Length - 1 && i<sqlReader.FieldCount; i++)
					{
						switch(i)
						{
							// changed the order
							case 3:
						
								// Charge type GB shows GetGasBallastText and other types show
								// GetMOPName's text; an empty result shows the Auto text.
								string strMop = sqlReader.GetValue(2).ToString();
								if(strMop == CDatabaseConstants.GASBALLAST)
									strMop = m_cuUtility.GetGasBallastText();
								else
									strMop = m_cuUtility.GetMOPName(strMop);
								
								drRow[i] = strMop;

								if(drRow[i].ToString() == "")
									drRow[i] = m_cuUtility.GetMOPName("Auto");
								break;
							

							case 4:
								drRow[i] = sqlReader.GetValue(i-1).ToString();
								drRow[i] = drRow[i].ToString().Replace("C", "°C");
								if(sqlReader.GetValue(i-1).ToString() == "0")
									drRow[i] = " ";									
								break;

							// Column 13 is not shown.
							case 13:
								break;

							default:
								if(sqlReader.GetValue(i-1).ToString() != "0")
								{
									drRow[i] = sqlReader.GetValue(i-1).ToString();
									switch(i)
									{
										// Grid columns 5 and 6 hold orificeSize and
										// staticSuperheat here, and their commas become dots.
										case sINDEX.PRODUCTDATA_INLETCON:
										case sINDEX.PRODUCTDATA_OUTLETCON:
											drRow[i] = drRow[i].ToString().Replace(",", ".");
											break;
								
									}
								}
								else
									drRow[i] = " ";									
								break;
						} 	
					}
				
					// invisible row so dataset doesnt shift!
					drRow[drRow.ItemArray.Length-1] = Boolean.FalseString;

					// Pruefung ob die Samplegabe ok ist
					fTemperatureValue = GetTemperature(strTemperature, sqlReader.GetValue(1).ToString(), iLiquidIndex);

     				// Column 9 is evapTempRange and drRow[2] holds the type. For A types, the
     				// value compared is the one GetTemperature derived through GetLiquidPressure.
     				if(bSelectWithoutTemperature || IsPressureTemperatureValid(sqlReader.GetValue(9).ToString(), drRow[2].ToString(), fTemperatureValue))
					{
						// for all rows except magnetic covered
						drRow[0] = m_cuUtility.GetToolTips(0);

						// iDistance below is the index of this valve row, so removing from it to
						// the end drops the valve and every accessory row added after it.
						dtTable.Rows.Add(drRow);

						// Distance to add new kits
						int iDistance = dtTable.Rows.Count - 1;

						strSql = CreateProductDataColumnSelect() + " from productData dt ,productLanguage dl ";

						// Accessories are needed when the orifice size is 0 but orificeType lists
						// orifices, or when an inlet or outlet connection is 0 and baseType lists
						// bases. && binds tighter than ||, so the baseType test belongs only to
						// the second case.
						if((sqlReader.GetValue(4).ToString() == "0" && sqlReader.GetValue(10).ToString() != "0") 
							|| 
							(sqlReader.GetValue(7).ToString() == "0" || sqlReader.GetValue(6).ToString() == "0") &&
							sqlReader.GetValue(11).ToString() != "0")
						{
							
							// Conditions for a new row
							bool bAddRow = true;
							bool bAddRowAccesOrifice = true;	

							bool bInletOutletChecked = false;
							bool bOrificeChecked = false;
							bool bRemoveRow = false;
								
							if(sqlReader.GetValue(4).ToString() == "0" && sqlReader.GetValue(10).ToString() != "0")//B/O Orifice						
							{	
								bOrificeChecked = true;
								// Adds orifice rows within the size range. bAddRow stays true only
								// if at least one listed type produced a row.
								OrificeSizeFaild(ref bAddRow, 
									sqlReader.GetValue(10).ToString().Split(CDatabaseConstants.COMMASPLIT), 
									strSql, 
									dtTable, 
									strSizeMin, 
									strSizeMax, 
									strLanguage,
									strTypeName,
									fTemperatureValue
									);								
							}
						
							// no order size filled and outlet con...
							if(sqlReader.GetValue(7).ToString() == "0" || sqlReader.GetValue(6).ToString() == "0")
							{	
								bInletOutletChecked = true;
								// A failed orifice step, or a baseType of 0, marks the base step
								// as failed without running a query.
								if(sqlReader.GetValue(11).ToString() != "0" && bAddRow)
								{
									// For O, a valve with its own equaliser connection accepts
									// bases of any kind. A valve without one needs bases that have
									// a connection, through the <> '0' filter.
									strPressureCondition = CreateProductdataPressureCondition(strPressure == CDatabaseConstants.OUTLETCON && strPressureEqualiserCon != "0"
										? "": strPressure);

									InletOutletConFaild(
										ref bAddRowAccesOrifice, 
										sqlReader.GetValue(11).ToString().Split(CDatabaseConstants.COMMASPLIT), 
										strSql, 
										strPressureCondition, 
										dtTable, 
										strConstructionCondition, 
										strTypeName,
										strVentilArtCondition, 
										strLanguage, 
										fTemperatureValue,
										strConstruction
										);
								}
								else
									bAddRowAccesOrifice = false;
							} 
							
							// no add row
							if(bOrificeChecked && !bInletOutletChecked)
							{
								// When only orifices were checked, construction is compared on the
								// valve itself; bases check construction in AddRow.
								if(strCon != strConstruction && strConstruction != "")
								{
									bAddRow = false;
								}
							}

							// O asks for an equaliser connection, so a valve without one is
							// dropped unless the base step ran.
							if(strPressure == CDatabaseConstants.OUTLETCON && strPressureEqualiserCon == "0" && !bInletOutletChecked)
							{
								bRemoveRow = true;
							}

							// Row shuld be deleted and added last kits for all failed
							if(!bAddRow || !bAddRowAccesOrifice || bRemoveRow)
							{
								//Remove erroneous record
								if(dtTable.Rows.Count > 0)
								{										
								  // For example, a valve at index 4 with orifice rows 5 and 6 and
								  // no base found loses rows 6, 5 and 4.
								  int iSize = dtTable.Rows.Count;
								  int i=iSize-1;
								  while(i>=iDistance)
								  {
									dtTable.Rows.RemoveAt(i);
								  i=i-1;
								  }
								}
							} 
						}
						else
						{
							// if no construction value match!
							if((strCon != strConstruction && strConstruction != "") 
								|| (strPressure == CDatabaseConstants.OUTLETCON && strPressureEqualiserCon == "0"))
							{
								// No accessories are needed. The valve row just added is dropped
								// on a construction mismatch, or when O is asked and it has no
								// equaliser connection.
								dtTable.Rows.RemoveAt(dtTable.Rows.Count - 1);
							}
						}
					}
				}
			}
			catch(Exception excp1)
			{
				MessageBox.Show(excp1.Message + " " + excp1.StackTrace, excp1.Source);
			}
			finally
			{
				if(sqlReader != null)
					sqlReader.Close();
				
				if(sqlCommand != null)
					sqlCommand.Dispose();
			}
		}

		/// <summary>
		/// Converts the entered temperature. For types starting with A, the value goes with the
		/// liquid's first file name into GetLiquidPressure, and that result is returned instead,
		/// which fits the bar ranges IsPressureTemperatureValid reads for those types.
		/// </summary>
		private float GetTemperature(string strTemperature, string strType, int iLiquidIndex)
		{
			bool bFloat = true;
			float fTemperaturValue = m_cuUtility.ConvertToFloat(strTemperature, ref bFloat);

			if(strType.StartsWith(CDatabaseConstants.AUTOMATISH))
			{
				//get file name for p-t-formulation
				string strFileName = "";
				SelectProductLiquid(sINDEX.PRODUCTLIQUID_FILENAME, iLiquidIndex, ref strFileName);

				fTemperaturValue = m_cuUtility.GetLiquidPressure(1.0f, fTemperaturValue, strFileName);
			}
			return fTemperaturValue;
		}


		/// <summary>
		/// Looks up each base type of the valve with the pressure, construction, connection-suffix
		/// and language filters, and adds the rows found as base rows through AddRow. bAdded ends
		/// true if any type added a row. A failing query ends the loop and leaves bAdded as it was.
		/// </summary>
		private void InletOutletConFaild(ref bool bAdded, 
			string[] strInletOutletCon, 
			string strCommandText, 
			string strPressureCondition,
			DataTable dtTable,
			string strConstructionCondition,
			string strTypeName, 
			string strVentilArtCondition,
			string strLanguage,
			float fTemperature,
			string strConstruction
			) 
		{
			bAdded = false;
			try
			{
				for(int i=0; i < strInletOutletCon.Length; i++)
				{

					string strSql = strCommandText  + 
						" where  dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_TYPE)]).strItemName + 
						m_cdcConstants.EqualsAnd(strInletOutletCon[i])				
						+ " dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_PRESSURE_EQUALISER_CON)]).strItemName + strPressureCondition
						+ " and  dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_CONSTRUCTION)]).strItemName + strConstructionCondition
						+ " and " + m_cdcConstants.Branches( // insert ventil type
						" dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_INLETCON)]).strItemName + strVentilArtCondition + " and " + 
						" dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_OUTLETCON)]).strItemName + strVentilArtCondition)
						+ " and  dl." + ((SDBItems)m_slProductLanguage[m_slProductLanguage.GetKey(sINDEX.PRODUCTLANGUAGE_LANG_ID)]).strItemName + m_cdcConstants.EqualsAnd(strLanguage) + 
						" dl." + ((SDBItems)m_slProductLanguage[m_slProductLanguage.GetKey(sINDEX.PRODUCTLANGUAGE_ORDERNO)]).strItemName + 
						"= dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_ORDERNO)]).strItemName; 
					
					
			
					// Oeffnung, Abfrage und Schlieszung
					SQLiteCommand sqlCommand2 = null;

					try
					{
						sqlCommand2 = new SQLiteCommand(strSql, m_sqlConnection); 
						if(AddRow(dtTable, strTypeName,  sqlCommand2.ExecuteReader(),  fTemperature, m_cuUtility.GetToolTips(2), true, strConstruction))
							bAdded = true;
				
						sqlCommand2.Dispose();
					}
					catch(Exception excp2)
					{
						sqlCommand2.Dispose();
						return;
					}
					
				}
			}
			catch(Exception excp)
			{
				MessageBox.Show(excp.Message, excp.Source);
			}
		}

		/// <summary>
		/// For each orifice type of the valve, adds the orifice rows of that type in the searched
		/// language whose size is non-zero and within the searched range. bAdded tells whether any
		/// row was added.
		/// </summary>
		private void OrificeSizeFaild(ref bool bAdded, 
			string[] strOrficeSize, 
			string strCommandText,
			DataTable dtTable,
			string strSizeMin,
			string strSizeMax,
			string strLanguage,
			string strTypeName,
			float fTemperature
			) 
		{
			bAdded = false;

			try
			{
				for(int i=0; i<strOrficeSize.Length; i++)
				{
					string strSql = strCommandText + 
						" where  dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_TYPE)]).strItemName + m_cdcConstants.EqualsAnd(strOrficeSize[i]) + 
						" dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_ORIFICE_SIZE)]).strItemName + ">=@sizeMin" + " and " + 
						" dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_ORIFICE_SIZE)]).strItemName + "<=@sizeMax" +  
						" and  dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_ORIFICE_SIZE)]).strItemName + "<>0 and " + 
						" dl." + ((SDBItems)m_slProductLanguage[m_slProductLanguage.GetKey(sINDEX.PRODUCTLANGUAGE_LANG_ID)]).strItemName + 
						m_cdcConstants.EqualsAnd(strLanguage) + 
						" dl." + ((SDBItems)m_slProductLanguage[m_slProductLanguage.GetKey(sINDEX.PRODUCTLANGUAGE_ORDERNO)]).strItemName + 
						"= dt." + ((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_ORDERNO)]).strItemName;
					
					// Oeffnung, Abfrage und Schlieszung
					SQLiteCommand sqlCommand2 = null;

					try
					{
						sqlCommand2 = new SQLiteCommand(strSql, m_sqlConnection); 
						sqlCommand2.Parameters.AddWithValue("@sizeMin", strSizeMin);
						sqlCommand2.Parameters.AddWithValue("@sizeMax", strSizeMax);
						if(AddRow(dtTable, strTypeName, sqlCommand2.ExecuteReader(), fTemperature, m_cuUtility.GetToolTips(1), true, ""))
							bAdded = true;
					
						sqlCommand2.Dispose();
					}
					catch(Exception excp1)
					{
						sqlCommand2.Dispose();
						return;
					}

				}
			}
			catch(Exception excp)
			{
				MessageBox.Show(excp.Message, excp.Source);
			}
		}

		/// <summary>
		/// Builds one condition that excludes every default MOP value in both its A form and plain
		/// form and requires MOP &lt;&gt; '0'. With the list -10 and +5 the result is ( (col not
		/// like 'MOP A_-10%' and col not like 'MOP _-10%') and (the same for +5) and col &lt;&gt;
		/// '0' ), spacing aside. An empty list reports the missing-default error and leaves an
		/// empty condition.
		/// </summary>
		public void CreateSonderMOPCondition(ref string strCondition, string strMOPColumnName)
		{
			ArrayList arrDefaultMopList = m_clXML.GetDefaultTemperatureMOPValues();
			if (arrDefaultMopList.Count != 0)
			{
				string strMoreResult = "";

				for(int i=0; i<arrDefaultMopList.Count; i++)
				{
					strMoreResult = strMoreResult + m_cdcConstants.Branches(strMOPColumnName + m_cdcConstants.SonderMOPA(arrDefaultMopList[i].ToString()) + " and " + strMOPColumnName + 
						m_cdcConstants.SonderMOP(arrDefaultMopList[i].ToString())) + " and ";
				}
				strMoreResult = strMoreResult + strMOPColumnName + " <> '0'";
			
				strCondition =  m_cdcConstants.Branches(strMoreResult);
			}
			else
			{
				m_cuUtility.GetErrorMessage(m_cuUtility.GetXMLAttrib().m_strDatabaseError_DefaultTempNotDefined);
				strCondition = "";
			}
		}

		// retruns true if something was added
		private bool AddRow(DataTable dtTable, 
			string strTypeName, 
			SQLiteDataReader sqlReader, 
			float fTemperature, 
			string strRowType,
			bool bExp,
			string strConstruction
			)
		{
			// Reads every row of sqlReader into dtTable, with strRowType in column 0 and the
			// hidden flag False in the last column, then closes the reader. Returns true when at
			// least one row was added. Which columns are kept depends on the row type.
			bool bAdded = false;
			if(sqlReader != null)
			{				
				while(sqlReader.Read()) 
				{
					DataRow drRow = dtTable.NewRow();

					// add not, when construction is not the same it one spets is constructioned.
					if(strRowType ==  m_cuUtility.GetToolTips(2))
					{
						// For base rows, a construction mismatch closes the reader and returns
						// false at once, even if earlier rows from this reader were already added.
						if(strConstruction != sqlReader.GetValue(sqlReader.FieldCount-1).ToString()  && strConstruction != "")
						{
							sqlReader.Close();
							return false;
						}
					}

					for(int i=1; i<drRow.ItemArray.Length - 1 && i<=sqlReader.FieldCount; i++)
					{
						if(bExp)
						{
							if(strRowType == m_cuUtility.GetToolTips(1))
							{
								// Orifice rows keep grid columns 1, 2 and 5 (orderNo, type,
								// orificeSize), plus the comment in 9 when it is not 0.
								drRow[i] = i >= 3 && i != 5 ? "" : sqlReader.GetValue(i-1).ToString();

								if(i == 9 && !sqlReader.GetValue(i-1).Equals("0"))
								{
									drRow[i] = sqlReader.GetValue(i-1).ToString();
								}
							}
							else if(strRowType == m_cuUtility.GetToolTips(2))
							{
								// Base rows keep columns 1 and 2, the inlet and outlet connections
								// in 7 and 8, and the comment in 9 when it is not 0.
								drRow[i] = i >= 3 && i != 7 && i != 8 ? "" : sqlReader.GetValue(i-1).ToString();

								if(i == 9 && !sqlReader.GetValue(i-1).Equals("0"))
								{
									drRow[i] = sqlReader.GetValue(i-1).ToString();
								}
							}
							else
							{
								drRow[i] =  sqlReader.GetValue(i-1).ToString();
								switch(i)
								{
									case sINDEX.PRODUCTDATA_INLETCON:
									case sINDEX.PRODUCTDATA_OUTLETCON:
										drRow[i] = drRow[i].ToString().Replace(",", ".");
										break;
								}

								
							}
					
						}
						else
						{
							// Coil accessories from SelectTableProductDataMag: DBNull and 0 become
							// empty, and column 4 (kv) gets dot decimals.
							drRow[i] = sqlReader.GetValue(i-1) != DBNull.Value && !sqlReader.GetValue(i-1).Equals("0") ?
								sqlReader.GetValue(i-1).ToString() : "";

							if(i == 4)
								drRow[i] = drRow[i].ToString().Replace(",", ".");
						}				
					
					}

					// Invisible field
					drRow[drRow.ItemArray.Length-1] = Boolean.FalseString;
					drRow[0] = strRowType;
					bAdded = true;

					dtTable.Rows.Add(drRow);
				}
				sqlReader.Close();
			}
			return bAdded;
		}


		/// <summary>
		/// A types read low-highbar and T types high/lowC. For A, '2-6bar' splits into 2 and 6bar;
		/// bar is removed and the parts swapped, giving min 2 and max 6. For T, '+10/-40C' gives
		/// max +10 and min -40, so -10 is valid; written the other way round, no value passes.
		/// Other types, empty input, a missing separator or a non-numeric part give false.
		/// </summary>
		public bool IsPressureTemperatureValid(string strTemperature, 
			string strType, 
			float fValidNumber)
		{
			if(strTemperature == "" || strType == "")
				return false;

			bool bFloat = true;
			float fMinValue = 0f;
			float fMaxValue = 0f;

			strTemperature = strTemperature.Trim();
			string[] strParts;

			if(strType.StartsWith(CDatabaseConstants.AUTOMATISH))
			{		
				strParts = strTemperature.Split('-');
			}
			else if(strType.StartsWith(CDatabaseConstants.THERMOSTATISH))
			{
				strParts = strTemperature.Split('/');
			}
			else
				return false;

			if(strParts.Length < 2)
				return false;

			if(strType.StartsWith(CDatabaseConstants.AUTOMATISH))
			{
				strParts[1] = strParts[1].Replace("bar", "");
				string strTemp = strParts[0];
				strParts[0] = strParts[1];
				strParts[1] = strTemp;
			}
			else if(strType.StartsWith(CDatabaseConstants.THERMOSTATISH))
			{
				strParts[1] = strParts[1].Replace("C", "");
			}


			fMinValue = m_cuUtility.ConvertToFloat(strParts[1], ref bFloat);
			if(!bFloat)
				return false; 

			fMaxValue = m_cuUtility.ConvertToFloat(strParts[0], ref bFloat);
			if(!bFloat)
				return false;

			if(fMinValue <= fValidNumber && fMaxValue >= fValidNumber)
				return true;

			return false;
		}

		/// <summary>
		/// Replaces the list with the languageID of every appLanguage row. An error shows a message
		/// and leaves what was read so far.
		/// </summary>
		public void SelectTableAppLanguage(ArrayList alList)
		{							
			// Variable strSql represents the SELECT command
			alList.Clear();
			string strSql = "select " + ((SDBItems)m_slAppLanguage[m_slAppLanguage.GetKey(sINDEX.APPLANGUAGE_LANG_ID)]).strItemName + " from " + sTABLES.APPLANGUAGE;
		
			SQLiteCommand sqlCommand = null;
			SQLiteDataReader sqlReader = null;
			
			try
			{
				sqlCommand = new SQLiteCommand(strSql, m_sqlConnection);
				sqlReader = sqlCommand.ExecuteReader();
			
				while(sqlReader.Read())
				{	
					alList.Add(sqlReader.GetValue(0).ToString());
				}
			}
			catch(Exception excp)
			{
				MessageBox.Show(excp.Message);
			}
			finally
			{
				if(sqlReader != null)
					sqlReader.Close();
				
				if(sqlCommand != null)
					sqlCommand.Dispose();
			}
		}

		/// <summary>
		/// Reads the first appConfig row. FillAppConfig writes the same versions into one row per
		/// language, and UpdateVersionForAppConfig changes them all, so any row serves. The ref
		/// values stay unchanged when there is no row or the query fails.
		/// </summary>
		public void SelectVersionFromAppConfig(ref string strProductVersion, ref string strDBVersion)
		{
			string strSql = "select " + 
				((SDBItems)m_slAppConfig[m_slAppConfig.GetKey(sINDEX.APPCONFIG_APPVERSION)]).strItemName  + "," + 
				((SDBItems)m_slAppConfig[m_slAppConfig.GetKey(sINDEX.APPCONFIG_DATABASEVERSION)]).strItemName  +
				" from " + sTABLES.APPCONFIG;
			
			SQLiteCommand sqlCommand = null;
			SQLiteDataReader sqlReader = null;	

			try
			{
				sqlCommand = new SQLiteCommand(strSql, m_sqlConnection);
				sqlReader = sqlCommand.ExecuteReader();
				
				if(sqlReader.Read() == true)
				{					
					strProductVersion = sqlReader.GetValue(0).ToString();
					strDBVersion = sqlReader.GetValue(1).ToString();
				}
			}
			catch(Exception excp)
			{
			}
			finally
			{
				if(sqlReader != null)
					sqlReader.Close();
				
				if(sqlCommand != null)
					sqlCommand.Dispose();
			}
		}

		/// <summary>
		/// There is no WHERE clause, so every appConfig row gets the new versions.
		/// </summary>
		public bool UpdateVersionForAppConfig(string strProductVersion, string strDBVersion)
		{					
			string strSql = "UPDATE " + sTABLES.APPCONFIG + " SET " + 
				((SDBItems)m_slAppConfig[m_slAppConfig.GetKey(sINDEX.APPCONFIG_APPVERSION)]).strItemName + m_cdcConstants.Equals(strProductVersion) + 
				"," + ((SDBItems)m_slAppConfig[m_slAppConfig.GetKey(sINDEX.APPCONFIG_DATABASEVERSION)]).strItemName + m_cdcConstants.Equals(strDBVersion);
				
			return ExecuteCommand(strSql, m_sqlConnection);
		}

		/// <summary>
		/// Replaces alList with the name and reader type name of every column of the table, keyed
		/// 0..n-1. Names are read only after a row is read, so an empty table gives an empty list
		/// and 0, and positional lookups on that list then throw. A missing table throws to the
		/// caller.
		/// </summary>
		public int GetTableColumnNames(SortedList alList, string strTableName)
		{
			alList.Clear();
			
			SQLiteCommand sqlCommand = new SQLiteCommand(m_cdcConstants.SelectAllFrom(strTableName), m_sqlConnection);
			CDBItems cItem = new CDBItems();
			int i =0;

			SQLiteDataReader sqlReader = sqlCommand.ExecuteReader();

			if(sqlReader.Read())
			{  
				for(i=0; i<sqlReader.FieldCount; i++)
				{  
					alList.Add(i, cItem.GetDBItems(sqlReader.GetName(i).ToString(), sqlReader.GetDataTypeName(i).ToString()));
				}
			}
			sqlReader.Close();
			sqlCommand.Dispose();

			return alList.Count;
		}

		/// <summary>
		/// The key (orderNo, languageID) allows one comment per product and language, and the two
		/// indexes cover languageID and orderNo. Statement results are not checked, so true follows
		/// whenever the column list has at least two entries.
		/// </summary>
		private bool CreateTableProductLanguage(SQLiteConnection scConnection)
		{
			if(m_slProductLanguage == null || m_slProductLanguage.Count < 2)
				return false;

			// Tabelle Data erstellen
			ExecuteCommand(
				"CREATE TABLE " + sTABLES.PRODUCTLANGUAGE + 
				m_cdcConstants.Branches(
				((SDBItems)m_slProductLanguage[m_slProductLanguage.GetKey(sINDEX.PRODUCTLANGUAGE_ORDERNO)]).strItemName + 
				" varchar(255) NOT NULL," + 
				((SDBItems)m_slProductLanguage[m_slProductLanguage.GetKey(sINDEX.PRODUCTLANGUAGE_LANG_ID)]).strItemName + 
				" varchar(255) NOT NULL," + 
				((SDBItems)m_slProductLanguage[m_slProductLanguage.GetKey(sINDEX.PRODUCTLANGUAGE_COMMENT)]).strItemName + 
				" varchar(1000) NULL," + 
				m_cdcConstants.PrimaryKey(((SDBItems)m_slProductLanguage[m_slProductLanguage.GetKey(sINDEX.PRODUCTLANGUAGE_ORDERNO)]).strItemName + "," + 
				((SDBItems)m_slProductLanguage[m_slProductLanguage.GetKey(sINDEX.PRODUCTLANGUAGE_LANG_ID)]).strItemName)),
				scConnection);
			
			ExecuteCommand(
				CDatabaseConstants.CREATEINDEXXIF17PRODUCTLANGUAGE + sTABLES.PRODUCTLANGUAGE + m_cdcConstants.Branches(
				((SDBItems)m_slProductLanguage[m_slProductLanguage.GetKey(sINDEX.PRODUCTLANGUAGE_LANG_ID)]).strItemName),
				scConnection);
		
			ExecuteCommand(
				CDatabaseConstants.CREATEINDEXXIF19PRODUCTLANGUAGE + sTABLES.PRODUCTLANGUAGE + m_cdcConstants.Branches(
				((SDBItems)m_slProductLanguage[m_slProductLanguage.GetKey(sINDEX.PRODUCTLANGUAGE_ORDERNO)]).strItemName),
				scConnection);

			return true;
		}

		/// <summary>
		/// orificeSize is the only float column and orderNo is the primary key. The statement
		/// result is not checked, so true follows once the list has 16 entries.
		/// </summary>
		private bool CreateTableProductData(SQLiteConnection scConnection)
		{
			if(m_slProductData == null || m_slProductData.Count < 16)
				return false;

			ExecuteCommand(
				"CREATE TABLE " + sTABLES.PRODUCTDATA + 
				m_cdcConstants.Branches(
				((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_ORDERNO)]).strItemName + 
				" varchar(255) NOT NULL," + 
				((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_TYPE)]).strItemName + 
				" varchar(255) NULL," + 
				((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_ORIFICE_SIZE)]).strItemName + 
				" float NOT NULL," +
				((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_REFRIGERANT)]).strItemName + 
				" varchar(255) NULL," +
				((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_EVAPTEMPRANGE)]).strItemName + 
				" varchar(255) NULL," +
				((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_INLETCON)]).strItemName + 
				" varchar(255) NULL," +
				((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_OUTLETCON)]).strItemName + 
				" varchar(255) NULL," +
				((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_PRESSURE_EQUALISER_CON)]).strItemName + 
				" varchar(255) NULL," +
				((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_STATIC_SUPERHEAT)]).strItemName + 
				" varchar(255) NULL," +

				((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_CATEGORIE)]).strItemName + 
				" varchar(255) NULL," +
				((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_MOP)]).strItemName + 
				" varchar(255) NULL," +
				((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_CHARGE_TYPE)]).strItemName + 
				" varchar(255) NULL," +
				((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_KVVALUE)]).strItemName + 
				" varchar(255) NULL," +
				((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_CONSTRUCTION)]).strItemName + 
				" varchar(255) NULL," +
				((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_ORIFICE_TYPE)]).strItemName + 
				" varchar(255) NULL," +
				((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_BASE_TYPE)]).strItemName + 
				" varchar(255) NULL," +
				((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_COIL_TYPE)]).strItemName + 
				" varchar(255) NULL," +
				((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_VOLTAGE)]).strItemName + 
				" varchar(255) NULL," +
			
				m_cdcConstants.PrimaryKey(
				((SDBItems)m_slProductData[m_slProductData.GetKey(sINDEX.PRODUCTDATA_ORDERNO)]).strItemName)),
			m_sqlConnection);
			
			return true;
		}

		private bool AlterTableAppConfig(SQLiteConnection scConnection)
		{
			ExecuteCommand(m_cdcConstants.AlterTable(sTABLES.APPCONFIG,
				((SDBItems)m_slAppConfig[m_slAppConfig.GetKey(sINDEX.APPCONFIG_LANG_ID)]).strItemName, 
				sTABLES.APPLANGUAGE), 
				m_sqlConnection);
			return true;
		}

		/// <summary>
		/// Links productLanguage's orderNo to productData and its languageID to appLanguage.
		/// </summary>
		private bool AlterTableProductLanguage(SQLiteConnection scConnection)
		{
			ExecuteCommand(m_cdcConstants.AlterTable(
				sTABLES.PRODUCTLANGUAGE, 
				((SDBItems)m_slProductLanguage[m_slProductLanguage.GetKey(sINDEX.PRODUCTLANGUAGE_ORDERNO)]).strItemName, 
				sTABLES.PRODUCTDATA),
				scConnection);
			ExecuteCommand(m_cdcConstants.AlterTable(
				sTABLES.PRODUCTLANGUAGE, 
				((SDBItems)m_slProductLanguage[m_slProductLanguage.GetKey(sINDEX.PRODUCTLANGUAGE_LANG_ID)]).strItemName, 
				sTABLES.APPLANGUAGE), 
				scConnection);
			return true;
		}

		/// <summary>
		/// Grants all six tables and database access to strUser; the results are ignored.
		/// </summary>
		private bool SetLoginDBSetting(SQLiteConnection scConnection, string strUser)
		{
			ExecuteCommand(m_cdcConstants.GrantAllOn(sTABLES.APPLANGUAGE, strUser), scConnection);
			ExecuteCommand(m_cdcConstants.GrantAllOn(sTABLES.PRODUCTDATA, strUser), scConnection);
			ExecuteCommand(m_cdcConstants.GrantAllOn(sTABLES.PRODUCTLANGUAGE, strUser), scConnection);
			ExecuteCommand(m_cdcConstants.GrantAllOn(sTABLES.APPCONFIG, strUser), scConnection);
			ExecuteCommand(m_cdcConstants.GrantAllOn(sTABLES.PRODUCTLIQUID, strUser), scConnection);
			ExecuteCommand(m_cdcConstants.GrantAllOn(sTABLES.PRODUCTLIQUIDMOP, strUser), scConnection);
			ExecuteCommand(m_cdcConstants.GrantAcces(strUser), scConnection);
			return true;
		}

		/// <summary>
		/// Inserts each culture's name and display name in one transaction and appends the name to
		/// m_alEnableLanguages. A single failed insert is silent, because ExecuteCommandTransaction
		/// runs without messages here, and the commit keeps the rest. The culture de-DE gives
		/// INSERT INTO appLanguage VALUES ('de-DE','&lt;display name&gt;').
		/// </summary>
		private bool FillAppLanguage(SQLiteConnection scConnection)
		{
			if(scConnection == null || scConnection.State != ConnectionState.Open)
				return false;
			
			CultureInfo[] myInfo = CultureInfo.GetCultures( CultureTypes.AllCultures );
 
			SQLiteCommand sqlCommand = new SQLiteCommand();
			SQLiteTransaction trans = scConnection.BeginTransaction();
			sqlCommand.Transaction = trans;
			sqlCommand.Connection = scConnection;

			for(int i = 0; i < myInfo.GetLength(0); i++)
			{
				m_alEnableLanguages.Add(myInfo[i].Name);
				ExecuteCommandTransaction(
					sqlCommand, 
					"INSERT INTO " + sTABLES.APPLANGUAGE + m_cdcConstants.InsertValues(
					m_cdcConstants.EscapeValue(myInfo[i].Name) + "','" + m_cdcConstants.EscapeValue(myInfo[i].DisplayName))

					,false);

			}
			
			trans.Commit();
			trans.Dispose();
			return true;
		}

		/// <summary>
		/// The INSERT ... SELECT writes one row per appLanguage row. Versions and time are
		/// constants and the language id comes from each row, so an empty appLanguage inserts
		/// nothing and still succeeds. The date is DateTime.Now in the current culture's format. A
		/// failure is shown, rolled back and returned.
		/// </summary>
		private bool FillAppConfig(SQLiteConnection scConnection, 
			string strVersion, 
			string strDBVersion)
		{
			if(scConnection == null || scConnection.State != ConnectionState.Open)
				return false;

			SQLiteCommand sqlCommand = new SQLiteCommand();
			SQLiteTransaction trans = scConnection.BeginTransaction();
			sqlCommand.Transaction = trans;
			sqlCommand.Connection = scConnection;

			bool bSuccess =	ExecuteCommandTransaction(
				sqlCommand, 
				"INSERT INTO " + sTABLES.APPCONFIG + m_cdcConstants.Branches(
				((SDBItems)m_slAppConfig[m_slAppConfig.GetKey(sINDEX.APPCONFIG_APPVERSION)]).strItemName + "," + 
				((SDBItems)m_slAppConfig[m_slAppConfig.GetKey(sINDEX.APPCONFIG_LANG_ID)]).strItemName + "," + 
				((SDBItems)m_slAppConfig[m_slAppConfig.GetKey(sINDEX.APPCONFIG_DATABASEVERSION)]).strItemName + "," + 
				((SDBItems)m_slAppConfig[m_slAppConfig.GetKey(sINDEX.APPCONFIG_DATE)]).strItemName) + 
				
				"select '" + m_cdcConstants.EscapeValue(strVersion) + "', " + 
				((SDBItems)m_slAppLanguage[m_slAppLanguage.GetKey(sINDEX.APPLANGUAGE_LANG_ID)]).strItemName + ",'" +
				m_cdcConstants.EscapeValue(strDBVersion) + "','" + 
				System.DateTime.Now.ToString()+ "' from " + sTABLES.APPLANGUAGE
				,true);

			if(!bSuccess)
				trans.Rollback();
			else
				trans.Commit();
			
			trans.Dispose();
			sqlCommand.Dispose();
			return bSuccess;
		}

		/// <summary>
		/// Reads the file named by m_strCSVFileName, which FillTables sets, decoding it as UTF-7,
		/// and fills productLanguage for strLanguage.
		/// </summary>
		private bool FillProductLanguage(SQLiteConnection sqlConnection, string strLanguage)
		{
			if(sqlConnection == null || sqlConnection.State != ConnectionState.Open)
				return false;

			StringReader srCSVFile = null;
	
			// CSV einlessen
			if(ReadCSVFile(m_strCSVFileName, ref srCSVFile, true) == false)
				return false;

			if(FillInitialisationProductData(null, m_slProductLanguage, srCSVFile, sTABLES.PRODUCTLANGUAGE, strLanguage, false) != CUtility.sRETURN_VALUES.OK)			
				return false;
					
			return true;
		}

		/// <summary>
		/// Reads m_strCSVFileName with the reader's default decoding and fills productData.
		/// </summary>
		private bool FillProductData(SQLiteConnection scConnection)
		{
			if(scConnection == null || scConnection.State != ConnectionState.Open)
				return false;

			StringReader srCSVFile = null;
		
			// CSV einlessen
			if(ReadCSVFile(m_strCSVFileName, ref srCSVFile, false) == false)
				return false; 
		
			if(FillInitialisationProductData(null, m_slProductData, srCSVFile, sTABLES.PRODUCTDATA, "", false) != CUtility.sRETURN_VALUES.OK)			
				return false; 

			return true;
		}

		/// <summary>
		/// Loads the whole file into a StringReader and records its path in m_strCSVFileName.
		/// bLanguageDependent selects UTF-7 decoding. Closing the StreamReader also closes its
		/// FileStream. An open error is shown and returns false.
		/// </summary>
		public bool ReadCSVFile(string szFileName, ref StringReader srCSVFile, bool bLanguageDependent) 
		{
			if(szFileName == null || szFileName == "" )
				return false;

			bool bSuccess = true;
			m_strCSVFileName = szFileName;
			StreamReader sr = null;

			try
			{
				if(bLanguageDependent)
					sr = new StreamReader(new FileStream(szFileName, FileMode.Open, FileAccess.Read), Encoding.UTF7);
				else
					sr = new StreamReader(new FileStream(szFileName, FileMode.Open, FileAccess.Read));

				srCSVFile = new StringReader(sr.ReadToEnd());
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message, exc.Source);
				bSuccess = false;
			} 
			finally
			{
				if(sr != null)
					sr.Close();
			}
			return bSuccess;
		}

		/// <summary>
		/// Product updates go straight into productData. Otherwise the language comes from the end
		/// of m_strCSVFileName, which must be '_' plus an exact culture name plus .csv, e.g.
		/// ..._fr-FR.csv. The first culture in GetCultures order that matches is used, and no match
		/// returns UNKNOWN_LANGUAGE. Both paths load in update mode, which overwrites existing
		/// rows.
		/// </summary>
		public int UpdateTable(Control fParent, StringReader  strFile, int iTableType)
		{
			switch(iTableType)
			{
				case CUtility.sUPDATE_FILE_TYPE.UPDATE_PRODUCT: //ProdData
				{
					return FillInitialisationProductData(fParent, m_slProductData, strFile, sTABLES.PRODUCTDATA, "", true);
				}

				default: //Produktsprache
				{
					ArrayList  alFiles = new ArrayList();
					CultureInfo[] cul = CultureInfo.GetCultures(CultureTypes.AllCultures);

					bool bFileFinded = false;
					int k = 0;
				
					for(int i=0; i < cul.GetLength(0); i++)
					{
						string szFileName = "_" + cul[i].Name + "." + CDatabaseConstants.CSV;

						if(m_strCSVFileName.EndsWith(szFileName))
						{
							bFileFinded = true;
							k = i;
							break;
						}
					}
				
					if(bFileFinded)
					{
						return FillInitialisationProductData(fParent, m_slProductLanguage, strFile, sTABLES.PRODUCTLANGUAGE, cul[k].Name, true);
					}
					break;
				}
			}
			return CUtility.sRETURN_VALUES.UNKNOWN_LANGUAGE;
		}

		/// <summary>
		/// Expects cells quoted and joined by ",". It picks the first character code from
		/// MINIMALRANGE that is absent from the line or occurs only at index 0, turns each
		/// quote-comma-quote into that character, and removes one quote at each end. The character
		/// becomes the only separator, replacing what the caller passed. With c for the chosen
		/// character, "A1","x","2,5" becomes A1cxc2,5, so commas inside cells survive the split.
		/// False comes back only if every code occurs past index 0.
		/// </summary>
		public bool RefreshCSVString(ref string strCSVValue, ref char[] cSeparator)
		{
			bool bSpliterFind = false;
			for(int i=(int)CCreateDatabase.eSPLITER_RANGE.MINIMALRANGE; 
				i<(int)CCreateDatabase.eSPLITER_RANGE.MAXIMALRANGE; i++)
			{
				if(strCSVValue.IndexOf((char)i) <= 0)
				{
					bSpliterFind = true;
					strCSVValue = strCSVValue.Replace("\""+"," + "\"", Convert.ToString((char)i));		
					cSeparator = new char[1] {(char)i};
					break;
				}
			}

			if(bSpliterFind)
			{
				if(strCSVValue.StartsWith("\""))
					strCSVValue = strCSVValue.Remove(
						sINDEX.DELIMITER_STARTING_POSITION, 
						sINDEX.DELIMITER_REMOVE_COUNT);

				if(strCSVValue.EndsWith("\""))
					strCSVValue = strCSVValue.Remove(
						strCSVValue.Length - sINDEX.DELIMITER_REMOVE_COUNT, 
						sINDEX.DELIMITER_REMOVE_COUNT);
			}
			return bSpliterFind;
		}


		/// <summary>
		/// Loads CSV rows into strTable inside one transaction. The header fixes the cell count.
		/// Each row is inserted, or, when the insert fails and the database already exists, updated
		/// by key. Any failure rolls back every row of this file through EndUpdate and returns an
		/// error code. Update mode also shows a progress dialog.
		/// </summary>
		private int FillInitialisationProductData(Control fParent, SortedList slTableColumnNames, StringReader srCSVFile, string strTable, string strLanguage, bool bUpdate)
		{
			string strProductDataKeyValue = "";
			string strUpdateCommand = "";
			string strInsertCommand = "";
			string strInsertColumns = "";
			int iLines = 0;

			// The line count for the progress bar comes from reading m_strCSVFileName a second
			// time, so that field must name the same file as srCSVFile.
			if(bUpdate)
			{
				StringReader srCSVFileLength = null;

				// CSV einlessen
				if(ReadCSVFile(m_strCSVFileName, ref srCSVFileLength, false) == false)
					return CUtility.sRETURN_VALUES.NO_CSVFILE_DELIMITER;

				while(-1 != srCSVFileLength.Peek())
				{
					srCSVFileLength.ReadLine();
					iLines++;
				}
			}

			//Transaction for inserting data
			SQLiteTransaction trans = m_sqlConnection.BeginTransaction();
			SQLiteCommand sqlCommand = new SQLiteCommand();
			sqlCommand.Transaction = trans;
			sqlCommand.Connection = m_sqlConnection;
			CProgressDlg pProgressDlg=new CProgressDlg(fParent, m_cuUtility);
			pProgressDlg.SetMax(iLines);

			try
			{
				string strRowValues = srCSVFile.ReadLine();
				char[] cSeparator = {';'};
				
				// The header line only fixes the separator and the cell count; its names are not
				// compared with the list.
				if(RefreshCSVString(ref strRowValues, ref cSeparator) == false)
				{
					EndUpdate(trans, sqlCommand, pProgressDlg, bUpdate);
					return CUtility.sRETURN_VALUES.NO_CSVFILE_DELIMITER;
				}

				string[] arrColumns = strRowValues.Split(cSeparator);


				// Language files carry no languageID cell, so they have one cell fewer than the
				// table; productLanguage's three columns need two-cell files.
				int iTableColumns = slTableColumnNames.Count;
				if(strLanguage != "")
					iTableColumns--;

				// The header must match exactly, while data rows may only be shorter, as checked
				// below. Missing trailing cells are left out of the INSERT's column list.
				if(arrColumns.GetLength(0) != iTableColumns) 
				{	
					EndUpdate(trans, sqlCommand, pProgressDlg, bUpdate);
					return CUtility.sRETURN_VALUES.BAD_CSVFILE_FORMAT;
				}

				if(bUpdate)
				{
					pProgressDlg.Show();
					pProgressDlg.BringToFront();
					pProgressDlg.Refresh();
				}

				while(-1 != srCSVFile.Peek())
				{
					pProgressDlg.SetNextProgressStep();
					strRowValues = srCSVFile.ReadLine();
					if(RefreshCSVString(ref strRowValues, ref cSeparator) == false)
					{
						EndUpdate(trans, sqlCommand, pProgressDlg, bUpdate);
						return CUtility.sRETURN_VALUES.NO_CSVFILE_DELIMITER;
					}

					arrColumns = strRowValues.Split(cSeparator);
				
					// Data rows may be shorter than the header, but a longer row ends the load.
					if(arrColumns.GetLength(0) > iTableColumns) 
					{
						EndUpdate(trans, sqlCommand, pProgressDlg, bUpdate);
						return CUtility.sRETURN_VALUES.BAD_CSVFILE_FORMAT;
					}

					strUpdateCommand = "UPDATE " + strTable + " SET ";
					strInsertCommand = " VALUES (";
					strInsertColumns = "";
					
					int k=0;
					foreach(object objRowEntry in arrColumns)
					{
						string strValue = objRowEntry.ToString();
						// For productLanguage the language id is inserted as the second value and
						// k moves on, so the file's second cell lands in position 2. The row
						// "A1","Text" gives orderNo A1, languageID strLanguage and comment Text.
						if(strTable == sTABLES.PRODUCTLANGUAGE && k == 1)
						{
							strInsertCommand = strInsertCommand + m_cdcConstants.StringComma(strLanguage);
							strInsertColumns = strInsertColumns + ((SDBItems)slTableColumnNames[slTableColumnNames.GetKey(k)]).strItemName + ",";
							strUpdateCommand = strUpdateCommand + ((SDBItems)slTableColumnNames[slTableColumnNames.GetKey(k)]).strItemName + m_cdcConstants.EqualsComma(strLanguage);
							k++;
						}

						// The type tag decides the format. VARCHAR cells are quoted as they are
						// and DATETIME cells are left out. The rest, such as the SMALLINT-tagged
						// orificeSize, get dot decimals and 0 when empty, so 1,5 is stored as
						// '1.5'.
						if(((SDBItems)slTableColumnNames[slTableColumnNames.GetKey(k)]).strItemValue == CDatabaseConstants.VARCHAR)
						{
							strUpdateCommand = strUpdateCommand + ((SDBItems)slTableColumnNames[slTableColumnNames.GetKey(k)]).strItemName + m_cdcConstants.EqualsComma(objRowEntry.ToString());
							strInsertCommand = strInsertCommand + m_cdcConstants.StringComma(objRowEntry.ToString());
							strInsertColumns = strInsertColumns + ((SDBItems)slTableColumnNames[slTableColumnNames.GetKey(k)]).strItemName + ",";
						}
						else if(((SDBItems)slTableColumnNames[slTableColumnNames.GetKey(k)]).strItemValue == CDatabaseConstants.DATETIME)
						{
							//Impossible year
						}
						else
						{
							strValue = objRowEntry.ToString().Replace(",", ".");

							if(strValue == "")
								strValue = "0";

							strUpdateCommand = strUpdateCommand + ((SDBItems)slTableColumnNames[slTableColumnNames.GetKey(k)]).strItemName + m_cdcConstants.EqualsComma(strValue);
							strInsertCommand = strInsertCommand + m_cdcConstants.StringComma(strValue);
							strInsertColumns = strInsertColumns + ((SDBItems)slTableColumnNames[slTableColumnNames.GetKey(k)]).strItemName + ",";
						}

						// The first cell becomes the key in the UPDATE's WHERE clause; for
						// productLanguage the language is added to it below.
						if(k == 0)
						{
							//Key for CSV File and MDB File
							strProductDataKeyValue = strValue;
						}
						k++;
					}

					if(strUpdateCommand.EndsWith(","))
						strUpdateCommand = strUpdateCommand.Substring(0, strUpdateCommand.Length - 1);
					if(strInsertCommand.EndsWith(","))
						strInsertCommand = strInsertCommand.Substring(0, strInsertCommand.Length - 1);

					//Add where condistion for Update command
					strUpdateCommand = strUpdateCommand + " where " + ((SDBItems)slTableColumnNames[slTableColumnNames.GetKey(0)]).strItemName + m_cdcConstants.EqualsEnd(strProductDataKeyValue);			
					if(strTable == sTABLES.PRODUCTLANGUAGE)
						strUpdateCommand = strUpdateCommand + " and " + ((SDBItems)slTableColumnNames[slTableColumnNames.GetKey(1)]).strItemName + m_cdcConstants.EqualsEnd(strLanguage);
				
					//Add Insert and Update command
					strInsertCommand = "INSERT INTO " + strTable + m_cdcConstants.Branches(strInsertColumns.TrimEnd(',')) + strInsertCommand + ")";
						
					pProgressDlg.SetMax(iLines);
					// The insert runs first. If it fails while m_cuUtility.IsDBCreated() is false,
					// the file is aborted. Otherwise the row is retried as an UPDATE of the row
					// with the same key, and a failure of that update is shown.
					if(!ExecuteCommandTransaction(sqlCommand, strInsertCommand,false))
					{
						if(!m_cuUtility.IsDBCreated())
						{
							EndUpdate(trans, sqlCommand, pProgressDlg, bUpdate);
							return CUtility.sRETURN_VALUES.BAD_EXECUTE_COMMAND;
						}

						if(!ExecuteCommandTransaction(sqlCommand,strUpdateCommand,true))
						{
							EndUpdate(trans, sqlCommand, pProgressDlg, bUpdate);
							return CUtility.sRETURN_VALUES.BAD_EXECUTE_COMMAND;
						}
					}
				} 
				
				// The dialog closes on success in both modes; EnableEnd runs only in update mode.
				pProgressDlg.Close();
				if(bUpdate)
				{
					pProgressDlg.EnableEnd();
				}

			}
			catch(Exception exc)
			{
				// Any exception, such as the null header line of an empty file, rolls back and
				// reports BAD_CSVFILE_FORMAT.
				EndUpdate(trans, sqlCommand, pProgressDlg, bUpdate);
				return CUtility.sRETURN_VALUES.BAD_CSVFILE_FORMAT;
			}

			// The commit happens only after every row has gone through.
			trans.Commit();
			sqlCommand.Dispose();
			trans.Dispose();
			return CUtility.sRETURN_VALUES.OK;
		}

		/// <summary>
		/// Acts only when all three objects are given. In update mode the progress is undone and
		/// the dialog closed; then the transaction is rolled back and both objects are disposed.
		/// </summary>
		public void EndUpdate(SQLiteTransaction sqlTrans, SQLiteCommand sqlCommand, CProgressDlg pdProgress, bool bUpdate)
		{
			if(pdProgress != null && sqlTrans != null && sqlCommand != null)
			{			
				if(bUpdate)
				{
					pdProgress.UndoProgressProcess();
					pdProgress.Close();
				}

				sqlTrans.Rollback();
				sqlCommand.Dispose();
				sqlTrans.Dispose();
			}
		}

		/// <summary>
		/// Returns 1 on success, -2 for an empty header or a row wider than the header, -3 for a
		/// line that can't be split, -5 when the table can't be created, and -1 when an insert
		/// fails. Exceptions are shown in a message box and return -2. Column types are taken
		/// from the header via the Create... method, which writes them into slList.
		/// </summary>
		public int CreateTableFromCSVFile(SQLiteConnection sqlConnection, string strTableName, SortedList slList, string strFileName, char cSeparator)
		{
			try
			{
				StringReader srCSVFile = null;

				if(ReadCSVFile(strFileName, ref srCSVFile, false))
				{
					string strRowValues = srCSVFile.ReadLine();
					char[] cSeparator2={cSeparator};
				
					if(RefreshCSVString(ref strRowValues, ref cSeparator2) == false)
						return CUtility.sRETURN_VALUES.NO_CSVFILE_DELIMITER;

					string[] arHeader = strRowValues.Split(cSeparator2);

					if(arHeader.GetLength(0) <= 0)
						return CUtility.sRETURN_VALUES.BAD_CSVFILE_FORMAT;

					// slList is the caller's liquid or MOP list, so after this call it holds the
					// CSV header rather than the live table's columns.
					slList.Clear();
					CDBItems cItem = new CDBItems();
					
					for(int i=0; i<arHeader.Length; i++)
						slList.Add(i, cItem.GetDBItems(arHeader[i], ""));
	
					bool bResult = false;
					// Only the liquid and MOP tables can be created this way; any other name
					// leaves bResult false.
					switch(strTableName)
					{
						case sTABLES.PRODUCTLIQUIDMOP:
							
							bResult = CreateTableProductLiquidMOP(ref slList, m_sqlConnection);
							break;

						case sTABLES.PRODUCTLIQUID:
						
							bResult = CreateTableProductLiquid(ref slList, m_sqlConnection);
							break;
					}
					if(!bResult)
						return CUtility.sRETURN_VALUES.TABLE_WAS_NOT_CREATED;

					while(-1 != srCSVFile.Peek())
					{
						strRowValues = srCSVFile.ReadLine();
						if(RefreshCSVString(ref strRowValues, ref cSeparator2) == false)
							return CUtility.sRETURN_VALUES.NO_CSVFILE_DELIMITER;

						string[] arrColumns = strRowValues.Split(cSeparator2);
						if(arrColumns.GetLength(0) > slList.Count) 
							return CUtility.sRETURN_VALUES.BAD_CSVFILE_FORMAT;

						string strUpdateCommand = "INSERT INTO " + strTableName;

						// The column list names only as many header columns as the row has cells,
						// so a short row leaves its trailing columns out, and with NOT NULL
						// columns that insert fails.
						string strColumnValues = ((SDBItems)slList[slList.GetKey(0)]).strItemName;
						for(int i=1; i<arrColumns.Length; i++)
						{
							strColumnValues = strColumnValues + "," +  ((SDBItems)slList[slList.GetKey(i)]).strItemName;
						}
				
						// Branches later adds the '(' before the column list and the ')' after the
						// values. Header id,name,flag with row "1","R1","0" gives INSERT INTO
						// productLiquid ( id,name,flag ) VALUES (  '1', 'R1', '0' ).
						strColumnValues = strColumnValues +  " ) VALUES ( ";
						
						int k=0;
						string strKeyValue = "";
						foreach(object objRowEntry in arrColumns)
						{						
							string strValue = objRowEntry.ToString();
							// Types starting with ' v' are quoted as they are. smallint columns
							// get dot decimals and 0 when empty, and are quoted as well.
							if(((SDBItems)slList[slList.GetKey(k)]).strItemValue.StartsWith(CDatabaseConstants.VARCHAR))
							{
								strColumnValues = strColumnValues + m_cdcConstants.StringComma(objRowEntry.ToString());
							}
							else if(((SDBItems)slList[slList.GetKey(k)]).strItemValue.StartsWith(CDatabaseConstants.DATETIME))
							{
							}
							else
							{
								strValue = objRowEntry.ToString().Replace(",", ".");

								if(strValue == "")
									strValue = "0";

								strColumnValues = strColumnValues + m_cdcConstants.StringComma(strValue);
							}

							if(k == 0)
							{
								//Key for CSV File and MDB File
								strKeyValue = strValue;
							}
							k++;
						}

						if(strColumnValues.EndsWith(","))
							strColumnValues = strColumnValues.Substring(0, strColumnValues.Length - 1);

						strUpdateCommand = strUpdateCommand + m_cdcConstants.Branches(strColumnValues);			
						
						// Each row is its own statement outside any transaction, so rows before a
						// failing one stay in the table.
						if(!ExecuteMessageCommand(strUpdateCommand, sqlConnection))
							return CUtility.sRETURN_VALUES.BAD_EXECUTE_COMMAND;
					}
				}
				
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message, exc.Source);
				return CUtility.sRETURN_VALUES.BAD_CSVFILE_FORMAT;
			}
			return CUtility.sRETURN_VALUES.OK;
		}

		#region InitializeTable..Functions
	
		/// <summary>
		/// Positions here must match sINDEX.APPCONFIG_*. The type tags decide quoting in the CSV
		/// loader.
		/// </summary>
		public void InitializeTableAppConfig(ref SortedList arColumnsTypes)
		{
			CDBItems cItem = new CDBItems();

			arColumnsTypes.Add(0, cItem.GetDBItems(sCOLUMNS.APPVERSION, CDatabaseConstants.VARCHAR));
			arColumnsTypes.Add(1, cItem.GetDBItems(sCOLUMNS.FALLBACKLANGUAGEID, CDatabaseConstants.VARCHAR));
			arColumnsTypes.Add(2, cItem.GetDBItems(sCOLUMNS.DATABASEVERSION, CDatabaseConstants.VARCHAR));
			arColumnsTypes.Add(3, cItem.GetDBItems(sCOLUMNS.CREATIONDATE, CDatabaseConstants.DATETIME));
		}

		public void InitializeTableAppLanguage(ref SortedList arColumnsTypes)
		{
			CDBItems cItem = new CDBItems();

			arColumnsTypes.Add(0, cItem.GetDBItems(sCOLUMNS.LANGUAGEID, CDatabaseConstants.VARCHAR));
			arColumnsTypes.Add(1, cItem.GetDBItems(sCOLUMNS.LANGUAGENAME, CDatabaseConstants.VARCHAR));
		}

		public void InitializeTableProductLanguage(ref SortedList arColumnsTypes)
		{
			CDBItems cItem = new CDBItems();

			arColumnsTypes.Add(0, cItem.GetDBItems(sCOLUMNS.ORDERNO, CDatabaseConstants.VARCHAR));
			arColumnsTypes.Add(1, cItem.GetDBItems(sCOLUMNS.LANGUAGEID, CDatabaseConstants.VARCHAR));
			arColumnsTypes.Add(2, cItem.GetDBItems(sCOLUMNS.COMMENT, CDatabaseConstants.VARCHAR));
		}

		/// <summary>
		/// The order must match sINDEX.PRODUCTDATA_* and the columns of the product CSV.
		/// orificeSize carries the SMALLINT tag, so its CSV cells get dot decimals and 0 when
		/// empty, while CreateTableProductData makes it a float column.
		/// </summary>
		public void InitializeTableProductData(ref SortedList arColumnsTypes)
		{			
			CDBItems cItem = new CDBItems();

			arColumnsTypes.Add(0, cItem.GetDBItems(sCOLUMNS.ORDERNO, CDatabaseConstants.VARCHAR));
			arColumnsTypes.Add(1, cItem.GetDBItems(sCOLUMNS.TYPE, CDatabaseConstants.VARCHAR));
			arColumnsTypes.Add(2, cItem.GetDBItems(sCOLUMNS.ORIFICESIZE, CDatabaseConstants.SMALLINT));
			arColumnsTypes.Add(3, cItem.GetDBItems(sCOLUMNS.REFRIGERANT, CDatabaseConstants.VARCHAR));
			arColumnsTypes.Add(4, cItem.GetDBItems(sCOLUMNS.EVAPTEMPRANGE, CDatabaseConstants.VARCHAR));
			arColumnsTypes.Add(5, cItem.GetDBItems(sCOLUMNS.INLETCON, CDatabaseConstants.VARCHAR));
			arColumnsTypes.Add(6, cItem.GetDBItems(sCOLUMNS.OUTLETCON, CDatabaseConstants.VARCHAR));
			arColumnsTypes.Add(7, cItem.GetDBItems(sCOLUMNS.PRESSUREEQUALISERCON, CDatabaseConstants.VARCHAR));
			arColumnsTypes.Add(8, cItem.GetDBItems(sCOLUMNS.STATICSUPERHEAT, CDatabaseConstants.VARCHAR));
			arColumnsTypes.Add(9, cItem.GetDBItems(sCOLUMNS.CATEGORIE, CDatabaseConstants.VARCHAR));
			arColumnsTypes.Add(10, cItem.GetDBItems(sCOLUMNS.MOP, CDatabaseConstants.VARCHAR));
			arColumnsTypes.Add(11, cItem.GetDBItems(sCOLUMNS.CHARGETYPE, CDatabaseConstants.VARCHAR));
			arColumnsTypes.Add(12, cItem.GetDBItems(sCOLUMNS.KVVALUE, CDatabaseConstants.VARCHAR));
			arColumnsTypes.Add(13, cItem.GetDBItems(sCOLUMNS.CONSTRUCTION, CDatabaseConstants.VARCHAR));
			arColumnsTypes.Add(14, cItem.GetDBItems(sCOLUMNS.ORIFICETYPE, CDatabaseConstants.VARCHAR));
			arColumnsTypes.Add(15, cItem.GetDBItems(sCOLUMNS.BASETYPE, CDatabaseConstants.VARCHAR));
			arColumnsTypes.Add(16, cItem.GetDBItems(sCOLUMNS.COILTYPE, CDatabaseConstants.VARCHAR));
			arColumnsTypes.Add(17, cItem.GetDBItems(sCOLUMNS.VOLTAGE, CDatabaseConstants.VARCHAR));
		}

		#endregion InitializeTable..Functions

		/// <summary>
		/// Returns an eOSVersion value as int, or UNKNOWN_OS. Every Win32Windows platform returns
		/// Win98 at the first test. On NT, a major of 4 or below with minor 0 gives WinNT, 5.0
		/// gives Win2K and 5.1 or 5.2 WinXP. Anything else, e.g. 6.1 or 10.0, gives UNKNOWN_OS.
		/// </summary>
		public static int GetOSVersion()
		{
			OperatingSystem osVersion = Environment.OSVersion;
			Version version = osVersion.Version;

			if (osVersion.Platform == PlatformID.Win32Windows) 
				return (int)eOSVersion.Win98;
			if (osVersion.Platform == PlatformID.Win32Windows && 
				version.Major >= sINDEX.MAJOR_WINDOWS_VERSION && 
				version.Minor == 0) 
				return (int)eOSVersion.Win95;
			if (osVersion.Platform == PlatformID.Win32Windows && 
				version.Major >= sINDEX.MAJOR_WINDOWS_VERSION && 
				version.Minor > 0 &&
				version.Minor < sINDEX.MINOR_WINDOWS_VERSION) 
				return (int)eOSVersion.Win98;
			if (osVersion.Platform == PlatformID.Win32Windows && 
				version.Major >= sINDEX.MAJOR_WINDOWS_VERSION && 
				version.Minor > 0 &&
				version.Minor >= sINDEX.MINOR_WINDOWS_VERSION) 
				return (int)eOSVersion.WinMe;	
			if (osVersion.Platform == PlatformID.Win32NT && 
				version.Major <= 4 && 
				version.Minor == sINDEX.MINOR_NT_VERSION)
				return (int)eOSVersion.WinNT;		
			if (osVersion.Platform == PlatformID.Win32NT && 
				version.Major == sINDEX.MAJOR_NT_VERSION && 
				version.Minor == sINDEX.MINOR_NT_VERSION) 
				return (int)eOSVersion.Win2K;
			if (osVersion.Platform == PlatformID.Win32NT && 
				version.Major == sINDEX.MAJOR_NT_VERSION && 
				version.Minor > sINDEX.MINOR_NT_VERSION)
				return (int)eOSVersion.WinXP;
	
			return CUtility.sRETURN_VALUES.UNKNOWN_OS;
		}

		/// <summary>
		/// If a process with the expected name is running, true comes back without further action.
		/// Otherwise non-NT systems get false. NT systems split the registry path at its first '-':
		/// 'prog.exe -sX' gives the program prog.exe, dropping the character before the dash, and
		/// the arguments -sX. The program starts hidden, and the service is started if it is not
		/// running. Any exception, such as a missing key or a path without '-', is shown and gives
		/// false.
		/// </summary>
		private bool StartMSDEService(int iOSSystem)
		{
			ServiceController sqlController = null;
			Process p = null;
			bool bSuccess = true;

			try
			{
				Process[] procs;
				if(iOSSystem == (int)eOSVersion.WinNT ||
					iOSSystem == (int)eOSVersion.Win2K || 
					iOSSystem == (int)eOSVersion.WinXP)
					procs = Process.GetProcessesByName(CDatabaseConstants.SQL_SERVER_PROCESS_NAME);
				else
					procs = Process.GetProcessesByName(CDatabaseConstants.SQL_SERVER_PROCESS_NAME_WIN98);

				if(procs.Length <= 0)
				{
					if(iOSSystem != (int)eOSVersion.WinNT && 
						iOSSystem != (int)eOSVersion.Win2K &&
						iOSSystem != (int)eOSVersion.WinXP)
					return false;

					// Find MSDE-Instance by searching the registry
					string strPath= "";
					// An empty machine name opens the local registry.
					RegistryKey key = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, "");
					RegistryKey rk = null;
					if(iOSSystem == (int)eOSVersion.WinNT ||
						iOSSystem == (int)eOSVersion.Win2K || 
						iOSSystem == (int)eOSVersion.WinXP)
					{
						rk = key.OpenSubKey(CUtility.CApplicationConstants.KEY_SQLSERVICE_WINNT);
					}
					else
					{
						rk = key.OpenSubKey(CUtility.CApplicationConstants.KEY_SQLSERVICE_WIN98);
					}

					string strMsdeExe = "";
					string strArg = "";
					
					if(iOSSystem == (int)eOSVersion.WinNT ||
						iOSSystem == (int)eOSVersion.Win2K || 
						iOSSystem == (int)eOSVersion.WinXP)
					{
						strPath = (string)rk.GetValue(CDatabaseConstants.SQL_SERVER_PATH_WINNT, strPath);
						int i = strPath.IndexOf("-", 0);
						strMsdeExe = strPath.Substring(0, i-1);
						strArg = strPath.Substring(i, strPath.Length - i); 
					}
					else
					{
						strPath = (string)rk.GetValue(CDatabaseConstants.SQL_SERVER_PATH_WIN98, strPath);
						strMsdeExe = strPath + CDatabaseConstants.SQL_SERVER_BINN_DIRECTORY;
						strArg = CDatabaseConstants.SQL_SERVICE_ARG; 
					}
	
					p = new Process();
					p.StartInfo.FileName = strMsdeExe;
					p.StartInfo.Arguments = strArg;
					p.StartInfo.CreateNoWindow = true; 
					p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden; 
					p.StartInfo.UseShellExecute = true;		
					p.Start();

					switch(iOSSystem)
					{
						case (int)eOSVersion.WinNT:
						case (int)eOSVersion.Win2K:
						case (int)eOSVersion.WinXP:
						{
							sqlController = new ServiceController(CDatabaseConstants.SQL_SERVICE_NAME);
		
							if(sqlController.Status != ServiceControllerStatus.Running)
								sqlController.Start();
							else if(sqlController.Status == ServiceControllerStatus.Stopped)
							{
								bSuccess = false;
							}

							else
								sqlController.Refresh();
							break;
						}
					}
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message, exc.Source);
				bSuccess = false;
			}
			finally
			{
				if(sqlController != null)
					sqlController.Dispose();
				
				if(p != null)
					p.Dispose();
			}

			return bSuccess;
		}

					
		// contains a liquid name and the CSV File and a Flag if CSV file has a different MOP table
		public class SLiquid
		{
			public string strLiquid;
			public bool bFlag;
			public string strFileName;
		}
		
		/// <summary>
		/// Factory for SLiquid: each call returns a new object and also keeps it in m_sLiquid.
		/// </summary>
		public class CLiquid
		{
			public SLiquid m_sLiquid;
			
			public SLiquid GetLiquid(string strLiquid, bool bFlag, string strFileName)
			{
				m_sLiquid = new SLiquid();

				m_sLiquid.strLiquid = strLiquid;
				m_sLiquid.bFlag = bFlag;
				m_sLiquid.strFileName = strFileName;
		
				return m_sLiquid;
			}		
		}

		/// <summary>
		/// strItemValue holds whatever filled the list: a type tag from the InitializeTable
		/// methods, an SQL type suffix written by the liquid Create methods, or the reader's type
		/// name from GetTableColumnNames.
		/// </summary>
		public class SDBItems
		{
			public string strItemName;
			public string strItemValue;
		}
		
		/// <summary>
		/// Each call creates a new SDBItems, so the entries added to a list are separate objects;
		/// m_sDBItems only points to the last one.
		/// </summary>
		public class CDBItems
		{
			public SDBItems m_sDBItems;
			
			public SDBItems GetDBItems(string strItemName, string strItemValue)
			{
				m_sDBItems = new SDBItems();

				m_sDBItems.strItemName = strItemName;
				m_sDBItems.strItemValue = strItemValue;

				return m_sDBItems;
			}		
		}
	}	
}
