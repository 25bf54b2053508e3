/*
 * Plays the voice16 clip once, when this component starts.
 */
using UnityEngine;

public class PlayVoice : MonoBehaviour {

    void Start()
    {
        AudioManager.Instance.GetAudioClip("voice16", AudioManager.audioSouce);
    }
}
