// Stand-in for UnityEngine.AndroidJavaClass and AndroidJavaObject: the device side, printing the
// calls made into it. A "login" is answered by the sign-in service stand-in, as its Java side does
// through UnitySendMessage to the SDK object.
using System;
using System.Collections;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        protected readonly string className;

        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        /// <summary>
        /// The sign-in service's answer to a "login", with the stand-in's own account; null: it
        /// never answers.
        /// </summary>
        public static string loginResult = "uid=10001&token=device-token&nick=player";

        public void Call(string methodName, params object[] args)
        {
            Console.WriteLine("[device] {0}.{1}({2})", className, methodName, string.Join(", ", args));
            GameObject sdk = GameObject.Find("Sdk3rd");
            if (methodName == "login" && loginResult != null && sdk != null)
                sdk.GetComponent<MonoBehaviour>().StartCoroutine(UnitySendMessage(sdk, "OnLoginResult", loginResult));
        }

        /// <summary>
        /// Delivers the message on the next frame, as Unity does with one sent from the device.
        /// </summary>
        static IEnumerator UnitySendMessage(GameObject target, string methodName, string message)
        {
            yield return null;
            target.SendMessage(methodName, message);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }

        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject
        {
            return (T)new AndroidJavaObject(className + "." + fieldName);
        }
    }
}
