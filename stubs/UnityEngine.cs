// Stands in for the Unity engine: only the members this project calls.
namespace UnityEngine.Events
{
}

namespace UnityEngine
{
    public record struct Vector3(float x, float y, float z);

    public record struct Quaternion(float x, float y, float z, float w);

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation = new(0, 0, 0, 1);
    }

    public class MonoBehaviour
    {
        public Transform transform = new();
    }

    public class GameObject
    {
        public Transform transform = new();
    }

    public enum KeyCode
    {
        O
    }

    public static class Input
    {
        public static KeyCode? KeyDown;

        public static bool GetKeyDown(KeyCode key) => KeyDown == key;
    }

    public static class Random
    {
        /// <summary>
        /// Max is never returned here, unlike Unity's float Range, which includes max.
        /// </summary>
        public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
    }
}
