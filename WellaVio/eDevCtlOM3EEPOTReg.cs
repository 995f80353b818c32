/*
 * Two EEPOT register selectors; FLASH differs from RDAC only by bit 0x20.
 */
namespace WellaVio
{
    public enum eDevCtlOM3EEPOTReg
    {
        RDAC = 0,
        FLASH = 0x20
    }
}
