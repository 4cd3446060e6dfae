/*
 * Plays numbered music and sound clips from arrays set in the Inspector, and ties both audio
 * sources' volumes to two sliders on every frame. Callers pass 1-based numbers. The two-argument
 * playBGM stops a playing track first when cut is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class AudioControl : MonoBehaviour {

    [Header(" UI Slider")]
    public Slider sfxSlide;
    public Slider bgmSlide;
    [Header(" Audio Source")]
    public AudioSource sfxSource;
    public AudioSource bgmSource;
    [Header("Audio Clip")]
    public AudioClip[] bgm;
    public AudioClip[] sfx;
    void Start () {
		
	}
	
	void Update () {
        volumeChange();
        checkSceneBGM();
    }

    void volumeChange()
    {
        // Sliders run 0 to 100 and are mapped to 0 to 1, so a value of 50 gives volume 0.5.
        sfxSource.volume = sfxSlide.value/100;
        bgmSource.volume = bgmSlide.value /100;
    }

    public void playSFXCustom(int number)
    {
        // number must be at least 1 and at most the array length, because it is turned into an
        // index with number-1.
        if(sfx[number-1] != null)
        {
            sfxSource.PlayOneShot(sfx[number-1]);
        }
    }
    
    public void playBGM(int number)
    {
        if(bgm[number-1] != null)
        {
            bgmSource.loop = true;
            bgmSource.clip = bgm[number-1];
            bgmSource.Play();
        }
    }

    /// <summary>
    /// Both branches play the track. cut only adds an explicit Stop when music is already playing.
    /// </summary>
    public void playBGM(int number, bool cut)
    {
        if(cut && bgmSource.isPlaying)
        {
            bgmSource.Stop();
            playBGM(number);
        }else
        {
            playBGM(number);
        }
    }

    public void checkSceneBGM()
    {
    }

}
