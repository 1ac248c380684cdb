/*
 * Runs an endless series of target waves on top of CGameController. Awake parses the config text
 * into the reader and caches its exit and movement keys. gameStarted then sets five lives, starts
 * the wave loop and starts a timer that drops a random special. Each wave key lists line keys, and
 * each line spawns random targets at a fixed interval for a fixed time, placed on lanes between
 * two limit transforms. Targets call back into targetHit, targetLost and ballLost to drive score,
 * combo, lives and achievements. Update starts the game-over sequence once lives reach zero.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GomeraConfigBuilderLinear : CGameController
{

    /// <summary>
    /// Left and right limits: posH maps 0..1 onto the x span between them, and targetLost keeps
    /// error markers 0.5 inside it.
    /// </summary>
    public Transform limite_izq;
    public Transform limite_der;
    
    /// <summary>
    /// Lane anchors, indexed by the lane number read from config strings.
    /// </summary>
    public Transform[] lines;
    
    /// <summary>
    /// Single-target prefabs used by buildConfig, chosen by lane number; multi_blancos serves the
    /// wave spawner.
    /// </summary>
    public GameObject[] blancos;
    public GameObject[] multi_blancos;
    public GameObject[] specials;
    private Gomera gomera;
    
    /// <summary>
    /// Hit count reported in the stats; buildConfig resets it together with targets.
    /// </summary>
    private int destroyed;
    private int targets;
    
    /// <summary>
    /// Consecutive hits, cleared by ballLost; max_combo keeps the best run for the stats.
    /// </summary>
    private int combo;
    private int max_combo;

    /// <summary>
    /// Applied only to targets built by buildConfig; wave lines carry their own speed and scale.
    /// </summary>
    private float speed = 1.2f;
    private float scale = 1.7f;
    
    /// <summary>
    /// Level offset that randomName adds to its random bump before indexing levels.
    /// </summary>
    private int pantalla;
    
    private string[] salidas;
    private string[] movimientos;
    
    private int ufos;
    
    private bool game_over;

    public string testconfig = String.Empty;
    ConfigDataReader reader = new ConfigDataReader();

    /// <summary>
    /// Config key prefixes, indexed by randomName after clamping to the last entry.
    /// </summary>
    string[] levels = {"conf1.","mconf1.","conf2.","mconf2.","conf3.","mconf3.","conf4.","mconf4.","conf5.","mconf5.","conf6.","mconf6.","mconf7."};
    protected override string[] getStats()
    {
        // Alternating label placeholder and value pairs.
        return new string[] { "{objetivos}", "" + destroyed, "{combo}", "" + max_combo };
    }
    
    private void initReader()
    {

        if (!reader.parseConfigData(CLib.readResourceText("GomeraConfig")))
        {
            Debug.Log("error cargando selectconfig");
        }
        
    }

    /// <summary>
    /// Linear interpolation between the limits, e.g. left x -5, right x 5, x 0.25 gives -5 + 10 *
    /// 0.25 = -2.5. Values outside 0..1 extrapolate past the limits.
    /// </summary>
    public float posH(float x)
    {
        return limite_izq.position.x + (limite_der.position.x-limite_izq.position.x)*x;
    }


    public Vector3 posLine(int line)
    {
        return lines[line].position;
    }
    
    /// <summary>
    /// Only x is replaced; y and z stay those of the lane anchor.
    /// </summary>
    public Vector3 posLine(int line, float h)
    {
        Vector3 n_pos = posLine(line);
        n_pos.x = posH(h);
        return n_pos;
    }
    
    /// <summary>
    /// Removes every object carrying a BlancoController, whichever builder created it.
    /// </summary>
    void destroyConfig()
    {
        UnityEngine.Object[] blancos = UnityEngine.Object.FindObjectsOfType(typeof(BlancoController));

        foreach (BlancoController b in blancos)
        {
            Destroy(b.gameObject);
        }

    }
    /// <summary>
    /// Endless loop. The integer overload of Random.Range yields a whole number of seconds from 30
    /// to 44 between specials.
    /// </summary>
    IEnumerator createSpecials()
    {
        while(true)
        {
            float wait = UnityEngine.Random.Range(30, 45);
            yield return new WaitForSeconds(wait);
            Instantiate(specials[UnityEngine.Random.Range(0, specials.Length)]);
        }
        

    }
    
    
    
    /// <summary>
    /// Each name is tested on its own, and unknown names only produce the log line.
    /// </summary>
    protected override void initPowerUp(string powerup)
    {
        Debug.Log("using: "+powerup);
        if (powerup == "vida")
        {
            lives++;
            numLivesChanged(lives);
            SoundPlayer.playFX("clips/general/vidaextra");

        }
        if (powerup == "explosivo")
        {
            CGameController.tset("explosivo", true);
        }
        if (powerup == "metralleta")
        {
            gomera.playMetralleta(10);
        }
    }
    protected override void cacheResources()
    {
        

    }
    /// <summary>
    /// Lives are set here rather than in Awake, so each start begins with five.
    /// </summary>
    protected override IEnumerator gameStarted()
    {
        lives = 5;
        numLivesChanged(lives);
        audio.Play();
        StartCoroutine(launchContinuos());
        StartCoroutine(createSpecials());
        yield return true;
    }
    /// <summary>
    /// Must run after initReader, since the keys come from the parsed data; buildWaveLine and the
    /// movement lookup index these arrays.
    /// </summary>
    void initWavesInfo()
    {
        salidas = reader.keys("salidas");
        movimientos = reader.keys("movimientos");
    }
    /// <summary>
    /// A line string is "time|targets|speed|scale|freq|movs". Missing fields keep the defaults 20,
    /// any multi target, 1, 1, 1 and no movement. For example, "15|0,2|1.5" runs 15 seconds, picks
    /// multi_blancos 0 or 2 at speed 1.5 and scale 1, and spawns one target every second.
    /// </summary>
    IEnumerator buildWaveLine(string wave, string line)
    {

        String configstr = reader.getString(line);
        if (configstr == null)
        {
            Debug.Log(line + " not found");
            yield break;
        }


        float ltime = 20;
        float lscale = 1.0f;
        float lvelocidad = 1.0f;
        float lfreq = 1.0f;

        string[] pblancos = null;
        string[] pmovs = null;

        string[] chunks = configstr.Split('|');
        if (chunks.Length > 0)
        {
            ltime = CLib.parseFloat(chunks[0]);
        }
        if (chunks.Length > 1)
        {
            pblancos = chunks[1].Split(',');
        }
        if (chunks.Length > 2)
        {
            lvelocidad = CLib.parseFloat(chunks[2]);
        }
        if (chunks.Length > 3)
        {
            lscale = CLib.parseFloat(chunks[3]);
        }
        if (chunks.Length > 4)
        {
            lfreq = CLib.parseFloat(chunks[4]);
        }
        if (chunks.Length > 5)
        {
            pmovs = chunks[5].Split(',');
        }

        float delay = 0.0f;
        Vector3 back = new Vector3(0.0f, 0.0f, 0.05f);
        float start_time = Time.time;

        // Time is checked only between spawns, so with ltime 20 and lfreq 1 about twenty targets
        // appear, the last one close to the deadline.
        while (Time.time - start_time < ltime)
        {


            // The exit value is expected to start with "lane,horizontal"; both are parsed below.
            string salida = reader.getString(salidas[UnityEngine.Random.Range(0, salidas.Length)]);
            // With a target list, the prefab index comes from that list; otherwise any multi
            // prefab may appear.
            int pato = pblancos != null ? int.Parse(pblancos[UnityEngine.Random.Range(0, pblancos.Length)]) : UnityEngine.Random.Range(0, multi_blancos.Length);
            int mov = (pmovs != null) ? int.Parse(pmovs[UnityEngine.Random.Range(0, pmovs.Length)]) : 0;



            GameObject o = (GameObject)Instantiate(multi_blancos[pato]);
            MultiBlanco mb = o.GetComponent<MultiBlanco>();
            BlancoController bc = o.GetComponent<BlancoController>();

            // A mov of 0 means no extra movement. Otherwise the prefab's movs array maps it to a
            // movement key, whose string is appended to the exit string.
            if (mov > 0)
            {
                salida += reader.getString(movimientos[mb.movs[mov]]);
            }


            string[] p = salida.Split(',');
            int linea = int.Parse(p[0].Trim());
            float horizontal = CLib.parseFloat(p[1].Trim());


            // Depth grows with horizontal (0.05 at h = 1) plus a random 0 to 0.0125, so targets
            // sit at slightly different z.
            o.transform.position = posLine(linea, horizontal) + (back * horizontal) + back * (UnityEngine.Random.Range(0.0f, 1.0f) / 4.0f);
            bc.setMoveInfo(salida, wave, lscale, lvelocidad, 2, salida.Split(','));
            bc.SendMessage("salir", delay);
            // Waits lfreq seconds and then one more frame before the next spawn.
            yield return new WaitForSeconds(lfreq);

            yield return true;
        }

        yield return true;

    }
    /// <summary>
    /// Lines run one after another, because each line coroutine is awaited before the next starts.
    /// </summary>
    IEnumerator buildWave(string wave)
    {
        string[] lines = reader.keys(wave, true);
        if (lines == null)
        {
            Debug.Log(wave + " not found");
            yield break;
        }

        for (int c = 0; c < lines.Length; c++)
        {
            
            yield return StartCoroutine(buildWaveLine(wave, lines[c]));
        }

        

    }
    /// <summary>
    /// Each non-empty line is "lane,horizontal[,delay]". A positive delay switches the move type
    /// from 2 to 3. A line that fails to parse or spawn is logged with its index and skipped, and
    /// the other lines still build.
    /// </summary>
    private void buildConfig(string config_name)
    {

        String config = reader.getString(config_name);
        if (config == null)
        {
            Debug.Log(config_name + " not found");
            return;
        }

        string tok = config.Trim();
        string[] config_lines = tok.Split("\n".ToCharArray());

        destroyed = 0;
        targets = 0;

        // Per-unit depth step along the lane, smaller than the 0.05 used for waves.
        Vector3 back = new Vector3(0.0f, 0.0f, 0.02f);
        for (int c = 0; c < config_lines.Length; c++)
        {

            String line = string.Empty;
            try
            {
                line = config_lines[c].Trim();
                if (line.Length > 0)
                {
                    string[] p = line.Split(",".ToCharArray());

                    int linea = int.Parse(p[0]);
                    float horizontal = CLib.parseFloat(p[1]);
                    int mov = 2;

                    float delay = 0.0f;
                    if (p.Length > 2 && CLib.parseFloat(p[2]) > 0)
                    {
                        delay = CLib.parseFloat(p[2]);
                        mov = 3;
                    }

                    GameObject o = (GameObject)Instantiate(blancos[linea]);
                    o.transform.position = posLine(linea, horizontal) + (back * horizontal);
                    BlancoController bc = o.GetComponent<BlancoController>();
                    bc.setMoveInfo(line, config_name, scale, speed, mov, p);
                    bc.SendMessage("salir", delay);

                    targets++;
                }
            }
            catch (Exception e)
            {
                Debug.Log(e.Message + " " + config_name + "[" + line + "][" + c + "]");
            }
        }
    }
    
    public void ballLost()
    {
        combo = 0;
    }
    /// <summary>
    /// Score per hit equals the running combo, so the fifth hit in a row adds 5.
    /// </summary>
    public void targetHit(Blanco b)
    {

        destroyed++;
        combo++;

        if (combo > 1)
        {
            // The second argument grows with the combo: 2 gives 0, and 22 gives 1.0.
            muestraCombo("x " + combo, (combo-2) / 20.0f);
        }

        if (max_combo < combo)
        {
            max_combo = combo;
        }

        // Exact equality reports only when a run passes 40, not on every later hit.
        if ( combo == 40 ) {
            ChavoGameData.reportAchievement(1394112);
        }
        {
            UFO ufo = b.GetComponent<UFO>();
            if (ufo != null)
            {
                ufos++;
                // Counts UFO hits cumulatively; the achievement fires when the count reaches
                // exactly three.
                if (ufos == 3)
                {
                    ChavoGameData.reportAchievement(1394102);
                }
            }  
        }


        addScore(combo);




    }

    /// <summary>
    /// Puts an error marker where the target was, clamped horizontally inside the play area, and
    /// costs one life.
    /// </summary>
    public void targetLost(GameObject target)
    {
        GameObject error = (GameObject)Instantiate(GFactory.gerror);
        Vector3 n_pos = target.transform.position;
        n_pos.x = Mathf.Clamp(n_pos.x, limite_izq.position.x + 0.5f, limite_der.position.x - 0.5f);
        error.transform.position = n_pos;
        lives--;
        numLivesChanged(lives);

    }


    /// <summary>
    /// A non-empty testconfig overrides the random pick in both overloads.
    /// </summary>
    string randomName(string level)
    {
        if (testconfig.Length > 0) return testconfig;

        string[] keys = reader.keys(level);
        return keys[UnityEngine.Random.Range(0, keys.Length)];
    }
    /// <summary>
    /// rnd runs from 0 to 99: 71 to 90 adds one level and 91 to 99 adds two. For example, pantalla
    /// 0 and rnd 95 gives index 2, "conf2.".
    /// </summary>
    string randomName()
    {
        if (testconfig.Length > 0) return testconfig;

        int nivel = 0;
        int prob = 0;
        int rnd = UnityEngine.Random.Range(0, 100);
        if (rnd > 70) prob = 1;
        if (rnd > 90) prob = 2;
        nivel = Mathf.Clamp(pantalla + prob, 0, levels.Length - 1);
        string[] keys = reader.keys(levels[nivel]);
        return keys[UnityEngine.Random.Range(0, keys.Length)];
    }
    /// <summary>
    /// The game_over flag makes repeated calls from Update run the whistle and gameOver only once.
    /// </summary>
    IEnumerator fireGameOver()
    {
        if (game_over == false)
        {
            game_over = true;
            player.playSound("clips/ninja/pitidofinal");
            yield return new WaitForSeconds(1.5f);
            gameOver();
        }
    }

    void Update()
    {
        if (game_running)
        {


            // Runs every frame while lives are zero or less, which relies on the guard in
            // fireGameOver; lives is floored at 0.
            if (lives <= 0)
            {
                StartCoroutine(fireGameOver());
                lives = 0;
            }
        }
    }
    /// <summary>
    /// Shows the wave title for 2 seconds, plays every line of the wave, then pauses 3 seconds.
    /// </summary>
    IEnumerator playWave(string wave, string desc)
    {
        yield return StartCoroutine(muestraMensaje(desc, 2, true));

        
        
        yield return StartCoroutine(buildWave(wave));
        
        yield return new WaitForSeconds(3);

    }
    IEnumerator launchContinuos()
    {
        int c = 0;
        while(true)
        {
            // Waves past the twelfth repeat wave11, while the displayed number keeps counting (c +
            // 1).
            int level = Mathf.Clamp(c, 0, 11);
            yield return StartCoroutine(playWave("wave" + level, Language.lang.getTextString("wave")+" " + (c+1)));

            // Checked only after a whole wave finishes, using the base class's gameover flag, not
            // the local game_over.
            if (gameover)
            {
                break; // se acabo
            }

            c++;


        }
        yield return true;
       
    }

    /// <summary>
    /// Order matters: the reader must be parsed before the wave keys are read, and both before
    /// initGame.
    /// </summary>
    void Awake()
    {
        gomera = CLib.findOne<Gomera>();
        initReader();
        initWavesInfo();
        initGame();
    }
}
