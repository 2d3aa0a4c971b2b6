using UnityEngine;

/// <summary>
/// How the velocity of a moving floor carries into a jump; the numbers are fixed so stored values
/// keep their meaning.
/// </summary>
public enum MovementTransferOnJump
{
	None = 0, // The jump is not affected by velocity of floor at all.
	InitTransfer = 1, // Jump gets Projected velocity of target + jump speed when jump starts.
	PermaTransfer = 2, // Projected velocity of target is continiously transfered to jump.
	PermaLocked = 3 // Projected velocity of target is continiously transfered to jump. Disables jump.
}
