using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]

//Pause button
public class PauseMenu : MonoBehaviour
{
    //pause image
    public Sprite newsprite;
    //if paused
    public bool condition;
    public bool muted;
    Button button;
    // Start is called before the first frame update
    void Start()
    {
        //get button
        button = GetComponent<Button>();
    }

    // Update is called once per frame
    void Update()
    {
        //determine what image is/should be used
        if (condition)
        {
            button.image.overrideSprite = newsprite;
        }else
        {
            // Null brings back the button's normal sprite.
            button.image.overrideSprite = null;
        }
    }

    //pause function
    public void pause()
	{
        //if not paused run script to pause everything
        if (!muted)
        {
            // Update still runs at timescale 0, so the pause icon still gets drawn.
            Time.timeScale = 0;
            muted = true;
            condition = true;
            move.play = false;
        }
        //if paused unpause
        else
        {
            Time.timeScale = 1;
            muted = false;
            condition = false;
            // Invoke counts scaled time, so it must come after timeScale is set back to 1; the
            // string has to match the play method's name.
            Invoke("play", 0.03f);
        }
    }

    //funciton to play the boats movement after a slight delay
    void play()
	{
        move.play = true;
    }
}
