namespace TALTALOR.Common.Equipment
{
    /// <summary>
    /// Selects which sensors confirm a wafer exchange.
    /// </summary>
    public enum ExchangeStatus
    {
        ExchangePositionSensor = 0,
        GripperSensor = 1,
        ExchangePositionAndGripperSensor = 2,
        WaferOnStageConfirm = 3,
        WaferUnloadConfirm = 4,
        WaferUnloadConfirmSS = 5,
        WaferCycleRunUnloadConfirm = 6,
    }
}
