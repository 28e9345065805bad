/* Stand-in for the kernel32 calls the programs make, which Mono on Linux lacks: only the
 * functions that runs reach. Built by win32.targets into libwin32.so beside each program and
 * reached through the <dllmap> line of the program's App.config. */
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/statvfs.h>
#include <sys/sysinfo.h>
#include <sys/wait.h>
#include <unistd.h>

typedef struct { intptr_t hProcess, hThread; uint32_t dwProcessId, dwThreadId; } PROCESS_INFORMATION;

/* A Windows path ("C:\dir\") as a Linux one ("/dir/"). */
static void unix_path(const char *in, char *out, size_t size)
{
	if (in[0] && in[1] == ':') in += 2;
	strncpy(out, *in ? in : "/", size - 1);
	out[size - 1] = 0;
	for (char *p = out; *p; p++) if (*p == '\\') *p = '/';
}

/* Starts the named program (relative names from the current or the given folder) with the
 * command line's further words. Handles are not inherited, and the program is not a child of
 * the caller, so ending it leaves no zombie. */
int CreateProcess(const char *app, const char *cmd, void *pa, void *ta, int inherit,
	uint32_t flags, void *env, const char *dir, void *si, PROCESS_INFORMATION *pi)
{
	char line[4096] = "", path[4096], *argv[64];
	int argc = 0, fd[2];
	snprintf(line, sizeof line, "%s", cmd ? cmd : "");
	for (char *w = strtok(line, " \t"); w && argc < 60; w = strtok(NULL, " \t")) argv[argc++] = w;
	if (!app && argc == 0) return 0;
	if (app) unix_path(app, path, sizeof path); else unix_path(argv[0], path, sizeof path);
	char dirpath[4096] = "";
	if (dir) unix_path(dir, dirpath, sizeof dirpath);
	if (path[0] != '/' && dirpath[0]) {
		char full[4096];
		snprintf(full, sizeof full, "%s/%s", dirpath, path);
		strcpy(path, full);
	}
	if (access(path, X_OK) != 0) return 0;
	char *args[68];
	int n = 0;
	args[n++] = path;
	for (int i = 1; i < argc; i++) args[n++] = argv[i];   /* the command line's first word names the program */
	args[n] = NULL;
	if (pipe(fd) != 0) return 0;
	pid_t child = fork();
	if (child == 0) {
		pid_t grandchild = fork();
		if (grandchild == 0) {
			for (int i = 3; i < 1024; i++) if (i != fd[1]) close(i);
			fcntl(fd[1], F_SETFD, FD_CLOEXEC);
			if (dirpath[0] && chdir(dirpath) != 0) _exit(127);
			execv(path, args);
			_exit(127);
		}
		write(fd[1], &grandchild, sizeof grandchild);
		_exit(0);
	}
	close(fd[1]);
	pid_t started = -1;
	if (child > 0) waitpid(child, NULL, 0);
	if (read(fd[0], &started, sizeof started) != sizeof started) started = -1;
	close(fd[0]);
	if (started <= 0) return 0;
	if (pi) { memset(pi, 0, sizeof *pi); pi->hProcess = started; pi->dwProcessId = (uint32_t)started; }
	return 1;
}

typedef struct { uint32_t dwLength, dwMemoryLoad, dwTotalPhys, dwAvailPhys,
	dwTotalPageFile, dwAvailPageFile, dwTotalVirtual, dwAvailVirtual; } MEMORYSTATUS;

static uint32_t cap(unsigned long long v) { return v > 0xFFFFFFFFull ? 0xFFFFFFFFu : (uint32_t)v; }

void GlobalMemoryStatus(MEMORYSTATUS *ms)
{
	struct sysinfo si;
	if (sysinfo(&si) != 0) return;
	unsigned long long unit = si.mem_unit, total = si.totalram * unit, avail = (si.freeram + si.bufferram) * unit;
	ms->dwLength = sizeof *ms;
	ms->dwMemoryLoad = total ? (uint32_t)(100 - avail * 100 / total) : 0;
	ms->dwTotalPhys = cap(total);
	ms->dwAvailPhys = cap(avail);
	ms->dwTotalPageFile = cap(total + si.totalswap * unit);
	ms->dwAvailPageFile = cap(avail + si.freeswap * unit);
	ms->dwTotalVirtual = 0x7FFE0000u;
	ms->dwAvailVirtual = 0x7FFE0000u;
}

int GetDiskFreeSpaceEx(const char *dir, uint64_t *avail, uint64_t *total, uint64_t *free_bytes)
{
	char path[4096];
	struct statvfs st;
	unix_path(dir ? dir : "/", path, sizeof path);
	if (statvfs(path, &st) != 0) return 0;
	if (avail) *avail = (uint64_t)st.f_bavail * st.f_frsize;
	if (total) *total = (uint64_t)st.f_blocks * st.f_frsize;
	if (free_bytes) *free_bytes = (uint64_t)st.f_bfree * st.f_frsize;
	return 1;
}
