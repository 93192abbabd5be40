/* Stand-in for Windows' kernel32.dll, built as libkernel32.so (Mono's DllImport("kernel32.dll")
 * loads it): GetTickCount, milliseconds on the monotonic clock, and SetThreadExecutionState, which
 * keeps the flags it is given and returns the ones before; nothing here blanks the screen. */
#include <stdint.h>
#include <time.h>

static uint32_t state;

uint32_t GetTickCount(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (uint32_t)(ts.tv_sec * 1000u + ts.tv_nsec / 1000000u);
}

uint32_t SetThreadExecutionState(uint32_t flags)
{
    uint32_t before = state;
    state = flags;
    return before;
}
