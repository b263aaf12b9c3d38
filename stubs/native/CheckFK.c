/* Stand-in for CheckFK.dll, the launcher's check that the motherboard is the maker's. It is a
 * licence check and stays in force: this machine's board is not the maker's, so it answers 0. */
int SearchBIOSStr(void)
{
    return 0;
}
