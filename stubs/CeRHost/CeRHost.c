/* Stand-in for CeRHost.exe, the recorder's remote display host that RemoteDisplay starts (a
 * host program that can't be had here): a plain program that stays up until it is ended.
 * Built by CeRHost.targets as a native CeRHost.exe beside the program, so that it runs under
 * that process name. */
#include <unistd.h>

int main(void)
{
	for (;;) pause();
}
