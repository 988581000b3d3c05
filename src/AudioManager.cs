/*
 * Plays music and UI one-shots through two sources and sets the volume of a registered list of
 * attack sources, kept as one instance that survives scene loads. Start loads the three saved
 * levels, applies them to the sources and sliders, and each slider change stores, reapplies and
 * displays its level. AddAudioSource also lowers the shared attack volume as the combined red and
 * blue enemy count in EnemyManager grows.
 */
using System.Collections.Generic;

using Spine;

using Spine.Unity;

using TMPro;

using UnityEngine;

using UnityEngine.UI;

public class AudioManager : MonoBehaviour

{

    public static AudioManager Instance;



    [Header("Audio Clips")]

    public AudioClip enter, round, win, lose, fundsettlement, moneyexplode, shatterrecord, start, _switch, winorlose, winfirework, UIMusic, BattleMusic;



    [Header("Audio Sources")]

    public AudioSource UIAudioSource;

    public AudioSource MusicAudioSource;



    [Header("Volume Settings")]

    public Slider Musicslider, UIslider, Soundeffectslider;

    public TextMeshProUGUI Music, UI, Soundeffect;



    /// <summary>
    /// These hold slider positions; the Set methods scale them per source, so they are not the
    /// final AudioSource volumes.
    /// </summary>
    [Range(0f, 1f)] public float musicaudiovolume = 1f;

    [Range(0f, 1f)] public float uiaudiovolume = 1f;

    [Range(0f, 1f)] public float attackaudiovolume = 1f;



    /// <summary>
    /// Filled through AddAudioSource; destroyed sources leave null entries that are pruned when the
    /// next source registers.
    /// </summary>
    public List<AudioSource> attackSounds = new List<AudioSource>();



    [Header("UI Elements")]

    public GameObject AudioSetting;



    private void Awake()

    {

        // 单例模式初始化

        if (Instance == null)

        {

            Instance = this;

            DontDestroyOnLoad(gameObject);

        }

        else if (Instance != this)

        {

            Destroy(gameObject);

            // Returning keeps a duplicate that is being destroyed from adding its own AudioSource.
            return;

        }



        // 初始化UI音频源

        if (UIAudioSource == null)

        {

            UIAudioSource = gameObject.AddComponent<AudioSource>();

            UIAudioSource.loop = false;

        }

    }



    private void Start()

    {

        // 初始化音量设置

        InitializeVolumeSettings();



        if (attackSounds == null)

        {

            attackSounds = new List<AudioSource>();

        }

    }



    // 初始化音量设置

    private void InitializeVolumeSettings()

    {

        // 从PlayerPrefs加载音量，默认值为0.7f

        musicaudiovolume = PlayerPrefs.GetFloat("MusicVolume", 0.7f);

        uiaudiovolume = PlayerPrefs.GetFloat("UIVolume", 0.7f);

        attackaudiovolume = PlayerPrefs.GetFloat("AttackVolume", 0.7f);



        // 应用初始音量

        SetMusicVolume(musicaudiovolume);

        SetUIVolume(uiaudiovolume);

        SetAttackVolume(attackaudiovolume);



        // 设置滑块初始值

        if (Musicslider != null)

        {

            // The value is set before the handler is attached, so loading it does not call
            // OnMusicVolumeChanged and write it straight back; removing listeners first keeps
            // repeated setup from stacking handlers.
            Musicslider.value = musicaudiovolume;

            Musicslider.onValueChanged.RemoveAllListeners();

            Musicslider.onValueChanged.AddListener(OnMusicVolumeChanged);

        }



        if (UIslider != null)

        {

            UIslider.value = uiaudiovolume;

            UIslider.onValueChanged.RemoveAllListeners();

            UIslider.onValueChanged.AddListener(OnUIVolumeChanged);

        }



        if (Soundeffectslider != null)

        {

            Soundeffectslider.value = attackaudiovolume;

            Soundeffectslider.onValueChanged.RemoveAllListeners();

            Soundeffectslider.onValueChanged.AddListener(OnAttackVolumeChanged);

        }



        // 更新音量显示文本

        UpdateVolumeTexts();

    }



    // 更新音量显示文本

    private void UpdateVolumeTexts()

    {

        if (Music != null)

        {

            // Shown as a whole percentage, e.g. 0.7 becomes 70 and 0.456 rounds to 46.
            Music.text = Mathf.RoundToInt(musicaudiovolume * 100).ToString();

        }

        if (UI != null)

        {

            UI.text = Mathf.RoundToInt(uiaudiovolume * 100).ToString();

        }

        if (Soundeffect != null)

        {

            Soundeffect.text = Mathf.RoundToInt(attackaudiovolume * 100).ToString();

        }

    }



    // 音量改变回调

    public void OnMusicVolumeChanged(float value)

    {

        // Each change updates the field, the source, PlayerPrefs and the label together;
        // PlayerPrefs.Save is not called here.
        musicaudiovolume = value;

        SetMusicVolume(value);

        PlayerPrefs.SetFloat("MusicVolume", value);

        UpdateVolumeTexts();

    }



    public void OnUIVolumeChanged(float value)

    {

        uiaudiovolume = value;

        SetUIVolume(value);

        PlayerPrefs.SetFloat("UIVolume", value);

        UpdateVolumeTexts();

    }



    public void OnAttackVolumeChanged(float value)

    {

        attackaudiovolume = value;

        SetAttackVolume(value);

        PlayerPrefs.SetFloat("AttackVolume", value);

        UpdateVolumeTexts();

    }



    // 攻击音效管理

    public void AddAudioSource(AudioSource audioSource)

    {

        if (audioSource == null)

        {

            return;

        }



        // Unity's null comparison also matches destroyed sources, so they are dropped before the
        // shared volume is applied.
        attackSounds.RemoveAll(item => item == null);



        audioSource.spatialBlend = 1f;



        if (!attackSounds.Contains(audioSource))

        {

            attackSounds.Add(audioSource);

        }

        // Every registration recomputes one volume for all attack sources, lowering it by 0.005
        // for each enemy beyond the first, with a floor of 70% of the slider level. Example:
        // slider 0.7 with 21 enemies gives 0.7 − 0.1 = 0.6; with 81 enemies, 0.3 is below the
        // floor, so 0.49 is used.
        float val0 = (EnemyManager.Instance.RedEnemies.Count + EnemyManager.Instance.BlueEnemies.Count - 1) * 0.005f;

        float volume = Mathf.Max(attackaudiovolume - val0, attackaudiovolume * 0.7f);

        foreach (AudioSource source in attackSounds)

        {

            if (source != null)

            {

                source.volume = volume;

            }

        }

    }



    public void SetMusicVolume(float num)

    {

        if (MusicAudioSource != null)

        {

            MusicAudioSource.volume = num * 0.4f;

        }

    }



    public void SetUIVolume(float num)

    {

        if (UIAudioSource != null)

        {

            UIAudioSource.volume = num * 0.6f;

        }

    }



    /// <summary>
    /// Applies the raw slider level to a filtered copy of the list, so the enemy-count reduction is
    /// replaced until the next source registers.
    /// </summary>
    public void SetAttackVolume(float num)

    {

        if (attackSounds == null)

        {

            return;

        }



        var validSources = new List<AudioSource>(attackSounds);

        validSources.RemoveAll(item => item == null);



        foreach (AudioSource source in validSources)

        {

            if (source != null)

            {

                source.volume = num;

            }

        }

    }



    // UI控制方法

    public void ToggleAudioSettings()

    {

        if (AudioSetting != null)

        {

            AudioSetting.SetActive(!AudioSetting.activeSelf);

        }

    }



    // 音乐播放方法

    public void PlayBattleMusic()

    {

        if (MusicAudioSource != null && BattleMusic != null)

        {

            MusicAudioSource.clip = BattleMusic;

            MusicAudioSource.Play();

        }

    }



    public void PlayUIMusic()

    {

        if (MusicAudioSource != null && UIMusic != null)

        {

            MusicAudioSource.clip = UIMusic;

            MusicAudioSource.Play();

        }

    }



    // 音效播放方法

    public void Enter() => PlayUIOneShot(enter);

    public void Round() => PlayUIOneShot(round);

    public void Win() => PlayUIOneShot(win);

    public void Lose() => PlayUIOneShot(lose);

    public void WinOrLose() => PlayUIOneShot(winorlose);

    public void Fundsettlement() => PlayUIOneShot(fundsettlement);

    public void Switch() => PlayUIOneShot(_switch);

    public void MoneyExplode() => PlayUIOneShot(moneyexplode);

    public void ShatterRecord() => PlayUIOneShot(shatterrecord);

    public void StartSound() => PlayUIOneShot(start);

    public void WinFirework() => PlayUIOneShot(winfirework);



    private void PlayUIOneShot(AudioClip clip)

    {

        if (UIAudioSource != null && clip != null)

        {

            // The scale multiplies the source volume from SetUIVolume, so a level of 0.7 plays at
            // about 0.7 × 0.42 ≈ 0.29.
            UIAudioSource.PlayOneShot(clip, uiaudiovolume);

        }

    }

}
