/*
 * Single-argument callback signatures, one taking a bool and one an int id.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public delegate void ActionBoolBack(bool b);

public delegate void ActionIntBack(int id);
