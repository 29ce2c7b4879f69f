using UnityEngine;

[System.Serializable]
public class SaveInfo : MonoBehaviour 
{
	public int id;
	public int type;
	public int additional;
}
