/*
 * Hides two wrong-answer objects when the fifty-fifty button is pressed. This happens only while
 * no audience or phone panel is open, and once per game through the shared static flag.
 */
using UnityEngine;

public class fiftyfifty : MonoBehaviour {
    // Use this for initialization
    public GameObject[] WrongAnswers;

    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
    }

    public void Wrongans()
    {
        if (!AllComponentScript.addonsruning && !AllComponentScript.Isfiftyfiftyused) {
            WrongAnswers[0].gameObject.SetActive(false);
            WrongAnswers[1].gameObject.SetActive(false);
            AllComponentScript.Isfiftyfiftyused = true;
        }
    }
}
