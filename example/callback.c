// Stands in for the native caller's callback: hands each call on to the managed handler.
static void (*handler)(int, const void *);

static void callback(int intParam, const void *strParam) { handler(intParam, strParam); }

// Takes the handler; returns the callback's address, linked low enough to fit in 32 bits.
void *set_handler(void (*h)(int, const void *))
{
    handler = h;
    return (void *)callback;
}
