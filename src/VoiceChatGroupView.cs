/*
 * Starts recording 0.2 s after the view is enabled, and disabling it drops a start still pending.
 * EndVoiceChat sets the cancel flag before stopping.
 */
using UnityEngine;

/// <summary>
/// 语音聊天界面脚本
/// </summary>

public class VoiceChatGroupView : MonoBehaviour
{
    void OnEnable()
    {
        Invoke("startTalk", 0.2f);
    }

    void OnDisable()
    {
        CancelInvoke();
    }

    void startTalk()
    {
        GCloudChatManager.Instance.StartRecord();
    }

    public void EndVoiceChat(bool isCancel = false)
    {
        GCloudChatManager.Instance.IsCancelSend = isCancel;
        GCloudChatManager.Instance.StopRecord();
    }
}
