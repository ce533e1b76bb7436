/// <summary>
/// Holds game settings and state as static fields shared across scenes, which other classes such as
/// the menu read and write directly.
/// </summary>
public class MyClass
{
    public static float downOffset = 0.01f;
    /// <summary>
    /// Set by the menu to 0.3 or 0, depending on the screen's aspect ratio.
    /// </summary>
    public static float concaveScreenOffset = 0f;
    public static bool memberFlag = true;
    public static int qudao = 3;
    public static bool menuAdFlag = false;

    public static GameState currentGameState;

    public static int chessboardSize = 2;
    public static float leastLength = .5f;
    public static float highWideFactor = 0.75f;
    public static int spriteIndex = 8;
    public static float pictureGroupX = 810f;
    public static float movePeriod = 0.25f;

    public static int picNum = 0;
    public static int randomStepNum = 5;

    public static PuzzleStyle currentPuzzleStyle = PuzzleStyle.jiaotonggongju;
    public static string currentPuzzlePicName = "0";
    public static int currentPuzzleLevel = 0;
    public static float dragLength = 30f;

    /// <summary>
    /// Loaded from the Policy_Flag preference by the menu, and only when qudao is 3.
    /// </summary>
    public static bool policyAgreeFlag = false;
}
