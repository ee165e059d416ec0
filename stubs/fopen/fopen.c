/* Stand-in for the device's path rules in native code: the programs name files with backslashes
   ("\Windows\x.gif", "Art\default.64\1020.png"). MONO_IOMAP maps them for managed file IO only;
   libgdiplus opens image files itself with fopen. Preloaded (LD_PRELOAD), this turns a name's
   backslashes into slashes before the C library opens it. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef FILE *(*fopen_fn)(const char *, const char *);

FILE *fopen(const char *path, const char *mode)
{
	fopen_fn real = (fopen_fn)dlsym(RTLD_NEXT, "fopen");
	if (!path || !strchr(path, '\\'))
		return real(path, mode);
	char *mapped = strdup(path);
	for (char *c = mapped; *c; c++)
		if (*c == '\\')
			*c = '/';
	FILE *f = real(mapped, mode);
	free(mapped);
	return f;
}
