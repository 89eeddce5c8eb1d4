/*
 * Stand-in for the maker's native Utility.dll, whose GetFolder shows the Windows shell's folder
 * dialog. There is no such dialog here: it returns the start folder it is given (the current
 * folder when none), as newly allocated memory that the caller frees.
 */
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

char *GetFolder(void *strtext, const char *szT1, const char *strRootFolder, const char *strStartFolder, void *hwnd)
{
	char buffer[4096];

	if (strStartFolder != NULL && strStartFolder[0] != 0)
		return strdup(strStartFolder);
	if (getcwd(buffer, sizeof(buffer)) == NULL)
		buffer[0] = 0;
	return strdup(buffer);
}
