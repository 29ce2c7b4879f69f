/*
 * Paged help overlay. Each page index selects a position, a size, a text and an optional extra
 * object from parallel arrays. An index at or beyond TextBackgroundPos.Length closes the overlay,
 * so NextInfoPage steps through the pages and shuts the overlay after the last one.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoreInfo : MonoBehaviour 
{
	public GameObject Tint;
	public RectTransform TextBackground;
	public Vector2[] TextBackgroundPos;
	public Vector2[] TextBackgroundSize;
	public GameObject[] AdditionalInfo;
	/// <summary>
	/// Texts may contain the literal sequences backslash-t and backslash-n as typed in the
	/// inspector. They are converted to real tab and newline characters when a page is shown.
	/// </summary>
	public string[] Texts;
	int currentPage;
	public void ActivateInfo(int index)
	{
		gameObject.SetActive (true);
		currentPage = index;
		if (index < TextBackgroundPos.Length) 
		{
			TextBackground.gameObject.SetActive (true);
			Tint.SetActive (true);
			// AdditionalInfo must be at least as long as TextBackgroundPos, because it is indexed
			// by the same page number.
			if(AdditionalInfo[index]!=null)
			{
				AdditionalInfo[index].SetActive(true);
			}
			TextBackground.anchoredPosition = TextBackgroundPos [index];
			TextBackground.sizeDelta = TextBackgroundSize [index];
			// The converted text is written back into Texts, so showing a page again finds nothing
			// left to replace.
			Texts [index] = Texts [index].Replace ("\\t", "\t");
			Texts [index] = Texts [index].Replace ("\\n", "\n");
			TextBackground.transform.GetChild (0).GetComponent<Text> ().text = Texts [index];
		} 
		else 
		{
			DisableInfo ();
		}
	}
	public void NextInfoPage()
	{
		currentPage++;
		// The previous page's extra object is hidden before the next page is activated.
		if(AdditionalInfo[currentPage-1]!=null)
		{
			AdditionalInfo[currentPage-1].SetActive(false);
		}
		ActivateInfo (currentPage);
	}
	public void DisableInfo()
	{
		foreach(var info in AdditionalInfo)
		{
			if(info!=null)
			{
				info.SetActive(false);
			}
		}
		Tint.SetActive (false);
		TextBackground.gameObject.SetActive (false);
		gameObject.SetActive (false);
	}
}
