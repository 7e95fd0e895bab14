/*
 * Serializable enum of seven modes, numbered 0 to 6 in declaration order.
 */
using System;
using UnityEngine;

[Serializable]
public enum AAMode {
    FXAA2 = 0,
    FXAA3Console,
    FXAA1PresetA,
    FXAA1PresetB,
    NFAA,
    SSAA,
    DLAA,
}
