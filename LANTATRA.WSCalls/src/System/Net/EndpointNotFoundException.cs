/*
 * Declares an internal exception type in System.Net carrying an optional message and inner
 * exception, plus the serialization constructor expected alongside the Serializable attribute.
 */
namespace System.Net
{
    [Serializable]
    internal class EndpointNotFoundException : Exception
    {
        public EndpointNotFoundException()
        {
        }

        public EndpointNotFoundException(string message) : base(message)
        {
        }

        public EndpointNotFoundException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected EndpointNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
