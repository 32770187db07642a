/* Stand-in for CoreDll.dll, the Windows CE system library, for the two calls 003's PrintASCII makes
 * (built as libCoreDll.so): LoadLibrary loads "lib<name>.so" for a "\Windows\<name>.dll" from the
 * folder of this library, and GetLastError gives the reason it failed. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>

static int last_error;

int GetLastError(void) { return last_error; }

static void locate(void) {}

int LoadLibrary(const char *file_name)
{
	Dl_info info;
	char path[1024], name[256];
	const char *base = strrchr(file_name, '\\');
	const char *dot, *dir_end;
	void *handle;

	base = base ? base + 1 : file_name;
	dot = strrchr(base, '.');
	snprintf(name, sizeof(name), "lib%.*s.so", dot ? (int)(dot - base) : (int)strlen(base), base);
	if (dladdr((void *)locate, &info) == 0 || (dir_end = strrchr(info.dli_fname, '/')) == NULL) {
		last_error = 126; /* ERROR_MOD_NOT_FOUND */
		return 0;
	}
	snprintf(path, sizeof(path), "%.*s/%s", (int)(dir_end - info.dli_fname), info.dli_fname, name);
	handle = dlopen(path, RTLD_NOW);
	if (handle == NULL) {
		last_error = 126;
		return 0;
	}
	return 1;
}
