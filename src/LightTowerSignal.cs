/*
 * LightTowerSignal names outputs 0 to 6 and flash variants 27 to 31. LightTowerStatus names six
 * machine states, from Alarm to Manual.
 */
namespace TALTALOR.Common.Equipment
{
    public enum LightTowerSignal
    {
        Red = 0,
        Yellow = 1,
        Green = 2,
        Blue = 3,
        Buzzer1 = 4,
        Buzzer2 = 5,
        White = 6,
        AllFlash = 27,
        RedFlash = 28,
        YellowFlash = 29,
        GreenFlash = 30,
        BlueFlash = 31
    }

    public enum LightTowerStatus
    {
        Alarm = 0,
        Warning = 1,
        Idle = 2,
        Run = 3,
        SingleSMIFRun = 4,
        Manual = 5
    }
}
