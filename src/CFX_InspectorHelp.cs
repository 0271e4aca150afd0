/*
 * Holds a help title, text and message kind for display in the editor, and a context-menu item
 * clears Locked.
 */
using UnityEngine;

public class CFX_InspectorHelp : MonoBehaviour {

    public bool Locked;
    public string Title;
    public string HelpText;
    public int MsgType; //0-None, 1-Info, 2-Warning, 3-Error


    [ContextMenu("Unlock editing")]
    void Unlock()
    {
        Locked = false;
    }
}
