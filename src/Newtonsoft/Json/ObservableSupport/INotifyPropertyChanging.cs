/*
 * Lets an object announce through an event that a property is about to change.
 */
using Newtonsoft.Json.Utilities;
namespace Newtonsoft.Json.ObservableSupport
{
    public interface INotifyPropertyChanging
    {
        event PropertyChangingEventHandler PropertyChanging;
    }
}
