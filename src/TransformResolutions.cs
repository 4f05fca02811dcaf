/*
 * Moves the object horizontally at start based on the screen's width-to-height ratio. FindingRatio
 * must run before Reposition, because Reposition reads the stored ratio.
 */
using System;
using UnityEngine;

[Serializable]
public class TransformResolutions : MonoBehaviour
{
    private float theRatio;
    private float x;
    private float y;
    public float offset;
    public float marginFactor;

    public virtual void Start()
    {
        FindingRatio();
        Reposition();
    }

    public virtual void FindingRatio()
    {
        x = Screen.width;
        y = Screen.height;
        theRatio = x / y;
    }

    public virtual void Reposition()
    {
        Vector3 position = gameObject.transform.position;
        // Example: 1920x1080 gives a ratio of about 1.78, so an offset of 2 and a factor of 3 put
        // x near 0.67.
        position.x = (offset - theRatio) * marginFactor;
        gameObject.transform.position = position;
    }

    public virtual void Main()
    {
    }
}
