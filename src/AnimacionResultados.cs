																																/*
																																 * Slides the pieces of a results screen into place
																																 * when the object starts. Start hands this object to
																																 * iTween.Init, then launches a coroutine that starts
																																 * a MoveFrom tween for each assigned GameObject.
																																 * Each tween runs from a point 1200 units away back
																																 * to where the piece already stands. Fields left
																																 * unassigned are skipped, so any subset of the seven
																																 * pieces can be wired up. Every tween begins in the
																																 * same frame with no delay and ignores the time
																																 * scale, so the slide plays even while the game's
																																 * time scale is zero.
																																 */
																																using UnityEngine;
																																using System.Collections;
																																 
																																public class AnimacionResultados : MonoBehaviour {
																																/// <summary>
																																/// Optional scene references. A field that is null,
																																/// or whose object was destroyed, converts to false
																																/// in animate's checks and gets no tween.
																																/// </summary>
																																public GameObject titulo;
																																public GameObject boardizq;
																																public GameObject boardder;
																																public GameObject salir;
																																public GameObject otravez;
																																public GameObject tienda;
																																public GameObject grado;
																																								 
																																/// <summary>
																																/// MoveFrom places obj at position at once and eases
																																/// it back to the position it had when called, over
																																/// time seconds. Looptype none plays it a single
																																/// time, and delay holds the start back by that many
																																/// seconds.
																																/// </summary>
																																private void setTweenMoveFrom(GameObject obj, Vector3 position, float time, bool ignore_timescale, iTween.EaseType easetype, iTween.LoopType looptype, float delay)
																																{
																																	iTween.MoveFrom(obj, iTween.Hash("position", position, "easetype",
																																		easetype, "looptype", looptype, "time", time, "ignoretimescale", ignore_timescale, "delay", delay));
																																}
																																	
																																/// <summary>
																																/// Same tween with the delay fixed at 0. Every call
																																/// in animate comes through here, so all pieces start
																																/// together.
																																/// </summary>
																																private void setTweenMoveFrom(GameObject obj, Vector3 position, float time, bool ignore_timescale, iTween.EaseType easetype, iTween.LoopType looptype)
																																{
																																	setTweenMoveFrom(obj, position, time, ignore_timescale, easetype, looptype, 0);
																																}
																																 
																																IEnumerator animate()
																																{
																																	// Each piece starts 1200 units off and takes 1.5
																																	// seconds to arrive: a title at (0, 200, 0) begins
																																	// at (0, 1400, 0) and bounces down to (0, 200, 0).
																																	var dist = 1200.0f;
																																	var time = 1.5f;
																									
																																	Vector3 up = new Vector3(0, dist, 0);
																																	Vector3 left  = new Vector3(-dist, 0, 0);
																																	Vector3 right = new Vector3(dist, 0, 0);
																									
																																	iTween.EaseType etype = iTween.EaseType.easeOutBounce;
																																	iTween.LoopType ltype = iTween.LoopType.none;
																									
																																	if (titulo)
																																	{
																																			setTweenMoveFrom(titulo, titulo.transform.position + up, time, true, etype, ltype);
																																	}

																																	if (boardizq)
																																	{
																																			setTweenMoveFrom(boardizq, boardizq.transform.position + left, time, true, etype, ltype);
																																	}

																																	if (boardder)
																																	{
																																			setTweenMoveFrom(boardder, boardder.transform.position + right, time, true, etype, ltype);
																																	}

																																	if (salir)
																																	{
																																			setTweenMoveFrom(salir, salir.transform.position + right, time, true, etype, ltype);
																																	}

																																	if (otravez)
																																	{
																																			setTweenMoveFrom(otravez, otravez.transform.position + left, time, true, etype, ltype);
																																	}

																																	if (tienda)
																																	{
																																			setTweenMoveFrom(tienda, tienda.transform.position + right, time, true, etype, ltype);
																																	}

																																	if (grado)
																																	{
																																			// grado alone uses easeInCubic, so it speeds up into
																																			// its final spot instead of bouncing on arrival. It
																																			// keeps the same 1.5 seconds and the same left-side
																																			// start.
																																			setTweenMoveFrom(grado, grado.transform.position + left, time, true, iTween.EaseType.easeInCubic, ltype);
																																	}

																																	// StartCoroutine runs the body up to this first
																																	// yield straight away, so every tween is created
																																	// during Start. The coroutine only resumes once more
																																	// on a later frame and then ends.
																																	yield return true;
																																}
																																																 
																																private void initAnimation()
																																{
																																	StartCoroutine(animate());
																																}
																																 
																																/// <summary>
																																/// Start runs once per component, so the slide-in
																																/// plays once when the object first becomes active,
																																/// not again on later enables.
																																/// </summary>
																																private void Start()
																																{
																																	// initialize iTweens..
																																	iTween.Init(gameObject);
																																																									 
																																	// initialize animation..
																																	initAnimation();
																																}
																																} 
