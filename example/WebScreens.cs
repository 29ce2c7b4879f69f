// Scenes 4 and 5, the e-shop and the mail screen.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static void BuildScene4()
    {
        Make("AllItems").AddComponent<AllItems>();
        ExitButtons("MainLoad");
    }

    static void BuildScene5()
    {
        Make("AllItems").AddComponent<AllItems>();
        ExitButtons("MainLoad");
    }
}
