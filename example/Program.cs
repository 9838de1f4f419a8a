// The start: plays the engine's host (written by the start issue).
public static class Program
{
	public static void Main()
	{
	}
}
