/*
 * Provides a static instance whose methods play or stop a named clip on the Animation component of
 * the child man1 under a given object; AIplay stops all clips before playing the new one.
 */
using UnityEngine;
public class dongzuoManager : MonoBehaviour
{
	
	public static dongzuoManager dongzuomanager;
	
	void Start()
	{
		dongzuomanager = this;
	}
	

	void Update()
	{
	}

	public void AIplay(GameObject Obj, string str)
	{

		Obj.transform.FindChild("man1").GetComponent<Animation>().Stop();
		Obj.transform.FindChild("man1").GetComponent<Animation>().Play(str);
	}
	public void AIstop(GameObject Obj, string str)
	{
		Obj.transform.FindChild ("man1").GetComponent<Animation> ().Stop (str);
	}
    
}
