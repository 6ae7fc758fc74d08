/*
 * Opens the selection dialog at scene start, hiding the repair bar and marking a dialog as open.
 * Each frame this sprite is hidden while isMainGemSelected is set and shown otherwise;
 * isRenderHidden makes each switch happen only once. A click, accepted only when no dialog is
 * open, sets chartBoostMainMenu and fades to level 2.
 */
using UnityEngine;

public class selectionDialogOpning : MonoBehaviour
{
    public GameObject selectionDialog;
    public GameObject RepairBar;
    public Color _color;

    private bool isRenderHidden;
    private SpriteRenderer render;
    void Start()
    {
        render = GetComponent<SpriteRenderer>();
        AppController._isDialogue = true;
        RepairBar.SetActive(false);
        selectionDialog.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {

        if (AppController.isMainGemSelected && !isRenderHidden)
        {
            render.enabled = false;
            isRenderHidden = true;
        }
        else if (!AppController.isMainGemSelected && isRenderHidden)
        {
            render.enabled = true;
            isRenderHidden = false;
        }

            if (!AppController._isDialogue && Utility.isClicked_2D(GetComponent<Collider2D>()))
        {
            // 203/255 is about 0.8 in each channel, a light gray fade colour that replaces the
            // inspector value.
            _color = new Color(203f / 255f, 203f / 255f, 203f / 255f);

            AppController.chartBoostMainMenu = true;
            AutoFade.LoadLevel(2, 1, 1, _color);

        }
    }
}
