//敌人移动方式
public enum aimoveState
{
	aimoveStateOne,		//左右巡逻
	aimoveStateTwo,		//跳着巡逻
	aimoveStateFour,	//射击瞄准
	aimoveStateFive,	//手枪瞄准
	aimoveStateSix,		//盾牌瞄准
	aibossMoveStateOne	//boss
}
