/// <summary>
/// The class that the Input System generates from the Player input actions (Move, Jump, Attack).
/// The actions reach the hero as the messages OnMove, OnJump and OnAttack.
/// </summary>
public class PlayerControls
{
}
