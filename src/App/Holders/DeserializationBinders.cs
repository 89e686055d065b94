using System;
using System.Runtime.Serialization;

namespace App.Holders
{
    public sealed class LocalAssemblyBinder : SerializationBinder
    {
        public LocalAssemblyBinder()
        {
        }

        public override Type BindToType(String assemblyName, String typeName)
        {
            Type result = null;
            if (SingletonHolder256.jdc(typeName, StringLookup.dey(41219)))
            {
                var localAssembly = azo.lfw(InstanceHolder363.kvn());
                result = azk.lfo(Sentinel333.oty(StringLookup.dey(41282), typeName, localAssembly));
            }
            else
            {
                result = azk.lfo(Sentinel333.oty(StringLookup.dey(41282), typeName, assemblyName));
            }
            if (!SingletonHolders.SameAssemblyTypeBinder.IsStoredDataType(result ?? Type.GetType(System.Reflection.Assembly.CreateQualifiedName(assemblyName, typeName))))
            {
                throw new SerializationException(typeName);
            }
            return result;
        }
    }

    public sealed class RedirectingTypeBinder : SerializationBinder
    {
        public RedirectingTypeBinder()
        {
        }

        public override Type BindToType(String assemblyName, String typeName)
        {
            var localAssembly = azo.lfw(InstanceHolder363.kvn());
            Type result = null;
            if (SingletonHolder256.jdc(typeName, StringLookup.dey(41299)))
            {
                typeName = InstanceHolder380.kwz(Sentinel333.oty(StringLookup.dey(41282), StringLookup.dey(41410), localAssembly), StringLookup.dey(41517));
                result = azk.lfo(Sentinel333.oty(StringLookup.dey(41282), typeName, assemblyName));
            }
            else if (SingletonHolder256.jdc(typeName, StringLookup.dey(41522)))
            {
                result = azk.lfo(Sentinel333.oty(StringLookup.dey(41282), typeName, localAssembly));
            }
            else
            {
                result = azk.lfo(Sentinel333.oty(StringLookup.dey(41282), typeName, assemblyName));
            }
            return result;
        }
    }
}
