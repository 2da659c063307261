/*
 * Declares a void callback type taking an object, a StreamingContext and a third context argument.
 */
#nullable enable

namespace alleBex
{
  internal delegate void SerializationErrorHandler(object o, System.Runtime.Serialization.StreamingContext context, ec7bc6b023c434c75a7b6992b657b5f05c0 errorContext);
}
