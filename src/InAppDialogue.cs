/*
 * Draws a centered unlock prompt with Unity's immediate-mode GUI on every GUI pass while
 * AppController.showPurchaseDialogue is set, and marks AppController.isDialogue while the prompt
 * is up. The prompt's button clears both flags, so drawing stops on the next pass. The object
 * survives scene loads, so the prompt can appear in any later scene.
 */
using UnityEngine;

public class InAppDialogue : MonoBehaviour {

    public GUISkin newSkin;
    private string inAppText;


	// Use this for initialization
	void Start () {
        DontDestroyOnLoad(gameObject);
	}

    void UnlockDialogue()
    {
        inAppText = "Make " + AppController.toPlay + " more CAKE\n to unlock this item";
        // The panel is sized from the label style's background texture and scaled through
        // AppController.getMWidth and getMHeight. The 40 is added to half the height before
        // scaling, which lifts the panel above center. For example, a background 600 wide gives x
        // = Screen.width/2 - getMWidth(300).
        Rect rect = new Rect(Screen.width / 2 - AppController.getMWidth(newSkin.GetStyle("label").normal.background.width / 2), Screen.height / 2 - AppController.getMHeight(newSkin.GetStyle("label").normal.background.height / 2 + 40), AppController.getMWidth(newSkin.GetStyle("label").normal.background.width), AppController.getMHeight(newSkin.GetStyle("label").normal.background.height));
        GUI.BeginGroup(rect, string.Empty, this.newSkin.GetStyle("label"));

        // These font size and color values are written into the shared skin style on each GUI
        // pass.
        newSkin.customStyles[2].fontSize = Mathf.CeilToInt(AppController.getMWidth(40));
        newSkin.customStyles[2].normal.textColor = Color.white;
        GUI.Label(new Rect(AppController.getMWidth(200), AppController.getMHeight(180), 0, 0), inAppText, newSkin.customStyles[2]);
        if (GUI.Button(new Rect(AppController.getMWidth(200), AppController.getMHeight(280), AppController.getMWidth(newSkin.customStyles[1].normal.background.width), AppController.getMHeight(newSkin.customStyles[1].normal.background.height)), string.Empty, newSkin.customStyles[1]))
        {
            AppController.isDialogue = false;
            AppController.showPurchaseDialogue = false;
        }
        GUI.EndGroup();
    }

    void OnGUI()
    {
        
        if (AppController.showPurchaseDialogue)
        {
            AppController.isDialogue = true;
            UnlockDialogue();
        }
    }
	
	// Update is called once per frame
	void Update () {
	}
}
