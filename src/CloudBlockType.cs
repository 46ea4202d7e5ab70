// The kinds of cube that the board build makes from block cells of a stage file.
public enum CloudBlockType
{
	CloudWall1 = GameCube.CUBE_TYPE_OBJ_CLOUD_WALL_1,
	CloudWall2 = GameCube.CUBE_TYPE_OBJ_CLOUD_WALL_2,
	CloudWall3 = GameCube.CUBE_TYPE_OBJ_CLOUD_WALL_3,
	FlowerContainer = GameCube.CUBE_TYPE_OBJ_FLOWER_1,
	Pumpkin2 = GameCube.CUBE_TYPE_OBJ_PUMPKIN_2,
	CubeHoneny1 = GameCube.CUBE_TYPE_OBJ_HONEY_POT_1,
	CubeHoneny2 = GameCube.CUBE_TYPE_OBJ_HONEY_POT_2,
	CubeHoneny3 = GameCube.CUBE_TYPE_OBJ_HONEY_POT_3,
}
