/*
 * Keeps a name-to-clip table built from audioArray and plays those clips on AudioSources that
 * callers pass in. It also offers volume, mute and stop controls for the AudioSource on its own
 * GameObject and for the sources on its children. Awake publishes the instance and fills AudioDic,
 * so other scripts can look up clips from their own Start methods. Start then caches DollM and the
 * static audioSouce taken from the object named Audio1. A lookup with an unknown name plays
 * nothing.
 */
using System.Collections.Generic;
using UnityEngine;

public class AudioManager : MonoBehaviour {

    private static AudioManager m_Instance;
    public static AudioSource audioSouce;

    public AudioClip[] audioArray;

    public Dictionary<string, AudioClip> AudioDic = new Dictionary<string, AudioClip>();

    public AudioSource DollM;

    public AudioSource Audio2;

    public static AudioManager Instance {
        get
        {
            return m_Instance;
        }
    }
    

    void Start()
    {
        this.DollM = GetComponent<AudioSource>();


        // GameObject.Find only sees active objects, so Audio1 has to exist and be active when
        // Start runs.
        audioSouce = GameObject.Find("Audio1").GetComponent<AudioSource>();

        
    }

    void Awake()
    {
        m_Instance = this;

        Init();
    }


    void Init()
    {
        for (int i = 0; i < audioArray.Length; i++)
        {
            // Dictionary.Add throws on a duplicate key, so two clips with the same name in
            // audioArray stop Init at the second one.
            AudioDic.Add(audioArray[i].name, audioArray[i]);
        }
    }


    public void GetAudioClip(string name, AudioSource ad)
    {
        AudioClip clip ;
        if (AudioDic.TryGetValue(name, out clip))
        {
            ad.PlayOneShot(clip);

        }
    }


    public void PlayClawAudio(string name, AudioSource ad)
    {

        AudioClip clip;


        // Playback starts only if some child's AudioSource has no clip. The found clip is assigned
        // to ad, not to that child, and the loop stops after the first play.
        foreach (Transform item in gameObject.transform)
        {
          
            if (item.GetComponent<AudioSource>().clip == null)
            {
                if (AudioDic.TryGetValue(name, out clip))
                {
                    ad.clip = clip;

                    ad.Play();
                   
                    break;
                }
            }
            
        }


    }




    public void GetNoPlayingAudioClip(string name, AudioSource ad)
    {
        AudioClip clip;
        // Unlike GetAudioClip, this skips the request while ad is still playing, so repeated calls
        // do not layer overlapping sounds.
        if (AudioDic.TryGetValue(name, out clip) && !ad.isPlaying)
        {
            ad.PlayOneShot(clip);
        }
    }


    public void BGMpause()
    {
        AudioSource abs = this.gameObject.GetComponent<AudioSource>();
        if (abs != null)
        {
      // Muting before Pause keeps the source silent. BGMstop clears the mute again.
      abs.mute=true;
      abs.Pause();
        }
    }



    public void BGMstop()
    {
        AudioSource abs = this.gameObject.GetComponent<AudioSource>();
        if (abs != null)
        {
            abs.mute = false;
            abs.Stop();
            abs = null;
        }
    }




    public void BGMvolume(float vm,int upordown)
    {
        AudioSource abs = this.gameObject.GetComponent<AudioSource>();
        // An upordown of 1 raises the volume by vm and 0 lowers it; any other value leaves it
        // unchanged. AudioSource clamps volume to 0..1, so 0.9 + 0.2 ends at 1.
        if (upordown == 1 )
        {
            abs.volume += vm;         
        }
        else if (upordown == 0 )
        {
            abs.volume -= vm;
        }           
    }



    public void Audiostop()
    {
        foreach (Transform item in gameObject.transform)
        {

            // Audiostop and Audioopen change only the volume of the child sources, not whether
            // they are playing.
            item.GetComponent<AudioSource>().volume = 0;
        }


    }

    public void Audioopen()
    {
        foreach (Transform item in gameObject.transform)
        {

            item.GetComponent<AudioSource>().volume = 1;
        }


    }



}
