/*
 * Shows a warning marker for a falling missile. On each enable it moves to a random x near the
 * top, puts the missile 10 to 24 units above it, and tilts itself. Every frame it labels the
 * remaining distance and pulses the marker with a beep, more often as the missile nears. It
 * shrinks the marker to nothing once the missile has passed. It returns itself to the "My" pool
 * when the missile drops below y -4.
 */
using UnityEngine;

public class DiRenDaoDan : MonoBehaviour 
{
	public Transform daoDan;
	public Transform Warning;
	public Transform line;
	private Transform myTransform;
	private UILabel uiLabel;
	private float miTime;
	private int miState;
	private Vector3 startScale;
	void Awake () 
	{
		myTransform = transform;
		uiLabel = GetComponentInChildren<UILabel>();
	}
	
	void Start () 
	{
		startScale = Warning.localScale;
	}
	
	void Update () 
	{

		Mi();
		MiState();
		Despawn();
	}
	void OnEnable()
	{
		float randomi = Random.Range(-1.6f, 1.6f);
		float yi = 2.7f;
		Vector3 vectori = new Vector3(randomi, yi, myTransform.position.z);
		myTransform.position = vectori;
		float randomd = Random.Range(10, 25);
		Vector3 vectord = new Vector3(daoDan.position.x, myTransform.position.y + randomd, daoDan.position.z);
		daoDan.position = vectord;
		float randomRote = Random.Range(-30, 30);
		// The random tilt is added to the current angle, so it builds up across reuses.
		Warning.eulerAngles = Warning.eulerAngles + new Vector3(0, 0, randomRote);
		line.position = new Vector3(Warning.position.x, line.position.y, line.position.z);
		line.eulerAngles = Vector3.zero;
		miState = 0;
	}
	void Mi()
	{
		float miFloat = daoDan.position.y - myTransform.position.y;
		uiLabel.text = miFloat.ToString("0") + "M";
		miTime += Time.deltaTime;
		if (miFloat > 0)
		{
			// The pulse interval is the distance times 0.05: at 20 units a pulse comes each
			// second, at 4 units every 0.2 seconds. Within 2 units it pulses without the beep.
			if (miTime > miFloat * 0.05f)
			{
				if (miFloat > 2f)
				{
					GetComponent<AudioSource>().Play();
				}
				miState = 1;
				miTime = 0f;
			}
		}
		else
			miState = 2;
	}
	void MiState()
	{
		switch(miState)
		{
			case 0:
				Warning.localScale = startScale;
			break;
			case 1:
			MiToBig();
			break;
			case 2:
				GetComponent<AudioSource>().Stop();
				// This shrinks at 10 per second and clamps to zero so the scale never goes
				// negative.
				Warning.localScale -= new Vector3(10 * Time.deltaTime, 10 * Time.deltaTime, 0);
				if (Warning.localScale.x <= 0)
					Warning.localScale = Vector3.zero;
			break;
		}
	}
	void MiToBig()
	{
		float step = 5 * Time.deltaTime;
		Warning.localScale += new Vector3(step, step, 0);
		if (Warning.localScale.x >= startScale.x * 1.4f)
		{
			miState = 0;
		}

	}
	void Despawn()
	{
		if (daoDan.position.y <= -4)
		{
			SpawnPool spawnPool = PoolManager.Pools["My"];
			spawnPool.Despawn(myTransform);
		}
	}
}
