using System;
using UnityEngine;

// Stand-in for the game's AdMob ad manager (an ad service is not rebuilt): it prints where an ad
// would show. No purchase is faked: nothing here sets "isAddPurchased".
public class ads_code : MonoBehaviour
{
    public static ads_code instance;

    void Awake()
    {
        instance = this;
    }

    public void AdMob_Unity()
    {
        Console.WriteLine("> ad shown");
    }
}
