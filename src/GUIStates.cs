/// <summary>
/// Indexes GameManager's skin styles.
/// </summary>
public enum GUIStates {
	allienstatus2,
	portrait,
	multi,
	MyTimer,
	level,
	pin,
	Resume,
	Replay,
	menu,
	Nextmission
}
