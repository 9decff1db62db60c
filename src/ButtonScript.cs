using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Goes on each answer button; the Inspector wires the button to Right_Answer or Wrong_Answer.
/// </summary>
public class ButtonScript : MonoBehaviour {
    // True while this button's right-answer flash runs, so a second click during it does nothing.
    private bool IsFlashing;

    // Use this for initialization
    private void Start() {
        AllComponentScript.buttonClick = false;
    }

    // Update is called once per frame
    private void Update() {
    }

    public void Right_Answer() {
        if (AllComponentScript.buttonClick && !IsFlashing) {
            // Runs only after the question button has fired, which sets buttonClick and the step
            // won; buttonClick is cleared when this flash ends.
            IsFlashing = true;
            StartCoroutine("RightAnswer");
            AllComponentScript.RightAnsSound.Play();
            AllComponentScript.ScorePanelEarning();
        }
    }

    public void Wrong_Answer() {
        if (!AllComponentScript.buttonClick) {
            StartCoroutine("WrongAnswer");
            // Never cleared after a wrong answer, so no more answers register until the scene
            // reloads.
            AllComponentScript.buttonClick = true;
            AllComponentScript.CountDownSound.Stop();
            AllComponentScript.WrongAnsSound.Play();
            AllComponentScript.WrongAnsers();
            AllComponentScript.ScorePanelEarning();
        }
    }

    private IEnumerator WrongAnswer() {
        gameObject.GetComponent<Image>().color = Color.red;
        yield return new WaitForSeconds(0.3f);
        // Color components run from 0 to 1, but alpha 0 makes this fully transparent anyway, which
        // gives the blink.
        gameObject.GetComponent<Image>().color = new Color(255.0f, 255.0f, 255.0f, 0.0f);
        yield return new WaitForSeconds(0.3f);
        gameObject.GetComponent<Image>().color = Color.red;
        yield return new WaitForSeconds(0.3f);
        gameObject.GetComponent<Image>().color = new Color(255.0f, 255.0f, 255.0f, 0.0f);
        yield return new WaitForSeconds(0.3f);
        gameObject.GetComponent<Image>().color = Color.red;
        yield return new WaitForSeconds(0.3f);
    }

    private IEnumerator RightAnswer() {
        gameObject.GetComponent<Image>().color = Color.green;
        yield return new WaitForSeconds(0.3f);
        gameObject.GetComponent<Image>().color = new Color(255.0f, 255.0f, 255.0f, 0.0f);
        yield return new WaitForSeconds(0.3f);
        gameObject.GetComponent<Image>().color = Color.green;
        yield return new WaitForSeconds(0.3f);
        gameObject.GetComponent<Image>().color = new Color(255.0f, 255.0f, 255.0f, 0.0f);
        yield return new WaitForSeconds(0.3f);
        gameObject.GetComponent<Image>().color = Color.green;
        AllComponentScript.buttonClick = false;
        IsFlashing = false;
    }
}
