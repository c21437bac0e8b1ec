using UnityEngine;
using System.Collections;

[System.Serializable]
public class urlRender : MonoBehaviour {
	
	/// <summary>
	/// Default address, kept when staticC.language matches none of the five codes in checkLanguage.
	/// </summary>
	private string url = "http://www.gamestudio.example/news/newsDMH.jpg";
	public Texture2D texture;
	public Texture2D textureuk;
	public Texture2D texturejp;
	public Texture2D texturegr;
	public Texture2D texturefr;
	public Texture2D textureit;
	
	/// <summary>
	/// Holds the WWW error message after a failed download, or "True" after a completed one.
	/// </summary>
	private string currentStatus = "No Test Performed";
	// Use this for initialization
	void Start () {	
		// checkLanguage must run first because it sets the url the download uses.
		checkLanguage();
		StartCoroutine(checkConnection());
	}
	
	public IEnumerator checkConnection()
	{
		WWW www = new WWW(url);
		yield return www;
		// A null error means the request finished and returned data.
		if(www.error != null)
		{
			currentStatus = www.error;
		}
		else
		{
			texture = new Texture2D(16, 16, TextureFormat.RGB24, false);
			yield return www;
			// The image is written into the texture currently on the GUITexture, which is the
			// placeholder checkLanguage assigned.
			www.LoadImageIntoTexture((Texture2D)guiTexture.texture);
			currentStatus = www.isDone.ToString();
			
			// Only the flag for the language active at download time is set; the others keep their
			// values.
			if(staticC.language == "uk")
				staticC.newsUK = true;
			else if(staticC.language == "jp")
				staticC.newsJP = true;
			else if(staticC.language == "gr")
				staticC.newsGR = true;
			else if(staticC.language == "fr")
				staticC.newsFR = true;
			else if(staticC.language == "it")
				staticC.newsIT = true;
		}
	}
	
	/// <summary>
	/// Sets both the placeholder texture and the news address from staticC.language; an unknown
	/// code changes neither.
	/// </summary>
	public void checkLanguage()
	{
		//need a different url per language
		if(staticC.language == "uk")
		{
			guiTexture.texture = textureuk;
			url = "http://www.gamestudio.example/news/newsDMH.jpg";
		}
		else if(staticC.language == "jp")
		{
			guiTexture.texture = texturejp;
			url = "http://www.gamestudio.example/news/newsDMHjp.jpg";
		}
		else if(staticC.language == "gr")
		{
			guiTexture.texture = texturegr;
			url = "http://www.gamestudio.example/news/newsDMHgr.jpg";
		}
		else if(staticC.language == "fr")
		{
			guiTexture.texture = texturefr;
			url = "http://www.gamestudio.example/news/newsDMHfr.jpg";
		}
		else if(staticC.language == "it")
		{
			guiTexture.texture = textureit;
			url = "http://www.gamestudio.example/news/newsDMHit.jpg";
		}
	}
}
