/// <summary>
/// Game-wide state shared by the menu and the ads; the one instance is made on first use.
/// </summary>
public class GameManager {
	static GameManager instance;
	public bool b_ExitDialogEnable;

	public static GameManager Instance {
		get {
			if(instance==null) {
				instance=new GameManager();
			}
			return instance;
		}
	}
}
