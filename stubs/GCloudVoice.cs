// Stand-in for the voice message SDK (gcloud_voice): it records a silent clip as long as the
// recording lasted, uploads it to and downloads it from a folder on this machine (the setting
// VOICE_SHARE, else a folder in the temp folder), plays it through an AudioSource for its length,
// and reports each step through the handlers the code attaches when the code polls. Not the SDK's
// code.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace gcloud_voice
{
    /// <summary>
    /// Each completion is only queued in pending with a due time from Time.now, and Poll fires the
    /// ones that are due, so a caller that never polls gets no events. Methods give 0 on success
    /// and 1 when their file or recording is missing. The clip's byte length carries its duration
    /// from StopRecording through GetFileParam to PlayRecordedFile. An upload's file id, the openID
    /// plus a fresh GUID, names the shared copy that a download looks for.
    /// </summary>
    public enum GCloudVoiceMode { Messages }

    public abstract class IGCloudVoice
    {
        public enum GCloudVoiceCompleteCode
        {
            GV_ON_MESSAGE_KEY_APPLIED_SUCC, GV_ON_UPLOAD_RECORD_DONE, GV_ON_DOWNLOAD_RECORD_DONE, GV_ON_PLAYFILE_DONE
        }
        public delegate void ApplyMessageKeyCompleteHandler(GCloudVoiceCompleteCode code);
        public delegate void UploadReccordFileCompleteHandler(GCloudVoiceCompleteCode code, string filepath, string fileid);
        public delegate void DownloadRecordFileCompleteHandler(GCloudVoiceCompleteCode code, string filepath, string fileid);
        public delegate void PlayRecordFilCompleteHandler(GCloudVoiceCompleteCode code, string filepath);

        public abstract event ApplyMessageKeyCompleteHandler OnApplyMessageKeyComplete;
        public abstract event UploadReccordFileCompleteHandler OnUploadReccordFileComplete;
        public abstract event DownloadRecordFileCompleteHandler OnDownloadRecordFileComplete;
        public abstract event PlayRecordFilCompleteHandler OnPlayRecordFilComplete;

        public abstract int SetAppInfo(string appID, string appKey, string openID);
        public abstract int Init();
        public abstract int SetMode(GCloudVoiceMode mode);
        public abstract int Poll();
        public abstract int ApplyMessageKey(int msTimeout);
        public abstract int StartRecording(string filePath);
        public abstract int StopRecording();
        public abstract int UploadRecordedFile(string filePath, int msTimeout);
        public abstract int DownloadRecordedFile(string fileID, string downloadFilePath, int msTimeout);
        public abstract int PlayRecordedFile(string downloadFilePath);
        public abstract int StopPlayFile();
        public abstract int GetFileParam(string filepath, int[] bytes, float[] seconds);
    }

    public class GCloudVoiceEngine : IGCloudVoice
    {
        const int SampleRate = 8000, HeaderSize = 44;
        readonly List<(float at, Action report, bool play)> pending = new List<(float, Action, bool)>();
        string recordPath, openId = "";
        AudioSource player;
        float recordStart;

        public override event ApplyMessageKeyCompleteHandler OnApplyMessageKeyComplete;
        public override event UploadReccordFileCompleteHandler OnUploadReccordFileComplete;
        public override event DownloadRecordFileCompleteHandler OnDownloadRecordFileComplete;
        public override event PlayRecordFilCompleteHandler OnPlayRecordFilComplete;

        static string Shared()
        {
            string folder = Environment.GetEnvironmentVariable("VOICE_SHARE");
            if (string.IsNullOrEmpty(folder)) folder = Path.Combine(Path.GetTempPath(), "voice-share");
            Directory.CreateDirectory(folder);
            return folder;
        }

        void Later(float seconds, Action report, bool play = false) { pending.Add((Time.now + seconds, report, play)); }

        /// <summary>
        /// appID and appKey are ignored here, and only openID is kept, for building file ids.
        /// </summary>
        public override int SetAppInfo(string appID, string appKey, string openID) { openId = openID ?? ""; return 0; }
        public override int Init() { return 0; }
        public override int SetMode(GCloudVoiceMode mode) { return 0; }

        public override int Poll()
        {
            foreach (var p in pending.ToArray())
                if (p.at <= Time.now) { pending.Remove(p); p.report(); }
            return 0;
        }

        public override int ApplyMessageKey(int msTimeout)
        {
            Later(0, () => OnApplyMessageKeyComplete?.Invoke(GCloudVoiceCompleteCode.GV_ON_MESSAGE_KEY_APPLIED_SUCC));
            return 0;
        }

        public override int StartRecording(string filePath) { recordPath = filePath; recordStart = Time.now; return 0; }

        /// <summary>Writes a silent 8 kHz 8-bit WAV clip as long as the recording.</summary>
        public override int StopRecording()
        {
            if (recordPath == null) return 1;
            int samples = (int)((Time.now - recordStart) * SampleRate);
            using (var w = new BinaryWriter(File.Create(recordPath)))
            {
                w.Write("RIFF".ToCharArray()); w.Write(36 + samples); w.Write("WAVEfmt ".ToCharArray());
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(SampleRate); w.Write(SampleRate); w.Write((short)1); w.Write((short)8);
                w.Write("data".ToCharArray()); w.Write(samples);
                for (int i = 0; i < samples; i++) w.Write((byte)128);
            }
            recordPath = null;
            return 0;
        }

        /// <summary>
        /// msTimeout is never read here, nor in ApplyMessageKey or DownloadRecordedFile, so no call
        /// times out.
        /// </summary>
        public override int UploadRecordedFile(string filePath, int msTimeout)
        {
            if (!File.Exists(filePath)) return 1;
            string fileId = openId + "-" + Guid.NewGuid().ToString("N");
            File.Copy(filePath, Path.Combine(Shared(), fileId), true);
            Later(0, () => OnUploadReccordFileComplete?.Invoke(GCloudVoiceCompleteCode.GV_ON_UPLOAD_RECORD_DONE, filePath, fileId));
            return 0;
        }

        public override int DownloadRecordedFile(string fileID, string downloadFilePath, int msTimeout)
        {
            string source = Path.Combine(Shared(), Path.GetFileName(fileID ?? ""));
            if (string.IsNullOrEmpty(fileID) || !File.Exists(source)) return 1;
            File.Copy(source, downloadFilePath, true);
            Later(0, () => OnDownloadRecordFileComplete?.Invoke(GCloudVoiceCompleteCode.GV_ON_DOWNLOAD_RECORD_DONE, downloadFilePath, fileID));
            return 0;
        }

        /// <summary>Plays the clip through an AudioSource of its own and reports when it is over.</summary>
        public override int PlayRecordedFile(string downloadFilePath)
        {
            float[] seconds = new float[1];
            if (GetFileParam(downloadFilePath, new int[1], seconds) != 0) return 1;
            StopPlayFile();
            if (player == null) player = new GameObject("VoicePlayer").AddComponent<AudioSource>();
            player.clip = new AudioClip { name = downloadFilePath, length = seconds[0] };
            player.time = 0;
            player.Play();
            Later(seconds[0], () => OnPlayRecordFilComplete?.Invoke(GCloudVoiceCompleteCode.GV_ON_PLAYFILE_DONE, downloadFilePath), true);
            return 0;
        }

        public override int StopPlayFile()
        {
            if (player != null) player.Pause();
            pending.RemoveAll(p => p.play);
            return 0;
        }

        public override int GetFileParam(string filepath, int[] bytes, float[] seconds)
        {
            if (!File.Exists(filepath)) return 1;
            long length = new FileInfo(filepath).Length;
            bytes[0] = (int)length;
            seconds[0] = Math.Max(0, length - HeaderSize) / (float)SampleRate;
            return 0;
        }
    }
}
