/*
 * Empty marker component; Program places one at each level's finish.
 */
using UnityEngine;

public class LevelFinishTrigger : MonoBehaviour {
}
