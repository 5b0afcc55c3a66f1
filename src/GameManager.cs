/// <summary>
/// One instance for the whole game: the organ picked on the pick screen (1 brain, 2 heart, 3 lungs,
/// 4 stomach) and the scene mark that the surgeries set.
/// </summary>
public class GameManager
{
	public static GameManager Instance { get; } = new GameManager();

	public int selection;
	public int scene;
}
