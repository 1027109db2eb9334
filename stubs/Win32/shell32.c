/* Stand-in for shell32.dll under Mono, which binds libshell32.so from the program's folder.
   SHGetFolderPathA answers CSIDL_COMMON_DOCUMENTS (46) with the folder that the environment
   variable COMMON_DOCUMENTS names, else /home/Public/Documents, and refuses any other folder
   with E_INVALIDARG. */
#include <stdlib.h>
#include <string.h>

int SHGetFolderPathA(void *owner, int folder, void *token, unsigned int flags, char *path)
{
    const char *dir = getenv("COMMON_DOCUMENTS");
    if ((folder & 0xff) != 46)
        return (int)0x80070057;
    if (dir == NULL || *dir == '\0')
        dir = "/home/Public/Documents";
    strncpy(path, dir, 259);
    path[259] = '\0';
    return 0;
}
