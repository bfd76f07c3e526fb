/// <summary>
/// 主要定义精灵的枚举类型，非精灵脚本可以包含该文件
/// </summary>
/// 
/// <summary>
/// 角色类型
/// </summary>
public enum RPG_BUFF_AIM_TYPE
{
	/// <summary>
     /// 敌方
     /// </summary>
	ENUM_AIM_TYPE_ENEMY = 1,
	/// <summary>
     /// 自己与队友
     /// </summary>
	ENUM_AIM_TYPE_SELF_AND_TEAMMATE = 2,
	/// <summary>
     /// 主人
     /// </summary>
	ENUM_AIM_TYPE_MASTER = 3,
	/// <summary>
     /// 宠物
     /// </summary>
	ENUM_AIM_TYPE_PET = 4,
	/// <summary>
     /// 宠物和主人
     /// </summary>
	ENUM_AIM_TYPE_PET_AND_MASTER = 5,
}

/// <summary>
/// 精灵死亡后的显示操作
/// </summary>
public enum T_RPG_DEAD_OPRA
{
	/// <summary>
     /// 显示精灵模型
     /// </summary>
	E_SPRITE_SHOW = 1,
	/// <summary>
     /// 播放死亡动作
     /// </summary>
	E_SPRITE_PLAY_ANI = 2,
	/// <summary>
     /// 数据收集
     /// </summary>
	E_DATA_COLLECT = 3,
	/// <summary>
     /// 结束RPG事件
     /// </summary>
	E_FINISH_RPG = 4,
	/// <summary>
     /// 结束第一段对话
     /// </summary>
	E_FINISH_DIALOG_1 = 5,
	/// <summary>
     /// 结束第二段对话
     /// </summary>
	E_FINISH_DIALOG_2 = 6,
	/// <summary>
     /// 结束第三段对话
     /// </summary>
	E_FINISH_DIALOG_3 = 7,
}

/// <summary>
/// 精灵类型
/// </summary>
public enum T_RPG_SPRITE_TYPE
{
	/// <summary>
     /// 玩家
     /// </summary>
	E_PLAYER=1,
	/// <summary>
     /// 宠物
     /// </summary>
	E_PET=2,
	/// <summary>
     /// NPC
     /// </summary>
	E_NPC=3,
	/// <summary>
     /// 怪物
     /// </summary>
	E_MONSTER=4,
	/// <summary>
     /// 小怪
     /// </summary>
	E_LITTLE_MONSTER=5,
	/// <summary>
     /// 传送NPC
     /// </summary>
	E_JUMP_NPC=6,
	/// <summary>
     /// 场景大门
     /// </summary>
	E_SCENE_DOOR=7,

}

/// <summary>
/// 拖尾类型
/// </summary>
public enum T_TRAIL_TYPE
{
	/// <summary>
	/// Values start at 1, so an unset field holding 0 matches no trail.
	/// </summary>
	TRAIL_LEFT=1,//左手武器拖尾
	TRAIL_RIGHT=2,//右手武器拖尾
}

/// <summary>
/// 拖尾工作类型
/// </summary>
public enum T_TRAIL_WORK_TYPE
{
	/// <summary>
	/// Starts at 1 like the other enums here, so 0 is never a valid work type.
	/// </summary>
	TRAIL_START=1,//启动拖尾
	TRAIL_END=2,//结束拖尾
}
