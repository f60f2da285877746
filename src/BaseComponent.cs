using Cimetrix.CimControlFramework.Common.Commands;
using Cimetrix.CimControlFramework.Data;
using Cimetrix.Library;
using TALTALOR.Common.Base;

namespace TALTALOR.Common.BaseComponents
{
    /// <summary>
    /// Base of every equipment component: the host builds it, calls Initialize once so it publishes
    /// its variables, and calls Shutdown at the end.
    /// </summary>
    public abstract class BaseComponent
    {
        public BaseComponent(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public CustomModuleState ModuleState { get; private set; }

        public void Initialize()
        {
            CreateVariables();
        }

        /// <summary>
        /// Overrides create their own variables first and call this base part last.
        /// </summary>
        protected virtual void CreateVariables()
        {
        }

        /// <summary>
        /// Makes a status variable owned by this component and publishes it under its name.
        /// </summary>
        protected StatusVariable CreateStatusVariable(string name, DataType dataType, string description)
        {
            StatusVariable variable = new StatusVariable(Name, name, dataType, description);
            ServiceLocator<IDataClientService, DataClientService>.Service.RegisterVariables(variable);
            return variable;
        }

        public ICommandResult Shutdown()
        {
            return PerformShutdown();
        }

        protected virtual ICommandResult PerformShutdown()
        {
            return CommandResults.Succeeded;
        }

        protected void SetModuleState(CustomModuleState state)
        {
            ModuleState = state;
        }
    }
}
