/*
 * Stand-in for the parts of Windows' kernel32 that the terminal needs, for running it on
 * Linux under Mono. Preloaded (LD_PRELOAD), since Mono resolves kernel32.dll to the runtime.
 *  - CreateFile: the port probe of IsPortFreeToUse. It opens the named device for reading and
 *    writing to see whether it can be had, closes it again, and answers with a token handle.
 *  - ioctl: a pseudo-terminal refuses the modem-line requests (RTS, DTR) that SerialPort.Open
 *    makes; on Windows those lines are kernel32's. They are kept here, every other call goes on
 *    to the real ioctl.
 *  - execve: Windows opens a document that is started, such as the manual, with its associated
 *    program. Mono starts only programs, so the build marks the manual executable, and a file
 *    started here that is not a program is handed to xdg-open.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <limits.h>
#include <stdarg.h>
#include <stdint.h>
#include <string.h>
#include <sys/ioctl.h>
#include <unistd.h>

#define INVALID_HANDLE_VALUE	((void *) (intptr_t) -1)
/* Not a descriptor: no descriptor stays open behind a handle this gives. */
#define PROBE_HANDLE			((void *) (intptr_t) INT_MAX)

void *CreateFile( const char *name, unsigned access, unsigned share, void *security,
		unsigned disposition, unsigned flags, void *templateFile ) {
	int fd;

	if( strncmp( name, "\\\\.\\", 4 ) == 0 )
		name += 4;
	fd = open( name, O_RDWR | O_NOCTTY | O_NONBLOCK );
	if( fd < 0 )
		return INVALID_HANDLE_VALUE;
	close( fd );
	return PROBE_HANDLE;
}//End CreateFile

int ioctl( int fd, unsigned long request, ... ) {
	static int	( *realIoctl )( int, unsigned long, ... );
	static int	modemLines;
	int			result;
	int			*lines;
	va_list		args;

	va_start( args, request );
	lines = va_arg( args, int * );
	va_end( args );
	if( realIoctl == NULL )
		realIoctl = dlsym( RTLD_NEXT, "ioctl" );
	result = realIoctl( fd, request, lines );
	if( result >= 0 || ( errno != ENOTTY && errno != EINVAL ) )
		return result;

	switch( request ) {
		case TIOCMGET:	*lines = modemLines;	break;
		case TIOCMSET:	modemLines = *lines;	break;
		case TIOCMBIS:	modemLines |= *lines;	break;
		case TIOCMBIC:	modemLines &= ~*lines;	break;
		default:		return result;
	}
	return 0;
}//End ioctl

int execve( const char *path, char *const argv[], char *const envp[] ) {
	static int	( *realExecve )( const char *, char *const [], char *const [] );
	char *const	openArgs[] = { "xdg-open", (char *) path, NULL };

	if( realExecve == NULL )
		realExecve = dlsym( RTLD_NEXT, "execve" );
	realExecve( path, argv, envp );
	if( errno != ENOEXEC )
		return -1;
	return execvpe( "xdg-open", openArgs, envp );
}//End execve
