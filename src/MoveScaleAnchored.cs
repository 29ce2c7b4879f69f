using UnityEngine;

/// <summary>
/// A MoveTowards that also scales its object to forwardScale on the way forward, and back to its
/// starting scale.
/// </summary>
public class MoveScaleAnchored : MoveTowards
{
    public float forwardScale = 1;
    float startScale;

    protected override void Awake()
    {
        base.Awake();
        startScale = transform.localScale.x;
    }

    protected override void Update()
    {
        base.Update();
        float scale = Mathf.MoveTowards(transform.localScale.x, moveforward ? forwardScale : startScale, speed / 1000 * Time.deltaTime);
        transform.localScale = new Vector3(scale, scale, 1);
    }

    public void GoForward()
    {
        MoveForward();
    }

    public void GoBack()
    {
        MoveBackward();
    }
}
