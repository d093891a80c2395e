// Stand-in for the character-animation component that AnimationDebug requires: it holds only the
// Animation that it drives.
using UnityEngine;

public class AnimationController : MonoBehaviour
{
    public Animation animationTarget;
}
