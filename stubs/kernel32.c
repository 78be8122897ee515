/* Stand-in for the Windows kernel32.dll on other systems: the global atom table
   (GlobalAddAtom, GlobalDeleteAtom) that PeltaBex takes its hot key ids from.
   Built by the build into the output folder as libkernel32.so. */
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define FIRST_ATOM 0xC000
#define MAX_ATOMS 0x3FFF

static char *names[MAX_ATOMS];
static int counts[MAX_ATOMS];

/* The same name gives the same atom, and counts one more reference; 0 when the table is full. */
unsigned short GlobalAddAtom(const char *name)
{
    int i, free_slot = -1;
    for (i = 0; i < MAX_ATOMS; i++) {
        if (counts[i] > 0 && strcasecmp(names[i], name) == 0) {
            counts[i]++;
            return (unsigned short)(FIRST_ATOM + i);
        }
        if (counts[i] == 0 && free_slot < 0)
            free_slot = i;
    }
    if (free_slot < 0)
        return 0;
    names[free_slot] = strdup(name);
    counts[free_slot] = 1;
    return (unsigned short)(FIRST_ATOM + free_slot);
}

/* One reference less; the atom is freed when none is left. 0 on success, the atom when it is unknown. */
unsigned short GlobalDeleteAtom(unsigned short atom)
{
    int i = atom - FIRST_ATOM;
    if (atom < FIRST_ATOM || i >= MAX_ATOMS || counts[i] == 0)
        return atom;
    if (--counts[i] == 0) {
        free(names[i]);
        names[i] = NULL;
    }
    return 0;
}
