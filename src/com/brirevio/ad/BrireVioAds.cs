/*
 * Bridges Unity to a Java ad manager on Android. One persistent GameObject hosts this component.
 * Each public method fetches the current Android activity and the Java manager's singleton, then
 * invokes one named Java method on it. On any other platform those methods do nothing. Application
 * pause and resume are forwarded to the Java side as well, and callers reach the component through
 * getInstance.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
namespace com.brirevio.ad
{
    public class BrireVioAds : MonoBehaviour
    {
        /// <summary>
        /// Set only by getInstance; OnApplicationPause goes through this field rather than through
        /// this.
        /// </summary>
        private static BrireVioAds instance;

        

        /// <summary>
        /// This method and the two below only write their own name to the log; nothing in this file
        /// calls them.
        /// </summary>
        public void VideoAdsLoadSuccess()
        {
            Debug.Log("VideoAdsLoadSuccess");
        }
        public void VideoAdsCallBack()
        {
            Debug.Log("VideoAdsCallBack");
        }
        public void DisableADButton()
        {
            Debug.Log("DisableADButton");
        }
        public static BrireVioAds getInstance()
        {
            // Unity's overloaded bool conversion is false both for null and for a destroyed
            // object, so a destroyed host is replaced by a fresh GameObject and component.
            if (!instance)
            {
                GameObject go = new GameObject("SuperADSDK");
                // Keeps the host alive across scene loads, so every later call gets the same
                // component instead of creating another one.
                DontDestroyOnLoad(go);
                instance = go.AddComponent<BrireVioAds>();
                Debug.Log("SuperADSDK-Version 2020.03.18");
            }
            return instance;
        }

       
        /// <summary>
        /// Unity passes true when the app loses focus to the background and false when it returns;
        /// each case maps to exactly one Java call.
        /// </summary>
        private void OnApplicationPause(bool pauseStatus)
        {
            if (pauseStatus)
            {
                instance.onPause();
            }
            else
            {
                instance.onResume();
            }
        }

        void onPause()
        {
            Debug.Log("onpause");
            // Without this guard the JNI classes below would be touched on platforms where they
            // cannot be resolved.
            if (Application.platform == RuntimePlatform.Android)
            {
                // Each using disposes its JNI reference once the call returns: the activity comes
                // from Unity's player class, and the manager object comes from the Java class's
                // static getInstance.
                using (AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject jo = player.GetStatic<AndroidJavaObject>("currentActivity"))
                using (AndroidJavaClass jc = new AndroidJavaClass("com.brirevio.ad.ADManager"))
                using (AndroidJavaObject m_Instance = jc.CallStatic<AndroidJavaObject>("getInstance"))
                {
                    // The current activity is passed as the only argument.
                    m_Instance.Call("onPause", jo);
                }
            }
        }

        void onResume()
        {
            Debug.Log("onresume");
            if (Application.platform == RuntimePlatform.Android)
            {
                using (AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject jo = player.GetStatic<AndroidJavaObject>("currentActivity"))
                using (AndroidJavaClass jc = new AndroidJavaClass("com.brirevio.ad.ADManager"))
                using (AndroidJavaObject m_Instance = jc.CallStatic<AndroidJavaObject>("getInstance"))
                {
                    m_Instance.Call("onResume", jo);
                }
            }

        }
        /// <summery>
        /// 调用Android方法 初始化广告
        /// <summery>
        public void init()
        {
            // Same lookup chain as onPause; off Android the method returns without doing anything.
            if (Application.platform == RuntimePlatform.Android)
            {
                using (AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    using (AndroidJavaObject jo = player.GetStatic<AndroidJavaObject>("currentActivity"))
                    {

                        using (AndroidJavaClass jc = new AndroidJavaClass("com.brirevio.ad.ADManager"))
                        using (AndroidJavaObject m_Instance = jc.CallStatic<AndroidJavaObject>("getInstance"))
                        {
                            Debug.Log("Init");
                            // The Java initialisation method receives the activity and nothing
                            // else.
                            m_Instance.Call("initWithUnity", jo);
                        }
                    }
                }
            }
        }

        public void setlistener()
        {
            // Passes the name of the GameObject this component sits on. When the component came
            // from getInstance, that name is "SuperADSDK", so renaming the host changes what the
            // Java side receives.
            SetListener(transform.name);
        }

        /// <summery>
        /// 设置回调的活动
        /// <summery>
        private void SetListener(string gameObjectName)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                using (AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    using (AndroidJavaObject jo = player.GetStatic<AndroidJavaObject>("currentActivity"))
                    {

                        using (AndroidJavaClass jc = new AndroidJavaClass("com.brirevio.ad.ADManager"))
                        using (AndroidJavaObject m_Instance = jc.CallStatic<AndroidJavaObject>("getInstance"))
                        {
                            Debug.Log("setListener");
                            // The Java method receives two arguments, the activity and the object
                            // name, in that order.
                            m_Instance.Call("setListener", jo, gameObjectName);
                        }
                    }
                }
            }
        }

        /// <summery>
        /// 视频广告
        /// <summery>
        public void videoAds()
        {
            if (Application.platform == RuntimePlatform.Android)
            {

                using (AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    using (AndroidJavaObject jo = player.GetStatic<AndroidJavaObject>("currentActivity"))
                    {

                        using (AndroidJavaClass jc = new AndroidJavaClass("com.brirevio.ad.ADManager"))
                        using (AndroidJavaObject m_Instance = jc.CallStatic<AndroidJavaObject>("getInstance"))
                        {
                            Debug.Log("load Video");
                            // The Java method names differ from the C# ones, so here "video" is
                            // invoked on the manager.
                            m_Instance.Call("video", jo);
                        }
                    }
                }
            }
        }

        //插屏广告
        public void interstitialAds()
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                using (AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    using (AndroidJavaObject jo = player.GetStatic<AndroidJavaObject>("currentActivity"))
                    {

                        using (AndroidJavaClass jc = new AndroidJavaClass("com.brirevio.ad.ADManager"))
                        using (AndroidJavaObject m_Instance = jc.CallStatic<AndroidJavaObject>("getInstance"))
                        {
                            Debug.Log("load Ins");
                            // Calls the Java method "Insvideo" with the activity.
                            m_Instance.Call("Insvideo", jo);
                        }
                    }
                }
            }
        }

        /// <summery>
        /// 横幅广告
        /// <summery>
        public void BannerAds()
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                using (AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    using (AndroidJavaObject jo = player.GetStatic<AndroidJavaObject>("currentActivity"))
                    {

                        using (AndroidJavaClass jc = new AndroidJavaClass("com.brirevio.ad.ADManager"))
                        using (AndroidJavaObject m_Instance = jc.CallStatic<AndroidJavaObject>("getInstance"))
                        {
                            Debug.Log("show Banner");
                            // Calls the Java method "BannerAds" with the activity.
                            m_Instance.Call("BannerAds", jo);
                        }
                    }
                }
            }
        }

        public void ShowMoreGame()
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                using (AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    using (AndroidJavaObject jo = player.GetStatic<AndroidJavaObject>("currentActivity"))
                    {

                        using (AndroidJavaClass jc = new AndroidJavaClass("com.brirevio.ad.ADManager"))
                        using (AndroidJavaObject m_Instance = jc.CallStatic<AndroidJavaObject>("getInstance"))
                        {
                            Debug.Log("show moregame");
                            // Unlike every other call in this class, this one passes no activity
                            // argument.
                            m_Instance.Call("showGameinfo");
                        }
                    }
                }
            }
        }


    }

}
