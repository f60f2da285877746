/*
 * Declares the data and status variables a measurement component publishes, along with the
 * abstract commands a concrete subclass must supply. CreateVariables builds each variable with the
 * component Name as its owner. It gives three intensity values and the measure type their starting
 * values, registers every variable in one call to the data client service, and then hands on to
 * the base. Every command returns an ICommandProxy, so a caller can wait on it or carry on.
 * Shutdown logs entry and exit, runs the base shutdown and then reports the Shutdown module state.
 */
using Cimetrix.CimControlFramework.Common.Commands;
using Cimetrix.CimControlFramework.Data;
using Cimetrix.Library;
using TALTALOR.Common.BaseComponents;
using TALTALOR.Common.Logging;
using TALTALOR.Common.Base;
using System;

namespace TALTALOR.Common.Equipment
{
    public abstract class BaseSE : BaseComponent
    {

        /// <summary>
        /// A plain double with a protected setter for subclasses. Unlike the variables below, it is
        /// neither created nor registered in CreateVariables.
        /// </summary>
        public double mIntensityValue { get; protected set; }

        #region data variable
        /// <summary>
        /// Each property has a private setter and is assigned only in CreateVariables, so it stays
        /// null until that method has run.
        /// </summary>
        public DataVariable mRecipeList { get; private set; }
        public DataVariable mStatus { get; private set; }
        /// <summary>
        /// mStatus and mSTATUS are separate variables: an Int registered as Status and a String
        /// registered as STATUS, with names that differ only in case.
        /// </summary>
        public DataVariable mSTATUS { get; private set; }
        public DataVariable mResult { get; private set; }
        public DataVariable mSEIntensity { get; private set; }
        public DataVariable mSRIntensity { get; private set; }
        public DataVariable mSWEIntensity { get; private set; }
        public DataVariable mCalcResult { get; private set; }
        public DataVariable mThickness { get; private set; }
        public DataVariable mGOF { get; private set; }
        public DataVariable mFliterControlLevel { get; private set; }
        public DataVariable mSystemCalMSE { get; private set; }
        public DataVariable mMSE { get; private set; }
        public DataVariable mGOFReserveDecimalValue { get; private set; }
        public DataVariable mMSEReserveDecimalValue { get; private set; }
        public DataVariable mThicknessReserveDecimalValue { get; private set; }

        public DataVariable mNKWavelength { get; private set; }
        public DataVariable mNKCount { get; private set; }
        public DataVariable mNKRef { get; private set; }
        public DataVariable mLayerAOI { get; private set; }
        public DataVariable mDarrN { get; private set; }
        public DataVariable mDarrK { get; private set; }

        public DataVariable mLayers { get; private set; }
        public DataVariable mLayerMaterialName { get; private set; }
        public DataVariable mThicknessOriginal { get; private set; }

        public DataVariable mFilterWheelOneStatus { get; private set; }

        public DataVariable mMeasureType { get; private set; }

        #region MyRegion_OCD
        /// <summary>
        /// The only StatusVariable in this class, typed Long and registered in the same call as the
        /// DataVariables.
        /// </summary>
        public StatusVariable mOCDEnabled { get; private set; }
        /// <summary>
        /// Registered as OCDLibraryList, while mRecipeList is registered as RecipeList; both are
        /// List-typed.
        /// </summary>
        public DataVariable mLibraryList { get; private set; }
        public DataVariable mStructurePicture { get; private set; }
        public DataVariable mSelectedLibrary { get; private set; }
        public DataVariable mParameterNames { get; private set; }
        public DataVariable mParameterValues { get; private set; }
        public DataVariable mAzimuthAngle { get; private set; }
        public DataVariable mParameterCount { get; private set; }
        #endregion

        #endregion

        public BaseSE(string name)
            : base(name)
        {
        }

        /// <summary>
        /// Every variable is constructed before the single RegisterVariables call that takes them,
        /// and base.CreateVariables runs only after registration.
        /// </summary>
        protected override void CreateVariables()
        {
            #region data variable create
            mRecipeList = new DataVariable(Name, "RecipeList", DataType.List, "recipe list.");
            mStatus = new DataVariable(Name, "Status", DataType.Int, "Status.");
            mSTATUS = new DataVariable(Name, "STATUS", DataType.String, "name of Status.");
            mResult = new DataVariable(Name, "Result", DataType.String, "Result of test.");
            mSEIntensity = new DataVariable(Name, "SEIntensity", DataType.Double, "SE Intensity parameters.");
            mSRIntensity = new DataVariable(Name, "SRIntensity", DataType.Double, "SR Intensity parameters.");
            mSWEIntensity = new DataVariable(Name, "SWEIntensity", DataType.Double, "SWE Intensity parameters.");
            // Only these three and mMeasureType get a starting value in this method; every other
            // variable keeps whatever a newly constructed variable holds.
            mSEIntensity.Value = -1.0;
            mSRIntensity.Value = -1.0;
            mSWEIntensity.Value = -1.0;
            mCalcResult = new DataVariable(Name, "CalcResult", DataType.Double, "LM guassian result.");
            mThickness = new DataVariable(Name, "Thickness", DataType.String, "Thickness parameters.");
            // The registered names iFliterControlLevel and, on the next line, pSystemCalMSE carry
            // prefixes the property names lack, so any lookup by name must use these strings.
            mFliterControlLevel = new DataVariable(Name, "iFliterControlLevel", DataType.Int, "Fliter Control Level parameters.");
            mSystemCalMSE = new DataVariable(Name, "pSystemCalMSE", DataType.Double, "System Cal MSE parameters.");
            mMSE = new DataVariable(Name, "MSE", DataType.Double, "MSE parameters.");
            mGOF = new DataVariable(Name, "GOF", DataType.Double, "GOF parameters.");
            mGOFReserveDecimalValue = new DataVariable(Name, "GOFReserveDecimalValue", DataType.Int, "GOFReserveDecimalValue parameters.");
            mMSEReserveDecimalValue = new DataVariable(Name, "MSEReserveDecimalValue", DataType.Int, "MSEReserveDecimalValue parameters.");
            mThicknessReserveDecimalValue = new DataVariable(Name, "ThicknessReserveDecimalValue", DataType.Int, "ThicknessReserveDecimalValue parameters.");
            // From here through mThicknessOriginal, and again for mMeasureType, the registered
            // name keeps the m prefix of the property.
            mNKWavelength = new DataVariable(Name, "mNKWavelength", DataType.String, "SE  NK Wavelength.");
            mNKCount = new DataVariable(Name, "mNKCount", DataType.Int, "SE  NK count.");
            mNKRef = new DataVariable(Name, "mNKRef", DataType.String, "NK and Ref");
            mLayerAOI = new DataVariable(Name, "mLayerAOI", DataType.String, "Layer and AOI");
            mDarrN = new DataVariable(Name, "mDarrN", DataType.Double, "SE  N data.");
            mDarrK = new DataVariable(Name, "mDarrK", DataType.Double, "SE  K data.");
            mLayers = new DataVariable(Name, "mLayers", DataType.Int, "SE layer num.");
            mLayerMaterialName = new DataVariable(Name, "mLayerMaterialName", DataType.String, "Layer  Material  Name.");
            mThicknessOriginal = new DataVariable(Name, "mThicknessOriginal", DataType.Double, "Layer thickness in the profile.");
            mFilterWheelOneStatus = new DataVariable(Name, "FilterWheelOneStatus", DataType.Long, "Status of Filter Wheel one");
            
            // Starts at 0, which its own description pairs with SE.
            mMeasureType = new DataVariable(Name, "mMeasureType", DataType.Int, "measure type whether 0 for SE or 1 for SR");
            mMeasureType.Value = 0;

            #region OCD
            // Long-typed and given no starting value, unlike the Boolean signals of
            // BaseLightTower.
            mOCDEnabled = new StatusVariable(Name, "OCDEnabled", DataType.Long, "OCD module enabled status");
            mLibraryList = new DataVariable(Name, "OCDLibraryList", DataType.List, "OCD recipelist");
            mStructurePicture = new DataVariable(Name, "StructurePicture", DataType.String, "structure picture path");
            mSelectedLibrary = new DataVariable(Name, "SelectedLibrary", DataType.String, "selected OCD library");
            mParameterNames = new DataVariable(Name, "ParameterNames", DataType.List, "OCD parameter names");
            mParameterValues = new DataVariable(Name, "ParameterValues", DataType.List, "OCD parameter values");
            mAzimuthAngle = new DataVariable(Name, "AzimuthAngle", DataType.Double, "azimuth angle");
            mParameterCount = new DataVariable(Name, "ParameterCount", DataType.Int, "parameter count");
            #endregion

            // One params call registers every variable property declared above. A new property
            // left out of this list is still created but not registered.
            ServiceLocator<IDataClientService, DataClientService>.Service.RegisterVariables(
                mRecipeList,
                mStatus,
                mSTATUS,
                mResult,
                mSEIntensity,
                mSRIntensity,
                mSWEIntensity,
                mCalcResult,
                mThickness,
                mFliterControlLevel,
                mSystemCalMSE,
                mMSE,
                mGOF,
                mGOFReserveDecimalValue,
                mMSEReserveDecimalValue,
                mThicknessReserveDecimalValue,
                mNKWavelength,
                mNKCount,
                mNKRef,
                mLayerAOI,
                mDarrN,
                mDarrK,
                mLayers,
                mLayerMaterialName,
                mThicknessOriginal,
                mFilterWheelOneStatus,
                mMeasureType,
                mOCDEnabled,
                mLibraryList,
                mStructurePicture,
                mSelectedLibrary,
                mParameterNames,
                mParameterValues,
                mAzimuthAngle,
                mParameterCount
                ); 
            #endregion

            // Runs after all 35 variables have been registered.
            base.CreateVariables();
        }

        /// <summary>
        /// Each abstract command returns an ICommandProxy that a caller may wait on, as
        /// BaseLightTower does with WaitForCompletion. bInMeasurement defaults to false, so
        /// GetAlign() passes false.
        /// </summary>
        public abstract ICommandProxy GetAlign(bool bInMeasurement = false);

        public abstract ICommandProxy ConnectServer();

        /// <summary>
        /// vPoints is passed separately from the lengths of the two arrays; how they relate is left
        /// to the implementation.
        /// </summary>
        public abstract ICommandProxy LMGaussianCalc(double[] vXdata, double[] vYdata, int vPoints);

        public abstract ICommandProxy DisconnectServer();

        public abstract ICommandProxy ListRecipes();

        public abstract ICommandProxy LoadRecipe(string recipeName);

        public abstract ICommandProxy RunRecipe(string recipeName);

        public abstract ICommandProxy Status();

        public abstract ICommandProxy GetOptimizeIntensity();

        public abstract ICommandProxy GetMeasurementSpectrum(bool bSaveSpectrumData);

        public abstract ICommandProxy GetSampleThickness(double dAzmuthAngle, double dGOF, string sSpectrumFileName);

        public abstract ICommandProxy BeginGetSimulate(int nSEType, double dAzmuthAngle);

        /// <summary>
        /// The getter takes only the filter index, while the setter also takes the level to apply.
        /// </summary>
        public abstract ICommandProxy SetFliterControlLevel(int nFilterIndex, int iNum);

        public abstract ICommandProxy GetFliterControlLevel(int nFilterIndex);

        public abstract ICommandProxy SetMeasureTime(double dMeasureTime);

        public abstract ICommandProxy SaveSpectrumFile(double dRotation, double dGOF, string sSpectrumFileName);

        public abstract ICommandProxy MeasureStandardSample(int i30nmor100nm);

        public abstract ICommandProxy SingleRotate_SystemCalibration();

        public abstract ICommandProxy SetTriggerMode(bool bMultiTimesMode);

        public abstract ICommandProxy SetRetryParameter();

        public abstract ICommandProxy GetSampleLayerThickAndMaterialOriginal(int iLayer);

        public abstract ICommandProxy GetLayerMaterialConstantForSingleWave(int iLayer, double dWaveLength);

        public abstract ICommandProxy GetLayerMaterialWave();

        public abstract ICommandProxy GetSampleLayersOriginal();

        public abstract ICommandProxy GetProfileParamStatus(int nType);

        public abstract ICommandProxy MeasureSRDarkSample();

        public abstract ICommandProxy MeasureSRStandardSample();

        /// <summary>
        /// Takes a plain int; mMeasureType's description uses 0 and 1 for its two values.
        /// </summary>
        public abstract ICommandProxy SetMeasureType(int MeasureType);

        public abstract ICommandProxy EnableOCD();
        public abstract ICommandProxy SimulateOCDSpectrum(double azimuthAngle);
        public abstract ICommandProxy StructurePicture(string libraryName);
        public abstract ICommandProxy LoadOCDLibrary(string libraryName);
        public abstract ICommandProxy OCDLibraryList();
        public abstract ICommandProxy GetOCDValue(double dAzmuthAngle, double dGOF, string sSpectrumFileName);

        public abstract ICommandProxy EllipsometerGetWavePixelSize();


        #region Shutdown
        /// <summary>
        /// Calls base.PerformShutdown first and does not use its result, then sets the Shutdown
        /// module state and returns Succeeded whatever the base returned.
        /// </summary>
        protected override ICommandResult PerformShutdown()
        {
            Log.WriteIfEnabled(LogCategory.Inspection, Name, "PerformShutdown --->>>");
            base.PerformShutdown();

            // Set only after the base shutdown call has returned, between the two log markers.
            SetModuleState(CustomModuleState.Shutdown);

            Log.WriteIfEnabled(LogCategory.Inspection, Name, "PerformShutdown ---<<<");
            return CommandResults.Succeeded;
        }
        #endregion
    }
}
