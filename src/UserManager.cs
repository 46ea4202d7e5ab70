// The player's data that outlives a scene.
public class UserManager
{
	static UserManager _instance;

	public static UserManager GetInstance()
	{
		if (_instance == null)
			_instance = new UserManager();
		return _instance;
	}

	// The stage the player picked.
	public int Stage { get; set; } = 1;
}
