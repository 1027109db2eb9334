/* Stand-in for ole32.dll under Mono, which binds libole32.so from the program's folder. There is
   no COM apartment to enter or leave: CoInitialize answers S_OK and CoUninitialize does nothing. */
int CoInitialize(void *reserved)
{
    return 0;
}

void CoUninitialize(void)
{
}
