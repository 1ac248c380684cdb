/*
 * Drives the title screen. After a short real-time pause it shows the intro and a glowing tap
 * prompt, waits for a tap, quits if Escape is held, then opens the play menu. The back key closes
 * an open dialog first, turns the options menu into an "atras" message, and returns from the play
 * menu to the tap prompt. "jugar" sends the flow to the intro on first load, otherwise to a scene
 * chosen by the saved spawn point. Every message not consumed here goes on to the base handler.
 */
using UnityEngine;
using System.Collections;

public class SplashController : CGameController
{


    private string last_msg = string.Empty;

    IEnumerator goJugar()
    {
        GlobalBackgroundMusic.stop(1);
        if (firstLoad())
        {
            FlowController.obj.handleEvent("intro");
        }
        else
        {
            // Only "furioso" and "circo" lead to the baldio scene; any other value, including the
            // empty default, leads to vecindad.
            string spawnpoint = ChavoGameData.info.getString("spawn_point", string.Empty);
            if (spawnpoint == "furioso" || spawnpoint == "circo")
            {
                FlowController.obj.handleEvent("baldio");
            }
            else
            {
                FlowController.obj.handleEvent("vecindad");
            }
        }

        yield return true;
    }

    IEnumerator goNext()
    {
        yield return StartCoroutine(CLib.waitReal(.1f));

        GFactory.showIntro(true, true);
        GFactory.title_top(true, true, true, string.Empty);
        SpriteBuilder sb = GFactory.title_bottom(true, true, true, Language.lang.getTextString("toca_empezar"), null);
        SpriteText text = sb.GetComponentInChildren<SpriteText>();
        CLib.GetAddComponent<SpriteGlow>(text.gameObject);

        yield return new WaitForSeconds(1.0f);
        yield return StartCoroutine(CLib.waitTap());

        // Checked right after the tap, so Escape has to be held at that moment to quit.
        if (Input.GetKey(KeyCode.Escape))
        {
            Debug.Log("quit");
            Application.Quit();
        }

        GFactory.showIntro(false, true);
        GFactory.title_top(true, true, true, Language.lang.getTextString("menu_principal"));
        GFactory.title_bottom(true, true);
        setActiveMenu(GFactory.menu_jugar1);
    }


    void Awake()
    {
        iTween.Init(gameObject);



    }
    void Start()
    {
        GameDataManager gd = GameDataManager.Instance; // load


        StartCoroutine(goNext());



        CLib.fixOrientation(true);

    }



    public override bool handleMessage(string msg)
    {

        if (msg == "windows_key")
        {
            if (current_dialog)
            {
                Destroy(current_dialog);
                return true;
            }
            if (active_menu && active_menu.name == GFactory.menu_opciones1.name)
            {
                // The message is only rewritten here; it falls through to the base handler as a
                // back action.
                msg = "atras";

            }
            if (active_menu && active_menu.name == GFactory.menu_jugar1.name)
            {
                // Clearing the menu before restarting goNext returns the screen to the tap prompt.
                setActiveMenu(null);
                StartCoroutine(goNext());
                return true;
            }

        }
        if (msg == "jugar")
        {
            // No return here, so "jugar" also reaches the base handler.
            StartCoroutine(goJugar());
        }

        


        return base.handleMessage(msg);
    }
}
