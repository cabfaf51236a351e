/*
 * Plays background music and pooled one-shot effects, and stores the player's music and effect
 * switches in PlayerPrefs. SoundManager loads clips from Resources by folder and id, caches them
 * in a dictionary, and plays each through a pooled SoundItem that is despawned after the clip's
 * length. Voice lines pick their folder from gender and the TalkType setting. SoundController is a
 * separate helper that plays one AudioSource, resumes it on re-enable, and fires a callback once
 * playback and an extra delay have both finished.
 */
using UnityEngine;
using PathologicalGames;

using System.Collections.Generic;

public class SoundController : MonoBehaviour
{
    public System.Action CompleteCallBack;

    public AudioSource sound;
    public float delayTime;


    private float playedTime = 0;

    public float PlayedTime { get { return playedTime; } }
    void Start()
    {
    }
    void Update()
    {
        if (sound.isPlaying)
        {
            // Records the playback position so OnEnable can resume from it after the object is
            // disabled and re-enabled.
            playedTime = sound.time;
        }

        // The delay only counts down while the source is silent, so a 2 s clip with delayTime 1
        // fires the callback about 3 s after PlaySound.
        if (!sound.isPlaying && delayTime > 0)
        {
            delayTime -= Time.deltaTime;
        }

        if (!sound.isPlaying && delayTime <= 0)
        {
            if (CompleteCallBack != null)
            {
                CompleteCallBack();
            }
            // Only this component is destroyed; the AudioSource and its GameObject remain.
            GameObject.Destroy(this);
        }
    }

    void OnEnable()
    {
        // playedTime stays 0 until an Update sees the sound playing, so enabling the object before
        // then does not restart playback.
        if (playedTime > 0)
        {
            sound.time = playedTime;
            sound.Play();
        }
    }

    /// <summary>
    /// Adds a new controller on every call and restarts the source from time 0.
    /// </summary>
    public static SoundController PlaySound(AudioSource sound, System.Action callBack, float delayTime = 0f)
    {
        SoundController currentObj = sound.gameObject.AddComponent<SoundController>();

        currentObj.CompleteCallBack = callBack;

        currentObj.sound = sound;
        currentObj.delayTime = delayTime;

        sound.time = 0;
        sound.Play();

        return currentObj;


    }
}





public class SoundManager : Singleton<SoundManager>
{
    [SerializeField]
    private AudioSource bgAudioSource;

    /// <summary>
    /// Clip cache keyed by folder, an underscore and the id, for example "Effect/01_type3"; failed
    /// loads are not stored, so they are retried on every call.
    /// </summary>
    private Dictionary<string, AudioClip> _soundDictionary = new Dictionary<string, AudioClip>();

    /// <summary>
    /// Effect playback is gated only by this in-memory flag; SetMusicEffect keeps it in step with
    /// the saved setting.
    /// </summary>
    private bool isMusicEffectEnable = true;

    void Start()
    {
        // Applies the saved switches, which default to on, at startup; this restores them and also
        // writes them back to PlayerPrefs.
        SetMusicEffect(PlayerPrefs.GetInt("IsMusicEffectEnable", 1) == 1);
        SetMusicBG(PlayerPrefs.GetInt("IsMusicBGEnable", 1) == 1);
        PlayMusicBG();
    }

    public void PlayMusicBG()
    {
        if (PlayerPrefs.GetInt("IsMusicBGEnable", 1) == 1 && bgAudioSource != null)
        {
            // Background volume is always set to 0.05 when music starts through this method.
            bgAudioSource.volume = 0.05f;
            bgAudioSource.Play();
        }
    }

    public void StopMusicBG()
    {
        if (PlayerPrefs.GetInt("IsMusicBGEnable", 1) == 1 && bgAudioSource != null)
        {
            bgAudioSource.Pause();
        }
    }

    public void SetTalkType(bool value)
    {
        PlayerPrefs.SetInt("TalkType", value ? 1 : 0);
    }

    public void SetBGType(string type)
    {
        PlayerPrefs.SetString("BGType", type);
    }

    public void SetMusicEffect(bool value)
    {
        isMusicEffectEnable = value;
        PlayerPrefs.SetInt("IsMusicEffectEnable", value ? 1 : 0);
    }

    public void SetMusicBG(bool value)
    {
        // Disabling the AudioSource component silences it as well as saving the switch.
        this.bgAudioSource.enabled = value;
        PlayerPrefs.SetInt("IsMusicBGEnable", value ? 1 : 0);
    }

    public bool IsMusicBGOpen()
    {
        return PlayerPrefs.GetInt("IsMusicBGEnable", 1) == 1;
    }

    public bool IsMusicEffectOpen()
    {
        return PlayerPrefs.GetInt("IsMusicEffectEnable", 1) == 1;
    }

    public bool IsTalkPTOpen()
    {
        if (GameUtil.IsShowLog)
        {
            GameUtil.LogError("---------IsTalkPTOpen---------- :" + PlayerPrefs.GetInt("TalkType", 1));
        }

        // TalkType defaults to 1 when never set, so the "02"/"12" folders are used until
        // SetTalkType(false) is called.
        return PlayerPrefs.GetInt("TalkType", 1) == 1;
    }

    public string BGType()
    {
        // Returns "3" when no background type has been saved.
        return PlayerPrefs.GetString("BGType", "3");
    }

    public void PlayBGaudio(string soundId)
    {
        // Background clips come from Sound/BG/; a missing clip sets the source's clip to null.
        bgAudioSource.clip = getAudioClipBySoundId(soundId, "BG");
        bgAudioSource.Play();
    }

    [ContextMenu("Execute")]
    public void Test()
    {
        PlayAudioEffect(string.Empty);
    }

    public void PlayAudioEffect(string soundId)
    {
        if (!isMusicEffectEnable)
        {
            return;
        }

        Play(getAudioClipBySoundId(soundId, "Effect"), Singleton<SoundManager>.Instance.gameObject.transform);

    }

    public void PlayAudioGameAction(string actionType, string prefix = "type")
    {
        if (!isMusicEffectEnable)
        {
            return;
        }
        // Example: actionType "5" with the default prefix, TalkType on and a local player whose
        // Gender is 1 loads Sound/Effect/02/type5.
        Play(getAudioClipBySoundId(prefix + actionType, "Effect/" + GetTalkType()), Singleton<SoundManager>.Instance.gameObject.transform);
    }

    public void PlayAudioGameAction(string actionType, int gender)
    {
        if (!isMusicEffectEnable)
        {
            return;
        }
        // Gender 1 maps to "02" with TalkType on and "01" with it off; any other gender maps to
        // "12" or "11".
        string type = string.Empty;
        if (IsTalkPTOpen())
        {
            type = gender == 1 ? "02" : "12";
        }
        else
        {
            type = gender == 1 ? "01" : "11";
        }
        Play(getAudioClipBySoundId("type" + actionType, "Effect/" + type), Singleton<SoundManager>.Instance.gameObject.transform);
    }

    private string GetTalkType()
    {
        string type = string.Empty;
        if (IsTalkPTOpen())
        {
            // Reads the local player's Gender from RoomManager, so callers of these overloads need
            // that player info to be set.
            type = Singleton<RoomManager>.Instance.MyPlayerInfo.Gender == 1 ? "02" : "12";
        }
        else
        {
            type = Singleton<RoomManager>.Instance.MyPlayerInfo.Gender == 1 ? "01" : "11";
        }
        return type;
    }

    public void PlayAudioCard(int cardId, int gender)
    {
        if (!isMusicEffectEnable)
        {
            return;
        }
        // Ids above 10 keep their last two digits plus 16: 10 stays 10, 103 becomes 3 + 16 = 19,
        // and 215 becomes 15 + 16 = 31.
        cardId = cardId <= 10 ? cardId : (cardId % 100) + 16;
        string type = string.Empty;
        if (IsTalkPTOpen())
        {
            type = gender == 1 ? "02" : "12";
        }
        else
        {
            type = gender == 1 ? "01" : "11";
        }

        Play(getAudioClipBySoundId(cardId.ToString(), "Effect/" + type), Singleton<SoundManager>.Instance.gameObject.transform);
    }

    public void PlayAudioGameTalk(string talkId)
    {
        if (!isMusicEffectEnable)
        {
            return;
        }
        // Prefixes "q0" to the id, so a talkId of "7" loads the clip q07.
        Play(getAudioClipBySoundId("q0" + talkId.ToString(), "Effect/" + GetTalkType()), Singleton<SoundManager>.Instance.gameObject.transform);
    }

    public void PlayAudioGameTalk(string talkId, bool isTalkPT, string sex)
    {
        if (!isMusicEffectEnable)
        {
            return;
        }

        string type = string.Empty;
        if (isTalkPT)
        {
            // Here sex is compared as the string "1"; any other value, including null, picks the
            // 12 or 11 folder.
            type = sex == "1" ? "02" : "12";
        }
        else
        {
            type = sex == "1" ? "01" : "11";
        }
        Play(getAudioClipBySoundId("q0" + talkId.ToString(), "Effect/" + type), Singleton<SoundManager>.Instance.gameObject.transform);
    }

    public AudioClip GetSoundEffect(string soundId)
    {
        return getAudioClipBySoundId(soundId, "Effect");
    }

    private AudioClip getAudioClipBySoundId(string soundId, string type)
    {

        // On a cache miss the clip loads from Resources at Sound/<type>/<soundId>; a null result
        // returns null without caching.
        if (!_soundDictionary.ContainsKey(type + "_" + soundId))
        {
            AudioClip clip = Resources.Load("Sound/" + type + "/" + soundId) as AudioClip;

            if (clip == null)
            {
                if (GameUtil.IsShowLog)
                {
                    GameUtil.LogError("Sound/" + type + "/" + soundId);
                }
                if (GameUtil.IsShowLog)
                {
                    GameUtil.LogError("SoundManager Clip Not Found!!! soundId : " + soundId + "  " + soundId);
                }
                return null;
            }
            else
            {
                _soundDictionary.Add(type + "_" + soundId, clip);
            }
        }
        return _soundDictionary[type + "_" + soundId];
    }


    public AudioSource Play(AudioClip clip, Transform emitter)
    {
        return Play(clip, emitter, 1f, 1f);
    }
    // Play a sound clip at the emitter's position (type 1)
    public AudioSource Play(AudioClip clip, Transform emitter, float volume)
    {
        return Play(clip, emitter, volume, 1f);
    }

    // Play a sound clip at the emitter's position (type 2)
    public AudioSource Play(AudioClip clip, Transform emitter, float volume, float pitch)
    {
        // A null clip returns before anything is spawned, so a missing sound plays nothing.
        if (clip == null)
        {
            return null;
        }
        // Spawn a sound item from the pool

        Transform trans = PathologicalGames.PoolManager.Pools[GameConfig.POOL_NAME].Spawn("SoundItem");
        trans.position = emitter.position;
        // Parenting the item to the emitter makes the sound follow it while playing.
        trans.parent = emitter;


        // Configure the AudioSource component
        AudioSource source = trans.GetComponent<AudioSource>();
        source.clip = clip;
        source.volume = volume;
        // The despawn wait is clip.length whatever the pitch, so at pitch 0.5 the item is
        // despawned halfway through the clip.
        source.pitch = pitch;

        // Start playing the sound
        source.Play();

        // Despawn the sound item after the clip is over
        PathologicalGames.PoolManager.Pools[GameConfig.POOL_NAME].Despawn(trans, clip.length);

        // Return the AudioSource reference
        return source;
    }
    // Play a sound clip at a specific point (type 1)
    public AudioSource Play(AudioClip clip, Vector3 point)
    {
        return Play(clip, point, 1f, 1f);
    }

    // Play a sound clip at a specific point (type 2)
    public AudioSource Play(AudioClip clip, Vector3 point, float volume)
    {
        return Play(clip, point, volume, 1f);
    }

    // Play a sound clip at a specific point (type 3)
    public AudioSource Play(AudioClip clip, Vector3 point, float volume, float pitch)
    {
        // The item is placed at a fixed world point with no parent, so it does not follow any
        // object.
        Transform trans = PathologicalGames.PoolManager.Pools[GameConfig.POOL_NAME].Spawn("SoundItem");
        trans.position = point;


        // Configure the AudioSource component
        AudioSource source = trans.GetComponent<AudioSource>();
        source.clip = clip;
        source.volume = volume;
        source.pitch = pitch;

        // Start playing the sound
        source.Play();

        // Despawn the sound item after the clip is over
        PathologicalGames.PoolManager.Pools[GameConfig.POOL_NAME].Despawn(trans, clip.length);

        // Return the AudioSource reference
        return source;
    }

    public void Clean()
    {
        // Only the two switch keys are removed; TalkType and BGType remain, and the in-memory
        // effect flag is unchanged until the next Start.
        PlayerPrefs.DeleteKey("IsMusicEffectEnable");
        PlayerPrefs.DeleteKey("IsMusicBGEnable");
    }
}
