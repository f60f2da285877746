/*
 * Tests BaseSE through a Moq proxy with CallBase set, so the base's own Initialize and Shutdown
 * run rather than mocked defaults. The first test expects Initialize to publish 35 variables under
 * exactly the names listed. The intensities must start at -1.0 and the measure type at 0. The
 * second test expects Shutdown to succeed, leave the module in the Shutdown state, and bracket its
 * work with Inspection log lines that disappear when that category is switched off.
 */
using Cimetrix.CimControlFramework.Common.Commands;
using Cimetrix.CimControlFramework.Data;
using Cimetrix.Library;
using Moq;
using TALTALOR.Common.Base;
using TALTALOR.Common.Logging;
using Xunit;

namespace TALTALOR.Common.Equipment.Tests
{
    public class SETests
    {
        [Fact]
        public void Initialize_PublishesAllVariablesUnderTheirExactNames()
        {
            BaseSE se = new Mock<BaseSE>("SE1") { CallBase = true }.Object;
            se.Initialize();

            IDataClientService service = ServiceLocator<IDataClientService, DataClientService>.Service;
            string[] names =
            {
                "RecipeList", "Status", "STATUS", "Result", "SEIntensity", "SRIntensity", "SWEIntensity", "CalcResult",
                "Thickness", "iFliterControlLevel", "pSystemCalMSE", "MSE", "GOF", "GOFReserveDecimalValue",
                "MSEReserveDecimalValue", "ThicknessReserveDecimalValue", "mNKWavelength", "mNKCount", "mNKRef",
                "mLayerAOI", "mDarrN", "mDarrK", "mLayers", "mLayerMaterialName", "mThicknessOriginal",
                "FilterWheelOneStatus", "mMeasureType", "OCDEnabled", "OCDLibraryList", "StructurePicture",
                "SelectedLibrary", "ParameterNames", "ParameterValues", "AzimuthAngle", "ParameterCount"
            };
            // The count guards the list itself. Status and STATUS are separate entries, which the
            // exact-name lookup keeps apart.
            Assert.Equal(35, names.Length);
            foreach (string name in names)
            {
                Assert.NotNull(service.GetVariable("SE1", name));
            }
            // The published object must be the same instance as the component's field.
            Assert.Same(se.mOCDEnabled, service.GetVariable("SE1", "OCDEnabled"));
            Assert.Equal(-1.0, service.GetVariable("SE1", "SEIntensity").Value);
            Assert.Equal(-1.0, service.GetVariable("SE1", "SRIntensity").Value);
            Assert.Equal(-1.0, service.GetVariable("SE1", "SWEIntensity").Value);
            // 0 is a boxed int, so the variable must hold an int, not a short or a double.
            Assert.Equal(0, service.GetVariable("SE1", "mMeasureType").Value);
        }

        [Fact]
        public void Shutdown_SucceedsLeavesModuleShutdownAndLogsUnderInspection()
        {
            BaseSE se = new Mock<BaseSE>("SE2") { CallBase = true }.Object;
            using (TraceCapture trace = new TraceCapture())
            {
                Assert.Same(CommandResults.Succeeded, se.Shutdown());
                Assert.Equal(CustomModuleState.Shutdown, se.ModuleState);
                Assert.Contains("[Inspection] SE2: PerformShutdown --->>>", trace.Text);
                Assert.Contains("[Inspection] SE2: PerformShutdown ---<<<", trace.Text);
            }

            // The switch is process-wide, so finally turns the category back on for later tests.
            Log.SetEnabled(LogCategory.Inspection, false);
            try
            {
                using (TraceCapture trace = new TraceCapture())
                {
                    se.Shutdown();
                    // With Inspection off, Shutdown must write nothing to Trace at all.
                    Assert.Equal("", trace.Text);
                }
            }
            finally
            {
                Log.SetEnabled(LogCategory.Inspection, true);
            }
        }
    }
}
