/*
 * Stand-in for the Android side: AndroidJavaClass and AndroidJavaObject reach the classes below by
 * their Java names, and the ad SDK is a plain stand-in that shows no real ads and pays nothing.
 */
using System;
using System.Linq;
using com.unity3d.player;
using UnityEngine;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        readonly object javaObject;
        // Java references not yet disposed.
        static int live;

        internal AndroidJavaObject(object javaObject)
        {
            this.javaObject = javaObject;
            live++;
        }

        public void Call(string methodName, params object[] args)
        {
            Invoke(javaObject.GetType(), javaObject, methodName, args);
        }

        public void Dispose()
        {
            live--;
        }

        protected static object Invoke(Type type, object target, string methodName, object[] args)
        {
            object[] javaArgs = args.Select(arg => arg is AndroidJavaObject wrapped ? wrapped.javaObject : arg).ToArray();
            return type.GetMethod(methodName).Invoke(target, javaArgs);
        }

        protected static T Wrap<T>(object value)
        {
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(value) : (T)value;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        readonly Type javaClass;

        public AndroidJavaClass(string className) : base(null)
        {
            javaClass = typeof(AndroidJavaClass).Assembly.GetType(className, true);
        }

        public T GetStatic<T>(string fieldName)
        {
            return Wrap<T>(javaClass.GetField(fieldName).GetValue(null));
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Wrap<T>(Invoke(javaClass, null, methodName, args));
        }
    }
}

namespace com.unity3d.player
{
    internal static class UnityPlayer
    {
        public static readonly object currentActivity = new object();

        // The message is not handed on: the listener's methods take none.
        public static void UnitySendMessage(string objectName, string methodName, string message)
        {
            GameObject.Find(objectName)?.SendMessage(methodName);
        }
    }
}

namespace com.brirevio.ad
{
    internal class ADManager
    {
        static readonly ADManager instance = new ADManager();
        string listener;

        public static ADManager getInstance()
        {
            return instance;
        }

        public void initWithUnity(object activity)
        {
            Debug.Log("SDK: initialised");
        }

        public void setListener(object activity, string objectName)
        {
            listener = objectName;
            Debug.Log("SDK: listener set to " + objectName);
        }

        public void video(object activity)
        {
            Debug.Log("SDK: shown a video");
            if (listener != null)
            {
                UnityPlayer.UnitySendMessage(listener, "VideoAdsLoadSuccess", "");
                UnityPlayer.UnitySendMessage(listener, "VideoAdsCallBack", "");
            }
        }

        public void Insvideo(object activity)
        {
            Debug.Log("SDK: shown an interstitial");
        }

        public void BannerAds(object activity)
        {
            Debug.Log("SDK: shown a banner");
        }

        public void showGameinfo()
        {
            Debug.Log("SDK: shown the more-games page");
        }

        public void onPause(object activity)
        {
            Debug.Log("SDK: paused");
        }

        public void onResume(object activity)
        {
            Debug.Log("SDK: resumed");
        }
    }
}
