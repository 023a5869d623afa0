using System;
using UnityEngine;

[Serializable]
public class DoubleTapJs : MonoBehaviour
{

public float ButtonCooler = 0.2f;  //how quickly you have to press the button to create a double tap

public int ButtonCount = 0;  //how many times you have pressed the designated button


public virtual void Update () {

    if(Input.GetKeyDown("up")){   //choose your key here. I would recommend sticking with GetKeyDown()

        // A double tap raises the count to 2. Later taps stop matching until the window runs out
        // and the count goes back to 0.
        if(ButtonCooler > 0 && ButtonCount == 1)  //button has been tapped twice.
        {
            print("Double tap #" + ++ButtonCount + "!");  
                //this will be the equivalent to calling a different function than if the key 
                //was only pressed once
  
        }

        else{
            // Each single tap opens a 0.5 s window; the starting 0.2 just runs down unused.
            ButtonCooler = 0.5f;  
            ButtonCount += 1;   //the button has been tapped once
        }
    } 

    if(ButtonCooler > 0){   //resetting the button actions. Adjusting 'ButtonCooler == *den number* will
                            // increase or decrease the required time between button pushes.

        ButtonCooler -= 1 * Time.deltaTime;     
    } else{ ButtonCount = 0; }   //if too much time has passed, then start the counter over.
}

}
