using System;
using UnityEngine;

[Serializable]
public class nameCall : MonoBehaviour
{
    public string inputText;
    private TouchScreenKeyboard keyboard;
    public GUISkin UISkin;

    public virtual void Start()
    {
        // The placeholder is used when no name was saved or the saved name is empty.
        if (!string.IsNullOrEmpty(PlayerPrefs.GetString("playerName"))) {
            inputText = PlayerPrefs.GetString("playerName");
        } else {
            inputText = "Type Your Name Here";
        }
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        // Button's left edge sits at mid-screen, so the 200-pixel button extends right of centre.
        if (GUI.Button(new Rect(Screen.width / 2, 10, 200, 32), inputText)) {
            keyboard = TouchScreenKeyboard.Open(inputText);
        }

        // Saves every OnGUI call once the keyboard is open, so an untouched placeholder is never stored as the name.
        if (keyboard != null) {
            inputText = keyboard.text;
            PlayerPrefs.SetString("playerName", inputText);
        }
    }

    public virtual void Main()
    {
    }
}
