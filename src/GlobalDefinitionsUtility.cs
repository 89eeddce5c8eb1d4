namespace Honeywell.ValveTool
{
	/// <summary>
	/// Definitions shared by the dialogs.
	/// </summary>
	public class GlobalDefinitionsUtility
	{
		/// <summary>
		/// Outcomes of an update install, equal to the codes CUtility.UpdateProductData returns
		/// (CUtility.sRETURN_VALUES).
		/// </summary>
		public enum ECurrUpdate : int
		{
			EUPDATECORRECT			= CUtility.sRETURN_VALUES.OK,
			EUPDATEMESSAGE			= CUtility.sRETURN_VALUES.FALSE,
			ECHECKCOUNT				= CUtility.sRETURN_VALUES.BAD_CSVFILE_FORMAT,
			EUPDATEMANAGER			= CUtility.sRETURN_VALUES.BAD_CSVFILENAME_FORMAT,
			EUPDATENOTOK			= CUtility.sRETURN_VALUES.BAD_CSVFILE_APPLICATION_VERSION,
			EUPDATEFORBIDENBYUSER	= CUtility.sRETURN_VALUES.BAD_CSVFILE_VERSION,
			EUPDATEUNCORRECT		= CUtility.sRETURN_VALUES.UNKNOWN_LANGUAGE,
		}
	}
}
