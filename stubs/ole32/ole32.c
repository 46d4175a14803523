/*
 * Stand-in for Windows' ole32 (COM), which these machines lack. CardIconsCpp.RenderEmojiIcon
 * calls CoInitializeEx before it draws; with no COM to set up, this answers S_OK. Built with gcc
 * into libole32.so beside the test and example programs (see Directory.Build.targets).
 */
int CoInitializeEx(void *reserved, int coInit)
{
    (void)reserved;
    (void)coInit;
    return 0;
}
