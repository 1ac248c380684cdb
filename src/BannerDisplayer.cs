/*
 * Shows banner objects one at a time. displayBanner hides a banner and starts a coroutine on a
 * single host object that is created when first needed. Each coroutine waits while a shared static
 * flag says another banner is showing, then takes the flag, slides its banner in from 200 units
 * above, holds it, slides it back up and destroys it.
 */
using UnityEngine;
using System.Collections;

public class BannerDisplayer : MonoBehaviour {

    static BannerDisplayer displayer;

    private static object mlock = new object();

    static volatile bool displaying_banner = false;

    /// <summary>
    /// Double-checked creation: the outer null test skips the lock once the host exists, and the
    /// inner test stops two callers that both passed the outer test from each creating a host.
    /// </summary>
    static BannerDisplayer getobj (){
        if (displayer == null){
            lock (mlock)
            {
                if (displayer == null){
                    GameObject obj = new GameObject("bannerdisplayer");
                    displayer = obj.AddComponent<BannerDisplayer>();
                }
            }
        }
        return displayer;
    }


    IEnumerator runDisplayBanner(GameObject obj)
    {
        // Yielding a value only waits one frame before the flag is checked again, so every waiting
        // banner polls each frame.
        while (displaying_banner)
        {
            yield return true;
        }

        displaying_banner = true;
        obj.SetActive(true);
        // MoveFrom starts the banner 200 units up and eases it down to where it was placed.
        iTween.MoveFrom(obj, iTween.Hash(
            "position", obj.transform.position + new Vector3(0, 200, 0),
            "easetype", iTween.EaseType.easeOutQuart,
            "looptype", iTween.LoopType.none, "time", 1.0f, "ignoretimescale", true));

        // The wait begins when the one-second slide-in begins, so the banner rests about two
        // seconds before the slide-out.
        yield return StartCoroutine(CLib.waitReal(3));
        iTween.MoveTo(obj, iTween.Hash(
            "position", obj.transform.position + new Vector3(0, 200, 0),
            "easetype", iTween.EaseType.easeOutQuart,
            "looptype", iTween.LoopType.none, "time", 1.0f, "ignoretimescale", true));

        // Destroying the banner only after the one-second slide-out lets the slide-out play in
        // full.
        yield return StartCoroutine(CLib.waitReal(1));
        Destroy(obj);

        displaying_banner = false;
    }

    // A scene change destroys the displayer with its coroutines, so the turn is freed here.
    void OnDestroy()
    {
        displaying_banner = false;
    }

    public static void displayBanner(GameObject banner)
    {
        // The banner stays hidden while it waits for its turn, and runDisplayBanner reactivates
        // it.
        banner.SetActive(false);
        getobj().StartCoroutine(getobj().runDisplayBanner(banner));
    }
}
