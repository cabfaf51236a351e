using UnityEngine;

namespace TinyFrameWork
{
    public static class GameUtility
    {
        /// <summary>
        /// The child at a name or '/'-path below the target, searched at every depth, parents
        /// first; null when there is none.
        /// </summary>
        public static Transform FindDeepChild(GameObject target, string childName)
        {
            Transform result = target.transform.Find(childName);
            if (result == null)
            {
                for (int i = 0; i < target.transform.childCount && result == null; i++)
                {
                    result = FindDeepChild(target.transform.GetChild(i).gameObject, childName);
                }
            }
            return result;
        }

        public static T FindDeepChild<T>(this GameObject target, string childName) where T : Component
        {
            Transform child = FindDeepChild(target, childName);
            return child == null ? null : child.GetComponent<T>();
        }

        public static T FindDeepChild<T>(GameObject target, string childName, bool includeInactive) where T : Component
        {
            return FindDeepChild<T>(target, childName);
        }
    }
}
