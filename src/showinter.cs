/*
 * Shows an interstitial ad when the "money+pay" collider is clicked, and rewards two units of
 * "money" when an ad opens, through a handler registered in Start. Its image is tinted red when
 * offline, dimmed when online, and fully opaque once an ad has loaded.
 */
using UnityEngine;
using UnityEngine.UI;

public class showinter : MonoBehaviour
{
    Image im;

    // Start is called before the first frame update
    void Start()
    {
        im = gameObject.GetComponent<Image>();
      
        AdmobVNTIS_Interstitial _admobVNTISInter = AdmobVNTIS_Interstitial._get();
        // With no interstitial object at Start, the handler is never registered and opened ads pay
        // nothing.
        if (_admobVNTISInter != null)
        {
            _admobVNTISInter.OnAdOpened += callThisMethodWhenAdOpened;
        }

    }

    // Update is called once per frame
    void Update()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            im.color = new Color(1, 0, 0, 0.5f);
        }
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            im.color = new Color(1, 1, 1, 0.5f);
        }
 
     
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            // Later checks overwrite earlier ones, so a loaded ad wins over the dimmed tint.
            if (AdmobVNTIS_Interstitial._isAdLoaded())
            {
                im.color = new Color(1, 1, 1, 1);
            }
        }
        if (Input.GetMouseButtonDown(0))
        {

            RaycastHit2D hit = Physics2D.Raycast(Input.mousePosition, Vector3.forward);
            if (hit.collider == null) return;
            if (hit.collider.name == "money+pay")
            {
                AdmobVNTIS_Interstitial._showInterstitialImmediately();
            }
        }
    }
    void callThisMethodWhenAdOpened()
    {

        PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") + 2);

    }
}
