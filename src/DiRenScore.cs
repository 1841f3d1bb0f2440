using UnityEngine;

public class DiRenScore : MonoBehaviour 
{
	private UILabel uiLabel;
	public int score;
	private ItemScale s_scale;
	private float time;
	private Transform myTransform;
	// Use this for initialization
	void Awake () 
	{
		uiLabel = GetComponentInChildren<UILabel>();
		s_scale = GetComponent<ItemScale>();
		myTransform = transform;
	}
	void Start()
	{
	}
	// Update is called once per frame
	void Update () 
	{

		// The label shows the base score, with the multiplier added as a suffix only when it is
		// above 1.
		if (GameManager.scoreLevel == 1)
			uiLabel.text = score.ToString();
		else
			uiLabel.text = score.ToString() + "x" + GameManager.scoreLevel.ToString();

		time += Time.deltaTime;
		// Score pop-ups return to the pool after 2 seconds.
		if (time > 2)
		{
			SpawnPool spawnPool = PoolManager.Pools["My"];
			spawnPool.Despawn(myTransform);
			time = 0;
		}
	}
	void OnEnable()
	{
		// Starts the scale animation again, and pulls the pop-up to z -0.3, on every reuse from the pool.
		s_scale.state = 1;
		myTransform.position = new Vector3(myTransform.position.x, myTransform.position.y, -0.3f);
	}

        
}
