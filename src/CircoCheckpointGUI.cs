/*
 * Start menu for picking a checkpoint. Start lays out the start button plus a button for each
 * saved checkpoint from 1 to 3. handleMessage receives the chosen button's message into value,
 * which CircoGameController polls.
 */
using UnityEngine;
using System.Collections.Generic;

public class CircoCheckpointGUI : CGUIListener
{
    public GameObject titulo;
    public GameObject[] botones;
    public string value = string.Empty;

    /// <summary>
    /// Checks the same three save keys that Start turns into buttons.
    /// </summary>
    public static bool hasCheckpoints() {
        for (int i = 1; i < 4; i++)
            if (ChavoGameData.info.getString("circo_checkpoint" + i) == "true")
                return true;

        return false;
    }

    public override bool handleMessage(string msg)
    {
        // The message becomes value, which ends the wait in CircoGameController; the buttons are
        // destroyed right away so no second choice can be made.
        value = msg;
        GFactory.fader(false);
        foreach (var obj in botones)
            Destroy(obj);
        return true;
    }

    // Use this for initialization
    void Start()
    {
        List<GameObject> checks = new List<GameObject>();
        foreach (var obj in botones)
            obj.GetComponent<BotonGenerico>().setListener(this);
        // botones[i] is the button for checkpoint i, so botones needs at least four entries; saves
        // for 1 and 3 give checks = [botones[1], botones[3]].
        for (int i = 1; i < 4;i++)
            if (ChavoGameData.info.getString("circo_checkpoint" + i) == "true")
                checks.Add(botones[i]);
        // Each case places the start button and the saved checkpoints with their own pivot and
        // offsets for that count.
        if (checks.Count == 1) {
            SpriteCam.sprite_base.addChildFixedPivot(botones[0].GetComponent<SpriteArea>(), 6, -0.15f, 0);
            SpriteCam.sprite_base.addChildFixedPivot(checks[0].GetComponent<SpriteArea>(), 4, 0.15f, 0);
        }
        if (checks.Count == 2)
        {
            SpriteCam.sprite_base.addChildFixedPivot(botones[0].GetComponent<SpriteArea>(), 9, -0.2f, -0.05f);
            SpriteCam.sprite_base.addChildFixedPivot(checks[0].GetComponent<SpriteArea>(), 7, 0.2f, -0.05f);
            SpriteCam.sprite_base.addChildFixedPivot(checks[1].GetComponent<SpriteArea>(), 2, 0f, -0.15f);
        }
        if (checks.Count == 3)
        {
            SpriteCam.sprite_base.addChildFixedPivot(botones[0].GetComponent<SpriteArea>(), 9, -0.15f, -0.05f);
            SpriteCam.sprite_base.addChildFixedPivot(checks[0].GetComponent<SpriteArea>(), 7, 0.15f, -0.05f);
            SpriteCam.sprite_base.addChildFixedPivot(checks[1].GetComponent<SpriteArea>(), 3, -0.15f, -0.15f);
            SpriteCam.sprite_base.addChildFixedPivot(checks[2].GetComponent<SpriteArea>(), 1, 0.15f, -0.15f);
        }
        // With no saves, nothing is shown and value stays empty.
        if (checks.Count > 0) {
            GFactory.fader(true);
            titulo.SetActive(true);
            botones[0].SetActive(true);
            foreach (var obj in checks)
                obj.SetActive(true);
        }
    }
}
