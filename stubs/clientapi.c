/* Stand-in for the parts of the native client API that Module1 calls (FileSys create as jc,
   StrBuf set as jp), and for the host's StrPtrs, which Module1 reads in their 32-bit layout:
   the buffer pointer in 4 bytes at 0, the byte length in 4 bytes at 4. A StrBuf is a StrPtr
   with a capacity after them. So that a 4-byte pointer holds in a 64-bit process, every record
   and text handed out here lies below 2 GiB. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/mman.h>
#include <unistd.h>

typedef struct { uint32_t buffer; int32_t length; } StrPtr;
typedef struct { uint32_t buffer; int32_t length; int32_t size; } StrBuf;
typedef struct { int type; } FileSys;

#define LOW_LIMIT 0x80000000u

/* Maps size bytes, rounded up to whole pages, below 2 GiB: asks the kernel for a low address
   and tries the next one while it places the mapping higher. */
static void *low_alloc(size_t size, int32_t *capacity)
{
    static uintptr_t hint = 0x10000000u;
    size_t page = (size_t)sysconf(_SC_PAGESIZE);
    size = (size + page - 1) / page * page;
    for (; hint + size <= LOW_LIMIT; hint += size) {
        void *p = mmap((void *)hint, size, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS, -1, 0);
        if (p == MAP_FAILED)
            return NULL;
        if ((uintptr_t)p + size <= LOW_LIMIT) {
            hint = (uintptr_t)p + size;
            if (capacity)
                *capacity = (int32_t)size;
            return p;
        }
        munmap(p, size);
    }
    return NULL;
}

/* FileSys create: a new FileSys that records its type. */
FileSys *jc(int type)
{
    FileSys *f = malloc(sizeof *f);
    if (f)
        f->type = type;
    return f;
}

/* StrBuf set: copies a zero-terminated string into the StrBuf's own buffer and sets its length. */
void jp(StrBuf *buf, const char *text)
{
    size_t length = strlen(text);
    if ((size_t)buf->size < length + 1) {
        if (buf->size > 0)
            munmap((void *)(uintptr_t)buf->buffer, (size_t)buf->size);
        buf->buffer = (uint32_t)(uintptr_t)low_alloc(length + 1, &buf->size);
    }
    memcpy((char *)(uintptr_t)buf->buffer, text, length + 1);
    buf->length = (int32_t)length;
}

/* The host's StrPtr: a record and a zero-terminated copy of length bytes of text, both low. */
StrPtr *host_strptr(const char *text, int32_t length)
{
    StrPtr *s = low_alloc(sizeof *s + (size_t)length + 1, NULL);
    if (!s)
        return NULL;
    char *copy = (char *)(s + 1);
    memcpy(copy, text, (size_t)length);
    copy[length] = 0;
    s->buffer = (uint32_t)(uintptr_t)copy;
    s->length = length;
    return s;
}
