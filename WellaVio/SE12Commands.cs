/*
 * Fixed values for command fields: the eAltBchEnableKey bytes, active versus flash Bch ID
 * selection, device-control selectors, and the baud and EEPOT choices for OM3.
 */
namespace WellaVio
{
    public enum eAltBchEnableKey : int
    {
        KEY1 = 0xa5,
        KEY2 = 0x55
    }

    public enum eGetSetBchCtl : int
    {
        ActiveBchId = 0,
        FlashBchId = 1
    }

    /// <summary>
    /// Selectors run from 1 to 16 without gaps, then DEVCTL_RF_PA_BIAS jumps to 79; no selector
    /// uses 0.
    /// </summary>
    public enum eDevCtlCmdSelect : int
    {
        DEVCTL_SYNTH = 1,
        DEVCTL_IQ = 2,
        DEVCTL_TCXO_DAC = 3,
        DEVCTL_RFPWR_DAC = 4,
        DEVCTL_DDS = 5,
        DEVCTL_MODSTATE = 6,
        DEVCTL_RFPWR_SETPT = 7,
        DEVCTL_RFPWR_LOOP_ENABLE = 8,
        DEVCTL_GPS_PWRON = 9,
        DEVCTL_OM3_SET_BAUD = 10,
        DEVCTL_OM3_BOOTLOADER = 11,
        DEVCTL_OM3_EEPOT = 12,
        DEVCTL_OM3_DDS_SNGL_TONE = 13,
        DEVCTL_OM3_DDS_SNGL_TONE_PLL1 = 14,
        DEVCTL_OM3_REARM_DBLOG = 15,
        DEVCTL_OM3_START_PABIAS_CAL = 16,
        DEVCTL_RF_PA_BIAS = 79
    }

    public enum eDevCtlOM3Baud
    {
        BAUD_9600,
        BAUD_19200,
        BAUD_38400,
        BAUD_57600,
        BAUD_115200
    }

    public enum eDevCtlOM3EEPOTSelect
    {
        FINAL_BIAS = 0,
        PRE_BIAS = 1
    }

}
