/* A stand-in for Windows' visual styles library uxtheme.dll: X11 windows under Mono have no visual theme to
   change, so SetWindowTheme leaves the window as it is and answers S_OK. Built as libuxtheme.so. */

/* Turns off the window's theme on Windows; here there is none. Returns S_OK (0). */
int SetWindowTheme(void *hwnd, const unsigned short *subAppName, const unsigned short *subIdList)
{
    (void)hwnd;
    (void)subAppName;
    (void)subIdList;
    return 0;
}
