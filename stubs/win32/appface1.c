/* Stand-in for appface1.dll, the skin engine IXLETOR P/Invokes (Business/skinContainer.cs).
   The engine only draws window frames and controls in the chosen skin; Mono's Windows Forms
   draws them itself, so each call succeeds and changes nothing. Mapped by <dllmap> in App.config. */

int SkinStart(const char *skinFile, int nDefWinType, const char *checkSum, int nType, int hInstance, int nLen)
{
    return 1;
}

int SkinRemove(void)
{
    return 1;
}

int SkinThread(void)
{
    return 1;
}

int SkinWindowSet(void *hWnd, int nSkintype)
{
    return 1;
}

int SkinWindowSetEx(void *hWnd, int nSkintype, int nResourceId, int nUrfLoadType, const char *skinFile, int hInstance, int nLen)
{
    return 1;
}
