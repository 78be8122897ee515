/* Stand-in for the Windows shell32.dll on other systems: SHFileOperation, for
   AK_SendToRecycleBin. FO_DELETE with FOF_ALLOWUNDO moves each path to the desktop
   trash through GIO's g_file_trash; any other operation fails.
   Built by the build into the output folder as libshell32.so. */
#include <string.h>
#include <gio/gio.h>

#define FO_DELETE 0x0003
#define FOF_ALLOWUNDO 0x0040

/* Laid out as AK_SendToRecycleBin's SHFILEOPSTRUCT. */
typedef struct {
    void *hwnd;
    int wFunc;
    const char *pFrom; /* NUL-separated paths, ended by a double NUL */
    const char *pTo;
    int fFlags;
    int fAnyOperationsAborted;
    int hNameMappings;
    const char *lpszProgressTitle;
} SHFILEOPSTRUCT;

/* 0 when every path went to the trash, non-zero otherwise. */
int SHFileOperation(SHFILEOPSTRUCT *op)
{
    const char *path;
    int failed = 0;
    if (op->wFunc != FO_DELETE || !(op->fFlags & FOF_ALLOWUNDO) || op->pFrom == NULL)
        return 1;
    for (path = op->pFrom; *path; path += strlen(path) + 1) {
        GFile *file = g_file_new_for_path(path);
        if (!g_file_trash(file, NULL, NULL))
            failed = 1;
        g_object_unref(file);
    }
    return failed;
}
