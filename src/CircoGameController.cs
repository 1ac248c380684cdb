/*
 * Runs the circus level. Awake finds the player and its start point. Start may let the player
 * choose a checkpoint before showing an intro camera. gameStarted brings back the main camera and
 * counts down. Lives, power-ups and distance scoring are also handled here.
 */
using UnityEngine;
using System.Collections;

public class CircoGameController : CGameController
{
    private int encontrados;
    public SpriteText label_getset;
    /// <summary>
    /// Static so other circus scripts can reach the player without a lookup.
    /// </summary>
    public static CircoPlayerController player;
    public AudioClip pitido_inicial;
    public AudioClip sound_vida;
    public ShenCam shencam;
    private GameObject maincam;
    private ShenCam ishencam;
    private Vector3 posicion_inicial;
    public Transform meta;

    private void Awake()
    {
        player = CLib.findOne<CircoPlayerController>();
        posicion_inicial = player.transform.position;
    }

    // Use this for initialization
    IEnumerator Start () {
        initGame();
        if (CircoCheckpointGUI.hasCheckpoints()) {
            var checkpointgui = Instantiate(this.checkpointgui) as CircoCheckpointGUI;
            while (checkpointgui.value == string.Empty) yield return true;
            // Only the message's last character is read, as a digit; 0 keeps the start point, and
            // a non-digit makes Parse throw.
            int val = int.Parse(checkpointgui.value.Substring(checkpointgui.value.Length-1));
            if (val > 0) {
                player.transform.position = checkpoints[val].transform.position + new Vector3(0, 2, 0);
                // The intro camera container moves by the same offset as the player so it frames
                // the new start.
                GameObject.Find("ShenCamContainer").transform.Translate(player.transform.position - posicion_inicial);
                // The new start point also becomes the base for distance scoring.
                posicion_inicial = player.transform.position;
                FindObjectOfType<CircoCam>().initCam();
            }
            Destroy(checkpointgui.gameObject);
        }
        maincam = Camera.main.gameObject;
        // The main camera stays off while the intro camera is shown; gameStarted reverses this.
        maincam.SetActive(false);
        ishencam = Instantiate(shencam) as ShenCam;
    }

    public float puntaje_meta = 200;

    public CircoCheckpointGUI checkpointgui;
    public GameObject[] checkpoints;

    public void addPickup(int num)
    {
        encontrados += num;
        addScore(num);
    }

    protected override string[] getStats()
    {
        var distance = (player.transform.position - meta.position).magnitude;
        var start = (posicion_inicial - meta.position).magnitude;
        int mscore = 0;
        if (distance < start)
        {
            var percent = 1f - (distance / start);
            // Score grows with the share of the start distance covered: start 100, now 25 gives
            // 0.75 and, with 200, a score of 150; not getting closer gives 0.
            mscore = Mathf.CeilToInt(puntaje_meta * percent);
        }
        // The distance score is added each time stats are built.
        addScore(mscore);
        return new string[] { "{obtenidos}", string.Empty+encontrados, 
            "{distancia}", string.Empty+mscore};
    }

    protected override void initPowerUp(string powerup)
    {
        Debug.Log("using: "+powerup);
		if (powerup == "vida") { 
			lives++;
            numLivesChanged(lives);
            AudioSource.PlayClipAtPoint(sound_vida, Vector3.zero);
		}
        if (powerup == "iman") {
            // Power-ups reach the player through SendMessage by method name.
            CircoGameController.player.SendMessage("usaMagnetico");
        }
        if (powerup == "habilidad")
        {
            CircoGameController.player.SendMessage("usaDobleSalto");
        }
    }
	
    protected override void cacheResources()
    {
        
    }

    protected override IEnumerator gameStarted()
    {
        Destroy(ishencam.gameObject);
        maincam.SetActive(true);
        lives = 5;
        var spr = (SpriteText)Instantiate(label_getset);
        spr.setText("3");
        // A 3, 2, 1 countdown 0.7 s apart, then the start label, beep and music.
        yield return new WaitForSeconds(0.7f);
        spr = (SpriteText)Instantiate(label_getset);
        spr.setText("2");
        yield return new WaitForSeconds(0.7f);
        spr = (SpriteText)Instantiate(label_getset);
        spr.setText("1");
        yield return new WaitForSeconds(0.7f);
        spr = (SpriteText)Instantiate(label_getset);
        spr.setText("{ya}");
        AudioSource.PlayClipAtPoint(pitido_inicial, Vector3.zero);
        GlobalBackgroundMusic.play("music/musica_circo_con_ambient", true);
        yield return true;
    }

    void Update()
    {
        if (game_running)
        {
            
        }
    }

    void lost()
    {
        lives--;
        // Lives left means a respawn; the last loss ends the game.
        if (lives > 0)
		{
			player.SendMessage("spawn");
		}
 		else
        {
            StartCoroutine(fireGameOver());
        }
    }

    public void GCGameStarted()
    {
        if (ChavoGameData.tiene_sonido) audio.Play();
    }

    private IEnumerator fireGameOver() {
        CircoCam cam = CLib.findOne<CircoCam>();
        // The follow camera is disabled before game over, so the view stays where the player was
        // lost.
        cam.enabled = false;
        gameOver();
        yield return true;
    }
}
