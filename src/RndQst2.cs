/*
 * At start, picks one of ans[0] to ans[3] and keeps it active every frame. The first
 * changeQuistion call in a game, shared with Rndadienanswer through isAddoneChanege, hides that
 * element and switches to another.
 */
using UnityEngine;
using Random = UnityEngine.Random;

public class RndQst2 : MonoBehaviour {
    // Use this for initialization
    public GameObject[] ans;

    private int rndmans;

    private void Start()
    {
        rndmans = Random.Range(0, 4);
    }

    // Update is called once per frame
    private void Update()
    {
        ans[rndmans].gameObject.SetActive(true);
    }

    public void changeQuistion()
    {
        if (!AllComponentScript.isAddoneChanege)
        {
            ans[rndmans].gameObject.SetActive(false);
            AllComponentScript.isAddoneChanege = true;

            // The integer Random.Range excludes its maximum, so indices 0 to 2 switch to 3, and
            // index 3 switches to 0 or 1.
            if (rndmans <= 2)
            {
                rndmans = Random.Range(3, 4);
                ans[rndmans].gameObject.SetActive(true);
            }
            else
            {
                rndmans = Random.Range(0, 2);
                ans[rndmans].gameObject.SetActive(true);
            }
        }
    }
}
