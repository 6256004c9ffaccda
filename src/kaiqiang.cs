/*
 * Spawns EffectsManager's qiangguang effect at one of three weizhi positions: qiangguang uses
 * index 1, qiangguang1 index 2 and boss index 0, so weizhi needs three entries.
 */
using UnityEngine;

public class kaiqiang : MonoBehaviour {
	/// <summary>
	/// 当前特效
	/// </summary>
	public GameObject [] weizhi;

	//击中爆炸响不是敌人时出的特效
	public void qiangguang(){
		Instantiate (EffectsManager.effectsManager.qiangguang, weizhi[1].transform.position, Quaternion.identity);
	}
	public void qiangguang1(){
		Instantiate (EffectsManager.effectsManager.qiangguang, weizhi[2].transform.position, Quaternion.identity);
	}
	public void boss(){
		Instantiate (EffectsManager.effectsManager.qiangguang, weizhi[0].transform.position, Quaternion.identity);
	}
}
