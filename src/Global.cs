namespace TALTALOR.Common.Base
{
    public static class Global
    {
        /// <summary>
        /// Filled by the host at its start, before any component is built.
        /// </summary>
        public static ComponentsInfo ComponentsConfig { get; set; } = new ComponentsInfo();
    }
}
