/*
 * When butt is called, stores the input field's text under the name key and shows it back from
 * PlayerPrefs in newText. The reset method only logs the stored value.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewBehaviourScript : MonoBehaviour {
    public InputField ifeld;
    public Text newText;
    private string myName;

    // Use this for initialization
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
    }

    public void butt()
    {
        myName = ifeld.text;
        PlayerPrefs.SetString("name", myName);
        newText.text = PlayerPrefs.GetString("name");
        newText.gameObject.SetActive(true);
    }

    public void reset()
    {
        Debug.Log(PlayerPrefs.GetString("name"));
    }
}
