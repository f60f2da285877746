/*
 * Declares the ellipsometer driver contract. It covers initialization and calibration, spectrum
 * acquisition, sample profile and layer analysis, recipe handling and OCD library simulation. Most
 * methods return an int code and deliver data through ref or out parameters, so callers supply the
 * variables to be filled.
 */
using System.Collections.Generic;

namespace TALTALOR.Common.Equipment
{
    public interface EllipsometerDriverInterface
    {
        /// <summary>
        /// Settable default measurement time. SetMeasureTime separately takes a time value on each
        /// call.
        /// </summary>
        double DefaultMeasureTime { get; set; }

        int EllipsometerSetMeasureType(int MeasureType);
        int EllipsometerInitializeSuper();
        int EllipsometerGetWavePixelSizeSuper(ref int piPixelSize);
        int FilmThicknessDarkSampleCalibrationSuper();
        int FilmThicknessStandardSampleCalibrationSuper();
        int EllipsometerGetWavelengthSuper(ref float pdarrWavelength);
        int EllipsometerGetRealTimeSpectrumSuper(ref float pdarrIntensity);
        int EllipsometerGetAverageIntensitySuper(ref double pdAvgIntensity);
        int EllipsometerCalibrationIncidentAngleSuper(ref double pdMSE);
        int EllipsometerSystemCalibrationSuper(ref double pdMSE);
        /// <summary>
        /// Returns psi, delta and reflectivity through three ref doubles.
        /// DataAnalysisGetSimulateSpectrumSuper returns the same three values plus MSE and GOF.
        /// </summary>
        int EllipsometerGetMeasurementSpectrumSuper(
            ref double pdarrPsi,
             ref double pdarrDelta,
             ref double pdarrReflectivity);
        int EllipsometerInstallProbeSuper(bool bInstall);
        /// <summary>
        /// Profile and material names come back through ref byte parameters, while
        /// DataAnalysisSetSampleProfileSuper takes a plain string.
        /// </summary>
        int DataAnalysisGetSampleProfileSuper(ref byte pcarrProfilename);
        int DataAnalysisSetSampleProfileSuper(string pcarrProfilename);
        int DataAnalysisGetSampleLayersSuper(ref int piProfilelayers);
        int DataAnalysisGetSampleLayerThicknessSuper(int iLayer, ref double pdThickness);
        /// <summary>
        /// Takes x and y sample arrays and the point count vPoints, and returns its result as a
        /// string.
        /// </summary>
        string LMGaussianCalc(double[] vXdata, double[] vYdata, int vPoints);
        int DataAnalysisGetSimulateSpectrumSuper(ref double pdarrPsi,
            ref double pdarrDelta,
             ref double pdarrReflectivity,
             ref double pdMSE, ref double pdGOF);
        int DataAnalysisGetSampleLayerMaterialSuper(int iLayer, ref byte pstrLayerMaterialName);
        int DataAnalysisGetSampleSubstrateMaterialSuper(ref byte pstrSubstrateMaterialName);
        int DataAnalysisGetSampleAmbientMaterialSuper(ref byte pstrAmbientMaterialName);
        int DataAnalysisGetLayerMaterialConstantSuper(int iLayer, ref double pdarrN, ref double pdarrK, ref double pdarrWave);
        int EllipsometerTerminateSuper();
        /// <summary>
        /// Recipe names come back as an IList&lt;string&gt;, while LoadRecipe and RunRecipe each
        /// take a single name.
        /// </summary>
        IList<string> ListRecipes();

        void LoadRecipe(string recipeName);
        #region SignalSE

        /// <summary>
        /// Reports one of the SEState values: Unknown, Terminated, Idle or Busy.
        /// </summary>
        SEState Status();

        int RunRecipe(string recipeName);

        string GetAlign(bool bInMeasurement);

        void ConnectServer();

        void DisconnectServer();

        float GetOptimizeIntensity();

        int GetMeasurementSpectrum();

        int BeginGetSimulate(int nSEType, double dAzmuthAngle);

        string GetSampleThickness();

        int SetFliterControlLevel(int nFilterIndex, int iNum);

        int GetFliterControlLevel(int nFilterIndex);

        int SetMeasureTime(double dMeasureTime);

        int SaveSpectrumFile(double dRotation, double dGOF, string pSpectrumProfilename);

        int MeasureStandardSample(int i30nmor100nm);

        string SingleRotate_SystemCalibration();

        int SetTriggerMode(bool bMultiTimesMode);

        int GetLayerMaterialConstantForSingleWave(int iLayer, double dWaveLength, ref double pdarrN, ref double pdarrK);

        int GetSampleLayersOriginal(ref int piProfilelayers);

        string GetSampleLayerThickAndMaterialOriginal(int iLayer, ref double pdThickness);

        int DataAnalysisGetProfileParamStatusSuper(int nType, ref bool bEnable, ref double dValue);
        int LoadOCLibrary(string libraryName);
        int OCDSimulateSpectrum(double azimuthAngle, ref double pMSE, ref double pGOF);
        /// <summary>
        /// For an azimuth angle and a spectrum file name, writes MSE and GOF through ref and
        /// returns the parameter names and values as two out lists.
        /// </summary>
        int GetOCDValue(
        double dAzimuthAngle,
        string sSpectrumFileName,
        ref double pMSE,
        ref double pGOF,
        out List<string> parameterNames,
        out List<double> parameterValues
        );
        int DataAnalysis_GetProfileReportparamSuper(ref byte reportParamInfo);
        /// <summary>
        /// Mixes ref int and ref byte outputs with ref float arrays for the x and y values. Because
        /// the arrays are passed by ref, the callee may replace them.
        /// </summary>
        int EllipsometerGetAllSpectrum(ref int nxSize, ref byte xName, ref float[] fxValues, ref byte yNames,
            ref byte yLineTypes, ref byte yValueAxis, ref byte yValueSize, ref float[] fyValues);
        #endregion SignalSE

    }

}
