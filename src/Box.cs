/*
 * Shows a message box with an ok button once an object tagged Player enters this trigger; pressing
 * ok loads FirstScene. GuiActivated is never cleared here, so the box stays up until the scene
 * changes.
 */
using UnityEngine;
[System.Serializable]
public class Box : MonoBehaviour
{
    public GUISkin mainskin;
    public bool GuiActivated;
    void  Start (){
    }

void  Update (){
    }

void  OnTriggerEnter ( Collider other  ){
       if(other.gameObject.tag == "Player"){
            GuiActivated = true;
        }
    }
    void OnGUI()
    {
        if (GuiActivated == true)
        {
            GUI.skin = mainskin;
            GUI.Box(new Rect(200, 100, 200, 200), "You First Kill ICE DEVIL");
            if (GUI.Button(new Rect(250, 200, 80, 20), "ok"))
            {
                Application.LoadLevel("FirstScene");
            }
        }
    }
}
