// Stand-in for Unity's bridge to Android's Java classes: the phone's package manager answers
// getLaunchIntentForPackage from the stand-in phone's list of installed packages.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public static List<string> InstalledPackages = new List<string>();

        public T Call<T>(string methodName, params object[] args)
        {
            if (methodName == "getLaunchIntentForPackage" && !InstalledPackages.Contains((string)args[0]))
                return default(T);
            return (T)(object)new AndroidJavaObject();
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)(object)new AndroidJavaObject();
        }
    }
}
