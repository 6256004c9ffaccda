//敌人攻击方式
public enum aiAttack
{
	aiAttack1,	//子弹
	aiAttack2
}
