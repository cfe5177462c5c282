/* Stands in for Windows kernel32 (CreateMutexW, GetLastError, CreateProcess) for BelviZo under Mono. */
#include <errno.h>
#include <fcntl.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/file.h>
#include <sys/wait.h>
#include <unistd.h>

#define ERROR_ALREADY_EXISTS 183

static __thread int nLastError = 0;

typedef struct { void *hProcess; void *hThread; int dwProcessID; int dwThreadID; } PROCESS_INFORMATION;

int GetLastError(void)
{
	return nLastError;
}

/* A named mutex that other processes see: an exclusive flock on /tmp/kernel32-mutex-<name>,
   held until the process ends. Mono marshals the name as a narrow (UTF-8) string. The code is
   left in errno too, which Mono keeps for Marshal.GetLastWin32Error under SetLastError = true. */
int CreateMutexW(void *lpMutexAttributes, int bInitialOwner, const char *szName)
{
	char szPath[512];
	int  i, n, fd;

	n = snprintf(szPath, sizeof(szPath), "/tmp/kernel32-mutex-%s", szName ? szName : "");
	for (i = (int)strlen("/tmp/"); i < n && i < (int)sizeof(szPath); i++)
		if (szPath[i] == '/') szPath[i] = '_';
	fd = open(szPath, O_RDWR | O_CREAT | O_CLOEXEC, 0666);
	if (fd < 0)
		return 0;
	if (flock(fd, LOCK_EX | LOCK_NB) != 0)
	{
		close(fd);
		errno = nLastError = ERROR_ALREADY_EXISTS;
		return -1;
	}
	errno = nLastError = 0;
	return fd + 1;
}

/* Splits a command line at blanks; double quotes group. */
static int SplitArgs(char *szLine, char **arArgv, int nMax)
{
	int n = 0;
	while (*szLine && n < nMax)
	{
		char *p;
		while (*szLine == ' ' || *szLine == '\t') szLine++;
		if (!*szLine) break;
		arArgv[n++] = p = szLine;
		for (int bQuote = 0; *szLine && (bQuote || (*szLine != ' ' && *szLine != '\t')); szLine++)
			if (*szLine == '"') bQuote = !bQuote; else *p++ = *szLine;
		if (*szLine) szLine++;
		*p = 0;
	}
	return n;
}

/* Starts szImage (a .NET .exe, starting with "MZ", through mono) detached from the caller.
   As on Windows, szCmdLine is the whole command line, its first token being the program's name. */
int CreateProcess(const char *szImage, const char *szCmdLine, void *psaProcess, void *psaThread,
	int fInheritHandles, int fdwCreate, void *pvEnvironment, void *pszCurDir, void *psiStartInfo,
	PROCESS_INFORMATION *pi)
{
	char   arMagic[2] = {0, 0};
	char  *arTok[64], *arArgv[67];
	char  *szLine = strdup(szCmdLine ? szCmdLine : "");
	int    i, n = 0, nTok, bMono, fd, arPipe[2];
	pid_t  nChild, nPid = 0;

	fd = open(szImage, O_RDONLY);
	if (fd < 0 || pipe(arPipe) != 0) { if (fd >= 0) close(fd); free(szLine); return 0; }
	bMono = read(fd, arMagic, 2) == 2 && arMagic[0] == 'M' && arMagic[1] == 'Z';
	close(fd);

	nTok = SplitArgs(szLine, arTok, 64);
	if (bMono) arArgv[n++] = "mono";
	arArgv[n++] = (char *)szImage;
	for (i = 1; i < nTok; i++) arArgv[n++] = arTok[i];
	arArgv[n] = NULL;

	nChild = fork();
	if (nChild == 0)
	{
		/* The grandchild runs the program, so nobody has to wait for it; it inherits no handles. */
		nPid = fork();
		if (nPid != 0) { write(arPipe[1], &nPid, sizeof(nPid)); _exit(0); }
		for (fd = 3; fd < 1024; fd++) close(fd);
		if (bMono) execvp("mono", arArgv); else execv(szImage, arArgv);
		_exit(127);
	}
	close(arPipe[1]);
	if (nChild > 0)
	{
		waitpid(nChild, NULL, 0);
		if (read(arPipe[0], &nPid, sizeof(nPid)) != sizeof(nPid)) nPid = 0;
	}
	close(arPipe[0]);
	free(szLine);
	if (nPid <= 0) return 0;
	if (pi) { pi->hProcess = (void *)(long)nPid; pi->hThread = NULL; pi->dwProcessID = nPid; pi->dwThreadID = 0; }
	return 1;
}
