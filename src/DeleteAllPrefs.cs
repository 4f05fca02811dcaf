/*
 * Wipes all saved PlayerPrefs data once, when the component's Start runs.
 */
using System;
using UnityEngine;

[Serializable]
public class DeleteAllPrefs : MonoBehaviour
{
    public string Attention;

    public DeleteAllPrefs() { Attention = string.Empty; }

    public virtual void Start()
    {
        PlayerPrefs.DeleteAll();
    }

    public virtual void Main()
    {
    }
}
