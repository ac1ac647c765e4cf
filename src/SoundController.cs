using UnityEngine;

public class SoundController : MonoBehaviour
{
    public static SoundController soundController; //Creata static var. da ga lahko zove kjerkoli kadarkoli

    static AudioSource audioSource; //AudioSource, ki se doda ob zagonu

    public static AudioClip vrata; //Poklice da lahko playa te zvoke s klicom SoundController.PlaySound(SoundController.vrata);
    public static AudioClip tunel;
    public static AudioClip predal;
    public static AudioClip sefClick;
    public static AudioClip stikalo;

    static GameObject referencaGameObject; //Referenca na GameObject, ki nosi SoundController

    void Awake()
    {
        // Only the first instance survives scene loads; later copies destroy themselves before
        // touching the static fields.
        if (soundController != null) //Če že obstaja, se ta GameObject zbriše
        {
            Destroy(gameObject);
            return;
        }
        else //Prvi ostane skozi vse scene
        {
            soundController = this;
            DontDestroyOnLoad(gameObject);
        }
        // The static source and clips belong to the surviving instance only.
        audioSource = gameObject.AddComponent<AudioSource>(); //Postavi nov audioSource na ta GameObject
        referencaGameObject = gameObject;

        // Resources.Load takes the path under a Resources folder without extension; a missing
        // asset makes the clip null.
        vrata = Resources.Load("ZvokVrata") as AudioClip; //Poklice se iz resources brez extenzije in se pretvori v AudioClip
        tunel = Resources.Load("ZvokTunel") as AudioClip;
        predal = Resources.Load("Predal") as AudioClip;
        sefClick = Resources.Load("SefClick") as AudioClip;
        stikalo = Resources.Load("LightSwitch") as AudioClip;
    }

    void Start()
    {

    }

    public static void PlaySound(AudioClip zvok) //Klic SoundController.PlaySound(SoundController.vrata) (staticno ker poklicano od drugje, ni zraven v istem objektu kaker je SoundController)
    {
        // A new sound is dropped, not queued, while another one is still playing.
        if (!audioSource.isPlaying) //Če se zvok že predvaja, se nov ne začne
        {
            audioSource.clip = zvok;
            audioSource.Play();
        }
    }

    public static void StopPlaying()
    {
        if (audioSource.isPlaying)
        {
            audioSource.Stop();
        }
    }
}
