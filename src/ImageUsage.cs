namespace TALTALOR.Common.Base
{
    /// <summary>
    /// What a CCD frame is taken for.
    /// </summary>
    public enum ImageUsage
    {
        RealTimeImage = 0,
        Template = 1
    }
}
