/*
 * Makes a sprite act as a clickable piano key: pressing the primary button over it shows the
 * pressed image and plays the clip, and releasing the button restores the unpressed image. Start
 * must bind the sprite renderer and audio source, and apply the colour and clip, before Update
 * uses them.
 */
using UnityEngine;
public class PianoKeyBehaviour : MonoBehaviour
{
    public Sprite sprite_unpressed, sprite_pressed;
    public AudioClip clip;
    public Color color;

    private bool pressed;
    private SpriteRenderer m_SpriteRenderer;
    private AudioSource audioData;

	private void Start()
    {
        m_SpriteRenderer = GetComponent<SpriteRenderer>();
        m_SpriteRenderer.sprite = sprite_unpressed;
        m_SpriteRenderer.color = color;

        audioData = GetComponent<AudioSource>();
        audioData.clip = clip;
    }
	private void Update()
    {
        if (Input.GetButtonDown("Fire1"))
        {
            print(Input.mousePosition);
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit2D hit = Physics2D.Raycast(ray.origin, ray.direction);

            // The key is matched by GameObject name, so two keys with the same name both react to
            // one click.
            if (hit && hit.collider.gameObject.name == gameObject.name)
            {
                m_SpriteRenderer.sprite = sprite_pressed;
                pressed = true;
                audioData.Play(0);
            }
        }
        else if (Input.GetButtonUp("Fire1"))
        {
            // Without this flag, a release anywhere would reset every key, including keys this
            // click never pressed.
            if (pressed)
            {
                pressed = false;
                m_SpriteRenderer.sprite = sprite_unpressed;
            }
        }
    }   
}
