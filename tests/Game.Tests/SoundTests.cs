/*
 * Tests AudioManager with AudioSource children added under its object. The tests cover playing
 * clips by name, the claw sound, pausing and stopping the background music in DollM, silencing all
 * sources through their volume, and stepping the music volume.
 */
using UnityEngine;
using Xunit;

public class SoundTests : SceneTest
{
    AudioManager Audio => AudioManager.Instance;

    /// <summary>
    /// Adds a named child with an AudioSource under the manager, where Audiostop and Audioopen
    /// reach it.
    /// </summary>
    AudioSource Source(string name) => LoginScene.Child(Audio.gameObject, name).AddComponent<AudioSource>();

    [Fact]
    public void TheManagerPlaysClipsByNameTheClawSoundAndTurnsTheBgmAndAllSoundsOffAndOn()
    {
        StartScene();
        Press(KeyCode.Return);
        // Pressing Enter plays the Enter clip once on Audio1.
        Assert.Equal("Enter", GameObject.Find("Audio1").GetComponent<AudioSource>().lastOneShotClip.name);

        AudioSource claw = Source("Claw");
        AudioSource voice = Source("Voice");
        Audio.PlayClawAudio("Victory", claw);
        Assert.True(claw.isPlaying);
        Assert.Equal("Victory", claw.clip.name);

        Audio.DollM.clip = Audio.audioArray[(int)AuiodIndex.gamestart];
        Audio.DollM.Play();
        // Pausing mutes DollM and stops it; BGMstop then unmutes it.
        Audio.BGMpause();
        Assert.True(Audio.DollM.mute);
        Assert.False(Audio.DollM.isPlaying);
        Audio.BGMstop();
        Assert.False(Audio.DollM.mute);

        // Sound off sets each child source's volume to 0, and sound on sets it back to 1.
        Audio.Audiostop();
        Assert.Equal(0f, claw.volume);
        Assert.Equal(0f, voice.volume);
        Audio.Audioopen();
        Assert.Equal(1f, claw.volume);
        Assert.Equal(1f, voice.volume);
    }

    [Fact]
    public void AClipIsPlayedByItsNameAndAMissingNamePlaysNothing()
    {
        StartScene();
        AudioSource source = Source("S");
        Audio.GetAudioClip("Victory", source);
        Assert.Equal("Victory", source.lastOneShotClip.name);
        // An unknown name plays nothing, so the last one-shot clip is still the one played before.
        Audio.GetAudioClip("NoSuchClip", source);
        Assert.Equal("Victory", source.lastOneShotClip.name);
    }

    [Fact]
    public void AClipIsNotStartedWhileTheSourceIsPlaying()
    {
        StartScene();
        AudioSource source = Source("S");
        source.clip = Audio.audioArray[0];
        source.Play();
        // Skips while the source is playing; a paused source counts as not playing.
        Audio.GetNoPlayingAudioClip("voice", source);
        Assert.Null(source.lastOneShotClip);
        source.Pause();
        Audio.GetNoPlayingAudioClip("voice", source);
        Assert.Equal("voice", source.lastOneShotClip.name);
    }

    [Fact]
    public void TheBgmVolumeGoesUpAndDown()
    {
        StartScene();
        // The second argument picks the direction: 0 lowers the volume by 0.25 to 0.75, then 1
        // raises it by 0.125 to 0.875.
        Audio.BGMvolume(0.25f, 0);
        Assert.Equal(0.75f, Audio.DollM.volume, 3);
        Audio.BGMvolume(0.125f, 1);
        Assert.Equal(0.875f, Audio.DollM.volume, 3);
    }
}
