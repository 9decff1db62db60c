/*
 * Shows the first logo for 5 seconds, then swaps to the second logo with the intro sound. After
 * 3.8 more seconds, about 8.8 seconds in all, it loads the MainMenu scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Intro : MonoBehaviour {
    public GameObject logo;
    public GameObject KbcLogo;
    public AudioSource kbcIntroSound;

    // Use this for initialization
    private void Start() {
        StartCoroutine("IntroShow");
    }

    // Update is called once per frame
    private void Update() {
    }

    private IEnumerator IntroShow() {
        logo.gameObject.SetActive(true);
        yield return new WaitForSeconds(5f);
        logo.gameObject.SetActive(false);
        KbcLogo.gameObject.SetActive(true);
        kbcIntroSound.Play();
        yield return new WaitForSeconds(3.8f);
        SceneManager.LoadScene("MainMenu");
    }
}
