/*
 * ADC selector codes; the OM3 set restarts at 1, so its values 1 to 4 coincide with TcxoDac
 * through Battery.
 */
namespace WellaVio
{
    public enum eAdcCmdType : byte
    {
        TempSensor,
        TcxoDac,
        RfFwdPwrDet,
        RfReflPwrDet,
        Battery,

        //OM3 hw-specific ADC part numbers
        OM3_DC2DC = 1,
        OM3_RfFwdPwrDet,
        OM3_RfReflPwrDet,
        OM3_BatteryCurrent,
        OM3_Battery,
        OM3_PACurrent,
        OM3_TempSensor = 0x0f
    }

}
