/*
 * Exception for an inspector field left unassigned. The parameterless constructor supplies a
 * default message, and the others pass their arguments on to Exception.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization;

namespace com.elroria.warlands.uiSystem
{
public class SerializeFieldNotSetException : Exception
{

    public SerializeFieldNotSetException() : base("The SerializeField was not set in the editor.")
    {

    }
    /// <summary>
    /// Serialization constructor, used when the exception is deserialized.
    /// </summary>
    public SerializeFieldNotSetException(SerializationInfo info, StreamingContext context) : base(info, context)
    {

    }
    public SerializeFieldNotSetException(string message) : base(message)
    {

    }
    public SerializeFieldNotSetException(string message, Exception innerException) : base(message, innerException)
    {

    }
}
}
