/*
 * Slides the object to pradzia quickly, then creeps slowly to vidurys, then moves quickly to
 * pabaiga, and loads scene 1 once it arrives. Three buttons open external pages.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour 
{
	bool next=false;
	bool nextN=false;
	Vector3 pabaiga=new Vector3(0,-283,0);
	Vector3 vidurys=new Vector3(0,35,0);
	Vector3 pradzia=new Vector3(0,45,0);
	// Update is called once per frame
	void Update () 
	{
		// First phase: move quickly to pradzia until the next flag takes over.
		if(transform.localPosition != pradzia && !next)
		{
			transform.localPosition=Vector3.MoveTowards(this.transform.localPosition, pradzia, 700*Time.deltaTime);
		}
		// && binds tighter than ||, so once next is set this branch keeps running until nextN
		// stops it.
		if(transform.localPosition == pradzia || next&&!nextN)
		{
			next=true;
			transform.localPosition=Vector3.MoveTowards(this.transform.localPosition, vidurys, 10*Time.deltaTime);
		}
		if(transform.localPosition == vidurys)
		{
			nextN=true;
		}
		if(nextN)
		{
			// Targets share z = 0, so moving through Vector2 still lands exactly on pabaiga.
			transform.localPosition=Vector2.MoveTowards(this.transform.localPosition, pabaiga, 700*Time.deltaTime);
		}
		if(transform.localPosition == pabaiga)
		{
			// LoadScene is reached on the frame MoveTowards lands on pabaiga.
			SceneManager.LoadScene(1);
		}
	}
	/// <summary>
	/// Opens an external page through Application.OpenURL. The next two methods work the same way.
	/// </summary>
	public void Facebook()
	{
		Application.OpenURL ("https://www.facebook.com/SampleStudio/?fref=ts");
	}
	public void Twitter()
	{
		Application.OpenURL ("https://twitter.com/SampleStudio");
	}
	public void TALNEZO()
	{
		Application.OpenURL ("http://www.samplestudio.example/");
	}
}
