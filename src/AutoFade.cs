/*
 * Fades the screen out to a colour, loads a level and fades back in, using one object made on the
 * first call and kept across level loads. LoadLevel starts the Fade coroutine, which drives
 * m_Alpha and m_Fading. While m_Fading holds, OnGUI tints the whole screen at that alpha.
 */
using UnityEngine;
using System.Collections;

public class AutoFade : MonoBehaviour {
	private static AutoFade m_Instance;
	private Color m_Color;
	private float m_Alpha;
	private bool m_Fading;

	// Fades out to the colour, loads the level, then fades back in; a call made while a fade runs is
	// ignored.
	public static void LoadLevel(int level, float fadeOutTime, float fadeInTime, Color color){
		if(m_Instance == null){
			m_Instance = new GameObject("AutoFade").AddComponent<AutoFade>();
			DontDestroyOnLoad(m_Instance.gameObject);
		}
		if(m_Instance.m_Fading){
			return;
		}
		m_Instance.m_Color = color;
		m_Instance.StartCoroutine(m_Instance.Fade(level, fadeOutTime, fadeInTime));
	}

	/// <summary>
	/// Alpha rises linearly: one second into a two-second fade it is 0.5. The loop's last frame
	/// stops short of 1, so alpha is set to 1 before the load.
	/// </summary>
	IEnumerator Fade(int level, float fadeOutTime, float fadeInTime){
		m_Fading = true;
		float start = Time.time;
		while(Time.time < start + fadeOutTime){
			m_Alpha = (Time.time - start) / fadeOutTime;
			yield return null;
		}
		m_Alpha = 1;
		Application.LoadLevel(level);
		start = Time.time;
		while(Time.time < start + fadeInTime){
			m_Alpha = 1 - (Time.time - start) / fadeInTime;
			yield return null;
		}
		m_Fading = false;
	}

	void OnGUI(){
		if(m_Fading){
			GUI.color = new Color(m_Color.r, m_Color.g, m_Color.b, m_Alpha);
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Texture2D.whiteTexture);
		}
	}
}
