using UnityEngine;

public class audio_manager : MonoBehaviour
{
    //INSTANCE
    public static audio_manager instance;

    //AUDIO SOURCE
    public AudioSource A_source;

    //AUDIO CLIPS
    public AudioClip a_c_button;
    public AudioClip a_c_blub_click;
    public AudioClip a_c_level_complete;


    //AWAKE
    void Awake()
    {
        // The first instance keeps the shared reference; a later copy, from the scene loaded
        // again, is destroyed.
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }
    //START
    void Start()
    {
        // A missing setting defaults to music on.
        if (!PlayerPrefs.HasKey("music_manager"))
        {
            PlayerPrefs.SetFloat("music_manager", 1);
        }

        DontDestroyOnLoad(this.gameObject);
    }


    // Update is called once per frame
    void Update()
    {
        //SCREEN ALWAYS ON




        Screen.sleepTimeout = SleepTimeout.NeverSleep;




        //MUSCI AUDIO CHECK
        float lvl = PlayerPrefs.GetFloat("music_manager");
        // Only a saved value of exactly 1 plays sound; any other value mutes this source, effects
        // played with PlayOneShot included.
        if (lvl == 1)
        {
            A_source.volume = 1;
        }
        else
        {
            A_source.volume = 0;
        }


    }

    public void blub_touch()
    {
        A_source.PlayOneShot(a_c_blub_click);
    }
    public void level_complete()
    {
        A_source.PlayOneShot(a_c_level_complete);
    }

    public void btn_click()
    {
        A_source.PlayOneShot(a_c_button);
    }



}
