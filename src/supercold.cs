/*
 * Runs a button that spends one saved "couldnum" charge to launch five projectiles in a fan from
 * the player, and buys a charge for 10 "money" when none are left. Update refreshes the player and
 * ball references, the count text and the button sprite each frame, then handles a click on the
 * "power2" collider. Firing is blocked only while a ball exists whose first flag is set. Buying
 * needs an empty count, and a not-enough-money toast covers the rest.
 */
using UnityEngine;
using UnityEngine.UI;
public class supercold : MonoBehaviour
{

    public Text coltex;
    public Sprite could0;
    public Sprite could;
    GameObject player;
    public GameObject couldballpref;
    GameObject couldball1;
    GameObject couldball2;
    GameObject couldball3;
    GameObject couldball4;
    GameObject couldball5;
    ballmov ballmove;
    // Update is called once per frame
    void Update()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        if (GameObject.FindGameObjectWithTag("ball") != null)
        {
            // If the ball is gone, ballmove keeps its old reference, but a destroyed Unity object
            // compares equal to null, so the no-ball branch below takes over.
            ballmove = GameObject.FindGameObjectWithTag("ball").GetComponentInChildren<ballmov>();
        }
       
        coltex.text = string.Empty + PlayerPrefs.GetFloat("couldnum");
        if (PlayerPrefs.GetFloat("couldnum") <= 0)
        {
            gameObject.GetComponent<Image>().sprite = could0;
        }
        if (PlayerPrefs.GetFloat("couldnum") > 0)
        {
            gameObject.GetComponent<Image>().sprite = could;
        }
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit2D hit = Physics2D.Raycast(Input.mousePosition, Vector3.forward);
            // A click that hits no collider ends the frame's work here.
            if (hit.collider == null) return;
            if (ballmove != null)
            {
                if (hit.collider.name == "power2")
                {
                    if (PlayerPrefs.GetFloat("couldnum") > 0)
                    {
                        // With the flag set and charges left, nothing below matches either, since
                        // the purchase checks need a count of zero or less, so the click does
                        // nothing.
                        if(!ballmove.first)
                        {
                            PlayerPrefs.SetFloat("couldnum", PlayerPrefs.GetFloat("couldnum") - 1);
                            couldball1 = Instantiate(couldballpref, player.transform.position, player.transform.rotation);
                            couldball2 = Instantiate(couldballpref, player.transform.position, player.transform.rotation);
                            couldball3 = Instantiate(couldballpref, player.transform.position, player.transform.rotation);
                            couldball4 = Instantiate(couldballpref, player.transform.position, player.transform.rotation);
                            couldball5 = Instantiate(couldballpref, player.transform.position, player.transform.rotation);
                            // The fan is symmetric except for the middle shot, which leans
                            // slightly right at 1.2; all five start upward at 10.
                            couldball1.GetComponent<Rigidbody2D>().velocity = new Vector2(12, 10);
                            couldball2.GetComponent<Rigidbody2D>().velocity = new Vector2(6, 10);
                            couldball3.GetComponent<Rigidbody2D>().velocity = new Vector2(1.2f, 10);
                            couldball4.GetComponent<Rigidbody2D>().velocity = new Vector2(-6, 10);
                            couldball5.GetComponent<Rigidbody2D>().velocity = new Vector2(-12, 10);
                            // Returning stops the purchase checks from running on the same click.
                            return;
                        }
                    }
                }
            }
            // Same launch as above for when no ball exists, so the first flag is not consulted.
            if (ballmove == null)
            {
                if (hit.collider.name == "power2")
                {
                    if (PlayerPrefs.GetFloat("couldnum") > 0)
                    {
                        PlayerPrefs.SetFloat("couldnum", PlayerPrefs.GetFloat("couldnum") - 1);
                        couldball1 = Instantiate(couldballpref, player.transform.position, player.transform.rotation);
                        couldball2 = Instantiate(couldballpref, player.transform.position, player.transform.rotation);
                        couldball3 = Instantiate(couldballpref, player.transform.position, player.transform.rotation);
                        couldball4 = Instantiate(couldballpref, player.transform.position, player.transform.rotation);
                        couldball5 = Instantiate(couldballpref, player.transform.position, player.transform.rotation);
                        couldball1.GetComponent<Rigidbody2D>().velocity = new Vector2(12, 10);
                        couldball2.GetComponent<Rigidbody2D>().velocity = new Vector2(6, 10);
                        couldball3.GetComponent<Rigidbody2D>().velocity = new Vector2(1.2f, 10);
                        couldball4.GetComponent<Rigidbody2D>().velocity = new Vector2(-6, 10);
                        couldball5.GetComponent<Rigidbody2D>().velocity = new Vector2(-12, 10);
                        return;
                    }
                }
            }
            if (hit.collider.name == "power2")
            {
                if (PlayerPrefs.GetFloat("couldnum") <= 0 && PlayerPrefs.GetFloat("money") < 10)
                {
                    // The check runs on the values as they stand, so exactly 10 money buys a
                    // charge instead of showing the toast.
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
            }
            if (hit.collider.name == "power2")
            {
                // Example: a count of 0 and money of 25 become a count of 1 and money of 15;
                // firing then needs another click because the launch checks ran earlier in this
                // frame.
                if (PlayerPrefs.GetFloat("couldnum") <= 0 && PlayerPrefs.GetFloat("money") >= 10)
                {
                    PlayerPrefs.SetFloat("couldnum", PlayerPrefs.GetFloat("couldnum") + 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 10);
                }
            }
        }
    }
}
