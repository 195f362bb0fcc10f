/*
 * Builds seven piano keys side by side and an apitest object. Then, for each input line, it sets
 * the mouse position and button state, runs one frame and prints each key's current sprite.
 */
#:project ../src/Assembly-CSharp.csproj
// The Unity player's part: the scene, then a frame a line of input (`down X Y`, `up`, or other).
using System.Drawing;
using UnityEngine;

var keys = "C D E F G A B".Split(' ').Select((note, i) =>
{
    var key = new GameObject { name = note };
    key.AddComponent<AudioSource>();
    // Key i spans x from i*40 to i*40+40, so a press at x=50 gives i=1, which is D.
    key.AddComponent<BoxCollider2D>().rect = new RectangleF(i * 40, 0, 40, 200);
    var behaviour = key.AddComponent<PianoKeyBehaviour>();
    behaviour.sprite_unpressed = new Sprite { name = "-" };
    behaviour.sprite_pressed = new Sprite { name = note };
    behaviour.clip = new AudioClip { name = note + ".wav" };
    return key.AddComponent<SpriteRenderer>();
}).ToList();
new GameObject { name = "apitest" }.AddComponent<apitest>();

for (string? line; (line = Console.ReadLine()) != null;)
{
    var words = line.Split(' ');
    if (words[0] == "down")
    {
        Input.mousePosition = new(float.Parse(words[1]), float.Parse(words[2]), 0);
        Input.buttonDown = "Fire1";
    }
    if (words[0] == "up")
        Input.buttonUp = "Fire1";
    MonoBehaviour.RunFrame();
    Console.WriteLine(string.Join(" ", keys.Select(key => key.sprite)));
}
