// Stand-in for Unity written for this game, not Unity: UI text and rectangles, drop events, UnityEvent
// and scene loading.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public class RectTransform : Component
    {
        public Vector2 anchoredPosition, sizeDelta = new Vector2(100, 100);

        // Anchored positions are pixels from the screen centre.
        internal bool Holds(Vector3 screen) => System.Math.Abs(screen.x - 800 - anchoredPosition.x) <= sizeDelta.x / 2
            && System.Math.Abs(screen.y - 450 - anchoredPosition.y) <= sizeDelta.y / 2;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.EventSystems
{
    public interface IDropHandler
    {
        void OnDrop(PointerEventData eventData);
    }

    public class PointerEventData
    {
        public GameObject pointerDrag;
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction call) => calls.Add(call);
        public void Invoke() { foreach (var c in calls.ToArray()) c(); }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => calls.Add(call);
        public void Invoke(T0 arg0) { foreach (var c in calls.ToArray()) c(arg0); }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex >= 0 && sceneBuildIndex < Engine.buildList.Count) Engine.pendingScene = sceneBuildIndex;
            else Engine.Print($"Scene with build index {sceneBuildIndex} couldn't be loaded: it is not in the build list.");
        }

        // Scene names match whatever their case.
        public static void LoadScene(string sceneName)
        {
            int i = Engine.buildList.FindIndex(s => string.Equals(s.name, sceneName, System.StringComparison.OrdinalIgnoreCase));
            if (i >= 0) Engine.pendingScene = i;
            else Engine.Print($"Scene '{sceneName}' couldn't be loaded: it is not in the build list.");
        }
    }
}
