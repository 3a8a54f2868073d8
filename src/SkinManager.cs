/*
 * Applies the player's chosen skin, read from the shared GameData, as a material on a renderer at
 * every physics step. FixedUpdate first finds the save object by name if needed, then maps
 * Current_Skin 1 through 9 to Player_Skins entries 0 through 8. isPlayerLand decides whether the
 * material goes on this object's own renderer or on the separate Player_Mesh.
 */
using UnityEngine;
using UnityEngine.UI;
using ControlFreak2;

public class SkinManager : MonoBehaviour {

	public GameObject Game_Data_Save;
	/// <summary>
	/// Skin N sits at index N-1, and skin 9 reads index 8, so the array needs at least nine entries
	/// to cover every handled value.
	/// </summary>
	public Material[] Player_Skins;

	public GameObject Player_Mesh;

	/// <summary>
	/// When true, Player_Mesh must have a Renderer; when false, this object must have one.
	/// </summary>
	public bool isPlayerLand;

	// Use this for initialization
	void Start () {

	}
	
	/// <summary>
	/// Runs at the fixed timestep rather than once per frame, and reassigns the material on every
	/// step even when the skin has not changed.
	/// </summary>
	void FixedUpdate () {
		if(Game_Data_Save != null)
		{
			if(!isPlayerLand)
			{
				// For example, Current_Skin 3 assigns Player_Skins[2]. A value of 0, a negative
				// number or anything above 9 matches no branch and leaves the current material in
				// place.
				if(Game_Data_Save.GetComponent<GameData>().Current_Skin == 1)
				{
					gameObject.GetComponent<Renderer>().material = Player_Skins[0];
				}
				else if(Game_Data_Save.GetComponent<GameData>().Current_Skin == 2)
				{
					gameObject.GetComponent<Renderer>().material = Player_Skins[1];
				}
				else if(Game_Data_Save.GetComponent<GameData>().Current_Skin == 3)
				{
					gameObject.GetComponent<Renderer>().material = Player_Skins[2];
				}
				else if(Game_Data_Save.GetComponent<GameData>().Current_Skin == 4)
				{
					gameObject.GetComponent<Renderer>().material = Player_Skins[3];
				}
				else if(Game_Data_Save.GetComponent<GameData>().Current_Skin == 5)
				{
					gameObject.GetComponent<Renderer>().material = Player_Skins[4];
				}
				else if(Game_Data_Save.GetComponent<GameData>().Current_Skin == 6)
				{
					gameObject.GetComponent<Renderer>().material = Player_Skins[5];
				}
				else if(Game_Data_Save.GetComponent<GameData>().Current_Skin == 7)
				{
					gameObject.GetComponent<Renderer>().material = Player_Skins[6];
				}
				else if(Game_Data_Save.GetComponent<GameData>().Current_Skin == 8)
				{
					gameObject.GetComponent<Renderer>().material = Player_Skins[7];
				}
				else if(Game_Data_Save.GetComponent<GameData>().Current_Skin == 9)
				{
					gameObject.GetComponent<Renderer>().material = Player_Skins[8];
				}
			}
			else
			{
				if(Game_Data_Save.GetComponent<GameData>().Current_Skin == 1)
				{
					Player_Mesh.GetComponent<Renderer>().material = Player_Skins[0];
				}
				else if(Game_Data_Save.GetComponent<GameData>().Current_Skin == 2)
				{
					Player_Mesh.GetComponent<Renderer>().material = Player_Skins[1];
				}
				else if(Game_Data_Save.GetComponent<GameData>().Current_Skin == 3)
				{
					Player_Mesh.GetComponent<Renderer>().material = Player_Skins[2];
				}
				else if(Game_Data_Save.GetComponent<GameData>().Current_Skin == 4)
				{
					Player_Mesh.GetComponent<Renderer>().material = Player_Skins[3];
				}
				else if(Game_Data_Save.GetComponent<GameData>().Current_Skin == 5)
				{
					Player_Mesh.GetComponent<Renderer>().material = Player_Skins[4];
				}
				else if(Game_Data_Save.GetComponent<GameData>().Current_Skin == 6)
				{
					Player_Mesh.GetComponent<Renderer>().material = Player_Skins[5];
				}
				else if(Game_Data_Save.GetComponent<GameData>().Current_Skin == 7)
				{
					Player_Mesh.GetComponent<Renderer>().material = Player_Skins[6];
				}
				else if(Game_Data_Save.GetComponent<GameData>().Current_Skin == 8)
				{
					Player_Mesh.GetComponent<Renderer>().material = Player_Skins[7];
				}
				else if(Game_Data_Save.GetComponent<GameData>().Current_Skin == 9)
				{
					Player_Mesh.GetComponent<Renderer>().material = Player_Skins[8];
				}
			}
		}
		else
		{
			Game_Data_Save = GameObject.Find("Game_Data_Save");
		}
	}
}
