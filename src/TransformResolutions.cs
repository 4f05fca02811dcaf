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
        // Must run before Reposition, which reads theRatio; otherwise the ratio is still zero.
        FindingRatio();
        Reposition();
    }

    public virtual void FindingRatio()
    {
        x = Screen.width + 0f;
        y = Screen.height + 0f;
        theRatio = x / y;
    }

    public virtual void Reposition()
    {
        // Only x is replaced; y and z keep their scene values. Example: offset 2, 16:9 screen
        // (ratio 1.78), marginFactor 5 gives x = 1.1.
        float a = (offset - theRatio) * marginFactor;
        Vector3 b = gameObject.transform.position;
        b.x = a;
        gameObject.transform.position = b;
    }

    public virtual void Main()
    {
    }
}
