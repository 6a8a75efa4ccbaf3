/*
 * On Awake, initializes the Facebook SDK and enables Firebase Analytics collection.
 */
using UnityEngine;
using Facebook.Unity;
using Firebase.Analytics;

public class TrackingInit : MonoBehaviour
{
    void Awake ()
    {
        FB.Init(null, null, null);

        FirebaseAnalytics.SetAnalyticsCollectionEnabled(true);
    }
}
