/*
 * Records, uploads, downloads and plays short voice messages through a voice engine in messages
 * mode, and keeps a per-player history of clips. Init gets the shared engine, registers the
 * completion callbacks once and requests a message key; Update must keep calling Poll or no
 * callback runs. StopRecord uploads a finished clip, and the upload callback sends its file id as
 * a "voice$" talk message through RoomManager. DownloadFile(fileId) fetches a received clip into
 * its own numbered file. The download callback then plays it and raises a talk-bubble event if a
 * history entry carries that id.
 */
using System.IO;
using UnityEngine;
using gcloud_voice;
using Core.Src.Manager;


public class GCloudChatManager : Singleton<GCloudChatManager>
{
    /// <summary>
    /// Set only in Init, but the other public methods use it without a null check, so Init must run
    /// before them.
    /// </summary>
    IGCloudVoice m_voiceengine;
    /// <summary>
    /// File id of the last successful upload. The no-argument DownloadFile uses it and gets an
    /// empty id if nothing has been uploaded yet.
    /// </summary>
    private static string m_fileid = string.Empty;
    /// <summary>
    /// Checked in StopRecord: while true, a finished clip is dropped instead of sent.
    /// </summary>
    public bool IsCancelSend;         
    /// <summary>
    /// StopRecord appends clips. The download callback searches it by file id, and PlayPlayerVoice
    /// searches it by player id.
    /// </summary>
    public BetterList<VoiceData> historyVoiceList = new BetterList<VoiceData>();
    byte[] m_ShareFileID = null;
    private string m_recordpath = null;  
    private string m_downloadpath = null;
    private static string s_strLog;
    /// <summary>
    /// Static, so the callback registration guard spans every instance, not just this one.
    /// </summary>
    private static bool bIsStart = false;
    /// <summary>
    /// Set only by a successful key-applied callback. While it is false, AddCallBack requests a new
    /// key.
    /// </summary>
    private bool bIsGetAuthKey = false;
    /// <summary>
    /// Time.time at StartRecord. It is used for the length check in StopRecord and sent in the
    /// upload callback's talk payload.
    /// </summary>
    float startRecordTime;
    /// <summary>
    /// Incremented before each use, so downloads go to 1.dat, 2.dat and so on and do not overwrite
    /// each other.
    /// </summary>
    int downloadFileIndex;

    public void Init()
    {
        if (m_voiceengine == null)
        {
            m_voiceengine = GCloudVoice.GetEngine();
            // App info must be set before Init and SetMode. The player's UUID serves as the
            // engine's user id.
            m_voiceengine.SetAppInfo("YOUR_APP_ID", "YOUR_APP_KEY", Singleton<PlayerManager>.Instance.UUID);
            m_voiceengine.Init();
            m_voiceengine.SetMode(GCloudVoiceMode.Messages);
            AddCallBack();
        }
    }

    public void JoinRoom(string roomId)
    {

    }

    public void QuitRoom()
    {

    }

    private void AddCallBack()
    {
        if (!bIsStart)
        {
            bIsStart = true;
            // These lambdas capture this instance. Because the guard is static, callbacks are
            // bound to whichever instance first ran AddCallBack.
            m_voiceengine.OnApplyMessageKeyComplete += (IGCloudVoice.GCloudVoiceCompleteCode code) =>
            {
                if (GameUtil.IsShowLog)
                {
                    GameUtil.LogError("OnApplyMessageKeyComplete c# callback " + code);
                }

                s_strLog += "\r\nOnApplyMessageKeyComplete ret=" + code;
                if (code == IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_MESSAGE_KEY_APPLIED_SUCC)
                {
                    bIsGetAuthKey = true;
                    if (GameUtil.IsShowLog)
                    {
                        GameUtil.LogError("OnApplyMessageKeyComplete succ11");
                    }
                }
                else
                {
                    if (GameUtil.IsShowLog)
                    {
                        GameUtil.LogError("OnApplyMessageKeyComplete error");
                    }
                }
            };

            // Fires after UploadRecordedFile, from StopRecord or UploadFile, once Poll delivers
            // the result.
            m_voiceengine.OnUploadReccordFileComplete += (IGCloudVoice.GCloudVoiceCompleteCode code, string filepath, string fileid) =>
            {
                if (GameUtil.IsShowLog)
                {
                    GameUtil.LogError("OnUploadReccordFileComplete c# callback");
                }

                if (code == IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_UPLOAD_RECORD_DONE)
                {
                    m_fileid = fileid;

                    s_strLog += "\r\nUpload file to svr succ\r\nstart down record file from svr...";
                    if (GameUtil.IsShowLog)
                    {
                        GameUtil.LogError("OnUploadReccordFileComplete succ, filepath:" + filepath + " fileid len=" + fileid.Length + " fileid:" + fileid + " fileid len=" + fileid.Length);
                    }
                    // For example, file id "abc" with startRecordTime 12.5 sends "voice$abc$12.5"
                    // under the local player's id.
                    Singleton<RoomManager>.Instance.SendTalk(Singleton<PlayerManager>.Instance.PlayerID, "voice$" + m_fileid + "$" + startRecordTime);
                }
                else {
                    s_strLog += "OnUploadReccordFileComplete err, filepath:" + filepath + " fileid:" + fileid;
                    if (GameUtil.IsShowLog)
                    {
                        GameUtil.LogError("OnUploadReccordFileComplete error");
                    }
                }
            };

            m_voiceengine.OnDownloadRecordFileComplete += (IGCloudVoice.GCloudVoiceCompleteCode code, string filepath, string fileid) =>
            {
                if (GameUtil.IsShowLog)
                {
                    GameUtil.LogError("OnDownloadRecordFileComplete c# callback");
                }

                if (code == IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_DOWNLOAD_RECORD_DONE)
                {
                    if (GameUtil.IsShowLog)
                    {
                        GameUtil.LogError("OnDownloadRecordFileComplete succ, filepath:" + filepath + " fileid:" + fileid);
                    }
                    s_strLog += "\r\nDownload record file from svr succ";
                    // The clip plays as soon as it arrives, whether or not a history entry
                    // matches.
                    int ret = m_voiceengine.PlayRecordedFile(filepath);
                    PrintLog("playrecord file with ret=" + ret);
                    // Only an entry that already carries this file id is updated. Entries from
                    // StopRecord have an empty id, so this normally matches nothing unless ids
                    // were filled elsewhere.
                    VoiceData voiceData = GetVoiceDataByFileId(fileid);
                    if (voiceData != null)
                    {
                        voiceData.fileId = fileid;
                        voiceData.filePath = filepath;
                        // Whole seconds, truncated: a 3.9-second clip gives 3.
                        voiceData.time = GetRecFileSeconds(filepath);
                        Core.Src.Manager.EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, ActionData.LOCAL_ACTION_TALK_BUBBLE.ToString(), voiceData.playerId, voiceData.time);
                    }
                }
                else
                {
                    if (GameUtil.IsShowLog)
                    {
                        GameUtil.LogError("OnDownloadRecordFileComplete error");
                    }
                }
            };

            m_voiceengine.OnPlayRecordFilComplete += (IGCloudVoice.GCloudVoiceCompleteCode code, string filepath) =>
            {
                if (GameUtil.IsShowLog)
                {
                    GameUtil.LogError("OnPlayRecordFilComplete c# callback");
                }

                s_strLog += "\r\nOnPlayRecordFilComplete ret=" + code + " filepath:" + filepath;

                if (code == IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_PLAYFILE_DONE)
                {
                    if (GameUtil.IsShowLog)
                    {
                        GameUtil.LogError("OnPlayRecordFilComplete succ, filepath:" + filepath);
                    }
                }
                else
                {
                    if (GameUtil.IsShowLog)
                    {
                        GameUtil.LogError("OnPlayRecordFilComplete error");
                    }
                }
            };
        }

        // Runs on every Init call until a key succeeds. ReqAuthKey asks again with 15000 instead
        // of 6000.
        if (!bIsGetAuthKey)
        {
            m_voiceengine.ApplyMessageKey(6000);
        }
        // Every recording reuses this one file, so each history entry added by StopRecord points
        // at the same path.
        m_recordpath = Application.persistentDataPath + "/recording.dat";
        m_downloadpath = Application.persistentDataPath + "/download.dat";
    }

    VoiceData GetVoiceDataByFileId(string fileid)
    {
        // Linear scan that returns the first match, or null when nothing matches.
        for (int i = 0; i < historyVoiceList.size; i++)
        {
            if (historyVoiceList[i].fileId == fileid)
            {
                return historyVoiceList[i];
            }
        }
        return null;
    }

    public void PlayPlayerVoice(long playerid)
    {
        // Scans backward so the newest clip from the player is played. If the player has no entry,
        // nothing happens.
        for (int i = historyVoiceList.size - 1; i >= 0; i--)
        {
            if (historyVoiceList[i].playerId == playerid)
            {
                int ret = m_voiceengine.PlayRecordedFile(historyVoiceList[i].filePath);
                PrintLog(historyVoiceList[i].filePath + "  filePath, play local record file with ret=" + ret);
                // The bubble lasts one second longer than the stored clip length.
                Core.Src.Manager.EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, ActionData.LOCAL_ACTION_TALK_BUBBLE.ToString(), playerid, historyVoiceList[i].time + 1);
                return;
            }
        }
    }


    private void Update()
    {
        if (m_voiceengine == null)
            return;
        // Poll is what delivers the queued engine results to the callbacks registered in
        // AddCallBack.
        m_voiceengine.Poll();
    }

    public void ReqAuthKey()
    {
        if (GameUtil.IsShowLog)
        {
            GameUtil.LogError("ApplyMessageKey btn click");
        }

        m_voiceengine.ApplyMessageKey(15000);
    }

    public void StartRecord()
    {
        // Records the start time before the engine starts, so a failed start still resets the
        // length measurement.
        startRecordTime = Time.time;
        int ret = m_voiceengine.StartRecording(m_recordpath);
        s_strLog += "\r\nStartRecording  ret=" + ret;
    }

    public void StopRecord()
    {
        int ret = m_voiceengine.StopRecording();
        s_strLog += "\r\nStopRecording  ret=" + ret;
        // A return value of 0 means the stop succeeded. Any other value is only logged and the
        // clip is not sent.
        if (ret == 0)
        {
            float endRecordTime = Time.time;
            // Cancelled clips, and clips of 1 second or less of Time.time, which follows timeScale,
            // are dropped. They are not uploaded, played, bubbled or kept in history.
            if (!IsCancelSend && endRecordTime - startRecordTime > 1.0f)
            {
                // The upload runs asynchronously. The file id arrives later in
                // OnUploadReccordFileComplete.
                int ret1 = m_voiceengine.UploadRecordedFile(m_recordpath, 60000);
                s_strLog += "\r\nstart upload record file to svr...ret=" + ret1;

                // The sender hears their own clip right away from the local file instead of
                // waiting for a download.
                int ret2 = m_voiceengine.PlayRecordedFile(m_recordpath);
                PrintLog("downloadpath is nill, play local record file with ret=" + ret2);
                // Bubble length is the elapsed time truncated plus one: 2.7 seconds gives 3.
                Core.Src.Manager.EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, ActionData.LOCAL_ACTION_TALK_BUBBLE.ToString(), Singleton<PlayerManager>.Instance.PlayerID, (int)(endRecordTime - startRecordTime) + 1);

                // The entry stores the engine-reported length and an empty file id.
                historyVoiceList.Add(VoiceData.Create(Singleton<PlayerManager>.Instance.PlayerID, m_recordpath, GetRecFileSeconds(m_recordpath)));
            }
        }
        else
        {
            s_strLog += "\r\nStopRecording err, ret=" + ret;
        }
    }

    public void UploadFile()
    {
        int ret = m_voiceengine.UploadRecordedFile(m_recordpath, 60000);

        if (GameUtil.IsShowLog)
        {
            GameUtil.LogError("Click_btnUploadFile file with ret==" + ret);
        }
    }

    public void DownloadFile()
    {
        // Downloads the last uploaded clip into the fixed download.dat, replacing any earlier
        // download there.
        int ret = m_voiceengine.DownloadRecordedFile(m_fileid, m_downloadpath, 60000);
        s_strLog += "\r\n download file with ret==" + ret + " fileid=" + m_fileid + " downpath" + m_downloadpath;
    }

    public void DownloadFile(string fileId)
    {
        downloadFileIndex++;
        string downloadpath = Application.persistentDataPath + "/" + downloadFileIndex + ".dat";
        int ret = m_voiceengine.DownloadRecordedFile(fileId, downloadpath, 60000);
        s_strLog += "\r\n download file with ret==" + ret + " fileid=" + fileId + " downpath" + downloadpath;
    }

    public void PlayRecordFile()
    {
        // m_ShareFileID decides the source: while it is null the local recording plays, otherwise
        // download.dat plays.
        if (m_ShareFileID == null)
        {
            int ret = m_voiceengine.PlayRecordedFile(m_recordpath);
            PrintLog("downloadpath is nill, play local record file with ret=" + ret);
        }
        else
        {
            int ret = m_voiceengine.PlayRecordedFile(m_downloadpath);
            PrintLog("playrecord file with ret=" + ret);
        }
    }

    public void StopPlayRecordFile()
    {
        m_voiceengine.StopPlayFile();
    }

    public void PrintLog(string str)
    {
        if (GameUtil.IsShowLog)
        {
            GameUtil.LogError(str);
        }
    }

   /// <summary>
   /// The engine fills one-element arrays as output slots. If it writes nothing, the result stays
   /// 0. Seconds are truncated to an int.
   /// </summary>
   public int GetRecFileSeconds(string filePath)
   {
        int[] bytes = new int[1];
        bytes[0] = 0;
        float[] seconds = new float[1];
        seconds[0] = 0.0f;
        m_voiceengine.GetFileParam(filePath, bytes, seconds);
        s_strLog += "\r\nfile:" + filePath + "bytes:" + bytes[0] + " seconds:" + seconds[0];
        return (int)seconds[0];
    }

    public void Clean()
    {
        // Deletes each history file that still exists. Errors are swallowed so one failed delete
        // does not stop the rest.
        for (int i = 0; i < historyVoiceList.size; i++)
        {
            if (File.Exists(historyVoiceList[i].filePath))
            {
                try
                {
                    File.Delete(historyVoiceList[i].filePath);
                }
                catch
                {
                }
            }
        }
        // The list is emptied even if some files could not be deleted.
        historyVoiceList.Clear();
    }
}


public class VoiceData
{
    public long playerId;
    public string filePath;
    public int time;
    public string fileId;

    /// <summary>
    /// time defaults to 0 and fileId to "", which is how StopRecord creates entries before any
    /// upload id is known.
    /// </summary>
    public static VoiceData Create(long playerId, string filePath, int time = 0, string fileId = "")
    {
        VoiceData voiceData = new VoiceData();
        voiceData.playerId = playerId;
        voiceData.filePath = filePath;
        voiceData.time = time;
        voiceData.fileId = fileId;
        return voiceData;
    }
}

namespace gcloud_voice
{
    /// <summary>
    /// Creates one engine on the first GetEngine call and returns that same engine on every later
    /// call.
    /// </summary>
    class GCloudVoice
    {
        private static IGCloudVoice instance = null;

        public static IGCloudVoice GetEngine()
        {
            if (instance == null)
            {
                instance = new GCloudVoiceEngine();
            }
            return instance;
        }

     }
}
