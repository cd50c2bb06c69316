/*
 * Probes the network on start by opening a read stream to adres. If that fails it loads the
 * anasayfaa scene; otherwise it hides the loading text and shows the image, both buttons and the
 * title. Every frame it then centres and resizes the image and puts the two buttons on either side
 * of the screen's middle.
 */
using UnityEngine;
using System.Net;
using System.IO;

[System.Serializable]
public class ortala : MonoBehaviour
{

public Transform resim;
public Transform indir;
public Transform kapat;
public GUIText baslik;
public GUIText loading;
// The address whose answer counts as a connection.
public string adres = "http://www.google.com";

public virtual void  Start (){
	if (!CheckForInternetConnection())
	{
		Application.LoadLevel("anasayfaa");
	}
	else
	{
		loading.active = false;
		resim.active = true;
		indir.active = true;
		kapat.active = true;
		baslik.active = true;
	}
}

public virtual bool  CheckForInternetConnection (){
	try
	{
		// Any exception while creating the client or opening adres returns false. The stream is
		// closed at once, so only reaching the address counts.
		using(WebClient client = new WebClient())
		{
			using(Stream stream = client.OpenRead(adres))
			{
				return true;
			}
		}
	}
	catch
	{
		return false;
	}
}

public virtual void  Update (){
	
	//Center image
	float x = Screen.width/2 - resim.guiTexture.pixelInset.width/2;
	Rect inset = resim.guiTexture.pixelInset;
		inset.x = x;
		resim.guiTexture.pixelInset = inset;
	float y = Screen.height/2 - resim.guiTexture.pixelInset.height/2 + 10;
	inset = resim.guiTexture.pixelInset;
		inset.y = y;
		resim.guiTexture.pixelInset = inset;
	
	//Resize image
	float width = Screen.width/1.4f ;
	inset = resim.guiTexture.pixelInset;
		inset.width = width;
		resim.guiTexture.pixelInset = inset;
	float height = Screen.height / 1.6f;
	inset = resim.guiTexture.pixelInset;
		inset.height = height;
		resim.guiTexture.pixelInset = inset;
	
	//Arrange buttons
	width = Screen.width/2 - (10 + indir.guiTexture.pixelInset.width);
	Rect indirInset = indir.guiTexture.pixelInset;
		indirInset.x = width;
		indir.guiTexture.pixelInset = indirInset;
		
	float width2 = Screen.width/2 + 10;
	Rect kapatInset = kapat.guiTexture.pixelInset;
		kapatInset.x = width2;
		kapat.guiTexture.pixelInset = kapatInset;
	
}

}
