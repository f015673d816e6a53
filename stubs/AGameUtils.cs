// Stand-in for the store-link helper: logs the store page it would open.
using UnityEngine;

public static class AGameUtils
{
    public static void moreAppsLink() => Debug.Log("Store: more apps page");
    public static void rateUsLink() => Debug.Log("Store: rate us page");
}
