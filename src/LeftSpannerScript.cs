using UnityEngine;

// the right spanner's twin: it spawns blades by the same rule, at its own x
[System.Serializable]
public class LeftSpannerScript : RightSpannerScript
{
}
