/*
 * Lets the player drag this object by touch, hiding every indicator it overlaps and counting each
 * into check once. On release, the object snaps back to initialPosition. If all five indicators
 * have been hit, it re-enables its own Animator and fires "tolyabahir", switches bacha's animator
 * from cry to laugh, hides ansu and shows backbutton. initialPosition is set only in ChusniDrag,
 * which also disables the Animator, so it must run before a drag ends or the object returns to the
 * zero position.
 */
using UnityEngine;

public class kaprascript : MonoBehaviour {

	private Color alpha;
	private Vector2 offset;
	public GameObject[] indicator;
	private Vector3 initialPosition; 
	private bool insideTableItem;
	private bool detected;
	public GameObject bacha;
	public GameObject backbutton;
	public GameObject ansu;
	private float Seconds = 5.0f;
	private Animator anim2;
	private Animator anim4;
	private Animator anim5;
	
	private SpriteRenderer kapraspriterenderer;
	int check;
	
	void Awake()
	{
		kapraspriterenderer = this.gameObject.GetComponent<SpriteRenderer>();
		anim2 =	this.gameObject.GetComponent<Animator>();
		anim4 =	bacha.GetComponent<Animator>();
	}
	
	void ChusniDrag()
	{
		initialPosition = transform.position;
		anim2 = this.gameObject.GetComponent<Animator>();
		anim2.enabled = false;
	}

	void Update () {
		if(Utility.isTouched())
		{
			Vector2 touchPoint = Utility.getPositionVector2();
			
			// A drag starts only when the first touch begins on this collider. The offset keeps
			// the grab point fixed: an object at (2,1) touched at (1.5,0.5) gets offset (0.5,0.5).
			if(TouchPhase.Began == Utility.getTouched_Phase2D(0) && !detected && (this.collider2D == Physics2D.OverlapPoint(touchPoint))) 
				{
					detected = true;
					offset = new Vector2(transform.position.x - touchPoint.x ,transform.position.y - touchPoint.y);
				}
				
			if(TouchPhase.Moved == Utility.getTouched_Phase2D(0) && detected)
				{
					transform.position = new Vector3(touchPoint.x + offset.x,touchPoint.y + offset.y ,transform.position.z);

				if (this.gameObject.collider2D.bounds.Intersects(indicator[0].collider2D.bounds))
				{
						// The overlap test repeats on every moved frame, so counting only while
						// the indicator is still active adds at most one per indicator to check.
						if(indicator[0].activeInHierarchy){
							check++;
						}
					indicator[0].SetActive(false);
				}
				if (this.gameObject.collider2D.bounds.Intersects(indicator[1].collider2D.bounds))
				{
						if(indicator[1].activeInHierarchy){
							check++;
						}
					indicator[1].SetActive(false);
				}
				if (this.gameObject.collider2D.bounds.Intersects(indicator[2].collider2D.bounds))
				{
						if(indicator[2].activeInHierarchy){
							check++;
						}
					indicator[2].SetActive(false);
				}
				if (this.gameObject.collider2D.bounds.Intersects(indicator[3].collider2D.bounds))
				{
						if(indicator[3].activeInHierarchy){
							check++;
						}
					indicator[3].SetActive(false);
				}
				if (this.gameObject.collider2D.bounds.Intersects(indicator[4].collider2D.bounds))
				{
						if(indicator[4].activeInHierarchy){
							check++;
						}
					indicator[4].SetActive(false);
				}
			} 
				
			if(TouchPhase.Stationary == Utility.getTouched_Phase2D(0))
				{
				}
				
			if((TouchPhase.Ended == Utility.getTouched_Phase2D(0) || TouchPhase.Canceled == Utility.getTouched_Phase2D(0)) && detected)
				{
					detected = false;
					// check is never cleared in this class, so the five hits can be spread over
					// several drags.
					if(check == 5){
					AppController.buttonClicked = false;
					anim2.enabled = true;
						if(anim4 !=null){
							anim4.SetBool("cry",false);
							anim4.SetBool("laugh",true);
						}
						ansu.SetActive(false);
						anim2.SetTrigger("tolyabahir");
						backbutton.SetActive(true);
					}
					// The return to initialPosition happens whether or not the task completed.
					transform.position = initialPosition;
					this.gameObject.SetActive(true);
				}
		}
	}
}
