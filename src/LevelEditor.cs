/*
 * Holds editor settings for placing level blocks and draws a grid and a cursor square in the Scene
 * view as gizmos. OnDrawGizmos reads only showGrid, gridColor, levelSize, showCursor and cursor;
 * the other fields hold Inspector values such as the block prefab, palette, colour darkening,
 * depth layer and order label styling. cursor and palettePosition are hidden from the Inspector.
 */
using System.Collections.Generic;
using UnityEngine;

public class LevelEditor : MonoBehaviour 
{
	/// <summary>
	/// The explicit values 0, 1 and 2 give each layer a fixed integer, rising from behind the
	/// player to in front of it, as the sortingLayer tooltip describes.
	/// </summary>
	public enum SortingLayers
	{
		Background = 0,
		Regular = 1,
		Foreground = 2
	}

	//-SortingLayers------------------------------------------

	[TooltipAttribute("Defines which gets drawn in Front, the higher the Number the more in Front.")]
	[Range(-10, 10)]
	public int renderOrder;
	//--------------------------------------------------------









	//-Block Building-----------------------------------------

	[TooltipAttribute("The Block you are currently Placing. This needs to be a Prefab!")]
	[Space(20)]
	[Header("Current selected Block")]
	public GameObject place;

	public bool updateTextGizmoLive;

	//--------------------------------------------------------






	//-Drawing Depth------------------------------------------

	[Header("Drawing Depth")]
	[TooltipAttribute("Defines where the Block resides. Background is behind the Player, Foreground is in front of the Player and Regular has Colliders enabled thus don't allow the Player to pass through!")]
	[Space(20)]
	public SortingLayers sortingLayer = SortingLayers.Regular;

	//--------------------------------------------------------








	//-Shadow Color-------------------------------------------

	[Header("Shadow Color")]
	[Range(0,10)]
	[TooltipAttribute("In case you dont want fine controll. This just sets the Color Factor below!")]
	[Space(20)]
	public int colorDegradation = 1;

	[TooltipAttribute("Check this if you want the Factor to be Controlled by the Degradation!")]
	public  bool useDegradation = true;

	[TooltipAttribute("Allow to darken the color of the block you are placing.")]
	public float colorFactor = 0.75f;

	//--------------------------------------------------------








	//-Block Picker-------------------------------------------

	[HideInInspector]
	public Vector2 palettePosition = new Vector2(-5, -5);

	/// <summary>
	/// palette starts as an empty list rather than null and is filled through the Inspector.
	/// </summary>
	[Header("Block Picker Settings")]
	[TooltipAttribute("Define which Blocks you want to Display in the BlockPicker!")]
	[Space(20)]
	public List<GameObject> palette = new List<GameObject>(); 


	//--------------------------------------------------------








	//-Settings-----------------------------------------------

	[TooltipAttribute("This defines the size of the level!")]
	[Space(20)]
	[Header("Settings")]
	public Vector2 levelSize = new Vector2(100,100);

	[TooltipAttribute("Allows you to turn the Grid off or on")]
	public bool showGrid = true;
	[TooltipAttribute("Defines if the Cursor should be Tracked, this should be on")]
	public bool trackCursor = true;
	[TooltipAttribute("Defines if the Cursor is highlighted with a white outline!")]
	public bool showCursor = true;

	//--------------------------------------------------------







	
	//-Gizmo Colors and Stuff---------------------------------

	[Header("Gizmo Settings")]
	public Color gridColor = new Color(0,0,0);


	[Space(20)]
	public bool showBackgroundOrders = true;

	[Space(20)]
	public Color backgroundOrderColor = new Color(0,0,0);
	/// <summary>
	/// Range limits only the Inspector slider to 10–24; a value assigned from code is not clamped.
	/// </summary>
	[Range(10, 24)]
	public int backgroundOrderSize = 12;

	[Space(20)]
	public bool showRegularOrders = true;

	[Space(20)]
	public Color regularOrderColor = new Color(0,0,0);
	[Range(10, 24)]
	public int regularOrderSize = 12;

	[Space(20)]
	public bool showForegroundOrders = true;

	[Space(20)]
	public Color foregroundOrderColor = new Color(0,0,0);
	[Range(10, 24)]
	public int foregroundOrderSize = 12;

	//--------------------------------------------------------








	//-Tracking Settings--------------------------------------

	[HideInInspector]
	public Vector2 cursor	= new Vector2(0,0);

	//--------------------------------------------------------



	






	//-Mandatory Methods--------------------------------------

	public void OnDrawGizmos()
	{
		// With the default levelSize of (100,100), the grid is 10,000 unit squares centred on
		// integer points from (0,0) to (99,99), so cell edges sit on half units; the first cell
		// spans -0.5 to 0.5.
		if(this.showGrid)
		{
			Gizmos.color = this.gridColor;
			// The int counter is compared with a float, so a fractional size rounds up:
			// levelSize.x = 3.5 draws columns 0 to 3, and zero or negative sizes draw nothing.
			for(int x = 0; x < this.levelSize.x; x ++)
			{
				for(int y = 0; y < this.levelSize.y; y ++)
				{
					// A z size of 0 makes each cube a flat square in the XY plane.
					Gizmos.DrawWireCube(new Vector3(x, y, 0), new Vector3(1, 1, 0));
				}
			}
		}
		
		if(this.showCursor)
		{
			// The cursor is always white, whatever gridColor is, and it is drawn after the grid.
			Gizmos.color = Color.white;
			// cursor is treated as a cell centre, so it lines up with a grid cell only when it
			// holds whole numbers.
			Gizmos.DrawWireCube(new Vector3(this.cursor.x, this.cursor.y, 0), new Vector3(1, 1, 0));
		}
	}

	//--------------------------------------------------------




}
