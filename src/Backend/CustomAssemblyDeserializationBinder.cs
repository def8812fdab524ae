/*
 * Redirects type lookups during deserialization, so streams written under older assembly names
 * bind to the CommonCore assembly. Both names are rewritten before Type.GetType is called.
 */
using System;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Backend
{
  public sealed class CustomAssemblyDeserializationBinder : SerializationBinder
  {
    private const string targetAssemblyName = "RENLABEX CloudFlex.CommonCore,";

    public override Type BindToType(string assemblyName, string typeName)
    {
      string sourceAssemblyName = assemblyName;
      string sourceTypeName = typeName;
      // The trailing commas make each pattern match only a whole assembly name. typeName is
      // rewritten too, because generic arguments such as HashSet of ReceiverControllerButton embed
      // assembly-qualified names.
      sourceAssemblyName = sourceAssemblyName.Replace("RENLABEX CloudFlex,", targetAssemblyName);
      sourceTypeName = sourceTypeName.Replace("RENLABEX CloudFlex,", targetAssemblyName);

      sourceAssemblyName = sourceAssemblyName.Replace("RENLABEX CloudFlex.Core,", targetAssemblyName);
      sourceTypeName = sourceTypeName.Replace("RENLABEX CloudFlex.Core,", targetAssemblyName);
      return Type.GetType(string.Format("{0}, {1}", sourceTypeName, sourceAssemblyName));
    }
  }
}
