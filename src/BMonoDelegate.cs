/*
 * Callback signatures for a GameObject, a GameObject with bool, and an indexed Color.
 */
using UnityEngine;

public delegate void VoidDelegate(GameObject go);

public delegate void BoolDelegate(GameObject go, bool state);

public delegate void ColorDelegate(int index, Color col);
