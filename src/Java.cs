/*
 * Calls static methods of Android Java classes through Unity's AndroidJavaClass; each helper
 * creates the class wrapper, makes one static call and disposes it inside a try block. Failures
 * never propagate: the string helper returns "EXCEPTION", the int helper returns 0 and the void
 * helper does nothing. GetLanguage reads a language index through the int helper.
 */
using UnityEngine;

namespace Extra
{
    public class Java
    {
        private static readonly string DEBUG_LANGUAGE = "debug.Language";
        
        private static readonly string DEBUG_GET_LANGUAGE = "GetLanguageIndex";

        public static int GetLanguage()
        {
            return DoJavaCallReturnInt(DEBUG_LANGUAGE, DEBUG_GET_LANGUAGE);
        }

        public static string DoJavaCallReturnString(string inClass, string inMethod, object[] inParameters)
        {
            try
            {
                using (AndroidJavaObject javaClass = new AndroidJavaClass(inClass))
                {
                    string result = javaClass.CallStatic<string>(inMethod, inParameters);
                    javaClass.Dispose();
                    return result;
                }
            }
            catch (System.Exception)
            {
                // Callers can't tell this sentinel apart from a Java method that really returns
                // the same string.
                return "EXCEPTION";
            } 
        }

        public static int DoJavaCallReturnInt(string inClass, string inMethod)
        {
            try
            {
                using (AndroidJavaObject javaClass = new AndroidJavaClass(inClass))
                {
                    int res = javaClass.CallStatic<int>(inMethod);
                    javaClass.Dispose();
                    return res;
                }
            }
            catch (System.Exception)
            {
                // A failed call looks the same as a real index of 0.
                return 0;
            } 
        }

        public static void DoJavaCall(string inClass, string inMethod, object[] inParameters)
        {
            try
            {
                using (AndroidJavaObject javaClass = new AndroidJavaClass(inClass))
                {
                    javaClass.CallStatic(inMethod, inParameters);
                    javaClass.Dispose();
                }
            }
            catch (System.Exception)
            {
            } 
        }
    }
}
