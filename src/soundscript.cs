/*
 * Starts the music when the object wakes if AppController.isSound is on. A click on this object's
 * 2D collider then flips isSound, stopping or restarting the music to match.
 */
using UnityEngine;


public class soundscript : MonoBehaviour
{
    public GameObject obj;
    private AudioSource musicSource;
    public GameObject music;
  
			// Use this for initialization
	private void Awake(){		
		// Awake runs before any Update, so musicSource is set before the first click can toggle
		// it.
		musicSource = music.GetComponent<AudioSource>();
		if (AppController.isSound)
                {
                    musicSource.Play(); 
		 }
        
	}

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            Vector2 touchPos = new Vector2(wp.x, wp.y);
            if (GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
            {
                if (AppController.isSound)
                {
                    AppController.isSound = false;
                    musicSource.Stop();
                    // obj is shown while sound is off and hidden again when sound is turned back
                    // on.
                    obj.SetActive(true);
                }
                else
                {
                    AppController.isSound = true;
                    

                    obj.SetActive(false);
                    if (AppController.isSound)
                    {
                        musicSource.Play();
                    }
                    
                }

            }
        }
    }
}
