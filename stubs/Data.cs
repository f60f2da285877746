// Stand-in for the equipment-control framework's data service (Cimetrix.CimControlFramework.Data):
// variables that components publish and the service that keeps them for clients.
using System.Collections.Generic;

namespace Cimetrix.CimControlFramework.Data
{
    public enum DataType
    {
        Boolean,
        Int,
        Long,
        Double,
        String,
        List
    }

    public abstract class Variable
    {
        protected Variable(string ownerName, string name, DataType dataType, string description)
        {
            OwnerName = ownerName;
            Name = name;
        }

        public string OwnerName { get; private set; }

        public string Name { get; private set; }

        public object Value { get; set; }
    }

    public class DataVariable : Variable
    {
        public DataVariable(string ownerName, string name, DataType dataType, string description)
            : base(ownerName, name, dataType, description)
        {
        }
    }

    public class StatusVariable : Variable
    {
        public StatusVariable(string ownerName, string name, DataType dataType, string description)
            : base(ownerName, name, dataType, description)
        {
        }
    }

    public class Event
    {
    }

    public interface IDataClientService
    {
        void RegisterVariables(params Variable[] variables);

        /// <summary>
        /// Finds a published variable by its owner's name and its own name, exactly as registered;
        /// null when none is.
        /// </summary>
        Variable GetVariable(string ownerName, string name);
    }

    public class DataClientService : IDataClientService
    {
        private readonly Dictionary<string, Dictionary<string, Variable>> mVariables =
            new Dictionary<string, Dictionary<string, Variable>>();

        public void RegisterVariables(params Variable[] variables)
        {
            foreach (Variable variable in variables)
            {
                Dictionary<string, Variable> owned;
                if (!mVariables.TryGetValue(variable.OwnerName, out owned))
                {
                    owned = new Dictionary<string, Variable>();
                    mVariables.Add(variable.OwnerName, owned);
                }
                owned[variable.Name] = variable;
            }
        }

        public Variable GetVariable(string ownerName, string name)
        {
            Dictionary<string, Variable> owned;
            Variable variable;
            if (mVariables.TryGetValue(ownerName, out owned) && owned.TryGetValue(name, out variable))
            {
                return variable;
            }
            return null;
        }
    }
}
