namespace TALTALOR.Common.Equipment
{
    public enum WSVariableType
    {
        LEDLamp = 0, // [Readable] [Writeable] 环形灯状态 On、Off、FlashOn、FlashOff 开、关、闪烁开、闪烁关
        Vent = 1, //[NotReadable] [Writeable] 释放缸 On,Off
        FlsSwitch = 2, //[NotReadable] [Writeable] 光源开关 On/Off
        Vacuum = 3, //[NotReadable] [Writeable] 真空模式 External/Internal（外部真空源/内置真空泵）
        Targrad = 4, //[Readable] [Writeable] 旋转角度 -180°～270° Unit:度
        NotchToZeroRzOffset = 5,//[NotReadable] [Writeable] 旋转轴零位至Notch的偏移角度 -180°～270° Unit:度
        EFEMExchangeStatus = 6,//交换台状态 [NotReadable] [Writeable] Default/EFEM右丝杠型交换台伸出位置有载盘传感器检测/EFEM右丝杠型交换台手指张开、手指闭合到位信号
        ACSExchangeStatus = 7,//交换台状态 [NotReadable] [Writeable] Default/ACS进口机交换台伸出位置有载盘传感器检测/ACS进口机交换台手指张开、手指闭合到位信号
        ACSExchangeError = 8,//[NotReadable] [Writeable] 交换台错误信号 XiAn/所有
        /// <summary>
        /// Only valid after a stress measurement has run.
        /// </summary>
        StressRzResult = 9,// 在表格里读取，应力之后才可以读
        StressRzResultCount = 10,//在表格里读取，应力之后才可以读
        /// <summary>
        /// Only valid before a stress measurement runs.
        /// </summary>
        StressStartRzCord = 11,//在表格里读取，应力之前才是有效的
        StressAbort = 12,
        FocusOnTheFly = 13,//FOTF开关状态
    }


}
