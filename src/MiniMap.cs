/*
 * Draws a top-down minimap near the screen's top-right corner, showing the player, the opponent
 * cars and the finish as GUI boxes. Start fills the opponent array from seven named fields and
 * starts a coroutine that unlocks drawing after 12 seconds, so OnGUI draws nothing until then.
 * World x and z are scaled linearly into the map rectangle, and z is flipped because GUI y grows
 * downward.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MiniMap : MonoBehaviour
{

public Transform player;

public Transform[] comp;

public Transform Catamount;
public Transform Ferrari;
public Transform FORD_GT;
public Transform Mustang;
public Transform Gallardo;
public Transform Porsche;
public Transform Stockcar;


public Transform finish;
public GUIStyle miniMap;
public GUIStyle playerIcon;
public GUIStyle compIcon;
public GUIStyle finishIcon;

public float mapOffSetX = 155.0f;
public float mapOffSetY = -10.0f;
public float mapWidth = 160.0f;
public float mapHeight =  160.0f;
public float sceneWidth = 1450.0f;
public float sceneHeight = 1450.0f;
public float iconSizePlayer = 8.0f;
public float iconSizeEnemy = 4.0f;
public float iconSizeFinish= 4.0f;
private float iconHalfSizePlayer = 4.0f;
private float iconHalfSizeEnemy = 2.0f;
private float iconHalfSizeFinish = 2.0f;
private bool GUIStuff = false;

public virtual void Start () {

	// The tag lookup only runs when no player was assigned in the inspector.
	if ( player == null && GameObject.FindWithTag("Player") ) player = GameObject.FindWithTag("Player").transform;
	
	// Half sizes are recomputed from the public sizes so inspector edits take effect.
	iconHalfSizePlayer = iconSizePlayer / 2;
	iconHalfSizeEnemy = iconSizeEnemy / 2;
	iconHalfSizeFinish = iconSizeFinish / 2;
	
	// Each of the seven fields needs a value, since DrawCompBlips reads gameObject on every entry.
	comp = new Transform[] {Catamount, Ferrari, FORD_GT, Mustang, Gallardo, Porsche , Stockcar};
	
	
    StartCoroutine(this.EnableGUIStuff());
 
}

public virtual IEnumerator EnableGUIStuff() {   

        yield return new WaitForSeconds(12);
        GUIStuff = true;

}


/// <summary>
/// With the defaults, map 160 and scene 1450, a world x of 725 gives 725 * 160 / 1450 = 80, the
/// map's centre.
/// </summary>
public virtual float GetMapPos (float pos, float mapSize, float sceneSize) {

	return pos * mapSize / sceneSize; 
//this returns a value pesentation of where the position of the object this script is attached is on the map
}

public virtual void DrawCompBlips(){

	// draws the indicator for enemy cars
	foreach (Transform go in comp)
	{
		// Inactive cars are skipped, so their blips disappear.
		if( go.gameObject.activeInHierarchy)
		drawBlip(go, compIcon);
	}
}

public virtual void drawBlip(Transform go, GUIStyle aTexture2)
{

	var blipX = GetMapPos(go.transform.position.x, mapWidth, sceneWidth);

	var blipY = GetMapPos(go.transform.position.z, mapHeight, sceneHeight);

	var drawX = blipX - iconHalfSizeEnemy;

	// Flips z so that larger z is drawn higher; blipY 80 gives -80 - 2 + 160 = 78.
	var drawY = ( blipY * -1 ) - iconHalfSizeEnemy + mapHeight;



	// Always uses compIcon and the enemy size, whatever style is passed in.
	GUI.Box(new Rect(drawX, drawY, iconSizeEnemy, iconSizeEnemy), String.Empty, compIcon); //draws their position
}

public virtual void OnGUI() {
	
	
	// Blip coordinates below are relative to this group, whose left edge sits mapOffSetX pixels in
	// from the screen's right edge.
	if(GUIStuff ){
	
			// draws the minimap box
		GUI.BeginGroup(new Rect(Screen.width - mapOffSetX, mapOffSetY, mapWidth, mapHeight),miniMap);


			//draws the icon of the player 
		float blipX = GetMapPos(player.transform.position.x, mapWidth, sceneWidth);
		float blipY = GetMapPos(player.transform.position.z, mapHeight, sceneHeight);
		float drawX = blipX - iconHalfSizePlayer;
		float drawY = ( blipY * -1 ) - iconHalfSizePlayer + mapHeight;
	
		GUI.Box(new Rect(drawX, drawY, iconSizePlayer, iconSizePlayer), String.Empty, playerIcon);


			//draws the enemies
		this.DrawCompBlips();

			//draws the finish
		float blipXf = GetMapPos(finish.transform.position.x, mapWidth, sceneWidth);
		float blipYf = GetMapPos(finish.transform.position.z, mapHeight, sceneHeight);
		float drawXf = blipXf - iconHalfSizeFinish;
		// The extra 1 draws the finish icon one pixel lower than the other blips.
		float drawYf = ( blipYf * -1 ) - iconHalfSizeFinish + 1 + mapHeight;
		GUI.Box(new Rect(drawXf, drawYf, iconSizeFinish, iconSizeFinish), String.Empty, finishIcon);
	
	
		GUI.EndGroup();
	
	}
	
}
}
