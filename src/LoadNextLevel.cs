/*
 * Loads the scene at the next build index when N is released.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadNextLevel : MonoBehaviour
{

public virtual void Start () {

}

public virtual void Update () {
    if (Input.GetKeyUp(KeyCode.N)){   
        Application.LoadLevel(Application.loadedLevel+1);
        
    }
}
}
