/*
 * Draws the same kind of minimap as MiniMap, but in a fixed 120-pixel box. World x and z are
 * shifted by blipsOffsetX and blipsOffsetZ before scaling, so negative world coordinates can land
 * inside the box. The player is looked up by the CoG tag when the component is enabled, and
 * drawing starts 12 seconds after Start. EnableMiniMapOffset turns this component on once a
 * Player-tagged object appears.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MiniMapOffset : MonoBehaviour
{

public Transform player;

public int blipsOffsetX = 500;
public int blipsOffsetZ = 500;

public float sceneWidth = 600.0f;
public float sceneHeight = 600.0f;

public Transform[] comp;

public Transform finish;
public GUIStyle miniMap;
public GUIStyle playerIcon;
public GUIStyle compIcon;
public GUIStyle finishIcon;
public int finishIconOffset = 0;

/// <summary>
/// These are private, so the box geometry can't be changed from the inspector.
/// </summary>
private float mapOffSetX = 135.0f;
private float mapOffSetY = 5.0f;
private float mapWidth = 120.0f;
private float mapHeight =  120.0f;
public float iconSizePlayer = 8.0f;
public float iconSizeEnemy = 4.0f;
public float iconSizeFinish= 4.0f;
private float iconHalfSizePlayer = 4.0f;
private float iconHalfSizeEnemy = 2.0f;
private float iconHalfSizeFinish = 2.0f;
private bool GUIStuff = false;

public virtual void OnEnable () {

	// Runs on every enable, so a CoG object created before EnableMiniMapOffset turns this on is
	// still found, as long as player is unassigned.
	if ( player == null && GameObject.FindWithTag("CoG") ) player = GameObject.FindWithTag("CoG").transform;
	
}

public virtual void Start () {
	
	// Half sizes are derived from the public sizes and used to centre each icon.
	iconHalfSizePlayer = iconSizePlayer / 2;
	iconHalfSizeEnemy = iconSizeEnemy / 2;
	iconHalfSizeFinish = iconSizeFinish / 2;
	
    StartCoroutine(this.EnableGUIStuff());
 
}

public virtual IEnumerator EnableGUIStuff() {   

        yield return new WaitForSeconds(12);
        GUIStuff = true;
}


public virtual float GetMapPos (float pos, float mapSize, float sceneSize) {

	return pos * mapSize / sceneSize; 
//this returns a value pesentation of where the position of the object this script is attached is on the map
}

public virtual void DrawCompBlips(){

	// draws the indicator for enemy cars
	foreach (Transform go in comp)
	{
		if( go.gameObject.activeInHierarchy)
		drawBlip(go, compIcon);
	}
}

public virtual void drawBlip(Transform go, GUIStyle aTexture2)
{

	// With the defaults (offset 500, scene 600, map 120), x = -500 maps to 0 and x = 100 maps to
	// 120, the box's right edge.
	var blipX = GetMapPos(go.transform.position.x + blipsOffsetX, mapWidth, sceneWidth);
	var blipY = GetMapPos(go.transform.position.z + blipsOffsetZ, mapHeight, sceneHeight);
	var drawX = blipX - iconHalfSizeEnemy;
	// Flips z for GUI space: blipY 60 gives -60 - 2 + 120 = 58.
	var drawY = ( blipY * -1 ) - iconHalfSizeEnemy + mapHeight;
	GUI.Box(new Rect(drawX, drawY, iconSizeEnemy, iconSizeEnemy), String.Empty, compIcon); //draws their position
}

public virtual void OnGUI() {
	
	
	if(GUIStuff ){
	
			// draws the minimap box
		GUI.BeginGroup(new Rect(Screen.width - mapOffSetX, mapOffSetY, mapWidth, mapHeight),miniMap);


			//draws the icon of the player 
		float blipX = GetMapPos(player.transform.position.x + blipsOffsetX, mapWidth, sceneWidth);
		float blipY = GetMapPos(player.transform.position.z + blipsOffsetZ, mapHeight, sceneHeight);
		float drawX = blipX - iconHalfSizePlayer;
		float drawY = ( blipY * -1 ) - iconHalfSizePlayer + mapHeight;
	
		GUI.Box(new Rect(drawX, drawY, iconSizePlayer, iconSizePlayer), String.Empty, playerIcon);

			//draws the enemies
		this.DrawCompBlips();

			//draws the finish
		float blipXf = GetMapPos(finish.transform.position.x + blipsOffsetX, mapWidth, sceneWidth);
		float blipYf = GetMapPos(finish.transform.position.z + blipsOffsetZ, mapHeight, sceneHeight);
		float drawXf = blipXf - iconHalfSizeFinish;
		// The extra 1 draws the finish icon one pixel lower than the other blips.
		float drawYf = ( blipYf * -1 ) - iconHalfSizeFinish + 1 + mapHeight;
		// finishIconOffset moves the finish icon that many pixels to the left.
		GUI.Box(new Rect(drawXf - finishIconOffset, drawYf, iconSizeFinish, iconSizeFinish), String.Empty, finishIcon);
	
	
		GUI.EndGroup();
	}
}
}
