/*
 * Handles a toggle button that switches the saved "showorhide" setting between 1 and 2 and shows
 * or hides the banner ad to match. Its image is tinted by network state. While online with the
 * value at 1, it grants one unit of "money" each time a timer runs out.
 */
using UnityEngine;
using UnityEngine.UI;

public class showhide : MonoBehaviour
{
    float timetowin;
    Image im;
    // Start is called before the first frame update
    void Start()
    {
        im = gameObject.GetComponent<Image>();
        timetowin = 180;
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.timeSinceLevelLoad > timetowin)
        {
            if (Application.internetReachability != NetworkReachability.NotReachable)
            {
                if (PlayerPrefs.GetFloat("showorhide") == 1)
                {
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") + 1);
                    // Each grant adds the current time to the threshold, so the trigger time
                    // doubles: about 180 s, then 360 s, then 720 s.
                    timetowin = Time.timeSinceLevelLoad + timetowin;
                }
            }
        }
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit2D hit = Physics2D.Raycast(Input.mousePosition, Vector3.forward);
            if (hit.collider == null) return;
            if (hit.collider.name == "show")
            {
                if (PlayerPrefs.GetFloat("showorhide") == 1)
                {
                    PlayerPrefs.SetFloat("showorhide", 2);
                    // Returning here skips this frame's banner update; switching back to 1 falls
                    // through and shows the banner at once.
                    return;
                }
                else if (PlayerPrefs.GetFloat("showorhide") == 2)
                {
                    PlayerPrefs.SetFloat("showorhide", 1);
                }
            }
        }
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            im.color = new Color(1, 0, 0, 0.5f);
            AdmobVNTIS._hideBanner();
        }
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            // An unset key reads as 0, so neither state branch runs and the banner is left as it
            // was.
            if (PlayerPrefs.GetFloat("showorhide") == 1)
            {
  
                im.color = new Color(1, 1, 1, 1);
                AdmobVNTIS._showBanner();
            }
        }
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            if (PlayerPrefs.GetFloat("showorhide") == 2)
            {
                im.color = new Color(1, 1, 1, 0.5f);
                AdmobVNTIS._hideBanner();
            }
        }
    }
}
