/*
 * Every frame, copies the current level's width and height limits from the four per-level arrays
 * into the four zujiCameraRange fields, reading the level index from the gameManager component on
 * gameManagerObbj.
 */
using UnityEngine;


public class camerashuxing:MonoBehaviour
{
				public GameObject gameManagerObbj;

		/// <summary>
		/// 组装镜头当前最大宽度
		/// </summary>
		public float zujiCameraRangeMax_W;
		/// <summary>
		/// 组装镜头当前最大高度
		/// </summary>
		public float zujiCameraRangeMax_H;
		/// <summary>
		/// 组装镜头当前最小宽度
		/// </summary>
		public float zujiCameraRangeMin_W;
		/// <summary>
		/// 组装镜头当前最小高度
		/// </summary>
		public float zujiCameraRangeMin_H;
		
		public float[] maxw;
		public float[] minw;
		public float[] maxh;
		public float[] minh;
		
		



				void Start ()
				{
							
				
				}

				void Update ()
				{
				initialcamerashuxing();
				}

		public  void  initialcamerashuxing()
		{
			
			// Each array needs an element at the current level index; level 12, for example, reads
			// element 12 of maxw, maxh, minw and minh.
			zujiCameraRangeMax_W = maxw [gameManagerObbj.GetComponent<gameManager>().gamelevelnumberCurve];
			zujiCameraRangeMax_H=maxh[gameManagerObbj.GetComponent<gameManager>().gamelevelnumberCurve];
			zujiCameraRangeMin_W = minw [gameManagerObbj.GetComponent<gameManager>().gamelevelnumberCurve];
			zujiCameraRangeMin_H= minh [gameManagerObbj.GetComponent<gameManager>().gamelevelnumberCurve];
		}
}
