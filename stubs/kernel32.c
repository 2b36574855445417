/* Stand-in for the two calls FileHelper.FileIsOpen makes into Windows' kernel32.dll, for the
   test run on Linux: _lopen opens the file for reading and writing (-1 when it can't) and
   CloseHandle closes it. The test project builds it as kernel32.dll beside its assemblies. */
#include <fcntl.h>
#include <stdint.h>
#include <unistd.h>

intptr_t _lopen(const char *path, int mode)
{
    (void)mode;
    return open(path, O_RDWR);
}

int CloseHandle(intptr_t handle)
{
    return close((int)handle) == 0;
}
