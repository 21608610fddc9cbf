/* Stand-in for user32.dll's SendMessageA, which Mono on Linux lacks (mapped by the program's
   App.config: <dllmap dll="user32.dll" target="libuser32.so"/>). A native library can't reach
   WinForms, so managed code registers a sink with SetMessageSink (the libzkfpcsharp stand-in does
   at zkfp2.Init); SendMessageA hands each message to it and returns its result, 0 without one. */
#include <stdint.h>

typedef intptr_t (*sink_t)(intptr_t hwnd, int msg, intptr_t wParam, intptr_t lParam);
static sink_t volatile sink;

void SetMessageSink(sink_t s)
{
    sink = s;
}

intptr_t SendMessageA(intptr_t hwnd, int msg, intptr_t wParam, intptr_t lParam)
{
    sink_t s = sink;
    return s ? s(hwnd, msg, wParam, lParam) : 0;
}
