// Scene 2, the benchmark contest.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static void BuildScene2()
    {
        Make("AllItems").AddComponent<AllItems>();
        ExitButtons("MainLoad");
    }
}
