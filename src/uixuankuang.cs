/*
 * Fills thirty star sprites once at start from each level's saved star count, shown as a partial
 * sprite fill.
 */
using UnityEngine;

public class uixuankuang : MonoBehaviour
{
public UISprite[] midtoneSprite;
public UISprite[] star;

public  float[] starfloat = new float[]{ 0.000f, 0.314f, 0.669f, 1.0000f };

void Start ()
{
upDateLevelStar();
}

void  Update (){
}

public void upDateLevelStar()
{
	//五角星
	for(int i = 0;i<30;i++)
	{
		int levelStar=PlayerPrefs.GetInt("levelStar"+string.Format("{0:D2}",i));
		// A saved count of 2 gives fill 0.669; counts 0 to 3 map onto starfloat.
		star[i].fillAmount=starfloat[levelStar];
	}
}




}
