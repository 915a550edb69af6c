using UnityEngine;
using Random = UnityEngine.Random;
