// Stand-in for the Adunion4Unity banner plug-in: not the plug-in, only the call that the ads object makes.
using UnityEngine;

public class Adunion4Unity
{
    public static readonly Adunion4Unity Instance = new Adunion4Unity();

    public void showBannerAd(int position)
    {
        Debug.Log("Adunion: banner shown at position " + position);
    }
}
