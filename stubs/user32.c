/* Stand-in for the Windows user32.dll on other systems: the hot key table
   (RegisterHotKey, UnregisterHotKey) behind PeltaBex's global hot keys.
   It keeps the registrations only: no WM_HOTKEY message is ever sent.
   Built by the build into the output folder as libuser32.so. */
#include <stddef.h>

#define MAX_HOT_KEYS 256

static struct { int used; void *hwnd; int id; unsigned modifiers, vk; } hot_keys[MAX_HOT_KEYS];

/* Non-zero on success; 0 when the key combination is already registered or the table is full. */
int RegisterHotKey(void *hwnd, int id, unsigned modifiers, unsigned vk)
{
    int i, free_slot = -1;
    for (i = 0; i < MAX_HOT_KEYS; i++) {
        if (hot_keys[i].used && hot_keys[i].modifiers == modifiers && hot_keys[i].vk == vk)
            return 0;
        if (!hot_keys[i].used && free_slot < 0)
            free_slot = i;
    }
    if (free_slot < 0)
        return 0;
    hot_keys[free_slot].used = 1;
    hot_keys[free_slot].hwnd = hwnd;
    hot_keys[free_slot].id = id;
    hot_keys[free_slot].modifiers = modifiers;
    hot_keys[free_slot].vk = vk;
    return 1;
}

/* Non-zero when the window's hot key with that id was registered and is now freed. */
int UnregisterHotKey(void *hwnd, int id)
{
    int i;
    for (i = 0; i < MAX_HOT_KEYS; i++)
        if (hot_keys[i].used && hot_keys[i].hwnd == hwnd && hot_keys[i].id == id) {
            hot_keys[i].used = 0;
            return 1;
        }
    return 0;
}
