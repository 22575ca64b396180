// Stand-in for Unity written for this game, not Unity: the player loop that the start drives. It keeps
// the scene's objects, loads scenes from the build list, runs frames, physics, mouse and coroutines,
// and prints what Unity's console would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<(string name, Action build)> buildList = new List<(string, Action)>();
        public static TextWriter output = Console.Out;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>(), overlapping = new HashSet<(Collider2D, Collider2D)>();
        static readonly HashSet<GameObject> inView = new HashSet<GameObject>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static readonly Dictionary<string, int> logCounts = new Dictionary<string, int>();
        static readonly List<string> logOrder = new List<string>();
        internal static int? pendingScene;
        internal static bool building, quit;
        internal static double time;
        static int frameCount;
        static bool mouseHeld, wasHeld;
        static GameObject mouseTarget;
        static RectTransform uiPressed;

        public static int sceneIndex { get; private set; } = -1;
        public static string sceneName => sceneIndex >= 0 ? buildList[sceneIndex].name : "";
        public static bool hasQuit => quit;
        public static IEnumerable<GameObject> sceneObjects => objects.Where(o => !o.destroyed).ToList();
        internal static List<GameObject> activeObjects => objects.Where(o => !o.destroyed && o.activeInHierarchy).ToList();

        // What the player does in the next frame: the Horizontal axis, the buttons and keys pressed, the mouse.
        public static void SetInput(float horizontal, IEnumerable<string> pressed, Vector2 mousePosition, bool mouseButtonHeld)
        {
            Input.horizontal = horizontal;
            Input.pressed = new HashSet<string>(pressed);
            Input.mousePosition = mousePosition;
            mouseHeld = mouseButtonHeld;
        }

        // A fresh start, as when Unity enters play mode: no objects, time 0, scripts' static fields at their defaults.
        public static void Reset()
        {
            foreach (var o in objects) o.destroyed = true;
            objects.Clear(); destroyQueue.Clear(); coroutines.Clear(); touching.Clear(); overlapping.Clear(); inView.Clear();
            pendingScene = null; sceneIndex = -1; quit = false; time = 0; frameCount = 0; Time.timeScale = 1;
            SetInput(0, new string[0], Vector2.zero, false);
            wasHeld = false;
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies().Where(a => a.GetReferencedAssemblies().Any(n => n.Name == "UnityEngine")))
                foreach (var t in a.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour))))
                    foreach (var f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
                        f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
        }

        // Takes a built object out of the scene, to be copied by Instantiate.
        public static GameObject Prefab(GameObject go)
        {
            foreach (var t in Family(go.transform)) { t.gameObject.prefab = true; objects.Remove(t.gameObject); }
            return go;
        }

        public static void Frame()
        {
            if (pendingScene is int next) LoadNow(next);
            foreach (var m in Behaviours().Where(m => !m.awoken)) Awake(m);
            foreach (var m in Behaviours().Where(m => !m.started && m.enabled)) { m.started = true; Call(m, "Start"); }
            // Exactly one FixedUpdate and one physics step run per frame here, while Unity runs as
            // many fixed steps as elapsed time needs, which may be none or several.
            if (Time.timeScale > 0) { Send("FixedUpdate"); Step(); }
            Mouse();
            Send("Update");
            foreach (var c in coroutines.ToList())
                if (!c.owner) coroutines.Remove(c);
                else if (c.frame < frameCount && time >= c.resumeAt - 1e-6 && !Advance(c)) coroutines.Remove(c);
            Send("LateUpdate");
            Visibility();
            foreach (var o in destroyQueue.ToList()) DestroyNow(o);
            destroyQueue.Clear();
            time += Time.deltaTime;
            frameCount++;
            Input.pressed.Clear();
        }

        static void LoadNow(int index)
        {
            pendingScene = null;
            foreach (var o in objects.Where(o => o.transform.parent == null && !o.keptOnLoad).ToList()) DestroyNow(o);
            inView.Clear();
            mouseTarget = null; uiPressed = null;
            building = true;
            try { buildList[index].build(); }
            finally { building = false; }
            sceneIndex = index;
            Print($"Loaded scene {index} {sceneName}");
        }

        static IEnumerable<MonoBehaviour> Behaviours() => activeObjects
            .SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(m => !m.destroyed).ToList();

        internal static void Awake(MonoBehaviour m)
        {
            m.awoken = true;
            Call(m, "Awake");
        }

        static void Send(string message)
        {
            foreach (var m in Behaviours().Where(m => m.enabled && m.started)) Call(m, message);
        }

        static void SendTo(GameObject go, string message, params object[] args)
        {
            if (!go || !go.activeInHierarchy) return;
            foreach (var m in go.components.OfType<MonoBehaviour>().ToList()) Call(m, message, args);
        }

        // Calls a script's method by name, private ones too; an exception is printed and the game goes on.
        public static void Call(MonoBehaviour target, string method, params object[] args)
        {
            var key = (target.GetType(), method, args.Length);
            if (!methods.TryGetValue(key, out var info))
            {
                for (Type t = key.Item1; info == null && t != null; t = t.BaseType)
                    info = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(mi => mi.Name == method && mi.GetParameters().Length == args.Length);
                methods[key] = info;
            }
            try { info?.Invoke(target, args); }
            catch (TargetInvocationException e) { LogException(e.InnerException, $"{key.Item1.Name}.{method}"); }
        }

        static void LogException(Exception e, string where) => Log($"{e.GetType().Name}: {e.Message} ({where})");

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner, routine = routine };
            if (Advance(c)) coroutines.Add(c);
            return c;
        }

        static bool Advance(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext()) return false;
            }
            catch (Exception e)
            {
                LogException(e, c.owner.GetType().Name + " coroutine");
                return false;
            }
            c.resumeAt = time + (c.routine.Current is WaitForSeconds w ? w.seconds : 0);
            c.frame = frameCount;
            return true;
        }

        internal static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            bool wasBuilding = building;
            building = true;
            GameObject copy = Clone(source, null, map);
            building = wasBuilding;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
                CopyFields((Component)pair.Key, (Component)pair.Value, map);
            if (!wasBuilding)
                foreach (var m in map.Values.OfType<MonoBehaviour>().Where(m => m.gameObject.activeInHierarchy).ToList()) Awake(m);
            return (T)map[original];
        }

        static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(parent == null ? source.name + "(Clone)" : source.name) { tag = source.tag, layer = source.layer, activeSelf = source.activeSelf };
            map[source] = go;
            map[source.transform] = go.transform;
            go.transform.SetParent(parent, false);
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            go.transform.localScale = source.transform.localScale;
            foreach (var c in source.components.Where(c => !(c is Transform))) map[c] = go.AddComponent(c.GetType());
            foreach (var child in source.transform.children) Clone(child.gameObject, go.transform, map);
            return go;
        }

        // Copies what Unity serializes: a script's public and [SerializeField] fields, an engine part's whole state.
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            bool enginePart = from.GetType().Assembly == typeof(Engine).Assembly;
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (enginePart || f.IsPublic || f.IsDefined(typeof(SerializeField)))
                        f.SetValue(to, CopyValue(f.GetValue(from), map));
            if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
        }

        static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out var inCopy) ? inCopy : o;
            if (value is Array a)
            {
                var copy = (Array)a.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(CopyValue(copy.GetValue(i), map), i);
                return copy;
            }
            if (value is IEnumerable && value.GetType().IsGenericType) return Activator.CreateInstance(value.GetType(), value);
            return value;
        }

        static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject go)
            {
                foreach (var child in go.transform.children.ToList()) DestroyNow(child.gameObject);
                go.transform.parent?.children.Remove(go.transform);
                foreach (var c in go.components) c.destroyed = true;
                go.destroyed = true;
                objects.Remove(go);
            }
            else if (o is Component c && !(c is Transform))
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else if (!(o is Component)) o.destroyed = true;
        }

        static IEnumerable<Transform> Family(Transform t) => new[] { t }.Concat(t.children.SelectMany(Family));

        static bool Related(Collider2D a, Collider2D b)
        {
            for (Transform t = a.transform; t != null; t = t.parent) if (t == b.transform) return true;
            for (Transform t = b.transform; t != null; t = t.parent) if (t == a.transform) return true;
            return false;
        }

        internal static List<Collider2D> Colliders() => activeObjects
            .SelectMany(o => o.components.OfType<Collider2D>()).Where(c => c.enabled && !c.destroyed).ToList();

        // One physics step: bodies fall and move, sink-ins are set back on top or under, then contacts are sent.
        static void Step()
        {
            float dt = Time.fixedDeltaTime;
            var colliders = Colliders();
            var bodies = activeObjects.Select(o => o.GetComponent<Rigidbody2D>()).Where(rb => rb != null).ToList();
            foreach (var rb in bodies)
            {
                rb.velocity += new Vector2(0, -9.81f * rb.gravityScale * dt);
                rb.transform.position += (Vector3)(rb.velocity * dt);
                foreach (var c in colliders.Where(c => !c.isTrigger && c.attachedRigidbody == rb))
                    foreach (var s in colliders.Where(s => !s.isTrigger && s.attachedRigidbody == null && !Related(c, s) && c.Meets(s, -0.001f)))
                    {
                        // Unlike Unity's 2D physics, which pushes bodies apart along the contact
                        // normal, a body sinking into a static collider is moved only vertically.
                        // It goes onto the top if its center is at or above the collider's center,
                        // else under it: a body spanning y -0.1 to 1.1 on a floor spanning -1 to 0
                        // moves up 0.1 and loses its vertical speed.
                        float dy = c.min.y + c.max.y >= s.min.y + s.max.y ? s.max.y - c.min.y : s.min.y - c.max.y;
                        rb.transform.position += new Vector3(0, dy);
                        rb.velocity = new Vector2(rb.velocity.x, 0);
                    }
            }

            var nowTouching = new HashSet<(Collider2D, Collider2D)>();
            var nowOverlapping = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    Rigidbody2D ra = a.attachedRigidbody, rb = b.attachedRigidbody;
                    if ((ra == null && rb == null) || ra == rb || Related(a, b)) continue;
                    if (a.isTrigger || b.isTrigger) { if (a.Meets(b, 0)) nowOverlapping.Add((a, b)); }
                    else if (a.Meets(b, 0.01f)) nowTouching.Add((a, b));
                }
            // Triggers get only enter messages, and collisions only enter and exit; Unity also
            // sends OnTriggerExit2D and the Stay messages, which never come here.
            foreach (var (a, b) in nowOverlapping.Except(overlapping).ToList())
            {
                SendTo(a.gameObject, "OnTriggerEnter2D", b);
                SendTo(b.gameObject, "OnTriggerEnter2D", a);
            }
            foreach (var (a, b) in nowTouching.Except(touching).ToList())
            {
                SendTo(a.gameObject, "OnCollisionEnter2D", new Collision2D { collider = b });
                SendTo(b.gameObject, "OnCollisionEnter2D", new Collision2D { collider = a });
            }
            foreach (var (a, b) in touching.Except(nowTouching).Where(p => p.Item1 && p.Item2).ToList())
            {
                SendTo(a.gameObject, "OnCollisionExit2D", new Collision2D { collider = b });
                SendTo(b.gameObject, "OnCollisionExit2D", new Collision2D { collider = a });
            }
            touching = nowTouching;
            overlapping = nowOverlapping;
        }

        static void Mouse()
        {
            Vector3 screen = Input.mousePosition;
            var ui = activeObjects.Select(o => o.GetComponent<RectTransform>()).Where(r => r != null && r.Holds(screen)).ToList();
            if (mouseHeld && !wasHeld)
            {
                Camera cam = Camera.main;
                // The pressed object is the last enabled collider in list order that holds the
                // point, not one picked by a raycast as in Unity.
                mouseTarget = cam ? Colliders().LastOrDefault(c => c.Holds(cam.ScreenToWorldPoint(screen)))?.gameObject : null;
                uiPressed = ui.LastOrDefault();
                if (mouseTarget) SendTo(mouseTarget, "OnMouseDown");
            }
            if (mouseHeld && mouseTarget) SendTo(mouseTarget, "OnMouseDrag");
            if (!mouseHeld && wasHeld)
            {
                if (mouseTarget) SendTo(mouseTarget, "OnMouseUp");
                var target = ui.LastOrDefault(r => r != uiPressed && r.GetComponent<IDropHandler>() != null);
                if (uiPressed && target)
                    foreach (var h in target.gameObject.components.OfType<IDropHandler>().ToList())
                        try { h.OnDrop(new PointerEventData { pointerDrag = uiPressed.gameObject }); }
                        catch (Exception e) { LogException(e, h.GetType().Name + ".OnDrop"); }
                mouseTarget = null;
                uiPressed = null;
            }
            wasHeld = mouseHeld;
        }

        // OnBecameVisible goes to an object when its position comes into the main camera's 16 x 9 view.
        static void Visibility()
        {
            Camera cam = Camera.main;
            if (!cam) return;
            foreach (var go in activeObjects)
            {
                Vector3 d = go.transform.position - cam.transform.position;
                // Unity sends OnBecameVisible only to objects with a Renderer, judged by its
                // bounds. Here any active object counts by its position alone, within 8 across and
                // 4.5 up or down from the camera, and OnBecameInvisible is never sent.
                bool inside = Math.Abs(d.x) <= 8 && Math.Abs(d.y) <= 4.5f;
                if (inside && inView.Add(go)) SendTo(go, "OnBecameVisible");
                else if (!inside) inView.Remove(go);
            }
        }

        // Console lines; a run of the same message prints once with its count, as Unity's console collapses it.
        internal static void Log(string message)
        {
            if (!logCounts.ContainsKey(message)) { logOrder.Add(message); logCounts[message] = 0; }
            logCounts[message]++;
        }

        public static void FlushLog()
        {
            foreach (var m in logOrder) output.WriteLine(logCounts[m] > 1 ? $"{m} (x{logCounts[m]})" : m);
            logOrder.Clear();
            logCounts.Clear();
        }

        public static void Print(string line)
        {
            FlushLog();
            output.WriteLine(line);
        }
    }
}
