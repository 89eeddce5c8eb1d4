/*
 * Holds the settings, localised texts and unit tables that the rest of the valve tool reads, and
 * forwards sizing calculations to the native FlicaCalc.dll. At construction it reads the current
 * user's registry settings, finds the language XML files, and loads the selected one. From that
 * file it fills the error messages, unit lists and tooltips, then opens the database helper and
 * reads a numeric conversion CSV. The calculation methods convert user input from display units to
 * internal units with ConvertUnit, call calc_expans or calc_mag, and convert the results back;
 * CheckExp and CheckMag validate the input first and may correct it. MOP lists, product queries,
 * CSV updates and PDF previews all run through the same instance, which shares the chosen units,
 * language and connection state among its callers. Most methods need the constructor to have
 * finished loading; a failed load leaves the language list empty and later fields null.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Data;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Threading;
using System.Globalization;
using Honeywell.ValveTool.Database_Explorer;
using Honeywell.ValveTool.LCTFromXML;
using Microsoft.Win32;


namespace Honeywell.ValveTool {
	#region CLASS descriptions

	/// <summary>
	/// The central class of the application. This class controls the dialog and the calculation.
	/// </summary>
	public class CUtility {

		#endregion CLASS descriptions
		#region CLASS class definition

		/// <summary>
		/// Limits and defaults for the checks and calculations, kept as instance fields rather than
		/// constants. GetFlicaConstants hands out the single instance in m_sFlicaConstant, so a
		/// caller that changes a field changes what CheckExp, CheckMag and MagCalculate compare
		/// against.
		/// </summary>
		public class CFlicaConstant {

			#region CLASS variable definition

			/// <summary>
			/// CheckExp and CheckMag add this to fT0. When the sum exceeds fTc the check fails and
			/// fTc is moved to fT0 + FLICA_CONST_03, which clears the test by 0.05.
			/// </summary>
			public float FLICA_EVAPORATION_CONST = 9.95f;

			/// <summary>
			/// FLICA_CONST_01, _02 and _13 go to the native get_MinMax together with the medium
			/// index. In the checks, the result for _13 is the lower bound for every temperature,
			/// and the results for _01 and _02 clamp a corrected fTc from below and above.
			/// </summary>
			public float FLICA_CONST_01 = 9;

			public float FLICA_CONST_02 = 2;

			public float FLICA_CONST_03 = 10;

			/// <summary>
			/// FLICA_CONST_04 and _05 form the second gap check. When fTu is within 4.95 of fT0,
			/// fTu is set to fT0 + 5 and fTc keeps its previous distance to fTu.
			/// </summary>
			public float FLICA_CONST_04 = 4.95f;

			public float FLICA_CONST_05 = 5;

			/// <summary>
			/// Maximum pressure drops in CheckMag, chosen by the line type in sMAGFLUEL (MAGFLUERF,
			/// MAGFLUERH, MAGFLUERS). A larger fDp fails the check.
			/// </summary>
			public float FLICA_CONST_MAXDP_LIQUIDLINE = 0.71f;

			public float FLICA_CONST_MAXDP_HOTGASLINE = 2.01f;

			public float FLICA_CONST_MAXDP_SUCTIONGASLINE = 0.61f;

			/// <summary>
			/// Below this fDp CheckMag only shows a warning; the check still passes this point.
			/// </summary>
			public float FLICA_CONST_MINDP = 0.04f;

			public float FLICA_CONST_10 = 1000;

			/// <summary>
			/// CheckMag divides the requested capacity back into internal power units and compares
			/// it with these bounds. Values below 199 or above 300000 fail; the bounds themselves
			/// pass.
			/// </summary>
			public float FLICA_CONST_MINCAPACITY = 199;

			public float FLICA_CONST_MAXCAPACITY = 300000;

			public float FLICA_CONST_13 = 1;

			/// <summary>
			/// Turns the ratio of requested to calculated capacity into the percentage that
			/// Recalculate returns.
			/// </summary>
			public int FLICA_CONST_HUNDRED_PERCENT = 100;
			
			/// <summary>
			/// No method in this class reads the MINRANGE, MAXRANGE and STEP fields; only
			/// GetFlicaConstants exposes them.
			/// </summary>
			public float FLICA_CONST_EXPSAFE_MINRANGE = 200;

			public float FLICA_CONST_EXPSAFE_MAXRANGE = 300000;

			public float FLICA_CONST_EXPSAFE_STEP = 25;

			public float FLICA_CONST_EXPDOWN_MINRANGE = 1;

			public float FLICA_CONST_EXPDOWN_MAXRANGE = 80;

			public float FLICA_CONST_EXPDOWN_STEP = 0.1f;

			public float FLICA_CONST_GASWARM_MAG_MINRANGE = 0;

			public float FLICA_CONST_GASWARM_MAG_MAXRANGE = 150;

			public float FLICA_CONST_GASWARM_MAG_STEP = 0.5f;
			
			public float FLICA_CONST_MAGSAFE_MINRANGE = 200;

			public float FLICA_CONST_MAGSAFE_MAXRANGE = 300000;

			public float FLICA_CONST_MAGSAFE_STEP = 25;
			
			public float FLICA_CONST_EXPPRESSURELOSS_MINRANGE = 0;

			public float FLICA_CONST_EXPPRESSURELOSS_MAXRANGE = 10;

			public float FLICA_CONST_EXPPRESSURELOSS_STEP = 0.1f;

			public float FLICA_CONST_MAGPRESSURELOSS_MINRANGE_HOTGAS = 0.2f;

			public float FLICA_CONST_MAGPRESSURELOSS_MAXRANGE_HOTGAS = 2f;

			public float FLICA_CONST_MAGPRESSURELOSS_STEP_HOTGAS = 0.05f;

			public float FLICA_CONST_MAGPRESSURELOSS_MINRANGE_LIQUIDLINE = 0.05f;

			public float FLICA_CONST_MAGPRESSURELOSS_MAXRANGE_LIQUIDLINE = 0.7f;

			public float FLICA_CONST_MAGPRESSURELOSS_STEP_LIQUIDLINE = 0.05f;

			public float FLICA_CONST_MAGPRESSURELOSS_MINRANGE_SUCTIONGAS = 0.05f;

			public float FLICA_CONST_MAGPRESSURELOSS_MAXRANGE_SUCTIONGAS = 0.6f;

			public float FLICA_CONST_MAGPRESSURELOSS_STEP_SUCTIONGAS = 0.05f;
			
			public float FLICA_CONST_MAGPRINT_MINRANGE = 1;

			public float FLICA_CONST_MAGPRINT_MAXRANGE = 80;

			public float FLICA_CONST_MAGPRINT_STEP = 0.1f;

			public float FLICA_CONST_EXPEVAPORATION_MINRANGE = 1;

			public float FLICA_CONST_EXPEVAPORATION_MAXRANGE = 5;

			public float FLICA_CONST_EXPEVAPORATION_STEP = 1;

			public float FLICA_CONST_MAGEVAPORATION_MINRANGE = 1;

			public float FLICA_CONST_MAGEVAPORATION_MAXRANGE = 5;

			public float FLICA_CONST_MAGEVAPORATION_STEP = 1;

			public float FLICA_CONST_EXPCONDENSATE_MINRANGE = 9;

			public float FLICA_CONST_EXPCONDENSATE_MAXRANGE = 2;

			public float FLICA_CONST_EXPCONDENSATE_STEP = 1;

			public float FLICA_CONST_MAGCONDENSATE_MINRANGE = 9;

			public float FLICA_CONST_MAGCONDENSATE_MAXRANGE = 2;

			public float FLICA_CONST_MAGCONDENSATE_STEP = 1;

			/// <summary>
			/// Default demand in internal power units; DefaultSafe converts it into the selected
			/// display unit.
			/// </summary>
			public float FLICA_CONST_SAFE = 4500;

			public int FLICA_CONST_CAPACITY_ENTERED = 1;

			public int FLICA_CONST_VALVESIZE_ENTERED = 2;

			/// <summary>
			/// Fixed pressure drops, chosen by line type, that MagCalculate uses for its third
			/// calc_mag run to derive fMinKv.
			/// </summary>
			public float FLICA_CONST_LIQUIDLINE = 1.4f;

			public float FLICA_CONST_HOTGASLINE = 4f;

			public float FLICA_CONST_SUCTIONGASLINE = 1.2f;

			#endregion CLASS variable definition
		}

		/// <summary>
		/// Compile-time constants shared by the application: defaults, indexes into split strings,
		/// separators, file and directory parts, and registry paths and value names. Many index
		/// constants are 0 or 1, and every split that uses one reads that position, so changing a
		/// value moves the field read in all of them.
		/// </summary>
		public struct CApplicationConstants {

			#region CLASS variable definition

			/// <summary>
			/// Number of Application.DoEvents calls RunBrowser makes while its parent form stays on
			/// top.
			/// </summary>
			public const int HELPDALAY = 100000;

			public const int DEFAULTWARMGAS = 85;

			public const int DEFAULTLIQUIDGAS = 6;

			public const int DEFAULTEXHAUTGAS = 9;

			public const int DEFAULEXPPRESSURE = 20;

			public const int DEFAULEXPPRESSUREINDEX = 85;

			public const int PREVIEW_START   = 0;
			public const int PREVIEW_REMOVE  = 0;

			/// <summary>
			/// Positions in the "LCID;Name" language setting after splitting on LANGSPLIT. The
			/// constructor and SetSettingsIntoRegistry build the XML file name from the LCID part.
			/// </summary>
			public const int LANG_LCID		 = 0;
			public const int LANG_NAME		 = 1;

			/// <summary>
			/// Decimal digit counts handed to Math.Round, for example by ConvertUnit and
			/// Recalculate.
			/// </summary>
			public const int FLOATING_ROUND_0 = 0;
			public const int FLOATING_ROUND_1 = 1;
			public const int FLOATING_ROUND_2 = 2;
			public const int FLOATING_ROUND_3 = 3;

			public const int MOP_TYPE = 0;
			public const int MOP_COLUMN = 1;
			public const int MOP_NAME = 2;
			public const int MOP_TEXT = 3;

			/// <summary>
			/// Field positions in a unit entry from the language XML after splitting on ';':
			/// factor, rounding digits, display text. LoadSettingUnits keys pressure and demand
			/// units by the text.
			/// </summary>
			public const int UNIT_MESSURE  = 0;
			public const int UNIT_ROUND    = 1;
			public const int UNIT_TEXT     = 2;

			public const int ARRAY_DIMENSION     = 0;
			public const int ARRAY_START_POSITION = 0;
			public const int ARRAY_START_INDEX_1 = 1;
			public const int ARRAY_START_INDEX_2 = 2;
			/// <summary>
			/// UpdateProductData checks the CSV file name split on '_'. The name must have 6 or 7
			/// parts, part 0 must be VALVETOOL and part 4 VALVE, compared case-insensitively. Parts
			/// 1 to 3 form the application version and part 5 is compared with the DB version.
			/// </summary>
			public const int FILE_NAME_PARTS = 6;
			public const int FILE_NAME_PART_VALVETOOL = 0;
			public const int FILE_NAME_PART_APPVERSION = 1;
			public const int FILE_NAME_PART_VALVE = 4;
			public const int FILE_NAME_PART_LCID = 5;
			public const int FILE_NAME_PARTS_MAX_RANGE = 7;

			public const int VALVETOOL_XML_TEXT_LINE = 0;
			public const int PRESSURE_XML_TEXT_LINE = 0;
			public const int TEMPERATURE_XML_TEXT_LINE = 0;
			public const int POWER_XML_TEXT_LINE = 0;
			public const int VOLTAGE_XML_TEXT_LINE = 0;
			public const int LOAD_NUMERIC_CONVERSION = 0;
			public const int NUMERIC_CONVERION = 1;
			public const int TOOLTIP_XML_TEXT_LINE = 0;
			/// <summary>
			/// An error entry has two fields: the caption at index 0 and the text at index 1.
			/// </summary>
			public const int ERRORMESSAGES	 = 2;
			public const int ERRORMESSAGE_XML_TEXT_CAPTION = 0;
			public const int ERRORMESSAGE_XML_TEXT_TEXT    = 1;
			
			public const int LOGIN_XML_TEXT_LINE = 0;
			public const int PROGRESS_XML_TEXT_LINE = 0;
			public const int ABOUT_XML_TEXT_LINE = 0;
			public const int BROWSER_XML_TEXT_LINE = 0;

			public const int SETTING_XML_TEXT_LINE = 0;

			public const int DATAGRID_ROW_TEMPORARY = 0;
			public const int DATAGRID_ROW_TYPE = 2;

			public const int TOOLTIP_INDEX = 0;
			public const int EXPANSION_MOP = 0;

			public const long NOBROWSER = unchecked((int)0x80004005);

			//Chars
			public const char UNDERLINE      = '_';
			public const char MINUSCHAR      = '-';
			public const char BACKSLASH      = '/';
			public const char COMMACHAR		 = ',';
			public const char DOTCHAR		 = '.';

			//Strings
			public const string ALL						= "all";
			public const string GASBALLAST_TYPE			= "GB";

			public const string TEST_FLOATING_POINT_NUMBER	= "2.3";
			
			public const string COMMA					= ",";
			public const string DOT						= ".";
			public const string COLON					= ": ";
			public const string QUOTE					= "\"";
			public const string MINUS					= "-";
			public const string PLUS					= "+";
			public const string MINUSPLUS				= "-+";
			public const string PLUSMINUS				= "+-";
			public const string PERCENT					= "%";
			public const string APOSTROPHE				= "'";
			public const string APOSTROPHE_COMMA_APOSTROPHE	= "','";
			public const string APOSTROPHE_COMMA_BLANK	= "', ";
			public const string COMMABLANK				= ", ";
			public const string QUOTE_COMMA_QUOTE		= "\",\"";
			public const string EQUAL					= "=";
			public const string BLANK					= " ";
			public const string LESS_THEN_EQUAL			= "<=";
			public const string MORE_THEN_EQUAL			= ">=";
			public const string BAR						= "bar";
			public const string BRANCHRIGHT				= ")";
			public const string BREAK					= "_";
			public const string ASTRING					= "A";
			public const string DOUBLEDOT				= ":";
			/// <summary>
			/// LoadSettingUnits puts this in front of a bare "C" temperature unit, so the key
			/// becomes "°C" and matches the TEMPERATURE default.
			/// </summary>
			public const string CELSIUMCHAR				= "°";
			public const string DEFAULT_PRESSURE_LOS	= "1.5";
			public const string DEFAULT_TEMPERATURE		= "-10";
			public const string DEFAULT_CONDENSATION	= "25";
			public const string DEFAULT_THROAT			= "3.0";
			public const string DCON					= "D";
			public const string GCON					= "G";
			public const string WCON					= "W";
			public const string SHARP					= "#";
			public const string WEB_INTERFACE_NAME		= "m_WebBrowser";
			public const string DEFAULT_USER			= "sa";
			public const string DEFAULT_USER_PASSWORD	= "";
			public const string THERMO_TYPE				= "T";			
			public const string AUTOMATIC_TYPE			= "A";
			public const string INSIDE_PRES				= "I";
			public const string OUTSIDE_PRES			= "O";
			public const string LOSTCON					= "ODF";
			public const string RINGCON					= "UNF";
			public const string ANODEV					= "V DC";
			public const string ALTERV					= "V AC";			
			/// <summary>
			/// Separator for the language setting, the unit and error entries, the conversion CSV
			/// and the string Recalculate returns.
			/// </summary>
			public const char   LANGSPLIT				= ';';
			public const string LANGSPLIT_STRING		= ";";
			/// <summary>
			/// Placeholders in message texts; LoadSettingUnits replaces %s with the XML file path.
			/// </summary>
			public const string REPLACE_STRING			= "%s";	
			public const string REPLACE_FIRST_PARAMETER = "%1";
			public const string REPLACE_SECOND_PARAMETER= "%2";
			public const string MAILTO					= "mailto:";
			/// <summary>
			/// Name of the CSV that LoadNumericConversionFile reads into m_slFloatConversion, from
			/// the csv directory under the startup path.
			/// </summary>
			public const string KONVERSION_FILE			= "VALVETOOL-konversion.csv";
			public const string CSV_DIRECTORY			= "\\csv\\";
			/// <summary>
			/// MOP type of the automatic entry that GetFullingAutoMOP looks for.
			/// </summary>
			public const string AUTOFULLING				= "Auto";
			public const string HELPFILE				= "\\Help\\";
			/// <summary>
			/// PreviewPDF searches the folder named by KATALOG_DIRECTORY, and retries a TBEX search
			/// as TBE.
			/// </summary>
			public const string KATALOG_DIRECTORY_FILE	= "\\pdf\\KAT-";
			public const string KATALOG_DIRECTORY		= "\\pdf";
			public const string KATALOG_TBEX			= "TBEX";
			public const string KATALOG_TBE				= "TBE";
			public const string CELSIUM					= "C";
			public const string DIRECTORY_DELIMITER		= "\\";
			public const string XML_EXTENSION			= ".xml";
			public const string CSV_EXTENSION			= ".csv";
			public const string MDF_EXTENSION			= ".mdf";
			public const string LDF_EXTENSION			= ".ldf";
			public const string DOTS					= "...";
			public const string DATABASE_NAME			= "ValveTool";
			public const string DATABASE_USER_NAME		= "sa";
			public const string VALVETOOL			= "VALVETOOL";
			public const string VALVE				= "valve";
			public const string GASBALLAST			= "Gasballast";
			public const string HELP_EXP_TOP        = "CExpVentileOben";
			public const string HELP_MAG_TOP        = "CMagVentileOben";
			public const string HELP_EXP_MIDDLE     = "CExpVentileMitte";
			public const string HELP_MAG_MIDDLE     = "CMagVentileMitte";
			public const string HELP_EXP_BOTTOM     = "CExpVentileUnten";
			public const string HELP_MAG_BOTTOM     = "CMagVentileUnten";
			/// <summary>
			/// CG and LF are verbatim strings, so each is two characters, a backslash and a letter,
			/// as written in the XML texts. ChangeNewLineConstants replaces them with the real
			/// control characters CRCHAR and LFCHAR.
			/// </summary>
			public const string CG          = @"\r";
			public const string LF          = @"\n";
			public const string CRCHAR          = "\r";
			public const string LFCHAR          = "\n";

			//Registry Constants
			public const string KEY_VALVETOOL		     = @"Software\Honeywell\ValveTool";
			/// <summary>
			/// This class opens no registry path here except KEY_VALVETOOL above, under
			/// HKEY_CURRENT_USER.
			/// </summary>
			public const string KEY_FLOATNG_POINT        = @"Control Panel\International";
			public const string KEY_ADOBE_READER		 = @"SOFTWARE\Classes\Software\Adobe\Acrobat\Exe";
			public const string KEY_SQLSERVICE_WIN98	 = @"SOFTWARE\Microsoft\MSSQLServer\Setup";
			public const string KEY_SQLSERVICE_WINNT	 = @"SYSTEM\ControlSet001\Services\MSSQLSERVER";



			/// <summary>
			/// Value names under KEY_VALVETOOL. The power unit is stored under VALUE_VOLTAGE, and
			/// SetSettingsIntoRegistry writes the application version under VERSION.
			/// </summary>
			public const string VALUE_LANGUAGE			= "Language";
			public const string VALUE_PRESSURE			= "Pressure";
			public const string VALUE_TEMPERATURE		= "Temperature";
			public const string VALUE_VOLTAGE			= "Voltage";
			public const string VALUE_ADDRESS			= "Address";
			public const string VALUE_EMAIL				= "Email";
			public const string VALUE_INTERNAL_VERSION  = "InternalVersion";
			public const string VALUE_DECIMAL           = "sDecimal";
			public const string VALUE_ISDBCREATED       = "IsDBCreated";
			public const string VALUE_DBVERSION			= "DBVersion";
			public const string VERSION					= "Version";
			public const string VALUE_LIQUID            = "Liquid";

			/// <summary>
			/// Fallbacks used when the registry has no value or an empty one. LANGUAGE has the
			/// "LCID;Name" form the constructor needs; a setting with only one part makes the
			/// constructor load nothing.
			/// </summary>
			public const string LANGUAGE	= "de;Deutsch";
			public const string PRESSURE    = "bar";
			public const string TEMPERATURE = "°C";
			public const string POWER       = "kW";
			public const string WEB_ADDRESS = "http://catalog.vendor.example/products/ecatdata/md_lh.html";
			public const string EMAIL		= "cooling@vendor.example";
			public const string DB_VERSION  = "1";
			public const string APP_VERSION = "2.0.0";
			public const string LIQUID      = "4";

			/// <summary>
			/// Fixed English texts for registry problems, shown before any language XML is loaded.
			/// </summary>
			public const string TITLE_REGISTRY_ERROR    = "Load settings from registry;";
			public const string TEXT_REGISTRY_ERROR_FORMAT = "Bad format of variables in registry!";
			public const string TEXT_REGISTRY_ERROR_LANGUAGE = "The language in registry doesn't not have the specified format 'LCID;LanguageName'.\n\r" +
			                                                          "The application will be stopped!";


			#endregion CLASS variable definition
		}

		/// <summary>
		/// Return codes of LoadToClipboard. Negative values are failures already reported to the
		/// user, 0 means the read-back text differed, and 1 means the clipboard holds exactly the
		/// built text.
		/// </summary>
		public enum eCLIPBOARD_ERRORS : int {
			NO_SELECTED_ITEM		= -3,
			NO_DATA_IN_GRID			= -2,
			BAD_CLIPBOARD_FORMAT	= -1,
			NO_CLIPBOARD_CHANGE		= 0,
			OK						= 1,
		}

		/// <summary>
		/// A medium index at or above New makes Recalculate, MagCalculate and MagCalculateValve
		/// load that medium's data through SetNewLiquidConstants first.
		/// </summary>
		public enum eLIQUID : int {
			New = 32,
		}

		/// <summary>
		/// Entries in m_alMOPTemperatureList with these values are replaced by the independent
		/// value in GetMOPTemperatureRange.
		/// </summary>
		public struct sLOGIC {
			public const string FALSE = "0";
			public const string TRUE  = "1";
		}

		/// <summary>
		/// Language codes for PreviewPDF and the product queries. PreviewPDF tries GERMAN_ENGLISH
		/// in file names when GERMAN finds nothing.
		/// </summary>
		public struct sLanguage {
			public const string GERMAN			= "de";
			public const string GERMAN_ENGLISH	= "ge";
			public const string ENGLISH			= "en";
			public const string GERMANFORMAT	= "-001 - ge";
			public const string ENGLISHFORMAT	= "-002 - en";
		}

		/// <summary>
		/// Line types passed as iMag_fuellung or iMagFuellung. They pick the maximum pressure drop
		/// in CheckMag and the fixed drop in MagCalculate; any other value fails CheckMag.
		/// </summary>
		public struct sMAGFLUEL {
			public const int MAGFLUERF = 1;
			public const int MAGFLUERH = 2;
			public const int MAGFLUERS = 3;
		}

		public struct sMAIN_ATTRIBUTES {
			public const int UPDATE		= 0;
			public const int SETTINGS	= 1;
			public const int SYSTEM		= 2;
			public const int VALVETOOL	= 3;
			public const int ABOUT		= 4;
			public const int LOGIN		= 5;
			public const int ERRORS		= 6;
			public const int BROWSER	= 7;
			public const int PROGRESS	= 8;
		}

		/// <summary>
		/// Status codes of UpdateProductData and the database helper: OK is 1, failures are 0 or
		/// negative. BAD_EXECUTE_COMMAND and DATABASE_CONNECTION are both -1, so the value alone
		/// does not tell them apart.
		/// </summary>
		public struct sRETURN_VALUES {
			public const int OK								= 1;
			public const int FALSE							= 0;
			public const int BAD_CSVFILENAME_FORMAT			= -10;
			public const int BAD_CSVFILE_VERSION			= -9;
			public const int BAD_CSVFILE_APPLICATION_VERSION = -8;
			public const int UNKNOWN_LANGUAGE				= -6;
			public const int TABLE_WAS_NOT_CREATED			= -5;
			public const int UNKNOWN_OS						= -4;
			public const int NO_CSVFILE_DELIMITER			= -3;
			public const int BAD_CSVFILE_FORMAT				= -2;
			public const int BAD_EXECUTE_COMMAND			= -1;
			public const int DATABASE_CONNECTION			= -1;
		}

		/// <summary>
		/// Selectors for ConvertUnit. PRESSURE, POWER and TEMPERATURE look up the current display
		/// unit, DECIMAL_2 keeps the value and rounds to two digits, and INDEPENDENT or any other
		/// value uses factor 1 with one digit.
		/// </summary>
		public struct sUNITS {
			public const int PRESSURE		= 0;
			public const int POWER			= 1;
			public const int TEMPERATURE	= 2;
			public const int INDEPENDENT	= 3;
			public const int DECIMAL_2		= 4;
		}

		public struct sUPDATE_FILE_TYPE {
			public const int UPDATE_PRODUCT		= 0;
			public const int UPDATE_LANGUAGE	= 1;
		}

		/// <summary>
		/// m_iInternalVersion holds one of these; UpdateProductData treats a CSV name with seven
		/// parts as INTERNAL.
		/// </summary>
		public struct sVERSION_TYPE {
			public const int EXTERNAL = 0;
			public const int INTERNAL = 1;
		}

		/// <summary>
		/// Size strings passed as the size argument of GetCTDocumentPartNode for the different XML
		/// node groups.
		/// </summary>
		public struct sXML_ELEMENT_SIZE {
			public const string VALVETOOL_SIZE			= "1";
			public const string SYSTEM_DEFAULTMOP_SIZE	= "0";
			public const string SYSTEM_GASBALLAST_SIZE	= "1";
			public const string SYSTEM_SIZE				= "2";
			public const string SYSTEM_UNITS_SIZE		= "3";
		}

		/// <summary>
		/// One MOP entry: type, display name, value, and the database name that the XML helper
		/// checks for special cases.
		/// </summary>
		public class SMOPItems {

			#region CLASS variable definition

			public string strDBName;

			public string strMOPType;
			
			public string strMOPName;
			
			public string strMOPValue;

			#endregion CLASS variable definition
			}

		/// <summary>
		/// Factory for SMOPItems. Every call builds a new object, so list entries never share
		/// state; m_sMOPtems keeps only the last one built.
		/// </summary>
		public class CMOPItems {
			
			#region CLASS variable definition

			public SMOPItems m_sMOPtems;

			#endregion CLASS variable definition

			#region CLASS public function definition

			public SMOPItems GetMOPtems(string strMOPType, string strMOPName, string strMOPValue, string strDBName) {
				m_sMOPtems = new SMOPItems();

				m_sMOPtems.strMOPType = strMOPType;

				m_sMOPtems.strMOPName = strMOPName;

				m_sMOPtems.strMOPValue = strMOPValue;

				m_sMOPtems.strDBName = strDBName;

				return m_sMOPtems;
			}
		
		#endregion CLASS public function definition

		}

		/// <summary>
		/// A display unit: the factor ConvertUnit applies and the number of decimals it rounds to.
		/// </summary>
		public class SUnits {

			#region CLASS variable definition

			public float fUnit;

			public int iFloatPoint;

			#endregion CLASS variable definition

			}

		public class CUnits {

			#region CLASS variable definition

			public SUnits m_sUnits;

			#endregion CLASS variable definition

			#region CLASS public function definition

			public SUnits GetUnits(float fUnit, int iFloatPoint) {
				m_sUnits = new SUnits();

				m_sUnits.fUnit = fUnit;

				m_sUnits.iFloatPoint = iFloatPoint;

				return m_sUnits;
			}
		
			#endregion CLASS public function definition
		}

		/// <summary>
		/// A tooltip: strType is the first letter of the text plus ':', and strToolTip is the whole
		/// text (see AddToolTipsFromXMLFile).
		/// </summary>
		public class SToolTipText {

			#region CLASS variable definition

			public string strType = "";

			public string strToolTip = "";

			#endregion CLASS variable definition

			}

		public class CToolTipText {

			#region CLASS variable definition

			public SToolTipText m_sToolTipText;

			#endregion CLASS variable definition

			#region CLASS public function definition

			public SToolTipText GetToolTipText(string strType, string strToolTip) {
				m_sToolTipText = new SToolTipText();

				m_sToolTipText.strType    = strType;

				m_sToolTipText.strToolTip = strToolTip;

				return m_sToolTipText;
			}

			#endregion CLASS public function definition

		}

		/// <summary>
		/// A localised message; in the XML entry the caption comes first and the text second.
		/// </summary>
		public class SErrorMessages {

			#region CLASS variable definition

			public string strText;

			public string strCaption;

			#endregion CLASS variable definition

			}

		public class CErrorMessages {

			#region CLASS variable definition

			public SErrorMessages m_sErrors;

			#endregion CLASS variable definition

			#region CLASS public function definition

			public SErrorMessages GetMessages(string strText, string strCaption) {
				m_sErrors = new SErrorMessages();

				m_sErrors.strText = strText;

				m_sErrors.strCaption = strCaption;

				return m_sErrors;
			}
		
			#endregion CLASS public function definition
		}

		#region CLASS functions

		/// <summary>
		/// Entry points of the native FlicaCalc.dll, with default marshalling: strings go out as
		/// ANSI, and only the ref parameters come back written. get_MinMax returns a limit for a
		/// constant index and a medium; the checks and LoadTOFromDLL call it.
		/// </summary>
		[ DllImport("FlicaCalc.dll") ]
		public static extern float get_MinMax(float x, float y);

		/// <summary>
		/// calc_expans writes the capacity into qo and a size value into vg. Recalculate seeds them
		/// with 0 and 3 and passes 1 for iNo_stop and iMit_fd.
		/// </summary>
		[ DllImport("FlicaCalc.dll") ]
		public static extern void calc_expans(int iMittel, int iEl_Vent, float fQ0_soll, float fTc, float fT0, float fDp , float fTu,int iExp_sel, ref float qo, ref float vg, int iNo_stop, int iMit_fd,float fOrSize);

		/// <summary>
		/// calc_mag reads fQoIst as input and writes the calculated capacity back into it, and also
		/// writes fDpIst. Callers therefore reset the capacity to the requested value before every
		/// call.
		/// </summary>
		[ DllImport("FlicaCalc.dll") ]
		public static extern void calc_mag(int iMittel, float fTc, float fT0, float fDp, float fTu, int iMagFuellung, ref float fQoIst, ref float fDpIst, float fKv, int iDpIst, float fTh);

		[ DllImport("FlicaCalc.dll") ]
		public static extern float get_LiquidPressure(float x, float y, string strFileName);

		/// <summary>
		/// Receives the 27 localised texts by position. SetMessages passes them in this exact
		/// order, so adding or moving a parameter needs the same change there.
		/// </summary>
		[ DllImport("FlicaCalc.dll") ]
		public static extern void Set_MessagesContants(string strMyOpenFileNull,
													   string strMyOpenFileBad,
													   string strBufferFileDefault,
													   string strLoadTXTAllocation,
														string strN2_trans_FWarning,
														string strN2_trans_FError,
														string strN2_trans_FBigData,
														string strN2_trans_FDataEnd,
														string strN2_trans_FDataSelection,
														string strN2_trans_FReadTo,
														string strN2_trans_FSaveQuestion,
														string strN2_trans_FPoductControlData,
														string strN2_get_FXLower,
														string strN2_get_FXOverlapping,
														string strN2_get_FYLower,
														string strN2_get_FYOverlapping,
													    string strIs_FilenameFileNotFound,
													    string strN2_calc_FReadingProcessError,
													    string strN2_calc_FBadType,
													    string strN2_load_FFormatNotReadable,
													    string strN2_load_FBadVersion,
													    string strN2_load_FDataVersion,
													    string strN2_load_FProgramVersion,
													    string strBigTxtBufferMemoryNotAllocated,
													    string strBigTxtBufferMessage,
													   string strCalcExpansCorFactorTooSmall,
													   string strCalcExpansMessage
													   );
		/// <summary>
		/// Receives a new medium's data files and constants. SetNewLiquidConstants fills it from
		/// the database and passes the medium index as iCoolingLiquid.
		/// </summary>
		[ DllImport("FlicaCalc.dll") ]
		public static extern void Set_NewLiquidContants(
															float new_liquid_tc_n,
															string szDat_filename,
															string szDat_filename2,
															string szDat_filename3,
															float fNew_liquid_tStat,
															float fNew_Liquid_tDyn,
															float fNew_Liquid_t0n_Dp,
															float fNew_Liquid_t0n_Dt,
															float fNew_Liquid_tu_n,
															int	 iWayOfDpfunCounting,
															int	 iWayOfDpfuCounting,
															int	 iNumKmDruck,
															int	 iNumKv_Row,
															int	 iNumKv_RoL,
	                                                        int iCoolingLiquid,
	                                                        int iDataUnits
															);
		#endregion CLASS functions
		#region CLASS variable definition

		/// <summary>
		/// The single instance that GetFlicaConstants returns.
		/// </summary>
		private CFlicaConstant m_sFlicaConstant = new CFlicaConstant();

		/// <summary>
		/// Language setting in the form "LCID;Name". The part before ';' names the XML file and is
		/// the first language tried by the product queries.
		/// </summary>
		private string m_strLanguage = "";

		/// <summary>
		/// Display unit names for pressure, temperature and power. ConvertUnit uses them as keys
		/// into the unit lists loaded from the XML.
		/// </summary>
		private string m_strPressure = "";

		private string m_strTemperature = "";

		private string m_strPower = "";

		private string m_strWebAddress = "";

		private string m_strEmail = "";

		/// <summary>
		/// Connection data stored by SetConnectionInfo and returned by the getters.
		/// </summary>
		private string m_strDBName = "";

		private string m_strUser = "";

		private string m_strPassword = "";
		
		/// <summary>
		/// EXTERNAL (0) or INTERNAL (1); read from the registry and passed to the database
		/// selections.
		/// </summary>
		private int m_iInternalVersion = 0;

		/// <summary>
		/// Version strings that UpdateProductData compares with a CSV file name and writes to the
		/// registry after a successful import.
		/// </summary>
		public string m_strDBVersion = "";

		public string m_strAppVersion = "";

		public string m_strIsCreated = "";

		/// <summary>
		/// Default medium, read from the registry as text. SetConnectionInfo converts it with
		/// Convert.ToInt32, so it must hold an integer, and replaces it with the database's answer.
		/// </summary>
		public string m_strValueLiquid = "";
		
		public string m_strGasBallastText = "";

		/// <summary>
		/// Valve sizes that LoadDim_Vent copies into m_alDim_vent_gr.
		/// </summary>
		private static string[] m_strDimVent = new string[] {"0.3","0.5","0.7","1.0","1.5","2.0","2.5","3.0","3.5","4.5","4.75","5.0","6.0","7.0","8.0","10.0","11.0","12.0","15.0","18.0","20.0","25.0"};

		/// <summary>
		/// Set only after SetConnectionInfo has connected and read the versions; the data getters
		/// check it through IsConnectionSet.
		/// </summary>
		private bool m_bConnectionSetted = false;

		public CLoadControlTextsFromXML.CAttributes m_cAttrib = new CLoadControlTextsFromXML.CAttributes(); 

		/// <summary>
		/// Shows messages through the splash screen given to the constructor; used for registry and
		/// XML problems during start-up.
		/// </summary>
		private CShowMessage m_ceMessages = null;

		public ArrayList m_alCoolingLiquid = null;

		public ArrayList m_alAppLanguage = null;

		/// <summary>
		/// Temperature text for each MOP in the combo box that GetMOPFromDatabase fills, index for
		/// index; read by GetMOPTemperatureRange.
		/// </summary>
		private ArrayList m_alMOPTemperatureList = null;

		private ArrayList m_alDim_vent_gr = null;

		/// <summary>
		/// MOP entries keyed 0, 1, 2 and so on in insertion order, so GetKey(i) walks them in the
		/// order SetMOParray added them.
		/// </summary>
		private SortedList m_slMOP = null;

		/// <summary>
		/// Maps native language names to culture names. The constructor clears it when loading
		/// fails, which callers can see through GetSettingLanguages.
		/// </summary>
		private SortedList m_slLanguage = null;

		/// <summary>
		/// Unit lists keyed by display text with SUnits values; LoadSettingUnits succeeds only if
		/// all five are non-empty.
		/// </summary>
		private SortedList m_slPressureUnits = null;

		private SortedList m_slTemperatureUnits = null;

		private SortedList m_slDemandUnits = null;

		private SortedList m_slValveCoilVoltageWUnits = null;

		private SortedList m_slValveCoilVoltageGUnits = null;

		/// <summary>
		/// Messages keyed by attribute name from m_cAttrib. Every name LoadErrorMessages requests
		/// gets an entry, even when the XML lacks it.
		/// </summary>
		private SortedList m_slErrorMessages = null;

		private SortedList m_slToolTips = null;

		/// <summary>
		/// Maps a float to its replacement text, read from the conversion CSV; ConvertFloat looks
		/// up exact matches.
		/// </summary>
		private SortedList m_slFloatConversion = null;

		private CCreateDatabase m_dbConnection = null;

		private CLoadControlTextsFromXML m_clXML = null;

		#endregion CLASS variable definition

		#region CLASS constructor / destructor

		/// <summary>
		/// Construction runs in a fixed order: registry settings, available languages, the selected
		/// language XML, error messages, units, then the remaining lists, tooltips, database
		/// helper, native texts and the conversion CSV. Error messages load before units because
		/// LoadSettingUnits reports failure through them. The database helper must exist before
		/// LoadNumericConversionFile reads through it. A failure stops the chain and leaves the
		/// later fields null.
		/// </summary>
		public CUtility(CSplashScreen control) {
			m_ceMessages = new CShowMessage(control);

			m_strGasBallastText = CApplicationConstants.GASBALLAST;

			m_slLanguage = new SortedList();

			GetSeettingsFromRegistry();

			// Example: "de;Deutsch" splits into "de" and "Deutsch". A setting without ';' skips
			// all loading and leaves m_slLanguage empty.
			string[] strSettingLanguage = m_strLanguage.Split(CApplicationConstants.LANGSPLIT);

			if(strSettingLanguage.Length > 1) {
				if(LoadSettingLanguages()) {
					m_clXML = new CLoadControlTextsFromXML(this);
					// Loads the file <startup>\Language\<LCID>.xml, for example Language\de.xml.
					if(m_clXML.LoadCTDocument(Application.StartupPath + CApplicationConstants.DIRECTORY_DELIMITER + CUtility.CApplicationConstants.VALUE_LANGUAGE + CApplicationConstants.DIRECTORY_DELIMITER + strSettingLanguage[CApplicationConstants.LANG_LCID] + CUtility.CApplicationConstants.XML_EXTENSION)) {
						m_slPressureUnits = new SortedList();

						m_slTemperatureUnits = new SortedList();

						m_slDemandUnits = new SortedList();

						m_slValveCoilVoltageWUnits = new SortedList();

						m_slValveCoilVoltageGUnits = new SortedList();

						m_slErrorMessages = new SortedList();

						LoadErrorMessages();

						if(LoadSettingUnits()) {

							m_alCoolingLiquid = new ArrayList();

							m_alAppLanguage = new ArrayList();

							m_alMOPTemperatureList = new ArrayList();

							m_slMOP = new SortedList();

							m_slFloatConversion = new SortedList();

							m_slToolTips = new SortedList();

							LoadDim_Vent();

							LoadToolTips();



							m_dbConnection = new CCreateDatabase(Application.StartupPath, this, m_clXML);

							SetMessages();
							
							LoadNumericConversionFile(ref m_slFloatConversion);
						}
						else {
							// An empty language list marks a failed start; LoadSettingUnits has
							// already shown its message.
							m_slLanguage.Clear();
						}
					}
					else {
						// If the selected XML does not load, the language list is emptied too,
						// even though LoadSettingLanguages found valid files.
						m_slLanguage.Clear();
					}
				}
			}
		}
		#endregion CLASS constructor / destructor
		#region CLASS public function definition

		/// <summary>
		/// Converts FLICA_CONST_SAFE into the selected power unit, rounded to that unit's digits,
		/// and returns it with '.' as separator in any culture. Example: with a unit factor of
		/// 0.001 and 3 digits, 4500 becomes 4.5 and the result is "4.5".
		/// </summary>
		public string DefaultSafe() {
			float fDemant = ConvertUnit(m_sFlicaConstant.FLICA_CONST_SAFE, sUNITS.POWER, true);

			bool bRet = false;

			// The trip through ConvertToFloat and back only adjusts the separators to the current
			// culture.
			string strDemant = ConvertToFloat(fDemant.ToString(), ref bRet).ToString();

			if(GetFloatingPoint() == CApplicationConstants.COMMACHAR) {
				strDemant = strDemant.Replace(CApplicationConstants.COMMACHAR, CApplicationConstants.DOTCHAR);
			}
		
			return strDemant;
		
		}

		public CFlicaConstant GetFlicaConstants() {
			return m_sFlicaConstant;
		}

		/// <summary>
		/// Returns the type prefix of the tooltip at this position, which follows the load order of
		/// LoadToolTips; an index out of range gives an empty string.
		/// </summary>
		public string GetToolTips(int iIndex) {
			if(iIndex < m_slToolTips.Count && iIndex >= 0)
				return ((SToolTipText)m_slToolTips[m_slToolTips.GetKey(iIndex)]).strType;

			return "";
		}

		/// <summary>
		/// Returns the text of the first tooltip whose prefix matches. Tooltips whose texts start
		/// with the same letter share a prefix, so only the earliest of them is found.
		/// </summary>
		public string GetToolTips(string strType) {
			for(int i = 0; i < m_slToolTips.Count; i++) {
				if(((SToolTipText)m_slToolTips[m_slToolTips.GetKey(i)]).strType.Equals(strType))
					return ((SToolTipText)m_slToolTips[m_slToolTips.GetKey(i)]).strToolTip;
			}

			return "";
		}

		/// <summary>
		/// Returns the value of the first MOP entry whose database name the XML helper reports as
		/// the without-MOP entry, or an empty string.
		/// </summary>
		public string GetWithoutMOPName() {
			for(int i = 0; i < m_slMOP.Count; i++) {
				if(m_clXML.IsWithoutMOP(((SMOPItems)m_slMOP[m_slMOP.GetKey(i)]).strDBName))
					return ((SMOPItems)m_slMOP[m_slMOP.GetKey(i)]).strMOPValue;
			}

			return "";
		}

		/// <summary>
		/// Fills the list from the conversion CSV. The first line is a header and is only checked;
		/// each later line needs at least two fields. The first field, parsed as a float, becomes
		/// the key and the second is kept as text. A repeated key keeps the first line's text, and
		/// an unparsable first field becomes key 0.
		/// </summary>
		private void LoadNumericConversionFile(ref SortedList slNumericList) {
			slNumericList.Clear();

			StringReader cdsvText = null;

			if(m_dbConnection.ReadCSVFile(GetCSVDirectory() + CApplicationConstants.KONVERSION_FILE, ref cdsvText, false)) {
				string strRow = cdsvText.ReadLine();

				char[] chDelimiter = { CApplicationConstants.LANGSPLIT };

				// The header must pass RefreshCSVString with the delimiter, passed by ref and
				// starting as ';', or no row is read.
				if(m_dbConnection.RefreshCSVString(ref strRow, ref chDelimiter)) {

					string[] strResults = strRow.Split(chDelimiter);

					bool bRet = true;

					if(strResults.GetLength(CApplicationConstants.ARRAY_DIMENSION) > CApplicationConstants.ARRAY_START_POSITION){
						while(-1 != cdsvText.Peek()) {
							strRow = cdsvText.ReadLine();

							if(!m_dbConnection.RefreshCSVString(ref strRow, ref chDelimiter)) {
								continue;
							}

							strResults = strRow.Split(chDelimiter);

							// Rows with fewer than two fields are skipped.
							if(strResults.GetLength(CApplicationConstants.ARRAY_DIMENSION) <= CApplicationConstants.ARRAY_START_INDEX_1) {
								continue;
							}

							float fOriginalValue = ConvertToFloat(strResults[CApplicationConstants.ARRAY_START_POSITION], ref bRet);

							if(!slNumericList.ContainsKey(fOriginalValue)) {
								slNumericList.Add(fOriginalValue, strResults[CApplicationConstants.ARRAY_START_INDEX_1]);
							}
						}
					}
				}
			}
		}

		public CLoadControlTextsFromXML.CAttributes GetXMLAttrib() {
			return m_cAttrib;
		}
		/// <summary>
		/// Ends with a backslash, so a file name can be appended directly.
		/// </summary>
		public string GetCSVDirectory() {
			return Application.StartupPath + CApplicationConstants.CSV_DIRECTORY;
		}

		/// <summary>
		/// Returns the mapped text for a value found in the conversion table, or the original
		/// object unchanged. Example: with a row "1.5;2", passing 1.5 returns "2". The result is a
		/// string when a mapping applies and the caller's own object otherwise; any conversion
		/// error falls back to the original.
		/// </summary>
		public object ConvertFloat(object oOriginalNumber) {
			if(m_slFloatConversion.Count == 0)
				return oOriginalNumber;

			bool bRet = false;

			float fOriginalValue;

			int iItemPos;

			try {
				 fOriginalValue = (float)Convert.ToDouble(oOriginalNumber);
				
				// IndexOfKey needs an exact float match; the value goes through the same float
				// conversion as the stored keys.
				iItemPos = m_slFloatConversion.IndexOfKey(fOriginalValue);

				if(iItemPos >= CApplicationConstants.ARRAY_START_POSITION && iItemPos < m_slFloatConversion.Count) {
					object oKey = m_slFloatConversion.GetKey(iItemPos);

					float fConversion = ConvertToFloat(m_slFloatConversion[oKey].ToString(), ref bRet);

					if(bRet) {
						return Convert.ToString(fConversion);
					}
				}
			}
			catch (Exception) {
				
			}

			return oOriginalNumber;
		}

		/// <summary>
		/// Copies the rows whose last column converts to 1, leaving out the first and last columns.
		/// Each field is followed by the delimiter and each row ends with CR LF. Example with a tab
		/// delimiter: a row (7, "A", "B", 1) yields "A\tB\t\r\n".
		/// </summary>
		public int LoadToClipboard(DataTable dtTable, string strDelimiter) {
			string strClipboardData = "";

			if(dtTable != null && dtTable.Rows.Count > 0) {
				bool bSelectedItem = false;

				for(int i = 0; i < dtTable.Rows.Count; i++) {
					bool bNewRow = false;

					if(dtTable.Rows[i].ItemArray.Length > CApplicationConstants.ARRAY_START_POSITION) {
						// DBNull in the selection column leaves the row out; any other value must
						// convert to an integer, or Convert.ToInt32 throws out of the method.
						if(dtTable.Rows[i].ItemArray[(dtTable.Rows[i].ItemArray.Length - 1)] != DBNull.Value) {
							if(Convert.ToInt32(dtTable.Rows[i].ItemArray[(dtTable.Rows[i].ItemArray.Length - 1)]) == 1) {
								for(int d = 1; d < (dtTable.Rows[i].ItemArray.Length - 1); d++) {

									strClipboardData = strClipboardData + dtTable.Rows[i].ItemArray[d].ToString() + strDelimiter;
								}

								bNewRow = true;
							}
						}
						
					}

					if(bNewRow) {
						strClipboardData += "\r";
						strClipboardData += "\n";
						bSelectedItem  = true;
					}
				}

				// When no row is marked, the clipboard is left untouched and NO_SELECTED_ITEM is
				// returned.
				if(bSelectedItem) {
					Clipboard.SetDataObject(strClipboardData);
				}
				else {
					GetErrorMessage(m_cAttrib.m_strValveToolClient_DatagridNoSelectedValues);

					return (int)eCLIPBOARD_ERRORS.NO_SELECTED_ITEM;
				}

			}
			else {
				GetErrorMessage(m_cAttrib.m_strValveToolClient_DataGridNoValues);

				return (int)eCLIPBOARD_ERRORS.NO_DATA_IN_GRID;
			}

			// The clipboard is read back as Unicode text to check that the text arrived unchanged
			// (Mono turns letters outside ASCII into "?" in plain Text). OK is returned
			// only on an exact match.
			IDataObject iDataObject = Clipboard.GetDataObject();

			if(iDataObject.GetDataPresent(DataFormats.UnicodeText)) {

				string strLoadClipBoard = (string)iDataObject.GetData(DataFormats.UnicodeText);

				if(strLoadClipBoard == strClipboardData && strClipboardData != "") {
					return (int)eCLIPBOARD_ERRORS.OK;
				}
			}
			else {
				GetErrorMessage(m_cAttrib.m_strValveToolClient_BadClipboard);

				return (int)eCLIPBOARD_ERRORS.BAD_CLIPBOARD_FORMAT;
			}

			GetErrorMessage(m_cAttrib.m_strValveToolClient_ValuesNotSavedIntoClipboard);

			return (int)eCLIPBOARD_ERRORS.NO_CLIPBOARD_CHANGE;
		}

		/// <summary>
		/// Looks in &lt;startup&gt;\pdf for a file whose lower-cased name contains "-type-" and the
		/// language code with a blank before it, and opens the first match with the shell. "de"
		/// falls back to "ge"; if that also fails and the type is TBEX, the search repeats once
		/// with TBE. Returns true when a match was found, even if starting it failed and showed a
		/// message.
		/// </summary>
		public bool PreviewPDF(string strLang, string strType) {
			bool bRet = false;

			string strBackupType = strType;

			if(strLang != "") {
				// Example: type "TBE" becomes "-TBE-" and matches a name containing "-tbe-" and "
				// en" when the language is "en".
				strType = CApplicationConstants.MINUS + strType + CApplicationConstants.MINUS;

				try {
					DirectoryInfo dinfo = new DirectoryInfo(Application.StartupPath + CApplicationConstants.KATALOG_DIRECTORY);

					FileInfo[] finfo = dinfo .GetFiles();

					for(int i = 0; i < finfo.GetLength(CApplicationConstants.ARRAY_DIMENSION); i++) {

						int iTypePos = finfo[i].Name.ToLower().IndexOf(strType.ToLower());
					
						int iLangPos = finfo[i].Name.ToLower().IndexOf(strLang.ToLower());

						if(iLangPos > -1 && iTypePos > -1) {

							string strBlanc = "";
						
							// The character before the language code must be a blank, so the code
							// inside a word does not count.
							strBlanc = finfo[i].Name.ToLower().Substring((iLangPos - 1), 1);
						
							if(strBlanc == CApplicationConstants.BLANK) {
								strLang = finfo[i].FullName;
								bRet = true;
								break;
							}
						}
					}

					if(!bRet) {
						// Only the German code gets a second try, with GERMAN_ENGLISH.
						if(strLang == sLanguage.GERMAN) {
							strLang = sLanguage.GERMAN_ENGLISH;

							for(int i = 0; i < finfo.GetLength(CApplicationConstants.ARRAY_DIMENSION); i++) {

								int iTypePos = finfo[i].Name.ToLower().IndexOf(strType.ToLower());
					
								int iLangPos = finfo[i].Name.ToLower().IndexOf(strLang.ToLower());

								if(iLangPos > -1 && iTypePos > -1) {
							
									string strBlanc = "";
						
									strBlanc = finfo[i].Name.ToLower().Substring((iLangPos - 1), 1);

									if(strBlanc == CApplicationConstants.BLANK) {
										strLang = finfo[i].FullName;
										bRet = true;
										break;
									}
								}
							}
						}
					}
				
				}
				catch (Exception) {

				}

				if(bRet) {
					try {
						// The path is quoted so that a name with blanks reaches the shell as one
						// file name.
						string strExecute = CApplicationConstants.QUOTE + strLang + CApplicationConstants.QUOTE;

						Process pProcess = new Process();

						pProcess.StartInfo.FileName = strExecute;

						pProcess.StartInfo.UseShellExecute = true;

						pProcess.Start();

					}
					catch (Exception) {
						GetErrorMessage(m_cAttrib.m_strErrorAcrobatReader);
					}
				}
				else {
					// If nothing matched, strLang still holds the last code searched, so after the
					// German fallback the TBE retry searches for "ge".
					if(strBackupType == CApplicationConstants.KATALOG_TBEX) {
						strBackupType = strBackupType.Replace(CApplicationConstants.KATALOG_TBEX, CApplicationConstants.KATALOG_TBE);

						if(PreviewPDF(strLang, strBackupType)) {
							bRet = true;
						}
					}
				}
			}
			else 
				GetErrorMessage(m_cAttrib.m_strPDFPreview_UndefinedFile);

			return bRet;
		}

		/// <summary>
		/// Parses a number written with either separator. A '.' becomes ',' in a comma culture,
		/// otherwise ',' becomes the culture's separator, and anything after the first blank is
		/// dropped. Example in a comma culture: "12.5 bar" becomes "12,5", which parses to 12.5. On
		/// a parse failure bRet is false and 0 is returned. strNumber must not be null, because the
		/// replacement runs before the try.
		/// </summary>
		public float ConvertToFloat(string strNumber, ref bool  bRet) {
			char chFloatingPoint = GetFloatingPoint();

			bRet = true;

			if(chFloatingPoint == CApplicationConstants.COMMACHAR) {
				strNumber = strNumber.Replace(CApplicationConstants.DOTCHAR, chFloatingPoint);
			}
			else {
				strNumber = strNumber.Replace(CApplicationConstants.COMMACHAR, chFloatingPoint);
			}

			try {
				strNumber = strNumber.Split(CApplicationConstants.BLANK[CApplicationConstants.ARRAY_START_POSITION])[CApplicationConstants.ARRAY_START_POSITION];

				return (float)Convert.ToDouble(strNumber);

			}
			catch (Exception) {

				bRet = false;

				return 0;
			}
		}

		/// <summary>
		/// Multiplies by the unit factor when bFromTo is true (internal to display) and divides
		/// when false, then rounds to the unit's digits. Example: with factor 0.001 and 3 digits,
		/// 4500 becomes 4.5, and 4.5 converts back to 4500. Any exception returns the number as it
		/// stood at that point.
		/// </summary>
		public float ConvertUnit(float fNumber, int iConvertNumberType, bool bFromTo) {
			SUnits sUnit = new SUnits();

			try {
				switch(iConvertNumberType) {
					case sUNITS.PRESSURE:
						sUnit = (SUnits)m_slPressureUnits[m_strPressure];
						break;
					case sUNITS.POWER:
						sUnit = (SUnits)m_slDemandUnits[m_strPower];
						break;
					case sUNITS.TEMPERATURE:
						sUnit = (SUnits)m_slTemperatureUnits[m_strTemperature];
						break;
					case sUNITS.DECIMAL_2:
						sUnit.fUnit = 1;
						sUnit.iFloatPoint = CApplicationConstants.FLOATING_ROUND_2;
						break;
					default:
						sUnit.fUnit = 1;
						sUnit.iFloatPoint = CApplicationConstants.FLOATING_ROUND_1;
						break;
				}

				// A missing unit name arrives here as null rather than an exception, because
				// SortedList's indexer returns null for absent keys; the fallback is factor 1 with
				// one digit.
				if(sUnit == null) {
					sUnit = new SUnits();

					sUnit.fUnit = 1;

					sUnit.iFloatPoint = CApplicationConstants.FLOATING_ROUND_1;
				}

				if(bFromTo) {
					fNumber *= sUnit.fUnit;
				}
				else {
					fNumber /= sUnit.fUnit;
				}

				// Rounding to the unit's digits means a value converted back and forth can lose
				// precision beyond those digits.
				fNumber = (float)System.Math.Round(fNumber, sUnit.iFloatPoint);		
			}
			catch (Exception) {
			
			}
			return fNumber;
		}
		public CLoadControlTextsFromXML GetActualXML() {
			return m_clXML;
		}

		/// <summary>
		/// Checks the expansion input against limits that get_MinMax returns for the medium, in a
		/// fixed order; the first failure shows its message and returns false. Some failures also
		/// correct fTc and fTu through the ref parameters so the caller can show adjusted values.
		/// True means no rule failed and nothing was changed.
		/// </summary>
		public bool CheckExp(int iMittel, float fT0, ref float fTu, ref float fTc) {
			try {
				// Lower bound for all three temperatures.
				float fMinValue = get_MinMax(m_sFlicaConstant.FLICA_CONST_13, iMittel);

				if(fT0 < fMinValue) {
					GetErrorMessage(m_cAttrib.m_strCheckExp_T0TooLow);
					return false;
				} 
				else if(fTu < fMinValue) {
					GetErrorMessage(m_cAttrib.m_strCheckExp_TcMinusDtEuTooLow);
					return false;
				} 
				else if(fTc < fMinValue) {
					
					GetErrorMessage(m_cAttrib.m_strCheckExp_TcTooLow);

					// fTc is clamped between the limits for FLICA_CONST_01 and FLICA_CONST_02.
					float fConstant_01 = get_MinMax(m_sFlicaConstant.FLICA_CONST_01, iMittel);

					float fConstant_02 = get_MinMax(m_sFlicaConstant.FLICA_CONST_02, iMittel);

					if(fTc < fConstant_01) {
						fTc = fConstant_01;
					}

					if(fTc > fConstant_02) {
						fTc = fConstant_02;
					}

					return false;
				}
				else {
					// Upper bound used for fT0, fTu and fTc.
					float fConstant_02 = get_MinMax(m_sFlicaConstant.FLICA_CONST_02, iMittel);

					if(fT0 > fConstant_02) {
						GetErrorMessage(m_cAttrib.m_strCheckExp_TcTooHigh);
						return false;
					}
					else if(fTu > fConstant_02) {
						GetErrorMessage(m_cAttrib.m_strCheckExp_TcuTooHigh);
						return false;
					}
					else if(fTc > fConstant_02) {
						GetErrorMessage(m_cAttrib.m_strCheckExp_TcTooHigh);

						float fConstant_01 = get_MinMax(m_sFlicaConstant.FLICA_CONST_01, iMittel);

						if(fTc < fConstant_01) {
							fTc = fConstant_01;
						}

						if(fTc > fConstant_02) {
							fTc = fConstant_02;
						}

						return false;
					}
					else if((fT0 + m_sFlicaConstant.FLICA_EVAPORATION_CONST) > fTc) {
						GetErrorMessage(m_cAttrib.m_strCheckExp_T0Plus10K);

						// fTu first becomes the gap fTc - fTu, so the same gap can be restored
						// below the new fTc. Example, with no limit reached: fT0 = 0, fTc = 5, fTu
						// = 3 give a gap of 2, then fTc = 10 and fTu = 8.
						fTu = fTc - fTu;
				
						float fConstant_01 = get_MinMax(m_sFlicaConstant.FLICA_CONST_01, iMittel);

						fConstant_02 = get_MinMax(m_sFlicaConstant.FLICA_CONST_02, iMittel);

						fTc = fT0 + m_sFlicaConstant.FLICA_CONST_03;

						if(fTc < fConstant_01) {
							fTc = fConstant_01;
						}

						if(fTc > fConstant_02) {
							fTc = fConstant_02;
						}

						fTu = fTc - fTu;

						return false;
					}
					else if((fT0 + m_sFlicaConstant.FLICA_CONST_04) > fTu) {
							GetErrorMessage(m_cAttrib.m_strCheckExp_T0Plus10K);

							// fTc becomes the gap to fTu, fTu moves to fT0 + 5, and fTc is rebuilt
							// from the gap. Example: fT0 = 0, fTc = 12, fTu = 3 give a gap of 9,
							// then fTu = 5 and fTc = 14. Only fTc is clamped afterwards.
							fTc = fTc - fTu;

							fTu = fT0 + m_sFlicaConstant.FLICA_CONST_05;

							fTc = fTc + fTu;

							float fConstant_01 = get_MinMax(m_sFlicaConstant.FLICA_CONST_01, iMittel);

							fConstant_02 = get_MinMax(m_sFlicaConstant.FLICA_CONST_02, iMittel);

							if(fTc < fConstant_01) {
								fTc = fConstant_01;
							}

							if(fTc > fConstant_02) {
								fTc = fConstant_02;
							}

							return false;
					}
				}
			}

			catch (Exception Exp) {
				// Exceptions, including a failed call into the native DLL, are shown and count as
				// a failed check.
				MessageBox.Show(Exp.Message, Exp.Source);

				return false;
			}

			return true;
		}

		/// <summary>
		/// Checks the input for the calc_mag path the way CheckExp does, with the same two
		/// temperature corrections. It then checks the pressure drop for the line type and the
		/// requested capacity. fQ0Soll arrives in display units and is divided back into internal
		/// units before the capacity bounds are compared.
		/// </summary>
		public bool CheckMag(
								int iMittel, float fT0, ref float fTu, ref float fTc, float fDp, int iMag_fuellung, float fQ0Soll
							) {
			// The conversion runs outside the try; ConvertUnit catches its own exceptions.
			float fSollSize = ConvertUnit(fQ0Soll, sUNITS.POWER, false);

			try {
				float fMinValue = get_MinMax(m_sFlicaConstant.FLICA_CONST_13, iMittel);
 
				if(fT0 < fMinValue) {
					GetErrorMessage(m_cAttrib.m_strCheckMag_T0TooLow);
					return false;
				} 
				else if(fTc < fMinValue) {
					// Unlike CheckExp, fTc is tested before fTu, and a low fTc fails without being
					// corrected.
					GetErrorMessage(m_cAttrib.m_strCheckMag_TcTooLow);
					return false;
				} 
				else if(fTu < fMinValue) {
					GetErrorMessage(m_cAttrib.m_strCheckMag_TcminusDtEuTooLow);
					return false;
				} 
				else {

					// Only fT0 and fTc are checked against the upper limit here; fTu has no upper
					// check.
					float fConstant_02 = get_MinMax(m_sFlicaConstant.FLICA_CONST_02, iMittel);

					if(fT0 > fConstant_02) {
						GetErrorMessage(m_cAttrib.m_strCheckMag_T0TooHigh);
						return false;
					} 
					else if(fTc > fConstant_02) {
						GetErrorMessage(m_cAttrib.m_strCheckMag_TcTooHigh);
						return false;
					}
					else if((fT0 + m_sFlicaConstant.FLICA_EVAPORATION_CONST) > fTc) {
						GetErrorMessage(m_cAttrib.m_strCheckMag_T0Plus10K);

						fTu = fTc - fTu;
				
						float fConstant_01 = get_MinMax(m_sFlicaConstant.FLICA_CONST_01, iMittel);

						// fConstant_03 holds the FLICA_CONST_02 limit, the upper clamp for fTc.
						float fConstant_03 = get_MinMax(m_sFlicaConstant.FLICA_CONST_02, iMittel);

						fTc = fT0 + m_sFlicaConstant.FLICA_CONST_03;

						if(fTc < fConstant_01) {
							fTc = fConstant_01;
						}

						if(fTc > fConstant_03) {
							fTc = fConstant_03;
						}

						fTu = fTc - fTu;

						return false;
					}
					else if((fT0 + m_sFlicaConstant.FLICA_CONST_04) > fTu) {
						GetErrorMessage(m_cAttrib.m_strCheckMag_T0Plus5K);
				
						fTc = fTc - fTu;

						fTu = fT0 + m_sFlicaConstant.FLICA_CONST_05;

						fTc = fTc + fTu;

						float fConstant_01 = get_MinMax(m_sFlicaConstant.FLICA_CONST_01, iMittel);

						fConstant_02 = get_MinMax(m_sFlicaConstant.FLICA_CONST_02, iMittel);

						if(fTc < fConstant_01) {
							fTc = fConstant_01;
						}

						if(fTc > fConstant_02) {
							fTc = fConstant_02;
						}

						return false;
					}
					else {
						// This switch rejects a pressure drop above the line type's maximum; an
						// unsupported line type fails here.
						switch(iMag_fuellung) {
							case sMAGFLUEL.MAGFLUERF:
								if(fDp > m_sFlicaConstant.FLICA_CONST_MAXDP_LIQUIDLINE) {
									GetErrorMessage(m_cAttrib.m_strCheckMag_DpTooHigh);
									return false;
								}
								break;
							case sMAGFLUEL.MAGFLUERH:
								if(fDp > m_sFlicaConstant.FLICA_CONST_MAXDP_HOTGASLINE) {
									GetErrorMessage(m_cAttrib.m_strCheckMag_DpTooHigh);
									return false;
								}
								break;
							case sMAGFLUEL.MAGFLUERS:
								if(fDp > m_sFlicaConstant.FLICA_CONST_MAXDP_SUCTIONGASLINE) {
									GetErrorMessage(m_cAttrib.m_strCheckMag_DpTooHigh);
									return false;
								}
								break;
							default:
								GetErrorMessage(m_cAttrib.CheckMag_LocationNotSupported);
								return false;
						}
						switch(iMag_fuellung) {
							case sMAGFLUEL.MAGFLUERF:
							case sMAGFLUEL.MAGFLUERH:
							case sMAGFLUEL.MAGFLUERS:
								// A pressure drop below 0.04 shows a warning, and the capacity
								// is still checked before the calculation goes ahead.
								if(fDp < m_sFlicaConstant.FLICA_CONST_MINDP) {
									GetErrorMessage(m_cAttrib.m_strCheckMag_DpTooLow);
								}
								break;
							default:
								GetErrorMessage(m_cAttrib.CheckMag_LocationNotSupported);
								return false;
						}

						// Example with a power factor of 1: 150 fails as too small, 199 and 300000
						// pass, and 300001 fails as too big.
						if(fSollSize < m_sFlicaConstant.FLICA_CONST_MINCAPACITY) {
							GetErrorMessage(m_cAttrib.m_strCheckMag_SmallCapacity);

							return false;
						}

						if(fSollSize > m_sFlicaConstant.FLICA_CONST_MAXCAPACITY) {
							GetErrorMessage(m_cAttrib.m_strCheckMag_BigCapacity);

							return false;
						}
					}
				}
			}
			catch (Exception Exp) {
				MessageBox.Show(Exp.Message, Exp.Source);

				return false;
			}

			return true;
		}

		/// <summary>
		/// Reads a medium's data-file names and constants from the database using the internal
		/// version selection and passes them to the native DLL. Each calculation path calls it
		/// before its native call when iMittel is at least eLIQUID.New.
		/// </summary>
		public void SetNewLiquidConstants(int iMittel) {

			string strDatFile  = "";

			string strDatFile2 = "";

			string strDatFile3 = "";

			float fNew_liquid_tStat = 0f;

			float fNew_Liquid_tDyn = 0f;

			float fNew_Liquid_t0n_Dp = 0f;
			
			float fNew_Liquid_t0n_Dt = 0f;

			float fNew_new_liquid_tc_n = 0f;

			float fNew_Liquid_tu_n = 0f;

			int iWayOfDpfunCounting = 0;

			int iWayOfDpfuCounting = 0;

			int iNumKmDruck = 0;

			int iNumKv_Row = 0;

			int iNumKv_RoL = 0;

			int iDataUnits = 0;

			ArrayList alInfoList = new ArrayList();

			m_dbConnection.SelectTableNewProductLiquid(
														sVERSION_TYPE.INTERNAL,
														alInfoList,
														iMittel,
														ref strDatFile ,
														ref strDatFile2,
														ref strDatFile3,
														ref fNew_new_liquid_tc_n,
														ref fNew_Liquid_t0n_Dp,
														ref fNew_Liquid_t0n_Dt,
														ref fNew_liquid_tStat,
														ref fNew_Liquid_tDyn,
														ref fNew_Liquid_tu_n,
														ref iWayOfDpfunCounting,
														ref iWayOfDpfuCounting,
														ref iNumKmDruck,
														ref iNumKv_Row,
														ref iNumKv_RoL,
														ref iDataUnits
													  );

			// The argument order differs from the database call; each value goes to its matching
			// native parameter, and iMittel fills iCoolingLiquid.
			Set_NewLiquidContants(
									fNew_new_liquid_tc_n,
									strDatFile,
									strDatFile2,
									strDatFile3,
									fNew_liquid_tStat,
									fNew_Liquid_tDyn,
									fNew_Liquid_t0n_Dp,
									fNew_Liquid_t0n_Dt,
									fNew_Liquid_tu_n,
									iWayOfDpfunCounting,
									iWayOfDpfuCounting,
									iNumKmDruck,
									iNumKv_Row,
									iNumKv_RoL,
									iMittel,
									iDataUnits
								 );
		}

		/// <summary>
		/// Passes the localised texts for the native code to FlicaCalc.dll; runs at start-up and
		/// after a language change. Each key needs an entry in m_slErrorMessages, which
		/// LoadErrorMessages provides. Without a loaded table, the cast of a null entry throws.
		/// </summary>
		public void SetMessages() {

			Set_MessagesContants(((SErrorMessages)m_slErrorMessages[m_cAttrib.m_strFlicaCalc_FileNameNull]).strText,
				((SErrorMessages)m_slErrorMessages[m_cAttrib.m_strFlicaCalc_FileNotOpened]).strText,
				((SErrorMessages)m_slErrorMessages[m_cAttrib.m_strFlicaCalc_BufferFile]).strText,
				((SErrorMessages)m_slErrorMessages[m_cAttrib.m_strFlicaCalc_MemNotAllocated]).strText,
				((SErrorMessages)m_slErrorMessages[m_cAttrib.m_strFlicaCalc_Warning]).strText,
				((SErrorMessages)m_slErrorMessages[m_cAttrib.m_strFlicaCalc_ScanfError]).strText,
				((SErrorMessages)m_slErrorMessages[m_cAttrib.m_strFlicaCalc_LongFile]).strText,
				((SErrorMessages)m_slErrorMessages[m_cAttrib.m_strFlicaCalc_EndReached]).strText,
				((SErrorMessages)m_slErrorMessages[m_cAttrib.m_strFlicaCalc_DataSelection]).strText,
				((SErrorMessages)m_slErrorMessages[m_cAttrib.m_strFlicaCalc_ReadToLow]).strText,
				((SErrorMessages)m_slErrorMessages[m_cAttrib.m_strFlicaCalc_SaveToRow]).strText,
				((SErrorMessages)m_slErrorMessages[m_cAttrib.m_strFlicaCalc_ProductData]).strText,
				((SErrorMessages)m_slErrorMessages[m_cAttrib.m_strFlicaCalc_FlicaCalc_XUnderlaps]).strText,
				((SErrorMessages)m_slErrorMessages[m_cAttrib.m_strFlicaCalc_XOverlaps]).strText,
				((SErrorMessages)m_slErrorMessages[m_cAttrib.m_strFlicaCalc_YUnderlaps]).strText,
				((SErrorMessages)m_slErrorMessages[m_cAttrib.m_strFlicaCalc_YOverlaps]).strText,
				((SErrorMessages)m_slErrorMessages[m_cAttrib.m_strFlicaCalc_FileNotExist]).strText,
				((SErrorMessages)m_slErrorMessages[m_cAttrib.m_strFlicaCalc_UnsuccessfullProcess]).strText,
				((SErrorMessages)m_slErrorMessages[m_cAttrib.m_strFlicaCalc_BadArrayType]).strText,
				((SErrorMessages)m_slErrorMessages[m_cAttrib.m_strFlicaCalc_DataFormatNotReadAble]).strText,
				((SErrorMessages)m_slErrorMessages[m_cAttrib.m_strFlicaCalc_DiffVersion]).strText,
				((SErrorMessages)m_slErrorMessages[m_cAttrib.m_strFlicaCalc_DataVersion]).strText,
				((SErrorMessages)m_slErrorMessages[m_cAttrib.m_strFlicaCalc_AppVersion]).strText,
				((SErrorMessages)m_slErrorMessages[m_cAttrib.m_strFlicaCalc_AllocationProblem]).strText,
				((SErrorMessages)m_slErrorMessages[m_cAttrib.m_strFlicaCalc_BigTxtBuffer]).strText,
				((SErrorMessages)m_slErrorMessages[m_cAttrib.m_strFlicaCalc_KorFact]).strText,
				((SErrorMessages)m_slErrorMessages[m_cAttrib.m_strFlicaCalc_CALCEXPANS]).strText);

		}

		/// <summary>
		/// Runs the expansion calculation for one valve size. Inputs are converted from display to
		/// internal units (fTu is only rounded to one digit), calc_expans fills q0 and vg, and q0
		/// is converted back to display units. On success the size, capacity and load percentage
		/// are appended to the ref strings and returned as "vg;q0;percent" with '.' separators. An
		/// exception or a result below the thresholds returns an empty string and leaves the ref
		/// strings unchanged.
		/// </summary>
		public string Recalculate(
									ref string strSize,
									ref string strCooling,
									ref string strPercent,
									int iMittel,
									int iEl_Vent,
									float fQ0_soll,
									float fTc,
									float fT0,
									float fDp,
									float fTu,
									int iExp_sel,
									float fValveSizePos
										) {
			float q0;
			float vg;

			// A new medium's data must be loaded into the DLL before each calculation.
			if(iMittel >= (int)eLIQUID.New)
				SetNewLiquidConstants(iMittel);

			q0 = 0;
			vg = 3;
			try {

				// calc_expans receives internal units; iExp_sel and fValveSizePos pass through
				// unchanged.
				calc_expans(iMittel,
							iEl_Vent,
							ConvertUnit(fQ0_soll, sUNITS.POWER, false),
							ConvertUnit(fTc, sUNITS.TEMPERATURE, false),
							ConvertUnit(fT0, sUNITS.TEMPERATURE, false),
							ConvertUnit(fDp, sUNITS.PRESSURE, false),
							ConvertUnit(fTu, sUNITS.INDEPENDENT, false),
							iExp_sel,
							ref q0,
							ref vg,
							1,
							1,
							fValveSizePos
							);
			}
			catch (Exception Exp) {
				MessageBox.Show(Exp.Message, Exp.Source);

				return "";
			}

			// Only q0 is converted back; vg is formatted as the DLL returned it.
			q0 = ConvertUnit(q0, sUNITS.POWER, true);


			string strQ0 = Convert.ToString(System.Math.Round(q0, CApplicationConstants.FLOATING_ROUND_3), CultureInfo.CurrentCulture);

			strQ0 = strQ0.Replace(CApplicationConstants.COMMA, CApplicationConstants.DOT);

			string strVg = Convert.ToString(System.Math.Round(vg, CApplicationConstants.FLOATING_ROUND_3), CultureInfo.CurrentCulture);

			strVg = strVg.Replace(CApplicationConstants.COMMA, CApplicationConstants.DOT);

			string strSollPercent = "";

			// fQ0_soll is still in display units and q0 has been converted back, so the ratio
			// compares like units. Example: fQ0_soll = 4.2 and q0 = 5.25 give "80".
			strSollPercent = Convert.ToString(System.Math.Round(((fQ0_soll / q0) * m_sFlicaConstant.FLICA_CONST_HUNDRED_PERCENT), CApplicationConstants.FLOATING_ROUND_1), CultureInfo.CurrentCulture);

			strSollPercent = strSollPercent.Replace(CApplicationConstants.COMMA, CApplicationConstants.DOT);

			// A result counts only if vg is at least 0.001 and q0 at least 0.01. This also drops
			// the infinite percentage that a q0 of zero would give. Example: vg = 0.5, q0 = 5.25
			// and 80 percent return "0.5;5.25;80".
			if(!(vg < 0.001) && !((q0 * 1000) < 10)) {
				strCooling += strQ0;

				strSize	+= strVg;
				
				strPercent += strSollPercent + " " + CApplicationConstants.PERCENT;

				return strVg + CApplicationConstants.LANGSPLIT + strQ0 + CApplicationConstants.LANGSPLIT + strSollPercent;
			}
			return "";
		}

		/// <summary>
		/// Wraps the native lookup; an exception is shown and 0 is returned.
		/// </summary>
		public float GetLiquidPressure(float x, float y, string strFileName) {
			try {
				return get_LiquidPressure(x, y, strFileName);
			}
			catch (Exception Exp) {
				MessageBox.Show(Exp.Message, Exp.Source);
			}

			return 0;
		}

		/// <summary>
		/// Runs calc_mag once for a given fKv. The requested capacity is converted to internal
		/// units and used as the seed; the DLL writes capacity and pressure drop, and both are
		/// converted back to display units. Temperatures and fDp pass without conversion, and
		/// fMinKv is not written.
		/// </summary>
		public bool MagCalculateValve(
										float fTc, 
										float fT0, 
										float fDp, 
										float fTu, 
										int iMagFuellung, 
										int iMittel, 
										float fQ0soll, 
										ref float fMinKv, 
										ref float fDpIst,
										float fKv, 
										ref float fQ0ist,
										float fTh,
										int iDpIst
									 ) {

			fDpIst = 0;

			if(iMittel >= (int)eLIQUID.New)
				SetNewLiquidConstants(iMittel);

			try {
				fQ0soll = ConvertUnit(fQ0soll, sUNITS.POWER, false);
				fQ0ist = fQ0soll;
				calc_mag(iMittel, fTc, fT0, fDp, fTu, iMagFuellung, ref fQ0ist, ref fDpIst, fKv, iDpIst, fTh);
				fDpIst = ConvertUnit(fDpIst, sUNITS.PRESSURE, true);
				fQ0ist = ConvertUnit(fQ0ist, sUNITS.POWER, true);
			}
			catch (Exception Exp) {
				MessageBox.Show(Exp.Message, Exp.Source);

				return false;
			}

			return true;
		}
		
		/// <summary>
		/// Runs calc_mag three times with fKv = 1 and derives each Kv as requested capacity divided
		/// by calculated capacity. fSearched uses the caller's fDp, fMaxServoKv a drop of 0.05, and
		/// fMinKv the fixed drop for the line type. Example: if the first run returns half the
		/// requested capacity, fSearched is 2.
		/// </summary>
		public bool MagCalculate(
									float fTc, 
									float fT0, 
									float fDp, 
									float fTu, 
									int iMagFuellung, 
									int iMittel, 
									float fQ0soll, 
									ref float fMinKv, 
									ref float fSearched,
									float fTh,
									ref float fMaxServoKv
								 ) {

			float fKv = 1;

			int   iDpIst = 0;

			float fDpOut = 0.0F;

			if(iMittel >= (int)eLIQUID.New)
				SetNewLiquidConstants(iMittel);

			try {
				fQ0soll = ConvertUnit(fQ0soll, sUNITS.POWER, false);
				float fQ0ist = fQ0soll;
				calc_mag(iMittel, fTc, fT0, fDp, fTu, iMagFuellung, ref fQ0ist, ref fDpOut, fKv, iDpIst, fTh);

				// Each later run reseeds fQ0ist with the requested capacity, because the DLL
				// overwrites it.
				fSearched = (fQ0soll / fQ0ist);

				float fPresureValue = fDp;
				//berechnung mit max Volumenstrom
				fDp = 0.05f;
				fQ0ist = fQ0soll;
				calc_mag(iMittel, fTc, fT0, fDp, fTu, iMagFuellung, ref fQ0ist, ref fDpOut, fKv, iDpIst, fTh);
				fDp = fPresureValue;
				fMaxServoKv = (fQ0soll / fQ0ist);

				//berechnung mit geforderten Volumenstrom
				fPresureValue = fDp;
				// An unknown line type keeps the caller's fDp for the third run.
				switch(iMagFuellung) {
					case sMAGFLUEL.MAGFLUERF: //'flussigkeit
						fDp = m_sFlicaConstant.FLICA_CONST_LIQUIDLINE;
						break;
					case sMAGFLUEL.MAGFLUERH: //'heissgas
						fDp = m_sFlicaConstant.FLICA_CONST_HOTGASLINE;
						break;
					case sMAGFLUEL.MAGFLUERS: //'suggas
						fDp = m_sFlicaConstant.FLICA_CONST_SUCTIONGASLINE;
						break;
				}

				fQ0ist = fQ0soll;
				calc_mag(iMittel, fTc, fT0, fDp, fTu, iMagFuellung, ref fQ0ist, ref fDpOut, fKv, iDpIst, fTh);
				fMinKv = (fQ0soll / fQ0ist);
				fDp = fPresureValue;
			}
			catch (Exception Exp) {
				MessageBox.Show(Exp.Message, Exp.Source);

				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns the current thread culture's decimal separator, with ',' if reading it throws.
		/// Convert.ToChar needs a string of exactly one character. ConvertToFloat, DefaultSafe and
		/// the list builders depend on this value.
		/// </summary>
		private char GetFloatingPoint() {
			string strFloatNumber = "";

			try {
				strFloatNumber = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			}

			catch {
				strFloatNumber = CApplicationConstants.COMMA;   //Standard value
			}

			return Convert.ToChar(strFloatNumber);
		}

		public void ClearMOParray() {
			m_slMOP.Clear();
		}

		/// <summary>
		/// Adds the entry under the key Count. Entries are only added here and removed all at once,
		/// so the keys stay 0 to Count-1 and the ContainsKey test never skips an add.
		/// </summary>
		public void SetMOParray(string strMOPType, string strMOPName, string strMOPValue, string strDBName) {

			CMOPItems cMopItems = new CMOPItems();

			if(!m_slMOP.ContainsKey(m_slMOP.Count))
				m_slMOP.Add(m_slMOP.Count, cMopItems.GetMOPtems(strMOPType, strMOPName, strMOPValue, strDBName));
		}

		/// <summary>
		/// Fills the combo box with the values of entries whose name equals strMOPType, in
		/// insertion order, and returns the item count.
		/// </summary>
		public int GetMOParray(System.Windows.Forms.ComboBox cbList, string strMOPType) { 
			cbList.Items.Clear();

			for(int i = 0; i < m_slMOP.Count; i++) {
				if(((SMOPItems)m_slMOP[m_slMOP.GetKey(i)]).strMOPName.Equals(strMOPType))
					cbList.Items.Add(((SMOPItems)m_slMOP[m_slMOP.GetKey(i)]).strMOPValue);
			}

			return cbList.Items.Count;
		}

		/// <summary>
		/// Returns the type of the first entry with this name, or an empty string;
		/// GetMOPFromDatabase compares the result with ALL.
		/// </summary>
		public string GetMOPType(string strMOPName) {
			for(int i = 0; i < m_slMOP.Count; i++) {
				if(((SMOPItems)m_slMOP[m_slMOP.GetKey(i)]).strMOPName.Equals(strMOPName))
					return ((SMOPItems)m_slMOP[m_slMOP.GetKey(i)]).strMOPType;
			}

			return "";
		}
		public string GetMOPName(string strMOPType) {
			for(int i = 0; i < m_slMOP.Count; i++) {
				if(((SMOPItems)m_slMOP[m_slMOP.GetKey(i)]).strMOPType.Equals(strMOPType))
					return ((SMOPItems)m_slMOP[m_slMOP.GetKey(i)]).strMOPName;
			}

			return "";
		}
		/// <summary>
		/// Rebuilds the size list from the static array on each call.
		/// </summary>
		private void LoadDim_Vent() {
			m_alDim_vent_gr = new ArrayList();

			m_alDim_vent_gr.AddRange(m_strDimVent);
		}

		/// <summary>
		/// Lists each MOP name once, in insertion order; unless bAutomatish is true, the name of
		/// the Auto entry is left out.
		/// </summary>
		public int GetFulling(ComboBox cbTarget, bool bAutomatish) {
			cbTarget.Items.Clear();

			string strFullingName = GetFullingAutoMOP();

			for(int i = 0; i < m_slMOP.Count; i++) {
                if (!cbTarget.Items.Contains(((SMOPItems)m_slMOP[m_slMOP.GetKey(i)]).strMOPName)) {
					if(!bAutomatish && strFullingName.Equals(((SMOPItems)m_slMOP[m_slMOP.GetKey(i)]).strMOPName))
						continue;

					cbTarget.Items.Add(((SMOPItems)m_slMOP[m_slMOP.GetKey(i)]).strMOPName);
				}
			}

			return cbTarget.Items.Count;
		}

		/// <summary>
		/// Returns the name of the first entry whose type is Auto, or an empty string; GetFulling
		/// uses it to hide that name.
		/// </summary>
		public string GetFullingAutoMOP() {
			for(int i = 0; i < m_slMOP.Count; i++) {
				if(((SMOPItems)m_slMOP[m_slMOP.GetKey(i)]).strMOPType == CApplicationConstants.AUTOFULLING)
					return ((SMOPItems)m_slMOP[m_slMOP.GetKey(i)]).strMOPName;
			}

			return "";
		}
		/// <summary>
		/// Returns the shared list itself, so changes made by one caller are seen by later callers.
		/// </summary>
		public ArrayList GetDim_Vent() {
			return m_alDim_vent_gr;
		}

		/// <summary>
		/// Disconnects the database and empties the lists; the lists stay allocated, so later calls
		/// find them empty rather than null.
		/// </summary>
		public void Dispose() {
			if(m_dbConnection != null)
				m_dbConnection.Disconnect();

			if(m_alCoolingLiquid != null)
				m_alCoolingLiquid.Clear();

			if(m_alAppLanguage != null)
				m_alAppLanguage.Clear();

			if(m_slMOP != null)
				m_slMOP.Clear();

			if(m_slErrorMessages != null)
				m_slErrorMessages.Clear();

			if(m_slLanguage != null)
				m_slLanguage.Clear();

			if(m_slPressureUnits != null)
				m_slPressureUnits.Clear();

			if(m_slTemperatureUnits != null)
				m_slTemperatureUnits.Clear();

			if(m_slDemandUnits != null)
				m_slDemandUnits.Clear();

			if(m_slValveCoilVoltageWUnits != null)
				m_slValveCoilVoltageWUnits.Clear();

			if(m_slValveCoilVoltageGUnits != null)
				m_slValveCoilVoltageGUnits.Clear();
		}

		public string GetAppVersion() {
			return m_strAppVersion;
		}

		public string GetDBVersion() {
			return m_strDBVersion;
		}

		/// <summary>
		/// Sets the versiontype whiche is checked between csvfile and the varibale strDBVersion.
		/// </summary>
		public void SetInternalVersion() {
			// GetSeettingsFromRegistry calls this first and again when the stored value is out of
			// range.
			m_iInternalVersion = sVERSION_TYPE.EXTERNAL;
		}
		/// <summary>
		/// Determines if toll is the internalversion.
		/// </summary>
		public bool IsInternalVersion() {
			// Any value other than EXTERNAL counts as internal.
			return m_iInternalVersion != sVERSION_TYPE.EXTERNAL;
		}
		/// <summary>
		/// Determines if the dabase is already created.
		/// </summary>
		public bool IsDBCreated() {
			return m_dbConnection.DatabaseExists();
		}
		/// <summary>
		/// Sets the m_strIsCreated variable if database is already created. 
		/// </summary>
		public string SetDBCreattion(string strDBStatus) {
			return m_strIsCreated = strDBStatus;
		}
		
		private void ValidateAppVersion() {
		}
		/// <summary>
		/// Sets the connection variables to database.
		/// </summary>
		public bool SetConnectionInfo(string strDBName, string strUser, string strPassword) {
			// An empty database name returns false and changes nothing. Otherwise the credentials
			// are stored and the flag cleared. The database is created if the helper reports it
			// missing, or connected to if it exists; then the versions are read and the default
			// medium is selected.
			if(strDBName != "") {
				m_strDBName = strDBName;

				m_strUser = strUser;

				m_strPassword = strPassword;

				m_bConnectionSetted = false;

				ValidateAppVersion();
				
				if(!IsDBCreated()) {
					// The user name is passed twice, the second time with DEFAULT_USER_PASSWORD; a
					// failure returns false with the flag still cleared.
					if(!m_dbConnection.CreateDB(m_strDBName, strUser, strPassword, strUser, CApplicationConstants.DEFAULT_USER_PASSWORD, Application.StartupPath)) 
						return false;
				}
				else {
					if(!m_dbConnection.ConnectUser(m_strDBName, strUser, strPassword))
						return false;
				}


				if(!m_dbConnection.IsConnectionError()) {
					string strVersion = string.Empty;

					// Reads the database version into m_strDBVersion; the first value read is
					// discarded.
					m_dbConnection.SelectVersionFromAppConfig(ref strVersion, ref m_strDBVersion);
				}
				else
					return false;

				if(!m_dbConnection.IsConnectionError()) {
					// The flag is set before the default medium is selected, so a failed selection
					// returns false while IsConnectionSet already reports true. Convert.ToInt32
					// throws if m_strValueLiquid is not an integer.
					m_bConnectionSetted = true;
					
					return m_dbConnection.SelectDefaultLiquid(m_iInternalVersion, Convert.ToInt32(m_strValueLiquid), ref m_strValueLiquid);
				}
			}
			return false;
		}

		/// <summary>
		/// Gets the databasename where the values get from.
		/// </summary>
		public string GetDBName() {
			return m_strDBName;
		}

		/// <summary>
		/// Gets the username to logon to database.
		/// </summary>
		public string GetUserName() {
			return m_strUser;
		}

		/// <summary>
		/// Gets the password to logon to database.
		/// </summary>
		public string GetPasswordName() {
			return m_strPassword;
		}

		/// <summary>
		/// Determines if the class is already successfully setted the connection to the database.
		/// </summary>
		public bool IsConnectionSet() {
			return m_bConnectionSetted;
		}

		/// <summary>
		/// Fills the domanUpDown with values from flicacalcdll file.
		/// </summary>
		public bool LoadTOFromDLL(ref DomainUpDown dmuControl, float fY, float fX1, float fX2, float fStep, int iRound) {
			// Fills the control downward from the native maximum to the native minimum in steps of
			// fStep, with '.' as separator; an empty or inverted range returns false. The step's
			// decimal count comes from its culture string. Example with iRound 1: min 2, max 3 and
			// step 0.5 give 3, 2.5, 2.
			dmuControl.Items.Clear();

			try {
				float fSizeMin = get_MinMax(fX1, fY);

				float fSizeMax = get_MinMax(fX2, fY);

				if(fSizeMin >= fSizeMax)
					return false;

				char cFloatingPoint = GetFloatingPoint();

				string strSize = "";
				
				string strStepSize = fStep.ToString();

				int iStepFloatingPoint = 0;
				
				string[] strStepFloatingPoint = strStepSize.Split(cFloatingPoint);

				if(strStepFloatingPoint.Length > 1)
					iStepFloatingPoint = strStepFloatingPoint[1].Length;

				float fConvertingSize = fSizeMax;

				while(fConvertingSize >= fSizeMin) { 
					if(iStepFloatingPoint > 0) {
						string strConvertToString = fConvertingSize.ToString();

						string[] strDz = strConvertToString.Split(cFloatingPoint);


						if(strDz.Length > 1) {
							if(strDz[1].Length > iStepFloatingPoint) {
								// Example with step 0.1: a value printed as 12.30001 has more
								// decimals than the step, so it is rounded to two digits, 12.3,
								// before display rounding.
								fConvertingSize = (float)Math.Round(fConvertingSize, iStepFloatingPoint + 1);

								strConvertToString = fConvertingSize.ToString();
							}
						}

						bool bRet = false;

						fConvertingSize = ConvertToFloat(strConvertToString, ref bRet);
					}
					strSize = Convert.ToString(System.Math.Round(fConvertingSize, iRound));
					
					if(cFloatingPoint == CApplicationConstants.COMMACHAR)
						strSize = strSize.Replace(CApplicationConstants.COMMACHAR, CApplicationConstants.DOTCHAR);

					dmuControl.Items.Add(strSize);

					fConvertingSize = fConvertingSize - fStep;
				}
			}
			catch (Exception Exp) {
				MessageBox.Show(Exp.Message, Exp.Source);
			}

			// An exception is shown and the entries added before it remain; the result only says
			// whether any entry exists.
			if(dmuControl.Items.Count > 0)
				return true;

			return false;
		}

		/// <summary>
		/// Fills the domanUpDown with values from the calculated valvesize items.
		/// </summary>
		public bool LoadTO(ref DomainUpDown dmuControl, float fSizeMin, float fSizeMax, float fStep, int iUnitType) {
			// Makes the same downward walk as LoadTOFromDLL between the given bounds, but passes
			// each entry through ConvertUnit for the unit type, which applies the display factor
			// and rounding. A minimum above the maximum leaves the control empty and returns
			// false.
			dmuControl.Items.Clear();

			char cFloatingPoint = GetFloatingPoint();

			string strSize	= "";

			string strStepSize = fStep.ToString();

			int iStepFloatingPoint = 0;
				
			string[] strStepFloatingPoint = strStepSize.Split(cFloatingPoint);

			if(strStepFloatingPoint.Length > 1)
				iStepFloatingPoint = strStepFloatingPoint[1].Length;

			float fConvertingSize = fSizeMax;

			while(fConvertingSize >= fSizeMin) {				
				if(iStepFloatingPoint > 0) {
					string strConvertToString = fConvertingSize.ToString();

					string[] strDz = strConvertToString.Split(cFloatingPoint);


					bool bRet = false;

					if(strDz.Length > 1) {
						if(strDz[1].Length > iStepFloatingPoint) {
							fConvertingSize = (float)Math.Round(fConvertingSize, iStepFloatingPoint + 1);

							strConvertToString = fConvertingSize.ToString();
						}
					}

					fConvertingSize = ConvertToFloat(strConvertToString, ref bRet);
				}

				strSize = ConvertUnit(fConvertingSize, iUnitType, true).ToString();
			
				if(cFloatingPoint == CApplicationConstants.COMMACHAR)
					strSize = strSize.Replace(CApplicationConstants.COMMACHAR, CApplicationConstants.DOTCHAR);

				dmuControl.Items.Add(strSize);

				fConvertingSize = fConvertingSize - fStep;
			}

			if(dmuControl.Items.Count > 0)
				return true;

			return false;
		}

		/// <summary>
		/// Gets a sorted list with the languagenames in register.
		/// </summary>
		public SortedList GetSettingLanguages() {
			return m_slLanguage;
		}

		/// <summary>
		/// Gets a sorted list with the gasvoltagenames in register.
		/// </summary>
		public SortedList GetValveCoilVoltageGUnits() {
			return m_slValveCoilVoltageGUnits;
		}

		/// <summary>
		/// Gets a sorted list with the gasvoltagenames in register.
		/// </summary>
		public SortedList GetValveCoilVoltageWUnits() {
			return m_slValveCoilVoltageWUnits;
		}

		/// <summary>
		/// Gets a sorted list with the specified pressureunits in register.
		/// </summary>
		public SortedList GetPressureUnits() {
			return m_slPressureUnits;
		}

		/// <summary>
		/// Gets a sorted list with the specified temperatureunits in register.
		/// </summary>
		public SortedList GetTemperatureUnits() {
			return m_slTemperatureUnits;
		}

		/// <summary>
		/// Gets a sorted list with the specified demandunits in register.
		/// </summary>
		public SortedList GetDemandUnits() {
			return m_slDemandUnits;
		}

		/// <summary>
		/// Refills the five unit lists from the current language XML and succeeds only if every
		/// list has at least one entry. On failure it shows the localised error and returns false.
		/// When a display text appears twice, the first entry wins.
		/// </summary>
		public bool LoadSettingUnits() {
			CUnits cUnits = new CUnits();

			ArrayList alList = new ArrayList();

			m_slPressureUnits.Clear();

			m_slTemperatureUnits.Clear();

			m_slDemandUnits.Clear();

			m_slValveCoilVoltageWUnits.Clear();

			m_slValveCoilVoltageGUnits.Clear();

			if(m_clXML.GetCTDocumentPartNode(CLoadControlTextsFromXML.CTYPE.UNITS, m_cAttrib.m_strAttributMain, m_cAttrib.m_strOptionUnitOfPressure, m_cAttrib.m_strAttributOption, sXML_ELEMENT_SIZE.SYSTEM_UNITS_SIZE, ref alList)) {
				for(int i = 0; i < alList.Count; i++) {
					// Example: "1;2;bar" stores the key "bar" with factor 1 and 2 digits.
					string[] strUnits = alList[i].ToString().Split(CApplicationConstants.LANGSPLIT);

					bool bRet = false;

					if(!m_slPressureUnits.ContainsKey(strUnits[CApplicationConstants.UNIT_TEXT]))
						m_slPressureUnits.Add(strUnits[CApplicationConstants.UNIT_TEXT], cUnits.GetUnits(ConvertToFloat(strUnits[CApplicationConstants.UNIT_MESSURE], ref bRet), Convert.ToInt32(strUnits[CApplicationConstants.UNIT_ROUND])));
				}
			}

			if(m_clXML.GetCTDocumentPartNode(CLoadControlTextsFromXML.CTYPE.UNITS, m_cAttrib.m_strAttributMain, m_cAttrib.m_strOptionTemperatureUnits, m_cAttrib.m_strAttributOption, sXML_ELEMENT_SIZE.SYSTEM_SIZE, ref alList)) {
				for(int i = 0; i < alList.Count; i++) {
					string[] strUnits = alList[i].ToString().Split(CApplicationConstants.LANGSPLIT);

					bool bRet = false;

					// Temperature entries are keyed by field 1, and a bare "C" becomes "°C" to
					// match the stored setting. The factor comes from field 0 and the rounding is
					// always one digit.
					if(strUnits[CApplicationConstants.ARRAY_START_INDEX_1] == CApplicationConstants.CELSIUM)
						strUnits[CApplicationConstants.ARRAY_START_INDEX_1] = strUnits[CApplicationConstants.ARRAY_START_INDEX_1].Insert(CApplicationConstants.ARRAY_START_POSITION, CApplicationConstants.CELSIUMCHAR);

					if(!m_slTemperatureUnits.ContainsKey(strUnits[CApplicationConstants.ARRAY_START_INDEX_1]))
						m_slTemperatureUnits.Add(strUnits[CApplicationConstants.ARRAY_START_INDEX_1], cUnits.GetUnits(ConvertToFloat(strUnits[CApplicationConstants.UNIT_MESSURE], ref bRet), CApplicationConstants.FLOATING_ROUND_1));
				}
			}

			if(m_clXML.GetCTDocumentPartNode(CLoadControlTextsFromXML.CTYPE.UNITS, m_cAttrib.m_strAttributMain, m_cAttrib.m_strOptionUnitOfDemant, m_cAttrib.m_strAttributOption, sXML_ELEMENT_SIZE.SYSTEM_UNITS_SIZE, ref alList)) { 
			
				for(int i = 0; i < alList.Count; i++) {
					string[] strUnits = alList[i].ToString().Split(CApplicationConstants.LANGSPLIT);

					bool bRet = false;

					if(!m_slDemandUnits.ContainsKey(strUnits[CApplicationConstants.UNIT_TEXT]))
						m_slDemandUnits.Add(strUnits[CApplicationConstants.UNIT_TEXT], cUnits.GetUnits(ConvertToFloat(strUnits[CApplicationConstants.UNIT_MESSURE], ref bRet), Convert.ToInt32(strUnits[CApplicationConstants.UNIT_ROUND])));
				}			
			}

			if(m_clXML.GetCTDocumentPartNode(CLoadControlTextsFromXML.CTYPE.UNITS, m_cAttrib.m_strAttributMain, m_cAttrib.m_strOptionValveCoilVoltage, m_cAttrib.m_strAttributOption, sXML_ELEMENT_SIZE.SYSTEM_SIZE, ref alList)) { 	
			
				for(int i = 0; i < alList.Count; i++) {
					string[] strUnits = alList[i].ToString().Split(CApplicationConstants.LANGSPLIT);
					// Coil voltage entries are sorted by their first field: "W" entries go to one
					// list and "G" entries to the other, keyed by field 1. Empty first fields and
					// other letters are skipped.
					if(strUnits[CApplicationConstants.ARRAY_START_POSITION].Length > 0) {

						bool bRet = false;

						if(CApplicationConstants.WCON == strUnits[CApplicationConstants.ARRAY_START_POSITION]) {
							if(!m_slValveCoilVoltageWUnits.ContainsKey(strUnits[CApplicationConstants.ARRAY_START_INDEX_1]))
								m_slValveCoilVoltageWUnits.Add(strUnits[CApplicationConstants.ARRAY_START_INDEX_1], cUnits.GetUnits(ConvertToFloat(strUnits[CApplicationConstants.ARRAY_START_POSITION], ref bRet), CApplicationConstants.FLOATING_ROUND_1));
						}
						else
							if(CApplicationConstants.GCON == strUnits[CApplicationConstants.ARRAY_START_POSITION]) {
								if(!m_slValveCoilVoltageGUnits.ContainsKey(strUnits[CApplicationConstants.ARRAY_START_INDEX_1]))
									m_slValveCoilVoltageGUnits.Add(strUnits[CApplicationConstants.ARRAY_START_INDEX_1], cUnits.GetUnits(ConvertToFloat(strUnits[CApplicationConstants.ARRAY_START_POSITION], ref bRet), CApplicationConstants.FLOATING_ROUND_1));
							}
					}
				}
	
			}

			if((m_slPressureUnits.Count > CApplicationConstants.ARRAY_START_POSITION) && (m_slTemperatureUnits.Count > CApplicationConstants.ARRAY_START_POSITION) && (m_slDemandUnits.Count > CApplicationConstants.ARRAY_START_POSITION) && (m_slValveCoilVoltageWUnits.Count > CApplicationConstants.ARRAY_START_POSITION) && (m_slValveCoilVoltageGUnits.Count > CApplicationConstants.ARRAY_START_POSITION))
				return true;
			else {
				string strText = "", strCaption = "";

				GetErrorMessage(GetXMLAttrib().m_strInitialisationError_XMLNotAllUnitsLoaded, ref strText, ref strCaption);

				// %s in the text is replaced by the path of the XML file.
				strText = strText.Replace(CApplicationConstants.REPLACE_STRING, m_clXML.GetXMLFileNamePath()); 

				GetShowMessage().ShowMessageBox(strText, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

				return false;
			}
		}

		/// <summary>
		/// Adds one tooltip when the XML has the named entry; its type prefix is the first
		/// character plus ':', so "Coil type" gives "C:". An empty text makes Substring throw.
		/// </summary>
		private void AddToolTipsFromXMLFile(string strToolTipName) {
			ArrayList alList = new ArrayList();

			CToolTipText cToolTipText = new CToolTipText();

			if(m_clXML.GetCTDocumentPartNode(CLoadControlTextsFromXML.CTYPE.TOOLTIPS, m_cAttrib.m_strAttributMain, strToolTipName, m_cAttrib.m_strAttributControl, sXML_ELEMENT_SIZE.VALVETOOL_SIZE, ref alList)) {		
				// Keyed by Count like m_slMOP, so positions follow load order.
				if(!m_slToolTips.ContainsKey(m_slToolTips.Count))	
					m_slToolTips.Add(m_slToolTips.Count, cToolTipText.GetToolTipText(alList[CApplicationConstants.ARRAY_START_POSITION].ToString().Substring(CApplicationConstants.ARRAY_START_POSITION, CApplicationConstants.ARRAY_START_INDEX_1) + CApplicationConstants.DOUBLEDOT, alList[CApplicationConstants.ARRAY_START_POSITION].ToString()));
			}
		}

		/// <summary>
		/// Loads the tooltips for m_strToolTipVentil, m_strToolTipOrifice, m_strToolTipSockel and
		/// m_strToolTipCoil in this order, at positions 0 to 3 when all are found. A missing one
		/// shifts the later ones down.
		/// </summary>
		public bool LoadToolTips() {
			m_slToolTips.Clear();

			AddToolTipsFromXMLFile(m_cAttrib.m_strToolTipVentil);
			
			AddToolTipsFromXMLFile(m_cAttrib.m_strToolTipOrifice);

			AddToolTipsFromXMLFile(m_cAttrib.m_strToolTipSockel);

			AddToolTipsFromXMLFile(m_cAttrib.m_strToolTipCoil);

			return true;
		}

		/// <summary>
		/// Stores the message for one attribute name. An XML entry is split on ';' into caption and
		/// text and needs both fields; literal \r and \n sequences become line breaks. Without an
		/// XML entry, the text is m_cAttrib.m_strError and the caption is the name itself.
		/// SortedList.Add throws if the name is already stored.
		/// </summary>
		public void AddErrorMessagesFromXMLFile(string strErrorName) {
			ArrayList alList = new ArrayList();

			CErrorMessages cErrorMessages = new CErrorMessages();

			string[] strResults = new string[2];

			if(m_clXML.GetCTDocumentPartNode(CLoadControlTextsFromXML.CTYPE.ERRORMESSAGES, m_cAttrib.m_strAttributMain, strErrorName, m_cAttrib.m_strAttributMsg, sXML_ELEMENT_SIZE.SYSTEM_SIZE, ref alList)) {
				strResults = alList[CApplicationConstants.ARRAY_START_POSITION].ToString().Split(CApplicationConstants.LANGSPLIT);

				ChangeNewLineConstants(ref strResults);

				// Index 1 holds the text and index 0 the caption.
				m_slErrorMessages.Add(strErrorName, cErrorMessages.GetMessages(strResults[CApplicationConstants.ERRORMESSAGE_XML_TEXT_TEXT], strResults[CApplicationConstants.ERRORMESSAGE_XML_TEXT_CAPTION]));
			}
			else {
				m_slErrorMessages.Add(strErrorName, cErrorMessages.GetMessages(m_cAttrib.m_strError, strErrorName));
			}
		}
		
		/// <summary>
		/// Clears and reloads every message the class and the native DLL use. Asking
		/// GetErrorMessage for a name not listed here shows the resulting exception message instead
		/// of a text.
		/// </summary>
		public bool LoadErrorMessages() {

			m_slErrorMessages.Clear();

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strNoValveFound);
			
			AddErrorMessagesFromXMLFile(m_cAttrib.m_strCheckExp_T0TooLow);
			
			AddErrorMessagesFromXMLFile(m_cAttrib.m_strCheckExp_TcMinusDtEuTooLow);
			
			AddErrorMessagesFromXMLFile(m_cAttrib.m_strCheckExp_TcTooLow);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strCheckExp_TcTooHigh);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strCheckExp_TcuTooHigh);
			
			AddErrorMessagesFromXMLFile(m_cAttrib.m_strCheckExp_T0Plus10K);
			
			AddErrorMessagesFromXMLFile(m_cAttrib.m_strCheckMag_T0TooLow);
			
			AddErrorMessagesFromXMLFile(m_cAttrib.m_strCheckMag_TcTooLow);
			
			AddErrorMessagesFromXMLFile(m_cAttrib.m_strCheckMag_TcminusDtEuTooLow);
	
			AddErrorMessagesFromXMLFile(m_cAttrib.m_strCheckMag_T0TooHigh);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strCheckMag_TcTooHigh);
			
			AddErrorMessagesFromXMLFile(m_cAttrib.m_strCheckMag_T0Plus10K);
			
			AddErrorMessagesFromXMLFile(m_cAttrib.m_strCheckMag_T0Plus5K);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strCheckMag_DpTooHigh);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strCheckMag_DpTooLow);

			AddErrorMessagesFromXMLFile(m_cAttrib.CheckMag_LocationNotSupported);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strCheckMag_SmallCapacity);
			
			AddErrorMessagesFromXMLFile(m_cAttrib.m_strCheckMag_BigCapacity);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strErrorAcrobatReader);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strRegistry_DataNotConsistent);
			
			AddErrorMessagesFromXMLFile(m_cAttrib.m_strPDFPreview_UndefinedFile);
			
			AddErrorMessagesFromXMLFile(m_cAttrib.m_strPDFPreview_FileDoesNotExist);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strValveToolClient_NoCoolingLiquid);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strValveToolClient_ValuesNotSavedIntoClipboard);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strValveToolClient_BadClipboard);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strValveToolClient_DatagridNoSelectedValues);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strValveToolClient_DataGridNoValues);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strValveToolClient_EnterCorrectValue);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strValveToolClient_CalcNotSucceeded);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strValveToolClient_NotCorrectFile);	

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strValveToolClient_UnkLaguage);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strKatalogError_NoLangPreviewFileSource);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strInitialisationError_XMLNotAllUnitsLoaded);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strDatabaseError_DbCannotConnect);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strDatabaseError_DbDirDoesNotExist);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strDatabaseError_TableNotCreated);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strDatabaseError_TableNotAltered);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strDatabaseError_TableNotFilled);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strDatabaseError_DBNotCreated);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strDatabaseError_ConnectionFailed);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strDatabaseError_DefaultTempNotDefined);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strUpdateMsg_OlderData);
			
			AddErrorMessagesFromXMLFile(m_cAttrib.m_strUpdateMsg_SucInst);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strDatabaseError_T0OutOfRange);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strDatabaseError_BadVersionLangDep);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strDatabaseError_SQLManagerError);


			// These entries feed SetMessages, which passes them to FlicaCalc.dll.
			AddErrorMessagesFromXMLFile(m_cAttrib.m_strFlicaCalc_BufferFile);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strFlicaCalc_FileNameNull);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strFlicaCalc_FileNotOpened);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strFlicaCalc_MemNotAllocated);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strFlicaCalc_Warning);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strFlicaCalc_ScanfError);
			
			AddErrorMessagesFromXMLFile(m_cAttrib.m_strFlicaCalc_LongFile);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strFlicaCalc_EndReached);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strFlicaCalc_DataSelection);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strFlicaCalc_ReadToLow);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strFlicaCalc_SaveToRow);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strFlicaCalc_ProductData);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strFlicaCalc_FlicaCalc_XUnderlaps);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strFlicaCalc_XOverlaps);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strFlicaCalc_YUnderlaps);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strFlicaCalc_YOverlaps);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strFlicaCalc_FileNotExist);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strFlicaCalc_UnsuccessfullProcess);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strFlicaCalc_BadArrayType);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strFlicaCalc_DataFormatNotReadAble);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strFlicaCalc_DiffVersion);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strFlicaCalc_DataVersion);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strFlicaCalc_AppVersion);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strFlicaCalc_AllocationProblem);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strFlicaCalc_BigTxtBuffer);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strFlicaCalc_KorFact);

			AddErrorMessagesFromXMLFile(m_cAttrib.m_strFlicaCalc_CALCEXPANS);

			if(m_slErrorMessages.Count > CApplicationConstants.ARRAY_START_POSITION) 
				return true;
			
			return false;
		}

		/// <summary>
		/// Turns the two-character sequences \r and \n into real line breaks in the first three
		/// fields, checking the length before each.
		/// </summary>
		private void ChangeNewLineConstants(ref string[] strAdd) {
			if(strAdd.Length > CApplicationConstants.ARRAY_START_POSITION) {
				strAdd[CApplicationConstants.ARRAY_START_POSITION] = strAdd[CApplicationConstants.ARRAY_START_POSITION].Replace(CApplicationConstants.CG, CApplicationConstants.CRCHAR);

				strAdd[CApplicationConstants.ARRAY_START_POSITION] = strAdd[CApplicationConstants.ARRAY_START_POSITION].Replace(CApplicationConstants.LF, CApplicationConstants.LFCHAR);
			}

			if(strAdd.Length > CApplicationConstants.ARRAY_START_INDEX_1) {
				strAdd[CApplicationConstants.ARRAY_START_INDEX_1] = strAdd[CApplicationConstants.ARRAY_START_INDEX_1].Replace(CApplicationConstants.CG, CApplicationConstants.CRCHAR);

				strAdd[CApplicationConstants.ARRAY_START_INDEX_1] = strAdd[CApplicationConstants.ARRAY_START_INDEX_1].Replace(CApplicationConstants.LF, CApplicationConstants.LFCHAR);
			}
			
			if(strAdd.Length > CApplicationConstants.ARRAY_START_INDEX_2) {
				strAdd[CApplicationConstants.ARRAY_START_INDEX_2] = strAdd[CApplicationConstants.ARRAY_START_INDEX_2].Replace(CApplicationConstants.CG, CApplicationConstants.CRCHAR);

				strAdd[CApplicationConstants.ARRAY_START_INDEX_2] = strAdd[CApplicationConstants.ARRAY_START_INDEX_2].Replace(CApplicationConstants.LF, CApplicationConstants.LFCHAR);
			}

		}

		/// <summary>
		/// Shows the stored message in an exclamation box and returns true. An empty name or an
		/// empty table returns false silently. A name without an entry reads through a null entry;
		/// the exception is shown instead and false returned.
		/// </summary>
		public bool GetErrorMessage(string strMessageName) {
			
			if(strMessageName == "" || m_slErrorMessages.Count == 0)
				return false;

			try {
				string strText	 = ((SErrorMessages)m_slErrorMessages[strMessageName]).strText;

				string strCaption = ((SErrorMessages)m_slErrorMessages[strMessageName]).strCaption;

				MessageBox.Show(strText, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			catch (Exception Exp) {
				MessageBox.Show(Exp.Message, Exp.Source, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns the stored text and caption without showing them. Returns false when nothing was
		/// found, including fallback entries whose text is m_strError. LoadSettingUnits and
		/// UpdateProductData show the texts even when this returns false.
		/// </summary>
		public bool GetErrorMessage(string strMessageName, ref string strText, ref string strCaption) {
			if(strMessageName == "" || m_slErrorMessages.Count == 0)
				return false;

			try {
				strText	 = ((SErrorMessages)m_slErrorMessages[strMessageName]).strText;

				strCaption = ((SErrorMessages)m_slErrorMessages[strMessageName]).strCaption;

				if(strText == m_cAttrib.m_strError)
					return false;
			}
			catch (Exception Exp) {
				MessageBox.Show(Exp.Message, Exp.Source, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

				return false;
			}

			return true;
		}

		/// <summary>
		/// Load available languages from xml files.
		/// </summary>
		private bool LoadSettingLanguages() {	
			// Scans <startup>\<m_strOptionLanguage> for .xml files that the XML loader accepts.
			// Each culture's native name is mapped to its culture name, taken from the file name
			// before the first dot. Example: "de.xml" adds "Deutsch" for "de". A name that is not
			// a culture, or a native name already in the list, throws inside the inner catch and
			// is skipped.
			string	strAktualFileName = ""; 

			CLoadControlTextsFromXML cLctXML;

			try {
				cLctXML = new CLoadControlTextsFromXML(this);

				m_slLanguage.Clear();

				string strExtension = CApplicationConstants.XML_EXTENSION;

				DirectoryInfo dDirectoryInfo = new DirectoryInfo(Application.StartupPath + CApplicationConstants.DIRECTORY_DELIMITER + m_cAttrib.m_strOptionLanguage);
				
				FileInfo[] fFileInfo = dDirectoryInfo.GetFiles();

				for(int i = 0; i < fFileInfo.GetLength(CApplicationConstants.ARRAY_DIMENSION); i++) {
					if(fFileInfo[i].Extension.ToLower() == strExtension.ToLower()) {
						strAktualFileName = fFileInfo[i].FullName;
						
						if(cLctXML.LoadCTDocument(fFileInfo[i].FullName)) {
							string[] strInfo = fFileInfo[i].Name.Split(CApplicationConstants.DOTCHAR);

							try {
								CultureInfo cLanguage = new CultureInfo(strInfo[CApplicationConstants.ARRAY_START_POSITION]);

								if(!m_slLanguage.ContainsKey(cLanguage.Name))
									m_slLanguage.Add(cLanguage.NativeName, cLanguage.Name);
							}
							catch (Exception) {
								//no culture info for this language available.
							}
						}
					}
				}
			}
			catch (Exception Exp) {
				// The caption names the file that was being read when the error occurred.
				GetShowMessage().ShowMessageBox(Exp.Message, "Load resources from XML file: " + strAktualFileName, MessageBoxButtons.OK, MessageBoxIcon.Error);

				return false;
			}

			if(m_slLanguage.Count > CApplicationConstants.ARRAY_START_POSITION)
				return true;

			return false;
		}

		public void SetGasBallastType(string strGasBallastText) {
			m_strGasBallastText = strGasBallastText;
		}

		public string GetGasBallastText() {
			return m_strGasBallastText;
		}

		/// <summary>
		/// Clears alList and fills it with the full paths of files in
		/// &lt;startup&gt;\&lt;strDirectory&gt; whose extension matches case-insensitively. The
		/// name must also start with strSearchingName, compared case-sensitively; an empty prefix
		/// takes every file. Errors end the scan silently, and the count gathered so far is
		/// returned.
		/// </summary>
		public int LoadSearchingFiles(ArrayList alList, string strSearchingName, string strExtension, string strDirectory) {

			try	{
				alList.Clear();

				DirectoryInfo dDirectoryInfo = new DirectoryInfo(Application.StartupPath + CApplicationConstants.DIRECTORY_DELIMITER + strDirectory);

				FileInfo[] fFileInfo = dDirectoryInfo.GetFiles();

				for   (int i = 0; i < fFileInfo.GetLength(CApplicationConstants.ARRAY_DIMENSION); i++) {
					if(fFileInfo[i].Extension.ToLower() == strExtension.ToLower()) {
						if(strSearchingName != "") {
							if(fFileInfo[i].Name.StartsWith(strSearchingName))
								alList.Add(fFileInfo[i].FullName);
						}
						else
							alList.Add(fFileInfo[i].FullName);
					}
				}
			}
			catch (Exception) {
				
			}

			return alList.Count;
		}

		/// <summary>
		/// Imports a product-data CSV after checking its file name and returns an sRETURN_VALUES
		/// code. Parts 1 to 3 of the name, joined with dots, form the application version and part
		/// 5 the data version. Both are compared with the stored versions as text, not as numbers.
		/// After a successful import the new versions are stored, written to the registry and saved
		/// in the database.
		/// </summary>
		public int UpdateProductData(Control fParent, string strCSVFilePath, string strDBName, string strUser, string strUserPassword) {
			string strVersion = "";

			string strAppVersion = "";

			int iVersionType = 0;

			FileInfo fInfo;
		
			if(!m_dbConnection.IsConnectionError()) {
				try {
					fInfo = new FileInfo(strCSVFilePath);

					string strFileName = fInfo.Name.Replace(CApplicationConstants.CSV_EXTENSION, "");

					string[] strCSVFileName = strFileName.Split(CApplicationConstants.UNDERLINE);

					if((strCSVFileName.Length < CApplicationConstants.FILE_NAME_PARTS) || (strCSVFileName.Length > CApplicationConstants.FILE_NAME_PARTS_MAX_RANGE)
						|| (strCSVFileName[CApplicationConstants.FILE_NAME_PART_VALVETOOL].ToLower().Equals(CApplicationConstants.VALVETOOL.ToLower()) == false)
						|| (strCSVFileName[CApplicationConstants.FILE_NAME_PART_VALVE].ToLower().Equals(CApplicationConstants.VALVE.ToLower()) == false)) {
						return sRETURN_VALUES.BAD_CSVFILENAME_FORMAT;
					}

					if(strCSVFileName.Length > CApplicationConstants.FILE_NAME_PARTS)
						iVersionType = sVERSION_TYPE.INTERNAL;

					try {
						strVersion = strCSVFileName[CApplicationConstants.FILE_NAME_PART_APPVERSION] + CApplicationConstants.DOT + strCSVFileName[2] + CApplicationConstants.DOT + strCSVFileName[3];

						// A file newer than the application, or an internal file with newer data,
						// is refused. Example: "ValveTool_2_0_0_valve_3.csv" gives "2.0.0" and
						// "3"; against application "2.0.0" and data "1" it passes both tests
						// without a question.
						if(strVersion.CompareTo(m_strAppVersion) > 0 || (strCSVFileName[CApplicationConstants.FILE_NAME_PART_LCID].CompareTo(m_strDBVersion) > 0 && iVersionType == sVERSION_TYPE.INTERNAL))
							return sRETURN_VALUES.BAD_CSVFILE_APPLICATION_VERSION;

						// An older file needs the user's confirmation; answering No returns
						// BAD_CSVFILE_VERSION.
						if(!(strVersion.CompareTo(m_strAppVersion) >= 0 && !(strCSVFileName[CApplicationConstants.FILE_NAME_PART_LCID].CompareTo(m_strDBVersion) < 0))) {
							string strText = "", strCaption = "";

							GetErrorMessage(GetXMLAttrib().m_strUpdateMsg_OlderData, ref strText, ref strCaption);

							if(MessageBox.Show(strText, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
								return sRETURN_VALUES.BAD_CSVFILE_VERSION;
						}

						strAppVersion = strVersion;

						strVersion = strCSVFileName[CApplicationConstants.FILE_NAME_PART_LCID];

					}
					catch (Exception) {
						return sRETURN_VALUES.BAD_CSVFILENAME_FORMAT;
					}
				}
				catch (Exception) { 
					// Any other error while reading the name returns FALSE.
					return sRETURN_VALUES.FALSE;
				}

				StringReader cdsvFile = null;

				// Internal files are read with the third argument set to true.
				if(m_dbConnection.ReadCSVFile(strCSVFilePath, ref cdsvFile, iVersionType == sVERSION_TYPE.INTERNAL)) {

					int iRetValue = m_dbConnection.UpdateTable(fParent, cdsvFile, iVersionType);

					if(iRetValue == sRETURN_VALUES.OK) {
						m_strAppVersion = strAppVersion;
						m_strDBVersion = strVersion;

						// Writes the current units and language back along with the new versions;
						// the language is unchanged, so no XML is reloaded.
						SetSettingsIntoRegistry(m_strPressure, m_strTemperature, m_strPower, m_strLanguage);
					
						m_dbConnection.UpdateVersionForAppConfig(m_strAppVersion, m_strDBVersion);

						return iRetValue;
					}
					else
						return iRetValue;
				}
				else
					return sRETURN_VALUES.FALSE;
			}

			// Returned when the database helper reports a connection error.
			return sRETURN_VALUES.DATABASE_CONNECTION;
		}

		/// <summary>
		/// Returns the cached list unless it is empty, a reload is requested, or the connection
		/// reported an error. A reload only happens once SetConnectionInfo has succeeded; otherwise
		/// the cached content is returned as it is.
		/// </summary>
		public ArrayList GetCoolingLiquidValues(bool bReload) {
			if(m_alCoolingLiquid.Count > 0 && !bReload && !m_dbConnection.IsConnectionError())
				return m_alCoolingLiquid;

			if(IsConnectionSet()) {
				m_dbConnection.SelectTableProductLiquid(m_iInternalVersion, m_alCoolingLiquid);	
			}

			return m_alCoolingLiquid;
		}

		/// <summary>
		/// Returns -1 until a connection is set.
		/// </summary>
		public int GetLiquidIndex(string strLiquidName) {
			if(IsConnectionSet()) 
				return m_dbConnection.GetLiquidIndex(strLiquidName);
			return -1;
		}

		public ArrayList GetAppLanguagesValues(bool bReload) {
			// Same caching rule as GetCoolingLiquidValues, for the application languages.
			if(m_alAppLanguage.Count > 0 && !bReload && !m_dbConnection.IsConnectionError())
				return m_alAppLanguage;

			if(IsConnectionSet()) {
				m_dbConnection.SelectTableAppLanguage(m_alAppLanguage);
			}

			return m_alAppLanguage;
		}
       
		/// <summary>
		/// Fills the table with products of a size within ±0.05, trying the configured language,
		/// then English, then German, until the helper reports all rows selected. When a MOP
		/// temperature value is given, the temperature is checked first; the user can stop or
		/// continue, and continuing asks the helper to check the temperature range. An unparsable
		/// temperature returns without a query.
		/// </summary>
		public void GetProductDataValues(DataTable dtTable, string strSize, string strLiquid, int iLiquidIndex, string strChargeType, string strMOP, string strConstruction, string strTypeName, string strValveType, string strPressure, string strVentilArt, string strTemperature, string strMOPTemperatureValue) {
			
			if(IsConnectionSet()) {

				bool bRet = false;
				bool bCheckTemperaturRange = false;

				if(strMOPTemperatureValue != "") {
					float fTemperature = ConvertToFloat(strTemperature, ref bRet);

					if(bRet) {
						if(!m_dbConnection.IsPressureTemperatureValid(strMOPTemperatureValue, CApplicationConstants.THERMO_TYPE, fTemperature)) {
							string strText = "", strCaption = "";

							GetErrorMessage(GetXMLAttrib().m_strDatabaseError_T0OutOfRange, ref strText, ref strCaption);

							if(MessageBox.Show(strText, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
								return;

							bCheckTemperaturRange = true;
						}
					}
					else
						return;
				}


				// The MOP text is kept only if it starts with "A", "-" or "+", or is "%". Blanks
				// are removed and "-+" or "+-" become "_". Example: "A +- 5" becomes "A_5".
				if(ConvertToFloat(strMOP, ref bRet) == 0 || bRet) {

					if(!strMOP.StartsWith(CApplicationConstants.ASTRING) && !strMOP.StartsWith(CApplicationConstants.MINUS) && strMOP != CApplicationConstants.PERCENT && !strMOP.StartsWith(CApplicationConstants.PLUS))
						strMOP = "";
					else {
						strMOP = strMOP.Replace(CApplicationConstants.BLANK, "");
						strMOP = strMOP.Replace(CApplicationConstants.MINUSPLUS, "_");
						strMOP = strMOP.Replace(CApplicationConstants.PLUSMINUS, "_");
					}
				}

				string[] strLanguage = m_strLanguage.Split(CApplicationConstants.LANGSPLIT);

				// Example: "1,5" becomes "1.5", fSize is 1.5, and the bounds are "1.45" and "1.55"
				// in dot form.
				strSize = strSize.Replace(CApplicationConstants.COMMACHAR, CApplicationConstants.DOTCHAR);

				float fSize = ConvertToFloat(strSize, ref bRet);

				string strSizeDown = Convert.ToString(fSize - 0.05);

				string strSizeUp = Convert.ToString(fSize + 0.05);

				strSizeDown = strSizeDown.Replace(CApplicationConstants.COMMA, CApplicationConstants.DOT);

				strSizeUp = strSizeUp.Replace(CApplicationConstants.COMMA, CApplicationConstants.DOT);

				bool bAllPostSelected = false; 

				// The first query uses the LCID part of the language setting.
				m_dbConnection.SelectTableProductData(dtTable, ref bAllPostSelected,  strLanguage[CApplicationConstants.ARRAY_START_POSITION], strSizeDown, strSizeUp, strLiquid, iLiquidIndex, strChargeType, strMOP, strConstruction, strTypeName, strValveType, strPressure, strVentilArt, strTemperature, bCheckTemperaturRange);
				
				if(!bAllPostSelected)
					m_dbConnection.SelectTableProductData(dtTable, ref bAllPostSelected, sLanguage.ENGLISH,strSizeDown, strSizeUp, strLiquid, iLiquidIndex, strChargeType, strMOP, strConstruction, strTypeName, strValveType, strPressure, strVentilArt, strTemperature, bCheckTemperaturRange);
				
				if(!bAllPostSelected)
					m_dbConnection.SelectTableProductData(dtTable, ref bAllPostSelected, sLanguage.GERMAN, strSizeDown, strSizeUp, strLiquid, iLiquidIndex, strChargeType, strMOP, strConstruction, strTypeName, strValveType, strPressure, strVentilArt, strTemperature, bCheckTemperaturRange);
			}
		}

		/// <summary>
		/// Uses the same language fallback as GetProductDataValues, for the Kv values from
		/// MagCalculate.
		/// </summary>
		public void GetProductDataMagValues(DataTable dtTable, string strSpannung, string strVentilArt, float fMinKv, float fSearched, float fMaxServoKv) {
		
			if(IsConnectionSet()) {
			
				bool bAllPostSelected = false; 

				string[] strLanguage = m_strLanguage.Split(CApplicationConstants.LANGSPLIT);

				m_dbConnection.SelectTableProductDataMag(dtTable, strSpannung, strVentilArt, strLanguage[CApplicationConstants.ARRAY_START_POSITION], fMinKv, fSearched, fMaxServoKv, ref bAllPostSelected);

				if(!bAllPostSelected)
					m_dbConnection.SelectTableProductDataMag(dtTable, strSpannung, strVentilArt, sLanguage.ENGLISH, fMinKv, fSearched, fMaxServoKv, ref bAllPostSelected);
			
				if(!bAllPostSelected)
					m_dbConnection.SelectTableProductDataMag(dtTable, strSpannung, strVentilArt, sLanguage.GERMAN, fMinKv, fSearched, fMaxServoKv, ref bAllPostSelected);
			}
		}

		/// <summary>
		/// Builds the MOP entries for the chosen name and lets the database fill the combo box and
		/// the parallel temperature list. If no temperature is added, strIndependentValue is added
		/// so that index 0 still resolves.
		/// </summary>
		public int GetMOPFromDatabase(ComboBox cboControl, int iLiquidIndex, string strMOPName, string strIndependentValue, string strLiquidName) {

			SortedList slMOP = new SortedList();

			CMOPItems cMOP = new CMOPItems();

			m_alMOPTemperatureList.Clear();

			string strType = "";


			// For a type other than ALL, the entries with this name are taken, except those the
			// XML marks as default special values, and the first entry's type is used. ALL uses
			// the distinct values from AddAllMOP.
			if(GetMOPType(strMOPName) != CApplicationConstants.ALL) {
				for(int i = 0; i < m_slMOP.Count; i++) {
					if(((SMOPItems)m_slMOP[m_slMOP.GetKey(i)]).strMOPName.Equals(strMOPName)) {
						if(!slMOP.ContainsKey(slMOP.Count)) {
							if(m_clXML.IsDefaultSonderMOPValue(((SMOPItems)m_slMOP[m_slMOP.GetKey(i)]).strDBName))
								continue;
							slMOP.Add(slMOP.Count, cMOP.GetMOPtems(((SMOPItems)m_slMOP[m_slMOP.GetKey(i)]).strMOPType,
																   ((SMOPItems)m_slMOP[m_slMOP.GetKey(i)]).strMOPName,
																   ((SMOPItems)m_slMOP[m_slMOP.GetKey(i)]).strMOPValue,
																   ((SMOPItems)m_slMOP[m_slMOP.GetKey(i)]).strDBName));
						}
					}
				}

				if(slMOP.Count > CApplicationConstants.ARRAY_START_POSITION) 
					strType = ((SMOPItems)slMOP[slMOP.GetKey(CApplicationConstants.ARRAY_START_POSITION)]).strMOPType;
			}

			if(GetMOPType(strMOPName) == CApplicationConstants.ALL) {
				strType = CApplicationConstants.ALL;

				AddAllMOP(ref slMOP);
			}

			if(slMOP.Count > CApplicationConstants.ARRAY_START_POSITION) {
				m_dbConnection.SelectTableProductLiquidMOP(cboControl, slMOP, ref m_alMOPTemperatureList, iLiquidIndex, strType, strLiquidName);
			}

			if(m_alMOPTemperatureList.Count == 0)
				m_alMOPTemperatureList.Add(strIndependentValue);

			return cboControl.Items.Count;	
		}


		/// <summary>
		/// Replaces the list with one entry per distinct MOP value, in insertion order, where the
		/// first entry with a value wins. The without-MOP entry and default special values are left
		/// out.
		/// </summary>
		public void AddAllMOP(ref SortedList slMOPList) {
			CMOPItems cMop = new CMOPItems();

			slMOPList.Clear();

			for(int i = 0; i < m_slMOP.Count; i++) {
				if(m_clXML.IsWithoutMOP(((SMOPItems)m_slMOP[m_slMOP.GetKey(i)]).strDBName) || m_clXML.IsDefaultSonderMOPValue(((SMOPItems)m_slMOP[m_slMOP.GetKey(i)]).strDBName))
					continue;

				bool bExists = false;

				for(int l = 0; l < slMOPList.Count; l++) {
					if(((SMOPItems)slMOPList[slMOPList.GetKey(l)]).strMOPValue == ((SMOPItems)m_slMOP[m_slMOP.GetKey(i)]).strMOPValue) {
						bExists = true;

						break;
					}
				}

				if(!bExists) {
					if(!slMOPList.ContainsKey(slMOPList.Count)) {
						slMOPList.Add(slMOPList.Count, cMop.GetMOPtems(((SMOPItems)m_slMOP[m_slMOP.GetKey(i)]).strMOPType, 
																	   ((SMOPItems)m_slMOP[m_slMOP.GetKey(i)]).strMOPName,
																	   ((SMOPItems)m_slMOP[m_slMOP.GetKey(i)]).strMOPValue,
																	   ((SMOPItems)m_slMOP[m_slMOP.GetKey(i)]).strDBName));
					}
				}
			}
		}
		/// <summary>
		/// True only when an entry has this value and the XML marks its database name as the
		/// without-MOP entry.
		/// </summary>
		public bool IsWithoutMOP(string strMOPName) {

			for(int i = 0; i < m_slMOP.Count; i++) {

				if(((SMOPItems)m_slMOP[m_slMOP.GetKey(i)]).strMOPValue.Equals(strMOPName) && GetActualXML().IsWithoutMOP(((SMOPItems)m_slMOP[m_slMOP.GetKey(i)]).strDBName)) {
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Returns the temperature text for a combo index. Entries "1" or "0" stand for the
		/// independent value, and an index outside the list gives an empty string.
		/// </summary>
		public string GetMOPTemperatureRange(int iMOPIndex, string strIndependentValue) {
			if(iMOPIndex < 0 ||  iMOPIndex >= m_alMOPTemperatureList.Count)
				return "";
			
			if(m_alMOPTemperatureList[iMOPIndex].ToString() == sLOGIC.TRUE || 
				m_alMOPTemperatureList[iMOPIndex].ToString() == sLOGIC.FALSE)
				return strIndependentValue;

			return m_alMOPTemperatureList[iMOPIndex].ToString();
		}
		/// <summary>
		/// Appends the English names of the installed input languages without clearing the box
		/// first.
		/// </summary>
		public void GetLanguages(ComboBox control) {
			foreach (InputLanguage iLanguage in InputLanguage.InstalledInputLanguages) {
				control.Items.Add(iLanguage.Culture.EnglishName.ToString());
			}
		}

		public string GetDefaultLiquid() {
			return m_strValueLiquid;
		}

		/// <summary>
		/// Gets the values from controlpanel Registry and loads them to internal values.
		/// </summary>
		public void GetSeettingsFromRegistry() {
			// Starts as EXTERNAL; the stored InternalVersion may change it below.
			SetInternalVersion();

			//Here are the set fixed values in the beginning!!!
			m_strLanguage = CApplicationConstants.LANGUAGE;

			m_strPressure = CApplicationConstants.PRESSURE;

			m_strTemperature = CApplicationConstants.TEMPERATURE;

			m_strPower = CApplicationConstants.POWER;

			m_strWebAddress = CApplicationConstants.WEB_ADDRESS;

			m_strEmail = CApplicationConstants.EMAIL;

			m_strDBVersion = CApplicationConstants.DB_VERSION;

			m_strAppVersion = CApplicationConstants.APP_VERSION;

			m_strValueLiquid = CApplicationConstants.LIQUID;

			
			// Reads from HKEY_CURRENT_USER\KEY_VALVETOOL, creating the key if it is missing, with
			// the current fields as defaults. m_strAppVersion is not read and keeps APP_VERSION.
			try {				
				RegistryKey rkValve = Registry.CurrentUser;
				
				RegistryKey skValveStart = rkValve.OpenSubKey(CApplicationConstants.KEY_VALVETOOL);

				if(skValveStart == null)
					skValveStart = rkValve.CreateSubKey(CApplicationConstants.KEY_VALVETOOL);

				// The casts require string values. A value stored with another registry type
				// throws, and the catch then skips every check and fallback below.
				m_strLanguage = (string)skValveStart.GetValue(CApplicationConstants.VALUE_LANGUAGE, m_strLanguage);

				m_strPressure = (string)skValveStart.GetValue(CApplicationConstants.VALUE_PRESSURE, m_strPressure);

				m_strTemperature = (string)skValveStart.GetValue(CApplicationConstants.VALUE_TEMPERATURE, m_strTemperature);

				// The power unit is stored under the value name Voltage.
				m_strPower = (string)skValveStart.GetValue(CApplicationConstants.VALUE_VOLTAGE, m_strPower);

				skValveStart.Close();

				rkValve = Registry.CurrentUser;

				skValveStart = rkValve.OpenSubKey(CApplicationConstants.KEY_VALVETOOL);

				if(skValveStart == null)
					skValveStart = rkValve.CreateSubKey(CApplicationConstants.KEY_VALVETOOL);

				m_strIsCreated = (string)skValveStart.GetValue(CApplicationConstants.VALUE_ISDBCREATED, m_strIsCreated);

				m_strWebAddress = (string)skValveStart.GetValue(CApplicationConstants.VALUE_ADDRESS, m_strWebAddress);
				
				m_strEmail = (string)skValveStart.GetValue(CApplicationConstants.VALUE_EMAIL, m_strEmail);

				m_strDBVersion = (string)skValveStart.GetValue(CApplicationConstants.VALUE_DBVERSION, m_strDBVersion);

				m_strValueLiquid = (string)skValveStart.GetValue(CApplicationConstants.VALUE_LIQUID, m_strValueLiquid);

				string strInternalVersion = "0";
				
				strInternalVersion = (string)skValveStart.GetValue(CApplicationConstants.VALUE_INTERNAL_VERSION, strInternalVersion);

				skValveStart.Close();

				// A non-numeric InternalVersion throws here, which also skips the fallbacks below.
				m_iInternalVersion = Convert.ToInt32(strInternalVersion);

				// Reports any empty value or an internal version outside 0 to 1 once. The lines
				// below then restore defaults for most fields; an empty DB version is kept.
				if(!(m_strLanguage != "" && m_strPressure != ""
						&& m_strTemperature != "" && m_strAppVersion != ""
						&& m_strPower != "" && m_strWebAddress != ""
						&& m_strEmail != "" && m_strDBVersion != ""
						&& (m_iInternalVersion >= sVERSION_TYPE.EXTERNAL && m_iInternalVersion <= sVERSION_TYPE.INTERNAL)))
					m_ceMessages.ShowMessageBox(CApplicationConstants.TEXT_REGISTRY_ERROR_FORMAT, CApplicationConstants.TITLE_REGISTRY_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);

				// A language without ';' is reported here, and the constructor then loads no
				// language.
				if(m_strLanguage.Split(CApplicationConstants.LANGSPLIT).Length <= CApplicationConstants.ARRAY_START_INDEX_1) {
					m_ceMessages.ShowMessageBox(CApplicationConstants.TEXT_REGISTRY_ERROR_LANGUAGE, CApplicationConstants.TITLE_REGISTRY_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				if(m_strLanguage == "")
					m_strLanguage = CApplicationConstants.LANGUAGE;

				if(m_strPressure == "")
					m_strPressure = CApplicationConstants.PRESSURE;

				if(m_strTemperature == "")
					m_strTemperature = CApplicationConstants.TEMPERATURE;

				if(m_strPower == "")
					m_strPower = CApplicationConstants.POWER;

				if(m_strWebAddress == "")
					m_strWebAddress = CApplicationConstants.WEB_ADDRESS;

				if(m_strEmail == "")
					m_strEmail = CApplicationConstants.EMAIL;

				if(!(m_iInternalVersion >= sVERSION_TYPE.EXTERNAL && m_iInternalVersion <= sVERSION_TYPE.INTERNAL))
					SetInternalVersion();

				if(m_strValueLiquid == "")
					m_strValueLiquid = CApplicationConstants.LIQUID;
			
			}
			catch (Exception Exp) {
				m_ceMessages.ShowMessageBox(Exp.Message, CApplicationConstants.TITLE_REGISTRY_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public CShowMessage GetShowMessage() {
			return m_ceMessages;
		}

		/// <summary>
		/// Updates the four settings in memory before writing them to the registry. The version
		/// values are written in a separate try whose errors are ignored. Returns false when the
		/// new language XML or its units do not load, or on any other exception.
		/// </summary>
		public bool SetSettingsIntoRegistry(string strPressure, string strTemperature, string strPower, string strLanguage) {
			try {
				string strOldLanguage = m_strLanguage;

				m_strPressure = strPressure;

				m_strTemperature = strTemperature;

				m_strPower = strPower; 

				m_strLanguage = strLanguage;

				RegistryKey rkValve = Registry.CurrentUser;
				
				RegistryKey skValveStart = rkValve.OpenSubKey(CApplicationConstants.KEY_VALVETOOL, true);

				if(skValveStart == null)
					skValveStart = rkValve.CreateSubKey(CApplicationConstants.KEY_VALVETOOL);

				skValveStart.SetValue(CApplicationConstants.VALUE_LANGUAGE, m_strLanguage);

				skValveStart.SetValue(CApplicationConstants.VALUE_PRESSURE, m_strPressure);

				skValveStart.SetValue(CApplicationConstants.VALUE_TEMPERATURE, m_strTemperature);
				
				skValveStart.SetValue(CApplicationConstants.VALUE_VOLTAGE, m_strPower);

				skValveStart.Close();

				try {
					rkValve = Registry.CurrentUser;

					skValveStart = rkValve.OpenSubKey(CApplicationConstants.KEY_VALVETOOL, true);

					if(skValveStart == null)
						skValveStart = rkValve.CreateSubKey(CApplicationConstants.KEY_VALVETOOL);

					skValveStart.SetValue(CApplicationConstants.VERSION, m_strAppVersion);
					
					skValveStart.SetValue(CApplicationConstants.VALUE_DBVERSION, m_strDBVersion);

					skValveStart.Close();
				}
				catch {
				}

				// The language XML is reloaded only when the language has changed, and with it the
				// texts that the constructor loaded from it.
				if(strOldLanguage != m_strLanguage) {
					// Loads <startup>\Language\<LCID>.xml, then reloads messages, units, tooltips
					// and the native texts in the same order as the constructor.
					string[] strSplitResult = strLanguage.Split(CApplicationConstants.LANGSPLIT);

					if(!m_clXML.LoadCTDocument(Application.StartupPath + CApplicationConstants.DIRECTORY_DELIMITER + CUtility.CApplicationConstants.VALUE_LANGUAGE + CApplicationConstants.DIRECTORY_DELIMITER  + strSplitResult[CApplicationConstants.LANG_LCID] + CApplicationConstants.XML_EXTENSION))
						return false;

					LoadErrorMessages();

					if(!LoadSettingUnits())
						return false;

					LoadToolTips();

					SetMessages();
				}
			}
			catch (Exception Exp) {
				MessageBox.Show(Exp.Message);
				
				return false;
			}

			return true;
		}

		public string GetWebAddress() {
			return m_strWebAddress;
		}

		public string GetContactEmal() {
			return m_strEmail;
		}

		public string GetPressure() {
			return m_strPressure;
		}

		public string GetTemperature() {
			return m_strTemperature;
		}

		public string GetLanguage() {
			return m_strLanguage;
		}

		public string GetPower() {
			return m_strPower;
		}

		/// <summary>
		/// Opens the browser dialog for the given part while the parent stays on top, and pumps the
		/// message queue HELPDALAY times. It then drops the parent's TopMost and turns the dialog's
		/// TopMost on and off, which brings the dialog to the front without pinning it there.
		/// cParent must be a Form, or the cast throws.
		/// </summary>
		public void RunBrowser(string strLogicPart, Control cParent) {
			CDlgBrowser dlgBrowser = new CDlgBrowser(this, strLogicPart, m_clXML);

			((Form)(cParent)).TopMost = true;

			dlgBrowser.Show();

			for(int iLoop = 0; iLoop < CApplicationConstants.HELPDALAY; iLoop++) {
				Application.DoEvents();
			}

			((Form)(cParent)).TopMost = false;

			dlgBrowser.TopMost = true;

			dlgBrowser.TopMost = false;
		}

		/// <summary>
		/// Normalises a typed number in place: commas become dots, blanks are removed, and of
		/// several dots only the last is kept. Example: "1.234,5" becomes "1.234.5" and then
		/// "1234.5". Returns whether ConvertToFloat accepts the result; the string stays normalised
		/// even when it does not.
		/// </summary>
		public bool CheckText(ref string strNumberValue) {
			int iComma = 0;
			string strPos = "";

			strNumberValue = strNumberValue.Replace(CApplicationConstants.COMMA, CApplicationConstants.DOT);
			strNumberValue = strNumberValue.Replace(CApplicationConstants.BLANK, "");

			// The scan runs from the end, so the first dot counted is the rightmost and every dot
			// left of it is removed. A removal at i does not shift the characters still to be
			// scanned.
			for(int i = strNumberValue.Length - 1; 0 <= i; --i) {
				strPos = strNumberValue.Substring(i, 1);
				if(strPos == CApplicationConstants.DOT) {
					++iComma;

					if(iComma > 1) {
						strNumberValue = strNumberValue.Remove(i, 1);
					}
				}
			}

			bool bRetValue = false;

			ConvertToFloat(strNumberValue, ref bRetValue);

			if(!bRetValue) {
				return false;
			}
			
			return true;
		}
		#endregion CLASS public function definition
	}

	#endregion CLASS descriptions
}
