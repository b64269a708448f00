/*
 * Names five character movement states, from Idle through Jumping, as a Serializable enum.
 */
using System;

[Serializable]
public enum CharacterState
{
    Idle,
    Walking,
    Trotting,
    Running,
    Jumping
}
