// Stand-in for Unity's WaitForSeconds: a coroutine that yields it resumes after that much game time.
namespace UnityEngine;

public class WaitForSeconds
{
    internal readonly float _seconds;

    public WaitForSeconds(float seconds)
    {
        _seconds = seconds;
    }
}
