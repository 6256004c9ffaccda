//游戏状态
public enum gameState
{
	gameReady,			//准备
	gamedonghua,		//对话
	gameLevelChange,	//切换关数
	gamebossshuoming,	//boss说明
	gamebossshuoming1,	//boss说明结束
	sniperModeClose,	//关闭瞄准镜射击状态
	sniperModeOpen,		//开启瞄准镜
	gamePause,			//暂停
	gameOver,			//失败
	gameSwitchNextLevel	//结算界面
}
