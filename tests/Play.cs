using UnityEngine;
using Xunit;

// the engine is static, so tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// drives a scene as a player would, through the example's builders
static class Play
{
    public static void Load(string scene)
    {
        Scenes.Register();
        Billing.paid = false;
        Engine.Load(scene);
        Engine.log.Clear();
    }

    public static void Tap(string name) { Engine.Tap(GameObject.Find(name)); }

    public static T Get<T>(string name) where T : Component { return (T)GameObject.Find(name).GetComponent(typeof(T)); }

    public static string Text(string name) { return Get<TextMesh>(name).text; }
}
