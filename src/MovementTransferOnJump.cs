/*
 * Defines four named modes for how movement carries over into a jump.
 */
using System;

[Serializable]
public enum MovementTransferOnJump
{
    None,
    InitTransfer,
    PermaTransfer,
    PermaLocked
}
