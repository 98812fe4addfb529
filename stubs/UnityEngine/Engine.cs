/*
 * Stand-in for the Unity engine: its small types, particle hits, and the frames, messages and
 * scene that the host (the example) drives.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public enum RuntimePlatform
    {
        Android,
        LinuxPlayer
    }

    public static class Application
    {
        // Set by the host.
        public static RuntimePlatform platform { get; set; }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class ScriptableObject : Object
    {
    }

    public class Texture2D : Object
    {
    }

    public class TextAreaAttribute : Attribute
    {
    }

    public class HideInInspector : Attribute
    {
    }

    public struct ParticleCollisionEvent
    {
        public Component colliderComponent { get; internal set; }
    }

    public class ParticleSystem : Component
    {
        readonly List<ParticleCollisionEvent> hits = new List<ParticleCollisionEvent>();

        public bool isPlaying { get; private set; } = true;

        public void Stop()
        {
            isPlaying = false;
        }

        public int GetCollisionEvents(GameObject other, List<ParticleCollisionEvent> collisionEvents)
        {
            collisionEvents.Clear();
            collisionEvents.AddRange(hits.Where(hit => hit.colliderComponent.gameObject == other));
            return collisionEvents.Count;
        }

        // For the host: this system's particles hit target.
        public void Hit(GameObject target)
        {
            hits.Add(new ParticleCollisionEvent { colliderComponent = target.transform });
            gameObject.Send("OnParticleCollision", target);
            hits.Clear();
        }
    }

    // For the host: runs frames in game time, sends messages to every object and holds the scene.
    public static class EngineHost
    {
        const float FrameTime = 0.02f;
        static float time;
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float resumeAt)> coroutines = new List<(MonoBehaviour, IEnumerator, float)>();

        public static IReadOnlyList<GameObject> Objects
        {
            get { return GameObject.scene; }
        }

        public static void Broadcast(string message, params object[] args)
        {
            GameObject.scene.ToList().ForEach(o => o.Send(message, args));
        }

        // Runs frames until seconds of game time have passed; Run(0) runs one frame.
        public static void Run(float seconds)
        {
            float end = time + seconds;
            do
            {
                time = Math.Min(time + FrameTime, end);
                List<MonoBehaviour> active = GameObject.scene.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
                foreach (MonoBehaviour behaviour in active.Where(b => !b.started))
                {
                    behaviour.started = true;
                    StartCoroutine(behaviour, behaviour.Send("Start") as IEnumerator);
                }
                active.ForEach(behaviour => behaviour.Send("Update"));
                foreach (var coroutine in coroutines.Where(c => c.resumeAt <= time).ToList())
                {
                    coroutines.Remove(coroutine);
                    StartCoroutine(coroutine.owner, coroutine.routine);
                }
            } while (time < end);
        }

        static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (owner && routine != null && routine.MoveNext())
            {
                coroutines.Add((owner, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
            }
        }

        public static void Clear()
        {
            GameObject.scene.ToList().ForEach(Object.Destroy);
            coroutines.Clear();
            time = 0;
        }
    }
}

namespace UnityEngine.Serialization
{
    public class FormerlySerializedAsAttribute : Attribute
    {
    }
}
