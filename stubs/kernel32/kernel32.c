/* Stand-in for the Windows kernel32 call SetThreadExecutionState, so that it succeeds under Mono: it keeps the state and changes nothing. */
#define ES_CONTINUOUS 0x80000000u

static _Thread_local unsigned int state = ES_CONTINUOUS;

/* Returns the previous state; only ES_CONTINUOUS calls change the kept state, as on Windows. */
unsigned int SetThreadExecutionState(unsigned int flags)
{
    unsigned int prev = state;
    if (flags & ES_CONTINUOUS)
        state = flags;
    return prev;
}
