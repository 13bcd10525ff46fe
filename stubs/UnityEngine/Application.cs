// Stand-in for Unity's Application.
namespace UnityEngine;

public static class Application
{
    /// <summary>
    /// Game time moves 1 / targetFrameRate each frame; it stands still while this is not above 0.
    /// </summary>
    public static int targetFrameRate { get; set; } = -1;

    /// <summary>
    /// Ends the player: Host.HasQuit tells the host loop to stop.
    /// </summary>
    public static void Quit()
    {
        Host.HasQuit = true;
    }
}
