/*
 * Drags this object by touch, playing its AudioSource while it moves. While it overlaps tableItem,
 * prefab shows and timer grows. Past 2 seconds, drop and pani appear; when AppController.check is
 * 4, pani2 replaces pani and both foam objects hide. On release with timer over 3 seconds, the
 * object hides and the shower animator plays "showerback". ButtonsNumber3 then moves to 2 and
 * "shampoo" fires, or, when check is 4, it moves to 4, check resets and "tolyatrigger" fires.
 */
using UnityEngine;

public class showerdragging : MonoBehaviour
{

	Color alpha;
	Vector2 offset;
	SpriteRenderer tableItemSpriteRenderer;
	public GameObject tableItem;
	Vector3 initialPosition; 
	bool insideTableItem;
	bool detected;

	public GameObject prefab;
	public GameObject drop;
	public GameObject shower;
	public GameObject shampoo;
	public GameObject pani;
	public GameObject pani2;
	public GameObject shampoojhaag;
	public GameObject sabunjhaag;
	Animator anim;
	Animator anim2;
	AudioSource src;
	/// <summary>
	/// timer grows only on moved frames that overlap tableItem and is reset only on a successful
	/// release, so short rinses add up across drags.
	/// </summary>
	float timer;
	SpriteRenderer bartanspriterenderer;

	void Awake ()
	{
		timer = 0;
		anim = shower.GetComponent<Animator> ();
		anim2 = shampoo.GetComponent<Animator> ();
		src = GetComponent<AudioSource>();
		initialPosition = this.transform.position;
	}

	void Start ()
	{
	}

	void Update ()
	{
		if (Utility.isTouched()) {
			Vector2 touchPoint = Utility.getPositionVector2 ();

			if (TouchPhase.Began == Utility.getTouched_Phase2D (0) && !detected && (this.collider2D == Physics2D.OverlapPoint (touchPoint))) {
				detected = true;
				offset = new Vector2 (transform.position.x - touchPoint.x, transform.position.y - touchPoint.y);
			}

			if (TouchPhase.Moved == Utility.getTouched_Phase2D (0) && detected) {


				if (!audio.isPlaying) {
					src.Play();
				}

				transform.position = new Vector3 (touchPoint.x + offset.x, touchPoint.y + offset.y, transform.position.z);

				if (this.gameObject.collider2D.bounds.Intersects (tableItem.collider2D.bounds)) {
					prefab.SetActive(true);
					timer = timer + Time.deltaTime;
						// The check == 4 branch runs after drop and pani are activated, so on that
						// round pani is shown and hidden within the same frame.
						if(timer >2){

						drop.SetActive(true);
						pani.SetActive(true);
						if(AppController.check ==4){
							pani.SetActive(false);
							pani2.SetActive(true);
							shampoojhaag.SetActive(false);
							sabunjhaag.SetActive(false);

						}
					}
				} 
			}

			if (TouchPhase.Stationary == Utility.getTouched_Phase2D (0)) {
			}

			if (TouchPhase.Ended == Utility.getTouched_Phase2D (0) || (TouchPhase.Canceled == Utility.getTouched_Phase2D (0))) {
				src.Stop();
				// The two release branches need opposite values of check, so at most one runs;
				// anim.speed = 1 restarts a shower animator that may have been paused at speed 0.
				if (timer > 3 && AppController.check != 4) {
					anim.speed = 1;
					shower.renderer.enabled = true;
					gameObject.SetActive (false);
					anim.SetTrigger ("showerback");
					AppController.ButtonsNumber3 = 2;
					AppController.buttonClicked = false;
					anim2.SetTrigger ("shampoo");
					timer = 0;
				}
				if(AppController.check ==4 && timer>3){
					anim.speed = 1;
					shower.renderer.enabled = true;
					gameObject.SetActive (false);
					anim.SetTrigger ("showerback");
					anim2.SetTrigger ("tolyatrigger");
					timer = 0;
					AppController.ButtonsNumber3 = 4;
					AppController.buttonClicked = false;
					AppController.check = 0;

				}
				// Every release, successful or not, ends the drag, moves the object back to its
				// Awake position and hides prefab.
				detected = false;
				transform.position = initialPosition;
				prefab.SetActive (false);
			}
		} 
	}
}
