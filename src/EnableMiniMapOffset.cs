/*
 * Polls every 0.5 seconds, after 0.2 seconds, until a Player-tagged object exists, then enables
 * the sibling MiniMapOffset and disables itself.
 */
using System;
using UnityEngine;

[Serializable]
public class EnableMiniMapOffset : MonoBehaviour
{

private MiniMapOffset scriptMiniMapOffset;



public virtual void Start() {

scriptMiniMapOffset = this.gameObject.GetComponent<MiniMapOffset>();

InvokeRepeating("PlayerExists",0.2f,0.5f);

}



public virtual void PlayerExists() {

if ( GameObject.FindWithTag("Player") ) {

	scriptMiniMapOffset.enabled = true;
	
	CancelInvoke();
	
	this.enabled = false;	
	
	}


}
}
