/*
 * Holds a snapshot of wafer stage status: wafer presence, vacuum and pressure readings, door, fan,
 * robot, gripper and leak flags, and per-axis enable state, positions and velocity.
 */
namespace TALTALOR.Common.Equipment
{

    public class AxisStatus
    {
        public bool Enable = false;
        public double SetPosition = 0;
        public double ActualPosition = 0;
        public double Velocity = 0;
    }

    public class WaferStageStatus
    {
        public WaferStageStatus()
        {
            // Five entries cover indices 0 to 4, so an index taken from any Axis value, Max
            // included, is in range; for example, Axis.Z gives AxisSt[3]. Every slot is filled, so
            // none is null after construction.
            AxisSt = new AxisStatus[] { new AxisStatus(), new AxisStatus(), new AxisStatus(), new AxisStatus(), new AxisStatus() };
        }
        public bool WaferOnStage = false;
        public double ChuckVacuum = 0;  // kPa
        public double FactoryVacuum = 0;  // kPa
        public double FactoryPressure = 0;  // kPa
        public bool WaferLoadPosExist = false;
        public bool WaferUnLoadPosExist = false;
        public bool LeftFan = false;
        public bool RightFan = false;
        public bool LeftDoorOpen = false;
        public bool RightDoorOpen = false;
        public bool RobotExist = false;
        public bool GripperClose = false;
        public bool PCWLeak = false;
        /// <summary>
        /// The null initializer runs before the constructor body, which then replaces it with the
        /// five-element array.
        /// </summary>
        public AxisStatus[] AxisSt = null;
    }
}
