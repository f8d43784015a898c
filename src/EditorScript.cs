/*
 * Draws an editor grid of MapLaenge by MapHoehe cells of side Rastergroesse as gizmos, then
 * outlines a single cell at MausPosition in RasterAuswahl colour.
 */
using UnityEngine;

public class EditorScript : MonoBehaviour {

	public enum SortingLayer
	{
		Hintergrund,
		Kollision,
		Vordergrund,
	}
	
	[Space(20)]
	public GameObject Ding;
	[Range(3,25)]
	public int MapHoehe = 10;
	[Range(10,800)]
	public int MapLaenge = 20;
	[Range(1,60)]
	public float Rastergroesse = 10;
	public Color RasterFarbe = new Color(255,255,255);
	public Color RasterAuswahl = new Color(0,0,255);
	public SortingLayer Sortierebene = SortingLayer.Kollision;
	public Color Farbe = new Color(255,255,255);
	[HideInInspector]
	public Vector2 MausPosition = new Vector2(0,0);
	// Use this for initialization
	void Start () 
	{
	
	}
	
	void OnDrawGizmos()
	{
		Gizmos.color = RasterFarbe;
		for(int zeile = 0; zeile < MapLaenge; zeile++)
		{
			for(int reihe = 0 ; reihe < MapHoehe; reihe++)
			{
				// Cells are centred on multiples of Rastergroesse: with 20 by 10 cells of size 10,
				// the centres run from (0,0) to (190,90), and each cell reaches half a size around
				// its centre.
				Gizmos.DrawWireCube(new Vector3(zeile*Rastergroesse,reihe*Rastergroesse,0),new Vector3(1*Rastergroesse,1*Rastergroesse,0));
			}
		}
		Gizmos.color = RasterAuswahl;
		Gizmos.DrawWireCube(new Vector3(MausPosition.x,MausPosition.y,0),new Vector3(1*Rastergroesse,1*Rastergroesse,0));
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
