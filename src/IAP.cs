/*
 * Rotates two image panels through three ad sprites on a timer, and opens the store link that
 * matches the sprite a panel shows when its button is tapped. OnEnable resets the indices and
 * starts the rotation coroutine, and the button handlers read the same indices that the coroutine
 * writes.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class IAP : MonoBehaviour
{
    public float delayTime;
    public GameObject leftAd;
    public GameObject rightAd;
    public Sprite[] ads;
    /// <summary>
    /// Right starts one ahead of left and both advance together, so the two panels always show
    /// different ads.
    /// </summary>
    private int leftAdIndex = 0;
    private int rightAdIndex = 1;

    void OnEnable()
    {
        // Resetting here makes every enable start from the same pair of ads.
        leftAdIndex = 0;
        rightAdIndex = 1;

        StartCoroutine(RandomAd());
    }

    public IEnumerator RandomAd()
    {
        while (true)
        {
            // The realtime wait ignores Time.timeScale, so rotation continues while the game is
            // paused; sprites first change only after one full delay.
            yield return new WaitForSecondsRealtime(delayTime);

            // Example: the pair (0,1) becomes (1,2), then (2,0) after the wrap, then (0,1) again.
            leftAdIndex += 1;
            rightAdIndex += 1;

            if (leftAdIndex > 2)
            {
                leftAdIndex = 0;
            }
            if (rightAdIndex > 2)
            {
                rightAdIndex = 0;
            }

            if (leftAd != null)
            {
                leftAd.GetComponent<Image>().sprite = ads[leftAdIndex];
            }
            if (rightAd != null)
            {
                rightAd.GetComponent<Image>().sprite = ads[rightAdIndex];
            }
        }
    }

    public void _LeftIAPButton()
    {
        // The link order must match the ads array order so that the link opened fits the sprite
        // currently shown.
        if (leftAdIndex.Equals(0))
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shooter.one&referrer=utm_source=commando_secret");
        }
        else if (leftAdIndex.Equals(1))
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shooter.two&referrer=utm_source=commando_secret");
        }
        else if (leftAdIndex.Equals(2))
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shooter.three&referrer=utm_source=commando_secret");
        }
    }

    public void _RightIAPButton()
    {
        if (rightAdIndex.Equals(0))
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shooter.one&referrer=utm_source=commando_secret");
        }
        else if (rightAdIndex.Equals(1))
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shooter.two&referrer=utm_source=commando_secret");
        }
        else if (rightAdIndex.Equals(2))
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shooter.three&referrer=utm_source=commando_secret");
        }
    }
}
