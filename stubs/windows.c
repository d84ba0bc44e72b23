/* Stand-in for the Windows functions that Module1 imports: KERNEL32.dll's EncodePointer and
   DecodePointer, and MSVCR100.dll's _cexit. p4dn.dll.config maps both DLL names to this
   library under Mono. */
#include <stdint.h>
#include <stdio.h>
#include <sys/random.h>
#include <time.h>
#include <unistd.h>

static uintptr_t cookie;

__attribute__((constructor)) static void make_cookie(void)
{
    if (getrandom(&cookie, sizeof cookie, 0) != sizeof cookie)
        cookie = (uintptr_t)time(NULL) * 2654435761u ^ (uintptr_t)getpid() << 16;
    cookie |= 1; /* a nonzero cookie: an encoded pointer always differs from the pointer */
}

/* An inverse pair keyed by the per-process cookie. */
void *EncodePointer(void *ptr)
{
    return (void *)((uintptr_t)ptr ^ cookie);
}

void *DecodePointer(void *ptr)
{
    return (void *)((uintptr_t)ptr ^ cookie);
}

/* Ends the C runtime's part without leaving the process: flushes C stdio. */
void _cexit(void)
{
    fflush(NULL);
}
