/* Stand-in for the device's coredll.dll: the entries the programs call, on Linux under Mono.
   CreateProcess really starts the named program (a .NET image) as `mono <image> <args>`. */
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <sys/wait.h>

/* Device paths use backslashes; MONO_IOMAP maps the rest of the path for the child. */
static char *device_path(const char *p)
{
	char *s = strdup(p ? p : "");
	for (char *c = s; *c; c++)
		if (*c == '\\')
			*c = '/';
	return s;
}

int CreateProcess(const char *image, const char *cmdline, void *pa, void *ta, int inherit, int flags,
		  void *env, void *dir, void *startup, void *procinfo)
{
	char *path = device_path(image);
	if (access(path, R_OK) != 0) {
		free(path);
		return 0;
	}
	pid_t pid = fork();
	if (pid == 0) {
		/* The grandchild runs the program, so nothing is left to reap. */
		if (fork() == 0) {
			execlp("mono", "mono", path, cmdline && *cmdline ? cmdline : NULL, (char *)NULL);
			_exit(127);
		}
		_exit(0);
	}
	free(path);
	if (pid < 0)
		return 0;
	waitpid(pid, NULL, 0);
	return 1;
}
