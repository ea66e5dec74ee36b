/*
 * Parameterless delegate whose invocation returns an object.
 */
namespace Newtonsoft.Json.Utilities
{
    public delegate object D1();
}
