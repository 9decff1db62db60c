/*
 * Picks one of answers[0] to answers[8] at start and keeps it active every frame. One change per
 * game is allowed, with the flag shared with RndQst2.
 */
using UnityEngine;
using Random = UnityEngine.Random;

public class Rndadienanswer : MonoBehaviour
{
    // Use this for initialization
    public GameObject[] answers;

    private int randomans;

    private void Start()
    {
        randomans = Random.Range(0, 9);
    }

    // Update is called once per frame
    private void Update()
    {
        answers[randomans].gameObject.SetActive(true);
    }

    public void changeQuistion()
    {
        if (!AllComponentScript.isAddoneChanege)
        {
            answers[randomans].gameObject.SetActive(false);
            AllComponentScript.isAddoneChanege = true;
            // The integer Random.Range excludes its maximum, so indices 0 to 4 move to 5 to 8, and
            // 5 to 8 move to 0 to 3.
            if (randomans <= 4)
            {
                randomans = Random.Range(5, 9);
                answers[randomans].gameObject.SetActive(true);
            }
            else
            {
                randomans = Random.Range(0, 4);
                answers[randomans].gameObject.SetActive(true);
            }
        }
    }
}
