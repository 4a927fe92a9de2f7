// Stand-in for the Unity engine (no registry serves it): the built-in components, physics and
// raycasts, only the members the game and the example call.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
    }

    // a box of size x |localScale| around the object's position
    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);
        public bool isTrigger;
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        // mass 1, applied over one physics step
        public void AddForce(Vector2 force)
        {
            velocity.x += force.x * Engine.step;
            velocity.y += force.y * Engine.step;
        }
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class AudioSource : Behaviour
    {
        public void Play() { Engine.Print("sound " + name); }
    }

    // screen coordinates are world coordinates
    public class Camera : Behaviour
    {
        public static Camera main = new Camera();

        public Ray ScreenPointToRay(Vector3 position) { return new Ray(new Vector3(position.x, position.y, -10), new Vector3(0, 0, 1)); }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);

        // the enabled active collider under the ray with the lowest z, or a hit with a null collider
        public static RaycastHit2D GetRayIntersection(Ray ray, float distance)
        {
            return new RaycastHit2D { collider = Engine.Colliders().Where(c => Engine.Overlap(c, ray.origin, new Vector2())).OrderBy(c => c.transform.position.z).FirstOrDefault() };
        }
    }
}
