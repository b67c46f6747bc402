// Stand-in for Unity's bridge to the device's Java classes (AndroidJavaObject, AndroidJavaClass).
// There is no Java VM here: a class name is resolved to the .NET type of the same full name, and
// its public static methods are called by reflection.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        protected Type mType;

        public void CallStatic(string inMethodName, params object[] inArgs)
        {
            CallStatic<object>(inMethodName, inArgs);
        }

        public T CallStatic<T>(string inMethodName, params object[] inArgs)
        {
            Type[] types = Array.ConvertAll(inArgs, arg => arg.GetType());
            MethodInfo method = mType.GetMethod(inMethodName, BindingFlags.Public | BindingFlags.Static, types);
            if (method == null)
            {
                throw new MissingMethodException(mType.FullName, inMethodName);
            }
            return (T)method.Invoke(null, inArgs);
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        /// <summary>
        /// Throws when there is no such class, as Java does.
        /// </summary>
        public AndroidJavaClass(string inClassName)
        {
            mType = Type.GetType(inClassName, true);
        }
    }
}
