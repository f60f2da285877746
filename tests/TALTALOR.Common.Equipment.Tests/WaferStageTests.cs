/*
 * Checks that building a wafer stage needs Global.ComponentsConfig to name a machine series. With
 * the default InitNull, the constructor throws an ArgumentException with a fixed message. With
 * ACS, the stage reports ACS. The global is swapped during the test and restored in finally.
 */
using System;
using System.Reflection;
using Moq;
using TALTALOR.Common.Base;
using Xunit;

namespace TALTALOR.Common.Equipment.Tests
{
    public class WaferStageTests
    {
        [Fact]
        public void Constructor_NeedsAConfiguredSeriesAndReportsIt()
        {
            ComponentsInfo configured = Global.ComponentsConfig;
            try
            {
                Global.ComponentsConfig = new ComponentsInfo();
                // Moq builds the stage by reflection, which wraps what the constructor throws.
                Exception error = Assert.Throws<TargetInvocationException>(() => new Mock<BaseWaferStage>("Stage1") { CallBase = true }.Object).InnerException;
                Assert.IsType<ArgumentException>(error);
                Assert.Equal("Wafer stage type has to be defined!", error.Message);

                Global.ComponentsConfig = new ComponentsInfo { MachineSeries = MachineSeries.ACS };
                BaseWaferStage stage = new Mock<BaseWaferStage>("Stage2") { CallBase = true }.Object;
                Assert.Equal(MachineSeries.ACS, stage.MachineSeries);
            }
            finally
            {
                Global.ComponentsConfig = configured;
            }
        }
    }
}
