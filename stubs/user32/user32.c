/* Stand-in for Windows' user32.dll under Mono: only SendMessage, as ListViewEx.GetColumnOrder calls it.
   Mapped by the <dllmap> in elteNo.exe.config. A ListViewEx does not turn on column reordering, so for
   LVM_GETCOLUMNORDERARRAY the display order is 0..count-1; any other message returns 0. */
#include <stdint.h>

#define LVM_GETCOLUMNORDERARRAY (0x1000 + 0x3B)

intptr_t SendMessage(void *hWnd, int msg, intptr_t wParam, intptr_t lParam)
{
    (void)hWnd;
    if (msg != LVM_GETCOLUMNORDERARRAY || lParam == 0)
        return 0;
    int *order = (int *)lParam;
    for (intptr_t i = 0; i < wParam; i++)
        order[i] = (int)i;
    return 1;
}
