using UnityEngine;

/// <summary>
/// Moves its object to forwardPosition and scales it to forwardScale, or back to where it started,
/// in Update.
/// </summary>
public class MoveScaleAnchored : MonoBehaviour
{
    public Vector2 forwardPosition;
    public float forwardScale = 1;
    public float speed = 4000;
    bool forward;
    Vector2 startPosition;
    float startScale;
    RectTransform rect;

    void Awake()
    {
        rect = GetComponent<RectTransform>();
        startPosition = rect.anchoredPosition;
        startScale = rect.localScale.x;
    }

    void Update()
    {
        rect.anchoredPosition = Vector2.MoveTowards(rect.anchoredPosition, forward ? forwardPosition : startPosition, speed * Time.deltaTime);
        float scale = Mathf.MoveTowards(rect.localScale.x, forward ? forwardScale : startScale, speed / 1000 * Time.deltaTime);
        rect.localScale = new Vector3(scale, scale, 1);
    }

    public void GoForward()
    {
        forward = true;
    }

    public void GoBack()
    {
        forward = false;
    }
}
