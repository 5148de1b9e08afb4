/*
 * Holds the player's jump and attack flags, which AttackStart and other scripts set.
 */
using UnityEngine;

public class ThirdPersonController : MonoBehaviour
{
    public bool isJumping;
    public bool isAttacking;

    public void AttackStart()
    {
        isAttacking = true;
    }
}
