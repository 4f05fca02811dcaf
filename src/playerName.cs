/*
 * Shows the saved player name on this object's TextMesh once, when the component wakes.
 */
using UnityEngine;

public class playerName : MonoBehaviour {
    
    public TextMesh playerNameText;
    string playerNameString;

	void Awake () {
       
        // Replaces any Inspector-assigned TextMesh with the one on this GameObject.
        playerNameText = GetComponent<TextMesh>();
        playerNameString = PlayerPrefs.GetString("playerName");

        playerNameText.text = playerNameString;
	}

    // Update is called once per frame
    void Update()
    {

    }

}
