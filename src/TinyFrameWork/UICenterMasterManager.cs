/*
 * Keeps one window per WindowID, building it from a Resources layout on its first show and placing
 * it under one of three roots chosen by the window's type. Awake must run before any other call,
 * because it publishes Instance and creates the roots that GetOrCreate parents windows under.
 * Show, hide and hide-all go through the windows map and leave the actual activation to each
 * window's own ShowWindow and HideWindow overrides. CloseWindow is the only path that removes an
 * entry and destroys its object, so a later show of that id loads the layout again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TinyFrameWork
{
    /// <summary>
    /// Creates each window from its shell layout (UI/Windows/ and the name after WindowID_PPocket_)
    /// on its first show, under the root of its window type, and shows and hides windows through
    /// their own overrides.
    /// </summary>
    public class UICenterMasterManager : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake, so it stays null until this component has woken, and a second manager's
        /// Awake replaces it.
        /// </summary>
        public static UICenterMasterManager Instance { get; private set; }

        /// <summary>
        /// Cache of created windows. An entry can still point to a destroyed window, which Unity's
        /// overloaded null comparison reports as null, so every lookup below also checks for null.
        /// </summary>
        private readonly Dictionary<WindowID, UIBaseWindow> windows = new Dictionary<WindowID, UIBaseWindow>();
        private Transform UINormalWindowRoot;

        public Transform UIFixedWidowRoot { get; private set; }
        public Transform UIPopUpWindowRoot { get; private set; }

        void Awake()
        {
            Instance = this;
            UINormalWindowRoot = AddRoot("UINormalWindowRoot");
            UIFixedWidowRoot = AddRoot("UIFixedWidowRoot");
            UIPopUpWindowRoot = AddRoot("UIPopUpWindowRoot");
        }

        private Transform AddRoot(string rootName)
        {
            Transform root = new GameObject(rootName).transform;
            root.parent = transform;
            return root;
        }

        private UIBaseWindow GetOrCreate(WindowID id)
        {
            UIBaseWindow window;
            if (windows.TryGetValue(id, out window) && window != null)
            {
                return window;
            }
            // For example, WindowID_PPocket_GameSetting becomes GameSetting, so the layout loaded
            // is UI/Windows/GameSetting and the clone is renamed to match.
            string shellName = id.ToString().Replace("WindowID_PPocket_", "");
            GameObject shell = Resources.Load("UI/Windows/" + shellName) as GameObject;
            if (shell == null)
            {
                throw new ArgumentException("no window layout for " + id);
            }
            GameObject go = Instantiate(shell);
            go.name = shellName;
            window = go.GetComponent<UIBaseWindow>();
            // Fixed and PopUp windows each get their own root, and any other type, including
            // Normal, goes under UINormalWindowRoot. The type is read from the window's windowData
            // as the component holds it after instantiation.
            Transform root = window.WindowType == UIWindowType.PopUp ? UIPopUpWindowRoot
                : window.WindowType == UIWindowType.Fixed ? UIFixedWidowRoot : UINormalWindowRoot;
            go.transform.parent = root;
            // Setting parent keeps the world transform, so local position and scale are reset to
            // sit the window exactly on its root.
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
            windows[id] = window;
            return window;
        }

        public void ShowWindow(WindowID id, ShowWindowData data = null)
        {
            // Throws ArgumentException on first use if the layout is missing. Only the context
            // payload is passed on, and a null ShowWindowData gives the window a null context.
            GetOrCreate(id).ShowWindow(data == null ? null : data.contextData);
        }

        public void HideWindow(WindowID id, Action onComplete = null)
        {
            UIBaseWindow window;
            // onComplete runs at once when the window was never created, was destroyed or is
            // already inactive, so the caller's continuation runs whether or not a hide happened.
            if (windows.TryGetValue(id, out window) && window != null && window.gameObject.activeSelf)
            {
                window.HideWindow(onComplete);
            }
            else if (onComplete != null)
            {
                onComplete();
            }
        }

        public void HideAllWindow()
        {
            // Iterates a copy, so the map may change while windows are hiding without breaking the
            // loop.
            foreach (var window in new List<UIBaseWindow>(windows.Values))
            {
                if (window != null && window.gameObject.activeSelf)
                {
                    window.HideWindow(null);
                }
            }
        }

        /// <summary>Hides the window and destroys it; the next show creates it anew.</summary>
        public void CloseWindow(WindowID id)
        {
            UIBaseWindow window;
            if (windows.TryGetValue(id, out window))
            {
                // Hides before removing, because HideWindow finds the window through the map.
                // Nothing waits for the hide to finish, so Destroy follows in the same call even
                // if an override hides over time.
                HideWindow(id);
                windows.Remove(id);
                if (window != null) Destroy(window.gameObject);
            }
        }

        public bool HasShowWindow(WindowID id)
        {
            UIBaseWindow window;
            // Counts a window as shown when it exists, is not destroyed and is active itself; a
            // window under an inactive parent still counts.
            return windows.TryGetValue(id, out window) && window != null && window.gameObject.activeSelf;
        }
    }
}
