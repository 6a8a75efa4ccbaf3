// Stand-ins for the Facebook and Firebase Analytics SDKs: analytics services aren't rebuilt;
// each keeps and prints that it was started.
using System;
using UnityEngine;

namespace Facebook.Unity
{
    public static class FB
    {
        public static bool IsInitialized { get; private set; }

        public static void Init(Action onInitComplete, Action<bool> onHideUnity, string authResponse)
        {
            IsInitialized = true;
            Debug.Log("Facebook SDK initialized");
            onInitComplete?.Invoke();
        }
    }
}

namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        public static bool CollectionEnabled { get; private set; }

        public static void SetAnalyticsCollectionEnabled(bool enabled)
        {
            CollectionEnabled = enabled;
            Debug.Log("Firebase Analytics collection " + (enabled ? "enabled" : "disabled"));
        }
    }
}
