/*
 * Exposes the metadata class Type carried by an attribute.
 */
using System;
using System.Collections.Concurrent;
using Newtonsoft.Json.Utilities;

namespace Newtonsoft.Json.Serialization
{
    internal interface IMetadataTypeAttribute
    {
        Type MetadataClassType { get; }
    }
}
