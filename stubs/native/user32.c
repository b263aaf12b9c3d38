/* Stand-in for the two user32 calls with which the launcher drags its borderless window.
 * Windows' window manager is not rebuilt here: the calls do nothing. */
int ReleaseCapture(void)
{
    return 1;
}

long SendMessage(void *window, int message, int wParam, int lParam)
{
    return 0;
}
