/*
 * Shows a player's head image by placing a pooled HeadTexture overlay over this placeholder
 * UITexture. When a cached PNG exists for the playerId it is loaded from disk; otherwise the image
 * is downloaded over HTTP and then written to that cache. Both paths build the overlay only the
 * first time, copying position, depth and a slightly smaller size from the placeholder, and then
 * hide this object. GetCachePath confines cache files to the head folder.
 */
using UnityEngine;
using BestHTTP;
using System;
using System.IO;

[RequireComponent(typeof(UITexture))]
public class HeadTextureLoader : MonoBehaviour
{
    private UITexture loadedTexture;
    private string lastUrl;

    public void LoadTexture(string url, string playerId, int depth = 0)
    {
        if (lastUrl == url)
        {
            return;
        }

        // An empty url is swapped for a fixed default image address before any lookup.
        if (url == string.Empty)
        {
            url = "http://avatar.example/head/default/0";
        }

        string cachePath = GetCachePath(playerId);

        // A cached file always wins over the url, so a new url for the same playerId still shows
        // the cached image.
        if (cachePath != null && File.Exists(cachePath))
        {
            if (loadedTexture == null)
            {
                // The overlay is parented to this object's parent rather than to this object, so
                // it stays visible after SetActive(false) below.
                Transform tform = GameUtil.GetGameObjectFromPool("HeadTexture", gameObject.transform.parent.transform);
                loadedTexture = tform.GetComponent<UITexture>();
                tform.localPosition = transform.localPosition;
                UITexture t = GetComponent<UITexture>();
                // 控制一下显示，避免占用过多贴图
                t.enabled = false;

                if (depth == 0)
                {
                    loadedTexture.depth = t.depth;
                }
                else
                {
                    loadedTexture.depth = depth;
                }

                // Example: a 100x100 placeholder gives a 90x90 overlay, ten pixels smaller in each
                // direction.
                loadedTexture.width = t.width - 10;
                loadedTexture.height = t.height - 10;
            }
            // The 640x640 size is only initial; LoadImage resizes the texture to match the decoded
            // image.
            Texture2D texture = new Texture2D(640, 640);
            texture.LoadImage(File.ReadAllBytes(cachePath));
            loadedTexture.mainTexture = texture;

            // Hiding the placeholder leaves only the overlay on screen.
            gameObject.SetActive(false);
        }
        else
        {
            // The callback runs later, once the response arrives, and uses the depth and cachePath
            // captured from this call.
            new HTTPRequest(new Uri(url), (request, response) =>
            {
                // A failed download keeps the default head and caches nothing.
                if (response == null || response.StatusCode != 200)
                {
                    return;
                }
                if (loadedTexture == null)
                {
                    Transform tform = GameUtil.GetGameObjectFromPool("HeadTexture", gameObject.transform.parent.transform);
                    loadedTexture = tform.GetComponent<UITexture>();
                    tform.localPosition = transform.localPosition;
                    UITexture t = GetComponent<UITexture>();
                    // 控制一下显示，避免占用过多贴图
                    t.enabled = false;

                    if (depth == 0)
                    {
                        loadedTexture.depth = t.depth;
                    }
                    else
                    {
                        loadedTexture.depth = depth;
                    }

                    loadedTexture.width = t.width - 10;
                    loadedTexture.height = t.height - 10;
                }

                Texture2D texture = new Texture2D(640, 640);
                texture.LoadImage(response.Data);
                // A null cachePath means the playerId resolved outside the head folder or failed
                // to resolve, so the image is shown but not stored.
                if (cachePath != null)
                {
                    if (GameUtil.IsShowLog)
                    {
                        GameUtil.LogError(" Save Head : " + cachePath);
                    }

                    // The head folder is created the first time a download is written.
                    if (!Directory.Exists(Application.persistentDataPath + "/head/"))
                    {
                        Directory.CreateDirectory(Application.persistentDataPath + "/head/");
                    }

                    // The raw response bytes are saved as downloaded, so the file holds whatever
                    // format the server sent.
                    File.WriteAllBytes(cachePath, response.Data);
                }

                loadedTexture.mainTexture = texture;

                gameObject.SetActive(false);
            }).Send();
        }
    }

    /// <summary>
    /// Builds head/&lt;playerId&gt;.png under persistentDataPath and returns it only if the full
    /// path lies inside the head folder. For example, a playerId of "../x" resolves outside the
    /// folder and yields null; any path error also yields null.
    /// </summary>
    private static string GetCachePath(string playerId)
    {
        try
        {
            string dir = Path.GetFullPath(Application.persistentDataPath + "/head/");
            string path = Path.GetFullPath(Application.persistentDataPath + "/head/" + playerId + ".png");
            if (!path.StartsWith(dir, StringComparison.Ordinal) || path.Length <= dir.Length)
            {
                return null;
            }
            return path;
        }
        catch (Exception)
        {
            return null;
        }
    }
}
