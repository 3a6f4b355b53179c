// Stand-in for the ad services: receives the ad requests that the game's scripts send to
// "alladsCallings" and "rePlayAds" and prints each one. No ad is loaded or shown.
using UnityEngine;

[System.Serializable]
public class ads_calls : MonoBehaviour
{
    public virtual void  completeads()
    {
        print("ad request: completeads");
    }

    public virtual void  completeads10()
    {
        print("ad request: completeads10");
    }

    public virtual void  failedads()
    {
        print("ad request: failedads");
    }

    public virtual void  pauseads()
    {
        print("ad request: pauseads");
    }

    public virtual void  playAds()
    {
        print("ad request: playAds");
    }
}
