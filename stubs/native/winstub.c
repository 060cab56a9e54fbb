/*
 * Stand-in for the Windows DLLs the program calls through P/Invoke, for Mono on Linux. The config of
 * each assembly that declares such a call (MeldeVik.exe.config, SecurePackLibrary.dll.config,
 * SecurePackCommon.dll.config, Syneza.dll.config) maps its DLL to this library with <dllmap>. It has
 * only the functions the code calls.
 *   kernel32.dll  GetVersionEx reports the host as Windows 7 SP1 workstation (6.1.7601, product
 *                 type 1), a version the program supports; AllocConsole has nothing to allocate.
 *   shell32.dll   ShellExecuteEx hands the file to xdg-open (any verb, "openas" included).
 *   user32.dll    FindWindow finds no window: no Windows program runs here.
 *   mapi32.dll    MAPISendMail hands the message to xdg-email and waits, as the MAPI dialog does.
 *   klicnikdll    the PostSignum token library (a device plus a CA): no token is present, so
 *                 there are no slots and no containers, and every request fails.
 * Built with gcc by winstub.targets into the output folder as libwinstub.so.
 */
#include <errno.h>
#include <spawn.h>
#include <stdint.h>
#include <string.h>
#include <strings.h>
#include <sys/wait.h>

extern char **environ;

/* Starts argv[0] from PATH and returns its exit status, or -1 when it can't be started. */
static int run(char *const argv[])
{
    pid_t pid;
    int status;
    if (posix_spawnp(&pid, argv[0], NULL, NULL, argv, environ) != 0)
        return -1;
    while (waitpid(pid, &status, 0) < 0)
        if (errno != EINTR)
            return -1;
    return WIFEXITED(status) ? WEXITSTATUS(status) : -1;
}

/* kernel32.dll */

typedef struct
{
    uint32_t dwOSVersionInfoSize, dwMajorVersion, dwMinorVersion, dwBuildNumber, dwPlatformId;
    char szCSDVersion[128];
    uint16_t wServicePackMajor, wServicePackMinor, wSuiteMask;
    uint8_t wProductType, wReserved;
} OSVERSIONINFOEXA;

int GetVersionEx(OSVERSIONINFOEXA *info)
{
    /* Like Windows: the caller names the structure by its size (OSVERSIONINFOA or the EX one). */
    if (info->dwOSVersionInfoSize != 148 && info->dwOSVersionInfoSize != sizeof(OSVERSIONINFOEXA))
        return 0;
    info->dwMajorVersion = 6;
    info->dwMinorVersion = 1;
    info->dwBuildNumber = 7601;
    info->dwPlatformId = 2; /* VER_PLATFORM_WIN32_NT */
    strcpy(info->szCSDVersion, "Service Pack 1");
    if (info->dwOSVersionInfoSize == sizeof(OSVERSIONINFOEXA))
    {
        info->wServicePackMajor = 1;
        info->wServicePackMinor = 0;
        info->wSuiteMask = 0;
        info->wProductType = 1; /* VER_NT_WORKSTATION */
        info->wReserved = 0;
    }
    return 1;
}

int AllocConsole(void)
{
    return 1;
}

/* shell32.dll */

typedef struct
{
    uint32_t cbSize, fMask;
    void *hwnd;
    const char *lpVerb, *lpFile, *lpParameters, *lpDirectory;
    int32_t nShow;
    intptr_t hInstApp;
    void *lpIDList;
    const char *lpClass;
    void *hkeyClass;
    uint32_t dwHotKey;
    void *hIcon, *hProcess;
} SHELLEXECUTEINFOA;

int ShellExecuteEx(SHELLEXECUTEINFOA *info)
{
    /* xdg-open may stay until the opened program ends, so it runs in the background. */
    char *argv[] = { "sh", "-c", "command -v xdg-open >/dev/null || exit 1; "
                     "xdg-open \"$1\" </dev/null >/dev/null 2>&1 &", "sh", (char *)info->lpFile, NULL };
    if (run(argv) != 0)
    {
        info->hInstApp = 31; /* SE_ERR_NOASSOC */
        return 0;
    }
    info->hInstApp = 42; /* above 32: success */
    return 1;
}

/* user32.dll */

intptr_t FindWindow(const char *className, const char *windowName)
{
    return 0;
}

/* mapi32.dll */

typedef struct
{
    uint32_t ulReserved, ulRecipClass;
    char *lpszName, *lpszAddress;
    uint32_t ulEIDSize;
    void *lpEntryID;
} MapiRecipDesc;

typedef struct
{
    uint32_t ulReserved, flFlags, nPosition;
    char *lpszPathName, *lpszFileName;
    void *lpFileType;
} MapiFileDesc;

typedef struct
{
    uint32_t ulReserved;
    char *lpszSubject, *lpszNoteText, *lpszMessageType, *lpszDateReceived, *lpszConversationID;
    uint32_t flFlags;
    MapiRecipDesc *lpOriginator;
    uint32_t nRecipCount;
    MapiRecipDesc *lpRecips;
    uint32_t nFileCount;
    MapiFileDesc *lpFiles;
} MapiMessage;

uint32_t MAPISendMail(uintptr_t session, uintptr_t uiParam, MapiMessage *message, uint32_t flags, uint32_t reserved)
{
    char *argv[8 + 2 * (message->nRecipCount + message->nFileCount)];
    int n = 0;
    argv[n++] = "xdg-email";
    argv[n++] = "--utf8"; /* Mono hands strings over as UTF-8 */
    if (message->lpszSubject != NULL)
    {
        argv[n++] = "--subject";
        argv[n++] = message->lpszSubject;
    }
    if (message->lpszNoteText != NULL)
    {
        argv[n++] = "--body";
        argv[n++] = message->lpszNoteText;
    }
    for (uint32_t i = 0; i < message->nFileCount; i++)
    {
        argv[n++] = "--attach";
        argv[n++] = message->lpFiles[i].lpszPathName;
    }
    for (uint32_t i = 0; i < message->nRecipCount; i++)
    {
        MapiRecipDesc *r = &message->lpRecips[i];
        char *address = r->lpszAddress != NULL ? r->lpszAddress : r->lpszName;
        if (strncasecmp(address, "SMTP:", 5) == 0)
            address += 5;
        if (r->ulRecipClass == 2 || r->ulRecipClass == 3) /* MAPI_CC, MAPI_BCC */
            argv[n++] = r->ulRecipClass == 2 ? "--cc" : "--bcc";
        argv[n++] = address;
    }
    argv[n] = NULL;
    return run(argv) == 0 ? 0 : 2; /* SUCCESS_SUCCESS, MAPI_E_FAILURE */
}

/* klicnikdll.dll: no token present. */

int get_slot_count(void)
{
    return 0;
}

int get_slot_available(int slot)
{
    return 0;
}

int get_slot_info(int slot, void *info)
{
    return -1;
}

int get_container_count(int slot)
{
    return 0;
}

int get_container_available(int slot, int container)
{
    return 0;
}

int get_container_info(int slot, int container, void *info)
{
    return -1;
}

int create_new_certificate_request(int slot, int container, const char *pin, void *result, int flags)
{
    return -1;
}

int create_new_certificate_reissue_request(int slot, int container, const char *pin, void *result, int flags)
{
    return -1;
}
