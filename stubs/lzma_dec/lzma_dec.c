/* Stand-in for the native plug-in lzma_dec (AppDataDecomper's Decode7z and GetDecodeProgress):
   the 7z decoding is handed to the 7z command of Debian's p7zip-full package. */
#include <spawn.h>
#include <stdio.h>
#include <sys/wait.h>
#include <unistd.h>

extern char **environ;

static volatile int g_total = 0;
static volatile int g_current = 0;

/* Unpacks the archive at from into the folder to; returns 7z's exit code (0: done), or -1 when 7z
   cannot be started. Progress (percent done) is read from 7z's progress output as it goes. */
int Decode7z(const char *from, const char *to)
{
	char out[4096];
	int fds[2];
	pid_t pid;
	posix_spawn_file_actions_t actions;
	int status, number = 0, c;
	FILE *progress;

	snprintf(out, sizeof out, "-o%s", to);
	char *argv[] = { "7z", "x", "-y", "-bso0", "-bsp1", out, (char *)from, NULL };
	g_total = 100;
	g_current = 0;
	if (pipe(fds) != 0)
		return -1;
	posix_spawn_file_actions_init(&actions);
	posix_spawn_file_actions_adddup2(&actions, fds[1], 1);
	posix_spawn_file_actions_addclose(&actions, fds[0]);
	posix_spawn_file_actions_addclose(&actions, fds[1]);
	c = posix_spawnp(&pid, "7z", &actions, NULL, argv, environ);
	posix_spawn_file_actions_destroy(&actions);
	close(fds[1]);
	if (c != 0)
	{
		close(fds[0]);
		return -1;
	}
	progress = fdopen(fds[0], "r");
	while ((c = fgetc(progress)) != EOF)
	{
		if (c >= '0' && c <= '9')
			number = number * 10 + (c - '0');
		else
		{
			if (c == '%')
				g_current = number;
			number = 0;
		}
	}
	fclose(progress);
	if (waitpid(pid, &status, 0) < 0 || !WIFEXITED(status))
		return -1;
	if (WEXITSTATUS(status) == 0)
		g_current = g_total;
	return WEXITSTATUS(status);
}

int GetDecodeProgress(int *total, int *current)
{
	*total = g_total;
	*current = g_current;
	return 0;
}
