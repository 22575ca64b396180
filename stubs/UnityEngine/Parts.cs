// Stand-in for Unity written for this game, not Unity: animator, sound, camera, input, time and console.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        HashSet<string> triggers = new HashSet<string>();
        public string playedState { get; private set; }
        public IEnumerable<string> setFlags => bools.Where(b => b.Value).Select(b => b.Key).Concat(triggers);

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
        /// <summary>
        /// Triggers stay set until ResetTrigger; Unity also clears a trigger when a transition uses
        /// it.
        /// </summary>
        public void SetTrigger(string name) => triggers.Add(name);
        public void ResetTrigger(string name) => triggers.Remove(name);
        public void Play(string stateName) => playedState = stateName;
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        float level = 1;
        bool paused;
        public float volume { get => level; set => level = Math.Clamp(value, 0f, 1f); }
        /// <summary>
        /// Without Play, a source counts as playing whenever it has a clip and is not paused; Unity
        /// needs the source started.
        /// </summary>
        public bool isPlaying => clip != null && !paused;
        public void Pause() => paused = true;
        public void PlayOneShot(AudioClip clip, float volumeScale = 1f) => Engine.Print($"Sound: {clip?.name} (volume {volumeScale:0.##})");
    }

    public class Camera : Behaviour
    {
        public static Camera main => Engine.activeObjects
            .Where(o => o.tag == "MainCamera")
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        // The screen is 1600 x 900 pixels, 100 to a world unit, centred on the camera.
        public Vector3 ScreenToWorldPoint(Vector3 position) => new Vector3(
            transform.position.x + (position.x - 800) / 100f, transform.position.y + (position.y - 450) / 100f, transform.position.z);
    }

    public enum KeyCode { Escape, UpArrow, Alpha1 }

    public static class Input
    {
        internal static float horizontal;
        internal static HashSet<string> pressed = new HashSet<string>();
        public static Vector3 mousePosition { get; internal set; }
        public static float GetAxisRaw(string axisName) => axisName == "Horizontal" ? horizontal : 0;
        public static bool GetButtonDown(string buttonName) => pressed.Contains(buttonName);
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key.ToString());
    }

    public static class Time
    {
        public static float timeScale = 1f;
        /// <summary>
        /// This is a fixed 0.02 s step scaled by timeScale, whereas Unity's deltaTime is the real
        /// frame time.
        /// </summary>
        public static float deltaTime => 0.02f * timeScale;
        public static float fixedDeltaTime => 0.02f;
        public static float time => (float)Engine.time;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Log(message?.ToString() ?? "Null");
    }

    public static class Application
    {
        public static void Quit()
        {
            Engine.quit = true;
            Engine.Print("Application.Quit");
        }
    }

    public static class Gizmos
    {
        // Unity sends OnDrawGizmos only in its editor; there is nothing to draw here.
        public static void DrawLine(Vector3 from, Vector3 to) { }
    }
}
