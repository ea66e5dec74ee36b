/*
 * Exception type for the payment module that carries only a message.
 */
using System;

namespace Core.Payment
{
    public class CorePaymentModuleException : System.Exception
    {
        public CorePaymentModuleException(String message) : base(message)
        {
        }
    }
}
