/*
 * Shows an editor-only overlay naming the animation state with the greatest weight on the sibling
 * AnimationController's target, with the character's ground speed and full velocity. Start caches
 * both components and removes the script outside the editor. OnGUI then rescans every state on
 * each GUI event.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(AnimationController))]
public class AnimationDebug : MonoBehaviour
{
    AnimationController animationController;
    CharacterController character;
	
    public void Start ()
    {
		character = (CharacterController)GetComponent(typeof(CharacterController));
        animationController = (AnimationController)GetComponent(typeof(AnimationController));
        // Outside the editor the component destroys itself, so the overlay appears only during
        // editor play.
        if(Application.isEditor == false) { Destroy(this); }		
	}

    public void OnGUI ()
    {
        GUI.skin.font = null;
        float maxWeight = 0;
        AnimationState coolestState = null;

        // maxWeight starts at 0, so a state needs a positive weight to be picked. If every weight
        // is 0, coolestState stays null and nothing is drawn.
        foreach (AnimationState state in animationController.animationTarget) {
            if (state.weight > maxWeight) {
                maxWeight = state.weight;
                coolestState = state;
            }
        }
        Vector3 velocity = character.velocity;
        Vector3 flatVelocity = velocity;
        // Zeroing y drops vertical motion, so speed is ground speed: a velocity of (3, -9, 4)
        // gives 5.
        flatVelocity.y = 0;
        float speed = flatVelocity.magnitude;
		
		
        if (coolestState) {
		   GUI.Label (new Rect(10, 70, 400, 60), string.Format("Vel: {5}  Speed: {0:0.000}\nAnimation: {1}\n  * weight {2:0.00}  speed {3:0.00} time {4:0.00}", speed, coolestState.name, coolestState.weight, coolestState.speed, coolestState.normalizedTime,velocity));
			 }
    }
	
	
	
	
	
}
