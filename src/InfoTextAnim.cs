using UnityEngine;

/// <summary>
/// A scaling window whose content can be swapped with a quick close and open again.
/// </summary>
public class InfoTextAnim : xyScaleAnim
{
    bool reopen;

    protected override void Update()
    {
        base.Update();
        if (reopen && transform.localScale.x == 0)
        {
            reopen = false;
            GoForward();
        }
    }

    public void GoBackForward()
    {
        GoBack();
        reopen = true;
    }
}
