/*
 * Makes a deep copy by serializing the object graph with BinaryFormatter into a memory stream,
 * rewinding it and deserializing a new graph cast back to T. Every object reached must be
 * serializable; UserData runs its own GetObjectData and serialization constructor here.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Fenvarex.Util
{
    public static class Copy
    {
        public static T DeepCopyClone<T>( T target )
        {
            object result;

            using (MemoryStream tempStream = new MemoryStream())
            {
                BinaryFormatter binaryFormatter = new BinaryFormatter();

                try
                {
                    binaryFormatter.Serialize(tempStream, target);
                    tempStream.Position = 0;
                    result = binaryFormatter.Deserialize(tempStream);
                }
                catch (InvalidOperationException e)
                {
                    // Either failure prints the inner exception to the console before rethrowing.
                    Console.WriteLine("{0}", e.InnerException);
                    throw e;
                }
                catch (Exception e)
                {
                    Console.WriteLine("{0}", e.InnerException);
                    throw e;
                }
            }
            return (T)result;
        }
    }
}
