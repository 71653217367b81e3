// Stand-in for the Unity engine, not Unity itself: the player loop that a host calls, and scene
// loading. The host builds the scene of each build index when it is loaded.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        public const float frameTime = 1f / 60;

        /// <summary>The objects of the loaded scene, in the order they were made.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();

        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static int frame, loaded, pending = -1;
        internal static AsyncOperation loading;
        static Action<int> build;

        /// <summary>Starts the program: time runs from 0 at scale 1, sound is on, and the scene of that
        /// build index is loaded through the host's builder.</summary>
        public static void Boot(Action<int> buildScene, int index)
        {
            build = buildScene;
            Time.time = 0;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            Load(index);
        }

        /// <summary>One frame of 1/60 s: Awake for objects new to the scene, Start before a behaviour's
        /// first Update, the physics step, the input (a click), Update, due invokes and coroutines,
        /// LateUpdate, then the deferred destroys and a pending scene load.</summary>
        public static void Frame(Action input = null)
        {
            frame++;
            Time.deltaTime = frameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            Awake();
            Each(true, m => { if (!m.started) { m.started = true; m.Call("Start"); } });
            if (Time.deltaTime > 0) Physics.Step(Time.deltaTime);
            try { input?.Invoke(); }
            catch (Exception e) { Debug.Log(e); }
            Each(true, m => { if (m.started) m.Call("Update"); });
            Each(false, m => m.routines.ToList().ForEach(r => { if (!r()) m.routines.Remove(r); }));
            Each(true, m => { if (m.started) m.Call("LateUpdate"); });
            foreach (var o in destroyQueue.ToList()) Remove(o);
            destroyQueue.Clear();
            // The progress rises to 0.9 over three frames and stays there a frame before the load.
            if (loading != null && ++loading.frames > 4) pending = loading.index;
            else if (loading != null) loading.progress = Math.Min(0.9f, 0.3f * loading.frames);
            if (pending >= 0) Load(pending);
        }

        static void Awake() => Each(false, m => { if (!m.awoken) { m.awoken = true; m.Call("Awake"); } });

        static void Each(bool enabledOnly, Action<MonoBehaviour> act)
        {
            foreach (var o in objects.ToList())
                foreach (var m in o.components.OfType<MonoBehaviour>().ToList())
                    if (o.activeSelf && !m.destroyed && (m.enabled || !enabledOnly)) act(m);
        }

        static void Remove(Object o)
        {
            o.destroyed = true;
            if (o is Component c) c.gameObject.components.Remove(c);
            if (o is not GameObject g) return;
            g.components.ForEach(k => k.destroyed = true);
            objects.Remove(g);
        }

        /// <summary>Replaces the loaded scene and wakes its objects; static fields survive, the scene's
        /// objects do not.</summary>
        static void Load(int index)
        {
            objects.ToList().ForEach(Remove);
            destroyQueue.Clear();
            Physics.Clear();
            if (loading != null) loading.isDone = true;
            loading = null;
            pending = -1;
            loaded = index;
            build(index);
            Awake();
        }
    }

    public sealed class AsyncOperation
    {
        internal readonly int index;
        internal int frames;
        internal AsyncOperation(int index) => this.index = index;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>The progress rises to 0.9 over a few frames, then the scene replaces the loaded one.</summary>
        public static AsyncOperation LoadSceneAsync(int sceneIndex) => PlayerLoop.loading = new AsyncOperation(sceneIndex);

        public static Scene GetActiveScene() => new Scene { buildIndex = PlayerLoop.loaded };
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Slider : Behaviour
    {
        public float value;
    }
}

namespace UnityEngine.Video
{
    /// <summary>Only so that `using UnityEngine.Video;` compiles; nothing of it is called.</summary>
    public class VideoPlayer : Behaviour { }
}
