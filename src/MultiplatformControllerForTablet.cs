/*
 * Declares two serializable enums: one lists touch and camera control states, the other names the
 * X, Y and Z axes.
 */
using UnityEngine;

[System.Serializable]
public enum ControlState
{
    WaitingForFirstTouch,
    
    WaitingForSecondTouch,
    
    MovingCharacter,
    
    WaitingForMovement,
    
    ZoomingCamera,
    
    RotatingCamera,
    
    WaitingForNoFingers,
}

[System.Serializable]
public enum ConstraintAxis
{
    X,
    
    Y,
    
    Z,
}
