/* Stand-in for wininet.dll (Windows only): InternetSetCookie succeeds under Mono; no WinINet cookie store exists here. */
int InternetSetCookie(const void *url, const void *name, const void *data)
{
    return url != 0;
}
