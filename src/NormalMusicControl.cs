using UnityEngine;
using UnityEngine.Audio;

public class NormalMusicControl : MonoBehaviour {
    public AudioMixerSnapshot asKid;                // snapshot as kid
    public AudioMixerSnapshot asHero;               // snapshot as hero
    public AudioClip[] stings;                      // array of audio clips -- played at array[0], array[1] and array[2] on events
    public AudioSource stingSource;                 // audio source which plays the said clips
    public float bpm = 128f;                        // beats per minute (for now, music pulse)
    
    float m_TransitionIn;                           // time of transisiion in
    float m_TransitionOut;                          // time of transition out
    float m_QuarterNote;                            // quarter note in music pulse

	// initializes
	void Start () {
		m_QuarterNote = 60 / bpm;
		m_TransitionIn = m_QuarterNote * 2;
		m_TransitionOut = m_QuarterNote * 2;

        EventManager.StartListening("setNightMusic", setNightMusic);
        EventManager.StartListening("setDayMusic", setDayMusic);
		EventManager.StartListening("orbSound", orbSound);
		EventManager.StartListening("levelSound", levelSound);
		EventManager.StartListening("transformSound", transformSound);
    }

    void setDayMusic()
    {
        asKid.TransitionTo(m_TransitionIn);
    }

    void setNightMusic()
    {
        asHero.TransitionTo(m_TransitionOut);
    }

	void levelSound()
	{
		stingSource.clip = stings[0];
		stingSource.Play();
	}

	void orbSound()
	{
		stingSource.clip = stings[1];
		stingSource.Play();
	}

	void transformSound()
	{
		stingSource.clip = stings[2];
		stingSource.Play();
	}
}
