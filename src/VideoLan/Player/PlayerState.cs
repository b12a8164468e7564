/*
 * Lists the player's states, from not ready through stopped, paused and running.
 */
namespace VideoLan.Player
{
    public enum PlayerState
    {
        NotReady=0,
        Stopped=1,
        Paused=2,
        Running=3,
    }
}
