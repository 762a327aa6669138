/// <summary>
/// Control and game state shared by the level's scripts. Static, so it outlives a scene load.
/// </summary>
public static class Constants
{
    public static bool isParkingComplete;
    public static bool isGameOver;
    public static bool isGamePause;
    public static float steeringInput;
    public static float reverseInput;
    public static float brakeInput;
    public static float gearInput;
    public static float accelInput;
    public static float GameStartTime;
}
