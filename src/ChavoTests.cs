public static class ChavoTests {

	/// <summary>
	/// Called once by ChavoGameData.init; the game ships no self-tests, so it does nothing.
	/// </summary>
	public static void runTests() {
	}
}
